namespace FREngine {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary><para>The <c>SeparatorGroup</c> object provides access to SeparatorBlock objects. It is responsible for the collection of the SeparatorBlock objects in the document. Use the below methods of the SeparatorGroup object for managing SeparatorBlock objects in FineReader document.</para><para>To create a separator block, call the SeparatorGroup::AddSeparator or SeparatorGroup::InsertSeparator methods.</para><para>To delete a separator block, call the SeparatorGroup::Remove or SeparatorGroup::RemoveAll methods.</para><para>To change the equipment separator block, call the SeparatorGroup::CopyFrom method. You can also use any Block methodsfor managing SeparatorBlock parameters, including methods for changing its frame or input parameters, for cloning, moving and resetting separator, and for storing undo information and restoring the previously saved state.</para><para>You can also use SeparatorGroup methods for splitting the document into blocks. You can split the document into template blocks, text block, separator (Image?) blocks, table blocks. FineReader Engine has the following methods of splitting the document into blocks: automatically, semi-automatically, using a template.</para><para>You can get specific SeparatorBlock object for splitting the document into blocks by using the following methods:</para><para>$Get a block with a split number Item</para><para>$Get a halftone in the split Get AsTextBlock</para><para>$Get a barcode in the split Get AsBarcodeBlock</para><para>$Get a graphic inclusion in the split Get AsRasterPictureBlock</para><para>$Get a split table Get AsTableBlock</para><para>$Get checkbox in the split Get AsCheckmarkBlock</para><para>$Get check box in the split Get AsCheckmarkGroup</para><para>$Get a selection in the split Get AsSeparatorBlock</para><para>$Get a split group of selection of GetAsSeparatorGroup</para><para>$Get a vector image in the split Get AsVectorPictureBlock</para></summary>
    [ComImport, Guid("1000101A-0000-1056-976E-008048D53AE3"), TypeLibType((short) 4288)]
    public interface ISeparatorGroup : IBlock {
        /// <summary><para>The <c>Move</c> method moves all block separator in all separator blocks n pixels along the x and y axis. Specify the values of shifting in the parameters.</para></summary>
        /// <param name='deltaX'><para>The value of x-axis shifting, in image pixels.</para></param>
        /// <param name='deltaY'><para>The value of y-axis shifting, in image pixels.</para></param>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Move([In] int deltaX, [In] int deltaY);
        /// <summary><para>The <c>GetAsTextBlock</c> method allows you to get the handle to the TextBlock object, which is a specific block separator for splitting the document into blocks. If the TextBlock doesn't exist, it returns NULL. Use IBlock::GetBlockType to determine the type of a specific separator block in advance.</para></summary>
        /// <returns><para>If the method succeeds, the return value is the handle to the TextBlock object for success. If the method is fails, the return value is NULL in the case of a crash.</para></returns>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TextBlock GetAsTextBlock();
        /// <summary><para>The <c>GetAsBarcodeBlock</c> method allows you to get the handle to the BarcodeBlock object, which is a specific block separator for splitting the document into blocks. If the BarcodeBlock doesn't exist, it returns NULL.</para></summary>
        /// <returns><para>If the method succeeds, the return value is a handle to the BarcodeBlock object for success. If the method is fails, the return value is NULL in the case of a crash.</para></returns>
        [DispId(21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BarcodeBlock GetAsBarcodeBlock();
        /// <summary><para>The <c>GetAsRasterPictureBlock</c> method allows you to get the handle to the RasterPictureBlock object, which is a specific block separator for splitting the document into blocks. If the RasterPictureBlock doesn't exist, it returns NULL.</para></summary>
        /// <returns><para>If the method succeeds, the return value is the handle to the RasterPictureBlock object for success. If the method is fails, the return value is NULL in the case of a crash.</para></returns>
        [DispId(22), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RasterPictureBlock GetAsRasterPictureBlock();
        /// <summary><para>The <c>GetAsTableBlock</c> method allows you to get the handle to the TableBlock object, which is a specific block separator for splitting the document into blocks. If the TableBlock doesn't exist, it returns NULL.</para></summary>
        /// <returns><para>If the method succeeds, the return value is the handle to the TableBlock object for success. If the method is fails, the return value is NULL in the case of a crash.</para></returns>
        [DispId(23), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TableBlock GetAsTableBlock();
        /// <summary><para>The <c>GetAsCheckmarkBlock</c> method allows you to get the handle to the CheckmarkBlock object, which is a specific block separator for splitting the document into blocks. If the CheckmarkBlock doesn't exist, it returns NULL.</para></summary>
        /// <returns><para>If the method succeeds, the return value is the handle to the CheckmarkBlock object for success. If the method is fails, the return value is NULL in the case of a crash.</para></returns>
        [DispId(24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CheckmarkBlock GetAsCheckmarkBlock();
        /// <summary><para>The <c>GetAsCheckmarkGroup</c> method allows you to get the handle to the CheckmarkGroup object, which is a specific block separator for splitting the document into blocks. If the CheckmarkGroup doesn't exist, it returns NULL.</para></summary>
        /// <returns><para>If the method succeeds, the return value is the handle to the CheckmarkGroup object for success. If the method is fails, the return value is NULL in the case of a crash.</para></returns>
        [DispId(25), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CheckmarkGroup GetAsCheckmarkGroup();
        /// <summary><para>The <c>GetAsSeparatorBlock</c> method allows you to get the handle to the SeparatorBlock object, which is a specific block separator for splitting the document into blocks. If the SeparatorBlock doesn't exist, it returns NULL.</para></summary>
        /// <returns><para>If the method succeeds, the return value is the handle to the SeparatorBlock object for success. If the method is fails, the return value is NULL in the case of a crash.</para></returns>
        [DispId(26), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SeparatorBlock GetAsSeparatorBlock();
        /// <summary><para>The <c>GetAsSeparatorGroup</c> method allows you to get the handle to the SeparatorGroup object, which is a specific block separator for splitting the document into blocks. If the SeparatorGroup doesn't exist, it returns NULL.</para></summary>
        /// <returns><para>If the method succeeds, the return value is the handle to the SeparatorGroup object for success. If the method is fails, the return value is NULL in the case of a crash.</para></returns>
        [DispId(27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SeparatorGroup GetAsSeparatorGroup();
        /// <summary><para>The <c>GetAsVectorPictureBlock</c> method allows you to get the handle to the VectorPictureBlock object, which is separator block for splitting the document into blocks. If the VectorPictureBlock doesn't exist, it returns NULL.</para></summary>
        /// <returns><para>If the method succeeds, the return value is a handle to the VectorPictureBlock object for success. If the method is fails, the return value is NULL in the case of a crash.</para></returns>
        [DispId(28), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VectorPictureBlock GetAsVectorPictureBlock();
        /// <summary><para>The <c>Element</c> property is used to get the reference to the SeparatorBlock</para></summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        SeparatorBlock get_Element([In] int Index);
        /// <summary><para>The <c>Item</c> method returns a block splitting object at a specific position of the block splitting in the collection of all block split.</para></summary>
        /// <param name='Index'><para>Block separator number</para></param>
        /// <returns><para>If successful, the return value is a split to the block object at the specified index (SeparatorBlock). If method fails (index out of range, for example), the return value is Nothing in Visual Basic.</para></returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x33)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SeparatorBlock Item([In] int Index);
        /// <summary><para>The <c>InsertSeparator</c> method inserts block separator at desired location into the block separator collection.</para></summary>
        /// <param name='Index'><para>The position in the collection to paste block separator</para></param>
        /// <param name='BlockRegion'><para>Region of block separator on the page. If this parameter is Nothing in Visual Basic, the block separator will have the same region as the block separator following it.</para></param>
        /// <returns><para>If successful, the return value is a reference to the new block separator. Otherwise, the return value is Nothing in Visual Basic. An error occurs if you try to add block separator at a location outside the document, for example.</para></returns>
        [DispId(0x34), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        SeparatorBlock InsertSeparator([In] int Index, [In, MarshalAs(UnmanagedType.Interface)] Region BlockRegion = null);
        /// <summary><para>The <c>AddSeparator</c> method adds block separator to the end of the block separator collection.</para></summary>
        /// <param name='BlockRegion'><para>Region of block separator on the page. If this parameter is Nothing in Visual Basic, the block separator will have the same region as the last block separator of block separator collection.</para></param>
        /// <returns><para>If successful, the return value is a reference to the new block separator. Otherwise, the return value is Nothing in Visual Basic. An error occurs if you try to add a block separator to a collection in which block separator has not yet been placed.</para></returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x35)] [return: MarshalAs(UnmanagedType.Interface)]
        SeparatorBlock AddSeparator([In, MarshalAs(UnmanagedType.Interface)] Region BlockRegion = null);
        /// <summary><para>The <c>Remove</c> method removes a block separator with the specified index from the block separator collection.</para></summary>
        /// <param name='Index'><para>The number of block separator that you want to remove</para></param>
        [DispId(0x36), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Remove(int Index);
        /// <summary><para>The <c>RemoveAll</c> method removes all block separator in the block separator collection.</para></summary>
        [DispId(0x37), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveAll();
        /// <summary><para>The <c>CopyFrom</c> method initializes all block separators block separator collection from another block separator collection.</para></summary>
        /// <param name='From'><para>A reference to the desired object block separator collection</para></param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x38)]
        void CopyFrom([MarshalAs(UnmanagedType.Interface), In] SeparatorGroup From);
    }

    /// <summary><para>The <c>StringsCollection</c> object provides access to string collections.</para><para>In the current version of the product, FineReader uses this interface in two cases:</para><para>1) for work with the collection of font names (see <see cref='FREngine.ITextParams.GetFontNames_'/>, <see cref='FREngine.ITextParams.SetFontNames_'/>)</para><para>2) for work with the collection of author names (see <see cref='FREngine.ISaveParamsForDocument.GetPDFAuthor'/>, <see cref='FREngine.ISaveParamsForDocument.SetPDFAuthor'/>)</para></summary>
    [ComImport, Guid("10001036-0000-1056-976E-008048D53AE3"), TypeLibType((short) 4288)]
    public partial interface IStringsCollection {
        /// <summary><para>The <c>Item</c> method allows you to get a string by its number in the collection.</para></summary>
        /// <param name='Index'><para>The number of the element. Must not be negative, and must not exceed <see cref='FREngine.IStringsCollection.Count'/> - 1</para></param>
        /// <returns><para>A returned string at a specific index in a collection.</para></returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] [return: MarshalAs(UnmanagedType.BStr)]
        string Item([In] int Index);
        /// <summary><para>The <c>Insert</c> method inserts an element into the collection under the specified number.</para></summary>
        /// <param name='Value'><para>An item inserted in the collection.</para></param>
        /// <param name='Index'><para>The number of item, you want to insert. Should be from 0 to <see cref='FREngine.IStringsCollection.Count'/>, inclusively. If <see cref='FREngine.IStringsCollection.Count'/>, the method works like <see cref='FREngine.IStringsCollection.Add'/> method.</para></param>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Insert([MarshalAs(UnmanagedType.BStr), In] string Value, [In] int Index);
        /// <summary><para>The <c>Add</c> method adds an string to the end of the collection.</para></summary>
        /// <param name='Value'><para>An element added to the collection.</para></param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void Add([MarshalAs(UnmanagedType.BStr), In] string Value);
        /// <summary><para>The <c>Remove</c> method removes the element at a specific index from a collection.</para></summary>
        /// <param name='Index'><para>A number of the element that you are going to delete. Must not be negative, and must not exceed <see cref='FREngine.IStringsCollection.Count'/> - 1.</para></param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void Remove([In] int Index);
        /// <summary><para>The <c>RemoveAll</c> method removes all elements from the collection.</para></summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        void RemoveAll();
        /// <summary><para>The <c>CopyFrom</c> method copies the content of another collection into the collection.</para></summary>
        /// <param name='From'><para>The collection, whose content is copied into the collection, on which the method is called. If this collection is not Nothing, the method works like <see cref='FREngine.IStringsCollection.RemoveAll'/> at the beginning.</para></param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] StringsCollection From);
    }

    /// <summary><para><c>ISynthesisParamsForDocument</c> interface contains properties and methods for working with settings parameters of synthesis for the document.</para></summary>
    [ComImport, TypeLibType((short) 4288), Guid("1000108C-0000-1056-976E-008048D53AE3")]
    public interface ISynthesisParamsForDocument {
        /// <summary><para><c>CopyFrom</c> method copies settings from another object of synthesis parameters for document.</para></summary>
        /// <param name='From'><para>Another object of synthesis parameters for document, wherefrom copying is to be done</para></param>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CopyFrom([MarshalAs(UnmanagedType.Interface), In] SynthesisParamsForDocument From);
        /// <summary><para><c>SaveToFile</c> method saves synthesis parameters for document to the specified file.</para></summary>
        /// <param name='Path'><para>A file to save parameters to</para></param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void SaveToFile([MarshalAs(UnmanagedType.BStr), In] string Path);
        /// <summary><para><c>LoadFromFile</c> method loads synthesis parameters for document from the specified file.</para></summary>
        /// <param name='Path'><para>A file with synthesis parameters for document that are to be loaded</para></param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void LoadFromFile([MarshalAs(UnmanagedType.BStr), In] string Path);
        /// <summary><para>The <c>SaveToMemory</c> method saves the current state of synthesis parameters to a memory block.</para></summary>
        /// <returns><para>If successful, the method returns a handle to the memory block (of a format similar to GlobalAlloc). The caller must free the memory when it is not needed anymore. If the method fails, the return value is 0.</para></returns>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int SaveToMemory();
        /// <summary><para>The <c>LoadFromMemory</c> method restores the state of synthesis parameters from a memory block.</para></summary>
        /// <param name='HGlobal'><para>Handle to the memory block, created by SaveToMemory method</para></param>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoadFromMemory([In] int HGlobal);
        /// <summary><para><c>GetRecognizedTextFontName</c> method gets one of the names of fonts that can be assigned to recognized text .</para></summary>
        /// <param name='FontNumber'><para>Ordinal number of the font name to be returned</para></param>
        /// <returns><para>A string with name of the font.</para></returns>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string GetRecognizedTextFontName(int FontNumber);
        /// <summary><para><c>AddRecognizedTextFontName</c> method adds a new font name to the list of font names that can be assigned to recognized text.</para></summary>
        /// <param name='Value'><para>A new font name</para></param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        void AddRecognizedTextFontName([MarshalAs(UnmanagedType.BStr), In] string Value);
        /// <summary><para><c>CleanRecognizedTextFontNames</c> method clears the list of font names that can be assigned to recognized text.</para></summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CleanRecognizedTextFontNames();
    }

    /// <summary><para>The <c>ISynthesisParamsForPage</c> interface contains properties and methods for working with settings parameters of synthesis for the page.</para></summary>
    [TypeLibType((short) 4288), ComImport, Guid("1000108B-0000-1056-976E-008048D53AE3")]
    public interface ISynthesisParamsForPage {
        /// <summary><para><c>CopyFrom</c> method copies settings from another object of synthesis parameters for page.</para></summary>
        /// <param name='From'><para>Another object of synthesis parameters for page, wherefrom copying is to be done</para></param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void CopyFrom([MarshalAs(UnmanagedType.Interface), In] SynthesisParamsForPage From);
        /// <summary><para><c>SaveToFile</c> method saves synthesis parameters for page to the specified file.</para></summary>
        /// <param name='Path'><para>The path to a file to save parameters</para></param>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SaveToFile([MarshalAs(UnmanagedType.BStr), In] string Path);
        /// <summary><para><c>LoadFromFile</c> method loads synthesis parameters for page from the specified file.</para></summary>
        /// <param name='Path'><para>The path to a file with synthesis parameters for a page</para></param>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoadFromFile([MarshalAs(UnmanagedType.BStr), In] string Path);
        /// <summary><para><c>SaveToMemory</c> method saves the current state of synthesis parameters to a memory block.</para></summary>
        /// <returns><para>If successful, the method returns a handle to the memory block (of a format similar to GlobalAlloc). The caller must free the memory when it is not needed anymore. If the method fails, the return value is 0.</para></returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        int SaveToMemory();
        /// <summary><para><c>LoadFromMemory</c> method restores the state of synthesis parameters from a memory block.</para></summary>
        /// <param name='HGlobal'><para>Handle to the memory block, created by SaveToMemory method</para></param>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoadFromMemory([In] int HGlobal);
    }

    /// <summary><para>The <c>TabPosition</c> object provides properties and methods for working with some one tab position.</para></summary>
    [ComImport, TypeLibType((short) 4288), Guid("10001035-0000-1056-976E-008048D53AE3")]
    public interface ITabPosition {
        /// <summary><para>The <c>CopyFrom</c> method fills this TabPosition object from another one.</para></summary>
        /// <param name='From'><para>Reference to source TabPosition object</para></param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] TabPosition From);
    }

    /// <summary><para>The <c>TabPositions</c> object provides properties and methods for working with collection of tab positions.</para></summary>
    [ComImport, Guid("10001062-0000-1056-976E-008048D53AE3"), TypeLibType((short) 4288)]
    public interface ITabPositions {
        /// <summary><para>The <c>Item</c> method returns an item by its index in collection.</para></summary>
        /// <param name='Index'><para>zero-based index of item; must be in range [0 .. .Count - 1]</para></param>
        /// <returns><para>If succeeded, a reference to tab position object is returned. Otherwize, Nothing/null is returned.</para></returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TabPosition Item([In] int Index);
        /// <summary><para>The <c>Add</c> method adds an element to the end of the collection.</para></summary>
        /// <param name='Value'><para>The element to be added</para></param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] TabPosition Value);
        /// <summary><para>The <c>Remove</c> method removes an element at the specified position.</para></summary>
        /// <param name='Index'><para>zero-based index of item; must be in range [0 .. .Count - 1]</para></param>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Remove([In] int Index);
        /// <summary><para>The <c>RemoveAll</c> method removes all the elements in the collection.</para></summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveAll();
        /// <summary><para>The <c>CopyFrom</c> method initializes this TabPositions collection by another one.</para></summary>
        /// <param name='From'><para>A reference to the source TabPositions object</para></param>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] TabPositions From);
        /// <summary><para>The <c>CreateTabPosition</c> method creates a new TabPosition object.</para></summary>
        /// <returns><para>A reference to TabPosition object is returned if succeeded. Otherwize, NULL/Nothing is returned.</para></returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)] [return: MarshalAs(UnmanagedType.Interface)]
        TabPosition CreateTabPosition();
    }

    /// <summary><para><c>ITableAnalysisParams</c> interface contains properties and methods for specifying and retrieving parameters of automatic table recognition.</para></summary>
    [TypeLibType((short) 4288), ComImport, Guid("1000101D-0000-1056-976E-008048D53AE3")]
    public interface ITableAnalysisParams {
        /// <summary><para><c>CopyFrom</c> method copies settings parameters from another automatic table detection setting object.</para></summary>
        /// <param name='From'><para>Another automatic table recognition of parameters, wherefrom copying is to be done</para></param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] TableAnalysisParams From);
        /// <summary><para><c>SaveToFile</c> method stores automatic table detection settings to the specified file.</para></summary>
        /// <param name='Path'><para>The path to a file to save parameters</para></param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void SaveToFile([MarshalAs(UnmanagedType.BStr), In] string Path);
        /// <summary><para><c>LoadFromFile</c> method loads automatic table detection settings from the specified file.</para></summary>
        /// <param name='Path'><para>The path to a file with parameters of automatic table detection that are to be loaded</para></param>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoadFromFile([MarshalAs(UnmanagedType.BStr), In] string Path);
        /// <summary><para>The <c>SaveToMemory</c> method saves the current state of parameters of automatic table recognition to a memory block.</para></summary>
        /// <returns><para>If successful, the method returns a handle to the memory block (of a format similar to GlobalAlloc). The caller must free the memory when it is not needed anymore. If the method fails, the return value is 0.</para></returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        int SaveToMemory();
        /// <summary><para>The <c>LoadFromMemory</c> method restores the state of parameters of automatic table recognition from a memory block.</para></summary>
        /// <param name='HGlobal'><para>Handle to the memory block, created by SaveToMemory method</para></param>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoadFromMemory([In] int HGlobal);
    }

    /// <summary><para>The <c>TableBlock</c> object provides properties and methods for working with page table blocks.</para></summary>
    [TypeLibType((short) 4288), ComImport, Guid("10001008-0000-1056-976E-008048D53AE3")]
    public partial interface ITableBlock : IBlock {
        /// <summary><para>The <c>Move</c> method moves the block on (deltaX, deltaY).</para></summary>
        /// <param name='deltaX'><para>Specifies shifting along X-axis in pixels</para></param>
        /// <param name='deltaY'><para>Specifies shifting along Y-axis in pixels</para></param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void Move([In] int deltaX, [In] int deltaY);
        /// <summary><para>The <c>GetAsTextBlock</c> method returns the handle to the TextBlock object. If the block is not a TextBlock, the method returns NULL. Use IBlock::GetBlockType method to determine the block type in advance.</para></summary>
        /// <returns><para>If successful, the method returns the handle to the TextBlock object. If the block is not a TextBlock, the method returns NULL.</para></returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)]
        TextBlock GetAsTextBlock();
        /// <summary><para>The <c>GetAsBarcodeBlock</c> method returns the handle to the BarcodeBlock object. If the block is not a BarcodeBlock, the method returns NULL. Use IBlock::GetBlockType method to determine the block type in advance.</para></summary>
        /// <returns><para>If successful, the method returns the handle to the BarcodeBlock object. If the block is not a BarcodeBlock, the method returns NULL.</para></returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        BarcodeBlock GetAsBarcodeBlock();
        /// <summary><para>The <c>GetAsRasterPictureBlock</c> method returns the handle to the RasterPictureBlock object. If the block is not a RasterPictureBlock, the method returns NULL. Use IBlock::GetBlockType method to determine the block type in advance.</para></summary>
        /// <returns><para>If successful, the method returns the handle to the RasterPictureBlock object. If the block is not a RasterPictureBlock, the method returns NULL.</para></returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        RasterPictureBlock GetAsRasterPictureBlock();
        /// <summary><para>The <c>GetAsTableBlock</c> method returns the handle to the TableBlock object. If the block is not a TableBlock, the method returns NULL. Use IBlock::GetBlockType method to determine the block type in advance.</para></summary>
        /// <returns><para>If successful, the method returns the handle to the TableBlock object. If the block is not a TableBlock, the method returns NULL.</para></returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        TableBlock GetAsTableBlock();
        /// <summary><para>The <c>GetAsCheckmarkBlock</c> method returns the handle to the CheckmarkBlock object. If the block is not a CheckmarkBlock, the method returns NULL. Use IBlock::GetBlockType method to determine the block type in advance.</para></summary>
        /// <returns><para>If successful, the method returns the handle to the CheckmarkBlock object. If the block is not a CheckmarkBlock, the method returns NULL.</para></returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18)]
        CheckmarkBlock GetAsCheckmarkBlock();
        /// <summary><para>The <c>GetAsCheckmarkGroup</c> method returns the handle to the CheckmarkGroup object. If the block is not a CheckmarkGroup, the method returns NULL. Use IBlock::GetBlockType method to determine the block type in advance.</para></summary>
        /// <returns><para>If successful, the method returns the handle to the CheckmarkGroup object. If the block is not a CheckmarkGroup, the method returns NULL.</para></returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19)] [return: MarshalAs(UnmanagedType.Interface)]
        CheckmarkGroup GetAsCheckmarkGroup();
        /// <summary><para>The <c>GetAsSeparatorBlock</c> method returns the handle to the SeparatorBlock object. If the block is not a SeparatorBlock, the method returns NULL. Use IBlock::GetBlockType method to determine the block type in advance.</para></summary>
        /// <returns><para>If successful, the method returns the handle to the SeparatorBlock object. If the block is not a SeparatorBlock, the method returns NULL.</para></returns>
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        SeparatorBlock GetAsSeparatorBlock();
        /// <summary><para>The <c>GetAsSeparatorGroup</c> method returns the handle to the SeparatorGroup object. If the block is not a SeparatorGroup, the method returns NULL. Use IBlock::GetBlockType method to determine the block type in advance.</para></summary>
        /// <returns><para>If successful, the method returns the handle to the SeparatorGroup object. If the block is not a SeparatorGroup, the method returns NULL.</para></returns>
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        SeparatorGroup GetAsSeparatorGroup();
        /// <summary><para>The <c>GetAsVectorPictureBlock</c> method returns the handle to the VectorPictureBlock object. If the block is not a VectorPictureBlock, the method returns NULL. Use IBlock::GetBlockType method to determine the block type in advance.</para></summary>
        /// <returns><para>If successful, the method returns the handle to the VectorPictureBlock object. If the block is not a VectorPictureBlock, the method returns NULL.</para></returns>
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        VectorPictureBlock GetAsVectorPictureBlock();
        /// <summary><para>The <c>InitializeGrid</c> method initializes the block's grid from the given collections of horizontal/vertical split lines.</para></summary>
        /// <param name='horzSeparators'><para>Horizontal split lines.</para></param>
        /// <param name='vertSeparators'><para>Vertical split lines.</para></param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50)]
        void InitializeGrid([In, MarshalAs(UnmanagedType.Interface)] LongsCollection horzSeparators, [MarshalAs(UnmanagedType.Interface), In] LongsCollection vertSeparators);
        /// <summary><para>The <c>FindBaseCellFromPoint</c> method returns the indices of the base cell that contains the specified point.</para></summary>
        /// <param name='x'><para>The x-coordinate of the point</para></param>
        /// <param name='y'><para>The y-coordinate of the point</para></param>
        /// <param name='baseX'><para>receives the X-index of the table cell. If the point is outside the block, the returned value is -1.</para></param>
        /// <param name='baseY'><para>receives the Y-index of the table cell. If the point is outside the block, the returned value is -1.</para></param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x37)]
        void FindBaseCellFromPoint([In] int x, [In] int y, out int baseX, out int baseY);
    }

    /// <summary><para>The <c>TableCell</c> object provides properties and methods for working with one page table cell.</para></summary>
    [ComImport, TypeLibType((short) 4288), Guid("1000100C-0000-1056-976E-008048D53AE3")]
    public partial interface ITableCell {
        /// <summary><para>The <c>ChangeBlockType</c> method changes the content type of the cell</para></summary>
        /// <param name='Value'><para>new content type of the cell (set of BT_xxx constants, see <see cref='FREngine.BlockTypeEnum'/> enumeration ). You can use BT_NONE to clear the cell.</para></param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void ChangeBlockType([ComAliasName("FREngine.BlockTypeEnum"), In] BlockTypeEnum Value);
    }

    /// <summary><para>The <c>TableCells</c> object provides properties and methods for working with page table cells.</para></summary>
    [ComImport, TypeLibType((short) 4288), Guid("1000100B-0000-1056-976E-008048D53AE3")]
    public partial interface ITableCells {
        /// <summary><para>The <c>Item</c> method returns a reference to the table cell at the given index.</para></summary>
        /// <param name='Index'><para>The index of the cell.</para></param>
        /// <returns><para>If successful, a reference to the TableCell object with the given index is returned; otherwise Nothing in Visual Basic.</para></returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        TableCell Item([In] int Index);
        /// <summary><para>The <c>Merge</c> method merges cells in the specified rectangle.</para></summary>
        /// <param name='Left'><para>the x-index of the left column of the cell range.</para></param>
        /// <param name='Top'><para>the y-index of the top row of the cell range.</para></param>
        /// <param name='Right'><para>the x-index of the right column of the cell range.</para></param>
        /// <param name='Bottom'><para>the y-index of the bottom row of the cell range.</para></param>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Merge([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);
        /// <summary><para>The <c>Split</c> method splits cells in the specified range into separate cells.</para></summary>
        /// <param name='Left'><para>the x-index of the left column of the cell range.</para></param>
        /// <param name='Top'><para>the y-index of the top row of the cell range.</para></param>
        /// <param name='Right'><para>the x-index of the right column of the cell range.</para></param>
        /// <param name='Bottom'><para>the y-index of the bottom row of the cell range.</para></param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void Split([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);
        /// <summary><para>The <c>FindCellIndex</c> method returns the index of the cell that contains the specified point.</para></summary>
        /// <param name='x'><para>The x-coordinate of the point</para></param>
        /// <param name='y'><para>The y-coordinate of the point</para></param>
        /// <returns><para>If successful, the index of the cell that contains the specified point is returned; otherwise -1.</para></returns>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int FindCellIndex([In] int x, [In] int y);
    }

    /// <summary><para>The <c>TableSeparator</c> object provides properties and methods for working with one table separator.</para></summary>
    [ComImport, TypeLibType((short) 4288), Guid("1000100A-0000-1056-976E-008048D53AE3")]
    public interface ITableSeparator {
        /// <summary><para>The <c>SetType</c> method changes the type of the separator line.</para></summary>
        /// <param name='Coord'><para>Coordinate of separator; must not be negative, and must not exceed <see cref='FREngine.ITableSeparator.MaxValue'/></para></param>
        /// <param name='NewType'><para>New type of the separator line (one of the TST_xxx constants, see <see cref='FREngine.TableSeparatorTypeEnum'/> enumeration).</para></param>
        /// <param name='Count'><para>Number of consecutive lines to be changed; must be positive, and Coord + Count must not exceed <see cref='FREngine.ITableSeparator.MaxValue'/> + 1.</para></param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void SetType([In] int Coord, [ComAliasName("FREngine.TableSeparatorTypeEnum"), In] TableSeparatorTypeEnum NewType, [In] int Count = 1);
    }

    /// <summary><para>The <c>TableSeparators</c> object provides properties and methods for working with page table separators.</para></summary>
    [ComImport, Guid("10001009-0000-1056-976E-008048D53AE3"), TypeLibType((short) 4288)]
    public interface ITableSeparators {
        /// <summary><para>The <c>Item</c> method returns a reference to the separator at the given position.</para></summary>
        /// <param name='Index'><para>Separator position; must be in range [0 .. .Count - 1].</para></param>
        /// <returns><para>If successful, a reference to the TableSeparator object with the given index is returned; otherwise Nothing in Visual Basic.</para></returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] [return: MarshalAs(UnmanagedType.Interface)]
        TableSeparator Item([In] int Index);
        /// <summary><para>The <c>Add</c> method adds a new table line during analytic definition of the table.</para></summary>
        /// <param name='Position'><para>The location of the new line.</para></param>
        /// <returns><para>If successful, the method returns the index of the new line; otherwise -1.</para></returns>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Add([In] int Position);
        /// <summary><para>The <c>Remove</c> method can be applied only during analytic table definition; for defined tables, IBlock::DeleteContent method should be used.</para></summary>
        /// <param name='Index'><para>The number of the line to be deleted.</para></param>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Remove([In] int Index);
    }

    /// <summary><para>The <c>Text</c> object provides properties and methods for working with text.</para></summary>
    [ComImport, Guid("10001012-0000-1056-976E-008048D53AE3"), TypeLibType((short) 4288)]
    public partial interface IText {
        /// <summary><para>The <c>AppendEmptyParagraph</c> method appends new empty paragraph to the end of the text.</para></summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void AppendEmptyParagraph();
        /// <summary><para>The <c>Remove</c> method removes text between specified positions</para></summary>
        /// <param name='FromParagraph'><para>start paragraph index. Should be in the 0..Paragraphs.Count-1 range, inclusively.</para></param>
        /// <param name='FromPos'><para>start position. If FromParagraph is a valid index, it should be in the 0..Paragraphs(FromParagraph).Length range.</para></param>
        /// <param name='ToParagraph'><para>end paragraph index. Should be in the 0..Paragraphs.Count-1 range, inclusively.</para></param>
        /// <param name='ToPos'><para>end position. If ToParagraph is a valid index, it should be in the 0..Paragraphs(ToParagraph).Length range.</para></param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        void Remove([In] int FromParagraph, [In] int FromPos, [In] int ToParagraph, [In] int ToPos);
        /// <summary><para>The <c>RemoveAll</c> method removes text</para></summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveAll();
        /// <summary><para>The <c>GetRange</c> method returns the text between positions specified</para></summary>
        /// <param name='FromParagraph'><para>start paragraph index. Should be in the 0..Paragraphs.Count-1 range, inclusively.</para></param>
        /// <param name='FromPos'><para>start position. If FromParagraph is a valid index, it should be in the 0..Paragraphs(FromParagraph).Length range.</para></param>
        /// <param name='ToParagraph'><para>end paragraph index. Should be in the 0..Paragraphs.Count-1 range, inclusively.</para></param>
        /// <param name='ToPos'><para>end position. If ToParagraph is a valid index, it should be in the 0..Paragraphs(ToParagraph).Length range.</para></param>
        /// <returns><para>the reference to the Text object</para></returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        Text GetRange([In] int FromParagraph, [In] int FromPos, [In] int ToParagraph, [In] int ToPos);
    }
}
