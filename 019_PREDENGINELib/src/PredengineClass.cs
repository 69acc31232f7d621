/*
 * Exposes a registered COM ActiveX control to managed code as a creatable class: the Guid names
 * the native component, and every method is extern with no managed body, so the runtime forwards
 * each call to the native object through the interfaces the class lists. Each member carries a
 * DispId, so late-bound callers going through IDispatch reach the same entry as early-bound
 * managed callers. Strings cross the boundary as BSTRs in both directions. Events come from the
 * source interface named in ComSourceInterfaces, whose name list is separated and ended by null
 * characters, and reach managed handlers through _DPredengineEvents_Event.
 */
namespace PREDENGINELib
{
#pragma warning disable 169
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComSourceInterfaces("PREDENGINELib._DPredengineEvents\x0000\x0000")]
  [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("01EE0CBB-F392-4D9E-972E-19832FAAD19E")]
  [ComImport]
  public partial class PredengineClass : _DPredengine, Predengine, _DPredengineEvents_Event
  {
    /// <summary>
    /// InternalCall marks that the runtime, not managed code, supplies the body, and PreserveSig
    /// asks that the signature be used exactly as declared; the same pair appears on every member
    /// below, so a new member must copy both to be dispatched the same way.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(18)]
    public extern virtual bool fileBuildNew();

    /// <summary>
    /// The triplet string is marshaled as a BSTR, and [In] makes this a one-way copy into native
    /// code, so nothing the component does to its copy flows back to the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(19)]
    public extern virtual bool fileBuildAdd([In] [MarshalAs(UnmanagedType.BStr)] string triplet);

    /// <summary>
    /// The probability is a plain 32-bit int passed by value; nothing on the managed side checks
    /// its range, so any limit is left to the native component.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(20)]
    public extern virtual bool fileBuildNewProb([In] [MarshalAs(UnmanagedType.BStr)] string triplet, int probability);

    /// <summary>
    /// The filename is passed through as a BSTR exactly as given, so whether it is relative or
    /// absolute is resolved by the native side.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(21)]
    public extern virtual bool fileBuildAndSave([In] [MarshalAs(UnmanagedType.BStr)] string filename);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(22)]
    public extern virtual void test();

    /// <summary>
    /// The result is whatever the native call returns; this class adds no checking, retry or
    /// exception around it.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(23)]
    public extern virtual bool predDo([In] [MarshalAs(UnmanagedType.BStr)] string triplet);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(24)]
    public extern virtual int predCountResults();

    /// <summary>
    /// The returned BSTR is turned into an ordinary managed string, and the marshaler releases the
    /// native copy, so the caller owns the result and need not free anything.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(25)]
    public extern virtual string predGetResult(int n);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(26)]
    public extern virtual string predGetFragment(int n);

    /// <summary>
    /// The index n is an int handed straight through; no bounds are checked here, so validating it
    /// against predCountResults is left to the native component.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(27)]
    public extern virtual int predGetContext(int n);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(28)]
    public extern virtual int predGetProb(int n);

    /// <summary>
    /// Like the other indexed getters, this reads by the int n alone and keeps no managed copy of
    /// any result set.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(29)]
    public extern virtual bool predIsUserWord(int n);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(30)]
    public extern virtual int phonGetCount();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(31)]
    public extern virtual string phonGetMapping(int n);

    /// <summary>
    /// The attributes are listed in a different order from the neighbouring getters, which has no
    /// effect; the DispId and the BSTR return marshaling work the same.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(32)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string phonGetReplace(int n);

    /// <summary>
    /// Both strings go in as separate one-way BSTRs, so the mapping and its replacement are two
    /// independent native copies.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(33)]
    public extern virtual bool phonAdd([In] [MarshalAs(UnmanagedType.BStr)] string mapping, [In] [MarshalAs(UnmanagedType.BStr)] string replacement);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(34)]
    public extern virtual bool phonDeleteMapping([In] [MarshalAs(UnmanagedType.BStr)] string mapping);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(35)]
    public extern virtual bool phonDeleteIndex(int n);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(36)]
    public extern virtual bool fileAdd([In] [MarshalAs(UnmanagedType.BStr)] string filename);

    /// <summary>
    /// Removing by index takes an int here, while the file info methods below take 16-bit shorts,
    /// so the same file number may need a cast depending on which call uses it.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(37)]
    public extern virtual bool fileRemoveByIdx(int n);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(38)]
    public extern virtual bool fileRemoveByName([In] [MarshalAs(UnmanagedType.BStr)] string filename);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(39)]
    public extern virtual int fileGetCount();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(40)]
    public extern virtual string fileGetName(int n);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(41)]
    public extern virtual bool userLearn([In] [MarshalAs(UnmanagedType.BStr)] string triplet);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(42)]
    public extern virtual bool userSave();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(43)]
    public extern virtual bool userClearAll();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(44)]
    public extern virtual bool userRemove([In] [MarshalAs(UnmanagedType.BStr)] string triplet);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(45)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string userGetInfo(int n);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(46)]
    public extern virtual bool userSetInfo(int n, [In] [MarshalAs(UnmanagedType.BStr)] string info);

    /// <summary>
    /// filenum and infonum are shorts, so only values up to 32767 fit; an int file index such as
    /// 40000 cannot be passed without wrapping, and smaller ones need an explicit cast.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(47)]
    public extern virtual bool fileSetInfo(short filenum, short infonum, [In] [MarshalAs(UnmanagedType.BStr)] string infostring);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(48)]
    public extern virtual string fileGetInfo(short filenum, short infonum);

    /// <summary>
    /// Both arguments are shorts, unlike srchIsInDatabase, which takes its result index as an int.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(49)]
    public extern virtual bool predisSource(short nResult, short nDatabase);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(50)]
    public extern virtual bool fileBuildSetInfo(short n, [In] [MarshalAs(UnmanagedType.BStr)] string info);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(51)]
    public extern virtual bool userIsValid([In] [MarshalAs(UnmanagedType.BStr)] string filename);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(52)]
    public extern virtual bool fileIsValid([In] [MarshalAs(UnmanagedType.BStr)] string filename);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(53)]
    public extern virtual bool fileRemoveAll();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(54)]
    public extern virtual void userDumpFile([In] [MarshalAs(UnmanagedType.BStr)] string filename);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(55)]
    public extern virtual void fileDebugDump(short n, [In] [MarshalAs(UnmanagedType.BStr)] string filename);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(56)]
    public extern virtual bool userFileValid();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(57)]
    public extern virtual bool fileBuildSetExclusionFile([In] [MarshalAs(UnmanagedType.BStr)] string excludeFile);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(58)]
    public extern virtual bool srchLookFor([In] [MarshalAs(UnmanagedType.BStr)] string triplet);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(59)]
    public extern virtual string srchGetResult(int n);

    /// <summary>
    /// nResult is an int while nDatabase is a short, so a database number held in an int must be
    /// cast before the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(60)]
    public extern virtual bool srchIsInDatabase(int nResult, short nDatabase);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(61)]
    public extern virtual bool srchIsUser(int nResult);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(62)]
    public extern virtual int srchCountResults();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(63)]
    public extern virtual bool fileBuildMakeExclusion([In] [MarshalAs(UnmanagedType.BStr)] string infile, [In] [MarshalAs(UnmanagedType.BStr)] string outfile);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(64)]
    public extern virtual int fileGetTotalPhrases();

    /// <summary>
    /// mapenable is a short rather than a bool, so the value is passed through to the native side
    /// without conversion.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(65)]
    public extern virtual bool phonSetMapEnable(short mapnum, short mapenable);

    /// <summary>
    /// The enable state comes back as a raw short, the same type phonSetMapEnable takes, rather
    /// than as a bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(66)]
    public extern virtual short phonGetMapEnable(short mapnum);

    /// <summary>
    /// The lookfor string is passed as a one-way BSTR, and the bool result is returned to the
    /// caller unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(67)]
    public extern virtual bool userFullSearch([In] [MarshalAs(UnmanagedType.BStr)] string lookfor);

    /// <summary>
    /// DispId -552 is the standard OLE about-box dispatch ID, which control containers invoke to
    /// show a control's about dialog.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(-552)]
    public extern virtual void AboutBox();
  }
#pragma warning restore 169
}
