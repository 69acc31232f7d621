/*
 * Checkmark shapes. CMT_Square is 0, so it is the default value of this enum type.
 */
namespace FREngine
{
    public enum CheckmarkTypeEnum
    {
        CMT_Custom = 2,
        CMT_Empty = 1,
        CMT_Square = 0
    }
}
