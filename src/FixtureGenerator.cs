/*
 * Builds a whole season's fixture list: friendlies, the two European competitions, domestic cups
 * and every league, then passes it to FixtureManager.AddFixtures and returns it. GenerateFixtures
 * drives the process and relies on GetTargetDates, whose entries give a one-based week counted
 * from weekOne and a weekday; each entry becomes a real date by stepping forward to that weekday.
 * The European and cup sections record in the shared _midWeek and _weekends tables which league
 * IDs must stay free in a given week. GenerateLeagueFixtures runs last, checks those tables so
 * league rounds skip blocked slots, and pairs clubs using the round-robin table from
 * GenerateMatchSeeds. Most rounds after the first are created without clubs, with both team IDs
 * set to -1.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Occupancy state lives in the instance and is never cleared, so a second GenerateFixtures call on
/// the same object would still see every block the first call recorded.
/// </summary>
public class FixtureGenerator
{
    /// <summary>
    /// dayOne is the first day of month 7 in the year DateManager.GetDate() reports, and it is the
    /// base for the first league Saturday. weekOne starts on the same day and the constructor moves
    /// it to the first Tuesday on or after it. Every week index below therefore counts whole weeks
    /// from a Tuesday, and each index runs from a Tuesday to the following Monday.
    /// </summary>
    DateTime dayOne = new DateTime(DateManager.GetDate().Year, 7, 1); DateTime weekOne = new DateTime(DateManager.GetDate().Year, 7, 1);
    List<Club> _seededClubs = new List<Club>();
    /// <summary>
    /// Occupancy tables indexed by weeks since weekOne. _midWeek holds the league IDs blocked for
    /// that week's Tuesday to Thursday, and _weekends those blocked for its Friday to Monday. With
    /// 49 slots, only week indices 0 to 48 can be recorded or queried. The constructor gives every
    /// slot an empty list.
    /// </summary>
    List<string>[] _weekends = new List<string>[49]; List<string>[] _midWeek = new List<string>[49];

    /// <summary>
    /// Schedule entry returned by GetTargetDates and GetPlayoffDates. targetWeek is one-based, so
    /// week 1 begins at weekOne itself, and targetDay is the weekday to step forward to within that
    /// week. matchCount is how many fixtures the caller creates on that date, and round is the
    /// round number stamped on them.
    /// </summary>
    public struct TargetDate
    {
        public int targetWeek;
        public DayOfWeek targetDay;
        public int matchCount;
        public int round;
        /// <summary>
        /// Sets all four fields at once. Callers invoke it directly on array elements such as
        /// _targets[0], which changes the stored struct in place because an array element is a
        /// variable. Called on a copy held in a local, it would leave the array unchanged.
        /// </summary>
        public void SetData(int tgtWk, DayOfWeek tgtDay, int matches, int rnd)
        {
            targetWeek = tgtWk;
            targetDay = tgtDay;
            matchCount = matches;
            round = rnd;
        }
    }

    /// <summary>
    /// Moves weekOne forward one day at a time until it is a Tuesday. It starts from dayOne, so
    /// this takes at most six steps. For example, if dayOne is a Saturday, weekOne ends up three
    /// days later.
    /// </summary>
    public FixtureGenerator()
    {
        while (weekOne.DayOfWeek != DayOfWeek.Tuesday)
        {
            weekOne = weekOne.AddDays(1);
        }

        // Every week slot needs its own list before AddOccupiedDate or IsDateOccupied index into
        // it. A null slot would throw on Contains.
        for (int i = 0; i < 49; i++)
        {
            _midWeek[i] = new List<string>();
            _weekends[i] = new List<string>();
        }
    }

    /// <summary>
    /// Creates one friendly per club in pot1, pairing pot1[i] with pot2[i] after both pots have
    /// been passed to Utils.Shuffle. pot2 must hold at least as many clubs as pot1, and any extra
    /// pot2 clubs get no fixture. Only date.targetWeek, date.targetDay and date.round are read from
    /// the entry.
    /// </summary>
    List<Fixture> GenerateFixturesForFriendlyPots(TargetDate date, List<Club> pot1, List<Club> pot2)
    {
        //Get the date
        DateTime matchDate = weekOne.AddDays((date.targetWeek - 1) * 7);
        // Example: targetWeek 2 with Saturday starts at weekOne plus 7 days, a Tuesday, then takes
        // four single-day steps to the Saturday 11 days after weekOne. The loop always ends within
        // six steps because every weekday comes up once in seven days.
        while (matchDate.DayOfWeek != date.targetDay) { matchDate = matchDate.AddDays(1); }

        //Setup
        List<Fixture> fixtures = new List<Fixture>();
        // The pots are shuffled before the index-wise pairing below, so the pairing does not
        // follow table order. These are the caller's own lists, and GenerateFriendlies clears them
        // after each call.
        Utils.Shuffle(pot1);
        Utils.Shuffle(pot2);
        
        for(int i = 0; i < pot1.Count; i++)
        {
            Club home;
            Club away;
            // Range with integer bounds returns 0 to 99. Values 51 to 99, 49 of the 100, make the
            // pot1 club the home side; the other 51 make the pot2 club home.
            if (UnityEngine.Random.Range(0, 100) > 50)
            {
                home = pot1[i];
                away = pot2[i];
            }
            else
            {
                home = pot2[i];
                away = pot1[i];
            }

            Fixture fixtureB = new Fixture();
            // "F" is the competition ID for friendlies. GameDate holds the same day as text in
            // month/day/four-digit-year form, with no leading zeros on month or day.
            fixtureB.CompetitionID = "F";
            fixtureB._matchDate = matchDate;
            fixtureB.GameDate = fixtureB._matchDate.ToString("M/d/yyyy");
            fixtureB.Team1ID = home.ClubID;
            fixtureB._homeTeam = home;
            fixtureB.Team2ID = away.ClubID;
            fixtureB._awayTeam = away;
            // Replay -1 and _played false are the starting values that every fixture created in
            // this class receives.
            fixtureB.Replay = -1;
            fixtureB.Round = date.round;
            fixtureB._played = false;
            fixtures.Add(fixtureB);
        }

        return fixtures;
    }

    /// <summary>
    /// Builds three weeks of friendlies from dates[0], dates[1] and dates[2], and returns an empty
    /// list when dates is null. Each region fills _pot1 and _pot2 from league tables and fixed club
    /// IDs, turns them into fixtures through GenerateFixturesForFriendlyPots, then clears both pots
    /// so the next region starts empty. In every region the second pot must be at least as long as
    /// the first, and dates must have at least three entries.
    /// </summary>
    List<Fixture> GenerateFriendlies(TargetDate[] dates)
    {
        List<Fixture> _letsMakeFriends = new List<Fixture>();

        if(dates != null)
        {
            // Each league table is read once with GetLeagueTable(false) and reused by several
            // regions. Regions that split a league put a fixed number of clubs from the front of
            // the returned order into pot1 and the rest into pot2.
            List<Club> _eTop = CompetitionManager.GetLeague(Country.England, 1).GetLeagueTable(false);
            List<Club> _eOne = CompetitionManager.GetLeague(Country.England, 2).GetLeagueTable(false);
            List<Club> _eTwo = CompetitionManager.GetLeague(Country.England, 3).GetLeagueTable(false);
            List<Club> _eThree = CompetitionManager.GetLeague(Country.England, 4).GetLeagueTable(false);
            List<Club> _eFour = CompetitionManager.GetLeague(Country.England, 5).GetLeagueTable(false);

            List<Club> _fTop = CompetitionManager.GetLeague(Country.France, 1).GetLeagueTable(false);
            List<Club> _fOne = CompetitionManager.GetLeague(Country.France, 2).GetLeagueTable(false);

            List<Club> _iTop = CompetitionManager.GetLeague(Country.Italy, 1).GetLeagueTable(false);
            List<Club> _iOne = CompetitionManager.GetLeague(Country.Italy, 2).GetLeagueTable(false);
            List<Club> _iTwo = CompetitionManager.GetLeague(Country.Italy, 3).GetLeagueTable(false);

            List<Club> _gTop = CompetitionManager.GetLeague(Country.Germany, 1).GetLeagueTable(false);
            List<Club> _gOne = CompetitionManager.GetLeague(Country.Germany, 2).GetLeagueTable(false);
            List<Club> _gTwo = CompetitionManager.GetLeague(Country.Germany, 3).GetLeagueTable(false);

            List<Club> _sTop = CompetitionManager.GetLeague(Country.Spain, 1).GetLeagueTable(false);
            List<Club> _sOne = CompetitionManager.GetLeague(Country.Spain, 2).GetLeagueTable(false);
            List<Club> _sTwo = CompetitionManager.GetLeague(Country.Spain, 3).GetLeagueTable(false);

            // Two working lists are shared by all 21 regions; their contents only matter between
            // one AddRange group and the matching Clear calls.
            List<Club> _pot1 = new List<Club>();
            List<Club> _pot2 = new List<Club>();

            #region Match 1
            // First week, English region. pot1 is all of tiers 5 and 4, the first ten tier 3 clubs
            // and six clubs fetched by ID. pot2 is tiers 1 and 2, the remaining tier 3 clubs and
            // six other clubs fetched by ID. Pairing runs over pot1's length, so every pot1 club
            // plays exactly once.
            _pot1.AddRange(_eFour);
            _pot1.AddRange(_eThree);
            // Assumes the tier 3 table has at least ten clubs; fewer would make the index run past
            // the list.
            for (int i = 0; i < 10; i++)
            {
                _pot1.Add(_eTwo[i]);
            }
            // List.Find returns null when no club has the given ID. A null entry in a pot would
            // fail when GenerateFixturesForFriendlyPots reads its ClubID, so each listed ID has to
            // exist in DataManager.Instance.Clubs.
            _pot1.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 70001; }));
            _pot1.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 250; }));
            _pot1.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 71; }));
            _pot1.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 243; }));
            _pot1.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 206; }));
            _pot1.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 445; }));

            _pot2.AddRange(_eTop);
            _pot2.AddRange(_eOne);
            // Starts at index 10, so the tier 3 clubs taken into pot1 above are not repeated in
            // pot2.
            for (int i = 10; i < _eTwo.Count; i++)
            {
                _pot2.Add(_eTwo[i]);
            }

            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 83; }));
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 70026; }));
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 409; }));
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 138; }));
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 56; }));
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 55; }));

            // fixturesOne is reused to hold each region's result, and every result is copied into
            // _letsMakeFriends before the pots are cleared.
            List<Fixture> fixturesOne = GenerateFixturesForFriendlyPots(dates[0], _pot1, _pot2);
            _letsMakeFriends.AddRange(fixturesOne);
            // Clearing is required because every later region uses AddRange on the same lists;
            // without it, the previous region's clubs would be paired again and the pots would no
            // longer line up.
            _pot1.Clear();
            _pot2.Clear();
            #endregion

            #region Match 2
            // French tier 1 against tier 2. Tier 2 needs at least as many clubs as tier 1.
            _pot1.AddRange(_fTop);
            _pot2.AddRange(_fOne);

            fixturesOne = GenerateFixturesForFriendlyPots(dates[0], _pot1, _pot2);
            _letsMakeFriends.AddRange(fixturesOne);
            _pot1.Clear();
            _pot2.Clear();
            #endregion

            #region Match 3
            // Italian split: pot1 is tier 3 plus the first twelve tier 2 clubs, and pot2 is tier 1
            // plus the rest of tier 2, so tier 2 needs at least twelve clubs.
            _pot1.AddRange(_iTwo);
            for (int i = 0; i < 12; i++)
            {
                _pot1.Add(_iOne[i]);
            }

            _pot2.AddRange(_iTop);
            // Starts at 12 to pick up exactly the tier 2 clubs not already placed in pot1.
            for (int i = 12; i < _iOne.Count; i++)
            {
                _pot2.Add(_iOne[i]);
            }

            fixturesOne = GenerateFixturesForFriendlyPots(dates[0], _pot1, _pot2);
            _letsMakeFriends.AddRange(fixturesOne);
            _pot1.Clear();
            _pot2.Clear();
            #endregion

            #region Match 4
            // Same split for Germany, moving the first eight tier 2 clubs into pot1.
            _pot1.AddRange(_gTwo);
            for (int i = 0; i < 8; i++)
            {
                _pot1.Add(_gOne[i]);
            }

            _pot2.AddRange(_gTop);
            for (int i = 8; i < _gOne.Count; i++)
            {
                _pot2.Add(_gOne[i]);
            }

            fixturesOne = GenerateFixturesForFriendlyPots(dates[0], _pot1, _pot2);
            _letsMakeFriends.AddRange(fixturesOne);
            _pot1.Clear();
            _pot2.Clear();
            #endregion

            #region Match 5
            // Same split for Spain, moving the first ten tier 2 clubs into pot1.
            _pot1.AddRange(_sTwo);
            for (int i = 0; i < 10; i++)
            {
                _pot1.Add(_sOne[i]);
            }

            _pot2.AddRange(_sTop);
            for (int i = 10; i < _sOne.Count; i++)
            {
                _pot2.Add(_sOne[i]);
            }

            fixturesOne = GenerateFixturesForFriendlyPots(dates[0], _pot1, _pot2);
            _letsMakeFriends.AddRange(fixturesOne);
            _pot1.Clear();
            _pot2.Clear();
            #endregion

            //SECOND WEEK
            #region Match 6
            _pot1.AddRange(_eTop);
            // Second week, using dates[1]: from here each region pairs a league with a league from
            // another country, and fixed clubs sometimes lengthen pot2.
            _pot2.AddRange(_fOne);

            fixturesOne = GenerateFixturesForFriendlyPots(dates[1], _pot1, _pot2);
            _letsMakeFriends.AddRange(fixturesOne);
            _pot1.Clear();
            _pot2.Clear();
            #endregion

            #region Match 7
            _pot1.AddRange(_eOne);
            _pot2.AddRange(_iOne);
            // Clubs appended to pot2 only add to its length. The number of fixtures comes from
            // pot1, so pot2 entries beyond that count get no match.
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 444; }));
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 326; }));

            fixturesOne = GenerateFixturesForFriendlyPots(dates[1], _pot1, _pot2);
            _letsMakeFriends.AddRange(fixturesOne);
            _pot1.Clear();
            _pot2.Clear();
            #endregion

            #region Match 8
            _pot1.AddRange(_eTwo);
            _pot2.AddRange(_sOne);
            // Some fixed IDs appear in several regions, but always on different dates; within one
            // region a club listed twice would be paired twice.
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 409; }));
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 81; }));

            fixturesOne = GenerateFixturesForFriendlyPots(dates[1], _pot1, _pot2);
            _letsMakeFriends.AddRange(fixturesOne);
            _pot1.Clear();
            _pot2.Clear();
            #endregion

            #region Match 9
            _pot1.AddRange(_eThree);
            _pot2.AddRange(_sTwo);
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 82; }));
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 83; }));

            fixturesOne = GenerateFixturesForFriendlyPots(dates[1], _pot1, _pot2);
            _letsMakeFriends.AddRange(fixturesOne);
            _pot1.Clear();
            _pot2.Clear();
            #endregion

            #region Match 10
            _pot1.AddRange(_eFour);
            _pot2.AddRange(_gTwo);
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 70026; }));
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 250; }));
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 413; }));
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 145; }));

            fixturesOne = GenerateFixturesForFriendlyPots(dates[1], _pot1, _pot2);
            _letsMakeFriends.AddRange(fixturesOne);
            _pot1.Clear();
            _pot2.Clear();
            #endregion

            #region Match 11
            _pot1.AddRange(_iTwo);
            _pot2.AddRange(_gTop);

            fixturesOne = GenerateFixturesForFriendlyPots(dates[1], _pot1, _pot2);
            _letsMakeFriends.AddRange(fixturesOne);
            _pot1.Clear();
            _pot2.Clear();
            #endregion

            #region Match 12
            _pot1.AddRange(_fTop);
            _pot2.AddRange(_iTop);

            fixturesOne = GenerateFixturesForFriendlyPots(dates[1], _pot1, _pot2);
            _letsMakeFriends.AddRange(fixturesOne);
            _pot1.Clear();
            _pot2.Clear();
            #endregion

            #region Match 13
            _pot1.AddRange(_sTop);
            _pot2.AddRange(_gOne);
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 206; }));
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 243; }));

            fixturesOne = GenerateFixturesForFriendlyPots(dates[1], _pot1, _pot2);
            _letsMakeFriends.AddRange(fixturesOne);
            _pot1.Clear();
            _pot2.Clear();
            #endregion

            //Third week
            #region Match 14
            _pot1.AddRange(_eTop);
            // Third week, using dates[2], follows the same pattern. English tier 1 meets Spanish
            // tier 1, which needs at least as many clubs as the English top tier.
            _pot2.AddRange(_sTop);

            fixturesOne = GenerateFixturesForFriendlyPots(dates[2], _pot1, _pot2);
            _letsMakeFriends.AddRange(fixturesOne);
            _pot1.Clear();
            _pot2.Clear();
            #endregion

            #region Match 15
            _pot1.AddRange(_iTop);
            _pot2.AddRange(_gTop);
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 93; }));
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 55; }));

            fixturesOne = GenerateFixturesForFriendlyPots(dates[2], _pot1, _pot2);
            _letsMakeFriends.AddRange(fixturesOne);
            _pot1.Clear();
            _pot2.Clear();
            #endregion

            #region Match 16
            _pot1.AddRange(_eOne);
            _pot2.AddRange(_fTop);
            // Four fixed clubs lengthen pot2 beyond the French top tier, so it can match English
            // tier 2 club for club.
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 62; }));
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 71; }));
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 73; }));
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 243; }));

            fixturesOne = GenerateFixturesForFriendlyPots(dates[2], _pot1, _pot2);
            _letsMakeFriends.AddRange(fixturesOne);
            _pot1.Clear();
            _pot2.Clear();
            #endregion

            #region Match 17
            _pot1.AddRange(_iOne);
            _pot2.AddRange(_sOne);

            fixturesOne = GenerateFixturesForFriendlyPots(dates[2], _pot1, _pot2);
            _letsMakeFriends.AddRange(fixturesOne);
            _pot1.Clear();
            _pot2.Clear();
            #endregion

            #region Match 18
            _pot1.AddRange(_fOne);
            _pot2.AddRange(_gOne);
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 138; }));
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 56; }));

            fixturesOne = GenerateFixturesForFriendlyPots(dates[2], _pot1, _pot2);
            _letsMakeFriends.AddRange(fixturesOne);
            _pot1.Clear();
            _pot2.Clear();
            #endregion

            #region Match 19
            _pot1.AddRange(_eTwo);
            _pot2.AddRange(_sTwo);
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 70001; }));
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 444; }));

            fixturesOne = GenerateFixturesForFriendlyPots(dates[2], _pot1, _pot2);
            _letsMakeFriends.AddRange(fixturesOne);
            _pot1.Clear();
            _pot2.Clear();
            #endregion

            #region Match 20
            _pot1.AddRange(_gTwo);
            _pot2.AddRange(_iTwo);
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 82; }));
            _pot2.Add(DataManager.Instance.Clubs.Find(delegate (Club c) { return c.ClubID == 83; }));

            fixturesOne = GenerateFixturesForFriendlyPots(dates[2], _pot1, _pot2);
            _letsMakeFriends.AddRange(fixturesOne);
            _pot1.Clear();
            _pot2.Clear();
            #endregion

            #region Match 21
            // The last region pairs two English tiers, 4 against 5, so tier 5 must have at least
            // as many clubs as tier 4.
            _pot1.AddRange(_eThree);
            _pot2.AddRange(_eFour);

            fixturesOne = GenerateFixturesForFriendlyPots(dates[2], _pot1, _pot2);
            _letsMakeFriends.AddRange(fixturesOne);
            _pot1.Clear();
            _pot2.Clear();
            #endregion
        }

        // The list holds all 21 regions' fixtures in region order. Nothing here calls
        // AddOccupiedDate, so friendlies never block league rounds.
        return _letsMakeFriends;
    }

    /// <summary>
    /// Runs the whole season in a fixed order: friendlies, Champions League, Europa League,
    /// domestic cups, and finally every league. The order matters because the European and cup
    /// sections fill the occupancy tables through AddOccupiedDate, and GenerateLeagueFixtures reads
    /// them through IsDateOccupied. League generation placed earlier would let league rounds land
    /// in blocked weeks.
    /// </summary>
    public List<Fixture> GenerateFixtures(bool firstSeason)
    {
        List<Fixture> fixtures = new List<Fixture>();
        TargetDate[] dates = GetTargetDates("F");
        fixtures.AddRange(GenerateFriendlies(dates));

        #region UEFA Champions League
        dates = GetTargetDates("UEFA_1");
        DateTime matchDate;
        List<Club> shuffledClubs;
        // Holds league IDs to block on European dates. It is filled from Champions League
        // entrants, then extended with Europa entrants' leagues further down.
        List<string> leagueIDsChampions = new List<string>();
        List<CompetitionManager.CupEntry> _cLeagueEntries = CompetitionManager.GetChampionsLeagueEntries();
        string _toAdd = string.Empty;

        // Adds, without duplicates, the league ID of every Champions League entrant from England,
        // France, Germany, Italy or Spain. Entrants from other countries block nothing.
        for(int i = 0; i < _cLeagueEntries.Count; i++)
        {
            if(_cLeagueEntries[i]._club.Country == Country.England ||
                _cLeagueEntries[i]._club.Country == Country.France ||
                _cLeagueEntries[i]._club.Country == Country.Germany ||
                _cLeagueEntries[i]._club.Country == Country.Italy ||
                _cLeagueEntries[i]._club.Country == Country.Spain)
            {
                _toAdd = CompetitionManager.GetLeagueID(_cLeagueEntries[i]._club.Country, _cLeagueEntries[i]._club.Tier);
                if(!leagueIDsChampions.Contains(_toAdd))
                {
                    leagueIDsChampions.Add(_toAdd);
                }
            }
        }

        // A four-team round robin used as the group schedule: six rounds of two matches each.
        // Traced through GenerateMatchSeeds, the rounds are (0,3)(1,2), (3,2)(0,1), (1,3)(2,0),
        // (3,0)(2,1), (2,3)(1,0), (3,1)(0,2).
        int[][][] championsLeagueSeeds = GenerateMatchSeeds(4);
        for (int i = 0; i < dates.Length; i++)
        {
            // Turns a one-based target week into a date. Week w starts (w - 1) * 7 days after the
            // Tuesday weekOne, and the loop steps forward to targetDay. Example: week 11 with
            // Tuesday gives weekOne + 70 days, week index 10.
            matchDate = weekOne.AddDays((dates[i].targetWeek - 1) * 7);
            while (matchDate.DayOfWeek != dates[i].targetDay) { matchDate = matchDate.AddDays(1); }

            for (int j = 0; j < dates[i].matchCount; j++)
            {
                Fixture newFixture = new Fixture();
                newFixture.CompetitionID = "UEFA_1";
                newFixture._matchDate = matchDate;
                newFixture.GameDate = matchDate.ToString("M/d/yyyy");

                // Only rounds covered by the seed table, 1 to 6, get clubs. Later rounds are
                // stored with both IDs -1 and no club objects.
                if (dates[i].round <= championsLeagueSeeds.Length)
                {
                    // j % 2 picks one of the round's two seed pairs, and j / 2 picks the group,
                    // whose four entrants start at index j / 2 * 4. Example: round 2 with j = 5
                    // uses pair (0,1) of that round in group index 2, so entries 8 and 9 meet.
                    // With 16 matches, j runs to 15 and _cLeagueEntries must hold at least 32
                    // entries.
                    int homeSeed = championsLeagueSeeds[dates[i].round - 1][j % 2][0];
                    int awaySeed = championsLeagueSeeds[dates[i].round - 1][j % 2][1];

                    newFixture._homeTeam = _cLeagueEntries[homeSeed + j / 2 * 4]._club;
                    newFixture.Team1ID = newFixture._homeTeam.ClubID;
                    newFixture._awayTeam = _cLeagueEntries[awaySeed + j / 2 * 4]._club;
                    newFixture.Team2ID = newFixture._awayTeam.ClubID;
                }
                else
                {
                    newFixture.Team1ID = -1;
                    newFixture.Team2ID = -1;
                }

                newFixture.Round = dates[i].round;
                newFixture._played = false;
                newFixture.Replay = -1;

                fixtures.Add(newFixture);
                // Called once per fixture with the same date each time. AddOccupiedDate skips IDs
                // already listed, so the repeats add nothing. Tuesday and Wednesday dates block
                // the week's midweek half, and the Saturday final blocks its weekend half.
                AddOccupiedDate(matchDate, leagueIDsChampions.ToArray());
            }
        }
        #endregion

        #region UEFA Europa League
        dates = GetTargetDates("UEFA_2");
        // The entry list is passed to Utils.Shuffle before round 1 pairs consecutive entries 2j
        // and 2j + 1. Sixteen first-round matches need at least 32 clubs.
        List<Club> _seasonUEFAClubs = CompetitionManager.GetEuropaEntries();
        Utils.Shuffle(_seasonUEFAClubs);

        string europaLeagueID = string.Empty;
        // Extends leagueIDsChampions with the Europa clubs' leagues, so the Europa dates block the
        // combined set of both competitions. The Champions League dates above were recorded before
        // this and block only their own set.
        for(int i = 0; i < _seasonUEFAClubs.Count; i++)
        {
            if (_seasonUEFAClubs[i].Country == Country.England ||
                _seasonUEFAClubs[i].Country == Country.France ||
                _seasonUEFAClubs[i].Country == Country.Germany ||
                _seasonUEFAClubs[i].Country == Country.Italy ||
                _seasonUEFAClubs[i].Country == Country.Spain)
            {
                europaLeagueID = CompetitionManager.GetLeagueID(_seasonUEFAClubs[i].Country, _seasonUEFAClubs[i].Tier);
                if(!leagueIDsChampions.Contains(europaLeagueID))
                {
                    leagueIDsChampions.Add(europaLeagueID);
                }
            }
        }

        for(int i = 0; i < dates.Length; i++)
        {
            matchDate = weekOne.AddDays((dates[i].targetWeek - 1) * 7);
            while (matchDate.DayOfWeek != dates[i].targetDay) { matchDate = matchDate.AddDays(1); }
            // Recorded once per date, before the round check, so rounds without clubs still block
            // the same leagues.
            AddOccupiedDate(matchDate, leagueIDsChampions.ToArray());

            //Instantly add first round
            if(dates[i].round == 1)
            {
                // Only round 1 gets clubs; matchCount decides how many consecutive pairs are taken
                // from the shuffled list.
                for(int j = 0; j < dates[i].matchCount; j++)
                {
                    Fixture _fixtureB = new Fixture();
                    _fixtureB.CompetitionID = "UEFA_2";
                    _fixtureB._matchDate = matchDate;
                    _fixtureB.GameDate = _fixtureB._matchDate.ToString("M/d/yyyy");
                    _fixtureB._homeTeam = _seasonUEFAClubs[j * 2];
                    _fixtureB._awayTeam = _seasonUEFAClubs[j * 2 + 1];
                    _fixtureB.Team1ID = _fixtureB._homeTeam.ClubID;
                    _fixtureB.Team2ID = _fixtureB._awayTeam.ClubID;
                    _fixtureB.Replay = -1;
                    _fixtureB.Round = dates[i].round;
                    _fixtureB._played = false;
                    fixtures.Add(_fixtureB);
                }
            }
            else
            {
                // Later Europa rounds are created without clubs and with both IDs -1.
                for (int j = 0; j < dates[i].matchCount; j++)
                {
                    Fixture _fixtureB = new Fixture();
                    _fixtureB.CompetitionID = "UEFA_2";
                    _fixtureB._matchDate = matchDate;
                    _fixtureB.GameDate = _fixtureB._matchDate.ToString("M/d/yyyy");
                    _fixtureB.Team1ID = -1;
                    _fixtureB.Team2ID = -1;
                    _fixtureB.Replay = -1;
                    _fixtureB.Round = dates[i].round;
                    _fixtureB._played = false;
                    fixtures.Add(_fixtureB);
                }
            }
        }
        #endregion

        #region Cup Competitions
        // CompetitionManager sets up the cups here, before any cup fixture is created.
        CompetitionManager.InitialiseCups();

        #region English Competitions
        #region FA Cup

        dates = GetTargetDates("E_C1");
        for (int i = 0; i < dates.Length; i++)
        {
            matchDate = weekOne.AddDays((dates[i].targetWeek - 1) * 7);
            while (matchDate.DayOfWeek != dates[i].targetDay) { matchDate = matchDate.AddDays(1); }

            // FA Cup rounds 1 and 2 block only tiers 3 to 5, while from round 3 on all five tiers
            // are blocked. The AddDays(3) entry blocks the Tuesday after each Saturday, which
            // falls in the next week index because weeks start on a Tuesday. Example: target week
            // 18 gives weekOne + 123 (index 17, weekend) and weekOne + 126 (index 18, midweek).
            if(dates[i].round < 3)
            {
                AddOccupiedDate(matchDate, new string[] { "E_3", "E_4", "E_5" });
                AddOccupiedDate(matchDate.AddDays(3), new string[] { "E_3", "E_4", "E_5" });
            }
            else
            {
                AddOccupiedDate(matchDate, new string[] { "E_1", "E_2", "E_3", "E_4", "E_5" });
                // Round 8, the last FA Cup entry, blocks its Saturday but not the Tuesday after
                // it.
                if (dates[i].round < 8)
                {
                    AddOccupiedDate(matchDate.AddDays(3), new string[] { "E_1", "E_2", "E_3", "E_4", "E_5" });
                }
            }

            if (dates[i].round == 1)
            {
                // !(c.Tier < 3) admits tier 3 and every lower tier. The 40 first-round matches use
                // entries 0 to 79 of the list passed to Utils.Shuffle, so at least 80 clubs must
                // match.
                shuffledClubs = DataManager.Instance.Clubs.FindAll(delegate (Club c) { return c.Country == Country.England && !(c.Tier < 3); });
                Utils.Shuffle(shuffledClubs);
                for (int j = 0; j < dates[i].matchCount; j++)
                {
                    Fixture newFixture = new Fixture();
                    newFixture.CompetitionID = "E_C1";
                    newFixture._matchDate = matchDate;
                    newFixture.GameDate = newFixture._matchDate.ToString("M/d/yyyy");
                    newFixture._homeTeam = shuffledClubs[j * 2];
                    newFixture._awayTeam = shuffledClubs[j * 2 + 1];
                    newFixture.Team1ID = newFixture._homeTeam.ClubID;
                    newFixture.Team2ID = newFixture._awayTeam.ClubID;
                    newFixture.Replay = -1;
                    newFixture.Round = dates[i].round;
                    newFixture._played = false;
                    fixtures.Add(newFixture);
                }
            }
            else
            {
                // Rounds 2 to 8 are created without clubs.
                for (int j = 0; j < dates[i].matchCount; j++)
                {
                    Fixture newFixture = new Fixture();
                    newFixture.CompetitionID = "E_C1";
                    newFixture._matchDate = matchDate;
                    newFixture.GameDate = newFixture._matchDate.ToString("M/d/yyyy");
                    newFixture.Team1ID = -1;
                    newFixture.Team2ID = -1;
                    newFixture.Replay = -1;
                    newFixture.Round = dates[i].round;
                    newFixture._played = false;
                    fixtures.Add(newFixture);
                }
            }
        }
        #endregion

        #region Carabao Cup
        dates = GetTargetDates("E_C2");
        for (int i = 0; i < dates.Length; i++)
        {
            matchDate = weekOne.AddDays((dates[i].targetWeek - 1) * 7);
            while (matchDate.DayOfWeek != dates[i].targetDay) { matchDate = matchDate.AddDays(1); }

            // EFL Cup round 1 blocks tiers 2 to 4 and draws from those tiers only; 36 matches need
            // 72 clubs. Later rounds also block tier 1. Only the match date itself is blocked
            // here, not the day three days later.
            if (dates[i].round == 1)
            {
                AddOccupiedDate(matchDate, new string[] { "E_2", "E_3", "E_4" });
                shuffledClubs = DataManager.Instance.Clubs.FindAll(delegate (Club c) { return c.Country == Country.England && (c.Tier == 2 || c.Tier == 3 || c.Tier == 4); });
                Utils.Shuffle(shuffledClubs);
                for (int j = 0; j < dates[i].matchCount; j++)
                {
                    Fixture newFixture = new Fixture();
                    newFixture.CompetitionID = "E_C2";
                    newFixture._matchDate = matchDate;
                    newFixture.GameDate = newFixture._matchDate.ToString("M/d/yyyy");
                    newFixture._homeTeam = shuffledClubs[j * 2];
                    newFixture._awayTeam = shuffledClubs[j * 2 + 1];
                    newFixture.Team1ID = newFixture._homeTeam.ClubID;
                    newFixture.Team2ID = newFixture._awayTeam.ClubID;
                    newFixture.Replay = -1;
                    newFixture.Round = dates[i].round;
                    newFixture._played = false;
                    fixtures.Add(newFixture);
                }
            }
            else
            {
                // Round 6 has two dates in GetTargetDates, and each one gets its own blocks and
                // two fixtures.
                AddOccupiedDate(matchDate, new string[] { "E_1", "E_2", "E_3", "E_4"});
                for (int j = 0; j < dates[i].matchCount; j++)
                {
                    Fixture newFixture = new Fixture();
                    newFixture.CompetitionID = "E_C2";
                    newFixture._matchDate = matchDate;
                    newFixture.GameDate = newFixture._matchDate.ToString("M/d/yyyy");
                    newFixture.Team1ID = -1;
                    newFixture.Team2ID = -1;
                    newFixture.Replay = -1;
                    newFixture.Round = dates[i].round;
                    newFixture._played = false;
                    fixtures.Add(newFixture);
                }
            }
        }
        #endregion

        #region EFL Trophy
        dates = GetTargetDates("E_C3");
        // Drawn once before the round loop so rounds 1 and 2 use the same order. Round 1 takes
        // indices 0 to 31, and round 2 takes 32 to 47 as away sides.
        shuffledClubs = DataManager.Instance.Clubs.FindAll(delegate (Club c) { return c.Country == Country.England && (c.Tier == 3 || c.Tier == 4); });
        Utils.Shuffle(shuffledClubs);
        for (int i = 0; i < dates.Length; i++)
        {
            matchDate = weekOne.AddDays((dates[i].targetWeek - 1) * 7);
            while (matchDate.DayOfWeek != dates[i].targetDay) { matchDate = matchDate.AddDays(1); }

            // Every EFL Trophy round blocks only tiers 3 and 4, and only on the match date.
            if(dates[i].round == 1)
            {
                AddOccupiedDate(matchDate, new string[] { "E_3", "E_4"});
                for (int j = 0; j < dates[i].matchCount; j++)
                {
                    Fixture newFixture = new Fixture();
                    newFixture.CompetitionID = "E_C3";
                    newFixture._matchDate = matchDate;
                    newFixture.GameDate = newFixture._matchDate.ToString("M/d/yyyy");
                    newFixture._homeTeam = shuffledClubs[j * 2];
                    newFixture._awayTeam = shuffledClubs[j * 2 + 1];
                    newFixture.Team1ID = newFixture._homeTeam.ClubID;
                    newFixture.Team2ID = newFixture._awayTeam.ClubID;
                    newFixture.Replay = -1;
                    newFixture.Round = dates[i].round;
                    newFixture._played = false;
                    fixtures.Add(newFixture);
                }
            }
            else if(dates[i].round == 2)
            {
                AddOccupiedDate(matchDate, new string[] { "E_3", "E_4" });
                for (int j = 0; j < dates[i].matchCount; j++)
                {
                    Fixture newFixture = new Fixture();
                    newFixture.CompetitionID = "E_C3";
                    newFixture._matchDate = matchDate;
                    newFixture.GameDate = newFixture._matchDate.ToString("M/d/yyyy");
                    newFixture.Team1ID = -1;
                    // Round 2 fixtures get only an away club, from index j + 32. Team1ID stays -1
                    // and no home club is set, so this round needs at least 48 tier 3 and 4 clubs
                    // in total.
                    newFixture._awayTeam = shuffledClubs[j + 32];
                    newFixture.Team2ID = newFixture._awayTeam.ClubID;
                    newFixture.Replay = -1;
                    newFixture.Round = dates[i].round;
                    newFixture._played = false;
                    fixtures.Add(newFixture);
                }
            }
            else
            {
                // Round 3 onward has no clubs at all.
                AddOccupiedDate(matchDate, new string[] { "E_3", "E_4" });
                for (int j = 0; j < dates[i].matchCount; j++)
                {
                    Fixture newFixture = new Fixture();
                    newFixture.CompetitionID = "E_C3";
                    newFixture._matchDate = matchDate;
                    newFixture.GameDate = newFixture._matchDate.ToString("M/d/yyyy");
                    newFixture.Team1ID = -1;
                    newFixture.Team2ID = -1;
                    newFixture.Replay = -1;
                    newFixture.Round = dates[i].round;
                    newFixture._played = false;
                    fixtures.Add(newFixture);
                }
            }
        }
        #endregion

        #region National League FA TRophy
        // Tier 5 and below have their own cup, which blocks only E_5.
        dates = GetTargetDates("E_C4");
        for (int i = 0; i < dates.Length; i++)
        {
            matchDate = weekOne.AddDays((dates[i].targetWeek - 1) * 7);
            while (matchDate.DayOfWeek != dates[i].targetDay) { matchDate = matchDate.AddDays(1); }

            if(dates[i].round == 1)
            {
                AddOccupiedDate(matchDate, new string[] { "E_5" });
                // !(c.Tier < 5) admits tier 5 and lower tiers; 16 first-round matches need 32
                // clubs.
                shuffledClubs = DataManager.Instance.Clubs.FindAll(delegate (Club c) { return c.Country == Country.England && !(c.Tier < 5); });
                Utils.Shuffle(shuffledClubs);
                for (int j = 0; j < dates[i].matchCount; j++)
                {
                    Fixture newFixture = new Fixture();
                    newFixture.CompetitionID = "E_C4";
                    newFixture._matchDate = matchDate;
                    newFixture.GameDate = newFixture._matchDate.ToString("M/d/yyyy");
                    newFixture._homeTeam = shuffledClubs[j * 2];
                    newFixture._awayTeam = shuffledClubs[j * 2 + 1];
                    newFixture.Team1ID = newFixture._homeTeam.ClubID;
                    newFixture.Team2ID = newFixture._awayTeam.ClubID;
                    newFixture.Replay = -1;
                    newFixture.Round = dates[i].round;
                    newFixture._played = false;
                    fixtures.Add(newFixture);
                }
            }
            else
            {
                AddOccupiedDate(matchDate, new string[] { "E_5" });
                for (int j = 0; j < dates[i].matchCount; j++)
                {
                    Fixture newFixture = new Fixture();
                    newFixture.CompetitionID = "E_C4";
                    newFixture._matchDate = matchDate;
                    newFixture.GameDate = newFixture._matchDate.ToString("M/d/yyyy");
                    newFixture.Team1ID = -1;
                    newFixture.Team2ID = -1;
                    newFixture.Replay = -1;
                    newFixture.Round = dates[i].round;
                    newFixture._played = false;
                    fixtures.Add(newFixture);
                }
            }
        }
        #endregion
        #endregion

        #region French Competitions
        #region Cup
        // The French cup draws from clubs below tier 1, shuffled once for round 1's 12 matches (24
        // clubs).
        dates = GetTargetDates("F_C1");
        shuffledClubs = DataManager.Instance.Clubs.FindAll(delegate (Club c) { return c.Country == Country.France && c.Tier > 1; });
        Utils.Shuffle(shuffledClubs);
        for (int i = 0; i < dates.Length; i++)
        {
            matchDate = weekOne.AddDays((dates[i].targetWeek - 1) * 7);
            while (matchDate.DayOfWeek != dates[i].targetDay) { matchDate = matchDate.AddDays(1); }

            if (dates[i].round == 1)
            {
                // Round 1 blocks only tier 2, on the Saturday and the Tuesday three days later.
                // Later rounds below block both tiers.
                AddOccupiedDate(matchDate, new string[] { "F_2" });
                AddOccupiedDate(matchDate.AddDays(3), new string[] { "F_2" });

                for (int j = 0; j < dates[i].matchCount; j++)
                {
                    Fixture newFixture = new Fixture();
                    newFixture.CompetitionID = "F_C1";
                    newFixture._matchDate = matchDate;
                    newFixture.GameDate = newFixture._matchDate.ToString("M/d/yyyy");
                    newFixture._homeTeam = shuffledClubs[j * 2];
                    newFixture._awayTeam = shuffledClubs[j * 2 + 1];
                    newFixture.Team1ID = newFixture._homeTeam.ClubID;
                    newFixture.Team2ID = newFixture._awayTeam.ClubID;
                    newFixture.Replay = -1;
                    newFixture.Round = dates[i].round;
                    newFixture._played = false;
                    fixtures.Add(newFixture);
                }
            }
            else
            {
                AddOccupiedDate(matchDate, new string[] { "F_1", "F_2" });
                AddOccupiedDate(matchDate.AddDays(3), new string[] { "F_1", "F_2" });
                for (int j = 0; j < dates[i].matchCount; j++)
                {
                    Fixture newFixture = new Fixture();
                    newFixture.CompetitionID = "F_C1";
                    newFixture._matchDate = matchDate;
                    newFixture.GameDate = newFixture._matchDate.ToString("M/d/yyyy");
                    newFixture.Team1ID = -1;
                    newFixture.Team2ID = -1;
                    newFixture.Replay = -1;
                    newFixture.Round = dates[i].round;
                    newFixture._played = false;
                    fixtures.Add(newFixture);
                }
            }
        }
        #endregion
        #endregion

        #region German Competitions
        #region Cup
        // The German cup draws from every German club; 32 first-round matches need 64 clubs.
        dates = GetTargetDates("G_C1");
        shuffledClubs = DataManager.Instance.Clubs.FindAll(delegate (Club c) { return c.Country == Country.Germany; });
        Utils.Shuffle(shuffledClubs);
        for (int i = 0; i < dates.Length; i++)
        {
            matchDate = weekOne.AddDays((dates[i].targetWeek - 1) * 7);
            while (matchDate.DayOfWeek != dates[i].targetDay) { matchDate = matchDate.AddDays(1); }

            // Every round, the first included, blocks all three German tiers on the Saturday and
            // the following Tuesday.
            AddOccupiedDate(matchDate, new string[] { "G_1", "G_2", "G_3" });
            AddOccupiedDate(matchDate.AddDays(3), new string[] { "G_1", "G_2", "G_3" });

            if (dates[i].round == 1)
            {
                for (int j = 0; j < dates[i].matchCount; j++)
                {
                    Fixture newFixture = new Fixture();
                    newFixture.CompetitionID = "G_C1";
                    newFixture._matchDate = matchDate;
                    newFixture.GameDate = newFixture._matchDate.ToString("M/d/yyyy");
                    newFixture._homeTeam = shuffledClubs[j * 2];
                    newFixture._awayTeam = shuffledClubs[j * 2 + 1];
                    newFixture.Team1ID = newFixture._homeTeam.ClubID;
                    newFixture.Team2ID = newFixture._awayTeam.ClubID;
                    newFixture.Replay = -1;
                    newFixture.Round = dates[i].round;
                    newFixture._played = false;
                    fixtures.Add(newFixture);
                }
            }
            else
            {
                for (int j = 0; j < dates[i].matchCount; j++)
                {
                    Fixture newFixture = new Fixture();
                    newFixture.CompetitionID = "G_C1";
                    newFixture._matchDate = matchDate;
                    newFixture.GameDate = newFixture._matchDate.ToString("M/d/yyyy");
                    newFixture.Team1ID = -1;
                    newFixture.Team2ID = -1;
                    newFixture.Replay = -1;
                    newFixture.Round = dates[i].round;
                    newFixture._played = false;
                    fixtures.Add(newFixture);
                }
            }
        }
        #endregion
        #endregion

        #region Italian Competitions
        #region Cup
        // The Italian cup follows the German pattern: every Italian club, 64 needed for round 1,
        // and all three tiers blocked on both days.
        dates = GetTargetDates("I_C1");
        shuffledClubs = DataManager.Instance.Clubs.FindAll(delegate (Club c) { return c.Country == Country.Italy; });
        Utils.Shuffle(shuffledClubs);
        for (int i = 0; i < dates.Length; i++)
        {
            matchDate = weekOne.AddDays((dates[i].targetWeek - 1) * 7);
            while (matchDate.DayOfWeek != dates[i].targetDay) { matchDate = matchDate.AddDays(1); }

            AddOccupiedDate(matchDate, new string[] { "I_1", "I_2", "I_3" });
            AddOccupiedDate(matchDate.AddDays(3), new string[] { "I_1", "I_2", "I_3" });

            if (dates[i].round == 1)
            {
                for (int j = 0; j < dates[i].matchCount; j++)
                {
                    Fixture newFixture = new Fixture();
                    newFixture.CompetitionID = "I_C1";
                    newFixture._matchDate = matchDate;
                    newFixture.GameDate = newFixture._matchDate.ToString("M/d/yyyy");
                    newFixture._homeTeam = shuffledClubs[j * 2];
                    newFixture._awayTeam = shuffledClubs[j * 2 + 1];
                    newFixture.Team1ID = newFixture._homeTeam.ClubID;
                    newFixture.Team2ID = newFixture._awayTeam.ClubID;
                    newFixture.Replay = -1;
                    newFixture.Round = dates[i].round;
                    newFixture._played = false;
                    fixtures.Add(newFixture);
                }
            }
            else
            {
                for (int j = 0; j < dates[i].matchCount; j++)
                {
                    Fixture newFixture = new Fixture();
                    newFixture.CompetitionID = "I_C1";
                    newFixture._matchDate = matchDate;
                    newFixture.GameDate = newFixture._matchDate.ToString("M/d/yyyy");
                    newFixture.Team1ID = -1;
                    newFixture.Team2ID = -1;
                    newFixture.Replay = -1;
                    newFixture.Round = dates[i].round;
                    newFixture._played = false;
                    fixtures.Add(newFixture);
                }
            }
        }
        #endregion
        #endregion

        #region Spanish Competitions
        #region SpanishCup
        // The Spanish cup draws from tiers 1 to 3 only (c.Tier < 4); round 1 needs 64 clubs.
        dates = GetTargetDates("S_C1");
        shuffledClubs = DataManager.Instance.Clubs.FindAll(delegate (Club c) { return c.Country == Country.Spain && c.Tier < 4; });
        Utils.Shuffle(shuffledClubs);
        for (int i = 0; i < dates.Length; i++)
        {
            matchDate = weekOne.AddDays((dates[i].targetWeek - 1) * 7);
            while (matchDate.DayOfWeek != dates[i].targetDay) { matchDate = matchDate.AddDays(1); }

            // Each round blocks all three Spanish tiers on the Saturday and the following Tuesday.
            AddOccupiedDate(matchDate, new string[] { "S_1", "S_2", "S_3" });
            AddOccupiedDate(matchDate.AddDays(3), new string[] { "S_1", "S_2", "S_3" });

            if (dates[i].round == 1)
            {
                for (int j = 0; j < dates[i].matchCount; j++)
                {
                    Fixture newFixture = new Fixture();
                    newFixture.CompetitionID = "S_C1";
                    newFixture._matchDate = matchDate;
                    newFixture.GameDate = newFixture._matchDate.ToString("M/d/yyyy");
                    newFixture._homeTeam = shuffledClubs[j * 2];
                    newFixture._awayTeam = shuffledClubs[j * 2 + 1];
                    newFixture.Team1ID = newFixture._homeTeam.ClubID;
                    newFixture.Team2ID = newFixture._awayTeam.ClubID;
                    newFixture.Replay = -1;
                    newFixture.Round = dates[i].round;
                    newFixture._played = false;
                    fixtures.Add(newFixture);
                }
            }
            else
            {
                for (int j = 0; j < dates[i].matchCount; j++)
                {
                    Fixture newFixture = new Fixture();
                    newFixture.CompetitionID = "S_C1";
                    newFixture._matchDate = matchDate;
                    newFixture.GameDate = newFixture._matchDate.ToString("M/d/yyyy");
                    newFixture.Team1ID = -1;
                    newFixture.Team2ID = -1;
                    newFixture.Replay = -1;
                    newFixture.Round = dates[i].round;
                    newFixture._played = false;
                    fixtures.Add(newFixture);
                }
            }
        }
        #endregion
        #endregion
        #endregion

        #region Leagues
        // Each Country value is handled in enum order, tiers 1 to the country's league count.
        // Every call reads the occupancy tables filled above, and leagues do not block one
        // another.
        foreach (Country country in Enum.GetValues(typeof(Country)))
        {
            // leagueCount is read once in the loop initializer, so each country's count is fetched
            // a single time.
            for (int tier = 1, leagueCount = CompetitionManager.GetLeagueCountForCountry(country); tier <= leagueCount; tier++)
            {
                fixtures.AddRange(GenerateLeagueFixtures(country, tier));
            }
        }
        #endregion

        //Utility
        FixtureManager.AddFixtures(fixtures);
        // The same list just passed to FixtureManager.AddFixtures is returned to the caller.
        return fixtures;
    }

    /// <summary>
    /// Sets how many weeks after weekOne a tier's dates may reach before GenerateLeagueFixtures
    /// wraps to the next midweek pass. Wrapping happens once a candidate's week index reaches this
    /// value. Tiers outside 1 to 5 get 0, so any candidate on or after weekOne wraps at once.
    /// </summary>
    int GetLeagueDuration(int tier) //Helper for below
    {
        switch (tier)
        {
            case 1:
                return 45;
            case 2:
                return 44;
            case 3:
                return 44;
            case 4:
                return 44;
            case 5:
                return 43;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Builds one league's full schedule. The entrants go through Utils.Shuffle so seed indices map
    /// to clubs in that order. The method collects one date per seed round, sorts the dates, gives
    /// each match the round date or the next day according to per-country rules, and then adds
    /// playoff placeholders. Clubs come from the seed table alone, so the dates only decide when
    /// each round is played.
    /// </summary>
    List<Fixture> GenerateLeagueFixtures(Country country, int tier)
    {
        List<Fixture> _output = new List<Fixture>();
        List<Club> _entrants = CompetitionManager.GetLeague(country, tier).GetLeagueTable(false);
        Utils.Shuffle(_entrants);

        // For 20 clubs this yields 38 rounds of 10 matches. For 19 clubs the count is rounded up
        // to 20, and pairings with the extra index 19 are skipped below.
        int[][][] _matchupSeeds = GenerateMatchSeeds(_entrants.Count);
        // The league's clubs that are also Europa entrants. Their matches on Tuesday round dates
        // stay on Tuesday.
        List<Club> europaEntrants = CompetitionManager.GetEuropaEntries().FindAll(delegate (Club c) { return _entrants.Contains(c); });
        // The first round falls on the first Saturday at least 32 days after dayOne. firstMidweek
        // is the Tuesday three days later and anchors every midweek pass below.
        DateTime roundDate = dayOne.AddDays(32);
        while (roundDate.DayOfWeek != DayOfWeek.Saturday) { roundDate = roundDate.AddDays(1); }

        DateTime firstMidweek = roundDate.AddDays(3);
        List<DateTime> dates = new List<DateTime>();
        // Becomes true only once the fixed Thursday dates start being added. It switches on the
        // Thursday and listed-week rules in the assignment loop.
        bool midweekDatesAdded = false;
        dates.Add(roundDate);

        // Counts wraps of the date walk. After the third wrap, the fixed extra dates are appended.
        int international = 0;
        while (dates.Count < _matchupSeeds.Length)
        {
            // Saturdays advance one week at a time. When the week index reaches
            // GetLeagueDuration(tier), the walk jumps to the Tuesday three weeks after
            // firstMidweek and continues on Tuesdays two weeks apart. When those reach the limit,
            // it restarts at firstMidweek itself, covering the Tuesdays the first pass skipped
            // (offsets 14k after firstMidweek, against 21 + 14k). Each jump increments
            // international.
            if (roundDate.DayOfWeek == DayOfWeek.Saturday) { roundDate = roundDate.AddDays(7); if (roundDate.Subtract(weekOne).Days / 7 >= GetLeagueDuration(tier)) { roundDate = firstMidweek.AddDays(21); international++; } }
            else { roundDate = roundDate.AddDays(14); if (roundDate.Subtract(weekOne).Days / 7 >= GetLeagueDuration(tier)) { roundDate = firstMidweek; international++; } }

            //Skip over occupied dates
            while (IsDateOccupied(roundDate, CompetitionManager.GetLeagueID(country, tier)))
            {
                // Keeps stepping by the same rule until this league's ID is free in that week
                // half, so a blocked Saturday or Tuesday is never appended. These steps can
                // trigger the same wraps as the step above.
                if (roundDate.DayOfWeek == DayOfWeek.Saturday) { roundDate = roundDate.AddDays(7); if (roundDate.Subtract(weekOne).Days / 7 >= GetLeagueDuration(tier)) { roundDate = firstMidweek.AddDays(21); international++; } }
                else { roundDate = roundDate.AddDays(14); if (roundDate.Subtract(weekOne).Days / 7 >= GetLeagueDuration(tier)) { roundDate = firstMidweek; international++; } }
            }

            // After the third wrap, fixed extra dates are appended while rounds are still missing:
            // firstMidweek + 7, then nine offsets from weekOne. Each offset is two more than a
            // multiple of seven (for example 79 = 11 * 7 + 2), so each lands on a Thursday. Their
            // week indices are 11, 18, 27, 36, 13, 23, 32, 15 and 41. None of them is checked
            // against occupancy, and each break leaves the outer loop as soon as the list is full.
            if (international > 2)
            {
                if (dates.Count < _matchupSeeds.Length)
                {
                    dates.Add(firstMidweek.AddDays(7));
                }
                else
                {
                    break;
                }

                // The flag turns on with the first Thursday offset, so the midweek rules below
                // apply only in leagues that needed these extra dates.
                if (dates.Count < _matchupSeeds.Length)
                { dates.Add(weekOne.AddDays(79)); midweekDatesAdded = true; }
                else
                {
                    break;
                }
                if (dates.Count < _matchupSeeds.Length)
                { dates.Add(weekOne.AddDays(128)); }
                else
                {
                    break;
                }
                if (dates.Count < _matchupSeeds.Length)
                { dates.Add(weekOne.AddDays(191)); }
                else
                {
                    break;
                }
                if (dates.Count < _matchupSeeds.Length)
                { dates.Add(weekOne.AddDays(254)); }
                else
                {
                    break;
                }

                if (dates.Count < _matchupSeeds.Length)
                { dates.Add(weekOne.AddDays(93)); }
                else
                {
                    break;
                }
                if (dates.Count < _matchupSeeds.Length)
                { dates.Add(weekOne.AddDays(163)); }
                else
                {
                    break;
                }
                if (dates.Count < _matchupSeeds.Length)
                { dates.Add(weekOne.AddDays(226)); }
                else
                {
                    break;
                }
                if (dates.Count < _matchupSeeds.Length)
                { dates.Add(weekOne.AddDays(107)); }
                else
                {
                    break;
                }
                if (dates.Count < _matchupSeeds.Length)
                { dates.Add(weekOne.AddDays(289)); }
                else
                {
                    break;
                }
            }
            // The walk's current date is appended after any fixed dates, still within the same
            // iteration.
            dates.Add(roundDate);
        }


        // Sorting puts the dates in calendar order, so seed round r is played on the r-th earliest
        // date. Saturdays, Tuesdays from both passes and any fixed Thursdays interleave here.
        dates.Sort(delegate (DateTime a, DateTime b) { return a.CompareTo(b); });
        int round = 0;
        for (round = 0; round < _matchupSeeds.Length; round++)
        {
            for (int match = 0; match < _matchupSeeds[round].Length; match++)
            {
                // A pairing that uses the extra index added for an odd club count is skipped. The
                // club drawn against that index gets no fixture in that round.
                if (_matchupSeeds[round][match][0] >= _entrants.Count || _matchupSeeds[round][match][1] >= _entrants.Count)
                {
                    continue;
                }

                Fixture newFixture = new Fixture();
                // The same league ID is the key used for the occupancy checks above.
                newFixture.CompetitionID = CompetitionManager.GetLeagueID(country, tier);

                // The final round uses one rule for all of a league's matches: the round date
                // itself or the next day, chosen by country and tier. Only the five listed
                // countries have cases.
                if (round == _matchupSeeds.Length - 1)
                {
                    switch (country)
                    {
                        case Country.England:
                            switch (tier)
                            {
                                case 1:
                                    newFixture._matchDate = dates[round];
                                    break;
                                case 2:
                                    newFixture._matchDate = dates[round];
                                    break;
                                case 3:
                                    newFixture._matchDate = dates[round];
                                    break;
                                case 4:
                                    newFixture._matchDate = dates[round];
                                    break;
                                case 5:
                                    newFixture._matchDate = dates[round];
                                    break;
                            }
                            break;
                        case Country.France:
                            switch (tier)
                            {
                                case 1:
                                    newFixture._matchDate = dates[round];
                                    break;
                                case 2:
                                    newFixture._matchDate = dates[round].AddDays(1);
                                    break;
                            }
                            break;
                        case Country.Germany:
                            switch (tier)
                            {
                                case 1:
                                    newFixture._matchDate = dates[round];
                                    break;
                                case 2:
                                    newFixture._matchDate = dates[round].AddDays(1);
                                    break;
                                case 3:
                                    newFixture._matchDate = dates[round].AddDays(1);
                                    break;
                            }
                            break;
                        case Country.Italy:
                            switch (tier)
                            {
                                case 1:
                                    newFixture._matchDate = dates[round].AddDays(1);
                                    break;
                                case 2:
                                    newFixture._matchDate = dates[round];
                                    break;
                                case 3:
                                    newFixture._matchDate = dates[round].AddDays(1);
                                    break;
                            }
                            break;
                        case Country.Spain:
                            switch (tier)
                            {
                                case 1:
                                    newFixture._matchDate = dates[round].AddDays(1);
                                    break;
                                case 2:
                                    newFixture._matchDate = dates[round];
                                    break;
                                case 3:
                                    newFixture._matchDate = dates[round].AddDays(1);
                                    break;
                            }
                            break;
                    }
                }
                else
                {
                    bool addedSpecial = false;
                    // On a Tuesday round date, a match stays on Tuesday when either club is a
                    // Europa entrant. The condition also assigns _homeTeam as a side effect, and
                    // the assignment below sets it to the same club again.
                    if (dates[round].DayOfWeek == DayOfWeek.Tuesday)
                    {
                        if (europaEntrants.Contains(newFixture._homeTeam = _entrants[_matchupSeeds[round][match][0]]) || 
                            europaEntrants.Contains(_entrants[_matchupSeeds[round][match][1]]))
                        {
                            newFixture._matchDate = dates[round];
                            addedSpecial = true;
                        }
                        else if (midweekDatesAdded)
                        {
                            // Otherwise, once the fixed Thursdays exist, a Tuesday in week index
                            // 11, 13, 15, 18, 23, 27, 32, 36 or 41 keeps its matches on Tuesday.
                            // These are exactly the week indices of the nine fixed Thursday
                            // offsets.
                            int week = dates[round].Subtract(weekOne).Days / 7;
                            if (week == 11 || week == 13 || week == 15 || week == 18 || week == 23 || week == 27 || week == 32 || week == 36 || week == 41)
                            {
                                newFixture._matchDate = dates[round];
                                addedSpecial = true;
                            }
                        }
                    }

                    // A Thursday round date can only come from the fixed offsets, so all of its
                    // matches stay on that Thursday.
                    if (midweekDatesAdded && !addedSpecial && dates[round].DayOfWeek == DayOfWeek.Thursday)
                    {
                        newFixture._matchDate = dates[round];
                        addedSpecial = true;
                    }

                    // The remaining matches are split by index between the round date and the next
                    // day. That next day is Sunday for a Saturday date and Wednesday for a Tuesday
                    // date. Example for England tier 1: matches 0, 1 and 2 move to the next day
                    // and the rest stay.
                    if (!addedSpecial)
                    {
                        switch (country)
                        {
                            case Country.England:
                                switch (tier)
                                {
                                    case 1:
                                        if (match < 3)
                                        {
                                            newFixture._matchDate = dates[round].AddDays(1);
                                        }
                                        else
                                        {
                                            newFixture._matchDate = dates[round];
                                        }
                                        break;
                                    case 2:
                                        // Only the first English tier 2 match of each round moves
                                        // to the next day.
                                        if (match == 0)
                                        {
                                            newFixture._matchDate = dates[round].AddDays(1);
                                        }
                                        else
                                        {
                                            newFixture._matchDate = dates[round];
                                        }
                                        break;
                                    case 3:
                                        newFixture._matchDate = dates[round];
                                        break;
                                    case 4:
                                        newFixture._matchDate = dates[round];
                                        break;
                                    case 5:
                                        newFixture._matchDate = dates[round];
                                        break;
                                }
                                break;
                            case Country.France:
                                switch (tier)
                                {
                                    case 1:
                                        // match % 5 < 3 keeps matches 0 to 2 and 5 to 7 on the
                                        // date and moves 3, 4, 8 and 9. With ten matches that is
                                        // six on the date and four the day after.
                                        if (match % 5 < 3)
                                        {
                                            newFixture._matchDate = dates[round];
                                        }
                                        else
                                        {
                                            newFixture._matchDate = dates[round].AddDays(1);
                                        }
                                        break;
                                    case 2:
                                        // Odd-indexed matches stay on the round date and
                                        // even-indexed ones move to the next day.
                                        if (match % 2 == 1)
                                        {
                                            newFixture._matchDate = dates[round];
                                        }
                                        else
                                        {
                                            newFixture._matchDate = dates[round].AddDays(1);
                                        }
                                        break;
                                }
                                break;
                            case Country.Germany:
                                switch (tier)
                                {
                                    case 1:
                                        if (match < 2)
                                        {
                                            newFixture._matchDate = dates[round].AddDays(1);
                                        }
                                        else
                                        {
                                            newFixture._matchDate = dates[round];
                                        }
                                        break;
                                    case 2:
                                        // In German tiers 2 and 3, matches 0 and 1 stay on the
                                        // round date and all later ones move to the next day.
                                        if (match >= 2)
                                        {
                                            newFixture._matchDate = dates[round].AddDays(1);
                                        }
                                        else
                                        {
                                            newFixture._matchDate = dates[round];
                                        }
                                        break;
                                    case 3:
                                        if (match >= 2)
                                        {
                                            newFixture._matchDate = dates[round].AddDays(1);
                                        }
                                        else
                                        {
                                            newFixture._matchDate = dates[round];
                                        }
                                        break;
                                }
                                break;
                            case Country.Italy:
                                switch (tier)
                                {
                                    case 1:
                                        // Italian tiers 1 and 3 move every match to the next day.
                                        newFixture._matchDate = dates[round].AddDays(1);
                                        break;
                                    case 2:
                                        if (match < 2)
                                        {
                                            newFixture._matchDate = dates[round].AddDays(1);
                                        }
                                        else
                                        {
                                            newFixture._matchDate = dates[round];
                                        }
                                        break;
                                    case 3:
                                        newFixture._matchDate = dates[round].AddDays(1);
                                        break;
                                }
                                break;
                            case Country.Spain:
                                switch (tier)
                                {
                                    case 1:
                                        if (match >= 2)
                                        {
                                            newFixture._matchDate = dates[round].AddDays(1);
                                        }
                                        else
                                        {
                                            newFixture._matchDate = dates[round];
                                        }
                                        break;
                                    case 2:
                                        // Spanish tier 2 keeps its first four matches on the round
                                        // date.
                                        if (match >= 4)
                                        {
                                            newFixture._matchDate = dates[round].AddDays(1);
                                        }
                                        else
                                        {
                                            newFixture._matchDate = dates[round];
                                        }
                                        break;
                                    case 3:
                                        newFixture._matchDate = dates[round].AddDays(1);
                                        break;
                                }
                                break;
                        }
                    }
                }

                // Clubs, the one-based round number and the text date are filled for every created
                // fixture, whichever date rule applied above.
                newFixture.GameDate = newFixture._matchDate.ToString("M/d/yyyy");
                newFixture._homeTeam = _entrants[_matchupSeeds[round][match][0]];
                newFixture.Team1ID = newFixture._homeTeam.ClubID;
                newFixture._awayTeam = _entrants[_matchupSeeds[round][match][1]];
                newFixture.Team2ID = newFixture._awayTeam.ClubID;
                // Seed rounds are zero-based, so round + 1 gives 1 to 2 * (n - 1); the second half
                // repeats the first half's pairings with sides reversed.
                newFixture.Round = round + 1;
                newFixture.Replay = -1;
                newFixture._played = false;
                _output.Add(newFixture);
            }
        }

        //Add playoff matches here
        TargetDate[] playoffDates = GetPlayoffDates(country, tier);
        // Playoff placeholders have no clubs and use the league ID with "_P" appended. Their dates
        // come from the week and weekday entries the same way as cup dates.
        if (playoffDates != null)
        {
            for (int i = 0; i < playoffDates.Length; i++)
            {
                Fixture playoffFixture = new Fixture();
                playoffFixture.CompetitionID = CompetitionManager.GetLeagueID(country, tier) + "_P";
                roundDate = weekOne.AddDays((playoffDates[i].targetWeek - 1) * 7);
                while (roundDate.DayOfWeek != playoffDates[i].targetDay) { roundDate = roundDate.AddDays(1); }
                playoffFixture._matchDate = roundDate;
                playoffFixture.GameDate = playoffFixture._matchDate.ToString("M/d/yyyy");
                playoffFixture.Team1ID = -1;
                playoffFixture.Team2ID = -1;
                playoffFixture.Replay = -1;
                // Round comes from the entry's position: 1 for the first four, 2 for any later
                // entry. TargetDate.round is not used here.
                if(i < 4)
                {
                    playoffFixture.Round = 1;
                }
                else
                {
                    playoffFixture.Round = 2;
                }
                playoffFixture._played = false;
                _output.Add(playoffFixture);
            }
        }
        return _output;
    }

    /// <summary>
    /// Returns 2 * (n - 1) rounds of n / 2 index pairs, where n is the club count rounded up to
    /// even. Base round i pairs (i + j) mod (n - 1) with (n - 1 - j + i) mod (n - 1). Match 0
    /// instead pairs the rotating index with the fixed index n - 1, so every pair of indices meets
    /// once in the first half.
    /// </summary>
    int[][][] GenerateMatchSeeds(int teams)
    {
        if (teams % 2 == 1)
        {
            teams++;
        }
        // Example: 20 teams gives 19 base rounds of 10 matches, stored in 38 output rounds.
        int rounds = teams - 1, matchCount = teams / 2;
        int[][][] m = new int[rounds * 2][][];
        for (int i = 0; i < rounds * 2; i++)
        {
            m[i] = new int[matchCount][];
            for (int j = 0; j < matchCount; j++)
            {
                m[i][j] = new int[2];
            }
        }

        for (int i = 0; i < rounds; i++)
        {
            for (int j = 0; j < matchCount; j++)
            {
                // Example for n = 4, i = 1: j = 0 gives home 1 with away overridden to 3, and j =
                // 1 gives (2, 0). Both modulo results stay in 0 to n - 2, so only match 0 ever
                // uses n - 1.
                int home = (i + j) % (teams - 1);
                int away = (teams - 1 - j + i) % (teams - 1);
                if (j == 0) { away = teams - 1; }
                m[i][j][0] = home;
                m[i][j][1] = away;
            }
        }

        int[][][] n = new int[rounds * 2][][];
        for (int i = 0; i < rounds * 2; i++)
        {
            n[i] = new int[matchCount][];
            for (int j = 0; j < matchCount; j++)
            {
                n[i][j] = new int[2];
            }
        }
        // Interleaves the base rounds. Even output rounds take base rounds 0, 1, 2 and on from p1,
        // and odd ones take base rounds from n / 2 upward from p2. p1 takes n / 2 rounds and p2
        // takes n / 2 - 1, so together they use each base round once; for n = 4 the order is 0, 2,
        // 1. These rows are shared with m, while the second half of n keeps its own arrays, which
        // the mirror loop fills.
        int p1 = 0, p2 = teams / 2;
        for (int i = 0; i < rounds; i++)
        {
            if (i % 2 == 0)
            {
                n[i] = m[p1++];
            }
            else
            {
                n[i] = m[p2++];
            }
        }

        m = n;

        int sw = 0;
        // In odd rounds, the fixed-index match has its sides swapped, so the fixed index
        // alternates between home and away through the first half.
        for (int i = 0; i < rounds; i++)
        {
            if (i % 2 == 1)
            {
                sw = m[i][0][0]; m[i][0][0] = m[i][0][1]; m[i][0][1] = sw;
            }
        }

        // Round r + rounds replays round r with home and away reversed, so each pair meets once
        // with each club at home.
        for (int i = rounds; i < rounds * 2; i++)
        {
            for (int j = 0; j < matchCount; j++)
            {
                m[i][j][0] = m[i - rounds][j][1];
                m[i][j][1] = m[i - rounds][j][0];
            }
        }

        return m;
    }

    /// <summary>
    /// Returns the schedule entries for a competition ID in date order, or null for an unknown ID;
    /// GenerateFriendlies treats null as no friendlies. Some rounds appear on two dates (for
    /// example Champions League round 7 in weeks 33 and 36), and each date creates its own
    /// matchCount fixtures.
    /// </summary>
    TargetDate[] GetTargetDates(string competitionID)
    {
        switch (competitionID)
        {
            case "F":
                #region Friendlies
                TargetDate[] _targets;
                int seasonLength = 0, entrants;

                // Adds the team counts of the sixteen leagues used by the friendlies, adds 12, and
                // halves the total. The result becomes matchCount for each of the three Saturdays
                // in weeks 2, 3 and 4, which are rounds 1 to 3.
                League l = CompetitionManager.GetLeague(Country.England, 1);
                seasonLength += l.GetTeamCount();
                l = CompetitionManager.GetLeague(Country.England, 2);
                seasonLength += l.GetTeamCount();
                l = CompetitionManager.GetLeague(Country.England, 3);
                seasonLength += l.GetTeamCount();
                l = CompetitionManager.GetLeague(Country.England, 4);
                seasonLength += l.GetTeamCount();
                l = CompetitionManager.GetLeague(Country.England, 5);
                seasonLength += l.GetTeamCount();

                l = CompetitionManager.GetLeague(Country.France, 1);
                seasonLength += l.GetTeamCount();
                l = CompetitionManager.GetLeague(Country.France, 2);
                seasonLength += l.GetTeamCount();

                l = CompetitionManager.GetLeague(Country.Italy, 1);
                seasonLength += l.GetTeamCount();
                l = CompetitionManager.GetLeague(Country.Italy, 2);
                seasonLength += l.GetTeamCount();
                l = CompetitionManager.GetLeague(Country.Italy, 3);
                seasonLength += l.GetTeamCount();

                l = CompetitionManager.GetLeague(Country.Germany, 1);
                seasonLength += l.GetTeamCount();
                l = CompetitionManager.GetLeague(Country.Germany, 2);
                seasonLength += l.GetTeamCount();
                l = CompetitionManager.GetLeague(Country.Germany, 3);
                seasonLength += l.GetTeamCount();

                l = CompetitionManager.GetLeague(Country.Spain, 1);
                seasonLength += l.GetTeamCount();
                l = CompetitionManager.GetLeague(Country.Spain, 2);
                seasonLength += l.GetTeamCount();
                l = CompetitionManager.GetLeague(Country.Spain, 3);
                seasonLength += l.GetTeamCount();
                seasonLength += 12;

                entrants = seasonLength / 2;
                _targets = new TargetDate[3];
                _targets[0].SetData(2, DayOfWeek.Saturday, entrants, 1);
                _targets[1].SetData(3, DayOfWeek.Saturday, entrants, 2);
                _targets[2].SetData(4, DayOfWeek.Saturday, entrants, 3);
                return _targets;

            #endregion

            #region UEFA Champions League
            case "UEFA_1":
                // Champions League: six Tuesday rounds of 16 matches, then rounds 7, 8 and 9 each
                // on two dates with falling counts, then round 10 alone on a Saturday.
                // GenerateFixtures gives clubs only to rounds 1 to 6.
                _targets = new TargetDate[13];
                _targets[0].SetData(11, DayOfWeek.Tuesday, 16, 1);
                _targets[1].SetData(13, DayOfWeek.Tuesday, 16, 2);
                _targets[2].SetData(16, DayOfWeek.Tuesday, 16, 3);
                _targets[3].SetData(18, DayOfWeek.Tuesday, 16, 4);
                _targets[4].SetData(21, DayOfWeek.Tuesday, 16, 5);
                _targets[5].SetData(23, DayOfWeek.Tuesday, 16, 6);
                _targets[6].SetData(33, DayOfWeek.Tuesday, 8, 7);
                _targets[7].SetData(36, DayOfWeek.Tuesday, 8, 7);
                _targets[8].SetData(40, DayOfWeek.Tuesday, 4, 8);
                _targets[9].SetData(41, DayOfWeek.Tuesday, 4, 8);
                _targets[10].SetData(43, DayOfWeek.Wednesday, 2, 9);
                _targets[11].SetData(44, DayOfWeek.Wednesday, 2, 9);
                _targets[12].SetData(47, DayOfWeek.Saturday, 1, 10);
                return _targets;
            #endregion

            #region UEFA Europa League
            case "UEFA_2":
                // Europa League: one Thursday per round, with 16, 8, 8, 4, 2 and 1 matches; only
                // round 1 gets clubs.
                _targets = new TargetDate[6];
                _targets[0].SetData(16, DayOfWeek.Thursday, 16, 1);
                _targets[1].SetData(21, DayOfWeek.Thursday, 8, 2);
                _targets[2].SetData(33, DayOfWeek.Thursday, 8, 3);
                _targets[3].SetData(40, DayOfWeek.Thursday, 4, 4);
                _targets[4].SetData(44, DayOfWeek.Thursday, 2, 5);
                _targets[5].SetData(47, DayOfWeek.Thursday, 1, 6);
                return _targets;
            #endregion

            #region English FA Cup
            case "E_C1":
                // FA Cup: eight Saturday rounds. Round 3 has more matches than round 2 (32 against
                // 20), and its placeholder fixtures are created with that count.
                _targets = new TargetDate[8];
                _targets[0].SetData(18, DayOfWeek.Saturday, 40, 1);
                _targets[1].SetData(22, DayOfWeek.Saturday, 20, 2);
                _targets[2].SetData(27, DayOfWeek.Saturday, 32, 3);
                _targets[3].SetData(30, DayOfWeek.Saturday, 16, 4);
                _targets[4].SetData(33, DayOfWeek.Saturday, 8, 5);
                _targets[5].SetData(36, DayOfWeek.Saturday, 4, 6);
                _targets[6].SetData(42, DayOfWeek.Saturday, 2, 7);
                _targets[7].SetData(46, DayOfWeek.Saturday, 1, 8);
                return _targets;
            #endregion

            #region English EFL Cup
            case "E_C2":
                _targets = new TargetDate[8];
                // EFL Cup: Tuesday rounds, round 6 on two dates (one of them a Wednesday), and
                // round 7 on a Sunday. Round 1's 36 matches set the 72-club requirement above.
                _targets[0].SetData(6, DayOfWeek.Tuesday, 36, 1);
                _targets[1].SetData(8, DayOfWeek.Tuesday, 24, 2);
                _targets[2].SetData(12, DayOfWeek.Tuesday, 16, 3);
                _targets[3].SetData(17, DayOfWeek.Tuesday, 8, 4);
                _targets[4].SetData(22, DayOfWeek.Tuesday, 4, 5);
                _targets[5].SetData(27, DayOfWeek.Tuesday, 2, 6);
                _targets[6].SetData(30, DayOfWeek.Wednesday, 2, 6);
                _targets[7].SetData(34, DayOfWeek.Sunday, 1, 7);
                return _targets;
            #endregion

            #region English LDF Cup
            case "E_C3":
                _targets = new TargetDate[7];
                // Rounds 1 and 2 both have 16 matches; that count fixes the 32 and 16 club slices
                // taken from the shared list in GenerateFixtures.
                _targets[0].SetData(9, DayOfWeek.Tuesday, 16, 1);
                _targets[1].SetData(14, DayOfWeek.Tuesday, 16, 2);
                _targets[2].SetData(20, DayOfWeek.Tuesday, 8, 3);
                _targets[3].SetData(24, DayOfWeek.Tuesday, 4, 4);
                _targets[4].SetData(29, DayOfWeek.Tuesday, 2, 5);
                _targets[5].SetData(31, DayOfWeek.Thursday, 2, 5);
                _targets[6].SetData(39, DayOfWeek.Sunday, 1, 6);
                return _targets;
            #endregion

            #region English NLF Cup
            case "E_C4":
                _targets = new TargetDate[6];
                // Round 4 has two dates, and the single round 5 match is on a Sunday.
                _targets[0].SetData(16, DayOfWeek.Tuesday, 16, 1);
                _targets[1].SetData(32, DayOfWeek.Tuesday, 8, 2);
                _targets[2].SetData(35, DayOfWeek.Tuesday, 4, 3);
                _targets[3].SetData(36, DayOfWeek.Tuesday, 2, 4);
                _targets[4].SetData(40, DayOfWeek.Tuesday, 2, 4);
                _targets[5].SetData(47, DayOfWeek.Sunday, 1, 5);
                return _targets;
            #endregion

            #region French Cup
            case "F_C1":
                _targets = new TargetDate[6];
                // Only round 1 differs between the French and the other national cups: 12 matches
                // instead of 32.
                _targets[0].SetData(27, DayOfWeek.Saturday, 12, 1);
                _targets[1].SetData(30, DayOfWeek.Saturday, 16, 2);
                _targets[2].SetData(33, DayOfWeek.Saturday, 8, 3);
                _targets[3].SetData(36, DayOfWeek.Saturday, 4, 4);
                _targets[4].SetData(42, DayOfWeek.Saturday, 2, 5);
                _targets[5].SetData(46, DayOfWeek.Saturday, 1, 6);
                return _targets;
            #endregion

            #region German Cup
            case "G_C1":
                _targets = new TargetDate[6];
                _targets[0].SetData(27, DayOfWeek.Saturday, 32, 1);
                _targets[1].SetData(30, DayOfWeek.Saturday, 16, 2);
                _targets[2].SetData(33, DayOfWeek.Saturday, 8, 3);
                _targets[3].SetData(36, DayOfWeek.Saturday, 4, 4);
                _targets[4].SetData(42, DayOfWeek.Saturday, 2, 5);
                _targets[5].SetData(46, DayOfWeek.Saturday, 1, 6);
                return _targets;
            #endregion

            #region Italian Cup
            case "I_C1":
                _targets = new TargetDate[6];
                _targets[0].SetData(27, DayOfWeek.Saturday, 32, 1);
                _targets[1].SetData(30, DayOfWeek.Saturday, 16, 2);
                _targets[2].SetData(33, DayOfWeek.Saturday, 8, 3);
                _targets[3].SetData(36, DayOfWeek.Saturday, 4, 4);
                _targets[4].SetData(42, DayOfWeek.Saturday, 2, 5);
                _targets[5].SetData(46, DayOfWeek.Saturday, 1, 6);
                return _targets;
            #endregion

            #region Spanish Cup
            case "S_C1":
                _targets = new TargetDate[6];
                _targets[0].SetData(27, DayOfWeek.Saturday, 32, 1);
                _targets[1].SetData(30, DayOfWeek.Saturday, 16, 2);
                _targets[2].SetData(33, DayOfWeek.Saturday, 8, 3);
                _targets[3].SetData(36, DayOfWeek.Saturday, 4, 4);
                _targets[4].SetData(42, DayOfWeek.Saturday, 2, 5);
                _targets[5].SetData(46, DayOfWeek.Saturday, 1, 6);
                return _targets;
                #endregion
        }
        return null;
    }

    /// <summary>
    /// Playoff schedule per league. There is none for tier 1 or for any French tier. Any German
    /// tier above 1 gets two dates in week 46. Any other country gets five entries for tiers 2 to 5
    /// and null for other tiers. In the tier 5 set, entries 0 and 1 share a day, as do entries 2
    /// and 3.
    /// </summary>
    TargetDate[] GetPlayoffDates(Country c, int tier)
    {
        if(tier == 1 || c == Country.France)
        {
            return null;
        }
        else if(c == Country.Germany)
        {
            TargetDate[] targets = new TargetDate[2];
            targets[0].SetData(46, DayOfWeek.Tuesday, 1, 1);
            targets[1].SetData(46, DayOfWeek.Thursday, 1, 1);
            return targets;
        }
        else
        {
            TargetDate[] targets = new TargetDate[5];
            switch (tier)
            {
                case 2:
                    targets[0].SetData(45, DayOfWeek.Friday, 1, 1);
                    targets[1].SetData(45, DayOfWeek.Saturday, 1, 1);
                    targets[2].SetData(45, DayOfWeek.Monday, 1, 2);
                    targets[3].SetData(46, DayOfWeek.Tuesday, 1, 2);
                    targets[4].SetData(47, DayOfWeek.Saturday, 1, 3);
                    return targets;
                case 3:
                    targets[0].SetData(45, DayOfWeek.Saturday, 1, 1);
                    targets[1].SetData(45, DayOfWeek.Sunday, 1, 1);
                    targets[2].SetData(46, DayOfWeek.Thursday, 1, 2);
                    targets[3].SetData(46, DayOfWeek.Friday, 1, 2);
                    targets[4].SetData(47, DayOfWeek.Sunday, 1, 3);
                    return targets;
                case 4:
                    targets[0].SetData(45, DayOfWeek.Thursday, 1, 1);
                    targets[1].SetData(45, DayOfWeek.Saturday, 1, 1);
                    targets[2].SetData(45, DayOfWeek.Sunday, 1, 2);
                    targets[3].SetData(46, DayOfWeek.Wednesday, 1, 2);
                    targets[4].SetData(47, DayOfWeek.Monday, 1, 3);
                    return targets;
                case 5:
                    targets[0].SetData(44, DayOfWeek.Wednesday, 1, 1);
                    targets[1].SetData(44, DayOfWeek.Wednesday, 1, 1);
                    targets[2].SetData(44, DayOfWeek.Sunday, 1, 2);
                    targets[3].SetData(44, DayOfWeek.Sunday, 1, 2);
                    targets[4].SetData(45, DayOfWeek.Sunday, 1, 3);
                    return targets;
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// Marks leagues as blocked in the half-week that contains date, using whole weeks since
    /// weekOne as the index. Tuesday to Thursday go to _midWeek and every other weekday to
    /// _weekends. Example: weekOne + 123 days is a Saturday in week index 17, so the IDs go to
    /// _weekends[17]. IDs already present are not added again, and the index must fall in 0 to 48.
    /// </summary>
    void AddOccupiedDate(DateTime date, string[] leaguesAffected)
    {
        int weekNumber = (date.Subtract(weekOne).Days / 7);
        if (date.DayOfWeek == DayOfWeek.Tuesday ||
            date.DayOfWeek == DayOfWeek.Wednesday ||
            date.DayOfWeek == DayOfWeek.Thursday)
        {
            for (int i = 0; i < leaguesAffected.Length; i++)
            {
                if (!_midWeek[weekNumber].Contains(leaguesAffected[i]))
                {
                    _midWeek[weekNumber].Add(leaguesAffected[i]);
                }
            }
        }
        else
        {
            for (int i = 0; i < leaguesAffected.Length; i++)
            {
                if (!_weekends[weekNumber].Contains(leaguesAffected[i]))
                {
                    _weekends[weekNumber].Add(leaguesAffected[i]);
                }
            }
        }
    }

    /// <summary>
    /// Uses the same week index and half-week split as AddOccupiedDate, and returns true only when
    /// the league ID was recorded for that half. Friday, Saturday, Sunday and Monday of one index
    /// share a slot, so blocking any of them blocks them all for this check.
    /// </summary>
    bool IsDateOccupied(DateTime date, string league)
    {
        int weekNumber = (date.Subtract(weekOne).Days / 7);
        if (date.DayOfWeek == DayOfWeek.Tuesday || date.DayOfWeek == DayOfWeek.Wednesday || date.DayOfWeek == DayOfWeek.Thursday)
        {
            if (_midWeek[weekNumber].Contains(league))
            {
                return true;
            }
        }
        else if (_weekends[weekNumber].Contains(league))
        {
            return true;
        }
        return false;
    }
}
