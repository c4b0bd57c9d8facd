/*
 * One match: its competition ("F" friendly, "E_1" league, "E_2_P" play-off, "E_C1" cup, "UEFA_1",
 * "UEFA_2"), round, date, the two clubs, the score and whether it has been played. FixtureGenerator
 * fills the fields, FixtureManager numbers it (GameId) and keeps every fixture. A knockout fixture
 * whose clubs are not drawn yet has Team1ID and Team2ID -1 and no clubs. Replay is the GameId of
 * the other leg of a two-legged tie (or the replay), -1 when none.
 * Only the [JsonProperty] members go into the save: the date as text (GameDate, month/day/year,
 * DataManager.DateCulture) and the clubs as ids. After loading, Initialise rebuilds _matchDate and
 * the two club references from them. Play plays the match (the score from the two sides' ratings);
 * GetWinner, GetTeamStats and GetAttendance tell its result, statistics and gate.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;
using UnityEngine;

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

    // What the last play of this match left (not saved: a loaded match keeps only its score).
    private MatchStats _homeStats;
    private MatchStats _awayStats;
    private int _attendance;

    // An average side's goals at home and away, and how far a point of rating edge moves them.
    private const float HomeGoals = 1.45f;
    private const float AwayGoals = 1.1f;
    private const float RatingWeight = 0.045f;
    // The seats of the neutral ground where finals are played.
    private const int NeutralCapacity = 90000;

    /// <summary>The winning club of the match, null for a draw.</summary>
    public Club GetWinner()
    {
        if (_homeScore > _awayScore)
        {
            return _homeTeam;
        }
        if (_awayScore > _homeScore)
        {
            return _awayTeam;
        }
        return null;
    }

    /// <summary>
    /// The home side's (true) or the away side's (false) statistics of this match: all of them once
    /// it has been played this session, else the goals alone.
    /// </summary>
    public MatchStats GetTeamStats(bool home)
    {
        MatchStats stats = home ? _homeStats : _awayStats;
        if (stats == null)
        {
            stats = new MatchStats();
            stats._goals = home ? _homeScore : _awayScore;
        }
        return stats;
    }

    /// <summary>
    /// The match's attendance: the home fans' demand and a tenth of the visitors' (half for a
    /// friendly), both clubs' in full at the neutral ground of a final, up to the seats there are
    /// (the home ground's while its seating is being rebuilt). An estimate is that figure; the
    /// real gate varies by up to a tenth and, once asked for, stays the match's.
    /// </summary>
    public int GetAttendance(bool estimate)
    {
        if (!estimate && _attendance > 0)
        {
            return _attendance;
        }
        int capacity;
        float demand;
        if (CompetitionID.Length > 3 && CompetitionManager.GetRevenueType(this) == 2)
        {
            capacity = NeutralCapacity;
            demand = _homeTeam.GetTicketDemand() + _awayTeam.GetTicketDemand();
        }
        else
        {
            capacity = _homeTeam.GetCapacity(true);
            demand = _homeTeam.GetTicketDemand() + _awayTeam.GetTicketDemand() / 10f;
        }
        if (CompetitionID == "F")
        {
            demand /= 2f;
        }
        if (estimate)
        {
            return Mathf.Min(capacity, (int)demand);
        }
        _attendance = Mathf.Clamp((int)(demand * UnityEngine.Random.Range(0.9f, 1.1f)), 1, capacity);
        return _attendance;
    }

    /// <summary>
    /// Plays the match. Each club's manager picks the side (SquadController.AutoSelectSquad, kept as
    /// the last lineup) and the score comes from the two sides' defence, possession and attack
    /// ratings (the players' fitness and morale counted, then the staff's weight): each side's
    /// goals are drawn around what its edge over the other lets it expect, the home side expecting
    /// more. A knockout match whose tie would be left level where it must be settled on the day
    /// (CompetitionManager.IsUndecided) is won in extra time. The goals, assists, shots, cards,
    /// injuries, substitutions and fitness of the players follow; competitive cards suspend.
    /// </summary>
    public void Play()
    {
        MatchSquad home = PickSide(_homeTeam);
        MatchSquad away = PickSide(_awayTeam);
        float homeStaff = home.GetStaffMod();
        float awayStaff = away.GetStaffMod();
        float midEdge = home.GetMidRating(true, true) * homeStaff - away.GetMidRating(true, true) * awayStaff;
        float edge = (home.GetOffenseRating(true, true) * homeStaff - away.GetOffenseRating(true, true) * awayStaff +
                      home.GetDefensiveRating(true, true) * homeStaff - away.GetDefensiveRating(true, true) * awayStaff + midEdge) / 3f;
        float homeExpected = Mathf.Min(6f, HomeGoals * (float)Math.Exp(RatingWeight * edge));
        float awayExpected = Mathf.Min(6f, AwayGoals * (float)Math.Exp(-RatingWeight * edge));

        _homeScore = Goals(homeExpected);
        _awayScore = Goals(awayExpected);
        _played = true;
        if (CompetitionManager.IsUndecided(this))
        {
            if (UnityEngine.Random.value * (homeExpected + awayExpected) < homeExpected)
            {
                _homeScore++;
            }
            else
            {
                _awayScore++;
            }
        }

        _homeStats = new MatchStats();
        _awayStats = new MatchStats();
        _homeStats._possession = Mathf.Clamp(Mathf.RoundToInt(52f + midEdge * 1.5f), 30, 70);
        _awayStats._possession = 100 - _homeStats._possession;
        FillStats(_homeStats, _homeScore, homeExpected);
        FillStats(_awayStats, _awayScore, awayExpected);
        home._stats = _homeStats;
        away._stats = _awayStats;
        _attendance = 0;

        bool friendly = CompetitionID == "F";
        PlayersMatch(home, _homeScore, friendly);
        PlayersMatch(away, _awayScore, friendly);
    }

    private static MatchSquad PickSide(Club club)
    {
        club._squadController.AutoSelectSquad();
        club._squadController.StoreMatchLineup();
        return club._squadController.GetMatchDaySquad();
    }

    // A count of goals around the expected number (Poisson).
    private static int Goals(float expected)
    {
        float limit = (float)Math.Exp(-expected);
        float p = 1f;
        int goals = -1;
        do
        {
            goals++;
            p *= UnityEngine.Random.value;
        }
        while (p > limit);
        return goals;
    }

    private static void FillStats(MatchStats stats, int goals, float expected)
    {
        stats._goals = goals;
        stats._shotsOnTarget = goals + Goals(expected * 1.5f + 1f);
        stats._shots = stats._shotsOnTarget + Goals(expected * 2f + 3f);
    }

    // The players' part: up to three substitutes on in the last half hour, the scorers (forwards
    // first) and their providers, cards, injuries and the minutes' toll on fitness (a
    // decrement every two minutes on the pitch).
    private static void PlayersMatch(MatchSquad squad, int goals, bool friendly)
    {
        List<Player> played = new List<Player>();
        for (int i = 0; i < squad._activePlayers.Length; i++)
        {
            if (squad._activePlayers[i] != null)
            {
                played.Add(squad._activePlayers[i]);
            }
        }
        List<Player> bench = squad._reserves.FindAll(p => p != null && p.Position != PlayingPosition.GK);
        int starters = played.Count;
        for (int sub = 0; sub < 3 && bench.Count > 0 && starters > 1; sub++)
        {
            Player off = played[UnityEngine.Random.Range(1, starters)];
            if (off._lastMatchStats._endTime >= 0)
            {
                continue;
            }
            Player on = bench[UnityEngine.Random.Range(0, bench.Count)];
            bench.Remove(on);
            short minute = (short)UnityEngine.Random.Range(55, 86);
            off._lastMatchStats._endTime = minute;
            on._lastMatchStats._startTime = minute;
            played.Add(on);
        }

        for (int goal = 0; goal < goals; goal++)
        {
            Player scorer = PickPlayer(played, p => p.GetFinishing(false) * p.GetAttackWeighting(), null);
            scorer._lastMatchStats._goals++;
            scorer._lastMatchStats._shots++;
            if (UnityEngine.Random.value < 0.75f)
            {
                PickPlayer(played, p => p.GetPossession(false) * p.GetPossessionWeighting(), scorer)._lastMatchStats._assists++;
            }
        }

        for (int i = 0; i < played.Count; i++)
        {
            Player player = played[i];
            PlayerMatchStats stats = player._lastMatchStats;
            int minutes = (stats._endTime >= 0 ? stats._endTime : 90) - stats._startTime;
            stats._shots += (ushort)UnityEngine.Random.Range(0, player.Position >= PlayingPosition.CAM ? 3 : 1);
            stats._successfulPasses = (ushort)(minutes * UnityEngine.Random.Range(0.2f, 0.5f));
            stats._failedPasses = (ushort)(minutes * UnityEngine.Random.Range(0.03f, 0.1f));
            stats._fouls = (ushort)UnityEngine.Random.Range(0, 3);
            if (!friendly)
            {
                if (UnityEngine.Random.value < 0.003f)
                {
                    stats._redCards = 1;
                    player.SuspendPlayer(2, true);
                }
                else if (UnityEngine.Random.value < 0.02f + player.Aggression / 4000f)
                {
                    stats._yellowCards = 1;
                }
            }
            for (int minute = 0; minute < minutes; minute += 2)
            {
                player.DecrementFitness();
            }
            if (UnityEngine.Random.value < 0.012f)
            {
                player.InjurePlayer(InjuryData.GetRandomInjury());
            }
        }
    }

    // One of the players, picked with the chance of each one's weight (never the excluded one).
    private static Player PickPlayer(List<Player> players, Func<Player, float> weight, Player excluded)
    {
        float total = 0f;
        for (int i = 1; i < players.Count; i++)
        {
            total += players[i] != excluded ? Mathf.Max(0.01f, weight(players[i])) : 0f;
        }
        float pick = UnityEngine.Random.value * total;
        for (int i = 1; i < players.Count; i++)
        {
            if (players[i] == excluded)
            {
                continue;
            }
            pick -= Mathf.Max(0.01f, weight(players[i]));
            if (pick <= 0f)
            {
                return players[i];
            }
        }
        return players[players.Count - 1] != excluded ? players[players.Count - 1] : players[0];
    }
}
