using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//STATS CHANGE MANAGER
//Gives the tint that shows how a stat of a player (the overall rating, "playeroverallrating") changed
//since it was last shown: green when it rose, red when it fell, white when unchanged or first shown.
//*******************************************************************************
public class StatsChangeManager : MonoBehaviour
{
    public static StatsChangeManager Instance = null;

    private Dictionary<string, float> _lastShown = new Dictionary<string, float>();

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    public Color QueryStatChange(string statName, string playerID)
    {
        Player player = DataManager.Instance.Players.Find(p => p.PlayerID.ToString() == playerID);
        if (player == null || statName != "playeroverallrating")
        {
            return Color.white;
        }
        string key = statName + playerID;
        float value = player.GetRoundedOverallRating();
        float last;
        Color tint = Color.white;
        if (_lastShown.TryGetValue(key, out last) && value != last)
        {
            tint = value > last ? new Color(0f, 1f, 0f) : new Color(1f, 0f, 0f);
        }
        _lastShown[key] = value;
        return tint;
    }
}
