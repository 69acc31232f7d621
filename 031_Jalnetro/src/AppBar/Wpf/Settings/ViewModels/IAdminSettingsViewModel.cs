/*
 * Declares the admin settings view model: wizard stages and commands, user and feature collections
 * with their views, exam mode dates and flags, and operations that create, copy or delete exam
 * settings for users. ExamModeConfiguration uses the exam settings file members,
 * AdvancedExamModeSetup, ExamModeToggleIsEnabled and SettingSectionToggle.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;
using RW8;
using Jalnetro.AppBar.Wpf.Settings.Windows;
namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    public interface IAdminSettingsViewModel
    {
        ICommand StartWizardCommand { get; set; }
        bool Stage1 { get; set; }
        bool Stage2 { get; set; }
        bool Stage3 { get; set; }
        bool Stage4 { get; set; }
        bool Stage5 { get; set; }
        bool ExportSettingsOn { get; set; }
        bool ExportSettingsOff { get; set; }
        bool ExportExamSettings { get; set; }
        /// <summary>
        /// ExamModeConfiguration sets this to the user path just before the parameterless
        /// CreateExportExamSettingsFile call on the basic path.
        /// </summary>
        string ExportExamSettingsFileDirectoryPath { get; set; }
        string CurrentSharedIDUser { get; set; }
        /// <summary>
        /// Selects in ExamModeConfiguration between writing to the program-data folder and writing
        /// to the export directory path.
        /// </summary>
        bool AdvancedExamModeSetup { get; set; }
        bool AdvancedExamSettings { get; set; }
        bool BasicExamSettings { get; set; }
        bool GroupMode { get; set; }
        bool SharedIDMode { get; set; }
        bool SingleMode { get; set; }
        bool ImportExamUsersButton { get; set; }
        ObservableCollection<string> SharedIDUsers { get; set; }
        ICommand BackWizardCommand { get; set; }
        ICommand ImportExamUsersCommand { get; set; }
        ICommand ClearScheduleCommand { get; set; }
        string LoggedInUser { get; set; }
        string SearchUserChanged { get; set; }
        bool BackButton { get; set; }
        bool NextButton { get; set; }
        string Password { get; set; }
        PasswordViewModel ConfirmAdminPassword { get; }
        CreateSharedUserViewModel CreateSharedUser { get; }
        bool MaxAllocation { get; set; }
        bool IsProgressBarVisible { get; set; }
        ICollectionView FeaturesView { get; set; }
        ICollectionView UsersView { get; set; }
        ObservableCollection<FeatureInfo> Features { get; set; }
        ICommand NextWizardCommand { get; set; }
        ObservableCollection<UserInfo> Users { get; set; }
        string DateRange { get; set; }
        bool DateRangeSet { get; set; }
        bool ExamModeDate { get; set; }
        DateTime? ExamModeEndDate { get; set; }
        bool ExamMode { get; set; }
        bool ExamModeOn { get; set; }
        bool ExamModeAdminMessageIsHidden { get; }
        DateTime? ExamModeStartDate { get; set; }
        /// <summary>
        /// ExamModeConfiguration sets this to false after a successful advanced exam settings
        /// write.
        /// </summary>
        bool ExamModeToggleIsEnabled { get; set; }
        bool ShowExamStartingNowMessage { get; set; }
        bool NetworkUserSettings { get; set; }
        /// <summary>
        /// May be null; ExamModeConfiguration checks it before hiding or showing exam menu items.
        /// </summary>
        ISettingSectionToggle SettingSectionToggle { get; set; }
        ICommand ExitWizardCommand { get; set; }
        string Name { get; set; }
        string ProductCode { get; set; }
        int SeatsRemainingCount { get; set; }
        bool SelectAllUsers { get; set; }
        int SelectedFeatureCount { get; set; }
        int SelectedUserCount { get; set; }
        ICommand FinishWizardCommand { get; set; }
        void AddUser(SharedUserItem sharedUserItem);
        Task<bool> CopySettingsToUserSettingsFoldersParellelAsync(List<string> examUsers);
        Task<bool> CreateExamUserSettings(List<string> examUsers);
        /// <summary>
        /// Both parameters have defaults, so a call with no arguments passes an empty folder path
        /// and false. ExamModeConfiguration treats the result as success of the write.
        /// </summary>
        bool CreateExportExamSettingsFile(string examSettingsFolderPath = "", bool deployExamSettingsOnly = false);
        /// <summary>
        /// ExamModeConfiguration shows an error dialog when this returns false.
        /// </summary>
        bool DeleteExamSettingsFile();
        void ExportUsers();
        void ImportUsers();
        void LicenceUsers();
        void RemoveUser(string _selectedUser);
        Task<bool> UpdateSelectedUsers();
        void UpdateSelectedExamUserCount();
        int UserCount { get; set; }
    }
}
