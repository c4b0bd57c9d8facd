/*
 * One club's record in a league table or a Champions League group: games played, won, drawn and
 * lost, goals for and against, goal difference and points. Club.UpdateLeagueInfo fills it and
 * ClearLeagueInfo resets every counter to zero; the tables sort on points, then goal difference,
 * then goals scored.
 */
public class LeagueInfo
{
    public int played;
    public int won;
    public int drawn;
    public int lost;
    public int goalsFor;
    public int goalsAgainst;
    public int goalDiff;
    public int points;
}
