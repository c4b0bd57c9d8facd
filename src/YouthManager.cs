/*
 * The user's youth academy: the youth players on offer (_youthPlayers, an empty slot is null).
 * SquadController promotes them when the squad falls below 18, and a youth player who joins a
 * club is taken out of the academy by Player.SetClub through RemoveYouth.
 */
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
}
