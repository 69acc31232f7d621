using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Jalnetro.ReadAndWrite.Licensing;

namespace Analytics
{
	/// <summary>
	/// Usage events in the shape of Google Analytics 4. No analytics service is called: each event
	/// is written to the trace log with its category, feature and parameters, and the user
	/// properties set for the session.
	/// </summary>
	public static class GoogleAnalytics4
	{
		public static class analyticEventNames
		{
			public const string ApplicationOpened = "application_opened";
			public const string TextToSpeechEngaged = "text_to_speech_engaged";
			public const string PlayStarted = "play_started";
			public const string PlayStopped = "play_stopped";
			public const string PlayPaused = "play_paused";
			public const string ForwardClicked = "forward_clicked";
			public const string RewindClicked = "rewind_clicked";
			public const string ToolbarDockTypeChanged = "toolbar_dock_type_changed";
		}

		public static class analyticCategoryNames
		{
			public const string Application = "application";
			public const string Feature = "feature";
		}

		public static class analyticFeatureNames
		{
			public const string NA = "na";
			public const string Speech = "speech";
			public const string Toolbar = "toolbar";
		}

		private static readonly Dictionary<string, string> _userProperties = new Dictionary<string, string>();

		public static string AppVersion { get; set; }

		/// <summary>
		/// The licence type's name, marked when the licence is unlimited.
		/// </summary>
		public static string GetGA4LicenceType(int licenceType, int unlimited)
		{
			string name = ((LicenceType)licenceType).ToString();
			return unlimited != 0 ? name + "_unlimited" : name;
		}

		public static string GetGA4LicenceSubscription(bool trial, bool expired)
		{
			return expired ? "expired" : trial ? "trial" : "subscribed";
		}

		public static void SetupLicencingProperty(string licenceType, string productCode, string guid, string licenceStartDate,
			string licenceEndDate, string subscriptionStatus, string market, string domain, string email)
		{
			_userProperties["licence_type"] = licenceType;
			_userProperties["product_code"] = productCode;
			_userProperties["licence_guid"] = guid;
			_userProperties["licence_start_date"] = licenceStartDate;
			_userProperties["licence_end_date"] = licenceEndDate;
			_userProperties["subscription_status"] = subscriptionStatus;
			_userProperties["market"] = market;
			_userProperties["domain"] = domain;
			_userProperties["email"] = email;
		}

		public static void SetUSBVersion(bool usbVersion)
		{
			_userProperties["usb_version"] = usbVersion.ToString();
		}

		public static void SetMarketVersion(string market)
		{
			_userProperties["market_version"] = market;
		}

		/// <summary>
		/// properties may be null.
		/// </summary>
		public static void SendGA4Analytics(string eventName, string category, string feature, Dictionary<string, string> properties)
		{
			IEnumerable<KeyValuePair<string, string>> parameters = (properties ?? new Dictionary<string, string>()).Concat(_userProperties);
			Trace.WriteLine("GA4 event " + eventName + " category=" + category + " feature=" + feature + " app_version=" + AppVersion
				+ string.Concat(parameters.Select(p => " " + p.Key + "=" + p.Value)));
		}
	}
}
