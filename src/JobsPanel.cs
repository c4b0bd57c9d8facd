using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//JOBS PANEL
//Lists the job vacancies (JobButton rows); a toggled row selects its club.
//*******************************************************************************
public class JobsPanel : BasePanel
{
    public void SelectClub(Club club)
    {
        throw new System.NotImplementedException("issue 3");
    }
}
