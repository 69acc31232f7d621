// Stand-in for the Windows Media Player COM interop (Interop.WMPLib): the interfaces and members
// that PlayableWavPronunciation calls, with no player behind them. There is no COM here.
namespace WMPLib
{
    public interface WindowsMediaPlayer
    {
        string URL { get; set; }
        IWMPSettings settings { get; }
        IWMPControls controls { get; }
    }

    public interface IWMPSettings
    {
        void setMode(string modeName, bool value);
    }

    public interface IWMPControls
    {
        void play();
    }
}
