/*
 * The competitions of a season and their ids: leagues "E_1" (country letter, tier), play-offs
 * "E_2_P", cups "E_C1".."E_C4", "F_C1", "G_C1", "I_C1", "S_C1", the Champions League "UEFA_1" (32
 * entries, eight groups of four taken in entry order: group 1 is entries 0-3) and the Europa League
 * "UEFA_2", and friendlies "F". It holds the League of each country and tier, the European
 * entries, and the names shown for each id (the user's renames first).
 * Set-up: InitialiseLeagues builds the leagues from the clubs' Country and Tier; InitialiseCups lists
 * each domestic cup's entrants with the round they enter (the same clubs FixtureGenerator draws
 * round 1 from); InitialiseEuropeanLeagues picks the 32 Champions League and 32 Europa League
 * clubs. Save and Load keep the cup and European entries as club ids; a loaded game rebuilds the
 * leagues (InitialiseLeagues) and replays its played fixtures (FixtureManager.ReportLoadedFixtures).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using I2.Loc;
using Newtonsoft.Json;
using UnityEngine;

public static class CompetitionManager
{
    /// <summary>
    /// A club's place in a Champions League group (the club and its group record) or in a
    /// domestic cup (the club and the round it enters).
    /// </summary>
    public class CupEntry
    {
        public Club _club;
        public LeagueInfo _info = new LeagueInfo();
        public int _round = 1;
    }

    // What Save writes and Load reads: the entries as club ids.
    private class CupEntryData
    {
        public int club;
        public int round;
    }

    private class CompetitionSaveData
    {
        public Dictionary<string, List<CupEntryData>> cups = new Dictionary<string, List<CupEntryData>>();
        public List<int> championsLeague = new List<int>();
        public List<int> europaLeague = new List<int>();
    }

    private const int ChampionsLeagueSize = 32;
    private const int EuropaLeagueSize = 32;

    // Places of the top tier of each league country in the Champions League and the Europa
    // League; the clubs of the countries without leagues fill the rest, first the foreign clubs
    // FixtureGenerator's friendlies name (by rating), then any other (by rating).
    private static readonly Country[] _europeanCountries = { Country.England, Country.Spain, Country.Germany, Country.Italy, Country.France };
    private static readonly int[] _championsLeaguePlaces = { 4, 4, 4, 4, 3 };
    private static readonly int[] _europaLeaguePlaces = { 4, 5, 5, 5, 5 };
    private static readonly int[] _namedForeignClubIDs = { 55, 56, 62, 71, 73, 81, 82, 83, 93, 138, 145, 206, 243, 250, 326, 409, 413, 444, 445, 70001, 70026 };

    // The league of each league id ("E_1"); filled when the leagues are set up.
    private static Dictionary<string, League> _leagues = new Dictionary<string, League>();
    // This season's Champions League entries in group order, and the Europa League entries.
    private static List<CupEntry> _championsLeagueEntries = new List<CupEntry>();
    private static List<Club> _europaEntries = new List<Club>();
    // Each domestic cup's entrants ("E_C1" -> entries with the round each club enters).
    private static Dictionary<string, List<CupEntry>> _cupEntries = new Dictionary<string, List<CupEntry>>();

    /// <summary>
    /// Builds one League per country and tier (GetLeagueCountForCountry) from the clubs' Country
    /// and Tier, and ranks each table (all level before a ball is kicked).
    /// </summary>
    public static void InitialiseLeagues()
    {
        _leagues.Clear();
        foreach (Country country in Enum.GetValues(typeof(Country)))
        {
            for (int tier = 1, leagueCount = GetLeagueCountForCountry(country); tier <= leagueCount; tier++)
            {
                League league = new League(country, tier);
                league.SetClubRanks();
                _leagues[GetLeagueID(country, tier)] = league;
            }
        }
    }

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

    /// <summary>A domestic cup's entrants with the round each enters; an empty list for an unknown id.</summary>
    public static List<CupEntry> GetCupEntries(string cupID)
    {
        List<CupEntry> entries;
        if (cupID != null && _cupEntries.TryGetValue(cupID, out entries))
        {
            return entries;
        }
        return new List<CupEntry>();
    }

    /// <summary>
    /// Picks this season's Champions League and Europa League clubs: the best of each league
    /// country's top tier (_championsLeaguePlaces, then _europaLeaguePlaces; on the first season by
    /// club rating, later by last season's final rank), then the clubs of the countries without
    /// leagues (those FixtureGenerator names first, each by rating), then, while places are left,
    /// the best remaining top-tier clubs. The Champions League
    /// clubs are drawn into eight groups of four, one from each pot of eight, keeping a country's
    /// clubs apart where the draw allows. Builds the leagues first when there are none.
    /// </summary>
    public static void InitialiseEuropeanLeagues(bool firstSeason)
    {
        if (_leagues.Count == 0)
        {
            InitialiseLeagues();
        }

        List<Club> champions = new List<Club>();
        List<Club> europa = new List<Club>();
        List<Club> remaining = new List<Club>();

        for (int i = 0; i < _europeanCountries.Length; i++)
        {
            League league = GetLeague(_europeanCountries[i], 1);
            if (league == null)
            {
                continue;
            }
            List<Club> ranked = RankForEurope(league.GetLeagueTable(false), firstSeason);
            int index = 0;
            for (int j = 0; j < _championsLeaguePlaces[i] && index < ranked.Count; j++)
            {
                champions.Add(ranked[index++]);
            }
            for (int j = 0; j < _europaLeaguePlaces[i] && index < ranked.Count; j++)
            {
                europa.Add(ranked[index++]);
            }
            remaining.AddRange(ranked.GetRange(index, ranked.Count - index));
        }

        List<Club> foreign = RankForEurope(DataManager.Instance.Clubs.FindAll(c => GetLeagueCountForCountry(c.Country) == 0), true)
            .OrderByDescending(c => Array.IndexOf(_namedForeignClubIDs, c.ClubID) >= 0).ToList();
        FillPlaces(champions, ChampionsLeagueSize, foreign);
        FillPlaces(europa, EuropaLeagueSize, foreign);

        remaining = RankForEurope(remaining, firstSeason);
        FillPlaces(champions, ChampionsLeagueSize, remaining);
        FillPlaces(europa, EuropaLeagueSize, remaining);

        if (champions.Count < ChampionsLeagueSize || europa.Count < EuropaLeagueSize)
        {
            Debug.LogError("Not enough clubs for the European competitions: " + champions.Count + " and " + europa.Count);
        }

        _championsLeagueEntries = DrawChampionsLeagueGroups(champions);
        _europaEntries = europa;
    }

    // The clubs best first: by club rating, or (not the first season) by last season's final
    // rank and then rating; club id decides what is still level.
    private static List<Club> RankForEurope(List<Club> clubs, bool byRating)
    {
        if (byRating)
        {
            return clubs.OrderByDescending(c => c.GetClubRating()).ThenBy(c => c.ClubID).ToList();
        }
        return clubs.OrderBy(c => c.GetCurrentRank()).ThenByDescending(c => c.GetClubRating()).ThenBy(c => c.ClubID).ToList();
    }

    // Moves clubs from the front of candidates into entries until entries holds size clubs.
    private static void FillPlaces(List<Club> entries, int size, List<Club> candidates)
    {
        int count = Math.Min(size - entries.Count, candidates.Count);
        if (count <= 0)
        {
            return;
        }
        entries.AddRange(candidates.GetRange(0, count));
        candidates.RemoveRange(0, count);
    }

    // Groups of four in entry order (group 1 is entries 0-3): the clubs by rating in pots of eight,
    // each group taking one club of every pot, of a country not yet in the group where one is left;
    // the draw is made again (up to 50 times) while a group still holds two clubs of one country.
    private static List<CupEntry> DrawChampionsLeagueGroups(List<Club> clubs)
    {
        int groupCount = clubs.Count / 4;
        List<Club> seeded = clubs.OrderByDescending(c => c.GetClubRating()).ThenBy(c => c.ClubID).ToList();
        List<Club>[] best = null;
        int bestClashes = int.MaxValue;

        for (int attempt = 0; attempt < 50 && bestClashes > 0; attempt++)
        {
            List<Club>[] groups = new List<Club>[groupCount];
            for (int g = 0; g < groupCount; g++)
            {
                groups[g] = new List<Club>();
            }

            int clashes = 0;
            for (int pot = 0; pot < 4; pot++)
            {
                List<Club> potClubs = seeded.GetRange(pot * groupCount, groupCount);
                Utils.Shuffle(potClubs);
                for (int g = 0; g < groupCount; g++)
                {
                    List<Club> group = groups[g];
                    Club pick = potClubs.Find(c => !group.Exists(o => o.Country == c.Country));
                    if (pick == null)
                    {
                        pick = potClubs[0];
                        clashes++;
                    }
                    potClubs.Remove(pick);
                    group.Add(pick);
                }
            }

            if (clashes < bestClashes)
            {
                best = groups;
                bestClashes = clashes;
            }
        }

        List<CupEntry> entries = new List<CupEntry>();
        for (int g = 0; g < groupCount; g++)
        {
            for (int i = 0; i < best[g].Count; i++)
            {
                CupEntry entry = new CupEntry();
                entry._club = best[g][i];
                entries.Add(entry);
            }
        }
        return entries;
    }

    /// <summary>
    /// Lists this season's entrants of each domestic cup with the round they enter; round 1 holds
    /// the clubs FixtureGenerator draws the first round from (in the League Trophy the draw's last
    /// sixteen have a bye to round 2, as its fixtures say). Association Cup: tiers 3 and below, the
    /// top two tiers from round 3. League Cup: tiers 2-4, the top tier from round 2 except the eight
    /// European entrants (the next best by expected rank when fewer), who enter in round 3. League
    /// Trophy: tiers 3-4. Conference Trophy: tier 5 and below. France: tiers 2 and below, the top
    /// tier from round 2. Germany, Italy: every club. Spain: the three league tiers.
    /// </summary>
    public static void InitialiseCups()
    {
        _cupEntries.Clear();
        List<Club> clubs = DataManager.Instance.Clubs;

        AddCupEntries("E_C1", clubs.FindAll(c => c.Country == Country.England && !(c.Tier < 3)), 1);
        AddCupEntries("E_C1", clubs.FindAll(c => c.Country == Country.England && c.Tier < 3), 3);

        AddCupEntries("E_C2", clubs.FindAll(c => c.Country == Country.England && (c.Tier == 2 || c.Tier == 3 || c.Tier == 4)), 1);
        List<Club> topTier = clubs.FindAll(c => c.Country == Country.England && c.Tier == 1)
            .OrderByDescending(c => _europaEntries.Contains(c) || _championsLeagueEntries.Exists(e => e._club == c))
            .ThenBy(c => c.ExpectedRank).ThenBy(c => c.ClubID).ToList();
        int lateEntrants = Math.Min(8, topTier.Count);
        AddCupEntries("E_C2", topTier.GetRange(lateEntrants, topTier.Count - lateEntrants), 2);
        AddCupEntries("E_C2", topTier.GetRange(0, lateEntrants), 3);

        AddCupEntries("E_C3", clubs.FindAll(c => c.Country == Country.England && (c.Tier == 3 || c.Tier == 4)), 1);
        AddCupEntries("E_C4", clubs.FindAll(c => c.Country == Country.England && !(c.Tier < 5)), 1);

        AddCupEntries("F_C1", clubs.FindAll(c => c.Country == Country.France && c.Tier > 1), 1);
        AddCupEntries("F_C1", clubs.FindAll(c => c.Country == Country.France && c.Tier == 1), 2);
        AddCupEntries("G_C1", clubs.FindAll(c => c.Country == Country.Germany), 1);
        AddCupEntries("I_C1", clubs.FindAll(c => c.Country == Country.Italy), 1);
        AddCupEntries("S_C1", clubs.FindAll(c => c.Country == Country.Spain && c.Tier < 4), 1);
    }

    private static void AddCupEntries(string cupID, List<Club> clubs, int round)
    {
        List<CupEntry> entries;
        if (!_cupEntries.TryGetValue(cupID, out entries))
        {
            entries = new List<CupEntry>();
            _cupEntries[cupID] = entries;
        }
        for (int i = 0; i < clubs.Count; i++)
        {
            CupEntry entry = new CupEntry();
            entry._club = clubs[i];
            entry._round = round;
            entries.Add(entry);
        }
    }

    /// <summary>
    /// The competitions' state a saved game needs, as JSON: each cup's entrants (club id and round)
    /// and the Champions League (group order) and Europa League entries as club ids.
    /// </summary>
    public static string Save()
    {
        CompetitionSaveData data = new CompetitionSaveData();
        foreach (KeyValuePair<string, List<CupEntry>> cup in _cupEntries)
        {
            List<CupEntryData> entries = new List<CupEntryData>();
            for (int i = 0; i < cup.Value.Count; i++)
            {
                CupEntryData entry = new CupEntryData();
                entry.club = cup.Value[i]._club.ClubID;
                entry.round = cup.Value[i]._round;
                entries.Add(entry);
            }
            data.cups[cup.Key] = entries;
        }
        for (int i = 0; i < _championsLeagueEntries.Count; i++)
        {
            data.championsLeague.Add(_championsLeagueEntries[i]._club.ClubID);
        }
        for (int i = 0; i < _europaEntries.Count; i++)
        {
            data.europaLeague.Add(_europaEntries[i].ClubID);
        }
        return JsonConvert.SerializeObject(data, Formatting.None);
    }

    /// <summary>
    /// Restores what Save wrote (no entries when json is null or empty), the clubs found by id in
    /// DataManager.Instance.Clubs; the group records start at zero until the played fixtures are
    /// replayed.
    /// </summary>
    public static void Load(string json)
    {
        _cupEntries.Clear();
        _championsLeagueEntries = new List<CupEntry>();
        _europaEntries = new List<Club>();
        if (string.IsNullOrEmpty(json))
        {
            return;
        }

        CompetitionSaveData data = JsonConvert.DeserializeObject<CompetitionSaveData>(json);
        if (data == null)
        {
            return;
        }

        Dictionary<int, Club> clubs = new Dictionary<int, Club>();
        for (int i = 0; i < DataManager.Instance.Clubs.Count; i++)
        {
            clubs[DataManager.Instance.Clubs[i].ClubID] = DataManager.Instance.Clubs[i];
        }

        if (data.cups != null)
        {
            foreach (KeyValuePair<string, List<CupEntryData>> cup in data.cups)
            {
                List<CupEntry> entries = new List<CupEntry>();
                for (int i = 0; cup.Value != null && i < cup.Value.Count; i++)
                {
                    Club club = FindSavedClub(clubs, cup.Value[i].club);
                    if (club != null)
                    {
                        CupEntry entry = new CupEntry();
                        entry._club = club;
                        entry._round = cup.Value[i].round;
                        entries.Add(entry);
                    }
                }
                _cupEntries[cup.Key] = entries;
            }
        }
        for (int i = 0; data.championsLeague != null && i < data.championsLeague.Count; i++)
        {
            Club club = FindSavedClub(clubs, data.championsLeague[i]);
            if (club != null)
            {
                CupEntry entry = new CupEntry();
                entry._club = club;
                _championsLeagueEntries.Add(entry);
            }
        }
        for (int i = 0; data.europaLeague != null && i < data.europaLeague.Count; i++)
        {
            Club club = FindSavedClub(clubs, data.europaLeague[i]);
            if (club != null)
            {
                _europaEntries.Add(club);
            }
        }
    }

    private static Club FindSavedClub(Dictionary<int, Club> clubs, int clubID)
    {
        Club club;
        if (clubs.TryGetValue(clubID, out club))
        {
            return club;
        }
        Debug.LogError("Saved competition entry names no club: " + clubID);
        return null;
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
