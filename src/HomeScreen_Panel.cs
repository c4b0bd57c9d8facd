using System;
using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//HOME SCREEN
//The main screen: today's date and the user's club. Panels that keep state clear it when the
//user returns home.
//*******************************************************************************
public class HomeScreen_Panel : BasePanel
{
    public static event Action OnReturnHome;

    public Text _dateText;
    public Text _clubText;

    //the snapshots of the user's club
    public FacilitiesSnapshot _facilitiesSnapshot;
    public FansSnapshotPanel _fansSnapshot;
    public FinancialSnapshotPanel _financialSnapshot;
    public StaffSquadSnapshotPanel _staffSquadSnapshot;

    public override void BringIn(bool calledByManager = false)
    {
        base.BringIn(calledByManager);
        if (calledByManager)
        {
            if (OnReturnHome != null)
            {
                OnReturnHome();
            }
            RefreshPanel();
            _facilitiesSnapshot.RefreshPanel();
            RefreshSnapshots();
        }
    }

    void OnEnable()
    {
        DateManager.DateChanged += RefreshSnapshots;
    }

    void OnDisable()
    {
        DateManager.DateChanged -= RefreshSnapshots;
    }

    //The facilities snapshot follows the date itself
    private void RefreshSnapshots()
    {
        _fansSnapshot.RefreshPanel();
        _financialSnapshot.RefreshPanel();
        _staffSquadSnapshot.RefreshPanel();
    }

    public override void Update()
    {
        base.Update();
        RefreshPanel();
    }

    //The continue button: the days go by until something needs the user
    public void OnContinue()
    {
        GameManager.Instance.Continue();
    }

    public void RefreshPanel()
    {
        _dateText.text = DateManager.GetDate().ToString("dddd d MMMM yyyy", DataManager.DateCulture);
        Club myClub = GameManager.Instance.GetMyClub();
        _clubText.text = myClub != null ? myClub.ClubName : I2.Loc.ScriptLocalization.Tap_on_a_job_for_more_details;
    }
}
