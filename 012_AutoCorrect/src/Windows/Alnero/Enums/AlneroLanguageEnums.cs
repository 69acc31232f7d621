/*
 * Two language variants, GB and US; None shares GB's value 0, so the two compare equal.
 */
namespace AutoCorrect.Windows.Alnero.Enums
{
    public enum AlneroLanguageEnums
    {
        None = 0, 
        GB = 0, US = 1,
    }
}
