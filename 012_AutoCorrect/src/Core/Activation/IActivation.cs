using System.Threading.Tasks;

namespace AutoCorrect.Core.Activation
{
    public interface IActivation
    {
        Task Activate(bool silentTrial = false);
        bool CheckSerialNumberExists();
        void InvalidLicenseType(string errorMsg);
        void NoParentProductFound(string errorMsg);
    }
}
