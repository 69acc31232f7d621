/*
 * Interop entry pairing a language with native title and description pointers and an int enabled
 * flag.
 */
using System;

namespace AutoCorrect.Windows.Alnero
{
    public struct OgphSingle
    {
        public OgphLanguage lang;
        public IntPtr title;
        public IntPtr description;
        public int enabled;
    }
}
