using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//TRANSFER MARKET SHORTLIST PANEL
//The shortlisted players (by the user, the manager or the scout), best first; the filter panel
//refines the list (RefineList) down to the players that match, shortlisted by the one chosen.
//*******************************************************************************
public class TransferMarketShortlist_Panel : BasePanel
{
    public ManagedScrollList _shortlist;

    private PlayerFilter _filter;

    public override void BringIn(bool calledByManager = false)
    {
        base.BringIn(calledByManager);
        if (calledByManager)
        {
            _filter = null;
            PopulateList();
        }
    }

    public void RefineList(PlayerFilter filter)
    {
        _filter = filter;
        PopulateList();
    }

    private void PopulateList()
    {
        List<int> ids = TransferMarket.GetShortlistedPlayerIDs();
        List<Player> players = DataManager.Instance.Players.FindAll(p => ids.Contains(p.PlayerID));
        if (_filter != null)
        {
            players = TransferMarket.FilterPlayers(players, _filter);
        }
        players.Sort((p1, p2) => p2.Overall.CompareTo(p1.Overall));
        _shortlist.SetListData(players);
    }
}
