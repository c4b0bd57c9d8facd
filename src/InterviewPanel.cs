using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//INTERVIEW PANEL
//The job interview; warns when the user's coaching badge is too low for the club.
//*******************************************************************************
public class InterviewPanel : BasePanel
{
    public void BringInBadgeWarning()
    {
        throw new System.NotImplementedException("issue 3");
    }
}
