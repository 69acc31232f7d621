using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Jalnetro.Components.TextToSpeech;
using Speech.Objects;
using Xunit;

namespace Tests.RW8Speech
{
	// Through the engine RW8's speech hook loads (its SpeechManagerFactory's adapter over the SAPI
	// provider, with espeak's voices). Spoken words' bookmarks reach RW8 through WPF's dispatcher,
	// which Mono lacks.
	public class SpeechTests
	{
		static SpeechManager LoadedEngine()
		{
			RW8.SpeechHookListener hook = RW8.SpeechHookListener.Instance;
			hook.Initialise();
			hook.VoiceID = "eSpeak English (America)";
			hook.LoadSpeechEngine();
			return (SpeechManager)hook.SpeechManager;
		}

		[Fact]
		public void SpeechHookListenerLoadsTheEngineWithEspeaksVoices()
		{
			SpeechManager manager = LoadedEngine();

			Assert.Contains("eSpeak English (America)", manager.GetEngineNames().Cast<string>());
			Assert.Equal("stopped", manager.CurrentSpeech());
		}

		// The text-to-speech component raises each word's bookmark as the voice reaches it, which
		// the highlighting follows; the SAPI XML is the one its SpeechManager writes.
		[Fact]
		public void EachWordsBookmarkIsRaisedInOrderAsItIsSpoken()
		{
			ITextToSpeechProvider provider = SpeechFactory.CreateCOMSAPIProvider("");
			provider.SetVoice(provider.GetVoices().First(v => v.Description == "eSpeak English (America)"));
			var reached = new List<int>();
			var ended = new ManualResetEventSlim();
			provider.WordSpoken += (s, e) =>
			{
				reached.Add(e.WordInfo.Id);
				if (e.Bookmark == "999999999") ended.Set();
			};

			provider.SpeakAsync("<bookmark mark='0'/>Read <bookmark mark='1'/>and <bookmark mark='2'/>write <bookmark mark='999999999'/>");

			Assert.True(ended.Wait(20000));
			Assert.Equal(new[] { 0, 1, 2, 999999999 }, reached);
		}

		[Fact]
		public void ConvertToWavWritesTheTextInTheNamedVoiceAsWave()
		{
			string path = Path.Combine(Path.GetTempPath(), "speechtests.wav");

			Assert.True(LoadedEngine().ConvertToWav("<bookmark mark='0'/>Read <bookmark mark='1'/>and <bookmark mark='2'/>write", "eSpeak English (America)", path).Result);

			byte[] wave = File.ReadAllBytes(path);
			Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(wave, 0, 4));
			Assert.True(wave.Length > 44 + 22050, "more than half a second of audio");
		}
	}
}
