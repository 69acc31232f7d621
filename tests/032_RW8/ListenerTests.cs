using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Castle.DynamicProxy;
using Jalnetro.Components.TextToSpeech;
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

		[Fact]
		public void ForANetworkUserWithoutScanningOrWordCloudTheReadAndWriteMenuIsStillBuilt()
		{
			AppBarListener listener = Bar.Listener;
			ApplicationSettings settings = ApplicationSettings.Instance;
			FeatureSetSettings features = settings.FeatureSet;
			settings.CurrentUserState.NetworkUser = true;
			settings.FeatureSet = new FeatureSetSettings();
			settings.FeatureSet.InternalFeatures.Add(new FeatureItem { sName = "Scanning", sStatus = false });
			settings.FeatureSet.InternalFeatures.Add(new FeatureItem { sName = "Word_Cloud", sStatus = false });
			MenuListener menus = null;
			try
			{
				menus = new MenuListener(listener);

				var jalnetro = (ContextMenu)typeof(MenuListener).GetField("_jalnetroMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(menus);
				Assert.Contains(jalnetro.MenuItems.Cast<MenuItem>(), i => i.Text == "General Options...");
			}
			finally
			{
				settings.CurrentUserState.NetworkUser = false;
				settings.FeatureSet = features;
				if (menus != null)
				{
					listener.DisplayMenuEvent -= (AppBarListener.DisplayMenuDelegate)Delegate.CreateDelegate(typeof(AppBarListener.DisplayMenuDelegate), menus, "_appBarListener_DisplayMenuEvent");
					listener.BuildSideMenuEvent -= (AppBarListener.BuildSideMenuDelegate)Delegate.CreateDelegate(typeof(AppBarListener.BuildSideMenuDelegate), menus, "_appBarListener_BuildSideMenuEvent");
				}
			}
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

		[Fact]
		public void PauseHoldsTheSpeechWhereItIsAndPlayGoesOnFromThere()
		{
			AppBarListener listener = Bar.Listener;
			var spoken = new List<string>();
			var ended = new System.Threading.ManualResetEventSlim();
			object adapter = SpeechHookListener.Instance.SpeechManager;
			var provider = (ITextToSpeechProvider)adapter.GetType().GetField("_speechService", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(adapter);
			EventHandler<WordSpokenInfo> heard = (s, e) =>
			{
				lock (spoken) spoken.Add(e.Bookmark);
				if (e.Bookmark == "0")
					listener.ClickButton("Pause", "");
				if (e.Bookmark == "999999999")
					ended.Set();
			};
			// The adapter's own word handler names WPF's dispatcher, which Mono lacks, and would stop
			// the event before it reaches the test's handler.
			var adapterHandler = (EventHandler<WordSpokenInfo>)Delegate.CreateDelegate(typeof(EventHandler<WordSpokenInfo>), adapter, "SpeechService_WordSpoken");
			provider.WordSpoken -= adapterHandler;
			provider.WordSpoken += heard;
			try
			{
				HighlightingEngine.Instance.SetSelectionText("Read and write");
				listener.ClickButton("Play", "");
				// The adapter's speaking step names WPF's dispatcher and does not load under Mono, so
				// the words go to its provider here as that step sends them.
				provider.SpeakAsync("<bookmark mark='0'/>Read <bookmark mark='1'/>and <bookmark mark='2'/>write <bookmark mark='999999999'/>");
				Assert.False(ended.Wait(1500));
				Assert.Equal(new[] { "0" }, spoken);

				listener.ClickButton("Play", "");

				Assert.True(ended.Wait(20000));
				Assert.Equal(new[] { "0", "1", "2", "999999999" }, spoken);
			}
			finally
			{
				provider.WordSpoken -= heard;
				provider.WordSpoken += adapterHandler;
			}
		}

		[Fact]
		public void TheOneWordWindowShowsTheWordTheSpeechHasReached()
		{
			Assert.NotNull(Bar.Listener);
			ApplicationSettings.Instance.Speech.HighlightingMethod = (int)HighlightingEngine.HighLightingType.OneWordDisplay;
			try
			{
				using (var window = new OneWordDisplayForm { WordArray = new System.Collections.ArrayList { "Read", "and", "write" } })
				{
					window.Show();
					typeof(SpeechHookListener).GetMethod("SpeechManager_WordBookmark", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(SpeechHookListener.Instance, new object[] { 1 });

					Assert.Equal("and", window.Controls.OfType<Label>().Single().Text);
				}
			}
			finally
			{
				ApplicationSettings.Instance.Speech.HighlightingMethod = 0;
			}
		}

		[Fact]
		public void WithNothingSelectedTheFactFinderAsksForTheText()
		{
			var clear = new System.Threading.Thread(Clipboard.Clear);
			clear.SetApartmentState(System.Threading.ApartmentState.STA);
			clear.Start();
			clear.Join();

			Bar.Listener.ClickButton("FactFinder", "");

			Form entry = Application.OpenForms.OfType<FactFinderTextEntryForm>().Single();
			entry.Close();
		}

		[Fact]
		public void ResetPutsTheUserSettingsBackToTheirDefaults()
		{
			ApplicationSettings.Instance.Speech.VoiceSpeed = 73;
			new Storage().SaveSettings();

			Bar.Listener.ClickButton("Reset all user settings to defaults", "");

			Assert.Equal(new SpeechSettings().VoiceSpeed, ApplicationSettings.Instance.Speech.VoiceSpeed);
			Assert.False(File.Exists(Path.Combine(UserPath, "RWSettings.xml")));
		}

		[Fact]
		public void WithNoUserPathTheSettingsAreSavedInTheLicencesUserFolder()
		{
			string home = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
			string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
			try
			{
				var window = new Recorder();
				new AppBarListener("", "", true, true, window.Proxy<IMyAppBar>(), window.Proxy<IToolBarControl>()).Dispose();

				Assert.True(File.Exists(Path.Combine(home, "Jalnetro", "ReadAndWrite", "12", "RWSettings.xml")));
			}
			finally
			{
				Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
			}
		}

		[Fact]
		public void TheUsersSettingsFileNeitherKeepsNorOpensExamMode()
		{
			string settings = Path.Combine(UserPath, "RWSettings.xml");
			Toolbar bar = Bar;
			try
			{
				File.WriteAllText(settings, "<ApplicationSettings><AppBar><ExamMode>true</ExamMode></AppBar></ApplicationSettings>");
				new Storage().LoadSettings();
				Assert.False(bar.Listener.UserInteractionAllowed());

				ApplicationSettings.Instance.AppBar.ExamMode = true;
				new Storage().SaveSettings();
				Assert.DoesNotContain("<ExamMode>", File.ReadAllText(settings));
			}
			finally
			{
				File.Delete(settings);
				ApplicationSettings.Instance.AppBar.ExamMode = false;
			}
		}

		static MenuItem Item(Menu menu, string text)
		{
			return menu.MenuItems.Cast<MenuItem>().Single(i => i.Text == text);
		}

		[Fact]
		public void TheCalculatorAndFactFinderMenusReachTheirHandlers()
		{
			Toolbar bar = Bar;
			// The calculator's menu is built as its drop-down opens; Conversions.xml is in the admin folder.
			typeof(MenuListener).GetMethod("BuildConversionMenu", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar.Menus, null);
			MenuItem toCentimeters = Item(Item(Item(Item(Menu("_calculatorMenu"), "Convert"), "Length"), "millimeters"), "to centimeters");
			HighlightingEngine.Instance.SetSelectionText("25.4");

			toCentimeters.PerformClick();

			Assert.Equal("2.54", HighlightingEngine.Instance.GetSelectionText(false));
			// The fact finder's items take this handler (its menu's icons do not load under Mono).
			var factFinderClick = (EventHandler)typeof(MenuListener).GetField("MenuFactFinderClick", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(bar.Menus);
			factFinderClick(new MenuItem("Manual Text Search..."), EventArgs.Empty);
			Application.OpenForms.OfType<FactFinderTextEntryForm>().Single().Close();
		}

		[Fact]
		public void ATickFollowsItsSettingOnceClicked()
		{
			ContextMenu jalnetro = Menu("_jalnetroMenu");
			MenuItem tooltips = Item(jalnetro, "Show tooltips on toolbar");
			MenuItem group = Item(jalnetro, "Current Toolbar");

			tooltips.PerformClick();
			Item(group, "Reading Features").PerformClick();

			Assert.Equal(ApplicationSettings.Instance.AppBar.optToolbarShowToolTips, tooltips.Checked);
			Assert.True(Item(group, "Reading Features").Checked);
			Assert.False(Item(group, "All Features").Checked);
			tooltips.PerformClick();
			Assert.Equal(ApplicationSettings.Instance.AppBar.optToolbarShowToolTips, tooltips.Checked);
			Item(group, "All Features").PerformClick();
		}

		[Fact]
		public void AReadByItemSetsWhatTheSettingsPageShowsAndADefinitionsItemTheDictionaryType()
		{
			Bar.Listener.ClickButton("Read by sentence", "");
			Bar.Listener.ClickButton("Web Definitions", "");

			var page = new global::Jalnetro.AppBar.Wpf.Settings.ViewModels.AutoReadSettingsViewModel(ApplicationSettings.Instance.Speech, CommonControls.Resources.Instance);
			Assert.Equal(HighlightingEngine.SelectionType.Sentence, page.ReadBy.Key);
			Assert.Equal(2, ApplicationSettings.Instance.Dictionary.DictionaryType);
			Bar.Listener.ClickButton("Read by word", "");
			Assert.Equal(HighlightingEngine.SelectionType.Word, page.ReadBy.Key);
		}

		[Fact]
		public void ACaptureItemSetsTheCaptureModeAndWithTheTextReaderTheWordsReadGoThere()
		{
			ScreenshotReaderSettings screenshot = ApplicationSettings.Instance.ScreenshotReader;
			Bar.Listener.ClickButton("Capture by hover", "");
			Bar.Listener.ClickButton("Use Text Reader for speaking", "");
			ArrayList toReader = null, toWindow = null;
			var driver = new ScreenShotDriver();
			driver.TextForReaderEvent += words => toReader = words;
			driver.TextObtainedEvent += words => toWindow = words;
			try
			{
				using (Bitmap screen = Tests.OCRUtils.Pages.Draw("Read these words"))
					driver.ReadArea(screen, new Rectangle(0, 0, 900, 150), screenshot.ScreenshotTo);

				Assert.Equal(Screenshot.CaptureByHover, screenshot.CaptureBy);
				Assert.Equal(new[] { "Read", "these", "words" }, toReader.Cast<string>().Select(w => w.Trim()));
				Assert.Null(toWindow);
			}
			finally
			{
				Bar.Listener.ClickButton("Use Text Reader for speaking", "");
				Bar.Listener.ClickButton("Capture by drawing rectangle", "");
			}
			Assert.Equal(Screenshot.ScreenshotToWindow, screenshot.ScreenshotTo);
		}

		[Fact]
		public void AVideoTourUnderAllVideoToursPlaysItsTour()
		{
			AppBarListener toolbar = Bar.Listener;
			var trace = new StringWriter();
			var listener = new System.Diagnostics.TextWriterTraceListener(trace);
			System.Diagnostics.Trace.Listeners.Add(listener);
			try
			{
				toolbar.ClickButton("Pronunciation Tutor video tour...", "");
			}
			finally
			{
				System.Diagnostics.Trace.Listeners.Remove(listener);
			}
			// Unlicensed, the tour's version is read from register.ini through kernel32, which Mono lacks.
			Assert.Contains("at RW8.AppBarListener.PlayVideoTourFromWeb", trace.ToString());
			Assert.DoesNotContain("No feature for button", trace.ToString());
		}

		[Fact]
		public void AboutAndCloseReachTheToolbarWindow()
		{
			Bar.Listener.ClickButton("About...", "");
			Bar.Listener.ClickButton("Close", "");

			Assert.Contains("ShowAboutSettings", Bar.Window.Calls);
			Assert.Contains("Close", Bar.Window.Calls);
		}

		[Fact]
		public void SpellAloudSpellsAPronunciationAidedWordButNotAProhibitedOne()
		{
			Assert.NotNull(Bar.Listener);
			AdminProhibitSettings.Instance = new AdminProhibitSettings { ProhibitedWords = { "secret" } };
			var colonel = new PronunciationItem { OriginalWord = "colonel", Pronunciation = "kernel" };
			NetworkApplicationSettings.Instance.SayLikeSettings.Items.Add(colonel);
			// Each word whose first letter the engine starts to spell.
			var spelt = new List<string>();
			string word = null;
			HighlightingEngine.SpellAloudDelegate started = letter => { if (letter == 1) spelt.Add(word); };
			HighlightingEngine.Instance.HighlightLetter += started;
			try
			{
				List<string> boxes = Tests.OCRUtils.Pages.RunClosingMessageBoxes(() =>
				{
					var spellAloud = new SpellAloudForm();
					spellAloud.Show();
					foreach (string typed in new[] { "colonel", "Secret" })
					{
						word = typed;
						spellAloud.Controls.Find("rtfWord", false)[0].Text = typed;
						((System.Windows.Forms.Button)spellAloud.Controls.Find("btnPlay", false)[0]).PerformClick();
					}
					spellAloud.Close();
				});

				Assert.Equal(new[] { "colonel" }, spelt);
				Assert.Single(boxes);
			}
			finally
			{
				HighlightingEngine.Instance.HighlightLetter -= started;
				NetworkApplicationSettings.Instance.SayLikeSettings.Items.Remove(colonel);
				AdminProhibitSettings.Instance = new AdminProhibitSettings();
			}
		}

		static void WriteExamWindow(DateTime start, DateTime end)
		{
			File.WriteAllText(Path.Combine(UserPath, "ExamSettings.xml"),
				"{\"ExamModeStartDate\":\"" + start.ToString("s") + "\",\"ExamModeEndDate\":\"" + end.ToString("s") + "\",\"SettingsWindow\":\"\"}");
		}
	}
}
