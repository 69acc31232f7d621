using System;
using System.Globalization;
using System.Windows.Data;

namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
	/// <summary>
	/// On while the bound setting is off: "Classic spell check" is on while Check It is not shown.
	/// </summary>
	public class InverseBooleanConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return !(bool)value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return !(bool)value;
		}
	}
}
