/*
 * Tests of the game loop: days advanced by Continue, league tables and cup draws after results,
 * the end of a season with promotion, relegation and new fixtures, cup replays, a two-leg
 * play-off, saving and reloading, date parsing, Italian match days and formation layouts. Helpers
 * advance to a date by pressing Continue, or report a chosen score through
 * CompetitionManager.ReportResult as a played match would be reported. The dates are absolute, so
 * the tests depend on the season calendar the game starts with.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The game loop: days, matches, the season's end and the new season.</summary>
public class SeasonTests : GameTest
{
    // Presses continue until the date is reached (a day a press), then stops the advance.
    static void AdvanceTo(DateTime date)
    {
        // The loop ends on the first date at or past the target, so a press that moves several
        // days can overshoot it.
        while (DateManager.GetDate() < date)
        {
            GameManager.Instance.Continue();
        }
        // Stops any advance still running, so the date holds while the test checks the state.
        GameManager.Instance.HaltAdvance();
    }

    /// <summary>
    /// Scores and the played flag are set before the report, so the report sees a finished match.
    /// </summary>
    static void Played(Fixture fixture, int home, int away)
    {
        fixture._homeScore = home;
        fixture._awayScore = away;
        fixture._played = true;
        CompetitionManager.ReportResult(fixture);
    }

    /// <summary>
    /// Sorted by ClubID, so two club lists compare by content whatever the fixture order.
    /// </summary>
    static List<Club> Clubs(IEnumerable<Fixture> fixtures) =>
        fixtures.SelectMany(f => new[] { f._homeTeam, f._awayTeam }).OrderBy(c => c.ClubID).ToList();

    [Fact]
    public void ContinueMovesTheDaysOnUntilAMessageStopsThem()
    {
        Start();
        DateTime start = DateManager.GetDate();
        // With no job, one press moves the date three days, and Home shows it in the game's date
        // culture.
        Do("call Home OnContinue");
        Assert.Equal(start.AddDays(3), DateManager.GetDate());
        Assert.Contains(DateManager.GetDate().ToString("dddd d MMMM yyyy", DataManager.DateCulture), Commands.Show("Home"));

        TakeFirstJob();
        // Taking a job stops the advance on the newspaper; no frames may move the date while it or
        // the ticker tape is open.
        Assert.True(IsOpen("Newspaper"));
        DateTime stopped = DateManager.GetDate();
        Do("frames 5");
        Assert.Equal(stopped, DateManager.GetDate());
        Do("call Newspaper OnDismiss");
        Assert.True(IsOpen("Ticker Tape"));
        Do("frames 5");
        Assert.Equal(stopped, DateManager.GetDate());
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void MatchDaysFillTheTablesDrawTheCupsAndOpenTheUsersMatchDay()
    {
        Start();
        AdvanceTo(new DateTime(2026, 8, 12));
        List<Fixture> league = FixtureManager.GetAllFixturesForCompetition("E_1").FindAll(f => f._played);
        List<Club> table = CompetitionManager.GetLeague(Country.England, 1).GetLeagueTable(false);
        Assert.NotEmpty(league);
        // Each club's played count must equal its played E_1 fixtures.
        Assert.All(table, c => Assert.Equal(league.Count(f => f._homeTeam == c || f._awayTeam == c), c.GetLeagueInfo().played));
        // Ranks run 1 to n in table order.
        Assert.Equal(Enumerable.Range(1, table.Count), table.Select(c => c.GetCurrentRank()));
        // Points never rise going down the table.
        Assert.Equal(table.Select(c => c.GetLeagueInfo().points).OrderByDescending(p => p), table.Select(c => c.GetLeagueInfo().points));

        List<Fixture> cup = FixtureManager.GetAllFixturesForCompetition("E_C2");
        // Round two holds the round-one winners plus the clubs that enter the cup in round two.
        List<Club> winners = cup.FindAll(f => f.Round == 1).Select(f => f.GetWinner())
            .Concat(CompetitionManager.GetCupEntries("E_C2").FindAll(e => e._round == 2).Select(e => e._club)).OrderBy(c => c.ClubID).ToList();
        Assert.Equal(winners, Clubs(cup.FindAll(f => f.Round == 2)));

        Club club = TakeFirstJob();
        Fixture next = FixtureManager.GetNextFixtureForClub(club);
        AdvanceTo(next._matchDate);
        // One frame lets the match-day panel open.
        Do("frames 1");
        Assert.True(IsOpen("Match Day"));
        Assert.Same(next, GameManager.Instance.GetTodaysFixture());
        // Continuing on match day plays the fixture and closes the panel.
        Do("call Home OnContinue");
        Assert.True(next._played);
        Assert.False(IsOpen("Match Day"));
    }

    [Fact]
    public void ASeasonEndsWithChampionsPromotionAndRelegationAndANewSeason()
    {
        Start();
        TakeFirstJob();
        AdvanceTo(new DateTime(2027, 6, 6));
        // By this date every fixture has been played.
        Assert.DoesNotContain(FixtureManager.GetAllFixtures(), f => !f._played);
        List<Club> top = CompetitionManager.GetLeague(Country.England, 1).GetLeagueTable(false).ToList();
        List<Club> second = CompetitionManager.GetLeague(Country.England, 2).GetLeagueTable(false).ToList();
        // 38 matches is a 20-club league played home and away, 19 times 2.
        Assert.Equal(38, top[0].GetLeagueInfo().played);
        Assert.Equal(top.Max(c => c.GetLeagueInfo().points), top[0].GetLeagueInfo().points);
        Club playOffWinner = FixtureManager.GetAllFixturesForCompetition("E_2_P").Single(f => f.Round == 2).GetWinner();
        // GetRange(2, 4) covers the indices 2 to 5, so the play-off winner finished third to
        // sixth.
        Assert.Contains(playOffWinner, second.GetRange(2, 4));
        List<Club> up = second.Take(2).Append(playOffWinner).ToList();
        // Skip(17) keeps the bottom three of the 20 clubs.
        List<Club> down = top.Skip(17).ToList();

        // One more day runs the change of season.
        GameManager.Instance.Continue();
        Assert.Equal(new DateTime(2027, 6, 7), DateManager.GetDate());
        Assert.All(up, c => Assert.Equal((1, 2), (c.Tier, c.LastTier)));
        Assert.All(down, c => Assert.Equal((2, 1), (c.Tier, c.LastTier)));
        Assert.Equal(20, CompetitionManager.GetLeague(Country.England, 1).GetTeamCount());
        Assert.Equal(24, CompetitionManager.GetLeague(Country.England, 2).GetTeamCount());
        List<Fixture> fixtures = FixtureManager.GetAllFixtures();
        Assert.All(fixtures, f => Assert.True(!f._played && f._matchDate > DateManager.GetDate()));
        // 380 fixtures is 20 clubs each playing 19 opponents at home.
        Assert.Equal(380, fixtures.Count(f => f.CompetitionID == "E_1"));
        Assert.All(up, c => Assert.Contains(fixtures, f => f.CompetitionID == "E_1" && f._homeTeam == c));
        Assert.All(CompetitionManager.GetLeague(Country.England, 1).GetLeagueTable(false), c => Assert.Equal(0, c.GetLeagueInfo().played));
    }

    [Fact]
    public void ALevelCupTieIsReplayedAndTheNextRoundWaitsForIt()
    {
        Start();
        List<Fixture> round = FixtureManager.GetAllFixturesForCompetition("E_C1").FindAll(f => f.Round == 1);
        Played(round[0], 1, 1);
        Fixture replay = FixtureManager.GetFixture(round[0].Replay);
        Assert.Equal((round[0]._awayTeam, round[0]._homeTeam, round[0]._matchDate.AddDays(3), round[0].GameId),
            (replay._homeTeam, replay._awayTeam, replay._matchDate, replay.Replay));
        foreach (Fixture fixture in round.Skip(1))
        {
            Played(fixture, 2, 0);
        }
        List<Fixture> next = FixtureManager.GetAllFixturesForCompetition("E_C1").FindAll(f => f.Round == 2);
        // Round two's teams stay -1 while any round-one tie is still open.
        Assert.All(next, f => Assert.Equal((-1, -1), (f.Team1ID, f.Team2ID)));

        for (int i = 0; i < 5; i++)
        {
            // Five plays, each of which must produce a winner, so a replay cannot end level.
            replay.Play();
            Assert.NotEqual(replay._homeScore, replay._awayScore);
        }
        // Only reporting the replay result fills round two.
        CompetitionManager.ReportResult(replay);
        // The winners are the home clubs of the 2-0 ties plus the replay winner.
        List<Club> winners = round.Skip(1).Select(f => f._homeTeam).Append(replay.GetWinner()).OrderBy(c => c.ClubID).ToList();
        Assert.Equal(winners, Clubs(next));
    }

    [Fact]
    public void TheGermanPlayOffIsWonOnAwayGoalsAndMovesBothClubs()
    {
        Start();
        foreach (Fixture fixture in FixtureManager.GetAllFixtures().FindAll(f => f.CompetitionID == "G_1" || f.CompetitionID == "G_2"))
        {
            // Every G_1 and G_2 match ends 1-0 to the home club, so the tables settle on their own
            // ordering rules.
            Played(fixture, 1, 0);
        }
        // Index 2 is third place in the second tier and index 15 is sixteenth in the top tier;
        // these two meet in G_2_P, the lower club at home first.
        Club lower = CompetitionManager.GetLeague(Country.Germany, 2).GetLeagueTable(false)[2];
        Club upper = CompetitionManager.GetLeague(Country.Germany, 1).GetLeagueTable(false)[15];
        List<Fixture> legs = FixtureManager.GetAllFixturesForCompetition("G_2_P").OrderBy(f => f._matchDate).ToList();
        Assert.Equal((lower, upper, upper, lower), (legs[0]._homeTeam, legs[0]._awayTeam, legs[1]._homeTeam, legs[1]._awayTeam));

        Played(legs[0], 0, 1);
        // Aggregate is 2-2, but the lower club scored 2 away against the upper club's 1, so it
        // wins on away goals.
        Played(legs[1], 1, 2);
        CompetitionManager.HandlePromotionRelegation();
        Assert.Equal((1, 2), (lower.Tier, upper.Tier));
        // Both leagues stay at 18 clubs after the swap.
        Assert.Equal(18, CompetitionManager.GetLeague(Country.Germany, 1).GetTeamCount());
        Assert.Equal(18, CompetitionManager.GetLeague(Country.Germany, 2).GetTeamCount());
    }

    [Fact]
    public void ALoadedSeasonKeepsItsTablesAndNumbersNewFixturesAfterTheOthers()
    {
        Start();
        AdvanceTo(new DateTime(2026, 11, 1));
        // Joins club id and points for the E_1 table and for the Champions League entries, so one
        // string compares both.
        string Tables() => string.Join(";", CompetitionManager.GetLeague(Country.England, 1).GetLeagueTable(false).Select(c => c.ClubID + ":" + c.GetLeagueInfo().points))
            + "|" + string.Join(";", CompetitionManager.GetChampionsLeagueEntries().Select(e => e._club.ClubID + ":" + e._info.points));
        string before = Tables();
        Do("call DataManager SaveGame");

        // Rebuilding from the same folder loads the game saved above; the two frames match Start.
        Scene.Build(SaveFolder);
        EngineLoop.Frames(2);
        Assert.Equal(before, Tables());
        AdvanceTo(new DateTime(2026, 11, 12));
        Assert.Contains(FixtureManager.GetAllFixtures(), f => f.CompetitionID == "E_C1" && f.Replay > f.GameId);
        // Every GameId is unique, including the ids of fixtures created after the load.
        Assert.Equal(FixtureManager.GetAllFixtures().Count, FixtureManager.GetAllFixtures().Select(f => f.GameId).Distinct().Count());
    }

    [Fact]
    public void AnUnreadableDateKeepsTheGameDate()
    {
        Start();
        DateTime date = DateManager.GetDate();
        int week = DateManager.GetWeek();
        DateManager.SetDate("not a date");
        // An unreadable string leaves both the date and the week unchanged.
        Assert.Equal((date, week), (DateManager.GetDate(), DateManager.GetWeek()));
    }

    // Italy's top flight plays a day after each round's date, but in a Tuesday round its Europa entrants play on the Tuesday
    [Fact]
    public void EuropaEntrantsKeepTheLeaguesWeekendDayAndPlayMidweekRoundsOnTheTuesday()
    {
        Start();
        List<Club> europa = CompetitionManager.GetEuropaEntries();
        List<Fixture> league = FixtureManager.GetAllFixturesForCompetition("I_1");
        Assert.Contains(league, f => europa.Contains(f._homeTeam) && f._matchDate.DayOfWeek == DayOfWeek.Tuesday);
        // League fixtures with a Europa entrant fall on Sunday or Tuesday; all others fall on
        // Sunday or Wednesday.
        Assert.All(league, f => Assert.Contains(f._matchDate.DayOfWeek, europa.Contains(f._homeTeam) || europa.Contains(f._awayTeam)
            ? new[] { DayOfWeek.Sunday, DayOfWeek.Tuesday } : new[] { DayOfWeek.Sunday, DayOfWeek.Wednesday }));
    }

    [Fact]
    public void EveryFormationLinesUpAsItsName()
    {
        // No Start is needed: the layouts are read straight from FormationManager.
        foreach (FormationID formation in Enum.GetValues(typeof(FormationID)))
        {
            List<PlayingPosition> roles = Enumerable.Range(0, 11).Select(s => FormationManager.GetRoleForPos(formation, s)).ToList();
            // Drops the name's first character; the first and last remaining digits give the
            // defender and forward counts, read by subtracting '0'. A remainder of 433 needs 4 CB
            // or FB and 3 WF or CF.
            string lines = formation.ToString().Substring(1);
            Assert.Equal(PlayingPosition.GK, roles[0]);
            Assert.Equal(lines[0] - '0', roles.Count(r => r == PlayingPosition.CB || r == PlayingPosition.FB));
            Assert.Equal(lines[lines.Length - 1] - '0', roles.Count(r => r == PlayingPosition.WF || r == PlayingPosition.CF));
        }
    }
}
