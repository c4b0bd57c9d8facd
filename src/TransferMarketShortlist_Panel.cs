using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//TRANSFER MARKET SHORTLIST PANEL
//The shortlisted players (by the manager or the scout), refined by the filter panel.
//*******************************************************************************
public class TransferMarketShortlist_Panel : BasePanel
{
    public void RefineList(PlayerFilter filter)
    {
        throw new System.NotImplementedException("issue 6");
    }
}
