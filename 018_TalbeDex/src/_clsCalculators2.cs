namespace TalbeDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    // The Guid attribute sets the IID for this COM interface.
    [Guid("8FC3238E-84C3-4C08-8036-04A032CDF9E3")]
    [TypeLibType(4304)]
    [ComImport]
    public interface _clsCalculators2
    {
        // Methods: 

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void ShowSciCalc([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strStartingText);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030001)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void ShowSimpCalc([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strStartingText);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003000b)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string Evaluate([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strEvalMe);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003000c)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void Secure([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strPassword);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003000d)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setProductName([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strName);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string ProductName();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003000f)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setIconSetPath([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strPath);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030010)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string IconSetPath();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030011)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSciShowAudit([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030012)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SciShowAudit();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030013)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSciNumberSystem([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030014)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SciNumberSystem();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030015)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSciTrigType([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030016)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SciTrigType();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030017)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSciForeColor([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030018)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SciForeColor();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030019)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSciBackColor([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003001a)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SciBackColor();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003001b)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSciSpeechMouse([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003001c)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SciSpeechMouse();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003001d)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSciSpeechClick([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003001e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SciSpeechClick();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003001f)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSciAudibleClick([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030020)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SciAudibleClick();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030021)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setStandard([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030022)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string Standard();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030023)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSciHeight([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030024)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SciHeight();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030025)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSciWidth([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030026)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SciWidth();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030027)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSciNumberColor([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030028)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SciNumberColor();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030029)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSciOperatorColor([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003002a)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SciOperatorColor();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003002b)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSciFunctionColor([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003002c)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SciFunctionColor();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003002d)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSmpSize([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003002e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SmpSize();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003002f)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSmpShowAudit([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030030)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SmpShowAudit();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030031)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSmpBackColor([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030032)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SmpBackColor();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030033)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSmpForeColor([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030034)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SmpForeColor();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030035)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSmpFontName([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030036)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SmpFontName();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030037)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSmpFontSize([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030038)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SmpFontSize();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030039)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSmpFontBold([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003003a)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SmpFontBold();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003003b)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSmpFontItalic([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003003c)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SmpFontItalic();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003003d)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSmpWidth([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003003e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SmpWidth();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003003f)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSmpSpeechMouse([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030040)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SmpSpeechMouse();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030041)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSmpSpeechClick([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030042)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SmpSpeechClick();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030043)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSmpAudibleClick([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030044)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SmpAudibleClick();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030045)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSmpSpeechConfirm([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030046)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SmpSpeechConfirm();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030047)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSmpDecimalPlaces([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030048)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SmpDecimalPlaces();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030049)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSmpNumberColor([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003004a)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SmpNumberColor();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003004b)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setSmpOperatorColor([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003004c)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string SmpOperatorColor();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003004d)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setUserDataPath([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003004e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string UserDataPath();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x6003004f)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void setStartWavPath([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strValue);

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030050)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        string StartWavPath();

        // The DispId attribute sets the DISPID for the method.
        [DispId(0x60030051)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        // This method uses an HRESULT/exceptions error handling scheme.
        void Dispose();
    }
}
