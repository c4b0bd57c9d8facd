/*
 * The user's youth academy: the youth players on offer (_youthPlayers, an empty slot is null).
 * Each new season brings an intake into the empty slots (NewIntake); a loaded game finds them
 * among the players (Load). SquadController promotes them
 * when the squad falls below 18, and a youth player who joins a club is taken out of the academy
 * by Player.SetClub through RemoveYouth.
 */
using System.Collections.Generic;
using UnityEngine;

public static class YouthManager
{
    public static Player[] _youthPlayers = new Player[5];

    /// <summary>Empties the academy slot that holds this player; nothing happens when none does.</summary>
    public static void RemoveYouth(Player player)
    {
        for (int i = 0; i < _youthPlayers.Length; i++)
        {
            if (_youthPlayers[i] == player)
            {
                _youthPlayers[i] = null;
            }
        }
    }

    /// <summary>A loaded game's academy: the players kept as the user's youth (Utils.SpecialClubIDs.Youth).</summary>
    public static void Load()
    {
        List<Player> youth = DataManager.Instance.Players.FindAll(p => p.ClubID == (int)Utils.SpecialClubIDs.Youth);
        for (int i = 0; i < _youthPlayers.Length; i++)
        {
            _youthPlayers[i] = i < youth.Count ? youth[i] : null;
        }
    }

    /// <summary>
    /// A new season's intake at the user's club: each empty slot gets a new 17-year-old of any
    /// outfield or goalkeeping role, his potential around the club's rating, two points more or
    /// less for each academy level (YouthLevel) above or below 3.
    /// </summary>
    public static void NewIntake(Club club)
    {
        for (int i = 0; i < _youthPlayers.Length; i++)
        {
            if (_youthPlayers[i] == null)
            {
                Player player = DataManager.Instance.GetEmptyPlayer();
                player.GenerateAsNewPlayer(club.GetClubRating() + (club.YouthLevel - 3) * 2 + Random.Range(-5, 6), (PlayerRole)Random.Range(0, 4), true);
                player.SetAsUserYouth();
                _youthPlayers[i] = player;
            }
        }
    }
}
