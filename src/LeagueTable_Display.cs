using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

//*******************************************************************************
//LEAGUE TABLE DISPLAY
//Shows the table of one league, chosen by country and tier: a row per club in rank order with
//games played, goal difference and points. In the editor a row's club can be renamed.
//*******************************************************************************
public class LeagueTable_Display : MonoBehaviour
{
    private Country _country;
    private int _tier = 1;

    private List<Club> _table = new List<Club>();
    private List<Text> _rows = new List<Text>();

    public void SetCountry(Country country)
    {
        _country = country;
        UpdateTable();
    }

    public void SetTier(int tier)
    {
        _tier = tier;
        UpdateTable();
    }

    //The rename of a row's club (rank 1 is the top row)
    public void OnEditClub(int rank)
    {
        PanelManager.Instance.ShowTextEntryPopUp(_table[rank - 1]);
    }

    private void UpdateTable()
    {
        League league = CompetitionManager.GetLeague(_country, _tier);
        _table = league != null ? league.GetLeagueTable(false) : new List<Club>();

        for (int i = 0; i < _table.Count; i++)
        {
            if (i == _rows.Count)
            {
                GameObject row = new GameObject("Row" + (i + 1));
                row.transform.SetParent(transform);
                _rows.Add(row.AddComponent<Text>());
            }

            LeagueInfo info = _table[i].GetLeagueInfo();
            _rows[i].text = string.Format("{0}. {1}  {2} {3}  {4} {5}  {6} {7}", i + 1, _table[i].ClubName,
                ScriptLocalization.Played, info.played, ScriptLocalization.GD, info.goalDiff, ScriptLocalization.Pts, info.points);
            _rows[i].gameObject.SetActive(true);
        }

        for (int i = _table.Count; i < _rows.Count; i++)
        {
            _rows[i].gameObject.SetActive(false);
        }
    }
}
