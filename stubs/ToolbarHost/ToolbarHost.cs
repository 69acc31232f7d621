// Stand-in for the toolbar program (032_RW8), which hosts the research folder's controller and
// does not run here. It takes just the toolbar's steps for the research folder: it creates the
// highlighter as ApplicationClass.InitialiseHighlighter does and the controller for the user path
// as AppBarListener.LoadPropertyController does; the controller serves the Research Folder window
// until this window is closed. Its one button adds a note from the clipboard, as the toolbar's
// does (AppBarListener.AddClipboardWaitCallback).
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Jalnetro_Presentation_Services.Logging_Utilities;
using Mind_Mapping.Property_Controller;
using RW8;

namespace ToolbarHost
{
	static class ToolbarHost
	{
		/// <summary>
		/// The argument is the user path the research folder is kept under.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			SystemEventLogger.InitialiseSystemEventLogger();
			HighlightingEngine.Instance = new HighlightingEngine();
			Highlighter.Instance = new Highlighter(HighlightingEngine.Instance);
			string userPath = args.Length > 0 ? args[0] : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Research Folder");
			PropertyController.CreateSingletonInstance(userPath);

			Form toolbar = new Form();
			toolbar.Text = "Toolbar";
			toolbar.Width = 260;
			toolbar.Height = 80;
			Button addClipboard = new Button();
			addClipboard.Text = "Add note from clipboard";
			addClipboard.Dock = DockStyle.Fill;
			addClipboard.Click += delegate
			{
				ThreadPool.QueueUserWorkItem(delegate { PropertyController.Instance.AcquirePropertyFromClipboard(null); });
			};
			toolbar.Controls.Add(addClipboard);
			Application.Run(toolbar);
		}
	}
}
