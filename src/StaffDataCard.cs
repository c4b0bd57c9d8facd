/*
 * Card for one of the user's own staff; StaffTrainingPopUp redraws it after a course is bought.
 * The card shows the member of its role (staffType, one card per role in a scene; SetStaffType
 * picks it) and leads to the training course, the contract renewal and the termination pop-ups,
 * and for the manager to a talk (the ticker's TalkToManagerIntro). A vacant role shows the vacancy
 * with the applicants of its search (StaffTransferMarket.SetUpStaffApplicants), each row opening
 * the staff search card, and HirePressed opens the staff market for the role.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

public class StaffDataCard : BasePanel
{
	public StaffType staffType;

	[SerializeField] private Avatar _avatar;
	[SerializeField] private Text _name;
	[SerializeField] private Text _role;
	[SerializeField] private Text _age;
	[SerializeField] private Text _rating;
	[SerializeField] private Text _wage;
	[SerializeField] private Text _contract;
	[SerializeField] private Text _contractStatus;
	[SerializeField] private Text _morale;
	[SerializeField] private Text _style;
	[SerializeField] private Text _personality;
	[SerializeField] private Text _qualification;
	[SerializeField] private GameObject _vacancy;
	[SerializeField] private ManagedScrollList _applicantList;
	[SerializeField] private StaffTrainingPopUp _trainingPopUp;
	[SerializeField] private StaffTerminateContractPopUp _terminatePopUp;
	[SerializeField] private StaffRenewContractPopUp _renewPopUp;

	public void SetStaffType(StaffType type)
	{
		staffType = type;
	}

	public override void BringIn(bool calledByManager = false)
	{
		base.BringIn(calledByManager);
		if (calledByManager)
		{
			UpdateDisplayData();
		}
	}

	private Staff GetStaff()
	{
		Club myClub = GameManager.Instance.GetMyClub();
		return myClub != null ? myClub.GetStaffMember(staffType) : null;
	}

	public void UpdateDisplayData()
	{
		Staff staff = GetStaff();
		if (staff == null)
		{
			return;
		}
		bool vacant = staff.StaffID == -1;
		_role.text = StaffController.GetStaffRoleString(staffType);
		_vacancy.SetActive(vacant);
		_applicantList.ClearList(true);
		if (vacant)
		{
			_name.text = _age.text = _rating.text = _wage.text = _contract.text = _contractStatus.text = string.Empty;
			_morale.text = _style.text = _personality.text = _qualification.text = string.Empty;
			StaffSearchRequest request = StaffTransferMarket.GetSearchRequest(GameManager.Instance.GetMyClub(), staffType);
			if (request != null)
			{
				_applicantList.SetListData(request._applicants.ConvertAll(a => a._staff));
			}
			return;
		}
		_avatar.SetFromSeed(staff._avatarID);
		_name.text = staff.Name;
		_age.text = staff.GetAge().ToString();
		_rating.text = staff.Rating.ToString();
		_wage.text = Utils.GetFormattedCurrency(staff.Wage);
		_contract.text = staff.GetContractExpiryDateString();
		_contractStatus.text = staff.GetContractStatusString();
		_morale.text = Mathf.RoundToInt(staff.Morale).ToString();
		_style.text = Utils.GetPlayingStyleString(staff.PreferredPlaystyle);
		_personality.text = Utils.GetPersonalityString(staff.Personality);
		_qualification.text = staffType == StaffType.Physiotherapist ? Staff.GetPhysioQualification(staff.Rating) : Staff.GetCoachingQualification(staff.Rating);
	}

	public void TrainPressed()
	{
		Staff staff = GetStaff();
		if (staff != null && staff.StaffID != -1)
		{
			_trainingPopUp.SetStaffType(staff, this);
			_trainingPopUp.BringIn(false);
		}
	}

	public void RenewPressed()
	{
		Staff staff = GetStaff();
		if (staff != null && staff.StaffID != -1)
		{
			_renewPopUp.SetStaff(staff, this);
			_renewPopUp.BringIn();
		}
	}

	public void TerminatePressed()
	{
		Staff staff = GetStaff();
		if (staff != null && staff.StaffID != -1)
		{
			_terminatePopUp.SetStaffType(staffType);
			_terminatePopUp.BringIn(false);
		}
	}

	public void TalkPressed()
	{
		Staff staff = GetStaff();
		if (staffType == StaffType.Manager && staff != null && staff.StaffID != -1)
		{
			PanelManager.Instance.ShowTickerTapeMessage(staff, TickerTapeEntry.TickerTapePanelType.TalkToManagerIntro, ScriptLocalization.NotNow, null);
			TickerTapeList.ShowNextMessage();
		}
	}

	/// <summary>
	/// The staff market, searching for the card's role.
	/// </summary>
	public void HirePressed()
	{
		StaffTransferMarket_Panel._filter._staffRole = staffType;
		PanelManager.Instance.GetPanelGroup("MainNav").m_panels[33].BringIn();
		((StaffTransferMarket_Panel)PanelManager.Instance.GetPanelGroup("MainNav").m_panels[33]).RefineSearch();
	}
}
