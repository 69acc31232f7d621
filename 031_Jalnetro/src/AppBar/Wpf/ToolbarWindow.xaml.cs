using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;
using CommonControls;
using Jalnetro.ReadAndWrite.Licensing;
using Jalnetro.AppBar.Wpf.Settings;
using RW8;
using THControls;
using UserControls;
using Forms = System.Windows.Forms;

namespace Jalnetro.AppBar.Wpf
{
    /// <summary>
    /// The toolbar: an AppBarButton for each of the settings' toolbar buttons, docked to a screen
    /// edge or floating. A click raises ButtonClick with the button's data context.
    /// </summary>
    public partial class ToolbarWindow : WPFAppBarWindow, IMyAppBar, IToolBarControl, ICollection
    {
        private const int ButtonMargin = 2;

        private readonly List<AppBarButton> buttons = new List<AppBarButton>();
        private readonly DispatcherTimer reAlignTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(500) };
        private SettingsWindow settingsWindow;
        private Forms.Form ownerForm;
        private AlignType alignment = AlignType.Top;
        private bool translucentWhenUnused;
        private bool allowTransparency;
        private bool showText = true;
        private Forms.MouseEventHandler formsMouseMove;

        public event ToolBarButtonClickEventHandler ButtonClick;
        public event EventHandler DropClick;
        public event AppBarDockChangedDelegate AppBarDockChanged;
        public event ReAlignTimerTickDelegate ReAlignTimerTick;
        public event EventHandler Resizing;
        public event EventHandler Deactivate;

        public ToolbarWindow()
        {
            InitializeComponent();
            reAlignTimer.Tick += (s, e) =>
            {
                reAlignTimer.Stop();
                ReAlignTimerTick?.Invoke();
            };
            SizeChanged += (s, e) => Resizing?.Invoke(this, EventArgs.Empty);
            Deactivated += (s, e) => Deactivate?.Invoke(this, EventArgs.Empty);
            MouseEnter += (s, e) => UpdateOpacity();
            MouseLeave += (s, e) => UpdateOpacity();
            MouseMove += ToolbarWindow_MouseMove;
            // The bar goes back to the edge it was last docked to (after the base class has
            // measured it on Loaded).
            Loaded += (s, e) => Edge = (AppBarEdges)ApplicationSettings.Instance.AppBar.DockType;
            // The settings window reaches the toolbar through the licensing's events.
            Activation.SpellCheckButtonStateChanged += SpellCheckButtonState;
            Activation.FeatureSwitcherChanged += ShowSwitchedOnButtons;
            Activation.ExamModeButtonsChanged += enable =>
            {
                if (enable)
                {
                    buttons.ForEach(b => b.IsEnabled = true);
                }
                else
                {
                    SetButtonStatesForExamMode();
                }
            };
        }

        /// <summary>
        /// Makes a button for each of the settings' toolbar buttons, in their order. An empty list
        /// (no settings saved yet) is first filled with the default buttons.
        /// </summary>
        public void LoadButtons()
        {
            List<thButton> items = ApplicationSettings.Instance.AppBar.thButtons;
            if (items.Count == 0)
            {
                items.AddRange(DefaultButtons());
            }
            foreach (thButton item in items.OrderBy(b => b.iIndex))
            {
                AddButton(item);
            }
            Width = ApplicationSettings.Instance.AppBar.FloatWidth;
            SetButtonDefaultSizes();
        }

        /// <summary>
        /// The Read&amp;Write button (the listener's "jalnetro": its menu) and the toolbar buttons of
        /// the listener's ClickButton; the icon names are those the settings' features page and
        /// exam mode name.
        /// </summary>
        private static IEnumerable<thButton> DefaultButtons()
        {
            string[,] defaults =
            {
                { "jalnetro", "Read&Write", "jalnetro" },
                { "Play", "Play", "Play" },
                { "Pause", "Pause", "Pause" },
                { "Stop", "Stop", "Stop" },
                { "Prediction", "Prediction", "Prediction" },
                { "Dictionary", "Dictionary", "Dictionary" },
                { "ImageDictionary", "Picture Dictionary", "ImageDictionary" },
                { "DisplayHomophones", "Homophones", "Homophones" },
                { "TalkAndType", "Talk&Type", "TalkAndType" },
                { "TalkAndTypeDictation", "Talk&Type", "TalkAndTypeDictation" },
                { "FactFinder", "Fact Finder", "FactFinder" },
                { "FactFolder", "Research Folder", "ResearchFolder" },
                { "ScreenshotReader_", "Screenshot Reader", "ScreenshotReader" },
                { "Scan", "Scan", "Scan" },
                { "PDFAloud", "PDF Aloud", "PDFAloud" },
                { "Calculator", "Calculator", "Calculator" },
                { "Help", "Help", "Help" }
            };
            // Talk&Type's dictation button is the US one, the other is for the other markets.
            bool us = ApplicationSettings.Instance.AppBar.Market == AppBarSettings.Marketplace.US;
            for (int i = 0; i < defaults.GetLength(0); i++)
            {
                bool status = defaults[i, 0] == "TalkAndType" ? !us : defaults[i, 0] == "TalkAndTypeDictation" ? us : true;
                yield return new thButton(defaults[i, 0], defaults[i, 1], status, defaults[i, 2], i);
            }
        }

        private void AddButton(thButton item)
        {
            string caption = CommonControls.Resources.Instance.GetLocalizedValue(item.sUIName);
            ToolBarButtonDataContext context = new ToolBarButtonDataContext { ButtonTag = item.sName, TextDescription = item.sUIName, Viewable = true };
            AppBarButton button = new AppBarButton
            {
                ButtonTag = item.sName,
                DataContext = context,
                Tag = item,
                Content = caption,
                ToolTip = new ToolTip { Content = caption },
                Margin = new Thickness(ButtonMargin)
            };
            context.PropertyChanged += (s, e) => button.Visible = context.Visible;
            context.Visible = item.sStatus;
            button.Click += (s, e) => ButtonClick?.Invoke(this, new ToolBarButtonClickEventArgs(context));
            // A right click is the button's drop-down: the listener opens the menu of its tag there.
            button.MouseRightButtonUp += (s, e) =>
            {
                Point at = button.TranslatePoint(new Point(), this);
                DropClick?.Invoke(new ToolBarButton { Tag = item.sName, Left = (int)at.X, Top = (int)at.Y }, EventArgs.Empty);
            };
            buttons.Add(button);
            ButtonPanel.Children.Add(button);
        }

        /// <summary>
        /// Shows each button as the features page has switched it in the settings.
        /// </summary>
        private void ShowSwitchedOnButtons()
        {
            foreach (thButton item in ApplicationSettings.Instance.AppBar.thButtons)
            {
                setVisible(item.sName, item.sStatus);
            }
        }

        private static ToolBarButtonDataContext Context(AppBarButton button)
        {
            return (ToolBarButtonDataContext)button.DataContext;
        }

        private IEnumerable<AppBarButton> ButtonsTagged(string buttonTag)
        {
            return buttons.Where(b => b.ButtonTag == buttonTag);
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // WPFAppBarWindow docks or undocks while IsDragging is set.
            IsDragging = true;
            DragMove();
            IsDragging = false;
            SaveFloatBarWidth();
        }

        private void ToolbarWindow_MouseMove(object sender, MouseEventArgs e)
        {
            Point p = e.GetPosition(this);
            formsMouseMove?.Invoke(this, new Forms.MouseEventArgs(Forms.MouseButtons.None, 0, (int)p.X, (int)p.Y, 0));
        }

        private void UpdateOpacity()
        {
            Opacity = allowTransparency && translucentWhenUnused && !IsMouseOver ? 0.5 : 1;
        }

        #region WPFAppBarWindow

        /// <summary>
        /// The whole window is the bar, so none of it is left off the docked size.
        /// </summary>
        protected override double DockedWidthRatio()
        {
            return 0;
        }

        protected override double DockedHeightRatio()
        {
            return 0;
        }

        /// <summary>
        /// Buttons run in a column on a side edge and in a row otherwise; the listener is told the
        /// new edge.
        /// </summary>
        protected override void EdgeChanging(AppBarEdges currentEdge, AppBarEdges previousEdge)
        {
            Alignment = currentEdge == AppBarEdges.Left || currentEdge == AppBarEdges.Right ? AlignType.Left : AlignType.Top;
            SizeToContent = currentEdge == AppBarEdges.Float ? SizeToContent.Height : SizeToContent.Manual;
            AppBarDockChanged?.Invoke((int)currentEdge);
        }

        #endregion

        #region IMyAppBar

        Jalnetro.THControls.AppBarEdge IMyAppBar.Edge
        {
            get { return (Jalnetro.THControls.AppBarEdge)Edge; }
            set { Edge = (AppBarEdges)value; }
        }

        /// <summary>
        /// A hidden docked bar keeps a zero-width strip of the edge.
        /// </summary>
        public bool AutoHide
        {
            get { return IsHidden; }
            set { IsHidden = value; }
        }

        public bool TranslucentWhenUnused
        {
            get { return translucentWhenUnused; }
            set { translucentWhenUnused = value; UpdateOpacity(); }
        }

        /// <summary>
        /// The window is made transparent-capable; this switches the translucency on or off.
        /// </summary>
        public bool AllowTransparency
        {
            get { return allowTransparency; }
            set { allowTransparency = value; UpdateOpacity(); }
        }

        int IMyAppBar.Width
        {
            get { return double.IsNaN(Width) ? (int)ActualWidth : (int)Width; }
            set { Width = value; }
        }

        int IMyAppBar.Height { get { return (int)ActualHeight; } }

        int IMyAppBar.Left { get { return (int)Left; } }

        int IMyAppBar.Top { get { return (int)Top; } }

        public int MinimumWidth
        {
            get { return (int)MinWidth; }
            set { MinWidth = value; }
        }

        public int MinimumHeight { set { MinHeight = value; } }

        public int SetWidth { set { Width = value; } }

        public int SetHeight { set { Height = value; } }

        /// <summary>The width of the bar docked to a side: one column of buttons.</summary>
        public int HorzDockSize { get { return ButtonWidth + 2 * ButtonMargin + 8; } }

        /// <summary>The height of the bar docked to the top or bottom: one row of buttons.</summary>
        public int VertDockSize { get { return ButtonHeight + 2 * ButtonMargin + 8; } }

        public IntPtr Handle { get { return new WindowInteropHelper(this).Handle; } }

        /// <summary>
        /// An unseen WinForms form at the bar's place, the owner the listener's menus need (a
        /// context menu shows only on a shown owner).
        /// </summary>
        public Forms.Form ThisAsWinForm
        {
            get
            {
                if (ownerForm == null)
                {
                    ownerForm = new Forms.Form { ShowInTaskbar = false, StartPosition = Forms.FormStartPosition.Manual, FormBorderStyle = Forms.FormBorderStyle.None, Opacity = 0 };
                }
                ownerForm.Location = new System.Drawing.Point((int)Left, (int)Top);
                ownerForm.Show();
                return ownerForm;
            }
        }

        event Forms.MouseEventHandler IMyAppBar.MouseMove
        {
            add { formsMouseMove += value; }
            remove { formsMouseMove -= value; }
        }

        public System.Drawing.Rectangle GetScreenBounds()
        {
            return Forms.Screen.FromHandle(Handle).Bounds;
        }

        public void UpdateBar()
        {
            UpdateOpacity();
            UpdateLayout();
        }

        public void Refresh()
        {
            InvalidateVisual();
            UpdateLayout();
        }

        public void StartReAlignTimer()
        {
            reAlignTimer.Start();
        }

        public void LoadSettingsWindow()
        {
            OpenSettingsWindow().ShowWindow();
        }

        public void ShowAboutSettings()
        {
            OpenSettingsWindow().ShowWindowAtSpecifiedSettingsSection(SettingsWindow.SectionNames.AboutSettingsSection);
        }

        private SettingsWindow OpenSettingsWindow()
        {
            if (settingsWindow == null)
            {
                settingsWindow = new SettingsWindow(ApplicationSettings.Instance.ApplicationTitle);
                settingsWindow.Closed += (s, e) => settingsWindow = null;
            }
            return settingsWindow;
        }

        public void CloseSettingsWindow()
        {
            if (settingsWindow != null)
            {
                settingsWindow.Close();
            }
        }

        #endregion

        #region IToolBarControl

        public int Count { get { return buttons.Count; } }

        public DockType DockStyle { get; set; } = DockType.Floating;

        /// <summary>Left lays the buttons out in a column, Top in a row.</summary>
        public AlignType Alignment
        {
            get { return alignment; }
            set
            {
                alignment = value;
                ButtonPanel.Orientation = value == AlignType.Left ? Orientation.Vertical : Orientation.Horizontal;
            }
        }

        public ButtonSizeType ButtonSize { get; private set; } = ButtonSizeType.Large;

        public int ButtonHeight { get { return ButtonSize == ButtonSizeType.Large ? 48 : 32; } }

        public int ButtonWidth { get { return showText ? ButtonHeight * 2 : ButtonHeight; } }

        public int ButtonMenuWidth { get { return ButtonWidth; } }

        public string IconSetPath { get; set; }

        public bool AllowFocus
        {
            get { return Focusable; }
            set { Focusable = value; }
        }

        public string getText(int index)
        {
            return Context(buttons[index]).TextDescription;
        }

        /// <summary>
        /// The buttons draw WPF icons, so there is no GDI image.
        /// </summary>
        public System.Drawing.Image getImage(int index)
        {
            return null;
        }

        public bool getViewable(int index)
        {
            return Context(buttons[index]).Viewable;
        }

        /// <summary>
        /// A tag not on the toolbar is not enabled.
        /// </summary>
        public bool getEnabled(string buttonTag)
        {
            return ButtonsTagged(buttonTag).Any(b => b.IsEnabled);
        }

        public bool getFeatureSetEnabled(int index)
        {
            return Context(buttons[index]).FeatureSetEnabled;
        }

        public void setVisible(int index, bool visible)
        {
            setVisible(index, visible, true);
        }

        public void setVisible(int index, bool visible, bool realign)
        {
            Context(buttons[index]).Visible = visible;
            if (realign)
            {
                RelignAllButtons();
            }
        }

        public void setVisible(string buttonTag, bool visible)
        {
            foreach (AppBarButton button in ButtonsTagged(buttonTag))
            {
                Context(button).Visible = visible;
            }
        }

        public void setAllViewable()
        {
            foreach (AppBarButton button in buttons)
            {
                Context(button).Viewable = true;
            }
        }

        public void SetAllInVisible(bool invisible)
        {
            ButtonPanel.Visibility = invisible ? Visibility.Hidden : Visibility.Visible;
        }

        /// <summary>
        /// A shown button that lies outside the bar is not viewable.
        /// </summary>
        public void CheckUnviewable()
        {
            UpdateLayout();
            Rect bar = new Rect(0, 0, ButtonPanel.ActualWidth, ButtonPanel.ActualHeight);
            foreach (AppBarButton button in buttons.Where(b => b.Visible))
            {
                Rect place = button.TransformToAncestor(ButtonPanel).TransformBounds(new Rect(button.RenderSize));
                Context(button).Viewable = bar.Contains(place);
            }
        }

        public void ReAlign()
        {
            RelignAllButtons();
        }

        public void RelignAllButtons()
        {
            ButtonPanel.InvalidateArrange();
            CheckUnviewable();
        }

        public void SetToolBarSize(ToolBarControl.AppBarSize size)
        {
            showText = size == ToolBarControl.AppBarSize.ToolBarSizeSmallWithText || size == ToolBarControl.AppBarSize.ToolBarSizeLargeWithText;
            SetAllImages(size == ToolBarControl.AppBarSize.ToolBarSizeLargeNoText || size == ToolBarControl.AppBarSize.ToolBarSizeLargeWithText);
        }

        public void SetButtonDefaultSizes()
        {
            foreach (AppBarButton button in buttons)
            {
                button.Width = ButtonWidth;
                button.Height = ButtonHeight;
            }
        }

        public void SetAllImages(bool large)
        {
            ButtonSize = large ? ButtonSizeType.Large : ButtonSizeType.Small;
            SetButtonDefaultSizes();
        }

        public void SetAllTooltips(bool show)
        {
            foreach (AppBarButton button in buttons)
            {
                ToolTipService.SetIsEnabled(button, show);
            }
        }

        public void SetButtonTooltip(string buttonTag, string tooltip)
        {
            foreach (AppBarButton button in ButtonsTagged(buttonTag))
            {
                button.ToolTip = new ToolTip { Content = tooltip };
            }
        }

        public void Toggle(string buttonTag, bool toggled)
        {
            foreach (AppBarButton button in ButtonsTagged(buttonTag))
            {
                Context(button).Toggled = toggled;
                button.FontWeight = toggled ? FontWeights.Bold : FontWeights.Normal;
            }
        }

        public bool GetButtonToggleState(string buttonTag)
        {
            return ButtonsTagged(buttonTag).Any(b => Context(b).Toggled);
        }

        public void ChangeButtonToggleState(bool toggled, string buttonTag, bool refresh)
        {
            Toggle(buttonTag, toggled);
            if (refresh)
            {
                Refresh();
            }
        }

        /// <summary>
        /// Check it and Spell swap: exactly one of the two is shown (as on the features page).
        /// </summary>
        public void SpellCheckButtonState(bool showCheckIt)
        {
            foreach (AppBarButton button in buttons)
            {
                string icon = ((thButton)button.Tag).sIconName.ToLower();
                if (icon == "checkit" || icon == "spell")
                {
                    Context(button).FeatureSetEnabled = (icon == "checkit") == showCheckIt;
                }
            }
        }

        /// <summary>
        /// Takes off the buttons of features the toolbar's language lacks.
        /// </summary>
        public void HideSpecificFeaturesForLanguages()
        {
            string language = ApplicationSettings.Instance.AppBar.Language;
            foreach (AppBarButton button in buttons)
            {
                if (LanguageRestriction.GetInstance().IsFeatureLanguageRestricted(((thButton)button.Tag).sIconName, language))
                {
                    Context(button).FeatureSetEnabled = false;
                }
            }
        }

        /// <summary>
        /// In exam mode a button whose feature (named as its icon) is switched off is disabled.
        /// </summary>
        public void SetButtonStatesForExamMode()
        {
            foreach (FeatureItem feature in ApplicationSettings.Instance.AppBar.FeatureItems)
            {
                foreach (AppBarButton button in buttons.Where(b => ((thButton)b.Tag).sIconName == feature.sName))
                {
                    button.IsEnabled = feature.sStatus;
                }
            }
        }

        public void ToolbarSetFocus()
        {
            Focus();
        }

        #endregion

        #region ICollection of the buttons (the listener counts them through it)

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)buttons).CopyTo(array, index);
        }

        bool ICollection.IsSynchronized { get { return false; } }

        object ICollection.SyncRoot { get { return buttons; } }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return buttons.GetEnumerator();
        }

        #endregion
    }
}
