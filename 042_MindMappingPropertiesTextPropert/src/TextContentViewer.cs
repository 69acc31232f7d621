/*
 * Shows and edits a TextProperty's text in a multiline TextBox. Setting PropertyToView copies the
 * property's text into the box with its line endings rewritten to CR LF. Typing or dropping text
 * raises the content-modified event, and ApplyChanges writes the box text back into the property.
 * DrawContent paints the property's stored text, not the box text, onto a supplied surface. While
 * the viewer is read-only, dropped text is refused.
 */
using Jalnetro_Technical_Services.Logging_Utilities;
using Mind_Mapping.Property_Interfaces;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mind_Mapping.Properties.TextProperty
    {
    public class TextContentViewer : ContentViewer
        {
        /// <summary>
        /// This is the control returned by ViewerControl. Edits stay here until ApplyChanges copies
        /// them into the property.
        /// </summary>
        protected TextBox m_textContent;

        public TextContentViewer()
            {
            m_textContent = new System.Windows.Forms.TextBox();
            m_textContent.AcceptsReturn = true;
            m_textContent.AllowDrop = true;
            m_textContent.Multiline = true;
            m_textContent.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            m_textContent.DragDrop += new System.Windows.Forms.DragEventHandler(OnDragDrop);
            m_textContent.DragEnter += new System.Windows.Forms.DragEventHandler(OnDragEnter);
            // DragOver shares the DragEnter handler, so the drop effect is re-checked on every
            // mouse move and not only on entry.
            m_textContent.DragOver += new System.Windows.Forms.DragEventHandler(OnDragEnter);
            m_textContent.TextChanged += new System.EventHandler(OnTextChanged);
            }

        //
        // Events
        /////////////////////////
        // Text Context Drag and drop functionality
        private void OnDragDrop(object sender, DragEventArgs eventArgs)
            {
            try
                {
                // A drop replaces the whole text rather than inserting at the caret. The
                // assignment also fires TextChanged, so the drop raises the modified event.
                if (m_readOnly == false)
                    {
                    IDataObject dataObject = eventArgs.Data;
                    // Ensure that data is text.
                    string textPropertyData = eventArgs.Data.GetData(DataFormats.Text) as string;
                    // Now update the text area
                    if (textPropertyData != null)
                        m_textContent.Text = textPropertyData;
                    }
                }
            catch (Exception exception)
                {
                // Exceptions are logged and swallowed so a failing drop does not leave the event
                // handler.
                EventLogger.Instance.LogEntryPointError(exception);
                }
            }

        private void OnDragEnter(object sender, DragEventArgs eventArgs)
            {
            try
                {
                // Initially there should be no drag effect.
                eventArgs.Effect = DragDropEffects.None;
                // Effect stays None when the viewer is read-only or the data has no text format,
                // so the cursor shows that the drop is refused.
                if (m_readOnly == false)
                    {
                    IDataObject dataObject = eventArgs.Data;
                    // If the data is text then allow dragging effects.
                    if (dataObject.GetDataPresent(DataFormats.Text) == true)
                        {
                        eventArgs.Effect = DragDropEffects.All;
                        }
                    }
                }
            catch (Exception exception)
                {
                EventLogger.Instance.LogEntryPointError(exception);
                }
            }
        //  Detect when the text has been changed.
        private void OnTextChanged(object sender, EventArgs eventArgs)
            {
            try
                {
                // This runs for any change, whether typed, dropped or set through PropertyToView.
                this.FireContentModifiedEvent();
                }
            catch (Exception exception)
                {
                EventLogger.Instance.LogEntryPointError(exception);
                }
            }
        //
        // Helper Methods
        //////////////////////
        private string ReplaceNewLineCharacters(string text)
            {
            // Worked example: "a\nb\r\nc\rd" becomes "a\nb\rc\rd", then "a\rb\rc\rd", then
            // "a\r\nb\r\nc\r\nd". CR LF is turned into CR first so that its LF does not become a
            // second break. A null text throws on Replace.
            string newText = null;
            // handle mixed lines:
            newText = text.Replace("\r\n", "\r");
            newText = newText.Replace("\n", "\r");
            // dos format each line
            newText = newText.Replace("\r", "\r\n");
            return newText;
            }

        //
        //     Public Method overrides
        public override void ApplyChanges()
            {
            // The cast throws if the viewed property is not a TextProperty. The Text setter strips
            // unassigned characters, and the stored text keeps the CR LF endings added for
            // display.
            string textContent = m_textContent.Text;
            TextProperty textProperty = (TextProperty)m_propertyToView;
            textProperty.Text = textContent;
            }

        public override void DrawContent(System.Drawing.Font font, System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds)
            {
            TextProperty textProperty = (TextProperty)m_propertyToView;
            // Set it so that the text aligns correctly.
            Rectangle dispayRect = bounds;
            // Only the text rectangle is widened by 2 pixels; the background fill still uses the
            // original bounds.
            dispayRect.Width = dispayRect.Width + 2;
            graphics.FillRectangle(new SolidBrush(SystemColors.Window), bounds);
            graphics.DrawString(textProperty.Text, font, new SolidBrush(SystemColors.WindowText), dispayRect);
            base.DrawContent(font, graphics, bounds);
            }
        //
        //     public properties
        /////////////////////////
        public override Mind_Mapping.Property_Interfaces.Property PropertyToView
            {
            get { return base.PropertyToView; }
            set
                {
                TextProperty textProperty = (TextProperty)value;
                // Replace all end of line characters with + text + Cr.
                // Need to do this so that the text box displays multi line text.
                string text = ReplaceNewLineCharacters(textProperty.Text);
                // This assignment fires TextChanged, so the modified event is raised before
                // base.PropertyToView holds the new property.
                m_textContent.Text = text;
                // Call the base class
                base.PropertyToView = value;
                }
            }

        public override bool ReadOnly
            {
            set
                {
                m_textContent.ReadOnly = value;
                // Back colour is kept at Window so a read-only box is not greyed out, which
                // matches the fill used in DrawContent.
                m_textContent.BackColor = SystemColors.Window;
                base.ReadOnly = value;
                }
            get
            {
                return base.ReadOnly;
            }
            }
        //
        // Public Properties
        public override System.Windows.Forms.Control ViewerControl
            {
            get
                {
                return m_textContent;
                }
            }
        }
    }
