using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//INTERVIEW PANEL
//The job interview; warns when the user's coaching badge is too low for the club.
//*******************************************************************************
public class InterviewPanel : BasePanel
{
    public GameObject _badgeWarning;
    public Text _badgeWarningText;

    public override void DismissCompleteEvent()
    {
        base.DismissCompleteEvent();
        _badgeWarning.SetActive(false);
    }

    public void BringInBadgeWarning()
    {
        BringIn();
        _badgeWarning.SetActive(true);
        _badgeWarningText.text = I2.Loc.ScriptLocalization.Tap_here_to_upgrade_your_coaching_badge_to_improve;
    }
}
