using System.Reflection;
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

		[Theory]
		[InlineData("fr-FR", "en-GB")]
		[InlineData("en-CA", "en-CA")]
		public void WithBritishEnglishSetTheRecognitionLanguageIsAnEnglishVariantWhateverTheSystemLanguage(string systemTag, string expected)
		{
			// GetCurrentLanguage, which the recognizer calls with the system tag, traces through
			// WPF's dispatcher, which Mono lacks; the mapping it makes is this private step.
			var model = new ContinuousSpeechRecognitionModel(null, new AppBarSettings { Language = "en-UK" });
			MethodInfo getLanguageTag = typeof(ContinuousSpeechRecognitionModel).GetMethod("GetLanguageTag", BindingFlags.NonPublic | BindingFlags.Instance);

			Assert.Equal(expected, getLanguageTag.Invoke(model, new object[] { systemTag }));
		}

		[Fact]
		public void OnlyTheWholeEditingPhraseIsATextCommand()
		{
			Assert.True(SpeechCommands.IsTextCommand("Delete this "));
			Assert.False(SpeechCommands.IsTextCommand("delete this text "));
		}
	}
}
