using System;
using System.Runtime.InteropServices;

namespace AutoCorrect.Windows.Alnero
{
    /// <summary>
    /// Entry points of the ogph prediction and correction engine.
    /// </summary>
    public static class AlneroInterop
    {
        public const string OgphLibrary = "ogph.dll";

        /// <summary>
        /// Returns a zero-terminated UTF-8 string, to be released with ogph_free_string, or zero.
        /// </summary>
        [DllImport(OgphLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr ogph_autocorrect(AlneroSearchHandle handle, int language, string word);

        [DllImport(OgphLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern void ogph_free_string(IntPtr text);

        /// <summary>
        /// Loads a word list, one word a line; zero means it loaded.
        /// </summary>
        [DllImport(OgphLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern int ogph_singles_load_textfile(AlneroSearchHandle handle, string fileName, int language, string title, string description);

        /// <summary>
        /// Returns an OgphPredictRes2, to be released with ogph_predictres2_free, or zero.
        /// </summary>
        [DllImport(OgphLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr ogph_predict2(AlneroSearchHandle handle, uint quantity, int language, string word);

        [DllImport(OgphLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern void ogph_predictres2_free(IntPtr predictions);
    }
}
