/*
 * One row of the competition editor: it shows the competition's name, offers renaming through the
 * text-entry pop-up, and only for leagues shows a button that opens the editor panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CompetitionEntry : MonoBehaviour
{
    public Text competitionName;
    public Button goToTeamsBtn;

    private string competitionID;

    private CompetitionDisplay_Panel leagueEditorPanel;

    public void SetEntryInfo(string compID, bool isLeague, CompetitionDisplay_Panel editorPanel)
    {
        competitionID = compID;
        leagueEditorPanel = editorPanel;

        if (competitionName != null)
        {
            competitionName.text = CompetitionManager.GetCompetitionName(competitionID);
        }

        if (goToTeamsBtn != null)
        {
            if (isLeague)
            {
                goToTeamsBtn.gameObject.SetActive(true);
            }
            else
            {
                goToTeamsBtn.gameObject.SetActive(false);
            }
        }
    }

    public void Pressed()
    {


    }

    public void OnEditName()
    {
        // The pop-up's rename event makes CompetitionDisplayEditor rebuild all entries.
        PanelManager.Instance.ShowTextEntryPopUp(competitionID);
    }

    public void OnGoToLeague()
    {
        League league = CompetitionManager.GetLeagueByID(competitionID);

        if (league != null)
        {
            List<Club> table = league.GetLeagueTable(false);
            // The panel starts from the first club in the table returned by GetLeagueTable(false).
            leagueEditorPanel.SetStartLeague(table[0], false);
            leagueEditorPanel.BringIn();
        }
    }
}
