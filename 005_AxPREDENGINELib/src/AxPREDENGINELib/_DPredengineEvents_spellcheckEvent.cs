/*
 * Carries the single word reported by one spellcheck callback, set by the constructor.
 */
namespace AxPREDENGINELib
{
    public class _DPredengineEvents_spellcheckEvent
    {
        public _DPredengineEvents_spellcheckEvent(string word)
        {
            this.word = word;
        }
        public string word;
    }
}
