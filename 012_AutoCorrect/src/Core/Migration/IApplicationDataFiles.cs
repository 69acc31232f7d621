namespace AutoCorrect.Core.Migration
{
    /// <summary>
    /// Where the files of a version 3 install are.
    /// </summary>
    public interface IApplicationDataFiles
    {
        bool VersionThreeListFileExist();
        bool CustomAppDataRoamingLocation();
        string CustomAppDataRoamingPath();
        string VersionThreeListLocation();
        string VersionThreeBannedListLocation();
        string VersionThreeSettingsLocation();
    }
}
