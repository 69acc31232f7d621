/*
 * Checkmark states. CMCS_NotChecked is 0, so it is what default(CheckmarkCheckStateEnum) yields.
 */
namespace FREngine
{
    public enum CheckmarkCheckStateEnum
    {
        CMCS_Checked = 1,
        CMCS_Corrected = 2,
        CMCS_NotChecked = 0
    }
}
