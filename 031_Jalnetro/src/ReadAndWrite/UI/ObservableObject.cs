using System.ComponentModel;

namespace Jalnetro.ReadAndWrite.UI
{
	/// <summary>
	/// The base of the settings view models: raises PropertyChanged for a named property.
	/// </summary>
	public class ObservableObject : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChangedEvent(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
