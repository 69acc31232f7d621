using System.Diagnostics;
using System.IO;
using RW8;
using Xunit;

namespace Tests.RW8Features
{
	public class FeatureTests
	{
		[Fact]
		public void AnalyticsEventIsWrittenToTheTraceLogWithItsParameters()
		{
			StringWriter log = new StringWriter();
			TextWriterTraceListener listener = new TextWriterTraceListener(log);
			Trace.Listeners.Add(listener);
			try
			{
				SettingsAnalytics.SendToolbarFeatureOnOff("Spell", true, false);
				Trace.Flush();
			}
			finally
			{
				Trace.Listeners.Remove(listener);
			}

			string line = log.ToString();
			Assert.Contains("GA4 event toolbar_feature_on_off category=feature feature=toolbar", line);
			Assert.Contains(" feature_name=Spell feature_on=True admin_settings=False", line);
		}
	}
}
