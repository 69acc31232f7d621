using System.Security.Cryptography;

namespace AutoCorrect.Core.Storage
{
    public interface IEncryptionServices
    {
        ICryptoTransform Encrypt { get; }
        ICryptoTransform Decrypt { get; }
    }
}
