namespace CommonControls
{
	/// <summary>
	/// A small window that shows a ProgressViewModel's text while a long task runs.
	/// </summary>
	public partial class Progress : System.Windows.Window
	{
		public Progress()
		{
			InitializeComponent();
		}
	}
}
