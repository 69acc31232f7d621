using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Data;
using System.Windows.Input;
using CommonControls;
using Jalnetro.AppBar.Wpf.Settings.BL;
using Jalnetro.AppBar.Wpf.Settings.Windows;
using Jalnetro.ReadAndWrite.Licensing;
using Jalnetro.ReadAndWrite.UI;
using Prism.Commands;
using RW8;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
	/// <summary>
	/// The administrator's page: the exam-mode wizard (stages 1 to 5), the exam file, the users of
	/// the network's user folder (one folder a user) and the shared-id users.
	/// </summary>
	public class AdminSettingsViewModel : ObservableObject, IAdminSettingsViewModel, IExamUsers
	{
		private const int LastStage = 5;

		private int stage;
		private bool stage1, stage2, stage3, stage4, stage5;
		private bool exportSettingsOn, exportSettingsOff, exportExamSettings;
		private string exportExamSettingsFileDirectoryPath = string.Empty;
		private string currentSharedIDUser, loggedInUser, searchUserChanged = string.Empty;
		private bool advancedExamModeSetup, advancedExamSettings, basicExamSettings;
		private bool groupMode, sharedIDMode, singleMode, importExamUsersButton;
		private ObservableCollection<string> sharedIDUsers;
		private bool backButton, nextButton, maxAllocation, isProgressBarVisible;
		private string password, name, dateRange, productCode;
		private ICollectionView featuresView, usersView;
		private ObservableCollection<FeatureInfo> features;
		private ObservableCollection<UserInfo> users = new ObservableCollection<UserInfo>();
		private bool dateRangeSet, examModeDate, examModeOn, examModeToggleIsEnabled = true;
		private bool showExamStartingNowMessage, networkUserSettings, selectAllUsers;
		private int seatsRemainingCount, selectedFeatureCount, selectedUserCount, userCount;

		public AdminSettingsViewModel(NetworkApplicationSettings.UserMode mode)
		{
			SingleMode = mode == NetworkApplicationSettings.UserMode.Single;
			GroupMode = mode == NetworkApplicationSettings.UserMode.Group;
			SharedIDMode = mode == NetworkApplicationSettings.UserMode.SharedID;
			ConfirmAdminPassword = new PasswordViewModel();
			CreateSharedUser = new CreateSharedUserViewModel(this);
			SharedIDUsers = new ObservableCollection<string>(NetworkApplicationSettings.Instance.UserSet.Items.Select(u => u.UserName));
			Features = new ObservableCollection<FeatureInfo>(ApplicationSettings.Instance.AppBar.FeatureItems.Select(f => new FeatureInfo
			{
				FeatureName = f.sName,
				FeatureUIName = Resources.Instance.GetLocalizedValue(f.sUIName),
				FeatureIconName = f.sIconName,
				FeatureStatus = f.sStatus
			}));
			ExamModeOn = ApplicationSettings.Instance.AppBar.ExamMode;

			StartWizardCommand = new DelegateCommand(() => ShowStage(1));
			NextWizardCommand = new DelegateCommand(() => ShowStage(stage + 1));
			BackWizardCommand = new DelegateCommand(() => ShowStage(stage - 1));
			ExitWizardCommand = new DelegateCommand(() => ShowStage(0));
			FinishWizardCommand = new DelegateCommand(FinishWizard);
			ImportExamUsersCommand = new DelegateCommand(LoadUsers);
			ClearScheduleCommand = new DelegateCommand(ClearSchedule);
		}

		#region Wizard

		public ICommand StartWizardCommand { get; set; }
		public ICommand NextWizardCommand { get; set; }
		public ICommand BackWizardCommand { get; set; }
		public ICommand ExitWizardCommand { get; set; }
		public ICommand FinishWizardCommand { get; set; }
		public ICommand ImportExamUsersCommand { get; set; }
		public ICommand ClearScheduleCommand { get; set; }

		public bool Stage1 { get { return stage1; } set { Set(ref stage1, value); } }
		public bool Stage2 { get { return stage2; } set { Set(ref stage2, value); } }
		public bool Stage3 { get { return stage3; } set { Set(ref stage3, value); } }
		public bool Stage4 { get { return stage4; } set { Set(ref stage4, value); } }
		public bool Stage5 { get { return stage5; } set { Set(ref stage5, value); } }
		public bool BackButton { get { return backButton; } set { Set(ref backButton, value); } }
		public bool NextButton { get { return nextButton; } set { Set(ref nextButton, value); } }

		/// <summary>
		/// Shows the given stage of the wizard; 0 closes it.
		/// </summary>
		private void ShowStage(int newStage)
		{
			stage = Math.Max(0, Math.Min(LastStage, newStage));
			Stage1 = stage == 1;
			Stage2 = stage == 2;
			Stage3 = stage == 3;
			Stage4 = stage == 4;
			Stage5 = stage == 5;
			BackButton = stage > 1;
			NextButton = stage > 0 && stage < LastStage;
		}

		/// <summary>
		/// Sets the chosen users up for exam mode, or switches exam mode on here when none is chosen.
		/// </summary>
		private async void FinishWizard()
		{
			if (Users.Any(u => u.UserSelected))
			{
				await UpdateSelectedUsers();
			}
			else
			{
				ExamMode = true;
			}
			ShowStage(0);
		}

		#endregion

		#region Exam mode

		public bool ExportSettingsOn { get { return exportSettingsOn; } set { Set(ref exportSettingsOn, value); } }
		public bool ExportSettingsOff { get { return exportSettingsOff; } set { Set(ref exportSettingsOff, value); } }
		public bool ExportExamSettings { get { return exportExamSettings; } set { Set(ref exportExamSettings, value); } }
		public string ExportExamSettingsFileDirectoryPath { get { return exportExamSettingsFileDirectoryPath; } set { Set(ref exportExamSettingsFileDirectoryPath, value); } }
		public bool AdvancedExamModeSetup { get { return advancedExamModeSetup; } set { Set(ref advancedExamModeSetup, value); } }
		public bool AdvancedExamSettings { get { return advancedExamSettings; } set { Set(ref advancedExamSettings, value); } }
		public bool BasicExamSettings { get { return basicExamSettings; } set { Set(ref basicExamSettings, value); } }
		public bool ExamModeOn { get { return examModeOn; } set { Set(ref examModeOn, value); } }
		public bool ExamModeToggleIsEnabled { get { return examModeToggleIsEnabled; } set { Set(ref examModeToggleIsEnabled, value); } }
		public bool ShowExamStartingNowMessage { get { return showExamStartingNowMessage; } set { Set(ref showExamStartingNowMessage, value); } }
		public bool ExamModeDate { get { return examModeDate; } set { Set(ref examModeDate, value); } }
		public string DateRange { get { return dateRange; } set { Set(ref dateRange, value); } }
		public bool DateRangeSet { get { return dateRangeSet; } set { Set(ref dateRangeSet, value); } }
		public DateTime? ExamModeStartDate { get { return ApplicationSettings.Instance.AppBar.ExamModeStartDate; } set { ApplicationSettings.Instance.AppBar.ExamModeStartDate = value; RaisePropertyChangedEvent("ExamModeStartDate"); } }
		public DateTime? ExamModeEndDate { get { return ApplicationSettings.Instance.AppBar.ExamModeEndDate; } set { ApplicationSettings.Instance.AppBar.ExamModeEndDate = value; RaisePropertyChangedEvent("ExamModeEndDate"); } }

		/// <summary>
		/// The administrator's message shows only while exam mode is on.
		/// </summary>
		public bool ExamModeAdminMessageIsHidden
		{
			get { return !ExamMode; }
		}

		public ISettingSectionToggle SettingSectionToggle { get; set; }

		/// <summary>
		/// Switching writes or deletes the exam file through ExamModeConfiguration.
		/// </summary>
		public bool ExamMode
		{
			get { return ApplicationSettings.Instance.AppBar.ExamMode; }
			set
			{
				if (ApplicationSettings.Instance.AppBar.ExamMode != value)
				{
					NewExamModeConfiguration().ToggleExamMode(value);
					ExamModeOn = value;
					RaisePropertyChangedEvent("ExamMode");
					RaisePropertyChangedEvent("ExamModeAdminMessageIsHidden");
				}
			}
		}

		/// <summary>
		/// Shows the exam dates, if any, as "start - end".
		/// </summary>
		public void ShowDateRange()
		{
			DateRangeSet = ExamModeStartDate.HasValue || ExamModeEndDate.HasValue;
			DateRange = DateRangeSet ? FormatDate(ExamModeStartDate) + " - " + FormatDate(ExamModeEndDate) : string.Empty;
		}

		private void ClearSchedule()
		{
			ExamModeStartDate = null;
			ExamModeEndDate = null;
			ShowDateRange();
		}

		/// <summary>
		/// Writes ExamSettings.xml (JSON, as RW8's ExamModeSettingsLoader reads it) into the folder,
		/// or into ExportExamSettingsFileDirectoryPath. Unless deployExamSettingsOnly, this
		/// program then uses the file written.
		/// </summary>
		public bool CreateExportExamSettingsFile(string examSettingsFolderPath = "", bool deployExamSettingsOnly = false)
		{
			try
			{
				string folder = string.IsNullOrEmpty(examSettingsFolderPath) ? ExportExamSettingsFileDirectoryPath : examSettingsFolderPath;
				string file = Path.Combine(folder, ExamModeConfiguration.ExamSettingsFileName);
				AppBarSettings appBar = ApplicationSettings.Instance.AppBar;
				var examFeatures = new Newtonsoft.Json.Linq.JObject();
				foreach (FeatureInfo feature in Features)
				{
					examFeatures[feature.FeatureName] = feature.FeatureStatus;
				}
				var examSettings = new Newtonsoft.Json.Linq.JObject
				{
					["ExamModeStartDate"] = appBar.ExamModeStartDateString,
					["ExamModeEndDate"] = appBar.ExamModeEndDateString,
					["SettingsWindow"] = appBar.SettingsWindow,
					["ExamFeatures"] = examFeatures,
					["DefaultExamFilesDirectoryPath"] = appBar.DefaultExamFilesDirectoryPath
				};
				Directory.CreateDirectory(folder);
				File.WriteAllText(file, examSettings.ToString());
				if (!deployExamSettingsOnly)
				{
					ApplicationSettings.Instance.CurrentPath.ExamSettingsFilePath = file;
				}
				return true;
			}
			catch (Exception ex)
			{
				Trace.WriteLine("Error in method: " + ex.ToString());
				return false;
			}
		}

		/// <summary>
		/// Deletes the device-wide exam file (advanced setup) or the user's.
		/// </summary>
		public bool DeleteExamSettingsFile()
		{
			try
			{
				string folder = AdvancedExamModeSetup
					? NewExamModeConfiguration().GetJalnetroProgramDataFolderPath()
					: ApplicationSettings.Instance.CurrentPath.UserPath;
				string file = Path.Combine(folder, ExamModeConfiguration.ExamSettingsFileName);
				File.Delete(file);
				ApplicationSettings.Instance.CurrentPath.ExamSettingsFilePath = string.Empty;
				return !File.Exists(file);
			}
			catch (Exception ex)
			{
				Trace.WriteLine("Error in method: " + ex.ToString());
				return false;
			}
		}

		#endregion

		#region Features

		public ObservableCollection<FeatureInfo> Features { get { return features; } set { Set(ref features, value); } }
		public ICollectionView FeaturesView { get { return featuresView ?? (featuresView = CollectionViewSource.GetDefaultView(Features)); } set { Set(ref featuresView, value); } }
		public int SelectedFeatureCount { get { return selectedFeatureCount; } set { Set(ref selectedFeatureCount, value); } }

		#endregion

		#region Users

		public ObservableCollection<UserInfo> Users { get { return users; } set { Set(ref users, value); } }
		public ICollectionView UsersView { get { return usersView ?? (usersView = CollectionViewSource.GetDefaultView(Users)); } set { Set(ref usersView, value); } }
		public int UserCount { get { return userCount; } set { Set(ref userCount, value); } }
		public int SelectedUserCount { get { return selectedUserCount; } set { Set(ref selectedUserCount, value); } }
		public int SeatsRemainingCount { get { return seatsRemainingCount; } set { Set(ref seatsRemainingCount, value); } }
		public bool MaxAllocation { get { return maxAllocation; } set { Set(ref maxAllocation, value); } }
		public bool IsProgressBarVisible { get { return isProgressBarVisible; } set { Set(ref isProgressBarVisible, value); } }
		public bool ImportExamUsersButton { get { return importExamUsersButton; } set { Set(ref importExamUsersButton, value); } }
		public bool NetworkUserSettings { get { return networkUserSettings; } set { Set(ref networkUserSettings, value); } }
		public string LoggedInUser { get { return loggedInUser; } set { Set(ref loggedInUser, value); } }
		public string ProductCode { get { return productCode; } set { Set(ref productCode, value); } }

		/// <summary>
		/// Shows only the users whose name holds the text.
		/// </summary>
		public string SearchUserChanged
		{
			get { return searchUserChanged; }
			set
			{
				Set(ref searchUserChanged, value);
				UsersView.Filter = u => string.IsNullOrEmpty(searchUserChanged) || ((UserInfo)u).UserName.IndexOf(searchUserChanged, StringComparison.OrdinalIgnoreCase) >= 0;
			}
		}

		public bool SelectAllUsers
		{
			get { return selectAllUsers; }
			set
			{
				Set(ref selectAllUsers, value);
				foreach (UserInfo user in Users)
				{
					user.UserSelected = value;
				}
			}
		}

		/// <summary>
		/// Lists a user for each folder in the network's user folder, with its exam file's state.
		/// </summary>
		public void LoadUsers()
		{
			Users.Clear();
			string userPath = NetworkApplicationSettings.Instance.Paths.UserPath;
			if (Directory.Exists(userPath))
			{
				ExamModeConfiguration examModeConfiguration = NewExamModeConfiguration();
				foreach (string folder in Directory.GetDirectories(userPath))
				{
					ExamModeConfiguration.ExamConfiguration exam = examModeConfiguration.GetUserExamConfiguration(folder);
					Users.Add(new UserInfo(this)
					{
						UserName = Path.GetFileName(folder),
						UserPath = folder,
						ExamModeConfigured = exam.IsConfigured,
						StartDate = exam.StartDate,
						EndDate = exam.EndDate
					});
				}
			}
			UserCount = Users.Count;
			UpdateSelectedExamUserCount();
		}

		public void UpdateSelectedExamUserCount()
		{
			SelectedUserCount = Users.Count(u => u.UserSelected);
		}

		/// <summary>
		/// Writes the exam file into each chosen user's folder and shows their new state.
		/// </summary>
		public async Task<bool> UpdateSelectedUsers()
		{
			List<UserInfo> selected = Users.Where(u => u.UserSelected).ToList();
			IsProgressBarVisible = true;
			bool result = await CreateExamUserSettings(selected.Select(u => u.UserPath).ToList());
			IsProgressBarVisible = false;
			LoadUsers();
			return result;
		}

		public Task<bool> CreateExamUserSettings(List<string> examUsers)
		{
			return Task.FromResult(examUsers.All(folder => CreateExportExamSettingsFile(folder, true)));
		}

		/// <summary>
		/// Copies this program's exam file into each user folder, in parallel.
		/// </summary>
		public async Task<bool> CopySettingsToUserSettingsFoldersParellelAsync(List<string> examUsers)
		{
			string source = ApplicationSettings.Instance.CurrentPath.ExamSettingsFilePath;
			bool[] copied = await Task.WhenAll(examUsers.Select(folder => Task.Run(() =>
			{
				try
				{
					File.Copy(source, Path.Combine(folder, ExamModeConfiguration.ExamSettingsFileName), true);
					return true;
				}
				catch (Exception ex)
				{
					Trace.WriteLine("Error in method: " + ex.ToString());
					return false;
				}
			})));
			return copied.All(c => c);
		}

		/// <summary>
		/// Gives the chosen unlicensed users a licence each while seats remain.
		/// </summary>
		public void LicenceUsers()
		{
			foreach (UserInfo user in Users.Where(u => u.UserSelected && u.LicenceState != UserInfo.Licence_State.Licenced))
			{
				if (SeatsRemainingCount <= 0)
				{
					break;
				}
				user.LicenceState = UserInfo.Licence_State.Licenced;
				SeatsRemainingCount--;
			}
			MaxAllocation = SeatsRemainingCount <= 0;
		}

		#endregion

		#region Shared-id users

		public ObservableCollection<string> SharedIDUsers { get { return sharedIDUsers; } set { Set(ref sharedIDUsers, value); } }
		public string CurrentSharedIDUser { get { return currentSharedIDUser; } set { Set(ref currentSharedIDUser, value); } }
		public bool GroupMode { get { return groupMode; } set { Set(ref groupMode, value); } }
		public bool SharedIDMode { get { return sharedIDMode; } set { Set(ref sharedIDMode, value); } }
		public bool SingleMode { get { return singleMode; } set { Set(ref singleMode, value); } }
		public string Name { get { return name; } set { Set(ref name, value); } }
		public string Password { get { return password; } set { Set(ref password, value); } }
		public PasswordViewModel ConfirmAdminPassword { get; private set; }
		public CreateSharedUserViewModel CreateSharedUser { get; private set; }

		/// <summary>
		/// Adds the user to the network's users.
		/// </summary>
		public void AddUser(SharedUserItem sharedUserItem)
		{
			UserSetSettings userSet = NetworkApplicationSettings.Instance.UserSet;
			userSet.Items = userSet.Items.Concat(new[] { new UserItem { UserName = sharedUserItem.Name, Password = sharedUserItem.Password } }).ToArray();
			SharedIDUsers.Add(sharedUserItem.Name);
		}

		public void RemoveUser(string _selectedUser)
		{
			UserSetSettings userSet = NetworkApplicationSettings.Instance.UserSet;
			userSet.Items = userSet.Items.Where(u => u.UserName != _selectedUser).ToArray();
			SharedIDUsers.Remove(_selectedUser);
		}

		/// <summary>
		/// Adds the users of a text file, one name a line.
		/// </summary>
		public void ImportUsers()
		{
			Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog { Filter = "Text files|*.txt;*.csv|All files|*.*" };
			if (dialog.ShowDialog() == true)
			{
				foreach (string userName in File.ReadAllLines(dialog.FileName).Select(l => l.Trim()).Where(l => l.Length > 0 && !SharedIDUsers.Contains(l)))
				{
					AddUser(new SharedUserItem { Name = userName, Password = string.Empty });
				}
			}
		}

		/// <summary>
		/// Writes the users' names to a text file, one a line.
		/// </summary>
		public void ExportUsers()
		{
			Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog { Filter = "Text files|*.txt", FileName = "Users.txt" };
			if (dialog.ShowDialog() == true)
			{
				File.WriteAllLines(dialog.FileName, SharedIDUsers);
			}
		}

		#endregion

		private ExamModeConfiguration NewExamModeConfiguration()
		{
			return new ExamModeConfiguration(this, ApplicationSettings.Instance.CurrentPath, ApplicationSettings.Instance.AppBar, Activation.GetInstance());
		}

		private static string FormatDate(DateTime? date)
		{
			return date.HasValue ? date.Value.ToShortDateString() : string.Empty;
		}

		private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
		{
			if (!EqualityComparer<T>.Default.Equals(field, value))
			{
				field = value;
				RaisePropertyChangedEvent(propertyName);
			}
		}
	}
}
