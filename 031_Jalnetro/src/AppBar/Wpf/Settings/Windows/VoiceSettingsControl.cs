/*
 * Registers each of the five voice setting controls in SearchTerms, paired with text taken from
 * its matching label, so that a settings search can find the control by the label's wording.
 */
namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
    public partial class VoiceSettingsControl : SettingsSectionControl
    {
        public VoiceSettingsControl()
        {
            this.InitializeComponent();
        }

        public override void CreateSearchTerms()
        {
            this.SearchTerms.Add(VoiceSettingControl, this.GetSearchTextFromLabel(VoiceSettingLabel));
            this.SearchTerms.Add(VoiceSpeedSettingControl, this.GetSearchTextFromLabel(VoiceSpeedSettingLabel));
            this.SearchTerms.Add(ArrowKeysChangeSpeedSettingControl, this.GetSearchTextFromLabel(ArrowKeysChangeSpeedSettingLabel));
            this.SearchTerms.Add(WordPauseSettingControl, this.GetSearchTextFromLabel(WordPauseSettingLabel));
            this.SearchTerms.Add(VoicePitchSettingControl, this.GetSearchTextFromLabel(VoicePitchSettingLabel));
        }
    }
}
