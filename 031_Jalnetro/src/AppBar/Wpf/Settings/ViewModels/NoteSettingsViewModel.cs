/*
 * Exposes the voice-note InsertInDoc option for binding. It reads and writes the injected
 * IVoiceNoteSettings directly, keeps no copy of its own, and raises a notice only when the stored
 * value changes.
 */
using RW8;
using Jalnetro.ReadAndWrite.UI;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    public class NoteSettingsViewModel : ObservableObject
    {
        private IVoiceNoteSettings voiceNoteSettings;

        public NoteSettingsViewModel(IVoiceNoteSettings voiceNoteSettings)
        {
            this.voiceNoteSettings = voiceNoteSettings;
        }

        public bool InsertInDoc
        {
            get
            {
                return voiceNoteSettings.InsertInDoc;
            }
            set
            {
                if (voiceNoteSettings.InsertInDoc != value)
                {
                    voiceNoteSettings.InsertInDoc = value;
                    RaisePropertyChangedEvent("InsertInDoc");
                }
            }
        }
    }
}
