/*
 * A count followed by an inline array of exactly sixteen OgphSingle entries, for interop
 * marshalling.
 */
using System.Runtime.InteropServices;

namespace AutoCorrect.Windows.Alnero
{
    public struct OgphSinglesList
    {
        public int nsingles;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]
        public OgphSingle[] singles;
    }
}
