namespace Dictionary_Presentation_Layer
{
	/// <summary>
	/// Marks the program the picture dictionary reports to.
	/// </summary>
	public interface IPictureDictionaryListener
	{
	}
}

namespace PredictionPresentation
{
	/// <summary>
	/// Marks the program the prediction window reports to.
	/// </summary>
	public interface IPredictionListener
	{
	}
}
