using System;
using System.Collections.Generic;
using UnityEngine;
using Newtonsoft.Json;

//*******************************************************************************
//TICKER TAPE LIST
//The queue of ticker tape messages waiting to be shown by the TickerTapePopUp.
//PanelManager.ShowTickerTapeMessage builds an entry and queues it with AddEntry; an entry is due
//once its delay has been counted down to 0 (AdvanceDay, once a game day). Entries stay queued until
//removed (the pop-up removes the one it shows). Save/Load keep the queue as JSON with the staff,
//player and club stored by id.
//*******************************************************************************
public static class TickerTapeList
{
    private static List<TickerTapeEntry> s_entries = new List<TickerTapeEntry>();

    // The message types whose param1 holds the ID of the player the message is about.
    private static readonly HashSet<TickerTapeEntry.TickerTapePanelType> s_playerParamTypes = new HashSet<TickerTapeEntry.TickerTapePanelType>
    {
        TickerTapeEntry.TickerTapePanelType.AcademyManagerRecommend,
        TickerTapeEntry.TickerTapePanelType.ManagerDisapointedNoSigning,
        TickerTapeEntry.TickerTapePanelType.ManagerDontSellPlayer,
        TickerTapeEntry.TickerTapePanelType.ManagerDontSellPlayerRes,
        TickerTapeEntry.TickerTapePanelType.ManagerHappyPlayerSigned,
        TickerTapeEntry.TickerTapePanelType.ManagerLikesNewSigning,
        TickerTapeEntry.TickerTapePanelType.ManagerPlayerNotInPlans,
        TickerTapeEntry.TickerTapePanelType.ManagerPlayerTerminateRequest,
        TickerTapeEntry.TickerTapePanelType.ManagerRequestPlayerRehab,
        TickerTapeEntry.TickerTapePanelType.ManagerUnhappyNoSigning,
        TickerTapeEntry.TickerTapePanelType.PhysioPlayerReturn,
        TickerTapeEntry.TickerTapePanelType.PlayerBehaviour1,
        TickerTapeEntry.TickerTapePanelType.PlayerBehaviour2,
        TickerTapeEntry.TickerTapePanelType.PlayerBehaviour3,
        TickerTapeEntry.TickerTapePanelType.PlayerBehaviour4,
        TickerTapeEntry.TickerTapePanelType.PlayerBehaviour5,
        TickerTapeEntry.TickerTapePanelType.PlayerBehaviour6,
        TickerTapeEntry.TickerTapePanelType.PlayerBehaviour7,
        TickerTapeEntry.TickerTapePanelType.PlayerDislikesCoach,
        TickerTapeEntry.TickerTapePanelType.PlayerDislikesManager,
        TickerTapeEntry.TickerTapePanelType.PlayerInjured1,
        TickerTapeEntry.TickerTapePanelType.PlayerMoansAboutPlayer,
        TickerTapeEntry.TickerTapePanelType.PlayerReturnsRehab,
        TickerTapeEntry.TickerTapePanelType.RetrieveLoan
    };

    // Empties the queue for a new game.
    public static void HardReset()
    {
        s_entries = new List<TickerTapeEntry>();
        s_popUp = null;
    }

    // Queues a message behind the ones already waiting.
    public static void AddEntry(TickerTapeEntry entry)
    {
        if (entry != null)
        {
            s_entries.Add(entry);
        }
    }

    // Counts the waiting messages' delays down by a day.
    public static void AdvanceDay()
    {
        for (int i = 0; i < s_entries.Count; i++)
        {
            if (s_entries[i].delay > 0)
            {
                s_entries[i].delay--;
            }
        }
    }

    // The next message due to show (the first queued whose delay is 0 or less), or null.
    // The entry stays queued.
    public static TickerTapeEntry GetNextEntry()
    {
        return s_entries.Find(e => e.delay <= 0);
    }

    // Shows what is due next, one thing at a time: a due newspaper headline, else the next due
    // message in the ticker tape pop-up (a message with nothing to show is dropped), else the next
    // reward. Nothing new shows while a headline, a message or a reward is on screen.
    public static void ShowNextMessage()
    {
        TickerTapePopUp popUp = GetPopUp();
        if (Newspaper.showingHeadline || RewardsPopUp.showingReward || (popUp != null && popUp.IsShowingMsg()))
        {
            return;
        }

        if (Newspaper.IsPendingNewsPaperHeadline())
        {
            Newspaper.ShowHeadline();
            return;
        }

        TickerTapeEntry entry = GetNextEntry();
        while (entry != null && popUp != null)
        {
            RemoveEntry(entry);
            if (popUp.ShowMessage(entry))
            {
                return;
            }
            entry = GetNextEntry();
        }

        RewardsList.ShowNextReward();
    }

    private static TickerTapePopUp s_popUp;

    // The scene's ticker tape pop-up (one of the PanelManager's panels).
    private static TickerTapePopUp GetPopUp()
    {
        if (s_popUp == null && PanelManager.Instance != null)
        {
            for (int g = 0; g < PanelManager.Instance.m_panelGroups.Count && s_popUp == null; g++)
            {
                s_popUp = PanelManager.Instance.m_panelGroups[g].m_panels.Find(p => p is TickerTapePopUp) as TickerTapePopUp;
            }
        }
        return s_popUp;
    }

    // True for the message types whose param1 holds the ID of the player the message is about.
    public static bool IsPlayerParamType(TickerTapeEntry.TickerTapePanelType type)
    {
        return s_playerParamTypes.Contains(type);
    }

    public static void RemoveEntry(TickerTapeEntry entry)
    {
        s_entries.Remove(entry);
    }

    // Removes the messages of the given type about the given player (param1 holds the player ID).
    public static void RemoveEntriesOfType(TickerTapeEntry.TickerTapePanelType type, int playerID)
    {
        s_entries.RemoveAll(e => e.panelType == type && e.param1 == playerID);
    }

    // Removes every message from or about the given player: the ones he sends and the ones whose
    // param1 is his ID in a type where param1 is a player ID.
    public static void RemoveEntriesFromPlayer(Player player)
    {
        if (player == null)
        {
            return;
        }

        s_entries.RemoveAll(e => e.player == player ||
            (s_playerParamTypes.Contains(e.panelType) && e.param1 == player.PlayerID));
    }

    //****************************************
    //SAVE AND LOAD
    //****************************************
    // An entry with its sender stored by id.
    private class EntryData
    {
        public TickerTapeEntry entry;
        public int staffID = -1;
        public int playerID = -1;
        public int clubID = -1;
    }

    public static string Save()
    {
        List<EntryData> data = s_entries.ConvertAll(e => new EntryData
        {
            entry = e,
            staffID = e.staff != null ? e.staff.StaffID : -1,
            playerID = e.player != null ? e.player.PlayerID : -1,
            clubID = e.club != null ? e.club.ClubID : -1
        });
        return JsonConvert.SerializeObject(data, Formatting.None);
    }

    // Replaces the queue with the saved one (an empty queue when json is null or empty).
    // An entry whose sender is no longer found is dropped.
    public static void Load(string json)
    {
        HardReset();
        List<EntryData> data = string.IsNullOrEmpty(json) ? null : JsonConvert.DeserializeObject<List<EntryData>>(json);
        if (data == null)
        {
            return;
        }

        for (int i = 0; i < data.Count; i++)
        {
            EntryData ed = data[i];
            TickerTapeEntry entry = ed.entry;
            entry.staff = ed.staffID != -1 ? TickerTapeEntry.GetStaff(ed.staffID) : null;
            entry.player = ed.playerID != -1 ? TickerTapeEntry.GetPlayer(ed.playerID) : null;
            entry.club = ed.clubID != -1 ? DataManager.Instance.Clubs.Find(c => c.ClubID == ed.clubID) : null;
            if ((ed.staffID != -1 && entry.staff == null) || (ed.playerID != -1 && entry.player == null) ||
                (ed.clubID != -1 && entry.club == null))
            {
                Debug.LogWarning("Ticker tape message " + entry.panelType + " dropped: its sender was not found");
                continue;
            }
            s_entries.Add(entry);
        }
    }
}
