/*
 * Draws a small filled box with a key label at the top-left corner of another element. The
 * constructor stores the label and two brushes, and WPF calls OnRender, which sizes the box from
 * the label's length and then paints the box and the text.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace Jalnetro.AppBar.Wpf
{
    /// <summary>
    /// Adorner for the toolbar
    /// </summary>
    public class AccessKeyBox : Adorner
    {
        /// <summary>
        /// The letter/key to show
        /// </summary>
        private string AccessKey = string.Empty;

        /// <summary>
        /// The background colour
        /// </summary>
        private Brush BackgroundColor = Brushes.Black;

        /// <summary>
        /// The foreground colour
        /// </summary>
        private Brush ForegroundColor = Brushes.WhiteSmoke;
        
        /// <summary>
        /// Creates an instance of AccessKeyBox
        /// </summary>
        public AccessKeyBox(UIElement adornedElement, string _key, SolidColorBrush _backgroundColor, SolidColorBrush _foregroundColor) : base(adornedElement)
        {
            AccessKey = _key;
            this.BackgroundColor = _backgroundColor;
            this.ForegroundColor = _foregroundColor;
        }

        /// <summary>
        /// Draws the shape
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            Rect adornedElementRect = new Rect(0, 0, 13, 20);
            // Labels of two or more characters double the width to 26 (e.g. "AB" gives 26x20), but
            // longer labels are not widened further, so an empty or one-character label keeps
            // 13x20.
            if (AccessKey.Length > 1)
                adornedElementRect = new Rect(0, 0, 26, 20);
            // The border uses the foreground brush, so the outline matches the text colour.
            Pen renderPen = new Pen(ForegroundColor, 2);

            var tData = new System.Windows.Media.FormattedText(AccessKey,
                                                                new System.Globalization.CultureInfo("en-GB"),
                                                                System.Windows.FlowDirection.LeftToRight,
                                                                new System.Windows.Media.Typeface("Open Sans"),
                                                                14,
                                                                ForegroundColor);
            // The rectangle is drawn before the text, because drawing it afterwards would paint
            // its fill over the label.
            drawingContext.DrawRectangle(BackgroundColor, renderPen, adornedElementRect);
            // The offset of 2,1 places the text just inside the box's border.
            drawingContext.DrawText(tData, new System.Windows.Point(2, 1));
        }
    }
}
