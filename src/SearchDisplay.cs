/*
 * One slot in the scout panel, shown in one of three states: 0 active with a search's details, 1
 * free to start a search, and 2 unavailable. SetSearch switches which child object is visible and
 * records the searched position. CancelSearch uses that position to cancel the search through
 * TransferMarket and turns the slot back to free.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

public class SearchDisplay : MonoBehaviour
{
    //A simple struct for holding the search data for the panel
    [SerializeField]
    private GameObject _activeSearchObject;
    [SerializeField]
    private GameObject _availableSearchObject;
    [SerializeField]
    private GameObject _unavailableSearchObject;

    [SerializeField]
    private Text _roleText;
    [SerializeField]
    private Text _ageText;
    [SerializeField]
    private Text _typeText;
    [SerializeField]
    private Text _durationText;
    [SerializeField]
    private Text _foundText;

    PlayingPosition _searchPos = PlayingPosition.None;

    /// <summary>
    /// Starts as 2, unavailable, until SetSearch is first called.
    /// </summary>
    private int _state = 2;

    public int GetState()
    {
        return _state;
    }

    public void SetSearch(int state, PlayerSearchRequest search = null)
    {
        _state = state;

        // Any state outside 0 to 2 is still stored in _state but leaves visibility and _searchPos
        // unchanged.
        switch (state)
        {
            case 0:
                _activeSearchObject.SetActive(true);
                _availableSearchObject.SetActive(false);
                _unavailableSearchObject.SetActive(false);

                // When state 0 comes with a null search, the texts and _searchPos keep their
                // earlier values.
                if (search != null)
                {
                    _roleText.text = search._position.ToString();
                    // The backup position carries the age choice made in the search panel; CB, FB
                    // and CDM map to the three labelled groups and anything else reads as Any.
                    switch (search._backupPosition)
                    {
                        case PlayingPosition.CB:
                            _ageText.text = ScriptLocalization.EstablishedPlayers;
                            break;
                        case PlayingPosition.FB:
                            _ageText.text = ScriptLocalization.EstablishedPlayersOlder;
                            break;
                        case PlayingPosition.CDM:
                            _ageText.text = ScriptLocalization.UnderTwentyOne;
                            break;
                        default:
                            _ageText.text = ScriptLocalization.Any;
                            break;
                    }
                    if (search._requestPriority == TransferPrio.FirstString)
                    {
                        _typeText.text = ScriptLocalization.Transfer;
                    }
                    else
                    {
                        _typeText.text = ScriptLocalization.Loan;
                    }

                    _durationText.text = string.Format(ScriptLocalization.NumDays, search._searchDuration);

                    _searchPos = search._position;
                }

                break;
            case 1:
                _activeSearchObject.SetActive(false);
                _availableSearchObject.SetActive(true);
                _unavailableSearchObject.SetActive(false);

                _searchPos = PlayingPosition.None;

                break;
            case 2:
                _activeSearchObject.SetActive(false);
                _availableSearchObject.SetActive(false);
                _unavailableSearchObject.SetActive(true);

                _searchPos = PlayingPosition.None;

                break;
        }
    }

    public void CancelSearch()
    {
        // Only a slot holding a search position can cancel; states 1 and 2 reset _searchPos to
        // None, so the call does nothing there.
        if (_searchPos != PlayingPosition.None)
        {
            TransferMarket.CancelScoutSearch(_searchPos);
            SetSearch(1);
        }
    }
}
