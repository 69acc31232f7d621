using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Jalnetro.AppBar.Wpf
{
	/// <summary>
	/// A toolbar button: ButtonTag names its function, IconStyle draws its icon. Changes of
	/// Visible and IsEnabled are raised as PropertyChanged.
	/// </summary>
	public class AppBarButton : Button, INotifyPropertyChanged
	{
		public static readonly DependencyProperty IconStyleProperty = DependencyProperty.Register("IconStyle", typeof(Style), typeof(AppBarButton), new UIPropertyMetadata(null));

		private bool visible = true;

		public event PropertyChangedEventHandler PropertyChanged;

		public AppBarButton()
		{
			IsEnabledChanged += (sender, e) => OnPropertyChanged("IsEnabled");
		}

		public string ButtonTag { get; set; }

		public Style IconStyle
		{
			get { return (Style)GetValue(IconStyleProperty); }
			set { SetValue(IconStyleProperty, value); }
		}

		/// <summary>
		/// Whether the button is shown on the toolbar.
		/// </summary>
		public bool Visible
		{
			get { return visible; }
			set
			{
				if (visible != value)
				{
					visible = value;
					Visibility = value ? Visibility.Visible : Visibility.Collapsed;
					OnPropertyChanged("Visible");
				}
			}
		}

		private void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
