/*
 * Morale and confidence changes of the user's club: the players', the staff's, the board's and the
 * fans' confidence in the user and the board's confidence in the manager, moved by events (fines,
 * bust-ups, signings, sales, investments, morale purchases, bonus talks, training).
 * Morale and confidence run from 0 to 100. "ByPercentage" moves a value by that share of itself
 * (-20 takes a fifth off); the board's confidence in the manager shows in the manager's morale.
 */
using System.Collections.Generic;
using UnityEngine;

public static class MoraleManager
{
    // What the manager's away trip and the morale camp add to morale.
    private const float AwayTripMorale = 25f;
    private const float MoraleCampMorale = 20f;

    private static Staff GetManager()
    {
        Club club = GameManager.Instance.GetMyClub();
        return club != null ? club.GetStaffMember(StaffType.Manager) : null;
    }

    public static void AdjustBoardConfidenceInYouByPercentage(float percentage)
    {
        User user = DataManager.Instance.CurrentUser;
        user.AdjustBoardConfidenceInYou(user.BoardConfidenceInYou * percentage / 100f);
    }

    public static void AdjustFansConfidenceInYouByPercentage(float percentage)
    {
        User user = DataManager.Instance.CurrentUser;
        user.AdjustFansConfidenceInYou(user.FansConfidenceInYou * percentage / 100f);
    }

    /// <summary>A member made to play the user's style instead of his own loses 10 morale.</summary>
    public static void AdjustMoraleAfterForcingPlayStyle(Staff staff)
    {
        staff.AdjustMorale(-10f);
    }

    public static void AdjustPlayersMorale(Player player, float amount)
    {
        player.AdjustMorale(amount);
    }

    public static void AdjustSTaffMorale(Staff staff, float amount)
    {
        staff.AdjustMorale(amount);
    }

    public static void AdjustStaffMoraleByPercentage(Club club, StaffType role, float percentage)
    {
        Staff staff = club.GetStaffMember(role);
        staff.AdjustMorale(staff.Morale * percentage / 100f);
    }

    /// <summary>The text that tells how the manager's morale would change after an away trip (store item info).</summary>
    public static string GetManagerMoraleStringAfterSendManagerAway()
    {
        Staff manager = GetManager();
        if (manager == null)
        {
            return string.Empty;
        }
        return Mathf.RoundToInt(manager.Morale) + " > " + Mathf.RoundToInt(Mathf.Min(100f, manager.Morale + AwayTripMorale));
    }

    /// <summary>
    /// An investment in the club raises the board's and the fans' confidence in the user: a
    /// billionaire's by a fifth, a global group's by 15%, the others' by a tenth.
    /// </summary>
    public static void IncreaseMoraleAfterInvestment(FinanceController.InvestmentType type)
    {
        float percentage = type == FinanceController.InvestmentType.Billionaire ? 20f : type == FinanceController.InvestmentType.Global ? 15f : 10f;
        AdjustBoardConfidenceInYouByPercentage(percentage);
        AdjustFansConfidenceInYouByPercentage(percentage);
    }

    /// <summary>The user backs the manager's fine: the player takes the blow (param, negative), the manager gains 5.</summary>
    public static void OnAcceptPlayerFine(Player player, int param)
    {
        player.AdjustMorale(param);
        GetManager().AdjustMorale(5f);
    }

    /// <summary>The user refuses the manager's fine: the manager loses half of param (negative), the player gains 5.</summary>
    public static void OnRejectPlayerFine(Player player, int param)
    {
        GetManager().AdjustMorale(param / 2f);
        player.AdjustMorale(5f);
    }

    /// <summary>A row with the manager: the player loses param (negative), the manager a quarter of it.</summary>
    public static void OnPlayerManagerBustUp(Player player, int param)
    {
        player.AdjustMorale(param);
        GetManager().AdjustMorale(param / 4f);
    }

    /// <summary>
    /// Twice a season the user's players weigh up their playing time: one who has been fit for at
    /// least five matches and played in under a third of them loses 10 morale, a first-string
    /// player who played in over two thirds gains 5.
    /// </summary>
    public static void SeasonPlayerMoraleChecks()
    {
        Club club = GameManager.Instance.GetMyClub();
        if (club == null)
        {
            return;
        }
        List<Player> players = club._squadController.GetPlayers();
        for (int i = 0; i < players.Count; i++)
        {
            PlayerSeasonStats stats = players[i].GetSeasonStats();
            if (stats._matchesAvailableForSelection < 5)
            {
                continue;
            }
            float share = stats._matchesPlayed / (float)stats._matchesAvailableForSelection;
            if (share < 1f / 3f)
            {
                players[i].AdjustMorale(-10f);
            }
            else if (share > 2f / 3f && players[i]._squadStatus == SquadStatus.FirstString)
            {
                players[i].AdjustMorale(5f);
            }
        }
    }

    public static void SendManagerAway()
    {
        GetManager().AdjustMorale(AwayTripMorale);
    }

    /// <summary>Every player and member of staff of the user's club gains 20 morale.</summary>
    public static void SendStaffAndPlayersOnMoraleCamp()
    {
        Club club = GameManager.Instance.GetMyClub();
        club._squadController.BoostSquadMorale();
        for (int role = 0; role < (int)StaffType.Max; role++)
        {
            Staff staff = club.GetStaffMember((StaffType)role);
            if (staff.StaffID != -1)
            {
                staff.AdjustMorale(MoraleCampMorale);
            }
        }
    }

    /// <summary>The board's backing (or doubt) moves the manager's morale by the amount.</summary>
    public static void UpdateBoardConfidenceInManager(float amount)
    {
        GetManager().AdjustMorale(amount);
    }

    /// <summary>The manager's morale moves by the bonus talk's share of itself (0.06 adds 6%).</summary>
    public static void UpdateMoraleAfterBonusRequest(float moraleChange)
    {
        Staff manager = GetManager();
        manager.AdjustMorale(manager.Morale * moraleChange);
    }

    /// <summary>
    /// A signing rated above the squad pleases the manager (5, else 1); the players of his position
    /// rated below him fear for their place (-5).
    /// </summary>
    public static void UpdateMoraleAfterHiringPlayer(Player hiree)
    {
        Club club = GameManager.Instance.GetMyClub();
        GetManager().AdjustMorale(hiree.GetRoundedOverallRating() > club.GetClubRating() ? 5f : 1f);
        List<Player> players = club._squadController.GetPlayers();
        for (int i = 0; i < players.Count; i++)
        {
            if (players[i] != hiree && players[i].Position == hiree.Position && players[i].Overall < hiree.Overall)
            {
                players[i].AdjustMorale(-5f);
            }
        }
    }

    /// <summary>
    /// Losing a player rated above the squad costs the manager 5 morale and his team-mates 2;
    /// losing anyone else pleases the manager (1).
    /// </summary>
    public static void UpdateMoraleAfterLosingPlayer(Player firee)
    {
        Club club = GameManager.Instance.GetMyClub();
        bool keyPlayer = firee.GetRoundedOverallRating() > club.GetClubRating();
        GetManager().AdjustMorale(keyPlayer ? -5f : 1f);
        if (!keyPlayer)
        {
            return;
        }
        List<Player> players = club._squadController.GetPlayers();
        for (int i = 0; i < players.Count; i++)
        {
            if (players[i] != firee)
            {
                players[i].AdjustMorale(-2f);
            }
        }
    }

    /// <summary>A player refused the transfer or contract he wanted loses 15 morale.</summary>
    public static void UpdatePlayerMoraleAfterRefusedTransferOrContract(Player player)
    {
        player.AdjustMorale(-15f);
    }

    /// <summary>A member back from a training course gains 15 morale.</summary>
    public static void UpdateStaffMoraleAfterTrainingComplete(Staff staff)
    {
        staff.AdjustMorale(15f);
    }
}
