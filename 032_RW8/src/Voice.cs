/*
 * Pairs a VoiceInfo with the name shown for it in the user interface, which is computed once at
 * construction.
 */
using Jalnetro.Components.TextToSpeech;

namespace RW8
{
    internal class Voice
    {
        const string OnlineVoiceDescriptionSuffix = " (Online)";

        internal string UIDisplayName { get; set; }
        internal VoiceInfo voiceInfo { get; private set; }

        internal Voice(VoiceInfo tempvoiceInfo)
        {
            this.voiceInfo = tempvoiceInfo;
            this.UIDisplayName = this.GetVoiceUIDisplayName(voiceInfo);
        }

        /// <summary>
        /// Online voices show the description, the vendor and the suffix, so description Voice1 and
        /// vendor X give "Voice1 - X (Online)". Offline voices show only the description, or an
        /// empty string when it is null.
        /// </summary>
        private string GetVoiceUIDisplayName(VoiceInfo voiceInfo)
        {
            string displayName = "";
            if (voiceInfo.IsOnline)
            {
                displayName = voiceInfo.Description + " - " + voiceInfo.Vendor + OnlineVoiceDescriptionSuffix;
            }
            else
            {
                displayName = voiceInfo.Description ?? ""; //Null coalescing operator ?? returns the left-hand operand if it is not null; otherwise it returns the right operand.
            }
            return displayName;
        }
    }
}
