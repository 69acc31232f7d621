namespace THControls
{
	/// <summary>
	/// Raised when a toolbar button is clicked; the handler answers whether the click was acted on.
	/// </summary>
	public delegate bool ToolBarButtonClickEventHandler(object sender, ToolBarButtonClickEventArgs e);

	/// <summary>
	/// The toolbar that holds the program's buttons, as the toolbar's listener drives it. The
	/// window that shows the buttons implements it; buttons are found by index or by tag.
	/// </summary>
	public interface IToolBarControl
	{
		event ToolBarButtonClickEventHandler ButtonClick;
		/// <summary>A button's drop-down arrow was clicked; the sender is its ToolBarButton.</summary>
		event System.EventHandler DropClick;

		int Count { get; }
		DockType DockStyle { get; set; }
		AlignType Alignment { get; set; }
		ButtonSizeType ButtonSize { get; }
		int ButtonHeight { get; }
		int ButtonWidth { get; }
		int ButtonMenuWidth { get; }
		string IconSetPath { get; set; }
		bool AllowFocus { get; set; }

		string getText(int index);
		System.Drawing.Image getImage(int index);
		bool getViewable(int index);
		bool getEnabled(string buttonTag);
		bool getFeatureSetEnabled(int index);
		void setVisible(int index, bool visible);
		/// <summary>With realign false, the caller calls RelignAllButtons once after a batch.</summary>
		void setVisible(int index, bool visible, bool realign);
		void setVisible(string buttonTag, bool visible);
		void setAllViewable();
		/// <summary>Hides the buttons while the bar is moved or resized (true), shows them again (false).</summary>
		void SetAllInVisible(bool invisible);
		void CheckUnviewable();
		void ReAlign();
		void RelignAllButtons();
		void SetToolBarSize(ToolBarControl.AppBarSize size);
		void SetButtonDefaultSizes();
		/// <summary>Large icons (true) or small ones (false) from IconSetPath.</summary>
		void SetAllImages(bool large);
		void SetAllTooltips(bool show);
		void SetButtonTooltip(string buttonTag, string tooltip);
		void Toggle(string buttonTag, bool toggled);
		bool GetButtonToggleState(string buttonTag);
		void ChangeButtonToggleState(bool toggled, string buttonTag, bool refresh);
		void SpellCheckButtonState(bool showCheckIt);
		void HideSpecificFeaturesForLanguages();
		void SetButtonStatesForExamMode();
		void ToolbarSetFocus();
	}
}
