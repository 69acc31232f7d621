/*
 * Declares only enumerations, with no methods, fields or shared state, naming the options and
 * result codes passed to and from a document engine: code pages, languages, image and export
 * formats, layout roles, PDF and HTML settings, and scanner options. The types do not refer to one
 * another, and each member carries a short prefix repeated across its type. Many enums number
 * members implicitly from zero in declared order, so inserting or reordering a member shifts every
 * later value. Others carry explicit, non-contiguous numbers that must be kept exactly as written.
 */
namespace FREngine {
    /// <summary>
    /// Every member has an explicit, non-sequential number, so code must store and compare the
    /// number itself and cannot rely on declaration order. CP_Null is 0 and is therefore what
    /// default(_CodePageEnum) yields. Casting an arbitrary int produces a value with no name unless
    /// it appears here, and Enum.IsDefined can check that.
    /// </summary>
    public enum _CodePageEnum {
        CP_Null = 0,
        CP_Latin = 1252,
        CP_Cyrillic = 1251,
        CP_EasternEuropean = 1250,
        CP_Baltic = 1257,
        CP_Turkish = 1254,
        CP_US_MSDOS = 437,
        CP_LatinI_MSDOS = 850,
        CP_Russian_MSDOS = 866,
        CP_Baltic_MSDOS = 775,
        CP_Turkish_IBM = 857,
        CP_Slavic_MSDOS = 852,
        CP_Greek = 1253,
        CP_Greek_737 = 737,
        CP_Greek_869 = 869,
        CP_Latin_ISO = 28591,
        CP_EasternEuropean_ISO = 28592,
        CP_Turkish_ISO = 28593,
        CP_Baltic_ISO = 28594,
        CP_Cyrillic_ISO = 28595,
        CP_Greek_ISO = 28597,
        CP_KOI8 = 20866,
        /// <summary>
        /// The explicit numbers from 5000 to 5008 name every value except 5005, which no member
        /// here uses.
        /// </summary>
        CP_Tatar = 5000,
        CP_Tatar_MSDOS = 5001,
        CP_Roman_Macintosh = 10000,
        CP_Greek_Macintosh = 10006,
        CP_Cyrillic_Macintosh = 10007,
        CP_Ukrainian_Macintosh = 10017,
        CP_Latin2_Macintosh = 10029,
        CP_Icelandic_Macintosh = 10079,
        CP_Turkish_Macintosh = 10081,
        CP_Croatian_Macintosh = 10082,
        CP_Armenian = 5002,
        CP_Armenian_MSDOS = 5003,
        CP_Armenian_Macintosh = 5004,
        CP_Hebrew = 1255,
        CP_Hebrew_MSDOS = 862,
        CP_Hebrew_Macintosh = 10005,
        CP_Hebrew_ISO = 28598,
        CP_Latin5_ISO = 28599,
        CP_Cyrillic_MSDOS = 855,
        CP_Bashkir = 5006,
        CP_Chinese_Simpl_GB = 936,
        CP_Chinese_Simpl_Mac = 10008,
        CP_Chinese_Trad_Big = 950,
        CP_Chinese_Trad_Mac = 10002,
        CP_Japan_Mac = 10001,
        CP_Japan_SJIS = 932,
        CP_Korean = 949,
        CP_Korean_Johab = 1361,
        CP_Korean_Mac = 10003,
        CP_Mathematical = 5007,
        CP_Digits = 5008,
        CP_Thai = 874,
        CP_Thai_Macintosh = 10021,
        CP_Vietnamese = 1258,
    }

    /// <summary>
    /// Each value is a distinct power of two (1, 2, 4, 8, 16, 32), so modes can be combined with
    /// bitwise OR. For example, ByHorizontalLines plus ByVerticalLines is 4 | 8 = 12. The type has
    /// no [Flags] attribute, so ToString on 12 prints "12" rather than the two names. No member is
    /// 0, so default(_CorrectSkewModeEnum) names no mode.
    /// </summary>
    public enum _CorrectSkewModeEnum {
        CSM_CorrectSkewByBlackSquaresHorizontally = 1,
        CSM_CorrectSkewByBlackSquaresVertically = 2,
        CSM_CorrectSkewByHorizontalLines = 4,
        CSM_CorrectSkewByVerticalLines = 8,
        CSM_CorrectSkewByHorizontalText = 16, // 0x00000010
        CSM_CorrectSkewByVerticalText = 32, // 0x00000020
    }

    /// <summary>
    /// Implicit numbering gives DT_SystemDictionary 0 through DT_ExternalDictionary 3, and the
    /// default is the system dictionary.
    /// </summary>
    public enum _DictionaryTypeEnum {
        DT_SystemDictionary,
        DT_UserDictionary,
        DT_RegularExpression,
        DT_ExternalDictionary,
    }

    /// <summary>
    /// Numbered 0 to 3 in order. Table, Picture and Barcode take the same numbers, 1 to 3, as their
    /// counterparts in _PageElementTypeEnum, and number 0 is DET_Paragraph here but PET_Text there.
    /// </summary>
    public enum _DocumentElementTypeEnum {
        DET_Paragraph,
        DET_Table,
        DET_Picture,
        DET_Barcode,
    }

    /// <summary>
    /// Levels rise from EHL_None at 0 to EHL_AllText at 4 in declared order. Reordering them would
    /// change the number each level is stored as.
    /// </summary>
    public enum _ErrorHiliteLevelEnum {
        EHL_None,
        EHL_Scanty,
        EHL_Standard,
        EHL_Thorough,
        EHL_AllText,
    }

    /// <summary>
    /// EPF_DontSave is 0, so default(_ExportPictureFormatEnum) means no picture format. The formats
    /// run from 1 (EPF_Automatic) to 17 (EPF_JBIG2).
    /// </summary>
    public enum _ExportPictureFormatEnum {
        EPF_DontSave,
        EPF_Automatic,
        EPF_JpegColor,
        EPF_JpegGray,
        EPF_PngColor,
        EPF_PngGray,
        EPF_PngBlackWhite,
        EPF_ZipColor,
        EPF_ZipGray,
        EPF_LZWColor,
        EPF_LZWGray,
        EPF_CCITT4,
        EPF_BmpColor,
        EPF_BmpGray,
        EPF_BmpBlackWhite,
        EPF_J2KColor,
        EPF_J2KGray,
        EPF_JBIG2,
    }

    /// <summary>
    /// Implicitly numbered 0 to 11, with FREM_ImageSupport as the default value.
    /// </summary>
    public enum _FREngineModuleEnum {
        FREM_ImageSupport,
        FREM_Export,
        FREM_DocumentAnalyzer,
        FREM_Recognizer,
        FREM_RecognizerHP,
        FREM_PDF,
        FREM_FREngineProcessor,
        FREM_ChineseTraditionalPatterns,
        FREM_ChineseSimplifiedPatterns,
        FREM_JapanesePatterns,
        FREM_KoreanPatterns,
        FREM_EuropeanPatterns,
    }

    /// <summary>
    /// Eight marking kinds numbered 0 to 7, with FMT_SimpleText as the default.
    /// </summary>
    public enum _FieldMarkingTypeEnum {
        FMT_SimpleText,
        FMT_UnderlinedText,
        FMT_TextInFrame,
        FMT_GreyBoxes,
        FMT_CharBoxSeries,
        FMT_SimpleComb,
        FMT_CombInFrame,
        FMT_PartitionedFrame,
    }

    /// <summary>
    /// FEF_PDFA is 6 and sits after FEF_XML, not beside FEF_PDF at 3, so PDF-family formats do not
    /// form one numeric range. The Office formats take 7 to 9.
    /// </summary>
    public enum _FileExportFormatEnum {
        FEF_RTF,
        FEF_HTML,
        FEF_XLS,
        FEF_PDF,
        FEF_Text,
        FEF_XML,
        FEF_PDFA,
        FEF_DOCX,
        FEF_XLSX,
        FEF_PPTX,
    }

    /// <summary>
    /// FM_UseStandardFonts is 0 and FM_UseFontsFromIText is 1.
    /// </summary>
    public enum _FontModeEnum {
        FM_UseStandardFonts,
        FM_UseFontsFromIText,
    }

    /// <summary>
    /// FT_Unknown is last, at 4, not 0, so the default value of this type is FT_Serif rather than
    /// the unknown case.
    /// </summary>
    public enum _FontTypeEnum {
        FT_Serif,
        FT_SansSerif,
        FT_MonoSpace,
        FT_Decorative,
        FT_Unknown,
    }

    /// <summary>
    /// The symbols in the names are not the values. FNT_1 is 0, FNT_I_capital is 1, and
    /// FNT_AsteriskOnly is 6.
    /// </summary>
    public enum _FootnoteNumberingTypeEnum {
        FNT_1,
        FNT_I_capital,
        FNT_i_small,
        FNT_A_capital,
        FNT_a_small,
        FNT_Asterisk,
        FNT_AsteriskOnly,
    }

    /// <summary>
    /// Positions run from FPDT_TextEnd at 0 to FPDT_DocumentEnd at 3.
    /// </summary>
    public enum _FootnotePositionInDocumentTypeEnum {
        FPDT_TextEnd,
        FPDT_PageEnd,
        FPDT_SectionEnd,
        FPDT_DocumentEnd,
    }

    /// <summary>
    /// Three placements numbered 0 to 2, with FPPT_LastColumn as the default.
    /// </summary>
    public enum _FootnotePositionOnPageTypeEnum {
        FPPT_LastColumn,
        FPPT_CurrentColumn,
        FPPT_SingleColumnSection,
    }

    /// <summary>
    /// Here Margin is 0 and Page is 1, while _FrameVerticalReferenceEnum gives Page 0 and Margin 1.
    /// Converting one type to the other by number therefore swaps margin and page.
    /// </summary>
    public enum _FrameHorizontalReferenceEnum {
        FHR_Margin,
        FHR_Page,
    }

    /// <summary>
    /// FVR_Page is the default (0). Section and Paragraph, at 2 and 3, have no counterpart in the
    /// horizontal reference type.
    /// </summary>
    public enum _FrameVerticalReferenceEnum {
        FVR_Page,
        FVR_Margin,
        FVR_Section,
        FVR_Paragraph,
    }

    /// <summary>
    /// HDSM_None is 0, so the default value means no splitting. The two heading levels are 1 and 2,
    /// and HDSM_Smart is 3.
    /// </summary>
    public enum _HTMLDocumentSplittingModeEnum {
        HDSM_None,
        HDSM_Heading_1,
        HDSM_Heading_2,
        HDSM_Smart,
    }

    /// <summary>
    /// The digits in the names are not the stored values: HFM_Format32 is 0 and HFM_Format40 is 1.
    /// </summary>
    public enum _HTMLFormatModeEnum {
        HFM_Format32,
        HFM_Format40,
    }

    /// <summary>
    /// Modes are numbered 0 to 2 in declared order, with HSM_PlainText as the default.
    /// </summary>
    public enum _HTMLSynthesisModeEnum {
        HSM_PlainText,
        HSM_FormattedStream,
        HSM_FlexibleLayout,
    }

    /// <summary>
    /// HS_Unknown is 0, so an uninitialized scheme reads as unknown. The named schemes run from
    /// HS_Local at 1 to HS_Mailto at 8.
    /// </summary>
    public enum _HyperlinkSchemeEnum {
        HS_Unknown,
        HS_Local,
        HS_Ftp,
        HS_Gopher,
        HS_Http,
        HS_Https,
        HS_File,
        HS_News,
        HS_Mailto,
    }

    /// <summary>
    /// Uses the same order as _MemoryImageFormatEnum: black-and-white 0, gray 1, color 2.
    /// </summary>
    public enum _ImageColorTypeEnum {
        ICT_BlackWhite,
        ICT_Gray,
        ICT_Color,
    }

    /// <summary>
    /// IC_NoCompression is 0 and IC_Auto is 2.
    /// </summary>
    public enum _ImageCompressionEnum {
        IC_NoCompression,
        IC_Compress,
        IC_Auto,
    }

    /// <summary>
    /// Implicitly numbered 0 (IFF_UnknownFormat, the default) to 47 (IFF_Wic). TIFF variants occupy
    /// 15 to 27 and again 31 to 36, with JPEG 2000 and PDF between them, so no single range check
    /// identifies every TIFF format. Inserting a member anywhere renumbers all those after it.
    /// </summary>
    public enum _ImageFileFormatEnum {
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
        IFF_TiffGrayABBYYLossless,
        IFF_TiffColorABBYYLossless,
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
        IFF_Wic,
    }

    /// <summary>
    /// IT_Base is 0, IT_Deskewed 1 and IT_Preview 2.
    /// </summary>
    public enum _ImageTypeEnum {
        IT_Base,
        IT_Deskewed,
        IT_Preview,
    }

    /// <summary>
    /// Four categories numbered 0 to 3, with LC_CoreLanguage as the default.
    /// </summary>
    public enum _LanguageCategoryEnum {
        LC_CoreLanguage,
        LC_AdditionalLanguage,
        LC_ConstructedLanguage,
        LC_FormalLanguage,
    }

    /// <summary>
    /// LI_Null is 0 and everything else is explicit. For most regional variants, the low ten bits
    /// repeat across a language and the bits above them tell variants apart. For example,
    /// LI_GermanAustrian is 0x0C07: 0x0C07 &amp; 0x3FF = 0x07, the same as LI_GermanStandard
    /// 0x0407, and 0x0C07 &gt;&gt; 10 = 3.
    /// </summary>
    public enum _LanguageIdEnum {
        LI_Null,
        LI_EnglishUnitedStates = 1033, // 0x00000409
        LI_EnglishUnitedKingdom = 2057, // 0x00000809
        LI_EnglishAustralian = 3081, // 0x00000C09
        LI_EnglishCanadian = 4105, // 0x00001009
        LI_EnglishNewZealand = 5129, // 0x00001409
        LI_EnglishIreland = 6153, // 0x00001809
        LI_EnglishSouthAfrica = 7177, // 0x00001C09
        LI_EnglishJamaica = 8201, // 0x00002009
        LI_EnglishCaribbean = 9225, // 0x00002409
        LI_EnglishBelize = 10249, // 0x00002809
        LI_EnglishTrinidad = 11273, // 0x00002C09
        LI_Bulgarian = 1026, // 0x00000402
        LI_Czech = 1029, // 0x00000405
        LI_Danish = 1030, // 0x00000406
        LI_GermanStandard = 1031, // 0x00000407
        LI_GermanSwiss = 2055, // 0x00000807
        LI_GermanAustrian = 3079, // 0x00000C07
        LI_GermanLuxembourg = 4103, // 0x00001007
        LI_GermanLiechtenstein = 5127, // 0x00001407
        LI_Greek = 1032, // 0x00000408
        LI_SpanishTraditionalSort = 1034, // 0x0000040A
        LI_SpanishMexican = 2058, // 0x0000080A
        LI_SpanishModernSort = 3082, // 0x00000C0A
        LI_SpanishGuatemala = 4106, // 0x0000100A
        LI_SpanishCostaRica = 5130, // 0x0000140A
        LI_SpanishPanama = 6154, // 0x0000180A
        LI_SpanishDominicanRepublic = 7178, // 0x00001C0A
        LI_SpanishVenezuela = 8202, // 0x0000200A
        LI_SpanishColombia = 9226, // 0x0000240A
        LI_SpanishPeru = 10250, // 0x0000280A
        LI_SpanishArgentina = 11274, // 0x00002C0A
        LI_SpanishEcuador = 12298, // 0x0000300A
        LI_SpanishChile = 13322, // 0x0000340A
        LI_SpanishUruguay = 14346, // 0x0000380A
        LI_SpanishParaguay = 15370, // 0x00003C0A
        LI_SpanishBolivia = 16394, // 0x0000400A
        LI_SpanishElSalvador = 17418, // 0x0000440A
        LI_SpanishHonduras = 18442, // 0x0000480A
        LI_SpanishNicaragua = 19466, // 0x00004C0A
        LI_SpanishPuertoRico = 20490, // 0x0000500A
        LI_Finnish = 1035, // 0x0000040B
        LI_FrenchStandard = 1036, // 0x0000040C
        LI_FrenchBelgian = 2060, // 0x0000080C
        LI_FrenchCanadian = 3084, // 0x00000C0C
        LI_FrenchSwiss = 4108, // 0x0000100C
        LI_FrenchLuxembourg = 5132, // 0x0000140C
        LI_Hungarian = 1038, // 0x0000040E
        LI_Icelandic = 1039, // 0x0000040F
        LI_ItalianStandard = 1040, // 0x00000410
        LI_ItalianSwiss = 2064, // 0x00000810
        LI_DutchStandard = 1043, // 0x00000413
        LI_DutchBelgian = 2067, // 0x00000813
        LI_NorwegianBokmal = 1044, // 0x00000414
        LI_NorwegianNynorsk = 2068, // 0x00000814
        LI_Polish = 1045, // 0x00000415
        LI_PortugueseBrazilian = 1046, // 0x00000416
        LI_PortugueseStandard = 2070, // 0x00000816
        LI_Romanian = 1048, // 0x00000418
        LI_Russian = 1049, // 0x00000419
        LI_Croatian = 1050, // 0x0000041A
        LI_SerbianLatin = 2074, // 0x0000081A
        LI_SerbianCyrillic = 3098, // 0x00000C1A
        LI_Slovak = 1051, // 0x0000041B
        LI_Swedish = 1053, // 0x0000041D
        LI_SwedishFinland = 2077, // 0x0000081D
        LI_Turkish = 1055, // 0x0000041F
        LI_Slovenian = 1060, // 0x00000424
        LI_Afrikaans = 1078, // 0x00000436
        LI_Albanian = 1052, // 0x0000041C
        LI_Basque = 1069, // 0x0000042D
        LI_Belarusian = 1059, // 0x00000423
        LI_Catalan = 1027, // 0x00000403
        LI_Estonian = 1061, // 0x00000425
        LI_Faeroese = 1080, // 0x00000438
        LI_Indonesian = 1057, // 0x00000421
        LI_Latvian = 1062, // 0x00000426
        LI_Lithuanian = 1063, // 0x00000427
        LI_Ukrainian = 1058, // 0x00000422
        LI_Japanese = 1041, // 0x00000411
        LI_Korean = 1042, // 0x00000412
        LI_KoreanJohab = 2066, // 0x00000812
        LI_ChinesePRC = 2052, // 0x00000804
        LI_ChineseSingapore = 4100, // 0x00001004
        LI_Thai = 1054, // 0x0000041E
        LI_ChineseTaiwan = 1028, // 0x00000404
        LI_ChineseHongKong = 3076, // 0x00000C04
        LI_Vietnamese = 1066, // 0x0000042A
        LI_Hebrew = 1037, // 0x0000040D
        LI_Macedonian = 1071, // 0x0000042F
        LI_Swahili = 1089, // 0x00000441
        LI_Tatar = 1092, // 0x00000444
        /// <summary>
        /// The explicit numbers 1536 to 1655 are not all taken: 1549 to 1551, 1555, 1596, 1597,
        /// 1603, 1617, 1653 and 1654 name no member. Casting such a number gives an unnamed value.
        /// </summary>
        LI_Irish = 1552, // 0x00000610
        LI_Tagalog = 1553, // 0x00000611
        LI_User = 1554, // 0x00000612
        LI_MalayMalaysian = 1086, // 0x0000043E
        LI_MalayBruneiDarussalam = 2110, // 0x0000083E
        LI_Maori = 1064, // 0x00000428
        LI_RomanianMoldavia = 2072, // 0x00000818
        LI_RhaetoRomanic = 1047, // 0x00000417
        LI_Breton = 1536, // 0x00000600
        LI_Esperanto = 1537, // 0x00000601
        LI_Fijian = 1538, // 0x00000602
        LI_Hawaiian = 1539, // 0x00000603
        LI_Latin = 1540, // 0x00000604
        LI_Provencal = 1541, // 0x00000605
        LI_Samoan = 1542, // 0x00000606
        LI_Welsh = 1543, // 0x00000607
        LI_Chechen = 1544, // 0x00000608
        LI_CrimeanTatar = 1546, // 0x0000060A
        LI_Mongol = 1104, // 0x00000450
        LI_Ossetic = 1547, // 0x0000060B
        LI_Kabardian = 1548, // 0x0000060C
        LI_Yiddish = 1085, // 0x0000043D
        LI_ArmenianEastern = 1067, // 0x0000042B
        /// <summary>
        /// This value and several below set bit 15 (0x8000 and up, above 32767). They fit the int
        /// underlying type, but would turn negative if narrowed to a signed 16-bit value.
        /// </summary>
        LI_ArmenianWestern = 32811, // 0x0000802B
        LI_ArmenianGrabar = 33835, // 0x0000842B
        LI_GermanNewSpelling = 32775, // 0x00008007
        LI_RussianOldSpelling = 32793, // 0x00008019
        LI_AzeriCyrillic = 2092, // 0x0000082C
        LI_AzeriLatin = 1068, // 0x0000042C
        LI_ChineseMacau = 5124, // 0x00001404
        LI_EnglishPhilippines = 13321, // 0x00003409
        LI_EnglishZimbabwe = 12297, // 0x00003009
        LI_FrenchMonaco = 6156, // 0x0000180C
        LI_GaelicScottish = 1084, // 0x0000043C
        LI_Kazakh = 1087, // 0x0000043F
        LI_Lappish = 1083, // 0x0000043B
        LI_LithuanianClassic = 2087, // 0x00000827
        LI_Maltese = 1082, // 0x0000043A
        LI_RussianMoldavia = 2073, // 0x00000819
        LI_Sorbian = 1070, // 0x0000042E
        LI_Tswana = 1074, // 0x00000432
        LI_UzbekCyrillic = 2115, // 0x00000843
        LI_UzbekLatin = 1091, // 0x00000443
        LI_Xhosa = 1076, // 0x00000434
        LI_Zulu = 1077, // 0x00000435
        LI_Abkhaz = 1556, // 0x00000614
        LI_Adyghe = 1557, // 0x00000615
        LI_Awar = 1558, // 0x00000616
        LI_Agul = 1559, // 0x00000617
        LI_Altaic = 1545, // 0x00000609
        LI_Aymara = 1560, // 0x00000618
        LI_Bashkir = 1561, // 0x00000619
        LI_Bemba = 1562, // 0x0000061A
        LI_Blackfoot = 1563, // 0x0000061B
        LI_Bugotu = 1564, // 0x0000061C
        LI_Buryat = 1565, // 0x0000061D
        LI_Chamorro = 1566, // 0x0000061E
        LI_Chukcha = 1567, // 0x0000061F
        LI_Chuvash = 1568, // 0x00000620
        LI_Corsican = 1569, // 0x00000621
        LI_Crow = 1570, // 0x00000622
        LI_Dargwa = 1571, // 0x00000623
        LI_Dungan = 1572, // 0x00000624
        LI_EskimoCyrillic = 1573, // 0x00000625
        LI_Even = 1574, // 0x00000626
        LI_Evenki = 1575, // 0x00000627
        LI_Frisian = 1576, // 0x00000628
        LI_Friulian = 1577, // 0x00000629
        LI_Gagauz = 1578, // 0x0000062A
        LI_Galician = 1579, // 0x0000062B
        LI_Ganda = 1580, // 0x0000062C
        LI_EskimoLatin = 1581, // 0x0000062D
        LI_Guarani = 1582, // 0x0000062E
        LI_Hani = 1583, // 0x0000062F
        LI_Ido = 1584, // 0x00000630
        LI_Ingush = 1585, // 0x00000631
        LI_Interlingua = 1586, // 0x00000632
        LI_Kalmyk = 1587, // 0x00000633
        LI_Karakalpak = 1588, // 0x00000634
        LI_KarachayBalkar = 1589, // 0x00000635
        LI_Kasub = 1590, // 0x00000636
        LI_Kawa = 1591, // 0x00000637
        LI_Khakas = 1592, // 0x00000638
        LI_Khanty = 1593, // 0x00000639
        LI_Kikuyu = 1594, // 0x0000063A
        LI_Kirgiz = 1595, // 0x0000063B
        LI_Kongo = 1598, // 0x0000063E
        LI_Koryak = 1599, // 0x0000063F
        LI_Kpelle = 1600, // 0x00000640
        LI_Kumyk = 1601, // 0x00000641
        LI_Kurdish = 1602, // 0x00000642
        LI_Lak = 1604, // 0x00000644
        LI_Lezgin = 1605, // 0x00000645
        LI_Luba = 1606, // 0x00000646
        LI_Malagasy = 1607, // 0x00000647
        LI_Malinke = 1608, // 0x00000648
        LI_Mansi = 1609, // 0x00000649
        LI_Mari = 1610, // 0x0000064A
        LI_Maya = 1611, // 0x0000064B
        LI_Miao = 1612, // 0x0000064C
        LI_Minankabaw = 1613, // 0x0000064D
        LI_Mohawk = 1614, // 0x0000064E
        LI_Mordvin = 1615, // 0x0000064F
        LI_Nahuatl = 1616, // 0x00000650
        LI_Nenets = 1618, // 0x00000652
        LI_Nivkh = 1619, // 0x00000653
        LI_Nogay = 1620, // 0x00000654
        LI_Nyanja = 1621, // 0x00000655
        LI_Occidental = 1622, // 0x00000656
        LI_Ojibway = 1623, // 0x00000657
        LI_Papiamento = 1624, // 0x00000658
        LI_PidginEnglish = 1625, // 0x00000659
        LI_Quechua = 1626, // 0x0000065A
        LI_Romany = 1627, // 0x0000065B
        LI_Ruanda = 1628, // 0x0000065C
        LI_Rundi = 1629, // 0x0000065D
        LI_Selkup = 1630, // 0x0000065E
        LI_Shona = 1631, // 0x0000065F
        LI_Sioux = 1632, // 0x00000660
        LI_Somali = 1633, // 0x00000661
        LI_Sotho = 1634, // 0x00000662
        LI_Sunda = 1635, // 0x00000663
        LI_Swazi = 1636, // 0x00000664
        LI_Tabassaran = 1637, // 0x00000665
        LI_Tajik = 1638, // 0x00000666
        LI_Tahitian = 1639, // 0x00000667
        LI_Tinpo = 1640, // 0x00000668
        LI_Tongan = 1641, // 0x00000669
        LI_Tun = 1642, // 0x0000066A
        LI_Turkmen = 1643, // 0x0000066B
        LI_Tuvin = 1644, // 0x0000066C
        LI_Udmurt = 1645, // 0x0000066D
        LI_UighurCyrillic = 1646, // 0x0000066E
        LI_Visayan = 1648, // 0x00000670
        LI_Wolof = 1649, // 0x00000671
        LI_Yakut = 1650, // 0x00000672
        LI_Zapotec = 1651, // 0x00000673
        LI_Hausa = 1652, // 0x00000674
        /// <summary>
        /// These keep the low bits of their base language with higher bits set. For example,
        /// LI_OldEnglish 0x8009 &amp; 0x3FF = 0x09, the same as LI_EnglishUnitedStates 0x0409.
        /// </summary>
        LI_OldEnglish = 32777, // 0x00008009
        LI_OldGerman = 33799, // 0x00008407
        LI_OldFrench = 32780, // 0x0000800C
        LI_OldItalian = 32784, // 0x00008010
        LI_OldSpanish = 32778, // 0x0000800A
        LI_EnglishLaw = 35849, // 0x00008C09
        LI_GermanLaw = 34823, // 0x00008807
        LI_GermanNewSpellingLaw = 35847, // 0x00008C07
        LI_EnglishMedical = 33801, // 0x00008409
        LI_GermanMedical = 36871, // 0x00009007
        LI_GermanNewSpellingMedical = 37895, // 0x00009407
        LI_UighurLatin = 1647, // 0x0000066F
        LI_LatvianGothic = 1655, // 0x00000677
    }

    /// <summary>
    /// Counters are numbered 0 to 3 in declared order.
    /// </summary>
    public enum _LicenseCounterTypeEnum {
        LCT_Pages,
        LCT_Characters,
        LCT_FineReaderXIXPages,
        LCT_FineReaderXIXCharacters,
    }

    /// <summary>
    /// Uses the same numbering as _ImageColorTypeEnum (0 black-and-white, 1 gray, 2 color), but it
    /// is a separate type, so moving a value between them needs a cast.
    /// </summary>
    public enum _MemoryImageFormatEnum {
        MIF_BlackAndWhite,
        MIF_Gray,
        MIF_Color,
    }

    /// <summary>
    /// Implicit numbering gives ML_English 0 through ML_Swedish 9. After that come explicit jumps,
    /// so 10 to 13, 19, 21, 22, 25, 26 and 28 to 62 name no language.
    /// </summary>
    public enum _MessagesLanguageEnum {
        ML_English,
        ML_Russian,
        ML_German,
        ML_French,
        ML_Ukrainian,
        ML_Spanish,
        ML_Italian,
        ML_DutchStandard,
        ML_Danish,
        ML_Swedish,
        /// <summary>
        /// Members after an explicit value continue from it: Polish 15, Czech 16, Hungarian 17,
        /// Lithuanian 18, then Estonian jumps to 20.
        /// </summary>
        ML_Slovak = 14, // 0x0000000E
        ML_Polish,
        ML_Czech,
        ML_Hungarian,
        ML_Lithuanian,
        ML_Estonian = 20, // 0x00000014
        ML_Bulgarian = 23, // 0x00000017
        ML_Turkish = 24, // 0x00000018
        ML_PortugueseBrazilian = 27, // 0x0000001B
        ML_Korean = 63, // 0x0000003F
        ML_ChinesePRC = 64, // 0x00000040
        ML_ChineseTaiwan = 65, // 0x00000041
    }

    /// <summary>
    /// MDM_Auto is 0 and is the default. Modes that force a choice are 1 and 2.
    /// </summary>
    public enum _MonospaceDetectionModeEnum {
        MDM_Auto,
        MDM_NotMonospace,
        MDM_Monospace,
    }

    /// <summary>
    /// MPM_Sequential is 0, so the default value runs without parallelism. MPM_Parallel is 2.
    /// </summary>
    public enum _MultiProcessingModeEnum {
        MPM_Sequential,
        MPM_Auto,
        MPM_Parallel,
    }

    /// <summary>
    /// Implicit numbering from NS_None at 0 reaches NS_Bullet at 24, so the explicit 25 on
    /// NS_Ganada matches what counting would give. Adding a member right after NS_Bullet would also
    /// get 25 and duplicate NS_Ganada's value.
    /// </summary>
    public enum _NumberingStyleEnum {
        NS_None = 0,
        NS_Decimal,
        NS_UpperRoman,
        NS_LowerRoman,
        NS_UpperLetter,
        NS_LowerLetter,
        NS_Ordinal,
        NS_CardinalText,
        NS_OrdinalText,
        NS_Hex,
        NS_Chicago,
        NS_IdeographDigital,
        NS_JapaneseCounting,
        NS_Aiueo,
        NS_Iroha,
        NS_DecimalFullWidth,
        NS_DecimalHalfWidth,
        NS_JapaneseLegal,
        NS_JapaneseDigitalTenThousand,
        NS_DecimalEnclosedCircle,
        NS_DecimalFullWidth2,
        NS_AiueoFullWidth,
        NS_IrohaFullWidth,
        NS_DecimalZero,
        NS_Bullet,
        /// <summary>
        /// Counting resumes here, so NS_Chosung is 26, NS_ApplicationDefined is 41 and
        /// NS_VietnameseCounting is 57.
        /// </summary>
        NS_Ganada = 25, // 0x00000019
        NS_Chosung,
        NS_DecimalEnclosedFullstop,
        NS_DecimalEnclosedParen,
        NS_DecimalEnclosedCircleChinese,
        NS_IdeographEnclosedCircle,
        NS_IdeographTraditional,
        NS_IdeographZodiac,
        NS_IdeographZodiacTraditional,
        NS_TaiwaneseCounting,
        NS_IdeographLegalTraditional,
        NS_TaiwaneseCountingThousand,
        NS_TaiwaneseDigital,
        NS_ChineseCounting,
        NS_ChineseLegalSimplified,
        NS_ChineseCountingThousand,
        NS_ApplicationDefined,
        NS_KoreanDigital,
        NS_KoreanCounting,
        NS_KoreanLegal,
        NS_KoreanDigital2,
        NS_Hebrew1,
        NS_ArabicAlpha,
        NS_Hebrew2,
        NS_ArabicAbjad,
        NS_HindiVowels,
        NS_HindiConsonants,
        NS_HindiNumbers,
        NS_HindiCounting,
        NS_ThaiLetters,
        NS_ThaiNumbers,
        NS_ThaiCounting,
        NS_VietnameseCounting,
        NS_NumberInDash,
        /// <summary>
        /// The last two values are NS_RussianLower 59 and NS_RussianUpper 60.
        /// </summary>
        NS_RussianLower,
        NS_RussianUpper,
    }

    /// <summary>
    /// OC_Red is 0 and OC_Yellow is 3.
    /// </summary>
    public enum _ObjectsColorEnum {
        OC_Red,
        OC_Green,
        OC_Blue,
        OC_Yellow,
    }

    /// <summary>
    /// OT_Full is 0, OT_Background 1 and OT_Stamp 2.
    /// </summary>
    public enum _ObjectsTypeEnum {
        OT_Full,
        OT_Background,
        OT_Stamp,
    }

    /// <summary>
    /// Modes are numbered 0 to 2 from fastest-named to thorough-named, with ODM_Fast as the
    /// default.
    /// </summary>
    public enum _OrientationDetectionModeEnum {
        ODM_Fast,
        ODM_Normal,
        ODM_Thorough,
    }

    /// <summary>
    /// The PCM_ prefix is also used by _PDFColorityModeEnum, where PCM_KeepColority is also 0. The
    /// two are separate types, so names must be qualified by type and their values are not
    /// interchangeable without a cast.
    /// </summary>
    public enum _PDFAComplianceModeEnum {
        PCM_None,
        PCM_Pdfa_1b,
        PCM_Pdfa_1a,
    }

    /// <summary>
    /// PCM_KeepColority is 0 and is the default. PCM_ForceToGray is 1.
    /// </summary>
    public enum _PDFColorityModeEnum {
        PCM_KeepColority,
        PCM_ForceToGray,
    }

    /// <summary>
    /// Shares the PEM_ prefix with _ParagraphExtractionModeEnum, and PEM_TextWithPictures and
    /// PEM_NormalExtraction are both 0. PEM_ImageOnly is 3.
    /// </summary>
    public enum _PDFExportModeEnum {
        PEM_TextWithPictures,
        PEM_TextOnImage,
        PEM_ImageOnText,
        PEM_ImageOnly,
    }

    /// <summary>
    /// Scenarios are numbered 0 to 3, with PES_MaxQuality as the default.
    /// </summary>
    public enum _PDFExportScenarioEnum {
        PES_MaxQuality,
        PES_Balanced,
        PES_MinSize,
        PES_MaxSpeed,
    }

    /// <summary>
    /// Each value equals the key length in bytes, that is, the bit count in the name divided by 8.
    /// For example, 40 / 8 = 5 and 128 / 8 = 16. Steps are one byte, and nothing below 5 is named,
    /// so default(_PDFKeyLengthEnum), which is 0, names no length.
    /// </summary>
    public enum _PDFKeyLengthEnum {
        PDFKL_40Bit = 5,
        PDFKL_48Bit = 6,
        PDFKL_56Bit = 7,
        PDFKL_64Bit = 8,
        PDFKL_72Bit = 9,
        PDFKL_80Bit = 10, // 0x0000000A
        PDFKL_88Bit = 11, // 0x0000000B
        PDFKL_96Bit = 12, // 0x0000000C
        PDFKL_104Bit = 13, // 0x0000000D
        PDFKL_112Bit = 14, // 0x0000000E
        PDFKL_120Bit = 15, // 0x0000000F
        PDFKL_128Bit = 16, // 0x00000010
    }

    /// <summary>
    /// PMRC_Custom is last, at 3, after the three preset levels at 0 to 2.
    /// </summary>
    public enum _PDFMRCCompressionLevelEnum {
        PMRC_LowCompression,
        PMRC_AvgCompression,
        PMRC_MaxCompression,
        PMRC_Custom,
    }

    /// <summary>
    /// MRC_Auto is 0 and is the default. MRC_Disable is 2.
    /// </summary>
    public enum _PDFMRCModeEnum {
        MRC_Auto,
        MRC_Always,
        MRC_Disable,
    }

    /// <summary>
    /// PRT_Desired is 0 and PRT_Source is 2.
    /// </summary>
    public enum _PDFResolutionTypeEnum {
        PRT_Desired,
        PRT_Exact,
        PRT_Source,
    }

    /// <summary>
    /// Each explicit value is the minor version number in the name, for example PVN_Version15 = 5.
    /// PVN_Auto is 1, and 0 and 2 name no member, so default(_PDFVersionEnum) is not a named
    /// version.
    /// </summary>
    public enum _PDFVersionEnum {
        PVN_Auto = 1,
        PVN_Version13 = 3,
        PVN_Version14 = 4,
        PVN_Version15 = 5,
        PVN_Version16 = 6,
        PVN_Version17 = 7,
    }

    /// <summary>
    /// Roles are implicitly numbered 0 (PBSR_Unclassified, the default) to 10
    /// (PBSR_IncutBorderBox).
    /// </summary>
    public enum _PageBlackSeparatorRoleEnum {
        PBSR_Unclassified,
        PBSR_TablePart,
        PBSR_PicturePart,
        PBSR_TextPart,
        PBSR_RunningTitle,
        PBSR_FootNote,
        PBSR_Incut,
        PBSR_InterColumn,
        PBSR_InterSection,
        PBSR_ParagraphBorderBox,
        PBSR_IncutBorderBox,
    }

    /// <summary>
    /// PBST_Solid is 0 and PBST_Dotted is 1.
    /// </summary>
    public enum _PageBlackSeparatorTypeEnum {
        PBST_Solid,
        PBST_Dotted,
    }

    /// <summary>
    /// The same 0 to 3 order as _DocumentElementTypeEnum, with text in place of paragraph at 0.
    /// </summary>
    public enum _PageElementTypeEnum {
        PET_Text,
        PET_Table,
        PET_Picture,
        PET_Barcode,
    }

    /// <summary>
    /// PFP_Auto is last, at 2, so the default value keeps pages in memory.
    /// </summary>
    public enum _PageFlushingPolicyEnum {
        PFP_KeepInMemory,
        PFP_FlushToDisk,
        PFP_Auto,
    }

    /// <summary>
    /// Stages are numbered 0 to 5 in declared order, from PPS_Open to PPS_UserUpdate.
    /// </summary>
    public enum _PageProcessingStageEnum {
        PPS_Open,
        PPS_Analysis,
        PPS_Recognition,
        PPS_Synthesis,
        PPS_Export,
        PPS_UserUpdate,
    }

    /// <summary>
    /// PSD_NoSplit is 2, not 0, so the default value is a horizontal split.
    /// </summary>
    public enum _PageSplitDirectionEnum {
        PSD_HorizontalSplit,
        PSD_VerticalSplit,
        PSD_NoSplit,
    }

    /// <summary>
    /// Here Center is 1 and Right is 2, while _ParagraphTabAlignmentEnum uses Right 1 and Center 2.
    /// Converting between them by number swaps center and right.
    /// </summary>
    public enum _ParagraphAlignmentEnum {
        PA_Left,
        PA_Center,
        PA_Right,
        PA_Justify,
    }

    /// <summary>
    /// PEM_NormalExtraction is 0. The two single-line modes are 2 and 3.
    /// </summary>
    public enum _ParagraphExtractionModeEnum {
        PEM_NormalExtraction,
        PEM_RoughExtraction,
        PEM_SingleLineParagraphsWithSpaceFormatting,
        PEM_SingleLineParagraphsWithWordSeparationOnly,
    }

    /// <summary>
    /// Roles are implicitly numbered 0 (PR_Text) to 12 (PR_Barcode). PR_Barcode comes after
    /// PR_Garbage and PR_Other, so inserting a role earlier renumbers it.
    /// </summary>
    public enum _ParagraphRoleEnum {
        PR_Text,
        PR_TableText,
        PR_Heading,
        PR_TableHeading,
        PR_PictureCaption,
        PR_TableCaption,
        PR_TableOfContents,
        PR_Footnote,
        PR_Endnote,
        PR_RunningTitle,
        PR_Garbage,
        PR_Other,
        PR_Barcode,
    }

    /// <summary>
    /// PTA_Left is 0, PTA_Right is 1 and PTA_Center is 2.
    /// </summary>
    public enum _ParagraphTabAlignmentEnum {
        PTA_Left,
        PTA_Right,
        PTA_Center,
    }

    /// <summary>
    /// POM_Auto is last, at 2, so the default value is portrait.
    /// </summary>
    public enum _RTFPageOrientationEnum {
        POM_Portrait,
        POM_Landscape,
        POM_Auto,
    }

    /// <summary>
    /// PSM_Unknown is 0 and is the default. The real modes run from 1 to 5.
    /// </summary>
    public enum _RTFPageSynthesisModeEnum {
        PSM_Unknown,
        PSM_RTFPlainText,
        PSM_RTFFormatParagraphs,
        PSM_RTFColumns,
        PSM_RTFExactCopy,
        PSM_RTFEditableCopy,
    }

    /// <summary>
    /// TRT_Unknown is 0, lines-based 1 and columns-based 2.
    /// </summary>
    public enum _ReadingTypeEnum {
        TRT_Unknown,
        TRT_LinesBased,
        TRT_ColumnsBased,
    }

    /// <summary>
    /// RT_UnknownRotation is explicitly -1, and counting continues from it, so RT_NoRotation is 0
    /// and is the default. Clockwise is 1, Counterclockwise 2 and Upsidedown 3.
    /// </summary>
    public enum _RotationTypeEnum {
        RT_UnknownRotation = -1,
        RT_NoRotation,
        RT_Clockwise,
        RT_Counterclockwise,
        RT_Upsidedown,
    }

    /// <summary>
    /// RTM_WriteAsNative is 0 and RTM_DontWrite is 2.
    /// </summary>
    public enum _RunningTitleModeEnum {
        RTM_WriteAsNative,
        RTM_WriteAsText,
        RTM_DontWrite,
    }

    /// <summary>
    /// Sources are numbered 0 to 2, with SBC_Fine as the default.
    /// </summary>
    public enum _ScanBrightnessControlEnum {
        SBC_Fine,
        SBC_Scanner,
        SBC_Manual,
    }

    /// <summary>
    /// SOIT_None is 0, so the default value selects no options interface.
    /// </summary>
    public enum _ScanOptionsInterfaceTypeEnum {
        SOIT_None,
        SOIT_Twain,
        SOIT_Fine,
    }

    /// <summary>
    /// The value times 90 gives the angle in the name. For example, SPRA_Rotation270 is 3, and 3 ×
    /// 90 = 270.
    /// </summary>
    public enum _ScanPageRotationAngleEnum {
        SPRA_Rotation0,
        SPRA_Rotation90,
        SPRA_Rotation180,
        SPRA_Rotation270,
    }

    /// <summary>
    /// Implicit numbering runs from SPS_None at 0 to SPS_EnvelopeMonarch at 41. A size added before
    /// SPS_Custom would take 42 without disturbing the explicit custom value.
    /// </summary>
    public enum _ScanPaperSizeEnum {
        SPS_None,
        SPS_Tabloid,
        SPS_Fanfold,
        SPS_Legal,
        SPS_Folio,
        SPS_Letter,
        SPS_Slide,
        SPS_Executive,
        SPS_Statement,
        SPS_GermanLegalFanfold,
        SPS_GermanFanfold,
        SPS_A0,
        SPS_A1,
        SPS_A2,
        SPS_A3,
        SPS_A4,
        SPS_A5,
        SPS_B1_ISO,
        SPS_B2_ISO,
        SPS_B3_ISO,
        SPS_B4_ISO,
        SPS_B5_ISO,
        SPS_B6_ISO,
        SPS_B4_JIS,
        SPS_B5_JIS,
        SPS_B6_JIS,
        SPS_C3,
        SPS_C4,
        SPS_C5,
        SPS_C6,
        SPS_RA2,
        SPS_RA3,
        SPS_RA4,
        SPS_QUARTO,
        SPS_DL,
        SPS_Envelope14,
        SPS_Envelope12,
        SPS_Envelope11,
        SPS_Envelope10,
        SPS_Envelope9,
        SPS_EnvelopeCheck,
        SPS_EnvelopeMonarch,
        /// <summary>
        /// 65535 is the largest unsigned 16-bit value and sits far above the implicit range, so it
        /// stays fixed however many sizes are added before it.
        /// </summary>
        SPS_Custom = 65535, // 0x0000FFFF
    }
}
