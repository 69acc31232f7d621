using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Threading.Tasks;

namespace RW8
{
	/// <summary>
	/// The file filters of a FolderBrowserFilter.
	/// </summary>
	public class FileFilterSpecificationCollection : Collection<FileFilterSpecification>
	{
	}

	/// <summary>
	/// The folder browser's item identifiers. Windows names a shell item by an id list (PIDL);
	/// there are none here, so an item is its path and its id list is empty.
	/// </summary>
	public class FolderBrowser
	{
		public class SafePidl
		{
			internal SafePidl(IntPtr pidl, string path)
			{
				Pidl = pidl;
				Path = path;
			}

			public IntPtr Pidl { get; private set; }

			public string Path { get; private set; }
		}
	}

	/// <summary>
	/// A plug-in of the toolbar; PluginCompare orders them by Location.
	/// </summary>
	public class PlugIn
	{
		public int Location { get; set; }
	}

	/// <summary>
	/// Posts a spelling log entry (context, error word, replacement, error type, date, enterprise).
	/// </summary>
	public delegate void PostSpellingThread(string context, string errorword, string replacement, string errortype, string date, bool enterprise);

	/// <summary>
	/// The state the hooks engine shares with speech: whether the word came from typing, whether
	/// the document is being auto-read, and how words are spoken.
	/// </summary>
	public class HGClass
	{
		private static readonly HGClass instance = new HGClass();

		public static HGClass GetInstance
		{
			get { return instance; }
		}

		public bool TypedWord { get; set; }
		public bool AutoReadTheDocument { get; set; }
		public bool CompressWav { get; set; } = true;
		public bool NiceFeature { get; set; }

		/// <summary>
		/// Speaks the word with the current compression setting.
		/// </summary>
		public Task SpeakWordHasValidMel(string word)
		{
			return Task.Run(() => Speech.GetInstance().Speak(word, false, CompressWav));
		}
	}

	/// <summary>
	/// Events the toolbar records for whoever reads them next ("speechEnded").
	/// </summary>
	public static class EventQueue
	{
		private static readonly ConcurrentQueue<string> events = new ConcurrentQueue<string>();

		public static void Enqueue(string eventName)
		{
			events.Enqueue(eventName);
		}
	}

	/// <summary>
	/// Prediction analytics: each event is written to the trace log with its parameters; no
	/// analytics service is called.
	/// </summary>
	public static class AnalyticsCapture
	{
		public static void SendPredictionLookup()
		{
			Trace.WriteLine("Analytics event: prediction_lookup");
		}

		public static void PredictionSuggestionSelected(string clickType)
		{
			Trace.WriteLine("Analytics event: prediction_suggestion_selected, click_type=" + clickType);
		}
	}
}
