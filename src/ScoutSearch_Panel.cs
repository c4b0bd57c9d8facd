/*
 * Builds a scout search from three dropdowns and registers it with TransferMarket. Localised
 * option lists are built in Awake and rebuilt on every language change, which also empties the
 * dropdowns. SetupOptions refills only empty dropdowns on BringIn, so new text appears the next
 * time the panel opens. SearchClicked rejects a position that is already being searched and
 * derives a star-rating band from the club, scout and manager ratings. It then creates a transfer
 * or loan request and posts a ticker-tape message whose kind depends on whether normal searches
 * remain.
 */
using UnityEngine;

using System.Collections.Generic;

using UnityEngine.UI;
using I2.Loc;

public class ScoutSearch_Panel : BasePanel
{
    [SerializeField]
    private Dropdown _ageDD;
    [SerializeField]
    private Dropdown _posDD;
    [SerializeField]
    private Dropdown _typeDD;

    [SerializeField]
    private Text _maxSearchText;

    /// <summary>
    /// List order matters: each selected dropdown index is cast straight to PlayingPosition or
    /// compared with 0, so reordering these lists changes what a search asks for.
    /// </summary>
    private List<string> posOptions;
    private List<string> typeOptions;
    private List<string> contractOptions;

    public override void Awake()
    {
        SetupOptionsStrings();

        base.Awake();

        // This is a static event, and removing the handler in OnDestroy stops it from calling back
        // into a destroyed panel.
        SettingsPanel.OnChangeLanguageAction += OnChangeLanguage;
    }

    private void OnDestroy()
    {
        SettingsPanel.OnChangeLanguageAction -= OnChangeLanguage;
    }

    public override void BringIn(bool calledByManager)
    {
        base.BringIn(calledByManager);

        if (calledByManager)
        {
            SetupOptions();
        }
    }

    private void SetupOptionsStrings()
    {
        posOptions = new List<string>()
        {
            ScriptLocalization.GKGoalkeepers,
            ScriptLocalization.CBCentreBacks,
            ScriptLocalization.FBFullBacks,
            ScriptLocalization.CDMDefensiveMids,
            ScriptLocalization.CMCentreMids,
            ScriptLocalization.WMWideMids,
            ScriptLocalization.CAMAttackingMids,
            ScriptLocalization.WFWideForwards,
            ScriptLocalization.CFCentreForwards,
        };

        typeOptions = new List<string>()
        {
            ScriptLocalization.Any,
            ScriptLocalization.EstablishedPlayers,
            ScriptLocalization.EstablishedPlayersOlder,
            ScriptLocalization.PotentialPlayers,
        };

        contractOptions = new List<string>()
        {
            ScriptLocalization.Transfer,
            ScriptLocalization.Loan,
        };
    }

    private void OnChangeLanguage()
    {
        SetupOptionsStrings();

        // Clearing forces SetupOptions to refill these dropdowns with the new strings at the next
        // BringIn, since it fills only empty ones.
        if (_ageDD != null && _ageDD.options.Count > 0)
            _ageDD.ClearOptions();

        if (_posDD != null && _posDD.options.Count > 0)
            _posDD.ClearOptions();

        if (_typeDD != null && _typeDD.options.Count > 0)
            _typeDD.ClearOptions();
    }

    private void SetupOptions()
    {
        // _ageDD is given typeOptions and _typeDD is given contractOptions. Filling only when
        // empty keeps the player's earlier selections across openings.
        if (_ageDD.options.Count == 0)
        {
            _ageDD.ClearOptions();
            _ageDD.AddOptions(typeOptions);
        }

        if (_posDD.options.Count == 0)
        {
            _posDD.ClearOptions();
            _posDD.AddOptions(posOptions);
        }

        if (_typeDD.options.Count == 0)
        {
            _typeDD.ClearOptions();
            _typeDD.AddOptions(contractOptions);
        }
    }

    public void SearchClicked()
    {
        //Check if it's a duplicate search
        if (TransferMarket.DoesScoutSearchAlreadyExist((PlayingPosition)_posDD.value))
        {
            //Probably best not to close the panel so they can modify pos
            PanelManager.Instance.ShowWarning(I2.Loc.ScriptLocalization.SearchAlreadyActive, I2.Loc.ScriptLocalization.AlreadySearchingForPlayersChangeCriteria, GameManager.Instance.GetMyClub()._staffController.GetStaffMember(StaffType.Scout)._avatarID);
            return;
        }

        // With no normal searches left the search is still added, but the message below switches
        // to the too-busy variant with a cancel option.
        bool searchNormalDuration = true;
        if (TransferMarket.GetRemainingScoutSearches() <= 0)
        {
            searchNormalDuration = false;
        }

        Club myclub = GameManager.Instance.GetMyClub();

        //Calculate max search star rating
        int searchStarRating = (myclub.GetClubRating() + myclub._staffController.GetStaffMember(StaffType.Scout).Rating + myclub._staffController.GetStaffMember(StaffType.Manager).Rating) / 3 + 6;

        if (searchStarRating < myclub.GetClubRating() - 3)
            searchStarRating = myclub.GetClubRating() - 3;

        if (searchStarRating > myclub.GetClubRating() + 5)
            searchStarRating = myclub.GetClubRating() + 5;

        if (searchStarRating > 80)
            searchStarRating += 15;

        // Index 0 of _typeDD is the Transfer option. It makes a first-string request for ratings
        // from min(rating - 7, 80) up to rating, e.g. 58 to 65 for 65, with up to twice the
        // remaining transfer budget.
        if (_typeDD.value == 0)
        {
            PlayerSearchRequest playerSearch = new PlayerSearchRequest(
                GameManager.Instance.GetMyClub(),
                (PlayingPosition)_posDD.value,
                (PlayingPosition)_ageDD.value,
                TransferPrio.FirstString,
                Mathf.Min(searchStarRating - 7, 80),
                searchStarRating,
                myclub._financeController.GetRemainingTransferBudget(true) * 2);

            TransferMarket.AddScoutSearch(playerSearch);
        }

        else
        {
            // Loan requests use a band two points higher, e.g. 60 to 67 for a rating of 65. They
            // cap spending at the lower of the remaining wage budget and 2.5 times the average
            // player wage.
            int financeCap = Mathf.Min(myclub._financeController.GetRemainingWageBudget(true), (int)(myclub._financeController.GetAveragePlayerWageBill() * 2.5f));
            PlayerSearchRequest playerSearch = new PlayerSearchRequest(
                GameManager.Instance.GetMyClub(),
                (PlayingPosition)_posDD.value,
                (PlayingPosition)_ageDD.value,
                TransferPrio.Reserve,
                Mathf.Min(searchStarRating - 5, 80),
                searchStarRating + 2,
                financeCap);

            TransferMarket.AddScoutSearch(playerSearch);
        }

        Dismiss();

        //Instruct the user that the search has started
        if (searchNormalDuration == true)
        {
            PanelManager.Instance.ShowTickerTapeMessage(myclub.GetStaffMember(StaffType.Scout), TickerTapeEntry.TickerTapePanelType.ScoutSearchStart, I2.Loc.ScriptLocalization.NormalSearch, I2.Loc.ScriptLocalization.QuickSearch, 0, _posDD.value, StoreManager.GetBasePrice(StoreManager.PurchaseID.SpeedUpScout));
        }
        else
        {
            PanelManager.Instance.ShowTickerTapeMessage(myclub.GetStaffMember(StaffType.Scout), TickerTapeEntry.TickerTapePanelType.ScoutSearchTooBusy, I2.Loc.ScriptLocalization.CancelSearch, I2.Loc.ScriptLocalization.QuickSearch, 0, _posDD.value, StoreManager.GetBasePrice(StoreManager.PurchaseID.SpeedUpScout));
        }
    }
}
