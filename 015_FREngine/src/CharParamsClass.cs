/*
 * COM-imported class for character parameters: its extern methods have no managed body, and the
 * runtime forwards each call to the engine object. Callers reach its members through the
 * interfaces it implements, because no class interface is generated.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("10002016-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None), ComImport]
    public partial class CharParamsClass : CharParams, ICharParams
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] CharParams From);
        /// <summary>
        /// FontName is marshaled as a BSTR, and FontType is sent as a FontTypeEnum value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)]
        public virtual extern void SetFont([In, MarshalAs(UnmanagedType.BStr)] string FontName, [In, ComAliasName("FREngine.FontTypeEnum")] FontTypeEnum FontType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1b)]
        public virtual extern void SetRect([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);
    }
}
