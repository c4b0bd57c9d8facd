/*
 * One side's statistics for a match. MatchSquad holds one (_stats) and Fixture.GetTeamStats hands
 * out the home or away side's; Fixture.Play fills it when the match is played: the goals, the
 * shots (on target and in all) and the side's share of the ball in percent.
 */
public class MatchStats
{
    public int _goals;
    public int _shots;
    public int _shotsOnTarget;
    public int _possession;
}
