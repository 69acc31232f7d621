/*
 * Declares the native entry points of lexsrch.dll, each using the Cdecl convention. Together they
 * create a handle, load word lists, search or autocorrect a word, read strings and distances by
 * index, and free the handle. String arguments marshal as ANSI, the DllImport default.
 */
using System;
using System.Runtime.InteropServices;

namespace AutoCorrect.Windows.IntelligentWordCorrection
{
    /// <summary>
    /// Interop class for LexSrch.dll. This is an intelligent word correction library.
    /// </summary>
    public static class LexSrchInterop
    {
        /// <summary>
        /// Single library name shared by every DllImport below, so changing the DLL name touches
        /// only this constant.
        /// </summary>
        public const string IntelligentLibrary = "lexsrch.dll";

        /// <summary>
        /// Internal, unlike the other imports, so handles can only be created inside this assembly.
        /// </summary>
        [DllImport(IntelligentLibrary, EntryPoint = "lxs_create", CallingConvention = CallingConvention.Cdecl)]
        internal static extern LexSrchHandle Create(int language);

        /// <summary>
        /// The result is a raw native pointer rather than a managed string, so reading it takes a
        /// Marshal call such as PtrToStringAnsi.
        /// </summary>
        [DllImport(IntelligentLibrary, EntryPoint = "lxs_autocorrect", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr AutoCorrect(
            LexSrchHandle handle, 
            string input, 
            int language
        );

        [DllImport(IntelligentLibrary, EntryPoint = "lxs_free", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(LexSrchHandle handle);

        /// <summary>
        /// searchOptions is a flags enum; for example, ENGB | BestPerformance passes 1 + 256 = 257.
        /// </summary>
        [DllImport(IntelligentLibrary, EntryPoint = "lxs_search", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Search(LexSrchHandle handle, string word, SearchOptions searchOptions);

        /// <summary>
        /// Returns a native pointer, not a managed string.
        /// </summary>
        [DllImport(IntelligentLibrary, EntryPoint = "lxs_getstring", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr GetString(LexSrchHandle handle, int wordIndex);

        [DllImport(IntelligentLibrary, EntryPoint = "lxs_getdistance", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetDistance(LexSrchHandle handle, int wordIndex);

        /// <summary>
        /// isForbiddenList is a plain int, so no BOOL marshalling applies to it.
        /// </summary>
        [DllImport(IntelligentLibrary, EntryPoint = "lxs_addfile", CallingConvention = CallingConvention.Cdecl)]
        public static extern int AddWordList(LexSrchHandle handle, string filename, int isForbiddenList);
    }
}
