using Microsoft.Win32.SafeHandles;

namespace AutoCorrect.Windows.Alnero
{
    /// <summary>
    /// A search of the ogph engine, handed in by its owner, which also ends it.
    /// </summary>
    public class AlneroSearchHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        private AlneroSearchHandle()
            : base(false)
        {
        }

        protected override bool ReleaseHandle()
        {
            return true;
        }
    }
}
