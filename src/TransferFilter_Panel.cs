/*
 * Drives the filter dropdowns of the transfer market and the shortlist, and turns the chosen
 * indices into the shared PlayerFilter. Localized option lists are built on Awake and rebuilt on
 * language change. The dropdowns are filled only when a manager-driven BringIn finds them empty.
 * SetFilter writes into the static TransferMarket_Panel._filter, which the search or shortlist
 * then reads. Some dropdowns can be unassigned, and that picks the variant: a sort dropdown means
 * the market search, a shortlisted-by dropdown means the shortlist.
 */
using I2.Loc;
using Prime31;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TransferFilter_Panel : BasePanel
{
    [SerializeField]
    private Dropdown _playerPosition;

    [SerializeField]
    private Dropdown _playerAge;

    [SerializeField]
    private Dropdown _contractStatus;

    [SerializeField]
    private Dropdown _playerRating;

    [SerializeField]
    private Dropdown _interestedInClub;

    [SerializeField]
    private Dropdown _playStyle;

    [SerializeField]
    private Dropdown _sortOrder;

    [SerializeField]
    private Dropdown _shortlistedBy;

    /// <summary>
    /// Each list's order must match the case numbers in SetFilter, because a dropdown's value is
    /// the index of its option.
    /// </summary>
    List<string> posOptions;
    List<string> ageOptions;
    List<string> contractOptions;
    List<string> ratingsOptions;
    List<string> interestedOptions;
    List<string> playStyleOptions;
    List<string> sortOptions;
    List<string> shortlistedByOptions;

    public override void Awake()
    {
        // The string lists exist once this returns, so the first SetupOptions call has data to
        // add.
        SetupOptionsStrings();
        base.Awake();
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
            // Only a manager-driven open fills the dropdowns, and only empty ones, so earlier
            // choices stay across openings.
            SetupOptions();
        }
    }

    private void SetupOptionsStrings()
    {
        posOptions = new List<string>
        {
            ScriptLocalization.Any, ScriptLocalization.GKGoalkeepers,
            ScriptLocalization.FBFullBacks, ScriptLocalization.CBCentreBacks, ScriptLocalization.CDMDefensiveMids,
            ScriptLocalization.CMCentreMids, ScriptLocalization.CAMAttackingMids, ScriptLocalization.WMWideMids,
            ScriptLocalization.WFWideForwards, ScriptLocalization.CFCentreForwards
        };

        ageOptions = new List<string>
        {
            ScriptLocalization.Any, ScriptLocalization.Under18, ScriptLocalization.Under21, "21 - 25", "26 - 30", "31+"
        };

        contractOptions = new List<string>
        {
            ScriptLocalization.All, ScriptLocalization.FreeAgents, ScriptLocalization.Transferlisted, ScriptLocalization.Loanable
        };

        ratingsOptions = new List<string>
        {
            ScriptLocalization.Any, ScriptLocalization.LessThan55, "56 - 69", "70 - 79", "80+"
        };

        interestedOptions = new List<string>
        {
            ScriptLocalization.BtnYes, ScriptLocalization.BtnNo
        };

        playStyleOptions = new List<string>
        {
            ScriptLocalization.Any, ScriptLocalization.Passing, ScriptLocalization.Direct, ScriptLocalization.Long_Ball, ScriptLocalization.Counter_Attack
        };

        sortOptions = new List<string>
        {
            ScriptLocalization.HighToLow, ScriptLocalization.LowToHigh
        };

        shortlistedByOptions = new List<string>
        {
            ScriptLocalization.You, ScriptLocalization._1stteammanager, ScriptLocalization.Head_Scout
        };
    }

    private void SetupOptions()
    {
        if (_playerPosition.options.Count == 0)
        {
            _playerPosition.ClearOptions();
            _playerPosition.AddOptions(posOptions);
        }
	
	    if (_playerAge.options.Count == 0)
        {
            _playerAge.ClearOptions();
            _playerAge.AddOptions(ageOptions);
        }

        if (_contractStatus.options.Count == 0)
        {
            _contractStatus.ClearOptions();
            _contractStatus.AddOptions(contractOptions);
        }

        if (_playerRating.options.Count == 0)
        {
            _playerRating.ClearOptions();
            _playerRating.AddOptions(ratingsOptions);
        }

        // The interested, sort and shortlisted-by dropdowns may be unassigned on a given panel, so
        // they are null-checked; the others are assumed present.
        if (_interestedInClub != null && _interestedInClub.options.Count == 0)
        {
            _interestedInClub.ClearOptions();
            _interestedInClub.AddOptions(interestedOptions);
        }
        
        if (_sortOrder != null && _sortOrder.options.Count == 0)
        {
            _sortOrder.ClearOptions();
            _sortOrder.AddOptions(sortOptions);
        }

        if (_playStyle.options.Count == 0)
        {
            _playStyle.ClearOptions();
            _playStyle.AddOptions(playStyleOptions);
        }

        if (_shortlistedBy != null && _shortlistedBy.options.Count == 0)
        {
            _shortlistedBy.ClearOptions();
            _shortlistedBy.AddOptions(shortlistedByOptions);
        }
    }

    /// <summary>
    /// Rebuilds the strings and empties every filled dropdown; the next manager-driven BringIn then
    /// refills them in the new language.
    /// </summary>
    private void OnChangeLanguage()
    {
        SetupOptionsStrings();
        if (_playerPosition.options.Count > 0)
        {
            _playerPosition.ClearOptions();
        }

        if (_playerAge.options.Count > 0)
        {
            _playerAge.ClearOptions();
        }
        
        if (_contractStatus.options.Count > 0)
        {
            _contractStatus.ClearOptions();
        }
        
        if (_playerRating.options.Count > 0)
        {
            _playerRating.ClearOptions();
        }

        if (_interestedInClub != null && _interestedInClub.options.Count > 0)
        {
            _interestedInClub.ClearOptions();
        }

        if (_sortOrder != null && _sortOrder.options.Count > 0)
        {
            _sortOrder.ClearOptions();
        }

        if (_playStyle.options.Count > 0)
        {
            _playStyle.ClearOptions();
        }

        if (_shortlistedBy != null && _shortlistedBy.options.Count > 0)
        {
            _shortlistedBy.ClearOptions();
        }
    }

    /// <summary>
    /// Changes the static filter in place and returns that same object. A value with no matching
    /// case leaves that field as it was.
    /// </summary>
    private PlayerFilter SetFilter()
    {
        PlayerFilter filter = TransferMarket_Panel._filter;

        switch (_playerPosition.value)
        {
            case 0:
                filter._playingPosition = PlayingPosition.None;
                break;
            case 1:
                filter._playingPosition = PlayingPosition.GK;
                break;
            case 2:
                filter._playingPosition = PlayingPosition.FB;
                break;
            case 3:
                filter._playingPosition = PlayingPosition.CB;
                break;
            case 4:
                filter._playingPosition = PlayingPosition.CDM;
                break;
            case 5:
                filter._playingPosition = PlayingPosition.CM;
                break;
            case 6:
                filter._playingPosition = PlayingPosition.CAM;
                break;
            case 7:
                filter._playingPosition = PlayingPosition.WM;
                break;
            case 8:
                filter._playingPosition = PlayingPosition.WF;
                break;
            case 9:
                filter._playingPosition = PlayingPosition.CF;
                break;
        }

        switch (_playerAge.value)
        {
            case 0:
                filter._minAge = 0;
                filter._maxAge = 100;
                break;
            case 1:
                filter._minAge = 0;
                filter._maxAge = 17;
                break;
            // "Under 21" also includes players under 18, since its minimum age stays 0.
            case 2:
                filter._minAge = 0;
                filter._maxAge = 20;
                break;
            case 3:
                filter._minAge = 21;
                filter._maxAge = 25;
                break;
            case 4:
                filter._minAge = 26;
                filter._maxAge = 30;
                break;
            case 5:
                filter._minAge = 31;
                filter._maxAge = 100;
                break;
        }

        switch (_contractStatus.value)
        {
            case 0:
                filter._status = PlayerFilterStatus.All;
                break;
            case 1:
                filter._status = PlayerFilterStatus.Free;
                break;
            case 2:
                filter._status = PlayerFilterStatus.Listed;
                break;
            case 3:
                filter._status = PlayerFilterStatus.Loanable;
                break;
        }

        switch (_playerRating.value)
        {
            case 0:
                filter._minRating = 0;
                filter._maxRating = 100;
                break;
            // Rating ranges do not overlap: index 1 is 0–55, index 2 is 56–69, index 3 is 70–79,
            // index 4 is 80–100.
            case 1:
                filter._minRating = 0;
                filter._maxRating = 55;
                break;
            case 2:
                filter._minRating = 56;
                filter._maxRating = 69;
                break;
            case 3:
                filter._minRating = 70;
                filter._maxRating = 79;
                break;
            case 4:
                filter._minRating = 80;
                filter._maxRating = 100;
                break;
        }

        if (_interestedInClub != null)
        {
            switch (_interestedInClub.value)
            {
                case 0:
                    filter._interested = true;
                    break;
                case 1:
                    filter._interested = false;
                    break;
            }
        }
        else
        {
            // With no interested dropdown the filter always asks for players who are not
            // interested.
            filter._interested = false;
        }
        switch (_playStyle.value)
        {
            case 0:
                // The "Any" option maps to PlayStyle.max.
                filter._playStyle = PlayStyle.max;
                break;
            case 1:
                filter._playStyle = PlayStyle.Possession;
                break;
            case 2:
                filter._playStyle = PlayStyle.Direct;
                break;
            case 3:
                filter._playStyle = PlayStyle.LongBall;
                break;
            case 4:
                filter._playStyle = PlayStyle.Counter;
                break;
        }

        // Having a sort dropdown marks the market-search variant: shortlistedBy is set to Max and
        // only the sort order comes from the UI. With neither dropdown assigned, all three fields
        // keep their earlier values.
        if(_sortOrder!= null)
        {
            filter.transferWindowNotShortlist = true;
            filter.shortlistedBy = StaffType.Max;
            switch (_sortOrder.value)
            {
                case 0:
                    filter.sortOrder = 0;
                    break;
                case 1:
                    filter.sortOrder = 1;
                    break;
            }
           
        } else if(_shortlistedBy != null)
        {
            filter.transferWindowNotShortlist = false;
            filter.sortOrder = 0;
            switch (_shortlistedBy.value)
            {
                case 0:
                    // The "You" option maps to StaffType.Max, the same value that
                    // TransferMarketListItem shows as "You".
                    filter.shortlistedBy = StaffType.Max;
                    break;
                case 1:
                    filter.shortlistedBy = StaffType.Manager;
                    break;
                case 2:
                    filter.shortlistedBy = StaffType.Scout;
                    break;
            }
           
        }


        return filter;
    }

    public void UpdateSearch_Pressed()
    {
        // SetFilter must run first, because RefineSearch reads the static filter it writes.
        SetFilter();
        (FindObjectOfType(typeof(TransferMarket_Panel)) as TransferMarket_Panel).RefineSearch();
        Dismiss();
    }

    public void RefineShortlistedPressed()
    {
        (FindObjectOfType(typeof(TransferMarketShortlist_Panel)) as TransferMarketShortlist_Panel).RefineList(SetFilter());
        Dismiss();
    }

    public void OnSearchByName()
    {

    }

  
}
