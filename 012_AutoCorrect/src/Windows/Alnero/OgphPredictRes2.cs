/*
 * Fixed-size result layout: two inline arrays of exactly 11 pointers each, for words and
 * distances, then two pointer-sized fields for the candidate count and the first-word flag.
 */
using System;
using System.Runtime.InteropServices;

namespace AutoCorrect.Windows.Alnero
{
    public struct OgphPredictRes2
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public IntPtr[] word;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public IntPtr[] dist;
        public IntPtr nCandidates;
        public IntPtr firstCandidateIsAWord;
    }
}
