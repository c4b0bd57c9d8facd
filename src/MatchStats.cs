/*
 * One side's statistics for a match. MatchSquad holds one (_stats) and Fixture.GetTeamStats hands
 * out the home or away side's; the match engine (issue 4) fills it.
 */
public class MatchStats
{
}
