using Microsoft.Win32.SafeHandles;

namespace AutoCorrect.Windows.IntelligentWordCorrection
{
    /// <summary>
    /// A search made by lxs_create. Its owner ends it with LexSrchInterop.Free before disposing
    /// this handle.
    /// </summary>
    public class LexSrchHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        private LexSrchHandle()
            : base(false)
        {
        }

        protected override bool ReleaseHandle()
        {
            return true;
        }
    }
}
