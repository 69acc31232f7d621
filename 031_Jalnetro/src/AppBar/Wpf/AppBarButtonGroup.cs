/*
 * Shows several app-bar buttons as one control: a template button carrying the active member's
 * icon and tooltip, plus a dropdown button that opens a popup listing the visible members.
 * AddButton registers members, the first becomes active, and every member shares one click command
 * whose parameter is the button itself. Clicking the template button raises the group's bubbling
 * Click with the active member as source, while choosing a member in the popup makes it the active
 * one. The toolbar's dock type sets the dropdown button's margin and rotation and the popup side,
 * and is re-read when DockType settings change. Members' Visible and IsEnabled changes drive the
 * group's own visibility, enabled state and active choice.
 */
#region

using Prism.Commands;
using RW8;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

#endregion

namespace Jalnetro.AppBar.Wpf
{
    using THControls = global::THControls;

    /// <summary>
    /// OnApplyTemplate casts these parts with "as" and uses them directly, so a template must
    /// supply all three with these types.
    /// </summary>
    [TemplatePart(Name = ActiveButtonPartName, Type = typeof(AppBarButton))]
    [TemplatePart(Name = DropDownPartName, Type = typeof(Button))]
    [TemplatePart(Name = PopupPartName, Type = typeof(Popup))]
    public class AppBarButtonGroup : Control
    {
        private const string ActiveButtonPartName = "PART_ActiveButton";
        private const string DropDownPartName = "PART_DropDownButton";
        private const string PopupPartName = "PART_Popup";

        /// <summary>
        /// Bubbling event whose source is the active member; it is raised only when the template's
        /// active button is clicked, not when a member is chosen in the popup.
        /// </summary>
        public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(AppBarButtonGroup));

        #region Dependency properties

        /// <summary>
        /// These dependency properties exist for the control template to bind to. Code here sets
        /// the icon style, active tooltip, dropdown margin, rotation and visibility, and
        /// VisibleButtons; this class does not assign the others.
        /// </summary>
        public static readonly DependencyProperty DropDownButtonToolTipProperty = DependencyProperty.Register("DropDownButtonToolTip", typeof(ToolTip), typeof(AppBarButtonGroup), new UIPropertyMetadata(null));
        public static readonly DependencyProperty DropDownButtonToolTipContentProperty = DependencyProperty.Register("DropDownButtonToolTipContent", typeof(string), typeof(AppBarButtonGroup), new UIPropertyMetadata(null));
        public static readonly DependencyProperty VisibleButtonsProperty = DependencyProperty.Register("VisibleButtons", typeof(List<AppBarButton>), typeof(AppBarButtonGroup), new UIPropertyMetadata(null));
        public static readonly DependencyProperty IconStyleProperty = DependencyProperty.Register("IconStyle", typeof(Style), typeof(AppBarButtonGroup), new UIPropertyMetadata(null));
        public static readonly DependencyProperty IconWidthProperty = DependencyProperty.Register("IconWidth", typeof(double), typeof(AppBarButtonGroup), new UIPropertyMetadata(null));
        public static readonly DependencyProperty IconMarginProperty = DependencyProperty.Register("IconMargin", typeof(Thickness), typeof(AppBarButtonGroup), new UIPropertyMetadata(null));
        public static readonly DependencyProperty IconFontSizeProperty = DependencyProperty.Register("IconFontSize", typeof(double), typeof(AppBarButtonGroup), new UIPropertyMetadata(null));
        public static readonly DependencyProperty CaptionVisibilityProperty = DependencyProperty.Register("CaptionVisibility", typeof(Visibility), typeof(AppBarButtonGroup), new UIPropertyMetadata(null));
        public static readonly DependencyProperty DropdownButtonVisibilityProperty = DependencyProperty.Register("DropdownButtonVisibility", typeof(Visibility), typeof(AppBarButtonGroup), new UIPropertyMetadata(null));
        public static readonly DependencyProperty ButtonWidthProperty = DependencyProperty.Register("ButtonWidth", typeof(double), typeof(AppBarButtonGroup), new UIPropertyMetadata(null));
        public static readonly DependencyProperty DropdownButtonMarginProperty = DependencyProperty.Register("DropdownButtonMargin", typeof(Thickness), typeof(AppBarButtonGroup), new UIPropertyMetadata(null));
        public static readonly DependencyProperty DropdownButtonRotationAngleProperty = DependencyProperty.Register("DropdownButtonRotationAngle", typeof(double), typeof(AppBarButtonGroup), new UIPropertyMetadata(null));
        public static readonly DependencyProperty ActiveButtonToolTipProperty = DependencyProperty.Register("ActiveButtonToolTip", typeof(string), typeof(AppBarButtonGroup), new UIPropertyMetadata(null));

        #endregion

        /// <summary>
        /// The template's own button; it is separate from the members in Buttons and only mirrors
        /// the active member's look.
        /// </summary>
        private AppBarButton activeButtonFromTemplate;
        private Button dropdownButton;
        private Popup popup;
        private IToolbarSettings toolbarSettings;
        private bool isInMainToolbar;
        /// <summary>
        /// Shared by the template button and every member; the command parameter is always the
        /// clicked button, which lets ClickButton tell them apart.
        /// </summary>
        private DelegateCommand<AppBarButton> ClickButtonCommand;
        private DelegateCommand<object> ShowPopupCommand;

        /// <summary>
        /// Members in the order AddButton received them.
        /// </summary>
        public List<AppBarButton> Buttons { get; private set; }

        public AppBarButton ActiveButton { get; private set; }

        public event RoutedEventHandler Click
        {
            add { AddHandler(ClickEvent, value); }
            remove { RemoveHandler(ClickEvent, value); }
        }

        public ToolTip DropDownButtonToolTip
        {
            get { return (ToolTip)GetValue(DropDownButtonToolTipProperty); }
            set { SetValue(DropDownButtonToolTipProperty, value); }
        }

        public string DropDownButtonToolTipContent
        {
            get { return (string)GetValue(DropDownButtonToolTipContentProperty); }
            set { SetValue(DropDownButtonToolTipContentProperty, value); }
        }

        public List<AppBarButton> VisibleButtons
        {
            get { return (List<AppBarButton>)GetValue(VisibleButtonsProperty); }
            set { SetValue(VisibleButtonsProperty, value); }
        }

        public Style IconStyle
        {
            get { return (Style)GetValue(IconStyleProperty); }
            set { SetValue(IconStyleProperty, value); }
        }

        public double IconWidth
        {
            get { return (double)GetValue(IconWidthProperty); }
            set { SetValue(IconWidthProperty, value); }
        }

        public Thickness IconMargin
        {
            get { return (Thickness)GetValue(IconMarginProperty); }
            set { SetValue(IconMarginProperty, value); }
        }
        public double IconFontSize
        {
            get { return (double)GetValue(IconFontSizeProperty); }
            set { SetValue(IconFontSizeProperty, value); }
        }

        public Visibility CaptionVisibility
        {
            get { return (Visibility)GetValue(CaptionVisibilityProperty); }
            set { SetValue(CaptionVisibilityProperty, value); }
        }

        public Visibility DropdownButtonVisibility
        {
            get { return (Visibility)GetValue(DropdownButtonVisibilityProperty); }
            set { SetValue(DropdownButtonVisibilityProperty, value); }
        }

        public double ButtonWidth
        {
            get { return (double)GetValue(ButtonWidthProperty); }
            set { SetValue(ButtonWidthProperty, value); }
        }

        public Thickness DropdownButtonMargin
        {
            get { return (Thickness)GetValue(DropdownButtonMarginProperty); }
            set { SetValue(DropdownButtonMarginProperty, value); }
        }

        public double DropdownButtonRotationAngle
        {
            get { return (double)GetValue(DropdownButtonRotationAngleProperty); }
            set { SetValue(DropdownButtonRotationAngleProperty, value); }
        }

        public string ActiveButtonToolTip
        {
            get { return (string)GetValue(ActiveButtonToolTipProperty); }
            set { SetValue(ActiveButtonToolTipProperty, value); }
        }

        /// <summary>
        /// isInMainToolbar only picks between the two margin and rotation tables. Styling runs here
        /// so the first render already matches the dock side, and the subscription keeps it current
        /// afterwards.
        /// </summary>
        public AppBarButtonGroup(IToolbarSettings toolbarSettings, bool isInMainToolbar = true)
        {
            this.toolbarSettings = toolbarSettings;
            this.isInMainToolbar = isInMainToolbar;
            AdjustDropdownButtonStyle();
            this.toolbarSettings.PropertyChanged += ToolbarSettings_PropertyChanged;
            Buttons = new List<AppBarButton>();
            VisibleButtons = new List<AppBarButton>();
            ShowPopupCommand = new DelegateCommand<object>(ShowPopup);
            ClickButtonCommand = new DelegateCommand<AppBarButton>(ClickButton);
        }

        private void ToolbarSettings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Any property whose name begins with "DockType" triggers a restyle.
            if (e.PropertyName.StartsWith("DockType"))
            {
                AdjustDropdownButtonStyle();
            }
        }

        private void AdjustDropdownButtonStyle()
        {
            AdjustDropdownButtonMargin();
            AdjustDropdownButtonRotation();
        }

        /// <summary>
        /// Pulls the dropdown button 10 units toward the active button: upward in a main toolbar
        /// docked left or right, leftward otherwise, and the opposite way when in a menu bar.
        /// </summary>
        private void AdjustDropdownButtonMargin()
        {
            THControls.DockType dockType = (THControls.DockType)toolbarSettings.DockType;
            if (dockType == THControls.DockType.Left || dockType == THControls.DockType.Right)
            {
                if (isInMainToolbar)
                {
                    DropdownButtonMargin = new Thickness(0, -10, 0, 0);
                }
                else // in menu bar
                {
                    DropdownButtonMargin = new Thickness(-10, 0, 0, 0);
                }
            }
            else
            {
                if (isInMainToolbar)
                {
                    DropdownButtonMargin = new Thickness(-10, 0, 0, 0);
                }
                else
                {
                    DropdownButtonMargin = new Thickness(0, -10, 0, 0);
                }
            }
        }

        private void AdjustDropdownButtonRotation()
        {
            // Main toolbar angles: Left 90, Right -90, Top 180, any other dock 0. Menu-bar angles:
            // Left and Right 0, Top and any other dock -90.
            THControls.DockType dockType = (THControls.DockType)toolbarSettings.DockType;
            if (dockType == THControls.DockType.Left)
            {
                if(isInMainToolbar)
                {
                    DropdownButtonRotationAngle = 90;
                }
                else
                {
                    DropdownButtonRotationAngle = 0;
                }
            }
            else if (dockType == THControls.DockType.Right)
            {
                if(isInMainToolbar)
                {
                    DropdownButtonRotationAngle = -90;
                }
                else
                {
                    DropdownButtonRotationAngle = 0;
                }

            }
            else if (dockType == THControls.DockType.Top)
            {
                if (isInMainToolbar)
                {
                    DropdownButtonRotationAngle = 180;
                }
                else
                {
                    DropdownButtonRotationAngle = -90;
                }
            }
            else
            {
                if (isInMainToolbar)
                {
                    DropdownButtonRotationAngle = 0;
                }
                else
                {
                    DropdownButtonRotationAngle = -90;
                }
            }
        }

        /// <summary>
        /// Requires AddButton to have been called already, because the active member's IconStyle
        /// and ToolTip are read here, and that ToolTip must be a ToolTip object with content. This
        /// path copies the icon and tooltip but does not write ActiveHighlighter.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            activeButtonFromTemplate = GetTemplateChild(ActiveButtonPartName) as AppBarButton;
            IconStyle = ActiveButton.IconStyle;
            ActiveButtonToolTip = ((ToolTip)ActiveButton.ToolTip).Content.ToString();

            activeButtonFromTemplate.Command = ClickButtonCommand;
            // Passing the template button as its own parameter is how ClickButton recognises a
            // click on it.
            activeButtonFromTemplate.CommandParameter = activeButtonFromTemplate;

            dropdownButton = GetTemplateChild(DropDownPartName) as Button;
            dropdownButton.Command = ShowPopupCommand;

            // Sets the group's enabled state from whether any member is enabled, before the popup
            // part is fetched.
            ToggleDropdownIsEnabledProperty();
            popup = GetTemplateChild(PopupPartName) as Popup;
        }

        public void AddButton(AppBarButton button)
        {
            // Each member is rewired to the group's shared command, replacing any command it
            // already had.
            button.Command = ClickButtonCommand;
            button.CommandParameter = button;
            button.PropertyChanged += Button_PropertyChanged;
            Buttons.Add(button);
            // Only the first member becomes active automatically; later ones wait until they are
            // chosen or SetActiveButton names them.
            if (Buttons.Count == 1) // if it's the first button we're adding
            {
                SetAsActiveButton(button);
            }
        }

        public void SetActiveButton(string buttonTag)
        {
            // Picks the first member with a matching tag; an unknown tag leaves the active member
            // unchanged.
            AppBarButton button = Buttons.Where(b => b.ButtonTag == buttonTag).FirstOrDefault();
            if (button != null)
            {
                SetAsActiveButton(button);
            }
        }


        private void Button_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Dispatches on the member property that changed; any other property name is ignored.
            if (e.PropertyName == "Visible")
            {
                ButtonVisibleChanged();
            }
            else if (e.PropertyName == "IsEnabled")
            {
                ToggleActiveButtonIsEnabledProperty((AppBarButton)sender);
                ToggleDropdownIsEnabledProperty();
            }
        }

        /// <summary>
        /// The local variable hides the VisibleButtons property, and the query runs again on every
        /// Count call. The user's active button stays while it is visible; once it is hidden, the
        /// first visible one becomes active.
        /// </summary>
        private void ButtonVisibleChanged()
        {
            // Example with members A (active), B and C: hiding A leaves two visible, so the
            // dropdown shows and B becomes active. Hiding B and C as well leaves none, so the
            // dropdown collapses and the whole group collapses.
            var VisibleButtons = Buttons.Where(b => b.Visible);
            if (VisibleButtons.Count() > 1)
            {
                DropdownButtonVisibility = Visibility.Visible;
            }
            else
            {
                DropdownButtonVisibility = Visibility.Collapsed;
            }
            // Brings a collapsed group back when exactly one member becomes visible again; with
            // one member the dropdown stays collapsed.
            if (VisibleButtons.Count() == 1 && Visibility == Visibility.Collapsed)
            {
                Visibility = Visibility.Visible;
            }
            if (VisibleButtons.Count() > 0 && ActiveButton.Visible == false)
            {
                SetAsActiveButton(VisibleButtons.First());
            }
            // Re-checked after the step above; when no member is visible this is the branch that
            // collapses the group.
            if (ActiveButton.Visible == false)
            {
                if (VisibleButtons.Count() > 0)
                {
                    SetAsActiveButton(VisibleButtons.First());
                }
                else
                {
                    Visibility = Visibility.Collapsed;
                }
            }
        }

        private void ToggleActiveButtonIsEnabledProperty(AppBarButton button)
        {
            // Members are matched by ButtonTag, so the group follows only the active member's
            // enabled state.
            if (button.ButtonTag == this.ActiveButton.ButtonTag)
            {
                this.IsEnabled = button.IsEnabled;
            }
        }

        private void ToggleDropdownIsEnabledProperty()
        {
            var enabledButtons = Buttons.Where(b => b.IsEnabled);
            // Enabled when at least one member is enabled. Because Button_PropertyChanged calls
            // this after the active-button check, this result is the one that remains.
            this.IsEnabled = enabledButtons.Count() > 0;
        }

        private void SetAsActiveButton(AppBarButton button)
        {
            ActiveButton = button;
            // Before the template is applied, only ActiveButton is recorded; the template button's
            // icon and tooltip are copied later in OnApplyTemplate.
            if (activeButtonFromTemplate != null && button != null)
            {
                IconStyle = button.IconStyle;
                IsEnabled = button.IsEnabled;

                ActiveButtonToolTip = ((ToolTip)button.ToolTip).Content.ToString();
                // Publishes the active member's tag to the shared toolbar settings.
                toolbarSettings.ActiveHighlighter = button.ButtonTag;
            }
        }

        private void RaiseClickEvent()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(AppBarButtonGroup.ClickEvent, ActiveButton);
            RaiseEvent(newEventArgs);
        }

        private void ClickButton(AppBarButton button)
        {
            if (button == activeButtonFromTemplate)
            {
                RaiseClickEvent();
            }
            else
            {
                // A member chosen from the popup closes the popup, becomes active, and focus moves
                // back from the dropdown button.
                popup.IsOpen = false;
                SetAsActiveButton(button);
                dropdownButton.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
            }
        }

        private void ShowPopup(object param)
        {
            SetPopupPlacement();
            // Refills the same list object in place, so the VisibleButtons property value itself
            // never changes; it is rebuilt from Visible flags each time the popup opens.
            VisibleButtons.Clear();
            VisibleButtons.AddRange(Buttons.Where(b => b.Visible));
            popup.IsOpen = true;
        }

        private void SetPopupPlacement()
        {
            // The popup opens on the dock side: Left, Right and Top map directly, and any other
            // dock type opens it below.
            THControls.DockType dockType = (THControls.DockType)toolbarSettings.DockType;
            if (dockType == THControls.DockType.Left)
            {
                popup.Placement = PlacementMode.Left;
            }
            else if (dockType == THControls.DockType.Right)
            {
                popup.Placement = PlacementMode.Right;
            }
            else if (dockType == THControls.DockType.Top)
            {
                popup.Placement = PlacementMode.Top;
            }
            else
            {
                popup.Placement = PlacementMode.Bottom;
            }
        }
    }
}
