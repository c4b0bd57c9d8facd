/*
 * Editor main panel that, when brought in by the panel manager, wires the competition list to the
 * competition editor panel and builds the list if it is still empty.
 */
using I2.Loc;
using UnityEngine;

public class EditorMain : BasePanel
{
    //UPANELS
    public CompetitionDisplay_Panel CompetitionEditor;

    public CompetitionDisplayEditor competitionDisplay;

    public override void BringIn(bool calledByManager)
    {
        base.BringIn(calledByManager);
        if (calledByManager)
        {
            UpdateLeagueDisplay();
        }
    }

    void UpdateLeagueDisplay()
    {
        competitionDisplay.SetUpEditorPanel(CompetitionEditor);
        competitionDisplay.UpdateTableDisplay();
    }

    public void OnEditTeams()
    {
        if (CompetitionEditor != null)
        {
            CompetitionEditor.BringIn();
        }
    }
}
