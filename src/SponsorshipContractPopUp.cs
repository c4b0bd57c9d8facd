/*
 * Lets the player haggle a sponsorship offer's amount and length before accepting it.
 * SetSponsorshipType must run before BringIn, which derives the wage bounds from the starting
 * amount and draws both values. The plus and minus buttons move the wage and term within those
 * bounds. OnAccept runs ProcessOffer: an offer at or below 1.2 times the base amount is signed and
 * confirmed by mail, while a higher one produces a yes-or-no mail repeating the original terms. In
 * both cases the source mail is destroyed, the popup is dismissed and the mailbox panel is
 * reopened.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

public class SponsorshipContractPopUp : BasePanel {
	public Text titleText;
	public Text memberName;
	public Text wageOffer;
	public Text termOffer;

	public NotificationPopUp notification;
	public HomeScreen_Panel homeScreen;

	private SponsorshipType sponsorType;

	private int wage;
	private int startingWage;
	private int minWage;
	private int maxWage;
	private int wageInterval;

	private int term;
	private int initialTerm;

	private int fee;

	private int sponsor;
	private Mail contractMail;
	private int offersRemaining;
	private MailBox_Panel mainMailBoxPanel;

	public void SetSponsorshipType(SponsorshipType type, int sponsorOffering, int startingAmount, int startingTerm,  Mail mail, MailBox_Panel mailBoxPanel, int contractOffersRemaining)
	{
		this.sponsor = sponsorOffering;
		this.sponsorType = type;
		this.contractMail = mail;
		this.startingWage = startingAmount;
		this.initialTerm = this.term = startingTerm;
		this.offersRemaining = contractOffersRemaining;
		this.mainMailBoxPanel = mailBoxPanel;
	}

	public override void BringIn (bool calledByManager)
	{
		base.BringIn (calledByManager);

		if (calledByManager) {

			Club club = GameManager.Instance.GetMyClub ();
			Staff commercialManager = club.GetStaffMember (StaffType.CommercialManager);

			if (memberName != null) {
				memberName.text = SponsorshipManager.GetSponsorName (sponsor);
			}

			// The bounds are set only when wageOffer is assigned. A start of 500 gives a minimum
			// of 500, a maximum of 1000 and a step of 50. A start below 10 gives a step of 0
			// through integer division, so the buttons cannot move the wage.
			if(wageOffer != null) {
				this.wage = startingWage;
				this.minWage = wage;
				this.maxWage = wage * 2;
				this.wageInterval = wage / 10;
			}

			UpdateWageText ();
			UpdateTermText ();
		}
	}

	public static void AcceptContractOffer(Player player, int wageOffer, int term)
	{		
	}

	private void ProcessOffer()
	{
		Club club = GameManager.Instance.GetMyClub ();
		Staff commercialManager = club.GetStaffMember (StaffType.CommercialManager);
		string managerName;

		if (commercialManager != null) {
			managerName = commercialManager.Name;
		} else {
			managerName = ScriptLocalization.Commercial_Manager;
		}

		// The acceptance threshold is the base amount plus 20 percent. With a base of 1000, an
		// offer of 1200 is signed and 1210 is sent back as a yes-or-no mail.
		float offerStartingAmount = club._financeController.GetBaseAmountForNewContract (this.sponsorType) * 1.2f;

		if (GetActualWageOffer () <= offerStartingAmount) {
			// The contract end is stored as the current year plus the chosen term of 1 to 3.
			club._financeController.UpdateSponsorship (this.sponsorType, this.sponsor, DateManager.GetDate ().Year + this.term, GetActualWageOffer ());
			MailManager.AddMail (Mail.MailType.SponsorOfferAgreed, managerName, 7, 1, -1, null, null, club, (int)sponsorType, null, this.sponsor, GetActualWageOffer (), this.term, 0);

			// A second mail from the board follows only when the signed amount exceeds the board's
			// sponsorship expectation for this type.
			if (GetActualWageOffer () > club._financeController.GetBoardSponsorshipExpectations (this.sponsorType, false)) {
				MailManager.AddMail (Mail.MailType.BoardLikesSponsorDeal, string.Format(ScriptLocalization.The_Board), 7, 1, -2, null, null, club, (int)sponsorType, null, this.sponsor, 0, 0, 0);
			}
		} else {
			// A rejected offer resends the original starting wage and initial term, not the
			// haggled values, together with the remaining offer count.
			MailManager.AddMail (Mail.MailType.SponsorOfferYesOrNo, managerName, 2, 1, 0, null, null, club, (int)sponsorType, null, this.sponsor, this.startingWage, this.initialTerm, this.offersRemaining);
		}
		MailManager.DestroyMail(contractMail);

		Dismiss ();
		if (mainMailBoxPanel != null) {
			mainMailBoxPanel.BringIn ();
		}
	}

	private int RoundWage(float wage)
	{
		// Rounds to the nearest 10 with Mathf.Round, so 1234 becomes 1230 and 1237 becomes 1240.
		wage = Mathf.Round (wage / 10) * 10;

		return (int)wage;
	}

	private void UpdateWageText()
	{
		// Displays the rounded offer multiplied by 52, for example 500 shows as the formatted
		// value of 26000.
		wageOffer.text = string.Format ("{0}", Utils.GetFormattedCurrency (GetActualWageOffer() * 52));
	}

	private void UpdateTermText()
	{
		termOffer.text = string.Format (ScriptLocalization.NumYears, term);
	}

	public void IncreaseWage()
	{
		wage += this.wageInterval;
		if (wage > maxWage) {
			wage = maxWage;
		}

		UpdateWageText ();
	}

	public void DecreaseWage()
	{
		wage -= this.wageInterval;
		if (wage < minWage) {
			wage = minWage;
		}

		UpdateWageText ();
	}

	private int GetActualWageOffer()
	{
		return RoundWage (this.wage);
	}

	public void IncreaseTerm()
	{
		// The term is held between 1 and 3 years by IncreaseTerm and DecreaseTerm.
		this.term++;
		if (term > 3) {
			term = 3;
		}

		UpdateTermText ();
	}

	public void DecreaseTerm()
	{
		this.term--;
		if (term < 1) {
			term = 1;
		}

		UpdateTermText ();
	}

	public void OnAccept()
	{
		ProcessOffer ();
	}
}
