namespace Jalnetro.ReadAndWrite.Licensing
{
    // None is the value of a licence that is missing or unreadable.
    public enum LicenceType { None, Single, SchoolTrial }

    public enum SingleLicenceType { None, Free, Trial, BornIndependent, workplace }

    public enum MarketPlace { None, US, UK, Workplace, EagleHouiseMarket, LTI, Sen }

    public enum Culture { None, US, Canada, English_US, Spanish_US }

    public enum ProviderType { None }

    /// <summary>The locale of the installed locale folder; uk_Locale and us_Locale are older names.</summary>
    public enum Locale { UnitedKingdom, US, Australia, ESClassic, FrenchClassic, PAK, uk_Locale = UnitedKingdom, us_Locale = US }

    public enum FEATURE
    {
        SPELLCHECKER, PREDICTION, DICTIONARY, WORDWIZARD, IMAGEDICTIONARY, HOMOPHONES, CALCULATOR, SPEECH,
        DAISY, SPEECH_MAKER, PRONOUNCE, RECOGNITION, SCREENREADER, FACTFOLDER, FACTFINDER, SCREENMASK,
        SPEECHINPUT, STUDYSKILLS, WORDCLOUD, VOICENOTE, VIDEO_TOURS, PARAGRAPH_TRANSLATOR
    }

    public enum DEFAULT_FEATURES
    {
        Features_Spelling, Features_Prediction, Features_Dictionary, Features_PictureDictionary, Features_Homophone_MS_Show,
        Feature_Homophone_MS_Hide, Feature_Homophone_Soundslike, Features_Highlighting, Features_WordWizard, Features_VerbChecker,
        Features_CalculateWindow, Features_Translator, Features_Pronounciation_Tutor, Features_SpeechInput, Features_ScreenMasking,
        Features_Screenshot, Features_PDFAloud, Features_FactMapper, Features_NoteMaker, Features_Wizard, Features_Speech_Rewind,
        Features_Speech_Forward, Features_Speech_Pause, Features_Speech_Stop, Feattures_Speech_Play, Feature_Daisy,
        Feature_SpeechMaker, Feature_Scanning, Feature_VocabularyList, Feature_VoiceNote, Feature_WordCloud
    }
}
