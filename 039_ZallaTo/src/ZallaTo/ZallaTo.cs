/*
 * Keeps a form's layout and text in proportion when it is resized. Rescaler attaches to one form
 * at a time, allocates the native block from Module and subclasses the form's window. It detaches
 * when the form closes or is disposed. Scaling runs through Form.Scale; FontRescaler then resizes
 * each control's font from the points-per-height ratio taken at attach time, and finally the
 * Rescale event reports the factor.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Collections;

namespace ZallaTo{
	public class FontRescaler{
		/// <summary>
		/// One ControlFontRescaler per control in the attached tree, filled by BuildControlArray.
		/// </summary>
		protected ArrayList m_controls;
		public FontRescaler(){
			m_controls=new ArrayList();
		}
		/// <summary>
		/// Adds the parent before its children, depth first, so the list holds the whole tree in
		/// pre-order. The guarded do-while is an ordinary loop that skips childless controls.
		/// </summary>
		protected void RecursiveBuildControlArray(Control parent){
			m_controls.Add(new ControlFontRescaler(parent));
			Control.ControlCollection controls;
			Int32 index;
			
			controls=parent.Controls;
			index=0;
			if (index < controls.Count)
			{
				do
				{
					Control child;
					
					child=controls[index];
					RecursiveBuildControlArray(child);
					index=index+1;
				}
				while (index < controls.Count);
			}
		}
		public void BuildControlArray(Control parent){
			// Cleared first, so building again neither keeps stale entries nor duplicates them.
			m_controls.Clear();
			RecursiveBuildControlArray(parent);
		}
		/// <summary>
		/// Applies the recorded ratios to the current heights without rebuilding the list, so
		/// controls added after BuildControlArray keep their font.
		/// </summary>
		public void Rescale(){
			Int32 index;
			
			index=0;
			if (index < m_controls.Count)
			{
				do
				{
					((ControlFontRescaler)(m_controls[index])).ScaleControlText()
						;
					index=index+1;
				}
				while (index < m_controls.Count);
			}
		}
		protected class ControlFontRescaler{
			/// <summary>
			/// Font points per pixel of height, taken once at construction: a 9-point font on an
			/// 18-pixel control gives 0.5.
			/// </summary>
			private Single m_aspectRatio;
			
			private Control m_control;
			
			private Single GetAspectRatio(){
				Font font;
				Int32 height;
				
				font=m_control.Font;
				height=m_control.Height;
				return (font.SizeInPoints)/height;
			}
			/// <summary>
			/// Current height times the stored ratio: once that control grows to 24 pixels, the
			/// result is 12 points.
			/// </summary>
			private Single GetNewFontPointSize(){
				Int32 height;
				
				height=m_control.Height;
				return m_aspectRatio*height;
			}
			public ControlFontRescaler(Control control){
				m_control=control;
				m_aspectRatio=GetAspectRatio();
			}
			/// <summary>
			/// Builds a new Font in the same family and style at the derived size. Invalidate(true)
			/// also marks the children, and Refresh repaints at once.
			/// </summary>
			public void ScaleControlText(){
				Font font;
				Single pointSize;
				
				pointSize=GetNewFontPointSize();
				font=new Font(m_control.Font.FontFamily, pointSize, 
					m_control.Font.Style);
				m_control.Font=font;
				m_control.Invalidate(true);
				m_control.Refresh();
			}
		}
	}
	public unsafe partial class Rescaler : Component, IExtenderProvider, IMessageFilter{
		public delegate void RescaleEventHandler(Single factor, Form target);
		
		protected Form m_attachedForm;
		
		protected EventHandler m_detachEventHandler;
		
		protected FontRescaler m_fontRescaler;
		
		protected RescaleWindow* m_rescaleWindow;
		
		public unsafe Rescaler(){
			Rescale=null;
			m_attachedForm=null;
			m_detachEventHandler=new EventHandler(OnDetach);
			m_rescaleWindow=null;
			m_fontRescaler=new FontRescaler();
		}
		/// <summary>
		/// Only the exact Form type qualifies; GetType().Equals rejects classes derived from Form.
		/// </summary>
		public Boolean CanExtend(Object component){
			Boolean result;
			
			result=false;
			if (component.GetType().Equals(typeof(Form)))
			{
				result=true;
			}
			return result;
		}
		private void OnDetach(Object sender, EventArgs eventArgs){
			Detach();
		}
		/// <summary>
		/// Only the width component is passed on; Scale applies it as one uniform factor.
		/// </summary>
		protected void RescaleForm(ref SizeF scalingFactor){
			Scale(scalingFactor.Width);
		}
		public unsafe void Attach(Form form){
			// Each instance serves one form, so a second Attach without Detach throws.
			if (m_attachedForm != null)
			{
				throw new ApplicationException("This instance is already attached to a form, call Detach first.")
					;
			}
			if (form == null)
			{
				throw new ArgumentNullException("form");
			}
			m_attachedForm=form;
			// Both Closed and Disposed lead to Detach. Its null check turns the second call into a
			// no-op.
			m_attachedForm.Closed+=m_detachEventHandler;
			m_attachedForm.Disposed+=m_detachEventHandler;
			// Font ratios are captured from the sizes the controls have now, before any scaling.
			m_fontRescaler.BuildControlArray(m_attachedForm);
			IntPtr handle;
			RescaleWindow* memory;
			RescaleWindow* rescaleWindow;
			
			// Reading Handle creates the window if needed, so AttachWindow below receives a real
			// window.
			handle=form.Handle;
			Application.AddMessageFilter(this);
			// 84 bytes covers the block whose fields Module reaches by offset, up to the saved
			// procedure at offset 80.
			memory=(RescaleWindow*)Module.@new(84);
			Boolean constructed;
			
			constructed=false;
			// The flag stays false only if construction throws, and then finally frees the block.
			// On success the block belongs to m_rescaleWindow.
			try
			{
				if (memory != null)
				{
					rescaleWindow=Module.ac(memory);
					constructed=true;
				}
				else
				{
					rescaleWindow=null;
					constructed=true;
				}
			}
			finally
			{
				if (constructed==false)
				{
					Module.delete(memory);
				}
			}
			m_rescaleWindow=rescaleWindow;
			// A negative result throws. m_attachedForm is already set by then, so Detach is still
			// the call that frees the block.
			if (Module.AttachWindow(m_rescaleWindow, (HWND__*)handle.ToInt32()) < 0)
			{
				throw new ApplicationException("Unable to attach to the supplied form");
			}
		}
		/// <summary>
		/// Does nothing when no form is attached. Otherwise it unhooks the handlers, passes the
		/// block to an, frees the block with Module.delete, removes the filter and clears both
		/// fields.
		/// </summary>
		public unsafe void Detach(){
			if (m_attachedForm != null)
			{
				m_attachedForm.Closed-=m_detachEventHandler;
				m_attachedForm.Disposed-=m_detachEventHandler;
				IntPtr handle;
				
				handle=m_attachedForm.Handle;
				Module.an(m_rescaleWindow, (HWND__*)handle.ToInt32());
				Module.delete(m_rescaleWindow);
				Application.RemoveMessageFilter(this);
				m_attachedForm=null;
				m_rescaleWindow=null;
			}
		}
		/// <summary>
		/// Turns a target width into a factor against the current width: 800 to 1000 gives 1.25.
		/// </summary>
		public void Scale(Int32 newWidth){
			if (m_attachedForm != null)
			{
				Single factor;
				
				factor=((Single)newWidth)/((Single)m_attachedForm.Width);
				Scale(factor);
			}
		}
		/// <summary>
		/// A factor of exactly 1 returns early and raises no event. Otherwise the form and its
		/// children are scaled, fonts follow, and then listeners are told.
		/// </summary>
		public void Scale(Single factor){
			if ((m_attachedForm != null) && (factor != 1))
			{
				m_attachedForm.Scale(factor);
				m_fontRescaler.Rescale();
				raise_Rescale(factor, m_attachedForm);
			}
		}
		public event RescaleEventHandler Rescale;
		
		/// <summary>
		/// Synchronized on the instance, so concurrent raises run one at a time; with no
		/// subscribers the event is skipped.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] protected void raise_Rescale(Single i1, Form i2){ if ( Rescale != null ) { Rescale(i1, i2); } }
	}
}
