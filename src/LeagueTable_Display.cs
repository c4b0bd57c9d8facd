using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//LEAGUE TABLE DISPLAY
//Shows the table of one league, chosen by country and tier.
//*******************************************************************************
public class LeagueTable_Display : MonoBehaviour
{
    public void SetCountry(Country country)
    {
        throw new System.NotImplementedException("issue 9");
    }

    public void SetTier(int tier)
    {
        throw new System.NotImplementedException("issue 9");
    }
}
