namespace OptionsPanels
{
	public delegate void SpellOptOKEventFired();
	public delegate void SpeechOptOKEventFired();
	public delegate void ClosingOptEventFired();
	public delegate void GenOptOKEventFired();
	public delegate void SpeakCustomWordDelegate(string word);
	public delegate void SpeechOptOpenedEventFired();
	public delegate void ParagraphTranslationOptOKEventFired();

	/// <summary>
	/// The options panels (spelling, speech, general, paragraph translation): they tell the toolbar
	/// when one is opened, confirmed with OK or closed, and when a custom word is to be spoken.
	/// </summary>
	public class Main
	{
		public event SpellOptOKEventFired SpellOptOKEventHandler;
		public event SpeechOptOKEventFired SpeechOptOKEventHandler;
		public event ClosingOptEventFired ClosingOptEventHandler;
		public event GenOptOKEventFired GenOptOKEventHandler;
		public event SpeakCustomWordDelegate SpellOptSpeakCustomWordEvent;
		public event SpeechOptOpenedEventFired SpeechOptOpenedEvent;
		public event ParagraphTranslationOptOKEventFired ParagraphTranslationOptOKEventHandler;

		/// <summary>
		/// Closes the panels; closing raises ClosingOptEventHandler to whoever still listens.
		/// </summary>
		public void CloseAllOptionsPanels()
		{
			if (ClosingOptEventHandler != null)
			{
				ClosingOptEventHandler();
			}
		}
	}
}
