/*
 * Small helpers shared by the game: money text, rounding of fees, wages and severance, colour
 * conversions between Color and "RRGGBB" text, list shuffling, and the display text of roles,
 * playing styles, personalities and expected finishes (the matching localisation terms). Players
 * and staff are represented by an agent chosen from their preferred playing style.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using I2.Loc;
using UnityEngine;

public static class Utils
{
    public enum SpecialClubIDs
    {
        AirDrop = -5,
        Youth = -10,
        Retired = -20,
        FreeAgent = 159
    }

    // Two agents per playing style (Possession, Direct, LongBall, Counter): the first and the
    // alternate one. The avatar seeds line up with the names.
    private static readonly string[] AgentNames =
    {
        "Tomas Verlinde", "Aurelio Bastos",
        "Gareth Okonjo", "Lennart Maas",
        "Dmitri Halvorsen", "Callum Reddaway",
        "Paolo Renzetti", "Emile Fontaine"
    };
    private static readonly int[] AgentAvatarSeeds = { 10301, 10427, 20519, 20633, 30713, 30841, 40927, 41051 };

    /// <summary>The value rounded to the nearest integer (halves to even, as Mathf.RoundToInt).</summary>
    public static int ToBigInt(this float value)
    {
        return Mathf.RoundToInt(value);
    }

    /// <summary>Money as text: the currency symbol and the amount with thousands separators, e.g. "£1,250,000" or "-£300".</summary>
    public static string GetFormattedCurrency(int amount)
    {
        string digits = Math.Abs((long)amount).ToString("N0", CultureInfo.InvariantCulture);
        return (amount < 0 ? "-" : string.Empty) + ScriptLocalization.CurrencySymbol + digits;
    }

    /// <summary>The value rounded to the nearest multiple of increment; unchanged when increment is not positive.</summary>
    public static float RoundToIncrement(float value, float increment)
    {
        if (increment <= 0)
        {
            return value;
        }
        return Mathf.Round(value / increment) * increment;
    }

    /// <summary>The value rounded to two significant figures, e.g. 12,345 gives 12,000 and 987 gives 990.</summary>
    public static float RoundToSignificantFigure(float value)
    {
        if (value == 0)
        {
            return 0;
        }
        double magnitude = Math.Floor(Math.Log10(Math.Abs((double)value)));
        double scale = Math.Pow(10, magnitude - 1);
        return (float)(Math.Round(value / scale) * scale);
    }

    /// <summary>A severance payment rounded: to 100 below 10,000, to 1,000 below 1,000,000, else to 10,000.</summary>
    public static float RoundSeverence(float value)
    {
        float abs = Math.Abs(value);
        if (abs < 10000)
        {
            return RoundToIncrement(value, 100);
        }
        if (abs < 1000000)
        {
            return RoundToIncrement(value, 1000);
        }
        return RoundToIncrement(value, 10000);
    }

    /// <summary>The colour of "RRGGBB" or "RRGGBBAA" text (a leading '#' is allowed); white when the text is not a colour.</summary>
    public static Color HexToColor(string hex)
    {
        if (hex == null)
        {
            return Color.white;
        }
        hex = hex.Trim();
        if (hex.StartsWith("#"))
        {
            hex = hex.Substring(1);
        }
        if (hex.Length != 6 && hex.Length != 8)
        {
            return Color.white;
        }
        int[] parts = new int[4] { 0, 0, 0, 255 };
        for (int i = 0; i < hex.Length / 2; i++)
        {
            if (!int.TryParse(hex.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out parts[i]))
            {
                return Color.white;
            }
        }
        return new Color(parts[0] / 255f, parts[1] / 255f, parts[2] / 255f, parts[3] / 255f);
    }

    /// <summary>The colour as "RRGGBB" text (no '#'), as rich-text colour tags take it after "#".</summary>
    public static string ColorToHex(Color color)
    {
        return ColorChannel(color.r) + ColorChannel(color.g) + ColorChannel(color.b);
    }

    private static string ColorChannel(float channel)
    {
        return Mathf.Clamp(Mathf.RoundToInt(channel * 255f), 0, 255).ToString("X2", CultureInfo.InvariantCulture);
    }

    /// <summary>Puts the list's items in a random order (Fisher-Yates with UnityEngine.Random).</summary>
    public static void Shuffle<T>(List<T> list)
    {
        for (int i = list.Count - 1; i > 0; i--)
        {
            int j = UnityEngine.Random.Range(0, i + 1);
            T temp = list[i];
            list[i] = list[j];
            list[j] = temp;
        }
    }

    /// <summary>A random capital letter A-Z.</summary>
    public static string GetRandomLetter()
    {
        return ((char)('A' + UnityEngine.Random.Range(0, 26))).ToString();
    }

    /// <summary>The role's name (its localisation term); empty for Max.</summary>
    public static string GetRoleString(StaffType role)
    {
        switch (role)
        {
            case StaffType.Manager: return ScriptLocalization.Manager;
            case StaffType.AssistantManager: return ScriptLocalization.Assistant_Manager;
            case StaffType.Coach: return ScriptLocalization.Head_Coach;
            case StaffType.Physiotherapist: return ScriptLocalization.Physiotherapist;
            case StaffType.AcademyManager: return ScriptLocalization.Academy_Manager;
            case StaffType.Scout: return ScriptLocalization.Scout;
            case StaffType.CommercialManager: return ScriptLocalization.Commercial_Manager;
            default: return string.Empty;
        }
    }

    /// <summary>The playing style's name for its number (PlayStyle: 1 Possession, 2 Direct, 3 Long Ball, 4 Counter Attack); empty otherwise.</summary>
    public static string GetPlayingStyleString(int playStyle)
    {
        switch ((PlayStyle)playStyle)
        {
            case PlayStyle.Possession: return ScriptLocalization.Possession;
            case PlayStyle.Direct: return ScriptLocalization.Direct;
            case PlayStyle.LongBall: return ScriptLocalization.Long_Ball;
            case PlayStyle.Counter: return ScriptLocalization.Counter_Attack;
            default: return string.Empty;
        }
    }

    /// <summary>
    /// A staff member's personality (Staff.Personality): 0 Easygoing, 1 Relaxed, 2 Flexible,
    /// 3 Loyal, 4 Assertive, 5 Controlling (the one who will not adopt the user's playing style);
    /// empty otherwise.
    /// </summary>
    public static string GetPersonalityString(int personality)
    {
        switch (personality)
        {
            case 0: return ScriptLocalization.Easygoing;
            case 1: return ScriptLocalization.Relaxed;
            case 2: return ScriptLocalization.Flexible;
            case 3: return ScriptLocalization.Loyal;
            case 4: return ScriptLocalization.Assertive;
            case 5: return ScriptLocalization.Controlling;
            default: return string.Empty;
        }
    }

    /// <summary>The board's target as text (its localisation term).</summary>
    public static string GetExpectedFinishAsString(ExpectedFinish finish)
    {
        switch (finish)
        {
            case ExpectedFinish.Win: return ScriptLocalization.Get("Win");
            case ExpectedFinish.TopFour: return ScriptLocalization.Topfour;
            case ExpectedFinish.QualifyEuropa: return ScriptLocalization.Qualifyforeurope;
            case ExpectedFinish.MidTable: return ScriptLocalization.Midtable;
            case ExpectedFinish.LowerMid: return ScriptLocalization.Lowermidtable;
            case ExpectedFinish.AvoidRelegation: return ScriptLocalization.Avoidrelegation;
            case ExpectedFinish.Promotion: return ScriptLocalization.Promotion;
            case ExpectedFinish.Playoffs: return ScriptLocalization.Reachtheplayoffs;
            case ExpectedFinish.UpperMid: return ScriptLocalization.Uppermidtable;
            case ExpectedFinish.Relegation: return ScriptLocalization.Get("Relegation");
            default: return string.Empty;
        }
    }

    // The agent for a playing style: two per style, alternate picks the second.
    private static int GetAgentIndex(PlayStyle style, bool alternate)
    {
        int styleIndex = Mathf.Clamp((int)style, (int)PlayStyle.Possession, (int)PlayStyle.Counter) - 1;
        return styleIndex * 2 + (alternate ? 1 : 0);
    }

    /// <summary>The name of the agent who represents people of this playing style.</summary>
    public static string GetAgentName(PlayStyle style, bool alternate)
    {
        return AgentNames[GetAgentIndex(style, alternate)];
    }

    /// <summary>The name of the player's agent (chosen by the player's playing style).</summary>
    public static string GetAgentName(Player player, bool alternate = false)
    {
        return GetAgentName((PlayStyle)(int)player.PreferredPlaystyle, alternate);
    }

    /// <summary>The name of the staff member's agent (chosen by the staff member's playing style).</summary>
    public static string GetAgentName(Staff staff, bool alternate)
    {
        return GetAgentName((PlayStyle)(int)staff.PreferredPlaystyle, alternate);
    }

    /// <summary>The avatar seed of the player's agent (the agent GetAgentName names).</summary>
    public static int GetAgentAvatar(Player player, bool alternate)
    {
        return AgentAvatarSeeds[GetAgentIndex((PlayStyle)(int)player.PreferredPlaystyle, alternate)];
    }

    /// <summary>The avatar seed of the staff member's agent (the agent GetAgentName names).</summary>
    public static int GetAgentAvatar(Staff staff, bool alternate)
    {
        return AgentAvatarSeeds[GetAgentIndex((PlayStyle)(int)staff.PreferredPlaystyle, alternate)];
    }
}
