/*
 * Works out the printable area of the default printer's page, in the hundredths of an inch that
 * page settings use. It starts from the paper size minus the margins. It then reads the printer's
 * physical offsets through GDI on a measurement graphics handle and shifts the bounds back by
 * them. If any step throws, it logs a warning and returns a fixed rectangle.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Printing;
using System.Diagnostics;


namespace ReportViewerLib
{
    class PrinterInterop
    {
#pragma warning disable 1591
        [DllImport("gdi32.dll")]
        internal static extern int GetDeviceCaps(IntPtr hDC, DeviceCapsIndex Index);

        internal static Rectangle GetRealMarginBounds()
        {
            PrintDocument OurPrintDoc = null;
            System.Drawing.Graphics OurGraphics = null;
            Rectangle OurBounds = Rectangle.Empty;
            try
            {
                OurPrintDoc = new PrintDocument();
                OurGraphics = OurPrintDoc.DefaultPageSettings.PrinterSettings.CreateMeasurementGraphics();
                OurBounds = new Rectangle(OurPrintDoc.DefaultPageSettings.Margins.Left,
                                                OurPrintDoc.DefaultPageSettings.Margins.Top,
                                                OurPrintDoc.DefaultPageSettings.PaperSize.Width - OurPrintDoc.DefaultPageSettings.Margins.Left - OurPrintDoc.DefaultPageSettings.Margins.Right,
                                                OurPrintDoc.DefaultPageSettings.PaperSize.Height - OurPrintDoc.DefaultPageSettings.Margins.Top - OurPrintDoc.DefaultPageSettings.Margins.Bottom);
                int nOffsetX = 0;
                int nOffsetY = 0;
                // The device context is released in the inner finally, before the Graphics is read
                // again for its DPI.
                IntPtr hdc = OurGraphics.GetHdc();
                try
                {
                    nOffsetX = PrinterInterop.GetDeviceCaps(hdc, DeviceCapsIndex.PhysicalOffsetX);
                    nOffsetY = PrinterInterop.GetDeviceCaps(hdc, DeviceCapsIndex.PhysicalOffsetY);
                }
                finally
                {
                    OurGraphics.ReleaseHdc(hdc);
                }
                // ok convert to the units our graphics is working with
                int nGfxDpiX = (int)OurGraphics.DpiX;
                int nGfxDpiY = (int)OurGraphics.DpiY;
                // Turns device pixels into hundredths of an inch, with integer truncation. For
                // example, an offset of 50 pixels at 600 dpi moves the bounds by -(50*100)/600 =
                // -8.
                OurBounds.Offset((-nOffsetX * 100) / nGfxDpiX, (-nOffsetY * 100) / nGfxDpiY);
            }
            catch (Exception e)
            {
                string s = e.Message;
                Trace.WriteLineIf(ReportViewer.TraceSwitch.TraceWarning, "Cannot retrieve default printer settings");
                // The fallback is set only when an exception is caught, so a failure anywhere
                // above yields this rectangle instead of the computed one.
                OurBounds = new Rectangle(100, 100, 650, 900); // set just a predefined rectange
            }
            finally
            {
                // Both objects may still be null if the failure came before they were created.
                if (OurGraphics != null)
                {
                    OurGraphics.Dispose();
                }
                if (OurPrintDoc != null)
                {
                    OurPrintDoc.Dispose();
                }
            }
            return OurBounds;
        }

        /// <summary>
        /// Each value is passed directly to GetDeviceCaps as its index argument.
        /// </summary>
        internal enum DeviceCapsIndex
        {
            PhysicalOffsetX = 112,
            PhysicalOffsetY = 113
        }
#pragma warning restore 1591
    }
}
