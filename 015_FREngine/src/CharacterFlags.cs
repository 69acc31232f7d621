/*
 * Character flag bits: each constant is one distinct bit, so flags combine with | and are tested
 * with &. For example, Subscript | Suspicious gives 0x101.
 */
namespace FREngine
{
    public abstract class CharacterFlags
    {
        public const int CFL_LanguageID = 0x10000;
        public const int CFL_LanguageName = 0x20000;
        public const int CFL_Picture = 0x40000;
        public const int CFL_Proofed = 0x800;
        public const int CFL_Subscript = 1;
        public const int CFL_Superscript = 2;
        public const int CFL_Suspicious = 0x100;
    }
}
