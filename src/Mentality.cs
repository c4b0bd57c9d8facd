/*
 * How far a team pushes up when it has the ball. SquadController casts the manager's int
 * Staff.Mentality to it ("assuming the same values for defensive tactics and mentality"), and
 * MatchSquad passes it to FormationManager.GetPositionOrigin to shift the slot rows for the
 * possession and attack ratings: Cautious sits back, Balanced keeps the formation's rows,
 * Attacking pushes forward. The values match DefensiveTactic's (0 back, 1 neutral, 2 forward).
 */
public enum Mentality
{
    Cautious = 0,
    Balanced = 1,
    Attacking = 2
}
