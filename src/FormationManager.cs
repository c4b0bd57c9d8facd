/*
 * The pitch layout of each formation: the origin (PitchCoord) of each of the eleven slots, slot 0
 * being the goalkeeper, optionally shifted by the defensive tactic or the mentality; the playing
 * position a slot or a pitch coordinate stands for. MatchSquad, SquadController and Player read it
 * to place players and weigh their ratings.
 */
using System;

public static class FormationManager
{
    /// <summary>The unshifted origin of a slot (0-10) of the formation.</summary>
    public static PitchCoord GetPositionOrigin(FormationID formation, int slot)
    {
        throw new NotImplementedException("issue 4");
    }

    /// <summary>The origin of a slot shifted by the defensive tactic (used for the defensive rating).</summary>
    public static PitchCoord GetPositionOrigin(FormationID formation, int slot, DefensiveTactic tactic)
    {
        throw new NotImplementedException("issue 4");
    }

    /// <summary>The origin of a slot shifted by the mentality (used for the possession and attack ratings).</summary>
    public static PitchCoord GetPositionOrigin(FormationID formation, int slot, Mentality mentality)
    {
        throw new NotImplementedException("issue 4");
    }

    /// <summary>The playing position that a coordinate on the pitch stands for.</summary>
    public static PlayingPosition GetRoleForPitchCoord(PitchCoord coord)
    {
        throw new NotImplementedException("issue 4");
    }

    /// <summary>The playing position of a slot (0-10) of the formation.</summary>
    public static PlayingPosition GetRoleForPos(FormationID formation, int slot)
    {
        throw new NotImplementedException("issue 4");
    }
}
