namespace AutoCorrect.Core.Activation
{
    /// <summary>
    /// Names of the values under the product's registry key; a member's name is the value name.
    /// </summary>
    public enum RegistryValue
    {
        Serial,
        InstallDate,
        AllowSharing,
        AllowUpdate,
        ShowAcWindowOnStartup,
        StartAcOnStartup,
        DisableHotkeys,
        SelectedAcLanguage,
        Startup_Shortcut,
    }
}
