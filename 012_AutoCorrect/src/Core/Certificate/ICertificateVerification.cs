namespace AutoCorrect.Core.Certificate
{
    public interface ICertificateVerification
    {
        /// <summary>
        /// True when the downloaded installer carries a valid Authenticode signature.
        /// </summary>
        bool CheckCertificateOnMsi(string filePath);
    }
}
