using System.ComponentModel;

namespace CommonControls
{
	/// <summary>
	/// What the Progress window shows, and the window itself.
	/// </summary>
	public class ProgressViewModel : INotifyPropertyChanged
	{
		private string progressText = string.Empty;

		public event PropertyChangedEventHandler PropertyChanged;

		public Progress Window { get; set; }

		public string ProgressText
		{
			get { return progressText; }
			set
			{
				progressText = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ProgressText)));
			}
		}
	}
}
