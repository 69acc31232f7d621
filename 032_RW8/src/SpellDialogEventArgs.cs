/*
 * Event data for a spelling check: the word, its start position, the surrounding sentence and two
 * flags, all copied in the constructor. The fields stay public and writable.
 */
namespace RW8
{
    public class SpellDialogEventArgs : System.EventArgs
    {
        public string _sCheckWord;
        public int _iCheckWordStartPos;
        public string _sContextSent;
        public bool _blnSpellAsIType;
        public bool _blnTrailingSpace;

        public SpellDialogEventArgs(string sCheckWord, int iCheckWordStartPos,
            string sContextSent, bool blnSpellAsIType, bool blnTrailingSpace)
        {
            _sCheckWord = sCheckWord;
            _iCheckWordStartPos = iCheckWordStartPos;
            _sContextSent = sContextSent;
            _blnSpellAsIType = blnSpellAsIType;
            _blnTrailingSpace = blnTrailingSpace;
        }
    }
}
