// Stand-in for the OCR engine's scan manager: one plain scan source whose pages are the image
// files in the folder that the SCANNER_PAGES environment variable names. A scan copies them, in
// name order, into the folder the caller gives and reports each through the callback.
using System;
using System.Collections.Generic;
using System.IO;

namespace FREngine.StandIn
{
	public class ScanManagerObject : ComObject
	{
		private readonly List<ScanSource> sources = new List<ScanSource>();

		public ScanManagerObject() : base(typeof(ScanManager))
		{
		}

		/// <summary>
		/// The folder of the scanner's pages.
		/// </summary>
		public static string PagesFolder
		{
			get { return Environment.GetEnvironmentVariable("SCANNER_PAGES"); }
		}

		public void FindScanSources(ScanSourceUITypeEnum UIType, ScanSourceApiTypeEnum ApiType)
		{
			sources.Clear();
			if (Directory.Exists(PagesFolder))
			{
				sources.Add(new ScanSourceObject().As<ScanSource>());
			}
		}

		public ScanSources ScanSources
		{
			get { return new ScanSourcesObject(sources).As<ScanSources>(); }
		}

		public void PumpMessages()
		{
		}
	}

	public class ScanSourcesObject : ComObject
	{
		private readonly List<ScanSource> sources;

		public ScanSourcesObject(List<ScanSource> sources) : base(typeof(ScanSources))
		{
			this.sources = sources;
		}

		public int Count
		{
			get { return sources.Count; }
		}

		public ScanSource Item(int Index)
		{
			return sources[Index];
		}

		public IEnumerator GetEnumerator()
		{
			return new EnumeratorObject(sources.ConvertAll(s => (object)s)).As<IEnumerator>();
		}
	}

	public class EnumeratorObject : ComObject
	{
		private readonly List<object> items;
		private int position = -1;

		public EnumeratorObject(List<object> items) : base(typeof(IEnumerator))
		{
			this.items = items;
		}

		public object Current
		{
			get { return items[position]; }
		}

		public bool MoveNext()
		{
			return ++position < items.Count;
		}
	}

	public class ScanSourceObject : ComObject
	{
		public ScanSourceObject() : base(typeof(ScanSource))
		{
			Set("Name", "Folder scanner");
		}

		/// <summary>
		/// Copies each page image into the folder and reports it; a callback that sets Cancel stops
		/// the scan.
		/// </summary>
		public void Scan(ScanSourceUITypeEnum UIType, string Folder, IScanCallback Callback)
		{
			try
			{
				string[] pages = Directory.GetFiles(ScanManagerObject.PagesFolder);
				Array.Sort(pages, StringComparer.Ordinal);
				for (int i = 0; i < pages.Length; i++)
				{
					string copy = Path.Combine(Images.LocalPath(Folder), "scan" + Guid.NewGuid().ToString("N") + Path.GetExtension(pages[i]));
					File.Copy(pages[i], copy);
					bool cancel = false;
					Callback.OnImageScanned(Get<string>("Name"), copy, ref cancel);
					if (cancel)
					{
						break;
					}
				}
				Callback.OnScanComplete();
			}
			catch (Exception e)
			{
				Callback.OnError(Get<string>("Name"), e.Message);
			}
		}
	}
}
