/*
 * Contract renewal for a member of the user's staff. AcceptContractOffer is also called by the
 * ticker after a training course (1 year at the current wage, or 2 years at 1.2 times it).
 * SetStaff chooses the member (and the card to redraw) before BringIn shows his agent's demand
 * for a new deal (Staff.GetNewminimumAndAgentDemands with the member's own club). The user sets the
 * wage (starting at the demand, in steps of a twentieth of it) and the years (1 to 3);
 * OfferPressed renews when the member wants a new contract (Staff.IsStaffMemberAtractedToNewContract),
 * the wage is at least his minimum and the rise fits the weekly wage budget left.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

public class StaffRenewContractPopUp : BasePanel
{
	public Avatar avatar;
	public Text agentName;
	public Text memberName;
	public Text memberWages;
	public Text agentDemands;
	public Text offerText;
	public Text yearsText;
	public Text talkText;
	private Staff _staff;
	private StaffDataCard _staffDataCard;
	private int _agentDemands;
	private int _minWage;
	private int _offer;
	private int _years = 2;

	public void SetStaff(Staff staff, StaffDataCard staffDataCard = null)
	{
		_staff = staff;
		_staffDataCard = staffDataCard;
	}

	public override void BringIn(bool calledByManager = false)
	{
		base.BringIn(calledByManager);
		if (calledByManager && _staff != null)
		{
			_staff.GetNewminimumAndAgentDemands(_staff.GetClub(), out _agentDemands, out _minWage);
			_offer = _agentDemands;
			_years = 2;
			avatar.SetFromSeed(Utils.GetAgentAvatar(_staff, false));
			agentName.text = Utils.GetAgentName(_staff, false);
			memberName.text = string.Format(ScriptLocalization.ForHeader, _staff.Name);
			memberWages.text = string.Format(ScriptLocalization.WageHeader, Utils.GetFormattedCurrency(_staff.Wage));
			agentDemands.text = Utils.GetFormattedCurrency(_agentDemands);
			offerText.text = Utils.GetFormattedCurrency(_offer);
			yearsText.text = _years.ToString();
			talkText.text = string.Empty;
		}
	}

	private int GetOfferStep()
	{
		return Mathf.Max(50, Mathf.RoundToInt(_agentDemands / 20.0f / 50.0f) * 50);
	}

	public void OnIncrease()
	{
		_offer += GetOfferStep();
		offerText.text = Utils.GetFormattedCurrency(_offer);
	}

	public void OnDecrease()
	{
		_offer = Mathf.Max(0, _offer - GetOfferStep());
		offerText.text = Utils.GetFormattedCurrency(_offer);
	}

	public void SetYears(int years)
	{
		_years = Mathf.Clamp(years, 1, 3);
		yearsText.text = _years.ToString();
	}

	public void OfferPressed()
	{
		Club myClub = GameManager.Instance.GetMyClub();
		if (_staff == null || myClub == null || _staff.GetClub() != myClub)
		{
			return;
		}
		if (!_staff.IsStaffMemberAtractedToNewContract())
		{
			talkText.text = ScriptLocalization.ThankYouClientNotInterestedWillLeave;
		}
		else if (_offer < _minWage)
		{
			talkText.text = ScriptLocalization.SorryOfferTooLow;
		}
		else if (_offer - _staff.Wage > myClub._financeController.GetRemainingWageBudget(true))
		{
			talkText.text = ScriptLocalization.E_BoardBlocksContractBudget;
		}
		else
		{
			AcceptContractOffer(_staff, _offer, _years);
			talkText.text = ScriptLocalization.GreatOfferAgreed;
			memberWages.text = string.Format(ScriptLocalization.WageHeader, Utils.GetFormattedCurrency(_staff.Wage));
			if (_staffDataCard != null)
			{
				_staffDataCard.UpdateDisplayData();
			}
		}
	}

	/// <summary>
	/// The new wage from now, and the contract extended by the years from its current end.
	/// </summary>
	public static void AcceptContractOffer(Staff staff, int wage, int years)
	{
		staff.Wage = wage;
		staff.ExtendContract(years);
	}
}
