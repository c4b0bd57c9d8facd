/// <summary>
/// Playing styles numbered from 1; max (5) is PlayerFilter's "any style" default.
/// </summary>
public enum PlayStyle
{
    Possession = 1,
    Direct = 2,
    LongBall = 3,
    Counter = 4,
    max = 5
}
