/*
 * Wraps an engine checkmark group as a COM-imported class holding CheckmarkBlock members.
 * AddCheckmark and InsertCheckmark create members, Item and the default Element accessor read them
 * by index, and Remove and RemoveAll drop them. Every method is extern, so each call goes to the
 * COM object, which holds the members and their order. Like the single checkmark block, the group
 * also offers the GetAs conversions and Move under the same dispatch IDs.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), Guid("1000204A-0000-1056-976E-008048D53AE3"), ComImport]
    public partial class CheckmarkGroupClass : CheckmarkGroup, ICheckmarkGroup
    {
        /// <summary>
        /// A caller that omits BlockRegion passes null across as the interface pointer. The
        /// resulting CheckmarkBlock comes back as a COM interface, so the caller can keep working
        /// with it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x34)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CheckmarkBlock AddCheckmark([In, MarshalAs(UnmanagedType.Interface)] Region BlockRegion = null);
        /// <summary>
        /// The GetAs conversions use dispatch IDs 0x14 to 0x1c, the same as in CheckmarkBlockClass.
        /// Each one is a forwarded call whose result the engine decides.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BarcodeBlock GetAsBarcodeBlock();
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CheckmarkBlock GetAsCheckmarkBlock();
        [return: MarshalAs(UnmanagedType.Interface)][DispId(0x19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern CheckmarkGroup GetAsCheckmarkGroup();
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RasterPictureBlock GetAsRasterPictureBlock();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SeparatorBlock GetAsSeparatorBlock();
        [return: MarshalAs(UnmanagedType.Interface)][DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern SeparatorGroup GetAsSeparatorGroup();
        [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x17)]
        public virtual extern TableBlock GetAsTableBlock();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TextBlock GetAsTextBlock();
        [return: MarshalAs(UnmanagedType.Interface)][DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern VectorPictureBlock GetAsVectorPictureBlock();
        /// <summary>
        /// Item and get_Element both take an Index and return a CheckmarkBlock. They differ in
        /// dispatch ID: 50 here, 0 for the accessor.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CheckmarkBlock Item([In] int Index);
        /// <summary>
        /// Index gives the position for the new block. BlockRegion is optional and defaults to
        /// null, as in AddCheckmark.
        /// </summary>
        [DispId(0x35), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CheckmarkBlock InsertCheckmark([In] int Index, [In, MarshalAs(UnmanagedType.Interface)] Region BlockRegion = null);
        /// <summary>
        /// Move uses dispatch ID 10 here as well as in CheckmarkBlockClass, so one late-bound call
        /// works on either object.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Move([In] int deltaX, [In] int deltaY);
        /// <summary>
        /// Remove takes a single Index. RemoveAll takes no arguments and acts on the whole group in
        /// one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x36)]
        public virtual extern void Remove([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x37)]
        public virtual extern void RemoveAll();
        /// <summary>
        /// DispId 0 is the IDispatch default-member ID, and SpecialName with the get_ prefix marks
        /// this as a property getter. Together they let late-bound clients reach it as the object's
        /// default indexed property.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)][DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern CheckmarkBlock get_Element([In] int Index);
        /// <summary>
        /// From must be another CheckmarkGroup, passed as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3a)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] CheckmarkGroup From);
    }
}
