namespace CommonControls
{
	/// <summary>
	/// Opens a PDF file in the program's PDF reader; the host program implements it.
	/// </summary>
	public interface IPDFReaderController
	{
		void OpenPDFReader(string filePath);
	}
}
