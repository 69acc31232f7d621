/*
 * Declares scanning option enumerations in the FREngine namespace. Each TypeIdentifier attribute
 * gives a scope GUID and a type name, so the runtime can treat these enums as equivalent to the
 * interop types with the same name.
 */
using System.Runtime.InteropServices;

namespace FREngine
{
    [TypeIdentifier( "11000000-0000-1056-976E-008048D53AE3", "FREngine.ScanColorModeEnum" )]
    public enum ScanColorModeEnum
    {
        /// <summary>
        /// Each value is a distinct bit: 1, 2 and 4.
        /// </summary>
        SCM_BlackAndWhite = 1 << 0,
        SCM_Grayscale = 1 << 1,
        SCM_Color = 1 << 2
    }

    [TypeIdentifier( "11000000-0000-1056-976E-008048D53AE3", "FREngine.ScanPaperFeedModeEnum" )]
    public enum ScanPaperFeedModeEnum
    {
        SPFM_Flatbed = 1 << 0,
        SPFM_AutoFeeder = 1 << 1
    }

    [TypeIdentifier( "11000000-0000-1056-976E-008048D53AE3", "FREngine.ScanPauseModeEnum" )]
    public enum ScanPauseModeEnum
    {
        /// <summary>
        /// SPM_None is 0 and carries no bit, while the other two values are 1 and 2.
        /// </summary>
        SPM_None = 0,
        SPM_PresetDelay = 1 << 0,
        SPM_PromptForProceeding = 1 << 1
    }

    [TypeIdentifier( "11000000-0000-1056-976E-008048D53AE3", "FREngine.ScanSourceApiTypeEnum" )]
    public enum ScanSourceApiTypeEnum
    {
        /// <summary>
        /// 0 &lt;&lt; 0 is 0, so SSAT_Twain sets no bit, SSAT_Wia is 1 and SSAT_All is 2.
        /// </summary>
        SSAT_Twain = 0 << 0,
        SSAT_Wia = 1 << 0,
        SSAT_All = 1 << 1
    }

    [TypeIdentifier( "11000000-0000-1056-976E-008048D53AE3", "FREngine.ScanSourceUITypeEnum" )]
    public enum ScanSourceUITypeEnum
    {
        SSUIT_None = 0,
        SSUIT_Fine = 1 << 0,
        SSUIT_Scanner = 1 << 1,
        SSUIT_All = 1 << 2
    }

    [TypeIdentifier( "11000000-0000-1056-976E-008048D53AE3", "FREngine.ThreeStatePropertyValueEnum" )]
    public enum ThreeStatePropertyValueEnum
    {
        /// <summary>
        /// These values are implicit and sequential: Yes is 0, No is 1 and Auto is 2.
        /// </summary>
        TSPV_Yes = 0,
        TSPV_No,
        TSPV_Auto
    }
}
