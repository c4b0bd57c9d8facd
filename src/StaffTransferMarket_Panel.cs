/*
 * Lists transfer-market staff that match the static filter shared with the filter panel, sorted by
 * rating, and shows the remaining wage budget. BringIn searches only when the list is empty, so
 * results persist between visits until returning home clears them.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class StaffTransferMarket_Panel : BasePanel 
{
	private List<Staff> _validTargets = new List<Staff>();
	public static StaffFilter _filter = new StaffFilter();
	[SerializeField] private Text _wageRemaining;
	public ManagedScrollList _targetDisplayList;
	public StaffTransferMarket_ListItem _entryPrefab;
    public StaffSearchDataCard goToStaffDataCard;

	public override void Awake()
	{
        base.Awake();
		// Every time a panel instance wakes, the static filter is replaced, so the search starts
		// from a default StaffFilter.
		_filter = new StaffFilter();
        HomeScreen_Panel.OnReturnHome += ClearOnReturnHome;
	}

    void OnDestroy()
    {
        HomeScreen_Panel.OnReturnHome -= ClearOnReturnHome;
    }
	
    public override void BringIn(bool calledByManager) 
    {
		base.BringIn(calledByManager);
        if (calledByManager)
        {
            _wageRemaining.text = string.Format(I2.Loc.ScriptLocalization.WageBudgetRemainingAmount, Utils.GetFormattedCurrency(GameManager.Instance.GetMyClub()._financeController.GetRemainingWageBudget(true)));
            if (_validTargets == null || _validTargets.Count == 0)
            {
                RefineSearch();
            }
        }
	}

	public void RefineSearch()
	{
		_validTargets.Clear();
		_targetDisplayList.ClearList(true);

		// The returned list replaces the cleared one and is sorted in place. With sortOrder 0 the
		// highest rating comes first, for example 80, 72, 65; any other value sorts in ascending
		// order.
		_validTargets = StaffTransferMarket.GetAvailableStaff(_filter);
		if (_filter.sortOrder == 0)
		{
			_validTargets.Sort((Staff s1, Staff s2) => s2.Rating.CompareTo(s1.Rating));
		}
		else
		{
			_validTargets.Sort((Staff s1, Staff s2) => s1.Rating.CompareTo(s2.Rating));
		}

		Debug.Log("Valid targets found: " + _validTargets.Count);


		_targetDisplayList.SetListData(_validTargets);
	}

    public override void DismissCompleteEvent()
    {
        base.DismissCompleteEvent();
    }

    private void ClearOnReturnHome()
    {
        _validTargets.Clear();
        _targetDisplayList.ClearList(true);
    }
}
