namespace AutoCorrect.Core.SystemInformation
{
    public interface IAssemblyInformation
    {
        string VersionNumber();
    }
}
