/*
 * Integer pitch cell; Distance adds half the x gap, rounded down, to the y gap.
 */
using UnityEngine;

public struct PitchCoord
{
    public int x;
    public int y;

    public PitchCoord(int inX, int inY)
    {
        x = inX;
        y = inY;
    }

    public int Distance(PitchCoord other)
    {
        return (Mathf.Abs(other.x - x) / 2) + Mathf.Abs(other.y - y);
    }
}
