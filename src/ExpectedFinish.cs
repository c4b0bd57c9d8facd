// Read as an int modulo 6 by the board's confidence: 0-5 for a top tier, 6-11 below it.
public enum ExpectedFinish
{
    Win,
    TopFour,
    QualifyEuropa,
    MidTable,
    LowerMid,
    AvoidRelegation,
    Promotion,
    Playoffs,
    UpperMid,
    Relegation
}
