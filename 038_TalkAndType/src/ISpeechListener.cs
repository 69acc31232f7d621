/*
 * Callbacks through which recognition code hands results back: recognised or altered text, spoken
 * commands, punctuation with spacing options, and changes in listening state.
 */
namespace TalkAndType
{
    public interface ISpeechListener
    {
        void SetSpeechText(string value);
        void ActionSpeechCommand(string value);
        void AlterSpeechText(string value);
        void DictationChangeAnimationState(bool listening);
        void SetPunctuation(bool removeSpace, string punctuation, bool noFollowingSpace, int iRemoveCount);
        bool IsWorkplaceMarket();
    }
}
