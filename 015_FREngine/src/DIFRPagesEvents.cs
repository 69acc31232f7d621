/*
 * Dispatch-only callback interface for changes to a page collection, with all three methods marked
 * PreserveSig. PageRemoved reports the removed page and its index, PageAdded only the index, and
 * PagesRenumbered only the sender.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("10001087-0000-1056-976E-008048D53AE3"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface DIFRPagesEvents
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void PageRemoved([MarshalAs(UnmanagedType.Interface)] FRPages Sender, [In, MarshalAs(UnmanagedType.Interface)] FRPage Page, [In] int Index);
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PageAdded([MarshalAs(UnmanagedType.Interface)] FRPages Sender, [In] int Index);
        /// <summary>
        /// PagesRenumbered passes no indexes, only the collection, so any page positions a handler
        /// has kept must be read again from Sender.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        void PagesRenumbered([MarshalAs(UnmanagedType.Interface)] FRPages Sender);
    }
}
