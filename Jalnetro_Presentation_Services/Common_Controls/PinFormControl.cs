using System;
using System.Windows.Forms;

namespace Jalnetro_Presentation_Services.Common_Controls
{
	/// <summary>
	/// Pins a form above other windows, or unpins it.
	/// </summary>
	public class PinFormControl : IDisposable
	{
		private Form m_form;

		public void Initialise(Form form)
		{
			m_form = form;
		}

		public void TogglePin()
		{
			m_form.TopMost = !m_form.TopMost;
		}

		public void Dispose()
		{
			m_form = null;
		}
	}
}
