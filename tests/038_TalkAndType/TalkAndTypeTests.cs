using TalkAndType;
using Xunit;

namespace Tests.TalkAndTypeTests
{
	// The view models that pass recognised phrases on to the ISpeechListener marshal through WPF's
	// Application, which Mono lacks; the phrase rules they apply run here.
	public class TalkAndTypeTests
	{
		[Fact]
		public void ASpokenToolbarCommandGivesTheButtonTag()
		{
			Assert.True(SpeechCommands.IsCommandOrHighlight("open pdf reader ", out string tag));
			Assert.Equal("PDFAloud", tag);
		}

		[Fact]
		public void AHighlightPhraseThatIsNoToolbarCommandGivesTheHighlighterTag()
		{
			Assert.True(SpeechCommands.IsCommandOrHighlight("highlight yellow ", out string tag));
			Assert.Equal("Highlight Yellow", tag);
		}

		[Fact]
		public void AFeatureNamedWithoutACommandWordIsDictatedText()
		{
			Assert.False(SpeechCommands.IsCommandOrHighlight("prediction ", out string tag));
			Assert.False(SpeechCommands.IsTextCommand("prediction "));
		}

		[Fact]
		public void OnlyTheWholeEditingPhraseIsATextCommand()
		{
			Assert.True(SpeechCommands.IsTextCommand("Delete this "));
			Assert.False(SpeechCommands.IsTextCommand("delete this text "));
		}
	}
}
