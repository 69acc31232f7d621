/*
 * Declares a COM-imported set of captions, with each call forwarded to the COM object. Item reads
 * a caption by index, CreateCaption builds one from a position value and a page element, and
 * DeleteAll clears the set.
 */
namespace FREngine {
    using System.Runtime.InteropServices;
    
    [TypeLibTypeAttribute(((short)(4288)))]
    [GuidAttribute("100010CD-0000-1056-976E-008048D53AE3")]
    [ComImportAttribute()]
    public interface ICaptions {
        
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Caption Item([InAttribute()] int Index);

        /// <summary>
        /// The position enum crosses as its underlying integer. ComAliasName only records the
        /// type-library name for tools and has no effect on the call.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Caption CreateCaption([InAttribute()] [ComAliasNameAttribute("FREngine.CaptionPositionEnum")] CaptionPositionEnum Position, [InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] PageElement Text);

        [DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteAll();
    }
}
