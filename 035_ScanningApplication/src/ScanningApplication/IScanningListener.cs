namespace ScanningApplication
{
    /// <summary>
    /// Implement this interface when you are interested in scanning events
    /// </summary>
    public interface IScanningListener
    {
        /// <summary>
        /// Takes no arguments, so listeners learn only that a scan finished.
        /// </summary>
        void ScanComplete();
    }
}
