/*
 * Names code pages as enum members with explicit int values. The values are not contiguous and are
 * not listed in numeric order, so a cast from an arbitrary int can give a value with no named
 * member; Enum.IsDefined is the way to test for one.
 */
namespace FREngine
{
    /// <summary>
    /// Every member has an explicit value, so reordering members or inserting new ones leaves the
    /// numbers that cross to the engine unchanged.
    /// </summary>
    public enum CodePageEnum
    {
        CP_Armenian = 0x138a,
        CP_Armenian_Macintosh = 0x138c,
        CP_Armenian_MSDOS = 0x138b,
        CP_Baltic = 0x4e9,
        CP_Baltic_ISO = 0x6fb2,
        CP_Baltic_MSDOS = 0x307,
        CP_Bashkir = 0x138e,
        CP_Chinese_Simpl_GB = 0x3a8,
        CP_Chinese_Simpl_Mac = 0x2718,
        /// <summary>
        /// Most values are written in hex, but this one and CP_LatinI_MSDOS are decimal. Compare
        /// them by value, not by how the literal looks.
        /// </summary>
        CP_Chinese_Trad_Big = 950,
        CP_Chinese_Trad_Mac = 0x2712,
        CP_Croatian_Macintosh = 0x2762,
        CP_Cyrillic = 0x4e3,
        CP_Cyrillic_ISO = 0x6fb3,
        CP_Cyrillic_Macintosh = 0x2717,
        CP_Cyrillic_MSDOS = 0x357,
        CP_Digits = 0x1390,
        CP_EasternEuropean = 0x4e2,
        CP_EasternEuropean_ISO = 0x6fb0,
        CP_Greek = 0x4e5,
        CP_Greek_737 = 0x2e1,
        CP_Greek_869 = 0x365,
        CP_Greek_ISO = 0x6fb5,
        CP_Greek_Macintosh = 0x2716,
        CP_Hebrew = 0x4e7,
        CP_Hebrew_ISO = 0x6fb6,
        CP_Hebrew_Macintosh = 0x2715,
        CP_Hebrew_MSDOS = 0x35e,
        CP_Icelandic_Macintosh = 0x275f,
        CP_Japan_Mac = 0x2711,
        CP_Japan_SJIS = 0x3a4,
        CP_KOI8 = 0x5182,
        CP_Korean = 0x3b5,
        CP_Korean_Johab = 0x551,
        CP_Korean_Mac = 0x2713,
        CP_Latin = 0x4e4,
        CP_Latin2_Macintosh = 0x272d,
        CP_Latin5_ISO = 0x6fb7,
        CP_LatinI_MSDOS = 850,
        CP_Latin_ISO = 0x6faf,
        CP_Mathematical = 0x138f,
        /// <summary>
        /// CP_Null is 0, so it is the default of this type and the value an unset CodePageEnum
        /// field holds.
        /// </summary>
        CP_Null = 0,
        CP_Roman_Macintosh = 0x2710,
        CP_Russian_MSDOS = 0x362,
        CP_Slavic_MSDOS = 0x354,
        CP_Tatar = 0x1388,
        CP_Tatar_MSDOS = 0x1389,
        CP_Thai = 0x36a,
        CP_Thai_Macintosh = 0x2725,
        CP_Turkish = 0x4e6,
        CP_Turkish_IBM = 0x359,
        CP_Turkish_ISO = 0x6fb1,
        CP_Turkish_Macintosh = 0x2761,
        CP_Ukrainian_Macintosh = 0x2721,
        CP_US_MSDOS = 0x1b5,
        CP_Vietnamese = 0x4ea
    }
}
