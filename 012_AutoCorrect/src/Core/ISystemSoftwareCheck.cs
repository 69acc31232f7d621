namespace AutoCorrect.Core
{
    public interface ISystemSoftwareCheck
    {
        bool IsWordInstalled();
    }
}
