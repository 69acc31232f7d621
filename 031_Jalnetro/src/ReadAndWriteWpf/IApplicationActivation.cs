/*
 * Declares sign-out, licensing check and email authentication launch operations.
 */
namespace ReadAndWriteWpf
{
    public interface IApplicationActivation
    {
        void SignOut();

        bool CheckLicensing();

        void LaunchEmailAuthentication();
    }
}
