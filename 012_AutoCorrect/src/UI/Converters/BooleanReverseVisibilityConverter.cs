using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace AutoCorrect.UI.Converters
{
    /// <summary>
    /// As the name suggest, the reverse of the standard BooleanToVisibiltyConverter. Will return :
    /// Visible for a false value
    /// Collapsed for a true value.
    /// </summary>
    class BooleanReverseVisibilityConverter : IValueConverter
    {
        public object Convert (object value , Type targetType , object parameter , CultureInfo culture)
        {
            // The value is unboxed directly, so null or a non-bool throws. Collapsed, rather than
            // Hidden, means the element takes no layout space.
            return (bool) value ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack (object value , Type targetType , object parameter , CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
