/*
 * Card for a staff member of another club or a free agent (MainNav panel 40, the ticker's preview
 * card). SetStaff chooses the member before BringIn shows the card.
 * The card shows the member and his agent's terms for the user's club (Staff.GetNewminimumAndAgentDemands:
 * the agent's demand and, unseen, the lowest wage he accepts) and, for a member under contract,
 * the compensation his club wants (Staff.GetCompensationValue). The user sets the wage offered
 * (starting at the demand, in steps of a twentieth of it) and the years (1 to 3); OfferPressed
 * hires him into the vacant post (StaffController.Hire), paying the compensation from the transfer
 * budget, or the agent's answer tells why not. An applicant for the post wants it, attracted or not.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

public class StaffSearchDataCard : BasePanel
{
	[SerializeField] private Avatar _avatar;
	[SerializeField] private ClubBadge _badge;
	[SerializeField] private Text _name;
	[SerializeField] private Text _role;
	[SerializeField] private Text _age;
	[SerializeField] private Text _rating;
	[SerializeField] private Text _club;
	[SerializeField] private Text _wage;
	[SerializeField] private Text _contract;
	[SerializeField] private Text _style;
	[SerializeField] private Text _qualification;
	[SerializeField] private Text _agentDemands;
	[SerializeField] private Text _compensation;
	[SerializeField] private Text _offer;
	[SerializeField] private Text _years;
	[SerializeField] private Text _talkText;

	private Staff _staff;
	private int _agentDemandsAmount;
	private int _minWage;
	private int _compensationAmount;
	private int _offerAmount;
	private int _offerYears = 2;

	public void SetStaff(Staff staff)
	{
		_staff = staff;
	}

	public override void BringIn(bool calledByManager = false)
	{
		base.BringIn(calledByManager);
		if (calledByManager && _staff != null)
		{
			Club myClub = GameManager.Instance.GetMyClub();
			_compensationAmount = 0;
			if (myClub != null && _staff.GetClub() != myClub)
			{
				_staff.GetNewminimumAndAgentDemands(myClub, out _agentDemandsAmount, out _minWage);
				if (_staff.GetClub() != null)
				{
					_compensationAmount = _staff.GetCompensationValue(myClub);
				}
			}
			else
			{
				_agentDemandsAmount = _staff.Wage;
				_minWage = _staff.Wage;
			}
			_offerAmount = _agentDemandsAmount;
			_offerYears = 2;
			_talkText.text = _staff.GetClub() != null ? ScriptLocalization.StaffUnderContractDiscussedCompensation : string.Empty;
			UpdateDisplayData();
		}
	}

	private void UpdateDisplayData()
	{
		_avatar.SetFromSeed(_staff._avatarID);
		_badge.SetBadge(_staff.GetClub());
		_name.text = _staff.Name;
		_role.text = Utils.GetRoleString(_staff.Position);
		_age.text = _staff.GetAge().ToString();
		_rating.text = _staff.Rating.ToString();
		_club.text = _staff.GetClub() != null ? _staff.GetClub().ClubName : ScriptLocalization.FreeAgent;
		_wage.text = Utils.GetFormattedCurrency(_staff.Wage);
		_contract.text = _staff.GetContractExpiryYearString();
		_style.text = Utils.GetPlayingStyleString(_staff.PreferredPlaystyle);
		_qualification.text = _staff.Position == StaffType.Physiotherapist ? Staff.GetPhysioQualification(_staff.Rating) : Staff.GetCoachingQualification(_staff.Rating);
		_agentDemands.text = Utils.GetFormattedCurrency(_agentDemandsAmount);
		_compensation.text = Utils.GetFormattedCurrency(_compensationAmount);
		_offer.text = Utils.GetFormattedCurrency(_offerAmount);
		_years.text = _offerYears.ToString();
	}

	private int GetOfferStep()
	{
		return Mathf.Max(50, Mathf.RoundToInt(_agentDemandsAmount / 20.0f / 50.0f) * 50);
	}

	public void OnIncrease()
	{
		_offerAmount += GetOfferStep();
		_offer.text = Utils.GetFormattedCurrency(_offerAmount);
	}

	public void OnDecrease()
	{
		_offerAmount = Mathf.Max(0, _offerAmount - GetOfferStep());
		_offer.text = Utils.GetFormattedCurrency(_offerAmount);
	}

	public void SetYears(int years)
	{
		_offerYears = Mathf.Clamp(years, 1, 3);
		_years.text = _offerYears.ToString();
	}

	/// <summary>
	/// In order: the post must be vacant, the member attracted to the club, the wage at least his
	/// minimum and within the weekly wage budget left, the compensation within the transfer budget
	/// left. Then he is hired.
	/// </summary>
	public void OfferPressed()
	{
		Club myClub = GameManager.Instance.GetMyClub();
		if (_staff == null || myClub == null || _staff.GetClub() == myClub)
		{
			return;
		}
		if (myClub.GetStaffMember(_staff.Position).StaffID != -1)
		{
			_talkText.text = ScriptLocalization.FireBeforeHire;
		}
		else if (!_staff.IsStaffMemberAtractedToClub(myClub) && !StaffTransferMarket.IsApplicant(myClub, _staff))
		{
			_talkText.text = ScriptLocalization.NoInterestInJoiningClubOfYourSize;
		}
		else if (_offerAmount < _minWage)
		{
			_talkText.text = ScriptLocalization.SorryOfferTooLow;
		}
		else if (_offerAmount > myClub._financeController.GetRemainingWageBudget(true) ||
		         _compensationAmount > myClub._financeController.GetRemainingTransferBudget(true))
		{
			_talkText.text = ScriptLocalization.E_BoardBlocksContractBudget;
		}
		else
		{
			Club oldClub = _staff.GetClub();
			if (oldClub != null)
			{
				myClub._financeController.PayTransferFee(oldClub, _compensationAmount, false);
			}
			myClub._staffController.Hire(_staff, _offerAmount, _offerYears);
			_talkText.text = ScriptLocalization.GreatOfferAgreed;
			UpdateDisplayData();
		}
	}
}
