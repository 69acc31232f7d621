/*
 * Language ids from 1 to 6, with 0 marking that no language is loaded.
 */
namespace AutoCorrect.Windows.Alnero
{
    public enum OgphLanguage
    {
        OGPH_LANGUAGE_NOT_LOADED = 0,
        OGPH_LANGUAGE_SV = 1,
        OGPH_LANGUAGE_EN = 2,
        OGPH_LANGUAGE_DE = 3,
        OGPH_LANGUAGE_DA = 4,
        OGPH_LANGUAGE_NB = 5,
        OGPH_LANGUAGE_NN = 6
    }
}
