using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//STATS CHANGE MANAGER
//Gives the tint that shows how a stat of a player changed.
//*******************************************************************************
public class StatsChangeManager : MonoBehaviour
{
    public static StatsChangeManager Instance = null;

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    public Color QueryStatChange(string statName, string playerID)
    {
        throw new System.NotImplementedException("issue 6");
    }
}
