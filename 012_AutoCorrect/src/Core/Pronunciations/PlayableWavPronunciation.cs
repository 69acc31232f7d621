using AutoCorrect.Database.Queries;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using WMPLib;

namespace AutoCorrect.Core.Pronunciations
{
    /// <summary>
    /// Plays a pronunciation from a wav file through Windows Media Player COM. Disposing the object
    /// deletes the file.
    /// </summary>
    public class PlayableWavPronunciation : IPlayablePronunciation, IDisposable
    {
        private readonly WindowsMediaPlayer axMusicPlayer;
        private readonly string location;
        private TaskCompletionSource<object> soundPlaying;
        private void PlaySteChanged(int newstate)
        {
            // Only state 1 completes the play task. SetResult throws if that state arrives a
            // second time within one Play call.
            if (newstate == 1)
            {
                soundPlaying.SetResult(null);
            }
        }

        public void Dispose()
        {
            axMusicPlayer.URL = null;
            Marshal.ReleaseComObject(axMusicPlayer);
            // The COM object is released before the file is deleted, so the player no longer holds
            // the wav file open.
            File.Delete(location);
        }

        public Task Play()
        {
            soundPlaying = new TaskCompletionSource<object>();

            axMusicPlayer.URL = location;
            // Loop mode is turned off here, so the player reports state 1 when playback ends and
            // completes the play task.
            axMusicPlayer.settings.setMode("loop", false);
            axMusicPlayer.controls.play();

            return soundPlaying.Task;
        }

        public void UpdateRate(int newRate)
        {
            // Out of scope... Should be using Text-2-Speech for volume/rate settings.
        }

        public void UpdateVolume(int newVolume)
        {
            // Out of scope... Should be using Text-2-Speech for volume/rate settings.
        }
    }
}
