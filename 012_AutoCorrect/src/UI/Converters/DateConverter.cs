/*
 * Turns a bound DateTime into day/month/year text, and shows nothing for a null value or for
 * DateTime.MaxValue, which the code treats as "no date".
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace AutoCorrect.UI.Converters
{
    class DateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                var date = (DateTime)value;
                // DateTime.MaxValue is treated as having no date. A value that is not a DateTime
                // fails at the cast above with InvalidCastException.
                if (date != DateTime.MaxValue)
                {
                    // In a custom format the "/" is the date-separator placeholder, which takes
                    // the current thread culture's separator, not the culture argument.
                    return date.ToString("dd/MM/yyyy");
                }
            }

            return string.Empty;
        }

        public object ConvertBack(
            object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

    }
}
