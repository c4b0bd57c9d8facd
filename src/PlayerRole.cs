/// <summary>
/// Broad player roles, goalkeeper to forward, with None last.
/// </summary>
public enum PlayerRole
{
    GoalKeeper,
    Defender,
    Midfielder,
    Forward,
    None
}
