/*
 * Turns a bound int into Visible, and rejects a null or non-int input by throwing.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace AutoCorrect.UI.Converters
{
    class UpgradeButtonConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value throws here. A non-int value throws InvalidCastException at the cast.
            // Any boxed int reaches the return below with a non-null value, so the result is
            // Visibility.Visible.
            if (value == null) throw new ArgumentNullException(nameof(value));
            var i = (int)value;

            return value == null
                ? Visibility.Hidden
                : Visibility.Visible;
        }

        public object ConvertBack(
            object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

    }
}
