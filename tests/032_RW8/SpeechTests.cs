using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Jalnetro.Components.TextToSpeech;
using Speech.Objects;
using Xunit;

namespace Tests.RW8Speech
{
	// Through the SAPI provider as RW8's SpeechManagerFactory makes it, with the SAPI XML its
	// SpeechManager writes: a numbered bookmark before each word and 999999999 at the end.
	public class SpeechTests
	{
		const string ThreeWords = "<pitch absmiddle='0'/><bookmark mark='0'/>Read <bookmark mark='1'/>and <bookmark mark='2'/>write <bookmark mark='999999999'/>";

		static ITextToSpeechProvider EnglishProvider()
		{
			ITextToSpeechProvider provider = SpeechFactory.CreateCOMSAPIProvider("");
			provider.SetVoice(provider.GetVoices().First(v => v.Description == "eSpeak English (America)"));
			return provider;
		}

		[Fact]
		public void SpeechHookListenerLoadsTheEngineWithEspeaksVoices()
		{
			RW8.SpeechHookListener hook = RW8.SpeechHookListener.Instance;
			hook.Initialise();
			hook.VoiceID = "eSpeak English (America)";
			hook.LoadSpeechEngine();

			var manager = (SpeechManager)hook.SpeechManager;
			Assert.Contains("eSpeak English (America)", manager.GetEngineNames().Cast<string>());
			Assert.Equal("stopped", manager.CurrentSpeech());
		}

		[Fact]
		public void EspeakVoiceRaisesEachWordsBookmarkInOrderAsItSpeaks()
		{
			ITextToSpeechProvider provider = EnglishProvider();
			var reached = new List<int>();
			var times = new List<long>();
			var ended = new ManualResetEventSlim();
			Stopwatch clock = Stopwatch.StartNew();
			provider.WordSpoken += (s, e) =>
			{
				reached.Add(e.WordInfo.Id);
				times.Add(clock.ElapsedMilliseconds);
				if (e.Bookmark == "999999999") ended.Set();
			};

			provider.SpeakAsync(ThreeWords);

			Assert.True(ended.Wait(20000));
			Assert.Equal(new[] { 0, 1, 2, 999999999 }, reached);
			Assert.True(times[3] - times[0] > 300, "the end comes after the three words' audio");
			Assert.Equal("eSpeak NG", provider.CurrentVoice().Vendor);
		}

		[Fact]
		public void StopDropsTheRestOfTheSpeech()
		{
			ITextToSpeechProvider provider = EnglishProvider();
			var reached = new List<int>();
			var first = new ManualResetEventSlim();
			provider.WordSpoken += (s, e) => { reached.Add(e.WordInfo.Id); first.Set(); };

			provider.SpeakAsync("<bookmark mark='0'/>one two three four five six seven eight <bookmark mark='1'/>nine");
			Assert.True(first.Wait(20000));
			provider.Stop();
			Thread.Sleep(3000);

			Assert.Equal(new[] { 0 }, reached);
		}

		[Fact]
		public void SpeakingToFileWritesTheWordsAsWave()
		{
			ITextToSpeechProvider provider = EnglishProvider();
			string path = Path.Combine(Path.GetTempPath(), "speechtests.wav");
			var format = new AudioFormat { Bits = AudioBits.Bits16, FileType = AudioFileType.WAV, Rate = AudioRate.Rate22, Channels = AudioChannels.Mono };

			provider.SpeakToFileAsync(ThreeWords, path, format, null).Wait();

			byte[] wave = File.ReadAllBytes(path);
			Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(wave, 0, 4));
			Assert.True(wave.Length > 44 + 22050, "more than half a second of audio");
		}
	}
}
