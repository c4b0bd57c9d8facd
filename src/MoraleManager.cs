/*
 * Morale and confidence changes of the user's club: the players', the staff's, the board's and the
 * fans' confidence in the user and the board's confidence in the manager, moved by events (fines,
 * bust-ups, signings, sales, investments, morale purchases, bonus talks, training).
 */
using System;

public static class MoraleManager
{
    public static void AdjustBoardConfidenceInYouByPercentage(float percentage)
    {
        throw new NotImplementedException("issue 4");
    }

    public static void AdjustFansConfidenceInYouByPercentage(float percentage)
    {
        throw new NotImplementedException("issue 4");
    }

    public static void AdjustMoraleAfterForcingPlayStyle(Staff staff)
    {
        throw new NotImplementedException("issue 4");
    }

    public static void AdjustPlayersMorale(Player player, float amount)
    {
        throw new NotImplementedException("issue 4");
    }

    public static void AdjustSTaffMorale(Staff staff, float amount)
    {
        throw new NotImplementedException("issue 4");
    }

    public static void AdjustStaffMoraleByPercentage(Club club, StaffType role, float percentage)
    {
        throw new NotImplementedException("issue 4");
    }

    /// <summary>The text that tells how the manager's morale would change after an away trip (store item info).</summary>
    public static string GetManagerMoraleStringAfterSendManagerAway()
    {
        throw new NotImplementedException("issue 4");
    }

    public static void IncreaseMoraleAfterInvestment(FinanceController.InvestmentType type)
    {
        throw new NotImplementedException("issue 4");
    }

    public static void OnAcceptPlayerFine(Player player, int param)
    {
        throw new NotImplementedException("issue 4");
    }

    public static void OnRejectPlayerFine(Player player, int param)
    {
        throw new NotImplementedException("issue 4");
    }

    public static void OnPlayerManagerBustUp(Player player, int param)
    {
        throw new NotImplementedException("issue 4");
    }

    public static void SeasonPlayerMoraleChecks()
    {
        throw new NotImplementedException("issue 4");
    }

    public static void SendManagerAway()
    {
        throw new NotImplementedException("issue 4");
    }

    public static void SendStaffAndPlayersOnMoraleCamp()
    {
        throw new NotImplementedException("issue 4");
    }

    public static void UpdateBoardConfidenceInManager(float amount)
    {
        throw new NotImplementedException("issue 4");
    }

    public static void UpdateMoraleAfterBonusRequest(float moraleChange)
    {
        throw new NotImplementedException("issue 4");
    }

    public static void UpdateMoraleAfterHiringPlayer(Player hiree)
    {
        throw new NotImplementedException("issue 4");
    }

    public static void UpdateMoraleAfterLosingPlayer(Player firee)
    {
        throw new NotImplementedException("issue 4");
    }

    public static void UpdatePlayerMoraleAfterRefusedTransferOrContract(Player player)
    {
        throw new NotImplementedException("issue 4");
    }

    public static void UpdateStaffMoraleAfterTrainingComplete(Staff staff)
    {
        throw new NotImplementedException("issue 4");
    }
}
