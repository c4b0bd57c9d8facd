/*
 * Fills the scout screen's row of search slots and sends slot presses to the shortlist or the
 * new-search panel. On BringIn each SearchDisplay gets a state. Slots beyond the allowed number of
 * searches get 2, allowed but unused slots get 1, and the rest get 0 with the next existing
 * search. SearchPressed then chooses a panel from that state.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoutPanel : BasePanel
{
    public SearchDisplay[] _searchDisplays;

    public BasePanel _shortlistPanel;
    public BasePanel _searchPanel;

    public override void BringIn(bool calledByManager)
    {
        base.BringIn(calledByManager);

        if (calledByManager)
        {
            //populate the searches
            int maxSearches = TransferMarket.GetMaxScoutSearches();
            int searchPosition = 0;
            for (int i = 0; i < _searchDisplays.Length; i++)
            {
                if (i >= maxSearches)
                {
                    //search isn't possible
                    _searchDisplays[i].SetSearch(2);
                    continue;
                }
                else if (i >= TransferMarket.GetActiveScoutSearchCount())
                {
                    //available to search
                    _searchDisplays[i].SetSearch(1);
                    continue;
                }

                else
                {
                    // searchPosition is shared across slots and walks positions 0 to 8 in order.
                    // Incrementing it before break makes the next active slot resume after the
                    // position just shown. For example, with searches on positions 2 and 5, slot 0
                    // gets 2, and slot 1 starts scanning at 3 and gets 5.
                    for (; searchPosition < 9; searchPosition++)
                    {
                        if (TransferMarket.DoesScoutSearchAlreadyExist((PlayingPosition)searchPosition))
                        {
                            _searchDisplays[i].SetSearch(0, TransferMarket.s_scoutSearches[(PlayingPosition)searchPosition]);
                            searchPosition++;
                            break;
                        }
                    }
                }
            }
        }
    }

    public void SearchPressed(int index)
    {
        // State 0 opens the shortlist, state 1 opens the search panel, and 2 or any other value
        // does nothing.
        switch (_searchDisplays[index].GetState())
        {
            case 0:
                _shortlistPanel.BringIn();
                break;
            case 1:
                _searchPanel.BringIn();
                break;
            case 2:
            default:
                break;
        }
    }
}
