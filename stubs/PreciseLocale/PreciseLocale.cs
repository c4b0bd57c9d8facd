// Stand-in for the PreciseLocale plug-in (global namespace): the device's language, region and
// currency, read from the machine's current culture. The invariant culture has no region, so
// region and currency code are then empty.
using System.Globalization;

public static class PreciseLocale
{
    /// <summary>Language and region, e.g. "en_US" (only the language when there is no region).</summary>
    public static string GetLanguageID()
    {
        string region = GetRegion();
        return region.Length == 0 ? GetLanguage() : GetLanguage() + "_" + region;
    }

    public static string GetLanguage() => CultureInfo.CurrentCulture.TwoLetterISOLanguageName;

    public static string GetRegion() => Region()?.TwoLetterISORegionName ?? string.Empty;

    public static string GetCurrencyCode() => Region()?.ISOCurrencySymbol ?? string.Empty;

    public static string GetCurrencySymbol() => Region()?.CurrencySymbol ?? CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol;

    /// <summary>The current culture's region (a neutral culture's default one), or null for the invariant culture.</summary>
    static RegionInfo Region()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        if (culture.IsNeutralCulture) culture = CultureInfo.CreateSpecificCulture(culture.Name);
        return culture.Name.Length == 0 ? null : new RegionInfo(culture.Name);
    }
}
