/*
 * Prediction settings laid out for interop; nCandidates is pointer-sized, and each bool marshals
 * as a 4-byte BOOL.
 */
using System;

namespace AutoCorrect.Windows.Alnero
{
    public struct OgphPredictOptions
    {
        public bool useLargeWordlist;
        public bool doAutocorrect;
        public bool doNotAWord;
        public uint languageVariant;
        public uint level;
        public IntPtr nCandidates;
    }
}
