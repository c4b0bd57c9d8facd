using System;
using System.Collections.Generic;
using UnityEngine;

//*******************************************************************************
//TICKER TAPE LIST
//The queue of ticker tape messages waiting to be shown by the TickerTapePopUp.
//*******************************************************************************
public static class TickerTapeList
{
    // Counts the waiting messages' delays down by a day.
    public static void AdvanceDay()
    {
        throw new System.NotImplementedException("issue 5");
    }

    // The next message due to show, or null.
    public static TickerTapeEntry GetNextEntry()
    {
        throw new System.NotImplementedException("issue 5");
    }

    // Shows the next due message in the pop-up.
    public static void ShowNextMessage()
    {
        throw new System.NotImplementedException("issue 5");
    }

    public static void RemoveEntry(TickerTapeEntry entry)
    {
        throw new System.NotImplementedException("issue 5");
    }

    // Removes the messages of the given type about the given player (param1 holds the player ID).
    public static void RemoveEntriesOfType(TickerTapeEntry.TickerTapePanelType type, int playerID)
    {
        throw new System.NotImplementedException("issue 5");
    }

    // Removes every message from or about the given player.
    public static void RemoveEntriesFromPlayer(Player player)
    {
        throw new System.NotImplementedException("issue 5");
    }
}
