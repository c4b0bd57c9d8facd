/*
 * Picks and describes injuries through a shared sbyte index from 0 to 47, so the three static
 * methods must agree on what each index means. GetRandomInjury rolls a frequency band first and
 * then an index inside it, GetInjuryName turns an index into localized display text, and
 * GetInjuryHealRate gives that index's heal rate. The lowest indices form the rarest bands and
 * carry the smallest heal rates, while the most common band, at the top of the range, carries the
 * largest. No state is kept, so the methods can be called in any order.
 */
using UnityEngine;

public class InjuryData : MonoBehaviour 
{
    /// <summary>
    /// Two-step draw: an outer roll picks a band and an inner roll picks evenly inside it. The
    /// bands are not weighted to their width, so indices are not equally likely; each of 0–11 has
    /// 1.25%, each of 12–23 about 2.92% and each of 24–47 about 2.08% per call.
    /// </summary>
    public static sbyte GetRandomInjury()
    {
        // Unity's integer Random.Range excludes its upper bound, so num is 0–19 and the thresholds
        // below give bands of 1, 2, 7 and 10 values out of 20, that is 5%, 10%, 35% and 50%.
        int num = Random.Range(0, 20);

        if (num < 1)
        {
            // Rarest band, indices 0–3: 5% times 1/4 gives 1.25% for each index.
            num = Random.Range(0, 4);
            switch (num)
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 2:
                    return 2;
                case 3:
                    return 3;
            }
        }
        else if (num < 3)
        {
            // 10% band, mapped onto indices 4–11 as the inner roll plus 4; 10% times 1/8 is again
            // 1.25% for each.
            num = Random.Range(0, 8);
            switch (num)
            {
                case 0:
                    return 4;
                case 1:
                    return 5;
                case 2:
                    return 6;
                case 3:
                    return 7;
                case 4:
                    return 8;
                case 5:
                    return 9;
                case 6:
                    return 10;
                case 7:
                    return 11;
            }
        }
        else if (num < 10)
        {
            // 35% band, mapped onto indices 12–23 as the inner roll plus 12; 35% divided by 12 is
            // about 2.92% each.
            num = Random.Range(0, 12);
            switch (num)
            {
                case 0:
                    return 12;
                case 1:
                    return 13;
                case 2:
                    return 14;
                case 3:
                    return 15;
                case 4:
                    return 16;
                case 5:
                    return 17;
                case 6:
                    return 18;
                case 7:
                    return 19;
                case 8:
                    return 20;
                case 9:
                    return 21;
                case 10:
                    return 22;
                case 11:
                    return 23;
            }
        }
        else
        {
            // Most common band, 50%, spread over indices 24–47 as the inner roll plus 24; 50%
            // divided by 24 is about 2.08% each.
            num = Random.Range(0, 24);
            switch (num)
            {
                case 0:
                    return 24;
                case 1:
                    return 25;
                case 2:
                    return 26;
                case 3:
                    return 27;
                case 4:
                    return 28;
                case 5:
                    return 29;
                case 6:
                    return 30;
                case 7:
                    return 31;
                case 8:
                    return 32;
                case 9:
                    return 33;
                case 10:
                    return 34;
                case 11:
                    return 35;
                case 12:
                    return 36;
                case 13:
                    return 37;
                case 14:
                    return 38;
                case 15:
                    return 39;
                case 16:
                    return 40;
                case 17:
                    return 41;
                case 18:
                    return 42;
                case 19:
                    return 43;
                case 20:
                    return 44;
                case 21:
                    return 45;
                case 22:
                    return 46;
                case 23:
                    return 47;
            }
        }

        // Fallback after the bands; it names the last index, so the result stays inside the 0–47
        // range the other two methods understand.
        return 47;
    }

    /// <summary>
    /// Maps an injury index to display text through the I2 localization ScriptLocalization
    /// properties. The case order must match the bands in GetRandomInjury, where 0–3 are the rarest
    /// and 42–47 the mildest. Any index outside 0–47, negative ones included, returns an empty
    /// string instead of throwing, so callers should treat empty as unknown.
    /// </summary>
    public static string GetInjuryName(sbyte index)
    {
        switch (index)
        {
            case 0:
                return I2.Loc.ScriptLocalization.DislocatedAnkle;
            case 1:
                return I2.Loc.ScriptLocalization.LegFracture;
            case 2:
                return I2.Loc.ScriptLocalization.RupturedAchilles;
            case 3:
                return I2.Loc.ScriptLocalization.AnteriorCruciateLigamentTear;
            case 4:
                return I2.Loc.ScriptLocalization.Hernia;
            case 5:
                return I2.Loc.ScriptLocalization.BrokenJaw;
            case 6:
                return I2.Loc.ScriptLocalization.FracturedAnkle;
            case 7:
                return I2.Loc.ScriptLocalization.Grade3Thigh_Strain;
            case 8:
                return I2.Loc.ScriptLocalization.Grade3Hamstring_Strain;
            case 9:
                return I2.Loc.ScriptLocalization.Grade3Ankle_Sprain;
            case 10:
                return I2.Loc.ScriptLocalization.FracturedMetatarsal;
            case 11:
                return I2.Loc.ScriptLocalization.Grade3CalfStrain;
            case 12:
                return I2.Loc.ScriptLocalization.BrokenNose;
            case 13:
                return I2.Loc.ScriptLocalization.BrokenToe;
            case 14:
                return I2.Loc.ScriptLocalization.LowerBackStrain;
            case 15:
                return I2.Loc.ScriptLocalization.DislocatedShoulder;
            case 16:
                return I2.Loc.ScriptLocalization.AchillesTendonitis;
            case 17:
                return I2.Loc.ScriptLocalization.MedicalLigamentStrain;
            case 18:
                return I2.Loc.ScriptLocalization.Grade2ThighStrain;
            case 19:
                return I2.Loc.ScriptLocalization.Grade2HamstringStrain;
            case 20:
                return I2.Loc.ScriptLocalization.MinorGroinTear;
            case 21:
                return I2.Loc.ScriptLocalization.GroinStrain;
            case 22:
                return I2.Loc.ScriptLocalization.Grade2AnkleSprain;
            case 23:
                return I2.Loc.ScriptLocalization.Grade2CalfStrain;
            case 24:
                return I2.Loc.ScriptLocalization.MildConcussion;
            case 25:
                return I2.Loc.ScriptLocalization.GashedKnee;
            case 26:
                return I2.Loc.ScriptLocalization.GashedHead;
            case 27:
                return I2.Loc.ScriptLocalization.SprainedWrist;
            case 28:
                return I2.Loc.ScriptLocalization.MinorHeadInjury;
            case 29:
                return I2.Loc.ScriptLocalization.StiffBack;
            case 30:
                return I2.Loc.ScriptLocalization.NeckStrain;
            case 31:
                return I2.Loc.ScriptLocalization.Swollen_Heel;
            case 32:
                return I2.Loc.ScriptLocalization.DeadLeg;
            case 33:
                return I2.Loc.ScriptLocalization.BruisedShin;
            case 34:
                return I2.Loc.ScriptLocalization.BruisedKnee;
            case 35:
                return I2.Loc.ScriptLocalization.Grade1Thigh_Strain;
            case 36:
                return I2.Loc.ScriptLocalization.Grade1Hamstring_Strain;
            case 37:
                return I2.Loc.ScriptLocalization.BruisedToe;
            case 38:
                return I2.Loc.ScriptLocalization.BruisedAnkle;
            case 39:
                return I2.Loc.ScriptLocalization.StiffGroin;
            case 40:
                return I2.Loc.ScriptLocalization.Grade1Ankle_Sprain;
            case 41:
                return I2.Loc.ScriptLocalization.Grade1Calf_Strain;
            case 42:
                return I2.Loc.ScriptLocalization.TightThigh;
            case 43:
                return I2.Loc.ScriptLocalization.TightCalf;
            case 44:
                return I2.Loc.ScriptLocalization.TightHamstring;
            case 45:
                return I2.Loc.ScriptLocalization.SoreHip;
            case 46:
                return I2.Loc.ScriptLocalization.TightGroin;
            case 47:
                return I2.Loc.ScriptLocalization.BruisedRib;
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Returns a fixed heal rate per injury index, rising with how common the band is: 0.277–0.55
    /// for 0–3, 1.334–3.334 for 4–11, 4–6.667 for 12–23, 10–14.286 for 24–41 and 25 for 42–47. The
    /// most common random band, 24–47, therefore spans two rate levels.
    /// </summary>
    public static float GetInjuryHealRate(sbyte index)
    {
        switch (index)
        {
            case 0:
                return 0.55f;
            case 1:
                return 0.277f;
            case 2:
                return 0.55f;
            case 3:
                return 0.277f;
            case 4:
                return 1.667f;
            case 5:
                return 3.334f;
            case 6:
                return 1.334f;
            case 7:
                return 2.223f;
            case 8:
                return 3.334f;
            case 9:
                return 1.429f;
            case 10:
                return 3.334f;
            case 11:
                return 2.223f;
            case 12:
                return 6.667f;
            case 13:
                return 5.0f;
            case 14:
                return 5.0f;
            case 15:
                return 5.0f;
            case 16:
                return 6.667f;
            case 17:
                return 6.667f;
            case 18:
                return 6.667f;
            case 19:
                return 5.0f;
            case 20:
                return 4.0f;
            case 21:
                return 6.667f;
            case 22:
                return 5.0f;
            case 23:
                return 5.0f;
            case 24:
                return 14.286f;
            case 25:
                return 14.286f;
            case 26:
                return 14.286f;
            case 27:
                return 10.0f;
            case 28:
                return 10.0f;
            case 29:
                return 14.286f;
            case 30:
                return 10.0f;
            case 31:
                return 10.0f;
            case 32:
                return 10.0f;
            case 33:
                return 14.286f;
            case 34:
                return 14.286f;
            case 35:
                return 10.0f;
            case 36:
                return 10.0f;
            case 37:
                return 14.286f;
            case 38:
                return 14.286f;
            case 39:
                return 14.286f;
            case 40:
                return 14.286f;
            case 41:
                return 14.286f;
            case 42:
                return 25.0f;
            case 43:
                return 25.0f;
            case 44:
                return 25.0f;
            case 45:
                return 25.0f;
            case 46:
                return 25.0f;
            case 47:
                return 25.0f;
        }

        // Indices outside 0–47 fall through to 0.
        return 0f;
    }
}
