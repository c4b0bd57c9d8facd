using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//MATCHDAY REVENUE PANEL
//Shows the club's match day revenue; refreshed when the ticket price changes.
//*******************************************************************************
public class MatchdayRevenuePanel : BasePanel
{
    public void UpdateText()
    {
        throw new System.NotImplementedException("issue 8");
    }
}
