// Stand-in for WinRT's Windows.Media.Capture.MediaCaptureInitializationSettings and the two enums
// it is set with (Windows SDK contracts), numbered as in WinRT.
namespace Windows.Media.Capture
{
    public sealed class MediaCaptureInitializationSettings
    {
        public StreamingCaptureMode StreamingCaptureMode { get; set; }
        public MediaCategory MediaCategory { get; set; }
    }

    public enum StreamingCaptureMode
    {
        Audio = 1,
    }

    public enum MediaCategory
    {
        Speech = 4,
    }
}
