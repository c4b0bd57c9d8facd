/*
 * Fills two labels with the user's club staff rating and squad rating, or a localized
 * not-applicable label for both when there is no club; the labels change only when RefreshPanel is
 * called.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

public class StaffSquadSnapshotPanel : MonoBehaviour
{

    [SerializeField]
    private Text staffRating;

    [SerializeField]
    private Text squadRating;

    public void RefreshPanel()
    {
        if (GameManager.Instance.GetMyClub() != null)
        {
            staffRating.text = GetStaffRating().ToString();
            squadRating.text = GetSquadRating().ToString();
        }
        else
        {
            staffRating.text = ScriptLocalization.NotApplicable;
            squadRating.text = ScriptLocalization.NotApplicable;
        }
    }

    private int GetStaffRating()
    {
        int staffRating = 0;
        Club myClub = GameManager.Instance.GetMyClub();
        if (myClub != null)
        {
            staffRating = myClub.GetStaffRating();
        }
        return staffRating;
    }

    /// <summary>
    /// This has no null check of its own, so it relies on RefreshPanel having already confirmed
    /// that the club exists.
    /// </summary>
    private int GetSquadRating()
    {
        Club club = GameManager.Instance.GetMyClub();
        return club.GetClubRating();
    }
}
