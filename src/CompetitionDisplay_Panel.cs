/*
 * Browses league tables and international groups through two linked dropdowns. The country list
 * holds England, France, Germany, Italy and Spain at indices 0 to 4 and the Champions League at
 * index 5. The competition list holds league IDs for tiers one upward of the chosen country.
 * BringIn picks the starting selection, fills the competition list and calls UpdateLeagueDisplay,
 * which passes country and tier to the league table and refreshes the badge and title. Any country
 * index above 4 shows the group grid instead of the table. Language and team-name events are
 * subscribed in Awake and removed in OnDestroy, and they rebuild the labels or refresh the table.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

public class CompetitionDisplay_Panel : BasePanel
{
    [SerializeField]
    private Dropdown _countryDropdown;
    [SerializeField]
    private Dropdown _competitionDropdown;
    [SerializeField]
    private LeagueTable_Display _leagueDisplay;
    public GameObject _leagueDisplayHolder;
    public GameObject _clGroupsHolder;
    public Text currentCompetitionText;
    public CompetitionBadge currentBadge;
    public Sprite[] _countryIcons;
    public Image _countryImage;
    public CompetitionBadge badge;
    /// <summary>
    /// Group grid entries. CountryChanged and CompetitionChanged fill at most eight of them, giving
    /// group numbers 1 to 8 to indices 0 to 7.
    /// </summary>
    public CLGroup_Entry[] _clGroups = new CLGroup_Entry[8];

    /// <summary>
    /// Club whose country and tier the next manager-driven BringIn opens on. It is used once and
    /// then cleared.
    /// </summary>
    public Club startWithLeagueForClub;
    /// <summary>
    /// When set, and BringIn has a club to open on, the country dropdown jumps to index 5 instead
    /// of the club's country. It is reset after that use.
    /// </summary>
    public bool startWithChampionsLeague = false;

    List<string> countryOptions;   //I think this needs to be in country order otherwise the team locations will be out of sync
    /// <summary>
    /// Stays false until the first manager-driven BringIn. Later openings without a club then leave
    /// the country selection as it was instead of resetting it to the preferred country.
    /// </summary>
    bool initialised = false;
    bool runAsEditor = false;

    public override void Awake()
    {
        // This must run before SetupOptionsStrings, because the flag decides which country list
        // gets built.
        runAsEditor = RunAsEditor();

        SetupOptionsStrings();

        base.Awake();

        SettingsPanel.OnChangeLanguageAction += OnChangeLanguage;

        TextEntryPopUp.OnTeamNameChanged += OnTeamNameChanged;
    }


    /// <summary>
    /// Removes the handlers from both static events so they no longer reach this destroyed panel.
    /// </summary>
    private void OnDestroy()
    {
        SettingsPanel.OnChangeLanguageAction -= OnChangeLanguage;

        TextEntryPopUp.OnTeamNameChanged -= OnTeamNameChanged;
    }

    /// <summary>
    /// Only stores the request. Nothing changes on screen until the next BringIn with
    /// calledByManager true.
    /// </summary>
    public void SetStartLeague(Club startClub, bool championsLeagueTable = false)
    {
        startWithLeagueForClub = startClub;
        startWithChampionsLeague = championsLeagueTable;
    }

    /// <summary>
    /// Applies the current country selection. It first swaps the flag or competition badge, then
    /// either shows the group grid (index above 4) or refills the competition list and resets it to
    /// the top tier.
    /// </summary>
    public void CountryChanged()
    {
        if (_countryImage != null && badge != null)
        {
            // Index 5 has no flag and shows the UEFA_1 competition badge instead. Indices 0 to 4
            // index _countryIcons directly, so that array must follow the dropdown order.
            if (_countryDropdown.value == 5)
            {
                _countryImage.gameObject.SetActive(false);
                badge.gameObject.SetActive(true);
                badge.SetCompetition("UEFA_1");
            }
            else
            {
                _countryImage.gameObject.SetActive(true);
                badge.gameObject.SetActive(false);
                _countryImage.sprite = _countryIcons[_countryDropdown.value];
            }
        }
        

        _competitionDropdown.ClearOptions();

        // Every index above 4 uses the group view. Only index 5 reloads the groups, each one built
        // from CompetitionManager group i+1 and turned into an array.
        if (_countryDropdown.value > 4)
        {
            if (_countryDropdown.value == 5)
            {
                for (int i = 0; i < 8 && i < _clGroups.Length; i++)
                {
                    _clGroups[i].SetGroup(CompetitionManager.GetChampionsLeagueGroup(i + 1).ToArray());
                }
            }

            if (_leagueDisplayHolder.activeSelf)
                _leagueDisplayHolder.SetActive(false);
            if (!_clGroupsHolder.activeSelf)
                _clGroupsHolder.SetActive(true);

            if (currentBadge != null)
                currentBadge.gameObject.SetActive(false);

            if (currentCompetitionText != null)
            {
                // The title is set but then hidden while the groups show. UpdateLeagueDisplay
                // makes it visible again once a league is shown.
                currentCompetitionText.text = I2.Loc.ScriptLocalization.ChampionsLeague;
                currentCompetitionText.gameObject.SetActive(false);
            }

            return;
        }
        else
        {
            if (!_leagueDisplayHolder.activeSelf)
                _leagueDisplayHolder.SetActive(true);
            if (_clGroupsHolder != null && _clGroupsHolder.activeSelf)
                _clGroupsHolder.SetActive(false);
        }

        // Options are league IDs, not names, for tiers 1 up to the country's league count. For
        // example, a count of 4 gives the IDs for tiers 1 to 4 at dropdown values 0 to 3.
        Country country = GetCountryForIndex(_countryDropdown.value);
        int competitionCount = CompetitionManager.GetLeagueCountForCountry(country);
        List<string> options = new List<string>();
        for (int i = 0; i < competitionCount; i++)
        {
            options.Add(CompetitionManager.GetLeagueID(country, i + 1));
        }

        _competitionDropdown.AddOptions(options);
        // Value 0 is the top tier. UpdateLeagueDisplay is called explicitly afterwards so the
        // table matches the new list.
        _competitionDropdown.value = 0;


        UpdateLeagueDisplay();
    }

    /// <summary>
    /// Applies a competition selection. In the group view there are no league options, so it only
    /// reloads the Champions League groups for index 5 and does nothing for higher indices.
    /// </summary>
    public void CompetitionChanged()
    {
        //don't do anything if it's the intl competition
        if (_countryDropdown.value > 4)
        {
            if (_countryDropdown.value == 5)
            {
                for (int i = 0; i < 8 && i < _clGroups.Length; i++)
                {
                    _clGroups[i].SetGroup(CompetitionManager.GetChampionsLeagueGroup(i + 1).ToArray());
                }
            }
            return;
        }


        UpdateLeagueDisplay();
    }

    /// <summary>
    /// Maps the dropdown positions to data. The country index goes through GetCountryForIndex, and
    /// the competition value plus one is the tier; for example, value 1 means tier 2, and that
    /// league's ID drives both the badge and the title. Nothing happens when no league table is
    /// assigned.
    /// </summary>
    private void UpdateLeagueDisplay()
    {
        if (_leagueDisplay != null)
        {
            Country c = GetCountryForIndex(_countryDropdown.value);

            _leagueDisplay.SetCountry(c);
            _leagueDisplay.SetTier(_competitionDropdown.value+1);


            string id = CompetitionManager.GetLeagueID(c, (_competitionDropdown.value + 1));

            if (currentBadge != null )
            {
                if (!currentBadge.gameObject.activeSelf)                
                    currentBadge.gameObject.SetActive(true);               

                currentBadge.SetCompetition(id);
            }

            if (currentCompetitionText != null)
            {
                currentCompetitionText.text = League.GetLeagueName(id);
                if (!currentCompetitionText.gameObject.activeSelf)
                    currentCompetitionText.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Fills the list only when it is empty, so reopening the panel does not rebuild it.
    /// OnChangeLanguage empties it to force a refill with the new labels.
    /// </summary>
    private void SetupCountryOptions()
    {
        if (_countryDropdown.options.Count == 0)
        {
            _countryDropdown.ClearOptions();
            _countryDropdown.AddOptions(countryOptions);
        }
    }

    /// <summary>
    /// Rebuilds the localised labels and clears the country list. The new labels appear at the next
    /// BringIn with calledByManager true, through SetupCountryOptions.
    /// </summary>
    private void OnChangeLanguage()
    {
        SetupOptionsStrings();
        
        if (_countryDropdown.options.Count > 0)
        {
            _countryDropdown.ClearOptions();
        }
    }

    /// <summary>
    /// Setup runs only when calledByManager is true. The club to open on is the stored start club
    /// if there is one, otherwise the player's club.
    /// </summary>
    public override void BringIn(bool calledByManager = false)
    {
        base.BringIn(calledByManager);

        if (calledByManager)
        {
            Club c = null;
            
            SetupCountryOptions();
            


            if (startWithLeagueForClub != null)
            {
                c = startWithLeagueForClub;
                startWithLeagueForClub = null;
            }
            else
            {
                c = GameManager.Instance.GetMyClub();
            }


            if (c != null)
            {
                if (startWithChampionsLeague)
                {
                    _countryDropdown.value = 5;
                    startWithChampionsLeague = false;
                }
                else
                {
                    _countryDropdown.value = GetCountryIndex(c.Country);
                }
            }
            else
            {
                // Without any club, only the first opening selects the user's preferred country.
                if (!initialised)
                    _countryDropdown.value = GetCountryIndex(DataManager.Instance.CurrentUser.prefCountry);
            }
            //the intl competition has no league options: show its groups instead
            if (_countryDropdown.value > 4)
            {
                // CountryChanged sets up the group view. initialised is still set so the next
                // opening without a club keeps this selection.
                CountryChanged();
                initialised = true;
                return;
            }
            // This is the same fill as in CountryChanged, except that the selected tier comes from
            // the club instead of resetting to 0.
            _competitionDropdown.ClearOptions();
            Country country = GetCountryForIndex(_countryDropdown.value);
            int competitionCount = CompetitionManager.GetLeagueCountForCountry(country);
            List<string> options = new List<string>();
            for (int i = 0; i < competitionCount; i++)
            {
                options.Add(CompetitionManager.GetLeagueID(country, i + 1));
            }


            _competitionDropdown.AddOptions(options);

            // Tier 1 maps to value 0, so a tier 3 club selects the third option. Without a club,
            // the first opening selects the top tier and later openings set no value here.
            if (c != null)
                _competitionDropdown.value = c.Tier - 1;
            else
                if (!initialised)
                _competitionDropdown.value = 0;

            UpdateLeagueDisplay();

            initialised = true;
        }


    }

    /// <summary>
    /// Always returns false, so SetupOptionsStrings builds the six-entry list that ends with the
    /// Champions League.
    /// </summary>
    private bool RunAsEditor()
    {
        return false;
    }

    /// <summary>
    /// Both lists keep the order England, France, Germany, Italy, Spain that GetCountryIndex,
    /// GetCountryForIndex and _countryIcons rely on. The second list adds the Champions League at
    /// index 5.
    /// </summary>
    private void SetupOptionsStrings()
    {
        if (runAsEditor)
        {
            countryOptions = new List<string>()
            {
                ScriptLocalization.England,
                ScriptLocalization.France,
                ScriptLocalization.Germany,
                ScriptLocalization.Italy,
                ScriptLocalization.Spain
            };
        }
        else
        {
            countryOptions = new List<string>()
            {
                ScriptLocalization.England,
                ScriptLocalization.France,
                ScriptLocalization.Germany,
                ScriptLocalization.Italy,
                ScriptLocalization.Spain,
                ScriptLocalization.ChampionsLeague
            };
        }
    }

    /// <summary>
    /// Any country other than the five listed maps to index 0.
    /// </summary>
    private int GetCountryIndex(Country country)
    {
        switch (country)
        {
            case Country.England:
                return 0;
            case Country.France:
                return 1;
            case Country.Germany:
                return 2;
            case Country.Italy:
                return 3;
            case Country.Spain:
                return 4;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Any index outside 0 to 4, including the Champions League index 5, returns Country.Austria.
    /// </summary>
    private Country GetCountryForIndex (int idx)
    {
        switch (idx)
        {
            case 0:
                return Country.England;
            case 1:
                return Country.France;
            case 2:
                return Country.Germany;
            case 3:
                return Country.Italy;
            case 4:
                return Country.Spain;
            default:
                return Country.Austria;
        }
    }

    /// <summary>
    /// Refreshes the table, badge and title after a team rename so the new name shows without
    /// reselecting.
    /// </summary>
    private void OnTeamNameChanged()
    {
        UpdateLeagueDisplay();
    }
}
