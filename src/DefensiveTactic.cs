/*
 * How a team defends without the ball. SquadController casts the manager's int Staff.Tactic to it
 * ("assuming the same values for defensive tactics and mentality"), and MatchSquad passes it to
 * FormationManager.GetPositionOrigin to shift the slot rows for the defensive rating: DefendDeep
 * drops back, LowPressing keeps the formation's rows, HighPressing pushes up. The values match
 * Mentality's (0 back, 1 neutral, 2 forward).
 */
public enum DefensiveTactic
{
    DefendDeep = 0,
    LowPressing = 1,
    HighPressing = 2
}
