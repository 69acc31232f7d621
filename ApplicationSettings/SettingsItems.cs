using System.Collections.Generic;

// The items the settings groups hold in their lists.

/// <summary>
/// A toolbar feature and whether it is switched on.
/// </summary>
public class FeatureItem
{
	public string sName { get; set; }
	public string sUIName { get; set; }
	public bool sStatus { get; set; }
	public string sIconName { get; set; }

	public FeatureItem()
	{
	}

	public FeatureItem(string sName, string sUIName, bool sStatus, string sIconName)
	{
		this.sName = sName;
		this.sUIName = sUIName;
		this.sStatus = sStatus;
		this.sIconName = sIconName;
	}
}

/// <summary>
/// A named group of toolbar buttons, such as "All Features" or "My Features".
/// </summary>
public class ButtonGroupItem
{
	public string sButtonGroupName { get; set; }
	public List<ToolbarButtonItem> ToolbarButtonGroupItems { get; set; } = new List<ToolbarButtonItem>();
}

public class ToolbarButtonItem
{
	public string sButtonName { get; set; }
	public bool blnIsVisible { get; set; } = true;
}

/// <summary>
/// How a word is to be spoken.
/// </summary>
public class PronunciationItem
{
	public string OriginalWord { get; set; }
	public string Pronunciation { get; set; }
}

/// <summary>
/// Whether screen reading reads the kind of screen item named (a ScreenReading.RoleTypes name).
/// </summary>
public class ScreenReadItem
{
	public string ItemName { get; set; }
	public bool ReadItem { get; set; }
}

/// <summary>
/// A user of a network install.
/// </summary>
public class UserItem
{
	public string UserName { get; set; }
	public string Password { get; set; }
}

/// <summary>
/// A fact-finder search site of the administrator's list.
/// </summary>
public class AdminFactFinderSite
{
	public string MenuText { get; set; }
	/// <summary>
	/// The Text of the heading the site is listed under.
	/// </summary>
	public string ParentText { get; set; }
	public int Position { get; set; }
	/// <summary>
	/// True when the search is a URL (UrlPre + words + UrlPost); false when it fills in the
	/// admin folder's TemplateName page.
	/// </summary>
	public bool Get { get; set; }
	/// <summary>
	/// True when the search is sent to the site as a POST.
	/// </summary>
	public bool Post { get; set; }
	public string TemplateName { get; set; } = string.Empty;
	public string UrlPre { get; set; } = string.Empty;
	public string UrlMiddle { get; set; } = string.Empty;
	public string UrlPost { get; set; } = string.Empty;
	/// <summary>
	/// What replaces '+', ' ' and '"' in the words searched for; empty leaves them.
	/// </summary>
	public string PlusChar { get; set; } = string.Empty;
	public string SpaceChar { get; set; } = string.Empty;
	public string QuoteChar { get; set; } = string.Empty;
}

namespace RW8
{
	/// <summary>
	/// A shared user of a network install.
	/// </summary>
	public class SharedUserItem
	{
		public string Name { get; set; }
		public string Password { get; set; }
	}

	/// <summary>
	/// The values of ScreenshotReaderSettings.CaptureBy and ScreenshotTo.
	/// </summary>
	public static class Screenshot
	{
		public const string CaptureByRectangle = "Rectangle";
		public const string CaptureByFreehand = "Freehand";
		public const string CaptureByHover = "Hover";
		public const string ScreenshotToWindow = "Window";
		public const string ScreenshotToMSWord = "MSWord";
		public const string ScreenshotToTextReader = "TextReader";
	}

	/// <summary>
	/// The install's locale. Numbered as Jalnetro.ReadAndWrite.Licensing.Locale where the names meet.
	/// </summary>
	public enum Locale
	{
		UnitedKingdom = 0,
		US = 1,
		Australia = 2,
		PAK = 5,
		Canada,
		Arabic,
		Spanish,
		UK = UnitedKingdom,
		uk_Locale = UnitedKingdom,
		us_Locale = US,
		AU = Australia,
		CA = Canada,
		AR = Arabic,
		ES = Spanish
	}
}

namespace UserControls
{
	/// <summary>
	/// A toolbar button and whether it is shown.
	/// </summary>
	public class thButton
	{
		public string sName { get; set; }
		public string sUIName { get; set; }
		public bool sStatus { get; set; }
		public string sIconName { get; set; }
		/// <summary>
		/// The button's position on the toolbar.
		/// </summary>
		public int iIndex { get; set; }

		public thButton()
		{
		}

		public thButton(string sName, string sUIName, bool sStatus, string sIconName, int iIndex)
		{
			this.sName = sName;
			this.sUIName = sUIName;
			this.sStatus = sStatus;
			this.sIconName = sIconName;
			this.iIndex = iIndex;
		}
	}

	/// <summary>
	/// A hot key: the function's name and its key combination.
	/// </summary>
	public class HotKeyItem
	{
		public string sFunction { get; set; }
		public string sHotKey { get; set; }
	}
}

namespace QuickVoice.v4
{
	public enum TypingModeType
	{
		TypingNormal,
		TypingWordPrediction
	}
}
