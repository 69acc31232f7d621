using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZallaTo{
	public unsafe partial class Rescaler{
		/// <summary>
		/// Takes the WM_APP + 1 that Module.PostRescale posts to the attached form when a drag of its
		/// frame ends; lParam is this instance's RescaleWindow, whose first 8 bytes hold the factor.
		/// </summary>
		public Boolean PreFilterMessage(ref Message message){
			if ((message.Msg == 32769) && (m_rescaleWindow != null) && (message.LParam == (IntPtr)m_rescaleWindow))
			{
				RescaleForm(ref *((SizeF*)m_rescaleWindow));
				return true;
			}
			return false;
		}
	}
}
