namespace AutoCorrect.Core.SystemInformation
{
    public interface IUserVersionNumber
    {
        void UpdateVersionInUsersDatabase();
        /// <summary>
        /// True when the running version is newer than the one last stored for the user.
        /// </summary>
        bool IsPostUpdate();
    }
}
