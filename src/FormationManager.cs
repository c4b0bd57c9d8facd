/*
 * The pitch layout of each formation: the origin (PitchCoord) of each of the eleven slots, slot 0
 * being the goalkeeper, optionally shifted by the defensive tactic or the mentality; the playing
 * position a slot or a pitch coordinate stands for. MatchSquad, SquadController and Player read it
 * to place players and weigh their ratings.
 * The pitch is 21 columns wide (x 0-20, the wide channels below 4 and above 16, as Player rates
 * them) and runs from the own goal (y 0, the goalkeeper) to the forwards' line (y 21). Each
 * playing position has the place Player.GetRatingForPosition rates it at; a coordinate stands for
 * the nearest of them (PitchCoord.Distance), mirrored for the right wing.
 */
using UnityEngine;

public static class FormationManager
{
    // How far a tactic or mentality moves the outfield rows: back, none, forward.
    private const int RowShift = 2;

    // The place of each PlayingPosition (GK to CF), the left wing for the wide ones.
    private static readonly PitchCoord[] _positionPlaces =
    {
        new PitchCoord(10, 0), new PitchCoord(10, 6), new PitchCoord(3, 8), new PitchCoord(10, 12), new PitchCoord(10, 14),
        new PitchCoord(3, 15), new PitchCoord(10, 16), new PitchCoord(3, 19), new PitchCoord(10, 21)
    };

    // Slots 0-10 of each formation (FormationID order) as x, y pairs: keeper, defenders, midfielders
    // and forwards, each line from left to right.
    private static readonly int[][] _formations =
    {
        new[] { 10,0, 3,8, 7,6, 13,6, 17,8, 3,15, 7,14, 13,14, 17,15, 8,21, 12,21 },   // 4-4-2
        new[] { 10,0, 3,8, 7,6, 13,6, 17,8, 6,14, 10,12, 14,14, 3,19, 10,21, 17,19 },  // 4-3-3
        new[] { 10,0, 3,8, 7,6, 13,6, 17,8, 3,15, 7,14, 10,12, 13,14, 17,15, 10,21 },  // 4-5-1
        new[] { 10,0, 3,8, 7,6, 13,6, 17,8, 7,12, 13,12, 3,16, 10,16, 17,16, 10,21 },  // 4-2-3-1
        new[] { 10,0, 3,8, 7,6, 13,6, 17,8, 3,15, 7,14, 13,14, 17,15, 10,17, 10,21 },  // 4-4-1-1
        new[] { 10,0, 6,6, 10,5, 14,6, 3,14, 7,14, 10,12, 13,14, 17,14, 8,21, 12,21 }, // 3-5-2
        new[] { 10,0, 6,6, 10,5, 14,6, 3,14, 7,14, 13,14, 17,14, 3,19, 10,21, 17,19 }, // 3-4-3
        new[] { 10,0, 3,9, 6,6, 10,5, 14,6, 17,9, 6,14, 10,12, 14,14, 8,21, 12,21 },   // 5-3-2
        new[] { 10,0, 3,9, 6,6, 10,5, 14,6, 17,9, 3,15, 7,14, 13,14, 17,15, 10,21 }    // 5-4-1
    };

    /// <summary>The unshifted origin of a slot (0-10) of the formation.</summary>
    public static PitchCoord GetPositionOrigin(FormationID formation, int slot)
    {
        int[] places = _formations[(int)formation];
        return new PitchCoord(places[slot * 2], places[slot * 2 + 1]);
    }

    /// <summary>The origin of a slot shifted by the defensive tactic (used for the defensive rating).</summary>
    public static PitchCoord GetPositionOrigin(FormationID formation, int slot, DefensiveTactic tactic)
    {
        return Shift(GetPositionOrigin(formation, slot), (int)tactic);
    }

    /// <summary>The origin of a slot shifted by the mentality (used for the possession and attack ratings).</summary>
    public static PitchCoord GetPositionOrigin(FormationID formation, int slot, Mentality mentality)
    {
        return Shift(GetPositionOrigin(formation, slot), (int)mentality);
    }

    // The keeper stays on his line; the outfield rows move back (0), stay (1) or push up (2).
    private static PitchCoord Shift(PitchCoord origin, int setting)
    {
        if (origin.y > 0)
        {
            origin.y = Mathf.Max(1, origin.y + (setting - 1) * RowShift);
        }
        return origin;
    }

    /// <summary>The playing position that a coordinate on the pitch stands for.</summary>
    public static PlayingPosition GetRoleForPitchCoord(PitchCoord coord)
    {
        if (coord.y <= 0)
        {
            return PlayingPosition.GK;
        }
        PitchCoord leftSide = new PitchCoord(coord.x > 10 ? 20 - coord.x : coord.x, coord.y);
        PlayingPosition role = PlayingPosition.CB;
        int best = int.MaxValue;
        for (int i = 1; i < _positionPlaces.Length; i++)
        {
            int distance = leftSide.Distance(_positionPlaces[i]);
            if (distance < best)
            {
                best = distance;
                role = (PlayingPosition)i;
            }
        }
        return role;
    }

    /// <summary>The playing position of a slot (0-10) of the formation.</summary>
    public static PlayingPosition GetRoleForPos(FormationID formation, int slot)
    {
        return GetRoleForPitchCoord(GetPositionOrigin(formation, slot));
    }
}
