/*
 * Declares managed wrappers for classes and enumerations of the FREngine COM type library, so C#
 * code can create engine objects and call them directly. Each class carries a fixed class GUID, so
 * constructing it with new activates that COM class and yields a runtime callable wrapper. Every
 * method is an extern stub with no managed body; the runtime forwards each call to the COM object.
 * Arguments marked with MarshalAs are converted at the boundary, strings to BSTR and interface
 * types to COM interface pointers. The enumerations supply the integer codes these methods
 * exchange, such as ImageFileFormatEnum for WriteToFile and ImageTypeEnum for ConvertCoordinates.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so callers reach these members
    /// through IImage and Image; the DispId on each method is the dispatch ID that late-bound calls
    /// use to find it.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("10002025-0000-1056-976E-008048D53AE3")]
    public class ImageClass : IImage, Image
    {
        /// <summary>
        /// Modification may be omitted and then defaults to null; IUnknownConstant makes an omitted
        /// extendedParams cross the boundary as a null IUnknown wrapper rather than as a missing
        /// VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)]
        public virtual extern void WriteToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, ComAliasName("FREngine.ImageFileFormatEnum")] ImageFileFormatEnum Format, [In, MarshalAs(UnmanagedType.Interface), Optional, DefaultParameterValue(null)] ImageModification Modification, [In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object extendedParams);
        /// <summary>
        /// Unlike WriteToFile, both arguments are required here; Modification crosses as a COM
        /// interface pointer and the result comes back as a plain 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
        public virtual extern int GetPicture([In, MarshalAs(UnmanagedType.Interface)] ImageModification Modification, [In] int Mode);
        /// <summary>
        /// Takes the same Modification and Mode pair as GetPicture and returns a 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x17)]
        public virtual extern int EstimateBitmapSize([In, MarshalAs(UnmanagedType.Interface)] ImageModification Modification, [In] int Mode);
    }

    /// <summary>
    /// Members take the implicit values 0, 1 and 2 in declaration order, so ICT_Gray crosses the
    /// boundary as 1; reordering the members changes the codes the engine receives.
    /// </summary>
    public enum ImageColorTypeEnum
    {
        ICT_BlackWhite,
        ICT_Gray,
        ICT_Color
    }

    /// <summary>
    /// Implicit values again follow declaration order: IC_NoCompression is 0 and IC_Auto is 2.
    /// </summary>
    public enum ImageCompressionEnum
    {
        IC_NoCompression,
        IC_Compress,
        IC_Auto
    }

    /// <summary>
    /// The ComSourceInterfaces string names two event source interfaces, separated by a null
    /// character and ended by a double null, the format that attribute expects; the matching _Event
    /// interfaces let managed handlers subscribe to the object's events through COM connection
    /// points.
    /// </summary>
    [ComImport, Guid("10002024-0000-1056-976E-008048D53AE3"), ComSourceInterfaces("FREngine.DIImageDocumentEvents\0FREngine.IImageDocumentEvents\0\0"), ClassInterface(ClassInterfaceType.None)]
    public class ImageDocumentClass : IImageDocument, ImageDocument, DIImageDocumentEvents_Event, IImageDocumentEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        public virtual extern void ChangeResolution([In] int NewResolution);
        /// <summary>
        /// Rotation, mirroring and inversion are requested together in one call; the rotation
        /// crosses as its integer enum code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        public virtual extern void Transform([In, ComAliasName("FREngine.RotationTypeEnum")] RotationTypeEnum Rotation, [In] bool Mirror, [In] bool Invert);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        public virtual extern void Modify([In, MarshalAs(UnmanagedType.Interface)] ImageModification Modification);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)]
        public virtual extern void SaveModified();
        /// <summary>
        /// PrepareMode defaults to null; a C# default value is compiled into each call site, so
        /// changing it here affects only callers that are rebuilt.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
        public virtual extern void SaveImageRegionTo([In, MarshalAs(UnmanagedType.BStr)] string FolderName, [In, MarshalAs(UnmanagedType.Interface)] Region Rects, [In, MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode = null);
        /// <summary>
        /// x and y are in/out: the caller's point on FromPage is passed to the engine and the
        /// converted point on ToPage comes back in the same variables.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)]
        public virtual extern void ConvertCoordinates([In, ComAliasName("FREngine.ImageTypeEnum")] ImageTypeEnum FromPage, [In, ComAliasName("FREngine.ImageTypeEnum")] ImageTypeEnum ToPage, [In, Out] ref int x, [In, Out] ref int y);
        /// <summary>
        /// The rectangle is given as four edges plus a Flags word, and both colors come back
        /// through out parameters, so the caller's variables need no initial values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)]
        public virtual extern void GetTextBackgroundColor([In] int Left, [In] int Top, [In] int Right, [In] int Bottom, [In] int Flags, out int TextColor, out int BackgroundColor);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1b)]
        public virtual extern void SaveTo([In, MarshalAs(UnmanagedType.BStr)] string FolderName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1c)]
        public virtual extern void CorrectSkew([In] int CorrectSkewFlags);
        /// <summary>
        /// Returns a 32-bit int, the same shape as SaveToMemory on the parameter classes below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1d)]
        public virtual extern int SaveToMemory();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1e)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// Both Color and Mode cross as the integer codes of their enums.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1f)]
        public virtual extern void RemoveColorObjects([In, MarshalAs(UnmanagedType.Interface)] Region Region, [In, ComAliasName("FREngine.ObjectsColorEnum")] ObjectsColorEnum Color, [In, ComAliasName("FREngine.ObjectsTypeEnum")] ObjectsTypeEnum Mode);
        /// <summary>
        /// ReferenceHue is a byte, so only values from 0 to 255 can be passed without an explicit
        /// cast; SaturationBoundary is an unrestricted int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20)]
        public virtual extern void SubtractColor([In] byte ReferenceHue, [In] int SaturationBoundary);
        /// <summary>
        /// Region defaults to null when omitted, as it does for RemoveCameraNoise, RemoveGarbage
        /// and SmoothImage.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x21)]
        public virtual extern void RemoveCameraBlur([In, MarshalAs(UnmanagedType.Interface)] Region Region = null);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x22)]
        public virtual extern void RemoveCameraNoise([In, MarshalAs(UnmanagedType.Interface)] Region Region = null);
        /// <summary>
        /// When GarbageSize is omitted the call passes -1; like every default here, that constant
        /// is fixed at the caller's compile time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x23)]
        public virtual extern void RemoveGarbage([In, MarshalAs(UnmanagedType.Interface)] Region Region = null, [In] int GarbageSize = -1);
        /// <summary>
        /// When AreaSize is omitted the call passes 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x24)]
        public virtual extern void SmoothImage([In, MarshalAs(UnmanagedType.Interface)] Region Region = null, [In] int AreaSize = 3);
    }

    /// <summary>
    /// Holds ImageDocument objects addressed by integer index.
    /// </summary>
    [ComImport, Guid("10002037-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
    public class ImageDocumentsCollectionClass : IImageDocumentsCollection, ImageDocumentsCollection
    {
        /// <summary>
        /// The returned interface pointer is marshaled back as an ImageDocument wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImageDocument Item([In] int Index);
        /// <summary>
        /// Insert takes the value first and the index second, the reverse of the order an
        /// index-based API might suggest.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void Insert([In, MarshalAs(UnmanagedType.Interface)] ImageDocument Value, [In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] ImageDocument Value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        public virtual extern void Remove([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern void RemoveAll();
        /// <summary>
        /// Takes another collection of the same type as its source.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] ImageDocumentsCollection From);
    }

    /// <summary>
    /// Values follow declaration order from 0, so IFF_UnknownFormat is 0, IFF_PDF is 30 and IFF_Wic
    /// is 47; inserting a member in the middle shifts every code after it.
    /// </summary>
    public enum ImageFileFormatEnum
    {
        IFF_UnknownFormat,
        IFF_BmpBwUncompressed,
        IFF_BmpGrayUncompressed,
        IFF_BmpColorUncompressed,
        IFF_DcxBwPackbits,
        IFF_DcxGrayPackbits,
        IFF_DcxColorPackbits,
        IFF_JpegGrayJfif,
        IFF_JpegColorJfif,
        IFF_PcxBwPackbits,
        IFF_PcxGrayPackbits,
        IFF_PcxColorPackbits,
        IFF_PngBwPng,
        IFF_PngGrayPng,
        IFF_PngColorPng,
        IFF_TiffBwUncompressed,
        IFF_TiffBwCcittGroup3,
        IFF_TiffBwCcittGroup3Fax,
        IFF_TiffBwCcittGroup4,
        IFF_TiffBwPackbits,
        IFF_TiffGrayUncompressed,
        IFF_TiffGrayPackbits,
        IFF_TiffGrayJpegJfif,
        IFF_TiffColorUncompressed,
        IFF_TiffColorPackbits,
        IFF_TiffColorJpegJfif,
        IFF_TiffGrayTORLATIXLossless,
        IFF_TiffColorTORLATIXLossless,
        IFF_Jpeg2kGray,
        IFF_Jpeg2kColor,
        IFF_PDF,
        IFF_TiffBwLZW,
        IFF_TiffGrayLZW,
        IFF_TiffColorLZW,
        IFF_TiffBwZip,
        IFF_TiffGrayZip,
        IFF_TiffColorZip,
        IFF_GifBwLZW,
        IFF_GifGrayLZW,
        IFF_GifColorLZW,
        IFF_DjVuBw,
        IFF_DjVuGray,
        IFF_DjVuColor,
        IFF_JBIG2,
        IFF_WdpBw,
        IFF_WdpGray,
        IFF_WdpColor,
        IFF_Wic
    }

    /// <summary>
    /// Each kind of region has a Clear and an Add method that work on the same list; a configured
    /// object is then handed to ImageDocumentClass.Modify or to ImageClass.WriteToFile, GetPicture
    /// and EstimateBitmapSize.
    /// </summary>
    [ComImport, Guid("10002026-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
    public class ImageModificationClass : IImageModification, ImageModification
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void ClearClipRegions();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void AddClipRegion([In, MarshalAs(UnmanagedType.Interface)] Region Region);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern void ClearInvertRegions();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        public virtual extern void AddInvertRegion([In, MarshalAs(UnmanagedType.Interface)] Region Region);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern void ClearPaintRegions();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        public virtual extern void AddPaintRegion([In, MarshalAs(UnmanagedType.Interface)] Region Region, [In] int Color);
        /// <summary>
        /// Dispatch IDs jump from 8 to 14 here, while CopyFrom and the persistence methods below
        /// use 9 to 13, so declaration order does not follow DispId order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        public virtual extern void ClearReplaceBlackPixelsRegions();
        /// <summary>
        /// StrokesExpansion passes 0 when omitted, as in AddReplaceWhitePixelsRegion.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        public virtual extern void AddReplaceBlackPixelsRegion([In, MarshalAs(UnmanagedType.Interface)] Region Region, [In] int Color, [In] int StrokesExpansion = 0);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        public virtual extern void ClearReplaceWhitePixelsRegions();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        public virtual extern void AddReplaceWhitePixelsRegion([In, MarshalAs(UnmanagedType.Interface)] Region Region, [In] int Color, [In] int StrokesExpansion = 0);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)]
        public virtual extern void ClearRemoveGarbageRegions();
        /// <summary>
        /// Omitting GarbageSize passes -1, the same default as ImageDocumentClass.RemoveGarbage.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
        public virtual extern void AddRemoveGarbageRegion([In, MarshalAs(UnmanagedType.Interface)] Region Region, [In] int Attributes, [In] int GarbageSize = -1);
        /// <summary>
        /// CopyFrom takes another ImageModification of the same type as its source.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] ImageModification From);
        /// <summary>
        /// Path crosses as a BSTR, as it does for LoadFromFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        public virtual extern int SaveToMemory();
        /// <summary>
        /// Takes an int argument, matching the int that SaveToMemory returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        public virtual extern void LoadFromMemory([In] int HGlobal);
    }

    /// <summary>
    /// Only the copy and persistence members are declared here, with the same shape as those on
    /// ImageModificationClass and JpegExtendedParamsClass.
    /// </summary>
    [ComImport, Guid("10002021-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
    public class ImageProcessingParamsClass : IImageProcessingParams, ImageProcessingParams
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] ImageProcessingParams From);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        public virtual extern int SaveToMemory();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        public virtual extern void LoadFromMemory([In] int HGlobal);
    }

    /// <summary>
    /// These codes pick the coordinate system for ConvertCoordinates: IT_Base is 0, IT_Deskewed 1
    /// and IT_Preview 2.
    /// </summary>
    public enum ImageTypeEnum
    {
        IT_Base,
        IT_Deskewed,
        IT_Preview
    }

    /// <summary>
    /// Offsets here are plain ints; the horizontal one is read per reference type, and the vertical
    /// one is set through two separate methods.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("1000209A-0000-1056-976E-008048D53AE3")]
    public class IncutClass : IIncut, Incut
    {
        /// <summary>
        /// C# has no named property that takes an argument, so this accessor appears as a method
        /// taking the frame reference type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern int get_HorizontalOffset([In, ComAliasName("FREngine.FrameHorizontalReferenceEnum")] FrameHorizontalReferenceEnum Type);
        /// <summary>
        /// Only a setter is declared for this offset; SetVerticalOffsetFromSectionTop sets the
        /// other vertical variant.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        public virtual extern void SetVerticalOffsetFromParagraph([In] int Value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern void SetVerticalOffsetFromSectionTop([In] int Value);
    }

    /// <summary>
    /// Declares the same copy and persistence members as ImageProcessingParamsClass, with dispatch
    /// IDs starting at 3.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("10002028-0000-1056-976E-008048D53AE3")]
    public class JpegExtendedParamsClass : IJpegExtendedParams, JpegExtendedParams
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] JpegExtendedParams From);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        public virtual extern int SaveToMemory();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern void LoadFromMemory([In] int HGlobal);
    }

    /// <summary>
    /// Implicit values run from LC_CoreLanguage at 0 to LC_FormalLanguage at 3.
    /// </summary>
    public enum LanguageCategoryEnum
    {
        LC_CoreLanguage,
        LC_AdditionalLanguage,
        LC_ConstructedLanguage,
        LC_FormalLanguage
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("1000203B-0000-1056-976E-008048D53AE3")]
    public class LanguageDatabaseClass : ILanguageDatabase, LanguageDatabase
    {
        /// <summary>
        /// FolderPath crosses as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern void LoadFrom([In, MarshalAs(UnmanagedType.BStr)] string FolderPath);
        /// <summary>
        /// Takes all language names in a single string, whereas CreateCompoundTextLanguage takes
        /// them as a StringsCollection; both return a TextLanguage interface wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TextLanguage CreateTextLanguage([In, MarshalAs(UnmanagedType.BStr)] string LanguageNames);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TextLanguage CreateCompoundTextLanguage([In, MarshalAs(UnmanagedType.Interface)] StringsCollection LanguageNames);
    }
}
