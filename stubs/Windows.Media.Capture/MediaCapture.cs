// Stand-in for WinRT's Windows.Media.Capture.MediaCapture (Windows SDK contracts, which Linux
// lacks): initialising an audio capture looks for the machine's sound capture devices (ALSA's
// /dev/snd/pcmC*D*c) and, with none, fails as Windows does with MF_E_NO_CAPTURE_DEVICES_AVAILABLE.
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Windows.Foundation;

namespace Windows.Media.Capture
{
    public sealed class MediaCapture
    {
        const int NoCaptureDevicesAvailable = unchecked((int)0xC00DABE0);

        public IAsyncAction InitializeAsync(MediaCaptureInitializationSettings mediaCaptureInitializationSettings)
        {
            return new AsyncAction(Task.Run(() =>
            {
                if (!Directory.Exists("/dev/snd") || Directory.GetFiles("/dev/snd", "pcmC*D*c").Length == 0)
                    throw new COMException("No capture devices are available.", NoCaptureDevicesAvailable);
            }));
        }
    }
}
