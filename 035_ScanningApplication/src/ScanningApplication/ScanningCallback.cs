using System.Threading;

namespace ScanningApplication
{
    /// <summary>
    /// Adds a settable cancellation source to the engine's scan callback so a running scan can be
    /// cancelled through it.
    /// </summary>
    interface IScanCallbackWithCancel : FREngine.IScanCallback
    {
        CancellationTokenSource CancellationToken { get; set; }
    }

    //--------------------------------------------------------------------------------------------

    public interface IScanningCallback
    {
        /// <summary>
        /// Callback that an image has been scanned.
        /// You can cancel the scan by putting true in the Cancel flag.
        /// </summary>
        /// <param name="SourceName">Image source</param>
        /// <param name="Path">Gives path of scanned image</param>
        /// <param name="Cancel">Flag means scan canceling, false by default</param>
        void OnImageScanned(string SourceName, string Path, ref bool Cancel);

        /// <summary>
        /// Callback when the scan completes
        /// </summary>
        void OnScanComplete();

        /// <summary>
        /// Callback when the scan fails
        /// </summary>
        void OnError(string SourceName, string Message);
    }
}
