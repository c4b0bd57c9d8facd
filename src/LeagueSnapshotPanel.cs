using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//LEAGUE SNAPSHOT PANEL
//A short league table shown in the newspaper: the league's name and the five places around the
//user's club (position, club, points). A country and tier with no league stand for the league of
//the user's club.
//*******************************************************************************
public class LeagueSnapshotPanel : MonoBehaviour
{
    private const int Rows = 5;

    public Text _leagueNameText;
    public Text _tableText;

    public void RefreshPanel(Country country, int tier)
    {
        Club myClub = GameManager.Instance.GetMyClub();
        League league = CompetitionManager.GetLeague(country, tier);
        if (league == null && myClub != null)
        {
            league = myClub.GetCurrentLeague();
        }

        if (league == null)
        {
            _leagueNameText.text = string.Empty;
            _tableText.text = string.Empty;
            return;
        }

        List<Club> table = league.GetLeagueTable(true);
        int first = Mathf.Clamp(table.IndexOf(myClub) - Rows / 2, 0, Mathf.Max(0, table.Count - Rows));

        System.Text.StringBuilder rows = new System.Text.StringBuilder();
        for (int i = first; i < table.Count && i < first + Rows; i++)
        {
            rows.AppendLine((i + 1) + ". " + table[i].ClubName + " " + table[i].GetLeagueInfo().points);
        }

        _leagueNameText.text = League.GetLeagueName(league._country, league._tier);
        _tableText.text = rows.ToString().TrimEnd();
    }
}
