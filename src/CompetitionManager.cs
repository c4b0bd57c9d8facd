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
 * The season: ReportResult records each played fixture (tables, groups, replays, the next
 * knockout rounds and the play-offs); HandlePromotionRelegation moves the clubs between tiers when
 * the next season's fixtures are made.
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

    // The Champions League's group matches are its rounds 1-6, the knockout starting in round 7.
    private const int GroupRounds = 6;
    // An Association Cup match before the final (round 8) that ends level is replayed at the other
    // ground three days later (the dates FixtureGenerator keeps free); the replay is decided on the day.
    private const string ReplayCup = "E_C1";
    private const int ReplayCupFinal = 8;
    private const int ReplayDays = 3;

    // Rounds played over two legs: the first legs on the round's first date, the second legs after
    // them, each pair linked through Replay; every other knockout round is one match.
    private static bool IsTwoLegged(string competitionID, int round)
    {
        switch (competitionID)
        {
            case "UEFA_1": return round > GroupRounds && round < 10;
            case "E_C2": return round == 6;
            case "E_C3": return round == 5;
            case "E_C4": return round == 4;
        }
        return competitionID.EndsWith("_P") && round == 1;
    }

    // Cups, play-offs and the European knockout rounds; not leagues, friendlies or groups.
    private static bool IsKnockout(string competitionID, int round)
    {
        return competitionID != "F" && competitionID.Length != 3 && !(competitionID == "UEFA_1" && round <= GroupRounds);
    }

    private static bool IsReplay(Fixture fixture)
    {
        return fixture.CompetitionID == ReplayCup && fixture.Replay >= 0 && fixture.Replay < fixture.GameId;
    }

    private static bool IsSecondLeg(Fixture fixture)
    {
        return IsTwoLegged(fixture.CompetitionID, fixture.Round) && fixture.Replay >= 0 && fixture.Replay < fixture.GameId;
    }

    /// <summary>
    /// Moves the clubs between tiers at the end of a season: in each league country the top
    /// League.GetAutomaticPromotionCount clubs of a tier go up and the bottom
    /// League.GetAutomaticRelegationCount go down, with the play-off winners: the final's winner
    /// of an "X_n_P" play-off goes up; in Germany the play-off is a two-legged tie between the
    /// tier's third and the tier above's third from bottom, and the winner plays in the upper tier.
    /// The bottom league swaps its relegated clubs with the best rated clubs below the leagues (as
    /// many as there are). The leagues are then made up again from the new tiers, every record
    /// cleared and the tables ranked; a club now below the leagues has none.
    /// </summary>
    public static void HandlePromotionRelegation()
    {
        List<Club> promoted = new List<Club>();
        List<Club> relegated = new List<Club>();
        foreach (Country country in Enum.GetValues(typeof(Country)))
        {
            int tiers = GetLeagueCountForCountry(country);
            for (int tier = 1; tier <= tiers; tier++)
            {
                List<Club> table = GetLeague(country, tier).GetLeagueTable(false).OrderBy(c => c.GetCurrentRank()).ToList();
                int down = Math.Min(League.GetAutomaticRelegationCount(country, tier), table.Count);
                if (tier == tiers)
                {
                    List<Club> below = DataManager.Instance.Clubs.FindAll(c => c.Country == country && c.Tier == tier + 1)
                        .OrderByDescending(c => c.GetClubRating()).ThenBy(c => c.ClubID).ToList();
                    down = Math.Min(down, below.Count);
                    promoted.AddRange(below.GetRange(0, down));
                }
                relegated.AddRange(table.GetRange(table.Count - down, down));
                if (tier == 1)
                {
                    continue;
                }
                promoted.AddRange(table.GetRange(0, Math.Min(League.GetAutomaticPromotionCount(country, tier), table.Count)));

                Club winner = GetPlayOffWinner(GetLeagueID(country, tier) + "_P");
                if (winner != null && winner.Tier == tier)
                {
                    promoted.Add(winner);
                    if (country == Country.Germany)
                    {
                        Fixture leg = FixtureManager.GetAllFixturesForCompetition(GetLeagueID(country, tier) + "_P")[0];
                        relegated.Add(leg._homeTeam == winner ? leg._awayTeam : leg._homeTeam);
                    }
                }
            }
        }

        for (int i = 0; i < promoted.Count; i++)
        {
            promoted[i].Promote();
        }
        for (int i = 0; i < relegated.Count; i++)
        {
            relegated[i].Relegate();
        }

        foreach (League league in _leagues.Values)
        {
            league.PopulateLeague();
        }
        List<Club> clubs = DataManager.Instance.Clubs;
        for (int i = 0; i < clubs.Count; i++)
        {
            if (GetLeague(clubs[i].Country, clubs[i].Tier) == null)
            {
                clubs[i].SetCurrentLeague(null);
                clubs[i].ClearLeagueInfo();
                clubs[i].ResetSeasonStats();
            }
        }
        foreach (League league in _leagues.Values)
        {
            league.SetClubRanks();
        }
    }

    // The club that won a play-off ("X_n_P"): the final's winner, or in Germany the two-legged
    // tie's; null while it is not decided.
    private static Club GetPlayOffWinner(string competitionID)
    {
        List<Fixture> fixtures = FixtureManager.GetAllFixturesForCompetition(competitionID);
        if (fixtures.Count == 0 || !fixtures.TrueForAll(f => f._played))
        {
            return null;
        }
        Fixture final = fixtures.Find(f => f.Round == 2);
        if (final != null)
        {
            return final.GetWinner();
        }
        return GetTieWinner(fixtures[0], FixtureManager.GetFixture(fixtures[0].Replay));
    }

    /// <summary>
    /// Records a played fixture in its competition. A league match goes into both clubs' records
    /// and the table is ranked again; once a league has played all its matches the play-offs it
    /// feeds are drawn: the four clubs after the automatic places (the lower placed at home in the
    /// first legs: fourth against first, third against second of them), or in Germany the tier's
    /// first club after them against the tier above's first club above its relegation places. A
    /// Champions League group match goes into the group records; when the groups are over, each
    /// group winner is drawn against another group's runner-up (the winner at home in the second
    /// leg) and the third placed clubs join the Europa League's round 3. A level Association Cup
    /// match before the final gets its replay. Once every tie of a knockout round is decided (on
    /// aggregate, then away goals, in a two-legged one) the next round is drawn at random from the
    /// winners and the clubs that enter the cup in that round (GetCupEntries), into the next
    /// round's empty places. Friendlies are not recorded. Replaying a loaded season's fixtures
    /// (FixtureManager.ReportLoadedFixtures) rebuilds the records and finds the draws made.
    /// </summary>
    public static void ReportResult(Fixture fixture)
    {
        string id = fixture.CompetitionID;
        if (id == "F" || fixture._homeTeam == null || fixture._awayTeam == null)
        {
            return;
        }

        League league = GetLeagueByID(id);
        if (league != null)
        {
            fixture._homeTeam.AddResult(fixture._homeScore, fixture._awayScore);
            fixture._awayTeam.AddResult(fixture._awayScore, fixture._homeScore);
            league.SetClubRanks();
            if (IsComplete(league))
            {
                DrawPlayOff(league._country, league._tier);
                DrawPlayOff(league._country, league._tier + 1);
            }
            return;
        }

        if (id == "UEFA_1" && fixture.Round <= GroupRounds)
        {
            AddGroupResult(fixture._homeTeam, fixture._homeScore, fixture._awayScore);
            AddGroupResult(fixture._awayTeam, fixture._awayScore, fixture._homeScore);
            if (FixtureManager.GetAllFixturesForCompetition(id).TrueForAll(f => f.Round > GroupRounds || f._played))
            {
                DrawFromGroups();
                DrawNextRound("UEFA_2", 3);
            }
            return;
        }

        if (id == ReplayCup && fixture.Round < ReplayCupFinal && fixture.Replay < 0 && fixture._homeScore == fixture._awayScore)
        {
            Fixture replay = new Fixture();
            replay.CompetitionID = id;
            replay.Round = fixture.Round;
            replay._matchDate = fixture._matchDate.AddDays(ReplayDays);
            replay.GameDate = replay._matchDate.ToString("M/d/yyyy", DataManager.DateCulture);
            replay._homeTeam = fixture._awayTeam;
            replay.Team1ID = fixture.Team2ID;
            replay._awayTeam = fixture._homeTeam;
            replay.Team2ID = fixture.Team1ID;
            replay.Replay = fixture.GameId;
            FixtureManager.AddFixture(replay);
            fixture.Replay = replay.GameId;
            return;
        }

        DrawNextRound(id, fixture.Round + 1);
    }

    private static bool IsComplete(League league)
    {
        int matches = (league.GetTeamCount() - 1) * 2;
        return league.GetLeagueTable(false).TrueForAll(c => c.GetLeagueInfo().played >= matches);
    }

    private static void AddGroupResult(Club club, int goalsFor, int goalsAgainst)
    {
        CupEntry entry = _championsLeagueEntries.Find(e => e._club == club);
        if (entry == null)
        {
            return;
        }
        LeagueInfo info = entry._info;
        info.played++;
        info.goalsFor += goalsFor;
        info.goalsAgainst += goalsAgainst;
        info.goalDiff = info.goalsFor - info.goalsAgainst;
        if (goalsFor > goalsAgainst)
        {
            info.won++;
            info.points += 3;
        }
        else if (goalsFor == goalsAgainst)
        {
            info.drawn++;
            info.points++;
        }
        else
        {
            info.lost++;
        }
    }

    // A group's entries best first: points, goal difference, goals scored, then entry order.
    private static List<CupEntry> GetGroupTable(int group)
    {
        return GetChampionsLeagueGroup(group).OrderByDescending(e => e._info.points).ThenByDescending(e => e._info.goalDiff)
            .ThenByDescending(e => e._info.goalsFor).ToList();
    }

    // The play-off of a country's tier ("X_n_P"), drawn once its league (and in Germany the tier
    // above) has played every match; nothing when there is none or it is drawn.
    private static void DrawPlayOff(Country country, int tier)
    {
        List<Fixture> fixtures = FixtureManager.GetAllFixturesForCompetition(GetLeagueID(country, tier) + "_P")
            .OrderBy(f => f._matchDate).ThenBy(f => f.GameId).ToList();
        League lower = GetLeague(country, tier);
        League upper = GetLeague(country, tier - 1);
        if (fixtures.Count < 2 || fixtures[0].Team1ID >= 0 || !IsComplete(lower))
        {
            return;
        }
        List<Club> table = lower.GetLeagueTable(false);
        int places = League.GetAutomaticPromotionCount(country, tier);
        if (country == Country.Germany)
        {
            if (!IsComplete(upper))
            {
                return;
            }
            List<Club> upperTable = upper.GetLeagueTable(false);
            SetTie(fixtures[0], fixtures[1], table[places], upperTable[upperTable.Count - League.GetAutomaticRelegationCount(country, tier - 1) - 1]);
            return;
        }
        List<Fixture> semiFinals = fixtures.FindAll(f => f.Round == 1);
        SetTie(semiFinals[0], semiFinals[2], table[places + 3], table[places]);
        SetTie(semiFinals[1], semiFinals[3], table[places + 2], table[places + 1]);
    }

    // Puts the two clubs into a tie: the first club at home in the first leg, the second in the
    // second leg (when there is one), the legs linked through Replay.
    private static void SetTie(Fixture first, Fixture second, Club home, Club away)
    {
        SetClubs(first, home, away);
        if (second != null)
        {
            SetClubs(second, away, home);
            first.Replay = second.GameId;
            second.Replay = first.GameId;
        }
    }

    private static void SetClubs(Fixture fixture, Club home, Club away)
    {
        fixture._homeTeam = home;
        fixture.Team1ID = home.ClubID;
        fixture._awayTeam = away;
        fixture.Team2ID = away.ClubID;
    }

    // Round 7 of the Champions League: each group winner against a runner-up of another group.
    private static void DrawFromGroups()
    {
        List<Fixture> round = GetRoundFixtures("UEFA_1", GroupRounds + 1);
        int ties = round.Count / 2;
        if (ties == 0 || round[0].Team1ID >= 0)
        {
            return;
        }
        List<int> runnersUp = Enumerable.Range(1, ties).ToList();
        for (int attempt = 0; attempt < 50; attempt++)
        {
            Utils.Shuffle(runnersUp);
            if (Enumerable.Range(0, ties).All(g => runnersUp[g] != g + 1))
            {
                break;
            }
        }
        for (int g = 0; g < ties; g++)
        {
            SetTie(round[g], round[g + ties], GetGroupTable(runnersUp[g])[1]._club, GetGroupTable(g + 1)[0]._club);
        }
    }

    // A round's fixtures without replays, by date (a two-legged round's first legs first).
    private static List<Fixture> GetRoundFixtures(string competitionID, int round)
    {
        return FixtureManager.GetAllFixturesForCompetition(competitionID).FindAll(f => f.Round == round && !IsReplay(f))
            .OrderBy(f => f._matchDate).ThenBy(f => f.GameId).ToList();
    }

    /// <summary>
    /// True when a played knockout match leaves its tie level where it must be settled on the day:
    /// a one-match tie (a replay, or any but a first Association Cup match before the final) or the
    /// second leg of a two-legged tie still level after away goals. Fixture.Play then has it won
    /// in extra time.
    /// </summary>
    public static bool IsUndecided(Fixture fixture)
    {
        if (!IsKnockout(fixture.CompetitionID, fixture.Round))
        {
            return false;
        }
        if (IsTwoLegged(fixture.CompetitionID, fixture.Round))
        {
            return IsSecondLeg(fixture) && GetTieWinner(FixtureManager.GetFixture(fixture.Replay), fixture) == null;
        }
        return fixture._homeScore == fixture._awayScore &&
            !(fixture.CompetitionID == ReplayCup && fixture.Round < ReplayCupFinal && fixture.Replay < 0);
    }

    // The winner of a two-legged tie: more goals on aggregate, then more away goals; null while a
    // leg is unplayed or the tie is level.
    private static Club GetTieWinner(Fixture first, Fixture second)
    {
        if (first == null || second == null || !first._played || !second._played)
        {
            return null;
        }
        int firstHome = first._homeScore + second._awayScore;
        int firstAway = first._awayScore + second._homeScore;
        if (firstHome != firstAway)
        {
            return firstHome > firstAway ? first._homeTeam : first._awayTeam;
        }
        if (second._awayScore != first._awayScore)
        {
            return second._awayScore > first._awayScore ? first._homeTeam : first._awayTeam;
        }
        return null;
    }

    // Draws a knockout round once every tie of the round before is decided: its winners and the
    // cup's entrants at this round (the Europa League's round 3 also takes the Champions League
    // groups' third placed clubs, once the groups are over), shuffled into the round's empty places.
    private static void DrawNextRound(string competitionID, int round)
    {
        List<Fixture> previous = FixtureManager.GetAllFixturesForCompetition(competitionID).FindAll(f => f.Round == round - 1);
        List<Fixture> next = GetRoundFixtures(competitionID, round);
        bool twoLegged = IsTwoLegged(competitionID, round);
        List<Fixture> firstLegs = twoLegged ? next.GetRange(0, next.Count / 2) : next;
        int places = firstLegs.Sum(f => (f.Team1ID < 0 ? 1 : 0) + (f.Team2ID < 0 ? 1 : 0));
        if (places == 0 || previous.Count == 0 || previous.Exists(f => !f._played))
        {
            return;
        }

        List<Club> pool = new List<Club>();
        Dictionary<int, Fixture> byID = previous.ToDictionary(f => f.GameId);
        for (int i = 0; i < previous.Count; i++)
        {
            Fixture tie = previous[i];
            if (IsReplay(tie) || IsSecondLeg(tie))
            {
                continue;
            }
            Fixture other = tie.Replay >= 0 && byID.ContainsKey(tie.Replay) ? byID[tie.Replay] : null;
            Club winner = IsTwoLegged(competitionID, tie.Round) ? GetTieWinner(tie, other) : (other ?? tie).GetWinner();
            if (winner == null)
            {
                return;
            }
            pool.Add(winner);
        }
        pool.AddRange(GetCupEntries(competitionID).FindAll(e => e._round == round).Select(e => e._club));
        if (competitionID == "UEFA_2" && round == 3)
        {
            if (!FixtureManager.GetAllFixturesForCompetition("UEFA_1").TrueForAll(f => f.Round > GroupRounds || f._played))
            {
                return;
            }
            for (int group = 1; group <= _championsLeagueEntries.Count / 4; group++)
            {
                pool.Add(GetGroupTable(group)[2]._club);
            }
        }
        if (pool.Count != places)
        {
            Debug.LogError(competitionID + " round " + round + ": " + pool.Count + " clubs for " + places + " places");
        }

        Utils.Shuffle(pool);
        int taken = 0;
        for (int i = 0; i < firstLegs.Count && taken < pool.Count; i++)
        {
            Fixture fixture = firstLegs[i];
            Club home = fixture.Team1ID < 0 ? pool[taken++] : fixture._homeTeam;
            Club away = fixture.Team2ID < 0 && taken < pool.Count ? pool[taken++] : fixture._awayTeam;
            if (away == null)
            {
                break;
            }
            SetTie(fixture, twoLegged ? next[firstLegs.Count + i] : null, home, away);
        }
    }

    /// <summary>
    /// How many ties a round of a competition has: the final 1, the semi-finals 2 (a two-legged
    /// tie counts once, a replay not at all).
    /// </summary>
    public static int GetMatchCount(string competitionID, int round)
    {
        int matches = FixtureManager.GetAllFixturesForCompetition(competitionID).Count(f => f.Round == round && !IsReplay(f));
        return IsTwoLegged(competitionID, round) ? matches / 2 : matches;
    }

    /// <summary>
    /// The prize money each club is granted before a cup or European fixture: per Champions League
    /// group match 1,000,000, then 2,000,000 in its first knockout round rising by 1,000,000 a round;
    /// in the Europa League 250,000 a round number; in a domestic cup a sum that doubles every
    /// round (first round: Association Cup 20,000, League Cup 15,000, the lower cups 5,000, the
    /// other countries' cups 40,000). Play-offs pay none.
    /// </summary>
    public static int GetPrematchAward(Fixture fixture)
    {
        int firstRound;
        switch (fixture.CompetitionID)
        {
            case "UEFA_1": return fixture.Round <= GroupRounds ? 1000000 : (fixture.Round - GroupRounds + 1) * 1000000;
            case "UEFA_2": return fixture.Round * 250000;
            case "E_C1": firstRound = 20000; break;
            case "E_C2": firstRound = 15000; break;
            case "E_C3":
            case "E_C4": firstRound = 5000; break;
            case "F_C1":
            case "G_C1":
            case "I_C1":
            case "S_C1": firstRound = 40000; break;
            default: return 0;
        }
        return firstRound << (fixture.Round - 1);
    }

    /// <summary>
    /// How a cup or European fixture's gate money is taken (FinanceController.AddFixtureRevenue):
    /// 0 as a home match (the home club takes it: European matches, two-legged ties, play-off
    /// semi-finals), 1 split between the clubs at the home club's ground (a domestic cup match), 2
    /// split between the clubs at a neutral venue (a one-match final).
    /// </summary>
    public static int GetRevenueType(Fixture fixture)
    {
        if (!IsKnockout(fixture.CompetitionID, fixture.Round) || IsTwoLegged(fixture.CompetitionID, fixture.Round))
        {
            return 0;
        }
        if (GetMatchCount(fixture.CompetitionID, fixture.Round) == 1)
        {
            return 2;
        }
        return fixture.CompetitionID.Contains("_C") ? 1 : 0;
    }
}
