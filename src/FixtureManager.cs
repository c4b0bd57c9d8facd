/*
 * Holds the game's one shared list of fixtures in static state and answers queries on it by club,
 * competition and date. A season's list comes from one of two places. SetFixtures adopts a loaded
 * list, marks past unplayed matches as played and sorts it by date. GenerateFixtures clears the
 * list, runs FixtureGenerator, then sorts. AddFixture and AddFixtures give out GameId values from
 * a running counter. Queries that use FirstOrDefault rely on the date order to return the earliest
 * match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class FixtureManager
{
    /// <summary>
    /// Every method works on this list. SetFixtures replaces it with the caller's own list, and
    /// GetAllFixtures hands out this same object, so callers' changes reach it.
    /// </summary>
    private static List<Fixture> AllFixtures = new List<Fixture>();
    private static bool Initialised = false;
    /// <summary>
    /// Next GameId to give out. SetFixtures sets it to the loaded count, so 40 loaded fixtures make
    /// the next added fixture get id 40.
    /// </summary>
    private static int FixtureCount = 0;

    public static void HardReset()
    {
        if (AllFixtures != null)
        {
            AllFixtures.Clear();
        }
        Initialised = false;
        FixtureCount = 0;
    }

    public static void SetFixtures(List<Fixture> fixtures)
    {
        // The caller's list is adopted by reference, not copied.
        AllFixtures = fixtures;
        DateTime date = DateManager.GetDate();
        for (int i = 0; i < AllFixtures.Count; i++)
        {
            AllFixtures[i].Initialise();
            if (!AllFixtures[i]._played)
            {
                // TimeSpan.Days truncates toward zero. A match 23 hours before the current date
                // gives 0 and stays unplayed; a match one full day or more behind counts as
                // missed.
                TimeSpan timeSpan = AllFixtures[i]._matchDate.Subtract(date);
                if (timeSpan.Days < 0)
                {
                    // A missed match is settled as played with a home score of 1.
                    AllFixtures[i]._homeScore = 1;
                    AllFixtures[i]._played = true;
                }
                
            }
        }

        // Sorting by date after the loop keeps the earliest-first order that the FirstOrDefault
        // queries depend on.
        AllFixtures.Sort((p1, p2) => p1._matchDate.CompareTo(p2._matchDate));
        FixtureCount = AllFixtures.Count;

        Initialised = true;
    }

    /// <summary>
    /// Passes each played fixture's result to CompetitionManager, for instance after SetFixtures
    /// has loaded a list.
    /// </summary>
    public static void ReportLoadedFixtures()
    {
        for (int i = 0; i < AllFixtures.Count; i++)
        {
            if (AllFixtures[i]._played)
            {
                CompetitionManager.ReportResult(AllFixtures[i]);
            }
        }
    }

    public static void GenerateFixtures(bool firstSeason)
    {
        // Resetting the counter first makes GameIds for the new season start again at 0.
        FixtureCount = 0;
        CompetitionManager.InitialiseEuropeanLeagues(firstSeason);
        if (!firstSeason)
        {
            CompetitionManager.HandlePromotionRelegation();

        }
        AllFixtures.Clear();
        FixtureGenerator fixtureGenerator = new FixtureGenerator();
        fixtureGenerator.GenerateFixtures(firstSeason);
        // Sorting after generation restores the date order used by the next-fixture queries.
        AllFixtures.Sort((p1, p2) => p1._matchDate.CompareTo(p2._matchDate));
        if (!firstSeason)
        {
            SendFixtureEmails();
        }
        
    }

    public static void SendFixtureEmails()
    {
        Club myClub = GameManager.Instance.GetMyClub();
        if(myClub != null)
        {
            List<Fixture> clubFixtures = GetAllFixturesForClub(myClub);
            // Friendlies carry competition ID "F". Because the list is date-sorted, the mail names
            // the first three in date order.
            List<Fixture> friendlies = clubFixtures.FindAll(f => f.CompetitionID.Equals("F"));
            if (friendlies.Count >= 3)
            {
                MailManager.AddMail(Mail.MailType.Friendlies, I2.Loc.ScriptLocalization.The_Board, 14, 0, -1, null, null, null, friendlies[0].GameId, null, friendlies[1].GameId, friendlies[2].GameId, 0, 0);
            }

            // Finds the club's next unplayed league match to name in the fixtures mail.
            Fixture nextComp = GetNextFixtureForClubInCompetition(myClub, CompetitionManager.GetLeagueID(myClub.Country, myClub.Tier));
            if(nextComp != null)
            {
                MailManager.AddMail(Mail.MailType.Fixtures, I2.Loc.ScriptLocalization.The_Board, 14, 0, -1, null, null, null, nextComp.GameId, null, 0, 0, 0, 0);
            }
        }
        
    }

    public static void AddFixtures(List<Fixture> newFixtures)
    {
        for(int i = 0; i < newFixtures.Count; i++)
        {
            // Ids are handed out in order. With the counter at 10, three new fixtures get 10, 11
            // and 12.
            newFixtures[i].GameId = FixtureCount;
            FixtureCount++;
        }
        AllFixtures.AddRange(newFixtures);
    }

    public static void AddFixture(Fixture newFixture)
    {
        newFixture.GameId = FixtureCount;
        FixtureCount++;
        AllFixtures.Add(newFixture);
    }

    public static Fixture GetNextFixtureForClub(Club club)
    {
        if (club == null) return null;
        // Returns the earliest unplayed match because of the date order, or null if none is left.
        return AllFixtures.FirstOrDefault(f => (f._homeTeam == club || f._awayTeam == club) && !f._played);
    }

    public static Fixture GetNextFixtureForClubInCompetition(Club club, string competitionID)
    {
        if (club == null) return null;
        return AllFixtures.FirstOrDefault(f => (f._homeTeam == club || f._awayTeam == club) && !f._played && f.CompetitionID.Equals(competitionID) );
    }

    /// <summary>
    /// Matches on the stored team ids instead of club references.
    /// </summary>
    public static Fixture GetNextFixtureForClub(int clubID)
    {
        //not too fast - it iterates through won't break tho
        return AllFixtures.FirstOrDefault(f => (f.Team1ID == clubID || f.Team2ID == clubID) && !f._played);
    }

    public static List<Fixture> GetAllFixturesForClub(Club club)
    {
        if (club == null) return null;
        return AllFixtures.FindAll(f => f._homeTeam == club || f._awayTeam == club);
    }

    public static List<Fixture> GetAllFixturesForClub(int clubID)
    {
        return AllFixtures.FindAll(f => f.Team1ID == clubID || f.Team2ID == clubID);
    }

    public static List<Fixture> GetFixturesForClubFromDate(Club club, DateTime date)
    {
        if (club == null) return null;
        // Compares calendar days only, so a match earlier on the given day is still included. The
        // int overload below compares full timestamps.
        return AllFixtures.FindAll(f => (f._homeTeam == club || f._awayTeam == club) && f._matchDate.Date >= date.Date);
    }

    public static List<Fixture> GetFixturesForClubForMonth(Club club, int month)
    {
        if (club == null) return null;
        return AllFixtures.FindAll(f => (f._homeTeam == club || f._awayTeam == club) && f._matchDate.Date.Month == month);
    }

    public static List<Fixture> GetFixturesForClubFromDate(int clubID, DateTime date)
    {
        return AllFixtures.FindAll(f => (f.Team1ID == clubID || f.Team2ID == clubID) && f._matchDate >= date);
    }

    public static Fixture GetFixture(int fixtureID)
    {
        return AllFixtures.FirstOrDefault(f=> f.GameId == fixtureID);

    }

    public static List<Fixture> GetLastXFixturesForClub(int clubID, int count)
    {
        // Sorted newest first. GetRange trims to count, so 7 played matches with count 5 give the
        // five most recent.
        List<Fixture> ret = AllFixtures.FindAll(f => (f.Team1ID == clubID || f.Team2ID == clubID) && f._played).OrderByDescending(f=>f._matchDate).ToList();

        if (ret.Count > count) return ret.GetRange(0,count);
        
        return ret;
    }

    public static List<Fixture> GetLastXFixturesForClubAndCompetition(int clubID,string CompetitionID, int count)
    {
        List<Fixture> ret = AllFixtures.FindAll(f => (f.Team1ID == clubID || f.Team2ID == clubID) && f._played && f.CompetitionID.Equals(CompetitionID)).OrderByDescending(f => f._matchDate).ToList();

        if (ret.Count > count) return ret.GetRange(0, count);

        return ret;
    }

    public static List<Fixture> GetFixturesFromDate(DateTime date)
    {
        return AllFixtures.FindAll(f => f._matchDate >= date);
    }

    public static bool AnyRemainingSeasonFixtures()
    {
        DateTime date = DateManager.GetDate();
        // The list is checked only in May or June; in any other month the method returns true. Any
        // fixture from the current time onward counts, played or not.
        if(date.Month == 5 || date.Month == 6)
        {
            List<Fixture> fs = FixtureManager.GetFixturesFromDate(DateManager.GetDate());
            if (fs == null || fs.Count == 0)
            {
                return false;
            }
        }
        return true;

    }

    public static bool AnyRemainingSeasonFixturesInCompetition(string compID)
    {
        // Unlike the month-gated checks, this one uses the played flag and works in every month.
        List<Fixture> fixturesForComp = AllFixtures.FindAll(f => f.CompetitionID == compID && !f._played);
        return !(fixturesForComp.Count == 0);
    }

    public static bool AnyRemainingSeasonFixturesForClub(int clubID)
    {
        DateTime date = DateManager.GetDate();
        // Same May/June gate as AnyRemainingSeasonFixtures, limited to one club's fixtures.
        if (date.Month == 5 || date.Month == 6)
        {
            List<Fixture> fs = FixtureManager.GetFixturesForClubFromDate(clubID, DateManager.GetDate());
            if(fs == null || fs.Count == 0)
            {
                return false;
            }
        }
        return true;

    }

    public static bool MatchPlayedInLastXDaysForClub(int days, int clubID)
    {
        // The window includes both ends and uses full timestamps. With days = 3, it covers the
        // current moment and the three days before it.
        DateTime minusXDays = DateManager.GetDate().Subtract(new TimeSpan(days, 0, 0, 0));
        DateTime date = DateManager.GetDate();
        List<Fixture> fixtures = AllFixtures.FindAll(f => f._matchDate >= minusXDays && f._matchDate <= date && (f._homeTeam.ClubID == clubID || f._awayTeam.ClubID == clubID));
        if (fixtures != null && fixtures.Count > 0) return true;
        return false;
    }

    public static List<Fixture> GetFixturesForDate(DateTime date)
    {
        // Matching both Year and DayOfYear picks the same calendar date, whatever the time of day.
        return AllFixtures.FindAll(f => f._matchDate.Year == date.Year && f._matchDate.DayOfYear == date.DayOfYear);
    }

    public static List<Fixture> GetAllFixtures()
    {
        return AllFixtures;
    }

    public static List<Fixture> GetAllFixturesForCompetition(string compID)
    {
        return AllFixtures.FindAll(f => f.CompetitionID ==  compID);
    }

    public static List<Fixture> GetFixturesForCompetitionForDate(string compID, DateTime date)
    {
        // Same calendar-date test as GetFixturesForDate, limited to one competition.
        return AllFixtures.FindAll(f => f.CompetitionID == compID && f._matchDate.Year == date.Year && f._matchDate.DayOfYear == date.DayOfYear);
    }
}
