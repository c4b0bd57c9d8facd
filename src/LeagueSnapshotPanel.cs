using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//LEAGUE SNAPSHOT PANEL
//A short league table shown in the newspaper.
//*******************************************************************************
public class LeagueSnapshotPanel : MonoBehaviour
{
    public void RefreshPanel(Country country, int tier)
    {
        throw new System.NotImplementedException("issue 5");
    }
}
