/*
 * Renames a club, a player or a competition through one input field. Each setter picks one target
 * and clears the other two. BringIn prefills the field with the current name. OnEndEdit writes the
 * text back, raises the matching static event and closes the popup.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class TextEntryPopUp : BasePanel
{
    public static Action OnTeamNameChanged;
    public static Action OnPlayerNameChanged;
    public static Action OnCompetitionNameChanged;
    public Text promptText;
    public InputField inputField;
    private Club editClub;
    private Player editPlayer;
    private string competitionID;

    public void SetClub(Club club)
    {
        editClub = club;
        editPlayer = null;
        competitionID = null;
    }

    public void SetPlayer(Player player)
    {
        editClub = null;
        editPlayer = player;
        competitionID = null;
    }

    public void SetCompetition(string compID)
    {
        editClub = null;
        editPlayer = null;
        competitionID = compID;
    }


    public override void BringIn(bool calledByManager)
    {
        // Club is checked before player and player before competition. With no target set, the
        // field keeps whatever text it had.
        base.BringIn(calledByManager);
        if (calledByManager)
        {
            if (editClub != null)
            {
                if (inputField != null)
                {
                    inputField.text = editClub.ClubName;
                }
            }
            else if (editPlayer != null)
            {
                if (inputField != null)
                {
                    inputField.text = editPlayer.PlayerName;
                }
            }
            else if (competitionID != null)
            {
                if (inputField != null)
                {
                    inputField.text = CompetitionManager.GetCompetitionName(competitionID);
                }
            }
        }
    }

    public void OnEndEdit()
    {
        if (inputField != null)
        {
            // The text is stored exactly as typed, including an empty string.
            if (editClub != null)
            {
                editClub.ClubName = inputField.text;
                if (OnTeamNameChanged != null)
                {
                    OnTeamNameChanged();
                }
            }
            else if (editPlayer != null)
            {
                editPlayer.PlayerName = inputField.text;
                if (OnPlayerNameChanged != null)
                {
                    OnPlayerNameChanged();
                }
            }
            else if (competitionID != null)
            {
                CompetitionManager.SetCompetitionName(competitionID, inputField.text);
                if (OnCompetitionNameChanged != null)
                {
                    OnCompetitionNameChanged();
                }
            }
        }
        Dismiss();
    }
}
