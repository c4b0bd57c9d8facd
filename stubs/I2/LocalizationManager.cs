// Stand-in for the I2 Localization plug-in's LocalizationManager. The language source (the
// translations) is an engine asset that is not here, so every term reads as its own key.
namespace I2.Loc
{
    public static class LocalizationManager
    {
        public static string CurrentLanguageCode { get; set; } = "en";
        public static bool IsRight2Left => false;
        public static string GetTermTranslation(string Term, bool FixForRTL = true, int maxLineLengthForRTL = 0, bool ignoreRTLnumbers = true) => Term;
    }
}
