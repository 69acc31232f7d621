// Stand-in for the scan ActiveX control that docscan hosts (AxRWSCANCONTROLLib.AxRwscancontrol),
// a plain control: it keeps the path of its settings file, and showPrefs lets the user edit that
// file's lines. Only the members docscan uses are here.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxRWSCANCONTROLLib
{
	public class AxRwscancontrol : Control, ISupportInitialize
	{
		/// <summary>
		/// The settings file, one "name=value" line a setting.
		/// </summary>
		public string settingsFile { get; set; }

		public AxHost.State OcxState { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>
		/// Shows the settings file for editing; OK writes it back.
		/// </summary>
		public void showPrefs()
		{
			using (Form prefs = new Form())
			{
				TextBox lines = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, AcceptsReturn = true };
				Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
				prefs.Text = "Scanner settings";
				prefs.ClientSize = new Size(400, 300);
				prefs.Controls.Add(lines);
				prefs.Controls.Add(ok);
				prefs.AcceptButton = null;
				lines.Text = File.Exists(settingsFile) ? File.ReadAllText(settingsFile) : string.Empty;
				if (prefs.ShowDialog() == DialogResult.OK)
				{
					File.WriteAllText(settingsFile, lines.Text);
				}
			}
		}
	}
}
