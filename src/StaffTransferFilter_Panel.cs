/*
 * Lets the user build the staff search filter from six dropdowns and rerun the market search.
 * Localized option lists are built in Awake and rebuilt on a language change. A language change
 * also empties the dropdowns, so the next BringIn refills them in the new language.
 * UpdateSearch_Pressed maps each dropdown index onto StaffTransferMarket_Panel._filter, brings in
 * a navigation panel, reruns the market search and closes itself. The index mapping depends on the
 * order of the option lists.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class StaffTransferFilter_Panel : BasePanel {
	[SerializeField] private Dropdown _staffPosition;
	[SerializeField] private Dropdown _contractStatus;
	[SerializeField] private Dropdown _staffRating;
	[SerializeField] private Dropdown _interestedInClub;
	[SerializeField] private Dropdown _playStyle;
	[SerializeField] private Dropdown _sortValues;
    private List<string> positionOptions;
    private List<string> contractOptions;
    private List<string> ratingsOptions;
    private List<string> interestedOptions;
    private List<string> playStyleOptions;
    private List<string> sortOptions;

    /// <summary>
    /// The panel listens for language changes for its whole lifetime; OnDestroy removes the
    /// handler.
    /// </summary>
    public override void Awake()
    {
        SetupOptionsStrings();
        base.Awake();
        SettingsPanel.OnChangeLanguageAction += OnChangeLanguage;
    }

    void OnDestroy()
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
        positionOptions = new List<string>() { I2.Loc.ScriptLocalization.Manager, I2.Loc.ScriptLocalization.Assistant_Manager, I2.Loc.ScriptLocalization.Head_Coach,
                I2.Loc.ScriptLocalization.Physiotherapist, I2.Loc.ScriptLocalization.Academy_Manager, I2.Loc.ScriptLocalization.Head_Scout, I2.Loc.ScriptLocalization.Commercial_Manager};
        contractOptions = new List<string>() { I2.Loc.ScriptLocalization.All, I2.Loc.ScriptLocalization.Undercontract, I2.Loc.ScriptLocalization.FreeAgent };
        ratingsOptions = new List<string>() { I2.Loc.ScriptLocalization.Any, "0 - 55", "56 - 65", "66 - 75", "76 - 85", "85 +" };
        interestedOptions = new List<string>() { I2.Loc.ScriptLocalization.BtnYes, I2.Loc.ScriptLocalization.BtnNo };
        playStyleOptions = new List<string>() { I2.Loc.ScriptLocalization.Any, I2.Loc.ScriptLocalization.Passing,I2.Loc.ScriptLocalization.Direct,
                I2.Loc.ScriptLocalization.Long_Ball, I2.Loc.ScriptLocalization.Counter_Attack};
        sortOptions = new List<string>() { I2.Loc.ScriptLocalization.HighToLow, I2.Loc.ScriptLocalization.LowToHigh };
    }

    /// <summary>
    /// A dropdown is filled only when it is empty, so selections survive repeated BringIn calls. A
    /// dropdown emptied by OnChangeLanguage picks up the new strings here.
    /// </summary>
    private void SetupOptions()
    {
        if (_staffPosition.options.Count == 0)
        {
            _staffPosition.ClearOptions();
            _staffPosition.AddOptions(positionOptions);
        }
        if (_contractStatus.options.Count == 0)
        {
            _contractStatus.ClearOptions();
            _contractStatus.AddOptions(contractOptions);
        }
        if (_staffRating.options.Count == 0)
        {
            _staffRating.ClearOptions();
            _staffRating.AddOptions(ratingsOptions);
        }
        if (_interestedInClub.options.Count == 0)
        {
            _interestedInClub.ClearOptions();
            _interestedInClub.AddOptions(interestedOptions);
        }
        if (_sortValues.options.Count == 0)
        {
            _sortValues.ClearOptions();
            _sortValues.AddOptions(sortOptions);
        }
        if (_playStyle.options.Count == 0)
        {
            _playStyle.ClearOptions();
            _playStyle.AddOptions(playStyleOptions);
        }
    }
    

    /// <summary>
    /// This only rebuilds the strings and empties the dropdowns. They stay empty until the next
    /// BringIn called by the manager runs SetupOptions.
    /// </summary>
    void OnChangeLanguage()
    {
        SetupOptionsStrings();
        if (_staffPosition.options.Count > 0)
        { _staffPosition.ClearOptions(); }
        if (_contractStatus.options.Count > 0)
        { _contractStatus.ClearOptions(); }
        if (_staffRating.options.Count > 0)
        { _staffRating.ClearOptions(); }
        if (_interestedInClub.options.Count > 0)
        { _interestedInClub.ClearOptions(); }
        if (_sortValues.options.Count > 0)
        { _sortValues.ClearOptions(); }
        if (_playStyle.options.Count > 0)
        { _playStyle.ClearOptions(); }
    }

    public void UpdateSearch_Pressed()
    {
		// Each switch below turns a dropdown index into a filter value. An index outside its cases
		// leaves that field unchanged.
		StaffFilter staffFilter = StaffTransferMarket_Panel._filter;
		// change position string into enum type
		switch(_staffPosition.value)
		{
			// The case order follows positionOptions, so Head_Coach (index 2) maps to Coach and
			// Head_Scout (index 5) maps to Scout.
			case 0: staffFilter._staffRole = StaffType.Manager; break;
			case 1: staffFilter._staffRole = StaffType.AssistantManager; break;
			case 2: staffFilter._staffRole = StaffType.Coach; break;
            case 3: staffFilter._staffRole = StaffType.Physiotherapist; break;
            case 4: staffFilter._staffRole = StaffType.AcademyManager; break;
			case 5: staffFilter._staffRole = StaffType.Scout; break;
            case 6: staffFilter._staffRole = StaffType.CommercialManager; break;
        }
        // change contract to string
		switch(_contractStatus.value)
		{
			// The contract status is stored as fixed English text, not as the localized label, so
			// it does not depend on the current language.
			case 0: staffFilter.contractStatus = "All"; break;
			case 1: staffFilter.contractStatus = "Under Contract"; break;
			case 2: staffFilter.contractStatus = "Free Agent"; break;
		}
        // change staff rating to numeric range
		switch(_staffRating.value)
		{
			// Index 0 is Any, which becomes 0 to 100. The other indices map to their labelled
			// ranges; for example, index 2, "56 - 65", gives 56 to 65, and the "85 +" option gives
			// 85 to 100.
			case 0: 
			{
				staffFilter._minRating = 0;
				staffFilter._maxRating = 100;
			}
			break;
			case 1: 
			{
				staffFilter._minRating = 0;
				staffFilter._maxRating = 55;
			}
			break;
			case 2: 
			{
				staffFilter._minRating = 56;
				staffFilter._maxRating = 65;
			}
			break;
			case 3: 
			{
				staffFilter._minRating = 66;
				staffFilter._maxRating = 75;
			}
			break;
			case 4: 
			{
				staffFilter._minRating = 76;
				staffFilter._maxRating = 85;
			}
			break;
			case 5: 
			{
				staffFilter._minRating = 85;
				staffFilter._maxRating = 100;
			}
			break;
		}

		switch(_interestedInClub.value)
		{
			case 0: staffFilter._interested = true; break;
			case 1: staffFilter._interested = false; break;
		}		// change play style to enum type
		switch(_playStyle.value)
		{
			// Any maps to PlayStyle.max, and the option labelled Passing maps to Possession.
			case 0: staffFilter._playStyle = PlayStyle.max; break;
			case 1: staffFilter._playStyle = PlayStyle.Possession; break;
			case 2: staffFilter._playStyle = PlayStyle.Direct; break;
			case 3: staffFilter._playStyle = PlayStyle.LongBall; break;
			case 4: staffFilter._playStyle = PlayStyle.Counter; break;
		}
		switch(_sortValues.value)
		{
			// In RefineSearch, 0 sorts from high to low and 1 from low to high.
			case 0: staffFilter.sortOrder = 0; break;
			case 1: staffFilter.sortOrder = 1; break;
		}

		// Panel 33 of the MainNav group is brought in. Then the first StaffTransferMarket_Panel
		// found in the scene reruns its search with the updated filter.
		PanelManager.Instance.GetPanelGroup("MainNav").m_panels[33].BringIn();
		(
			(StaffTransferMarket_Panel)FindObjectOfType(typeof(StaffTransferMarket_Panel))
		).RefineSearch();

		Dismiss();
	}
}
