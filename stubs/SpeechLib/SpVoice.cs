// Stand-in for SAPI 5's text-to-speech side of SpeechLib (SpVoice, its voice tokens, token
// categories and file streams), which Linux lacks. Voices are Debian's espeak-ng voices; a voice
// speaks word by word through the espeak-ng program, raising Word and Bookmark as it reaches each
// word or bookmark, timed by the length of the word's audio. The audio goes to aplay when it is
// installed (else nowhere), or into the SpFileStream set as AudioOutputStream. Of SAPI's XML it
// reads bookmark, silence, rate, volume and pitch; other tags are skipped. Pause holds the speech
// before its next word until Resume.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SpeechLib
{
    [Flags]
    public enum SpeechVoiceSpeakFlags
    {
        SVSFDefault = 0,
        SVSFlagsAsync = 1,
        SVSFPurgeBeforeSpeak = 2,
        SVSFIsXML = 8
    }

    public enum SpeechAudioFormatType
    {
        SAFT22kHz16BitMono = 22
    }

    public enum SpeechStreamFileMode
    {
        SSFMCreateForWrite = 3
    }

    public delegate void _ISpeechVoiceEvents_WordEventHandler(int StreamNumber, object StreamPosition, int CharacterPosition, int Length);
    public delegate void _ISpeechVoiceEvents_BookmarkEventHandler(int StreamNumber, object StreamPosition, string Bookmark, int BookmarkId);

    /// <summary>
    /// A voice: Id is the registry path SAPI would give it; the espeak voice file is its last part.
    /// </summary>
    public class SpObjectToken
    {
        internal const string VoicesCategory = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Speech\Voices";
        private readonly Dictionary<string, string> _attributes;
        private readonly string _description;

        internal SpObjectToken(string file, string description, Dictionary<string, string> attributes)
        {
            Id = VoicesCategory + @"\Tokens\" + file;
            EspeakVoice = file;
            _description = description;
            _attributes = attributes;
        }

        public string Id { get; }

        internal string EspeakVoice { get; }

        public string GetDescription(int Locale = 0)
        {
            return _description;
        }

        public string GetAttribute(string AttributeName)
        {
            string value;
            return _attributes.TryGetValue(AttributeName, out value) ? value : "";
        }

        /// <summary>
        /// espeak-ng's voices (`espeak-ng --voices`), less the mbrola ones, which need the separate
        /// mbrola voice files.
        /// </summary>
        internal static List<SpObjectToken> EspeakVoices()
        {
            var tokens = new List<SpObjectToken>();
            string list = Espeak.Run("--voices", null, Encoding.UTF8);
            foreach (string line in list.Split('\n').Skip(1))
            {
                string[] columns = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (columns.Length < 5 || columns[4].StartsWith("mb/")) continue;
                var attributes = new Dictionary<string, string>
                {
                    { "Vendor", "eSpeak NG" },
                    { "Language", columns[1] },
                    { "Gender", columns[2].EndsWith("F") ? "Female" : "Male" },
                    { "Name", columns[3] }
                };
                tokens.Add(new SpObjectToken(columns[4], "eSpeak " + columns[3].Replace('_', ' '), attributes));
            }
            return tokens;
        }
    }

    public class ISpeechObjectTokens : IEnumerable
    {
        private readonly List<SpObjectToken> _tokens;

        internal ISpeechObjectTokens(List<SpObjectToken> tokens)
        {
            _tokens = tokens;
        }

        public IEnumerator GetEnumerator()
        {
            return _tokens.GetEnumerator();
        }
    }

    /// <summary>
    /// A category of tokens under a registry path; the voices category holds espeak's voices.
    /// </summary>
    public class SpObjectTokenCategory
    {
        public string Id { get; private set; }

        public void SetId(string Id, bool CreateIfNotExist = false)
        {
            this.Id = Id;
        }

        public ISpeechObjectTokens EnumerateTokens(string RequiredAttributes = "", string OptionalAttributes = "")
        {
            return new ISpeechObjectTokens(SpObjectToken.EspeakVoices().Where(t => t.Id.StartsWith(Id + @"\", StringComparison.OrdinalIgnoreCase)).ToList());
        }
    }

    public class SpAudioFormat
    {
        public SpeechAudioFormatType Type { get; set; } = SpeechAudioFormatType.SAFT22kHz16BitMono;
    }

    /// <summary>
    /// A wave file the voice's audio is written to; the file is written whole on Close.
    /// </summary>
    public class SpFileStream
    {
        private string _fileName;
        private readonly MemoryStream _samples = new MemoryStream();

        public SpAudioFormat Format { get; set; } = new SpAudioFormat();

        public void Open(string FileName, SpeechStreamFileMode FileMode, bool DoEvents = false)
        {
            _fileName = FileName;
            _samples.SetLength(0);
        }

        internal void Write(byte[] pcm)
        {
            _samples.Write(pcm, 0, pcm.Length);
        }

        public void Close()
        {
            using (var writer = new BinaryWriter(File.Create(_fileName)))
            {
                int length = (int)_samples.Length;
                writer.Write(Encoding.ASCII.GetBytes("RIFF"));
                writer.Write(36 + length);
                writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                writer.Write(16);
                writer.Write((short)1);
                writer.Write((short)1);
                writer.Write(Espeak.SampleRate);
                writer.Write(Espeak.SampleRate * 2);
                writer.Write((short)2);
                writer.Write((short)16);
                writer.Write(Encoding.ASCII.GetBytes("data"));
                writer.Write(length);
                _samples.WriteTo(writer.BaseStream);
            }
        }
    }

    public class SpVoice
    {
        private static readonly Regex Tokens = new Regex(@"<[^>]*>|[^\s<]+");
        private static readonly Regex TagValue = new Regex(@"^<\s*(\w+)\s+\w+\s*=\s*[""']([^""']*)[""']");
        // espeak-ng's own default voice.
        private const string DefaultVoice = "gmw/en";
        private readonly List<SpObjectToken> _voices = SpObjectToken.EspeakVoices();
        private readonly object _queueLock = new object();
        private Thread _worker;
        private int _streamNumber;
        private int _purgeCount;
        private volatile bool _paused;

        public SpVoice()
        {
            Voice = _voices.FirstOrDefault(v => v.EspeakVoice == DefaultVoice) ?? _voices.FirstOrDefault();
        }

        public event _ISpeechVoiceEvents_WordEventHandler Word;
        public event _ISpeechVoiceEvents_BookmarkEventHandler Bookmark;

        public SpObjectToken Voice { get; set; }

        /// <summary>
        /// -10 to 10, 0 being the voice's normal speed.
        /// </summary>
        public int Rate { get; set; }

        /// <summary>
        /// 0 to 100.
        /// </summary>
        public int Volume { get; set; } = 100;

        public SpFileStream AudioOutputStream { get; set; }

        public ISpeechObjectTokens GetVoices(string RequiredAttributes = "", string OptionalAttributes = "")
        {
            return new ISpeechObjectTokens(_voices);
        }

        /// <summary>
        /// Speaks Text and returns its stream number: at once with SVSFlagsAsync (after what is
        /// queued), else when done. SVSFPurgeBeforeSpeak first drops what is queued or speaking.
        /// </summary>
        public int Speak(string Text, SpeechVoiceSpeakFlags Flags = SpeechVoiceSpeakFlags.SVSFDefault)
        {
            if ((Flags & SpeechVoiceSpeakFlags.SVSFPurgeBeforeSpeak) != 0)
            {
                Interlocked.Increment(ref _purgeCount);
            }
            int stream = Interlocked.Increment(ref _streamNumber);
            if (string.IsNullOrEmpty(Text)) return stream;

            int purge = _purgeCount;
            var speech = new Utterance { Stream = stream, Text = Text, IsXml = (Flags & SpeechVoiceSpeakFlags.SVSFIsXML) != 0, Voice = Voice, Rate = Rate, Volume = Volume, Output = AudioOutputStream };
            Thread previous, speaking;
            lock (_queueLock)
            {
                previous = _worker;
                _worker = new Thread(() =>
                {
                    if (previous != null) previous.Join();
                    if (purge == _purgeCount) Render(speech, purge);
                });
                _worker.IsBackground = true;
                _worker.Start();
                speaking = _worker;
            }
            if ((Flags & SpeechVoiceSpeakFlags.SVSFlagsAsync) == 0) speaking.Join();
            return stream;
        }

        public void Pause()
        {
            _paused = true;
        }

        public void Resume()
        {
            _paused = false;
        }

        private class Utterance
        {
            public int Stream, Rate, Volume, Pitch;
            public string Text;
            public bool IsXml;
            public SpObjectToken Voice;
            public SpFileStream Output;
        }

        private void Render(Utterance speech, int purge)
        {
            long audioBytes = 0;
            foreach (Match token in Tokens.Matches(speech.Text))
            {
                while (_paused && purge == _purgeCount) Thread.Sleep(10);
                if (purge != _purgeCount) return;
                if (speech.IsXml && token.Value.StartsWith("<"))
                {
                    Match tag = TagValue.Match(token.Value);
                    if (!tag.Success) continue;
                    int number;
                    int.TryParse(tag.Groups[2].Value, out number);
                    switch (tag.Groups[1].Value.ToLowerInvariant())
                    {
                        case "bookmark":
                            Raise(() => Bookmark?.Invoke(speech.Stream, audioBytes, tag.Groups[2].Value, number));
                            break;
                        case "silence":
                            byte[] silence = new byte[Espeak.SampleRate * number / 1000 * 2];
                            Play(speech, silence, purge);
                            audioBytes += silence.Length;
                            break;
                        case "rate":
                            speech.Rate = number;
                            break;
                        case "volume":
                            speech.Volume = number;
                            break;
                        case "pitch":
                            speech.Pitch = number;
                            break;
                    }
                    continue;
                }
                string word = speech.IsXml ? WebUtility.HtmlDecode(token.Value) : token.Value;
                byte[] pcm = Espeak.Synthesize(word, speech.Voice, speech.Rate, speech.Volume, speech.Pitch);
                Raise(() => Word?.Invoke(speech.Stream, audioBytes, token.Index, token.Length));
                Play(speech, pcm, purge);
                audioBytes += pcm.Length;
            }
        }

        /// <summary>
        /// Writes the audio to the file stream, or plays it and waits as long as it lasts (a purge
        /// cuts the wait short).
        /// </summary>
        private void Play(Utterance speech, byte[] pcm, int purge)
        {
            if (speech.Output != null)
            {
                speech.Output.Write(pcm);
                return;
            }
            Espeak.PlayOnDevice(pcm);
            var end = DateTime.UtcNow.AddSeconds(pcm.Length / (Espeak.SampleRate * 2.0));
            while (DateTime.UtcNow < end && purge == _purgeCount) Thread.Sleep(10);
        }

        /// <summary>
        /// A handler's exception stays with the handler, as it would in SAPI's event sink.
        /// </summary>
        private static void Raise(Action handler)
        {
            try
            {
                handler();
            }
            catch (Exception ex)
            {
                Trace.WriteLine("SpVoice event handler failed: " + ex);
            }
        }
    }

    internal static class Espeak
    {
        internal const int SampleRate = 22050;
        private const string Player = "/usr/bin/aplay";

        /// <summary>
        /// The word's 16-bit mono samples. SAPI's rate (-10..10) spans a third to three times the
        /// normal 175 words a minute; volume 100 is espeak's amplitude 100; pitch -10..10 is 0..99.
        /// </summary>
        internal static byte[] Synthesize(string word, SpObjectToken voice, int rate, int volume, int pitch)
        {
            int wordsPerMinute = (int)(175 * Math.Pow(3, Math.Max(-10, Math.Min(10, rate)) / 10.0));
            string arguments = string.Format("--stdout -s {0} -a {1} -p {2}{3}", wordsPerMinute, volume, Math.Max(0, Math.Min(99, 50 + pitch * 5)),
                voice == null ? "" : " -v " + voice.EspeakVoice);
            using (var output = new MemoryStream())
            {
                RunInto(arguments, word, output);
                byte[] wav = output.ToArray();
                int data = 12;
                while (data + 8 <= wav.Length && Encoding.ASCII.GetString(wav, data, 4) != "data")
                {
                    data += 8 + BitConverter.ToInt32(wav, data + 4);
                }
                data += 8;
                return data >= wav.Length ? new byte[0] : wav.Skip(data).ToArray();
            }
        }

        internal static void PlayOnDevice(byte[] pcm)
        {
            if (!File.Exists(Player)) return;
            var start = new ProcessStartInfo(Player, "-q -t raw -f S16_LE -c 1 -r " + SampleRate + " -") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardError = true };
            using (Process process = Process.Start(start))
            {
                process.StandardInput.BaseStream.Write(pcm, 0, pcm.Length);
                process.StandardInput.Close();
            }
        }

        internal static string Run(string arguments, string input, Encoding encoding)
        {
            using (var output = new MemoryStream())
            {
                RunInto(arguments, input, output);
                return encoding.GetString(output.ToArray());
            }
        }

        private static void RunInto(string arguments, string input, Stream output)
        {
            var start = new ProcessStartInfo("espeak-ng", arguments) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process process = Process.Start(start))
            {
                byte[] text = Encoding.UTF8.GetBytes(input ?? "");
                process.StandardInput.BaseStream.Write(text, 0, text.Length);
                process.StandardInput.Close();
                process.StandardOutput.BaseStream.CopyTo(output);
                process.WaitForExit();
            }
        }
    }
}
