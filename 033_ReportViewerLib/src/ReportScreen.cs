using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ReportViewerLib
{
	/// <summary>
	/// Window showing the HTML report in a web browser control.
	/// </summary>
	internal class ReportScreen : Form
	{
		private WebBrowser m_Browser;

		public ReportScreen ( MemoryStream HtmlStream )
		{
			m_Browser = new WebBrowser ( );
			m_Browser.Dock = DockStyle.Fill;
			m_Browser.DocumentStream = HtmlStream;
			this.ClientSize = new Size ( 800 , 600 );
			this.Controls.Add ( m_Browser );
		}
	}
}
