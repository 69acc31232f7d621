/*
 * Declares COM-imported character-parameter operations: copying settings from another CharParams,
 * setting a font by name and font type, and setting a rectangle from four edge coordinates.
 */
namespace FREngine {
    using System.Runtime.InteropServices;
    
    [TypeLibTypeAttribute(((short)(4288)))]
    [GuidAttribute("10001016-0000-1056-976E-008048D53AE3")]
    [ComImportAttribute()]
    public partial interface ICharParams {
        
        [DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyFrom([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] CharParams From);

        [DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetFont([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string FontName, [InAttribute()] [ComAliasNameAttribute("FREngine.FontTypeEnum")] FontTypeEnum FontType);

        /// <summary>
        /// The arguments are the four edges in the order left, top, right, bottom, not a size. All
        /// four ints pass unchanged to the COM object.
        /// </summary>
        [DispIdAttribute(27)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetRect([InAttribute()] int Left, [InAttribute()] int Top, [InAttribute()] int Right, [InAttribute()] int Bottom);
    }
}
