using System;
using System.Drawing;

namespace ReportViewerLib
{
	public partial class ReportViewer
	{
		/// <summary>
		/// Takes the page size from the default printer's printable area, in hundredths of an
		/// inch, and sets the default report colours.
		/// </summary>
		private void Init ( )
		{
			m_PageSize = PrinterInterop.GetRealMarginBounds ( ).Size ;
			m_HeaderColor = Color.Navy ;
			m_HeaderFontColor = Color.White ;
			m_RowColor = Color.White ;
			m_RowFontColor = Color.Black ;
		}
	}
}
