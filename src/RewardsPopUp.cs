/*
 * Displays one queued reward and pays it out when claimed. RewardsList hands a reward in through
 * ShowReward, which raises the static showingReward flag. RewardsList reads that flag through
 * IsShowingMsg so that rewards don't stack. Title and amount are filled when BringIn runs with
 * calledByManager true. OnClaimReward adds the coins, dismisses the popup, re-enables navigation
 * and clears the flag, then asks TickerTapeList for its next message.
 */
using UnityEngine;

using UnityEngine.UI;

public class RewardsPopUp : BasePanel
{
    /// <summary>
    /// The flag is static, so it is shared by every instance; OnDestroy also clears it, so a
    /// destroyed popup does not leave later rewards blocked.
    /// </summary>
    public static bool showingReward = false;

    public Text titleText;
    public Text rewardAmountText;

    private Reward showReward;

    public void ShowReward(Reward reward)
    {
        showReward = reward;
        showingReward = true;

        BringIn();
    }

    public void OnDestroy()
    {
        showingReward = false;
    }

    public override void BringIn(bool calledByManager = false)
    {
        base.BringIn(calledByManager);

        if (calledByManager)
        {
            // Navigation stays disabled until OnClaimReward re-enables it, so the player has to
            // claim the reward to move on.
            PanelManager.Instance.EnableNavButtons(false);

            if (titleText != null)
            {
                titleText.text = GetRewardTitle();
            }

            if (rewardAmountText != null)
            {
                rewardAmountText.text = GetRewardAmount().ToString();
            }
        }
    }

    private string GetRewardTitle()
    {
        // Minor and major cup wins share one title; types without a case, such as None, get an
        // empty title.
        switch (showReward.rewardtype)
        {
            case Reward.RewardType.Daily:
                return I2.Loc.ScriptLocalization.RewardDaily;
            case Reward.RewardType.MatchWin:
                return I2.Loc.ScriptLocalization.RewardWinBonus;
            case Reward.RewardType.ManagerOfTheMonth:
                return I2.Loc.ScriptLocalization.RewardManagerOfTheMonth;
            case Reward.RewardType.HitSeasonTarget:
                return I2.Loc.ScriptLocalization.RewardHitSeasonTarget;
            case Reward.RewardType.Promotion:
                return I2.Loc.ScriptLocalization.RewardPromotion;
            case Reward.RewardType.WinLeague:
                return I2.Loc.ScriptLocalization.RewardWinLeague;
            case Reward.RewardType.WinMinorCup:
                return I2.Loc.ScriptLocalization.RewardCupWin;
            case Reward.RewardType.WinMajorCup:
                return I2.Loc.ScriptLocalization.RewardCupWin;
            case Reward.RewardType.WinChampionsLeague:
                return I2.Loc.ScriptLocalization.RewardChampionsLeagueWin;
            case Reward.RewardType.ReturnBonus:
                return I2.Loc.ScriptLocalization.RewardReturnBonus;
        }

        return string.Empty;
    }

    private int GetRewardAmount()
    {
        return Reward.GetRewardAmount(showReward.rewardtype);
    }

    public void OnClaimReward()
    {
        // The coins come from the same table as the displayed amount, so the payout matches what
        // the player saw.
        DataManager.Instance.CurrentUser.AddCoins(GetRewardAmount(), true);
        Dismiss();
        PanelManager.Instance.EnableNavButtons(true);

        showingReward = false;

        TickerTapeList.ShowNextMessage();
    }

    public bool IsShowingMsg()
    {
        return showingReward;
    }
}
