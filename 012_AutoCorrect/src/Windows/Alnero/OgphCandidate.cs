/*
 * One interop candidate: word and remark are native pointers, and each bool marshals as a 4-byte
 * BOOL by default.
 */
using System;

namespace AutoCorrect.Windows.Alnero
{
    public struct OgphCandidate
    {
        public IntPtr word;
        public uint nBack;
        public bool isNotAWord;
        public bool doAutocorrect;
        public bool isFromUserWords;
        public bool isFuzzy;
        public IntPtr remark;
    }
}
