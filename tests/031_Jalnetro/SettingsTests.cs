using System;
using System.IO;
using System.Reflection;
using Jalnetro.AppBar.Wpf;
using Jalnetro.AppBar.Wpf.Settings.BL;
using Jalnetro.AppBar.Wpf.Settings.ViewModels;
using Jalnetro.ReadAndWrite.Licensing;
using Xunit;

namespace Tests.Jalnetro
{
	public class SettingsTests
	{
		[Fact]
		public void AScreenshotReaderSettingChangedOnItsPageReachesTheSettings()
		{
			var settings = new ApplicationSettings();
			var viewModel = new ScreenshotReaderSettingsViewModel(settings, CommonControls.Resources.Instance);

			viewModel.CaptureBy = viewModel.CaptureByValues[2];

			Assert.Equal(RW8.Screenshot.CaptureByHover, settings.ScreenshotReader.CaptureBy);
		}

		[Fact]
		public void TheAdminPasswordCheckRefusesAWrongPassword()
		{
			string passPhrase = (string)typeof(AdminPasswordViewModel).GetField("PassPhrase", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			var viewModel = new AdminPasswordViewModel { UserPassword = Tests.CommonControlsLib.CommonControlsTests.Encrypt("right", passPhrase), Password = "wrong" };

			Assert.False(viewModel.VerifyPassword());
			Assert.StartsWith("Sorry", viewModel.Message);
			viewModel.Password = "right";
			Assert.True(viewModel.VerifyPassword());
		}

		[Fact]
		public void ExamModeWritesTheExamFileInTheUserFolderAndDeletesItWhenSwitchedOff()
		{
			PathSettings paths = ApplicationSettings.Instance.CurrentPath;
			string userPath = paths.UserPath;
			paths.UserPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
			var toolbar = new AppBarSettings { SettingsWindow = "pw" };
			var activation = new Activation();
			var examMode = new ExamModeWithoutAnalytics(new AdminSettingsViewModel(NetworkApplicationSettings.UserMode.Single), paths, toolbar, activation);
			string file = Path.Combine(paths.UserPath, "ExamSettings.xml");
			try
			{
				examMode.ToggleExamMode(true);
				Assert.Contains("\"SettingsWindow\"", File.ReadAllText(file));
				Assert.True(toolbar.ExamMode);
				Assert.False(activation.ButtonsEnabled);

				examMode.ToggleExamMode(false);
				Assert.False(File.Exists(file));
				Assert.True(activation.ButtonsEnabled);
			}
			finally
			{
				Directory.Delete(paths.UserPath, true);
				paths.UserPath = userPath;
			}
		}

		[Fact]
		public void AButtonIsShownOrHiddenWithItsFeatureOnlyWhenTheFeatureChanges()
		{
			var button = new ToolBarButtonDataContext();
			string changed = null;
			button.PropertyChanged += (s, e) => changed = e.PropertyName;

			button.FeatureSetEnabled = false;
			Assert.False(button.Visible);
			Assert.Equal("Visible", changed);

			button.Visible = true;
			button.FeatureSetEnabled = false;
			Assert.True(button.Visible);
		}

		private class ExamModeWithoutAnalytics : ExamModeConfiguration
		{
			public ExamModeWithoutAnalytics(IAdminSettingsViewModel admin, ICurrentPaths paths, RW8.IToolbarSettings toolbar, IActivation activation)
				: base(admin, paths, toolbar, activation)
			{
			}

			protected override void SendAnalytics()
			{
			}
		}

		private class Activation : IActivation
		{
			public bool ButtonsEnabled { get; private set; } = true;

			public void UpdateToolbarButtonsForExamModeWrapper(bool enable)
			{
				ButtonsEnabled = enable;
			}
		}
	}
}
