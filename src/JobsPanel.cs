using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//JOBS PANEL
//Lists the job vacancies (JobButton rows); a toggled row selects its club. Without a club the
//user is appointed straight away; with one, the resign pop-up asks to resign and join.
//*******************************************************************************
public class JobsPanel : BasePanel
{
    public JobButton _jobButtonPrefab;
    public Transform _jobList;
    public ResignPopup _resignPopup;
    public InterviewPanel _interviewPanel;

    public override void BringIn(bool calledByManager = false)
    {
        base.BringIn(calledByManager);
        if (calledByManager)
        {
            PopulateJobs();
        }
    }

    public void PopulateJobs()
    {
        foreach (Transform child in _jobList)
        {
            Destroy(child.gameObject);
        }

        Job[] jobs = JobManager.GetJobs();
        for (int i = 0; i < jobs.Length; i++)
        {
            if (jobs[i] == null)
            {
                continue;
            }
            JobButton button = Instantiate(_jobButtonPrefab, _jobList);
            button.SetParentPanel(this);
            button.SetTeam(jobs[i]._club);
        }
    }

    public void SelectClub(Club club)
    {
        if (club == null)
        {
            return;
        }

        if (!DataManager.Instance.CurrentUser.CanApplyForJob(club))
        {
            _interviewPanel.BringInBadgeWarning();
        }
        else if (GameManager.Instance.GetMyClub() != null)
        {
            _resignPopup.SetResignToJoinClub(club);
            _resignPopup.BringIn(false);
        }
        else
        {
            GameManager.Instance.SetClub(club, false);
        }
    }
}
