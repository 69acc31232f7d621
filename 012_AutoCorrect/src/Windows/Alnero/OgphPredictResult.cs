/*
 * Prediction result layout: an int error code, exactly ten inline OgphCandidate structs, and an
 * unsigned candidate count.
 */
using System.Runtime.InteropServices;

namespace AutoCorrect.Windows.Alnero
{
    public struct OgphPredictResult
    {
        public int err;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=10)]
        public OgphCandidate[] candidates;
        public uint nCandidates;
    }
}
