/*
 * The competitions of a season and their ids: leagues "E_1" (country letter, tier), play-offs
 * "E_2_P", cups "E_C1".."E_C4", "F_C1", "G_C1", "I_C1", "S_C1", the Champions League "UEFA_1" (32
 * entries, eight groups of four taken in entry order: group 1 is entries 0-3) and the Europa League
 * "UEFA_2", and friendlies "F". It holds the League of each country and tier, the European
 * entries, and the names shown for each id (the user's renames first).
 */
using System;
using System.Collections.Generic;
using I2.Loc;

public static class CompetitionManager
{
    /// <summary>A club's place in a Champions League group: the club and its group record.</summary>
    public class CupEntry
    {
        public Club _club;
        public LeagueInfo _info = new LeagueInfo();
    }

    // The league of each league id ("E_1"); filled when the leagues are set up.
    private static Dictionary<string, League> _leagues = new Dictionary<string, League>();
    // This season's Champions League entries in group order, and the Europa League entries.
    private static List<CupEntry> _championsLeagueEntries = new List<CupEntry>();
    private static List<Club> _europaEntries = new List<Club>();

    /// <summary>The league id of a country's tier, e.g. England tier 1 is "E_1".</summary>
    public static string GetLeagueID(Country country, int tier)
    {
        return country.ToString()[0] + "_" + tier;
    }

    /// <summary>The id of a country's cup number n (1-based), e.g. England's first cup is "E_C1".</summary>
    public static string GetCupID(Country country, int cup)
    {
        return country.ToString()[0] + "_C" + cup;
    }

    /// <summary>How many league tiers the country has; 0 for a country without leagues.</summary>
    public static int GetLeagueCountForCountry(Country country)
    {
        switch (country)
        {
            case Country.England: return 5;
            case Country.France: return 2;
            case Country.Germany: return 3;
            case Country.Italy: return 3;
            case Country.Spain: return 3;
            default: return 0;
        }
    }

    /// <summary>How many cups the country has; 0 for a country without cups.</summary>
    public static int GetCupCountForCountry(Country country)
    {
        switch (country)
        {
            case Country.England: return 4;
            case Country.France:
            case Country.Germany:
            case Country.Italy:
            case Country.Spain:
                return 1;
            default: return 0;
        }
    }

    /// <summary>The league of a country's tier, null when there is none.</summary>
    public static League GetLeague(Country country, int tier)
    {
        return GetLeagueByID(GetLeagueID(country, tier));
    }

    /// <summary>The league with this id ("E_1"), null when there is none.</summary>
    public static League GetLeagueByID(string id)
    {
        League league;
        if (id != null && _leagues.TryGetValue(id, out league))
        {
            return league;
        }
        return null;
    }

    /// <summary>
    /// The name shown for a competition id: the user's rename when there is one, else the
    /// competition's own name; string.Empty for an id that names no competition.
    /// </summary>
    public static string GetCompetitionName(string id)
    {
        if (string.IsNullOrEmpty(id))
        {
            return string.Empty;
        }

        User user = DataManager.Instance != null ? DataManager.Instance.CurrentUser : null;
        if (user != null && user.CompetitionNameEdits != null && user.CompetitionNameEdits.ContainsKey(id))
        {
            return user.CompetitionNameEdits[id];
        }

        switch (id)
        {
            case "F": return ScriptLocalization.Friendly;
            case "UEFA_1": return ScriptLocalization.ChampionsLeague;
            case "UEFA_2": return ScriptLocalization.UEFACup;
            case "E_C1": return "Association Cup";
            case "E_C2": return "League Cup";
            case "E_C3": return "League Trophy";
            case "E_C4": return "Conference Trophy";
            case "F_C1": return "Coupe Nationale";
            case "G_C1": return "Pokal";
            case "I_C1": return "Coppa Nazionale";
            case "S_C1": return "Copa Nacional";
        }

        if (id.EndsWith("_P"))
        {
            string league = GetCompetitionName(id.Substring(0, id.Length - 2));
            return league == string.Empty ? string.Empty : league + " " + ScriptLocalization.Playoffs;
        }

        if (user == null)
        {
            return string.Empty;
        }
        return League.GetLeagueName(id);
    }

    /// <summary>Stores the user's name for a competition id, exactly as typed.</summary>
    public static void SetCompetitionName(string id, string name)
    {
        User user = DataManager.Instance.CurrentUser;
        if (user.CompetitionNameEdits == null)
        {
            user.CompetitionNameEdits = new Dictionary<string, string>();
        }
        user.CompetitionNameEdits[id] = name;
    }

    /// <summary>This season's Champions League entries in group order (four per group).</summary>
    public static List<CupEntry> GetChampionsLeagueEntries()
    {
        return _championsLeagueEntries;
    }

    /// <summary>
    /// The four entries of Champions League group 1-8 (entries 4(group-1) to 4(group-1)+3); an
    /// empty list for a group that does not exist.
    /// </summary>
    public static List<CupEntry> GetChampionsLeagueGroup(int group)
    {
        int start = (group - 1) * 4;
        if (group < 1 || start >= _championsLeagueEntries.Count)
        {
            return new List<CupEntry>();
        }
        return _championsLeagueEntries.GetRange(start, Math.Min(4, _championsLeagueEntries.Count - start));
    }

    /// <summary>This season's Europa League entries.</summary>
    public static List<Club> GetEuropaEntries()
    {
        return _europaEntries;
    }

    /// <summary>
    /// Sets up the leagues of the five countries and this season's Champions League and Europa
    /// League entries (on the first season from the clubs' standing, later from last season's
    /// results).
    /// </summary>
    public static void InitialiseEuropeanLeagues(bool firstSeason)
    {
        throw new NotImplementedException("issue 3");
    }

    /// <summary>Sets up this season's cups (entrants and rounds).</summary>
    public static void InitialiseCups()
    {
        throw new NotImplementedException("issue 3");
    }

    /// <summary>Moves the clubs between tiers at the end of a season (automatic places and play-offs).</summary>
    public static void HandlePromotionRelegation()
    {
        throw new NotImplementedException("issue 4");
    }

    /// <summary>Records a played fixture in its competition: table or group, next knockout round.</summary>
    public static void ReportResult(Fixture fixture)
    {
        throw new NotImplementedException("issue 4");
    }

    /// <summary>How many legs a round of a competition has (1 or 2).</summary>
    public static int GetMatchCount(string competitionID, int round)
    {
        throw new NotImplementedException("issue 4");
    }

    /// <summary>The prize money a club is granted before a cup or European fixture.</summary>
    public static int GetPrematchAward(Fixture fixture)
    {
        throw new NotImplementedException("issue 4");
    }

    /// <summary>
    /// How a cup or European fixture's gate money is taken (FinanceController.AddFixtureRevenue):
    /// 0 as a home match (the home club takes it), 1 split between the clubs at the home club's
    /// ground, 2 split between the clubs at a neutral venue.
    /// </summary>
    public static int GetRevenueType(Fixture fixture)
    {
        throw new NotImplementedException("issue 4");
    }
}
