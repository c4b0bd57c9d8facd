/*
 * Keeps a static queue of pending coin rewards and feeds them one at a time to the rewards popup.
 * NewReward puts a reward at the front for delay <= 0 and at the back otherwise, and shows it at
 * once only for delay -1. ShowNextReward takes the first non-null entry and removes it only once
 * the popup accepts it, so a busy popup or an open calendar leaves it queued. The popup reference
 * is fetched from PanelManager when needed and fetched again whenever it is null. Reward carries
 * only its type, and its coin amount comes from a fixed table.
 */
using UnityEngine;
using System.Collections.Generic;

public class Reward
{
    public enum RewardType
    {
        None,
        Daily,
        MatchWin,
        ManagerOfTheMonth,
        HitSeasonTarget,
        Promotion,
        WinLeague,
        WinMinorCup,
        WinMajorCup,
        WinChampionsLeague,
        ReturnBonus
    }

    /// <summary>
    /// Newtonsoft.Json serializes this field because of the JsonProperty attribute.
    /// </summary>
    [Newtonsoft.Json.JsonProperty]
    public RewardType rewardtype;

    //so I need, type of reward, amount the reward was worth
    public static int GetRewardAmount(Reward.RewardType rewardType)
    {
        // Coin amount per type; for example, Promotion and WinMinorCup both pay 750. None or any
        // value without a case gives 0.
        switch (rewardType)
        {
            case RewardType.Daily:
                return 400;
            case RewardType.MatchWin:
                return 100;
            case RewardType.ManagerOfTheMonth:
                return 250;
            case RewardType.HitSeasonTarget:
                return 500;
            case RewardType.Promotion:
                return 750;
            case RewardType.WinLeague:
                return 1000;
            case RewardType.WinMinorCup:
                return 750;
            case RewardType.WinMajorCup:
                return 1000;
            case RewardType.WinChampionsLeague:
                return 2000;
            case RewardType.ReturnBonus:
                return 1000;
            default:
                return 0;
        }
    }
}

public static class RewardsList
{
    //This is a merge class to store the static list of all the rewards, to then load the one at a time into the rewards page
    public static void HardReset()
    {
        if (rewards != null)
        {
            rewards.Clear();
        }

        popUp = null;

        // Clearing initialised makes the next NewReward or ShowNextReward fetch the popup from
        // PanelManager again.
        initialised = false;
    }

    public static void Initialise()
    {
        if (initialised)
            return;

        popUp = PanelManager.Instance.GetRewardsPopUp();

        initialised = true;
    }

    public static void NewReward(Reward.RewardType rewardType, int delay)
    {
        if (!initialised)
            Initialise();

        Reward newreward = new Reward();
        newreward.rewardtype = rewardType;

        // A delay of 0 or less puts the reward at the front so it is the next one shown; a
        // positive delay appends it behind waiting rewards. Only -1 also triggers the immediate
        // show below, so 0 jumps the queue but waits for a later ShowNextReward call.
        if (delay <= 0)
        {
            rewards.Insert(0, newreward);
        }
        else
            rewards.Add(newreward);

        if (popUp == null)
            popUp = PanelManager.Instance.GetRewardsPopUp();

        if (delay == -1 && popUp != null && popUp.IsActive() == false)
            ShowNextReward();
    }

    public static void RemoveEntriesOfType(Reward.RewardType rewardType)
    {
        // Walking backwards keeps the indices of unvisited entries valid while matching ones are
        // removed.
        for (int i = rewards.Count - 1; i >= 0; i--)
        {
            if (rewards[i].rewardtype == rewardType)
            {
                rewards.Remove(rewards[i]);
            }
        }
    }

    static public void RemoveEntry(Reward reward)
    {
        rewards.Remove(reward);
    }

    static public bool IsPendingReward()
    {
        if (GetNextEntry() != null)
        {
            return true;
        }
        return false;
    }

    static public void ShowNextReward()
    {
        if (!initialised)
            Initialise();

        // While the calendar display is active nothing is shown and the queue stays as it is.
        if (CalendarDisplay._isActive)
            return;

        Reward next = GetNextEntry();

        if (next != null)
        {
            if (popUp == null)
                popUp = PanelManager.Instance.GetRewardsPopUp();

            // If the popup is already showing a reward, this entry stays queued for a later call
            // instead of replacing the one on screen.
            if (popUp != null && popUp.IsShowingMsg() == false)
            {
                popUp.ShowReward(next);
                // The entry is removed only after the popup has taken it, so a reward that could
                // not be shown stays in the queue.
                RemoveEntry(next);
            }
        }
    }

    static public Reward GetNextEntry()
    {
        if (rewards == null || rewards.Count == 0)
        {
            return null;
        }

        Reward reward = null;
        // Null entries are skipped but not removed, so they stay in the list.
        for (int i = 0; i < rewards.Count; ++i)
        {
            if (rewards[i] != null)
            {
                reward = rewards[i];
                return reward;
            }
        }

        return null;
    }

    public static void Save()
    {
    }

    public static void Load()
    {
    }

    private static List<Reward> rewards = new List<Reward>();

    private static RewardsPopUp popUp = null;

    private static bool initialised = false;
}
