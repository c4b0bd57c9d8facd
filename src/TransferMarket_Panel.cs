/*
 * Shows transfer-market results for either the shared PlayerFilter or a player-name search,
 * together with the club's remaining wage and transfer budgets. A manager-driven BringIn rebuilds
 * the results only when the cached list is empty, so returning from a player card keeps them.
 * SetPlayerSearchString, ClearSearchString and the home-screen handler empty that cache to force a
 * rebuild. TransferFilter_Panel writes the static _filter and then calls RefineSearch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class TransferMarket_Panel : BasePanel
{
    public Text wageBudget;
    public Text transferFunds;
    public ManagedScrollList _targetDisplayList;

    public Button filterButton;
    public Text titleText;
    /// <summary>
    /// Shared with TransferFilter_Panel, which changes this object in place; Awake replaces it with
    /// a fresh filter.
    /// </summary>
    public static PlayerFilter _filter = new PlayerFilter();
    private List<Player> _validTargets = new List<Player>();
    private string searchString = string.Empty;
    
    public override void Awake()
    {
        base.Awake();
        _filter = new PlayerFilter();
        HomeScreen_Panel.OnReturnHome += ClearOnReturnHome;
        TransferMarketMain_Panel.OnReturnToTransferMarketHome += ClearSearchString;
    }

    private void OnDestroy()
    {
        HomeScreen_Panel.OnReturnHome -= ClearOnReturnHome;
        TransferMarketMain_Panel.OnReturnToTransferMarketHome -= ClearSearchString;
    }

    public override void BringIn(bool calledByManager)
    {
        base.BringIn(calledByManager);
        if (calledByManager)
        {
            Club myClub = GameManager.Instance.GetMyClub();
            if (myClub != null)
            {
                wageBudget.text = string.Format(I2.Loc.ScriptLocalization.WageBudgetAvailableAmount, Utils.GetFormattedCurrency(myClub._financeController.GetRemainingWageBudget(true)));
                transferFunds.text = string.Format(I2.Loc.ScriptLocalization.TransferFundsAmount, Utils.GetFormattedCurrency(myClub._financeController.GetRemainingTransferBudget(true)));
            }

            // An empty search string selects filter mode; otherwise the filter button is hidden
            // and the title shows the search text.
            if (searchString == string.Empty)
            {
                filterButton.gameObject.SetActive(true);
                titleText.text = I2.Loc.ScriptLocalization.Transfer_Market;

                if (_validTargets == null || _validTargets.Count == 0)
                {
                    RefineSearch();
                }
            }
            else
            {
                filterButton.gameObject.SetActive(false);
                titleText.text = I2.Loc.ScriptLocalization.PlayerSearch + " - " + searchString;

                if (_validTargets == null || _validTargets.Count == 0)
                {
                    FindPlayersWithSearchString();
                }
            }
        }
    }

    /// <summary>
    /// The cache is cleared only when the text changes, so setting the same search again keeps the
    /// current results.
    /// </summary>
    public void SetPlayerSearchString(string search)
    {
        if (!searchString.Equals(search))
        {
            _validTargets.Clear();
            searchString = search;
        }
    }

    public void RefineSearch()
    {
        _validTargets.Clear();
        _targetDisplayList.ClearList(true);
        _validTargets = TransferMarket.GetAvailablePlayers(_filter);
        // sortOrder 0 sorts by Overall from highest to lowest, and any other value from lowest to
        // highest.
        if (_filter.sortOrder == 0)
        {
            _validTargets.Sort((p1, p2) => p2.Overall.CompareTo(p1.Overall));
        }
        else
        {
            _validTargets.Sort((p1, p2) => p1.Overall.CompareTo(p2.Overall));
        }

        _targetDisplayList.SetListData(_validTargets);
    }

    public void FindPlayersWithSearchString()
    {
        _validTargets.Clear();
        _targetDisplayList.ClearList(true);
        // Upper-casing both sides makes the match ignore case, so "son" finds "Johnson". The
        // results always run from highest to lowest Overall, whatever the filter's sort order.
        _validTargets = DataManager.Instance.Players.FindAll(p => p.PlayerName.ToUpper().Contains(searchString.ToUpper()));
        _validTargets.Sort((p1, p2) => p2.Overall.CompareTo(p1.Overall));
        _targetDisplayList.SetListData(_validTargets);
    }


    public override void DismissCompleteEvent()
    {
        base.DismissCompleteEvent();
    }

    private void ClearOnReturnHome()
    {
        searchString = string.Empty;
        _validTargets.Clear();
        _targetDisplayList.ClearList(true);
    }

    /// <summary>
    /// Does nothing in filter mode, so filter results survive a return to the market home; an
    /// active name search is dropped and rebuilt as a filter search on the next open.
    /// </summary>
    private void ClearSearchString()
    {
        if (searchString != string.Empty)
        {
            _validTargets.Clear();
            searchString = string.Empty;
        }
    }
}
