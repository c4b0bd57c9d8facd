/*
 * One match: its competition ("F" friendly, "E_1" league, "E_2_P" play-off, "E_C1" cup, "UEFA_1",
 * "UEFA_2"), round, date, the two clubs, the score and whether it has been played. FixtureGenerator
 * fills the fields, FixtureManager numbers it (GameId) and keeps every fixture. A knockout fixture
 * whose clubs are not drawn yet has Team1ID and Team2ID -1 and no clubs. Replay is the GameId of
 * the other leg of a two-legged tie (or the replay), -1 when none.
 * Only the [JsonProperty] members go into the save: the date as text (GameDate, month/day/year,
 * DataManager.DateCulture) and the clubs as ids. After loading, Initialise rebuilds _matchDate and
 * the two club references from them.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;

[JsonObject(MemberSerialization.OptIn)]
public class Fixture
{
    [JsonProperty]
    public int GameId;
    [JsonProperty]
    public string CompetitionID;
    [JsonProperty]
    public int Round;
    /// <summary>The match date as text, month/day/year ("M/d/yyyy").</summary>
    [JsonProperty]
    public string GameDate;
    /// <summary>The home club's id, -1 while not drawn.</summary>
    [JsonProperty]
    public int Team1ID;
    /// <summary>The away club's id, -1 while not drawn.</summary>
    [JsonProperty]
    public int Team2ID;
    /// <summary>The GameId of the other leg or the replay, -1 when none.</summary>
    [JsonProperty]
    public int Replay = -1;
    [JsonProperty]
    public int _homeScore;
    [JsonProperty]
    public int _awayScore;
    [JsonProperty]
    public bool _played;

    public DateTime _matchDate;
    public Club _homeTeam;
    public Club _awayTeam;

    /// <summary>
    /// Rebuilds what the save does not hold: the match date from GameDate and the two clubs from
    /// Team1ID and Team2ID (null for an id that names no club, e.g. -1 while not drawn).
    /// </summary>
    public void Initialise()
    {
        DateTime date;
        if (GameDate != null && DateTime.TryParse(GameDate, DataManager.DateCulture, DateTimeStyles.None, out date))
        {
            _matchDate = date;
        }
        _homeTeam = Team1ID >= 0 ? DataManager.Instance.Clubs.Find(c => c.ClubID == Team1ID) : null;
        _awayTeam = Team2ID >= 0 ? DataManager.Instance.Clubs.Find(c => c.ClubID == Team2ID) : null;
    }

    /// <summary>The winning club of the match (or tie), null for a draw.</summary>
    public Club GetWinner()
    {
        throw new NotImplementedException("issue 4");
    }

    /// <summary>The home side's (true) or the away side's (false) statistics of this match.</summary>
    public MatchStats GetTeamStats(bool home)
    {
        throw new NotImplementedException("issue 4");
    }

    /// <summary>The match's attendance.</summary>
    public int GetAttendance(bool estimate)
    {
        throw new NotImplementedException("issue 4");
    }
}
