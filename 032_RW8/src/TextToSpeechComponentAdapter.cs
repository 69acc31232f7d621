/*
 * Adapts an external text-to-speech provider to the SpeechManager base class. On construction it
 * subscribes to the provider's word events and builds a dictionary of voices, filtered by an
 * optional VoicesFilter and keyed by display name. Voice selection goes through PrefVoiceID, which
 * must match one of those keys before ReloadEngine passes the voice to the provider. Speaking,
 * pausing, resuming and WAV rendering are all delegated to the provider, while _myCurSpeech tracks
 * the playback state. Word events are forwarded to Speech_Bookmark on the UI dispatcher.
 */
using Speech.Objects;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Jalnetro.Components.TextToSpeech;
using Jalnetro.Components.Common.Text;
using Jalnetro_Presentation_Services.Common_Dialogs;
using System.Windows;

namespace RW8
{

    internal class TextToSpeechComponentAdapter : SpeechManager, IDisposable
    {
        /// <summary>
        /// Provider that does all speaking, voice selection and file output; it is set once in the
        /// constructor and used by every method.
        /// </summary>
        private readonly ITextToSpeechProvider _speechService;
        /// <summary>
        /// Keyed by UIDisplayName, which is also what GetEngineNames returns, so a name taken from
        /// that list can be fed back as PrefVoiceID.
        /// </summary>
        private Dictionary<string, Voice> _voices;
        [ExcludeFromCodeCoverage]
        public TextToSpeechComponentAdapter(IPreferences preferences, ITextToSpeechProvider textToSpeechProvider, VoicesFilter voicesFilter)
            :
            this(preferences, textToSpeechProvider, new JalnetroTextSplitter(), voicesFilter)
        {
        }

        /// <summary>
        /// Online voice name for which the error dialog was last shown; a successful speak clears
        /// it, so the dialog appears once per failing voice until speech works again.
        /// </summary>
        private string _unavailableOnlineVoiceName = string.Empty;

        public TextToSpeechComponentAdapter(IPreferences preferences, ITextToSpeechProvider speechService, IJalnetroTextSplitter textSplitter, VoicesFilter voicesFilter)
            : base(preferences)
        {
            this._speechService = speechService;

            Trace.WriteLine("Subscribing to WordSpoken event on external speech component.");
            this._speechService.WordSpoken += this.SpeechService_WordSpoken;

            // Loads the voices, then selects the preferred one on the provider if it is in the
            // list.
            this.InitialiseVoice(voicesFilter);
        }

        public override bool IsOnlineVoice
		{
			get { return _speechService.CurrentVoice().IsOnline; }
		}

		/// <summary>
		/// Renders text to a 16-bit mono WAV at rate 22 with the chosen voice and the current speed
		/// and volume preferences.
		/// </summary>
		public override async Task<bool> ConvertToWav(string wavText, string engineName, string wavPath, CancellationToken? cancellationToken = null)
        {
            var audioFormat = new AudioFormat
            {
                Bits = AudioBits.Bits16,
                FileType = AudioFileType.WAV,
                Rate = AudioRate.Rate22,
                Channels = AudioChannels.Mono
            };

            // engineName must be a key of _voices, otherwise ReloadEngine throws
            // ArgumentOutOfRangeException before any audio is written.
            this.PrefVoiceID = engineName;
            this._speechService.Rate = this.PrefSpeed;
            this._speechService.Volume = this.PrefVolume;
            this.ReloadEngine();

            Trace.WriteLine("Creating audio file with external speech component.");

            // For online voices only these exact pitch and silence tags are stripped, and other
            // markup is left in place; offline voices get pitchTag prepended instead.
            if (this._speechService.CurrentVoice().IsOnline)
            {
                wavText = wavText.Replace("<pitch absmiddle='0'/>", "");
                wavText = wavText.Replace("<silence msec='500'/>", "");
                wavText = wavText.Replace("<silence msec='1000'/>", "");
            }
            else
            {
                wavText = $"{pitchTag}{wavText}";
            }

            _speechService.AudioFileGenerationProgress += _speechService_AudioFileGenerationProgress;
            // Exceptions and cancellation from the provider reach the caller; true is returned
            // only after the awaited write finishes.
            await this._speechService.SpeakToFileAsync(wavText, wavPath, audioFormat, cancellationToken);
            return true;
        }

        private void _speechService_AudioFileGenerationProgress(object sender, int e)
        {
        }

        public override ArrayList GetEngineNames()
        {
            var engineNames = new ArrayList();
            // Lists only voices that survived filtering and Voice construction in LoadVoices.
            _voices.Values.ToList().ForEach(voice => engineNames.Add(voice.UIDisplayName));
            return engineNames;
        }

        public override bool ReloadEngine()
        {
            // Callers must set PrefVoiceID to a loaded display name first; InitialiseVoice checks
            // this before calling.
            if (!this._voices.ContainsKey(this.PrefVoiceID))
            {
                throw new ArgumentOutOfRangeException("PrefVoiceID", "The specified voice does not exist in the voice list.");
            }

            Trace.WriteLine("Setting voice on external speech component to " + this.PrefVoiceID);
            this._speechService.SetVoice(this._voices[this.PrefVoiceID].voiceInfo);
            return true;
        }

        public override bool Stop()
        {
            // Any exception from the provider is ignored and true is still returned; the state
            // becomes stopped only if the provider's Stop returned normally.
            try
            {
                Trace.WriteLine("Stopping speech on external speech component.");
                this._speechService.Stop();
                this._myCurSpeech = CurSpeech.stopped;
            }
            catch { }

            return true;
        }

        public override bool Pause()
        {
            this._speechService.Pause();
            this._myCurSpeech = CurSpeech.paused;
            return true;
        }

        public override bool Resume()
        {
            this._speechService.Resume();
            this._myCurSpeech = CurSpeech.InProgress;
            return true;
        }

        private void SpeechService_WordSpoken(object sender, WordSpokenInfo e)
        {
            // Invoke blocks the provider's event thread until Speech_Bookmark has run on the UI
            // dispatcher, so bookmark handling can touch UI objects.
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() => { Speech_Bookmark(-1,-1,e.Bookmark, e.WordInfo.Id); })); 
        }

        protected override void CallSpeechEngine(string textToSpeak, SpeechLib.SpeechVoiceSpeakFlags flags)
        {

            Trace.WriteLine("Speaking with external speech component.");
            try
            {
                this._speechService.SpeakAsync(textToSpeak);
                SpeechAnalytics.SendOnSpeechEvent();
                // Clearing the guard means a later failure with the same online voice shows the
                // dialog again.
                _unavailableOnlineVoiceName = string.Empty;
            }
            catch(Exception ex)
            {
                System.Windows.Application.Current.Dispatcher.Invoke(new Action(() => {
                Trace.WriteLine("Error in method: " + ex.Message);

                // The dialog appears only for an online voice that is in the list and differs from
                // the last reported one; for example, two failures in a row with the same online
                // voice show one dialog.
                if (_voices.ContainsKey(PrefVoiceID) && _voices[PrefVoiceID].voiceInfo.IsOnline && PrefVoiceID != _unavailableOnlineVoiceName)
                {
                    _unavailableOnlineVoiceName = PrefVoiceID;
                    var dialog = new MessageBoxDialog();
                    dialog.MessageText = "Sorry, there's been a problem using the online voice. Try using a different voice or move to some other text.";
                    dialog.WindowTitle = "Read&Write";
                    dialog.ShowDialog();
                }
                    // Highlights are cleared on every failure, whether or not the dialog was
                    // shown.
                    HighlightingEngine.Instance.RemoveAllHighlights();
                    
                }));
            }
        }

        protected override bool LoadEngine()
        {
            return true;
        }
        private void InitialiseVoice(VoicesFilter voiceFilter)
        {
            this.LoadVoices(voiceFilter);

            // This guard is needed because ReloadEngine throws for an unknown name; with no match,
            // the provider keeps whatever voice it had.
            if (_voices.Where(v => v.Key == PrefVoiceID).ToList().Count > 0)
            {
                this.ReloadEngine();
            }
        }

        private void LoadVoices(VoicesFilter voicesFilter)
        {
            this._voices = new Dictionary<string, Voice>();
            Trace.WriteLine("Getting voices from external speech component.");
            var voicesFromService = this._speechService.GetVoices();
            var voices = this.FilterVoiceList(voicesFromService, voicesFilter);
            voices.ForEach(voiceInfo => {

                try
                {
                    var voice = new Voice(voiceInfo);
                    // Add throws on a duplicate display name, for example a voice matched by both
                    // a vendor rule and a description rule. The catch logs it and keeps the first
                    // entry, so one bad voice does not stop the rest from loading.
                    this._voices.Add(voice.UIDisplayName, voice);
                    Trace.WriteLine("Voice from external speech component... " + voiceInfo.Description + ".");
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Error in method: " + ex.ToString());
                }
            });
        }

        /// <summary>
        /// With a filter, the list starts from the voices whose IsOnline value differs from
        /// IncludeOffline. It then appends the voices matched by vendor or description, sorted by
        /// Description, and finally drops any voice whose Description is excluded. Because
        /// exclusion runs last, it also removes voices that were added by vendor or description. A
        /// null filter returns every voice unchanged.
        /// </summary>
        private List<VoiceInfo> FilterVoiceList(IReadOnlyCollection<VoiceInfo> voicesFromService, VoicesFilter voicesFilter)
        {
            var filteredVoiceList = new List<VoiceInfo>();
            var includedVendorFullVoicelist = new List<VoiceInfo>();

            if (voicesFilter != null)
            {
                filteredVoiceList = voicesFromService.Where(m => m.IsOnline != voicesFilter.IncludeOffline).ToList();

                foreach (var vendor in voicesFilter.IncludeVendors)
                {
                    includedVendorFullVoicelist.AddRange(voicesFromService.Where(m => m.Vendor == vendor).ToList());
                }

                foreach (var description in voicesFilter.IncludeDescriptions)
                {
                    includedVendorFullVoicelist.AddRange(voicesFromService.Where(m => m.Description == description).ToList());
                }

                includedVendorFullVoicelist = includedVendorFullVoicelist.OrderBy(voice => voice.Description).ToList();
                filteredVoiceList.AddRange(includedVendorFullVoicelist);
                foreach (var description in voicesFilter.ExcludeDescriptions)
                {
                    filteredVoiceList = filteredVoiceList.Where(m => m.Description != description).ToList();
                }
            }
            else
            {
                filteredVoiceList = voicesFromService.ToList();
            }

            return filteredVoiceList;
        }

        public override string CurrentVoiceVendor
        {
            get { return _speechService.CurrentVoice().Vendor; }
        }
    }
}
