using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Castle.DynamicProxy;
using RW8;
using THControls;
using ToolBarButtonClickEventHandler = THControls.ToolBarButtonClickEventHandler;
using Xunit;

namespace Tests.RW8Listener
{
	/// <summary>
	/// The toolbar as AppEntryPoint starts it: an ApplicationClass whose window and buttons are
	/// recording proxies (the WPF shell cannot load here).
	/// </summary>
	public class Toolbar : ApplicationClass
	{
		public readonly Recorder Window;

		public Toolbar(string userPath) : this(userPath, new Recorder()) { }

		private Toolbar(string userPath, Recorder window)
			: base(userPath, "", true, true, window.Proxy<IMyAppBar>(), window.Proxy<IToolBarControl>())
		{
			Window = window;
			Initialise();
			_menuListener = new MenuListener(_appBarListener);
		}

		public AppBarListener Listener { get { return _appBarListener; } }
		public MenuListener Menus { get { return _menuListener; } }

		public override IntPtr GetAppBarHandle() { return IntPtr.Zero; }
		public override void ShowAppBar() { }
		public override void RunApplication() { }
	}

	/// <summary>
	/// Records each call on the window and the buttons, and keeps the button click handler.
	/// </summary>
	public class Recorder : IInterceptor
	{
		public readonly List<string> Calls = new List<string>();
		public ToolBarButtonClickEventHandler ButtonClick;

		public T Proxy<T>() where T : class
		{
			return new ProxyGenerator().CreateInterfaceProxyWithoutTarget<T>(this);
		}

		public void Intercept(IInvocation invocation)
		{
			Calls.Add(invocation.Method.Name);
			if (invocation.Method.Name == "add_ButtonClick")
				ButtonClick = (ToolBarButtonClickEventHandler)invocation.Arguments[0];
			Type type = invocation.Method.ReturnType;
			invocation.ReturnValue = type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
		}
	}

	class Button : IToolBarButtonDataContext
	{
		public string ButtonTag { get; set; }
		public bool Visible { get; set; }
		public bool ToggleButton { get; set; }
		public bool Toggled { get; set; }
		public int Left { get; set; }
		public int Top { get; set; }
	}

	[Collection("OCR engine")]
	public class ListenerTests
	{
		static readonly string UserPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
		static readonly Lazy<Toolbar> Started = new Lazy<Toolbar>(() => new Toolbar(UserPath));

		static Toolbar Bar
		{
			get
			{
				ApplicationSettings.Instance.CurrentPath.UserPath = UserPath;
				ApplicationSettings.Instance.AppBar.ExamMode = false;
				return Started.Value;
			}
		}

		[Fact]
		public void WithNoLicenceAButtonIsRefused()
		{
			Assert.False(Bar.Listener.UserInteractionAllowed());
			Assert.False(Bar.Window.ButtonClick(null, new THControls.ToolBarButtonClickEventArgs(new Button { ButtonTag = "Stop" })));
		}

		[Fact]
		public void ClickButtonRoutesATagToItsFeatureAndAnUnknownTagToNothing()
		{
			HighlightingEngine.SpeechFunction heard = HighlightingEngine.SpeechFunction.NONE;
			HighlightingEngine.SpeechPlayEvent handler = f => heard = f;
			HighlightingEngine.Instance.HighlightPlayEvent += handler;
			int calls = Bar.Window.Calls.Count;
			try
			{
				Bar.Listener.ClickButton("No such button", "");
				Assert.Equal(HighlightingEngine.SpeechFunction.NONE, heard);
				Assert.Equal(calls, Bar.Window.Calls.Count);
				Bar.Listener.ClickButton("Stop", "");
			}
			finally
			{
				HighlightingEngine.Instance.HighlightPlayEvent -= handler;
			}
			Assert.Equal(HighlightingEngine.SpeechFunction.SsStop, heard);
		}

		[Fact]
		public void TheReadAndWriteMenuOpensTheSettingsWindowAndAnUnlicensedSpellMenuIsEmpty()
		{
			ContextMenu jalnetro = Menu("_jalnetroMenu");
			MenuItem options = null;
			foreach (MenuItem item in jalnetro.MenuItems)
				if (item.Text == "General Options...")
					options = item;

			options.PerformClick();

			Assert.Contains("LoadSettingsWindow", Bar.Window.Calls);
			Assert.Equal(0, Menu("_spellMenu").MenuItems.Count);
		}

		[Fact]
		public void AVoicePitchOrWordPauseChangeReachesTheSpeechHook()
		{
			Assert.NotNull(Bar.Listener);
			SpeechSettings speech = ApplicationSettings.Instance.Speech;

			speech.VoicePitch = speech.VoicePitch + 7;
			Assert.Equal(speech.VoicePitch, SpeechHookListener.Instance.Pitch);
			speech.WordPause = speech.WordPause + 3;
			Assert.Equal(speech.WordPause, SpeechHookListener.Instance.WordPause);
		}

		static ContextMenu Menu(string name)
		{
			return (ContextMenu)typeof(MenuListener).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Bar.Menus);
		}

		[Theory]
		[InlineData("Celsius", "to Fahrenheit", "100", 212)]
		[InlineData("Fahrenheit", "to Kelvin", "32", 273.15)]
		public void ConvertsTemperatures(string from, string to, string value, double expected)
		{
			bool fail;
			Assert.Equal(expected, Bar.Menus.ConvertTemp(from, to, value, out fail), 6);
			Assert.False(fail);
		}

		[Fact]
		public void ATemperatureBelowAbsoluteZeroFails()
		{
			bool fail;
			Assert.Equal(0, Bar.Menus.ConvertTemp("Celsius", "to Kelvin", "-300", out fail));
			Assert.True(fail);
		}

		[Fact]
		public void TheFactFinderFillsTheSiteTemplateWithTheWord()
		{
			File.WriteAllText(Path.Combine(UserPath, "ffsite.htm"), "<a href=\"https://search.example/?q=jalnetro\">");
			AdminFactFinderSite site = new AdminFactFinderSite { MenuText = "Search", TemplateName = "ffsite.htm", Get = false };
			string result = Path.Combine(Path.GetTempPath(), "ffsite.htm");
			File.Delete(result);

			try { Bar.Listener.ExecuteFactFind(site, "Search", "cats & dogs"); }
			catch (Exception) { } // no browser here to open the page

			Assert.Equal("<a href=\"https://search.example/?q=cats &amp; dogs\">", File.ReadAllText(result));
		}

		[Fact]
		public void ExamModeIsOnOnlyInsideItsDateWindow()
		{
			ApplicationSettings.Instance.CurrentPath.UserPath = UserPath;
			ApplicationSettings.Instance.AppBar.ExamMode = false;
			try
			{
				WriteExamWindow(DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1));
				ExamModeSettingsLoader.LoadExamModeSettings();
				Assert.True(ApplicationSettings.Instance.AppBar.ExamMode);

				WriteExamWindow(DateTime.Now.AddHours(-2), DateTime.Now.AddHours(-1));
				ExamModeSettingsLoader.LoadExamModeSettings();
				Assert.False(ApplicationSettings.Instance.AppBar.ExamMode);
				Assert.Null(ApplicationSettings.Instance.AppBar.ExamModeEndDate);
			}
			finally
			{
				File.Delete(Path.Combine(UserPath, "ExamSettings.xml"));
				ApplicationSettings.Instance.AppBar.ExamMode = false;
			}
		}

		static void WriteExamWindow(DateTime start, DateTime end)
		{
			File.WriteAllText(Path.Combine(UserPath, "ExamSettings.xml"),
				"{\"ExamModeStartDate\":\"" + start.ToString("s") + "\",\"ExamModeEndDate\":\"" + end.ToString("s") + "\",\"SettingsWindow\":\"\"}");
		}
	}
}
