using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The settings a network install shares between its users, one instance for the whole process.
/// </summary>
public class NetworkApplicationSettings
{
	private static readonly NetworkApplicationSettings instance = new NetworkApplicationSettings();

	public static NetworkApplicationSettings Instance
	{
		get { return instance; }
	}

	/// <summary>
	/// How users sign in: each alone, as a group, or under one shared id.
	/// </summary>
	public enum UserMode
	{
		Single,
		Group,
		SharedID
	}

	public UserSetSettings UserSet { get; set; } = new UserSetSettings();

	public NetworkPathSettings Paths { get; set; } = new NetworkPathSettings();

	public UserMode Mode { get; set; }

	public SayLikeSettings SayLikeSettings { get; set; } = new SayLikeSettings();
}

public class UserSetSettings
{
	public UserItem[] Items { get; set; } = new UserItem[0];

	/// <summary>
	/// The encrypted password of the administrator's settings window.
	/// </summary>
	public string AdminSettingsWindow { get; set; } = string.Empty;

	public string CurrentUser { get; set; } = string.Empty;
}

public class NetworkPathSettings
{
	/// <summary>
	/// The shared folder that holds a folder per user.
	/// </summary>
	public string UserPath { get; set; } = string.Empty;
}

/// <summary>
/// Words to be spoken like other words: SayLikeOriginals()[i] is said as SayLikeReplacements()[i].
/// </summary>
public class SayLikeSettings : ISayLikeSettings
{
	public List<PronunciationItem> Items { get; set; } = new List<PronunciationItem>();

	public ArrayList SayLikeOriginals()
	{
		return new ArrayList(Items.Select(i => i.OriginalWord).ToList());
	}

	public ArrayList SayLikeReplacements()
	{
		return new ArrayList(Items.Select(i => i.Pronunciation).ToList());
	}
}
