using UnityEngine;
using UnityEngine.UI;

public class ResignPopup : BasePanel
{
    public Text canResignText;
    public Text cantResignText;

    public GameObject[] CanResignBtns;
    public GameObject[] CantResignBtns;

    public Avatar avatar;

    public InterviewPanel interviewPanel;

    //Optional object data
    private Club resignToJoinClub;

    public void SetResignToJoinClub(Club targetClub = null)
    {
        resignToJoinClub = targetClub;
    }

    public override void BringIn(bool calledByManager)
    {
        base.BringIn(calledByManager);

        if (calledByManager)
        {
            //Setup the avatar of the board, to show the board's mood
            Club myClub = GameManager.Instance.GetMyClub();

            avatar.SetFromSeed(Avatar.GetSeedForBoard(myClub));

            //Work out if the player is allowed to resign, they can't if they've been at the club less than 90 days
            System.DateTime referenceDate;
            if (DataManager.Instance.CurrentUser._currentClubRecords != null && System.DateTime.TryParse(DataManager.Instance.CurrentUser._currentClubRecords.startDate, out referenceDate))
            {
                if ((DateManager.GetDate() - referenceDate).Days < 90)
                {
                    CantResign();
                }
                else
                {
                    CanResign();
                }
            }
        }
    }

    private void CanResign()
    {
        if (canResignText != null)
        {
            canResignText.gameObject.SetActive(true);
        }

        if (cantResignText != null)
        {
            cantResignText.gameObject.SetActive(false);
        }

        for (int i = 0; i < CanResignBtns.Length; i++)
        {
            CanResignBtns[i].SetActive(true);
        }

        for (int i = 0; i < CantResignBtns.Length; i++)
        {
            CantResignBtns[i].SetActive(false);
        }
    }

    private void CantResign()
    {
        canResignText.gameObject.SetActive(false);
        cantResignText.gameObject.SetActive(true);

        for (int i = 0; i < CanResignBtns.Length; i++)
        {
            CanResignBtns[i].SetActive(false);
        }

        for (int i = 0; i < CantResignBtns.Length; i++)
        {
            CantResignBtns[i].SetActive(true);
        }
    }

    public void ResignPressed()
    {
        if (resignToJoinClub == null)
        {
            //If there's no optional target club, then the player has pressed the "resign" button, leave the current club
            GameManager.Instance.SetClub(null, false);
        }
        else
        {
            if (DataManager.Instance.CurrentUser.CanApplyForJob(resignToJoinClub))
            {
                GameManager.Instance.SetClub(resignToJoinClub, false);
            }
            else
            {
                //Otherwise warn that the badge requirement isn't met
                if (interviewPanel != null)
                {
                    interviewPanel.BringInBadgeWarning();
                }
            }
        }

        SetResignToJoinClub(null);
    }

    public void OnDismiss()
    {
        SetResignToJoinClub(null);
        Dismiss();
    }
}
