using System.Windows.Controls;

namespace CommonControls
{
	/// <summary>
	/// The slider of a settings page (voice speed, pause between words, pitch).
	/// </summary>
	public class SliderWithLabelsCC : Slider
	{
	}
}
