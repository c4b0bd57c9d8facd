/*
 * Keeps one club's money: events during a week (fixtures, transfers, awards, fines, development
 * spending) add to the "tw" accumulators. UpdateWeeklyFinances copies those into the "lw"
 * last-week figures, computes the recurring weekly income and costs, adds everything to the season
 * "net" totals, zeroes the accumulators and applies last week's net to Balance. CalculateBudgets
 * runs at a season reset: it snapshots last year's figures, zeroes every accumulator and rebuilds
 * TV money and the wage and transfer budgets from fanbase, tier, financial health and expected
 * finish. Sponsorship contracts live in five-slot arrays mirrored into serialized properties.
 * Board requests and investments move money between the wage budget, the transfer budget and
 * Balance, and send mail. Initialise must run after construction or loading, before any method
 * that reads the parent club.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using I2.Loc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>
/// With OptIn, only members marked JsonProperty are saved, so _parentClub, FinancesUpdated,
/// _loanedOutWages and the private sponsorship arrays are not written to the save.
/// </summary>
[JsonObject(MemberSerialization.OptIn)]
public class FinanceController {

#region members
	/// <summary>
	/// Set only by Initialise; almost every calculation reads the club's fanbase, tier, squad and
	/// staff through it.
	/// </summary>
	private Club _parentClub;
	/// <summary>
	/// Raised at the end of UpdateWeeklyFinances, only when something has subscribed.
	/// </summary>
	public Action FinancesUpdated;

	/// <summary>
	/// Written by AdjustFinancialHealth; a higher number is worse. It defaults to 0 until the first
	/// adjustment, and 0 falls outside every 1-5 table below.
	/// </summary>
	[JsonProperty] public int FinancialHealth { get; private set; } // 1 - 5
	/// <summary>
	/// Changed through UpdateBalance, which clamps it, and through ClearBalance.
	/// </summary>
	[JsonProperty] public int Balance { get; private set; } // Transaction money (can be negative).
	[JsonProperty] public int DevBudget { get; private set; }
	/// <summary>
	/// Copied from TransferBudget at the end of CalculateBudgets and used as the base for
	/// investment amounts.
	/// </summary>
	[JsonProperty] public int InitialTransferBudget { get; private set; } // Transfer budget at start of a season.
	/// <summary>
	/// Spending is not subtracted from this value; GetRemainingTransferBudget subtracts the
	/// accumulated transfer, development and agent costs from it instead.
	/// </summary>
	[JsonProperty] public int TransferBudget { get; private set; } // Money left over for irregular expenses.
	/// <summary>
	/// Annual base wage budget, set only by CalculateBudgets and AcceptAllBudgetIncreaseRequest;
	/// mid-season moves go into _netWageChanges, so the effective budget is WageBudget +
	/// _netWageChanges.
	/// </summary>
	[JsonProperty] private int WageBudget;
	/// <summary>
	/// Annual figure rebuilt by GetTVMoney in CalculateBudgets; one fifty-second of it is booked
	/// each week.
	/// </summary>
	[JsonProperty] public float _tvMoney { get; private set; }
	/// <summary>
	/// Annual figure; one fifty-second is added to other income each week, and it also feeds the
	/// wage and transfer budget formulas.
	/// </summary>
	[JsonProperty] public float _supplementaryMoney { get; private set; }
	/// <summary>
	/// The lw fields hold the most recently processed week and are rebuilt by each
	/// UpdateWeeklyFinances; GetLastWeekIncome and GetLastWeekOutgoings sum them.
	/// </summary>
	[JsonProperty] public int _lwCommercialIncome { get; private set; } // Shirt sponsorship, etc
	[JsonProperty] public int _lwCompetitionIncome { get; private set; }
	[JsonProperty] public int _lwMerchIncome { get; private set; } // Weekly Merchandise sales.
	[JsonProperty] public int _lwSponsorshipIncome { get; private set; } // Weekly sponsorship revenue.
	[JsonProperty] public int _lwTVIncome { get; private set; } // TV money gets split up and distributed weekly.
	[JsonProperty] public int _lwGateIncome { get; private set; } // Tickets sales every week, starts at 0 on week 1.
	[JsonProperty] public int _lwTransferFeesIncome { get; private set; }
	[JsonProperty] public int _lwOtherIncome { get; private set; } // Magical catch all bucket for anything else.
	// tw = this week
	[JsonProperty] public int _twMerchIncome { get; private set; } // Weekly Merchandise sales.
	[JsonProperty] public int _twGateIncome { get; private set; } // Tickets sales every week, starts at 0 on week 1.
	/// <summary>
	/// Count of fixtures whose gate money was credited this week, split by venue kind; each week
	/// they are added to the _net counters, which divide the per-game averages.
	/// </summary>
	[JsonProperty] public int _homeGateReciptsCollected { get; private set; }
	[JsonProperty] public int _awayGateReciptsCollected { get; private set; }
	[JsonProperty] public int _neutralGateReciptsCollected { get; private set; }
	[JsonProperty] public int _netHomeGateReciptsCollected { get; private set; }
	[JsonProperty] public int _netAwayGateReciptsCollected { get; private set; }
	[JsonProperty] public int _netNeutralGateReciptsCollected { get; private set; }
	[JsonProperty] public int _twTransferFeesIncome { get; private set; }
	[JsonProperty] public int _twCompetitionIncome { get; private set; }
	[JsonProperty] public int _twOtherIncome { get; private set; } // Magical catch all bucket for anything else.
	
	//Net
	[JsonProperty] public int _netCommercialIncome { get; private set; }
	[JsonProperty] public int _netMerchIncome { get; private set; }
	[JsonProperty] public int _netCompetitionIncome { get; private set; }
	[JsonProperty] public int _netSponsorshipIncome { get; private set; }
	[JsonProperty] public int _netTVIncome { get; private set; }
	[JsonProperty] public int _netGateIncome { get; private set; }
	/// <summary>
	/// Sum of the ticket prices of fixtures recorded since the last weekly update; moved into
	/// _netSeasonTotalTicketPrice and zeroed each week.
	/// </summary>
	[JsonProperty] public int _seasonTotalTicketPrice { get; private set; }
	[JsonProperty] public int _netSeasonTotalTicketPrice { get; private set; }
	[JsonProperty] public int _netTransferFeesIncome { get; private set; }
	[JsonProperty] public int _netOtherIncome { get; private set; }
	
	[JsonProperty] public int _lwDevCosts { get; private set; }
	[JsonProperty] public int _lwTransferCosts { get; private set; }
	[JsonProperty] public int _lwAgentCosts { get; private set; }
	/// <summary>
	/// Whole wage bill for the week, including loanees, minus fines, plus any season-target bonus.
	/// </summary>
	[JsonProperty] public int _lwWageCosts { get; private set; }
	/// <summary>
	/// Fines build up between updates, reduce the next processed week's wage cost and are then
	/// zeroed.
	/// </summary>
	[JsonProperty] public int _lwWageFines { get; private set; }
	[JsonProperty] public int _lwOtherWageCosts { get; private set; }
	[JsonProperty] public int _lwOperatingCosts { get; private set; } // Scout fees, etc - costs that aren't prestation, wages or transfers (costs that you can't get rid of).
	[JsonProperty] public int _lwStadCosts { get; private set; } // Electricity, bills for stadium upkeep / security, etc
	[JsonProperty] public int _lwCommercialCosts { get; private set; } // Cost of selling shirts, emailing list, etc
	[JsonProperty] public int _lwTrainingCosts { get; private set; }
	[JsonProperty] public int _lwAcademyCosts { get; private set; }
	//tw = this week
	[JsonProperty] public int _twDevCosts { get; private set; }
	[JsonProperty] public int _twTransferCosts { get; private set; }
	[JsonProperty] public int _twAgentCosts { get; private set; }
	
	
	// Net
	[JsonProperty] public int _netDevCosts { get; private set; }
	[JsonProperty] public int _netTransferCosts { get; private set; }
	[JsonProperty] public int _netAgentCosts { get; private set; }
	[JsonProperty] public int _netWageCosts { get; private set; }
	[JsonProperty] public int _netOtherWageCosts { get; private set; }
	[JsonProperty] public int _netOperatingCosts { get; private set; }
	[JsonProperty] public int _netStadCosts { get; private set; }
	[JsonProperty] public int _netCommercialCosts { get; private set; }
	[JsonProperty] public int _netTrainingCosts { get; private set; }
	[JsonProperty] public int _netAcademyCosts { get; private set; }
	
	/// <summary>
	/// Transfer money reserved for pending deals; GetRemainingTransferBudget(true) subtracts it,
	/// releases floor it at 0, and CalculateBudgets clears it.
	/// </summary>
	[JsonProperty] public int _witheldTransfer { get; private set; }
	/// <summary>
	/// Running mid-season change to the wage budget: positive after moves from the transfer budget
	/// or investment, negative after moves back.
	/// </summary>
	[JsonProperty] public int _netWageChanges { get; private set; }

	/// <summary>
	/// Serialized mirrors of the private sponsorship arrays; UpdateSponsorship assigns the same
	/// array references to them and Initialise copies them back after a load.
	/// </summary>
	[JsonProperty] public int [] _sponsorshipIds { get; private set; }
	[JsonProperty] public int [] _sponsorshipExpiryYears { get; private set; }
	[JsonProperty] public int [] _sponsorshipRevenueWeekly { get; private set; }

	[JsonProperty] public int _lastYearsTVRevenue { get; private set; }
	[JsonProperty] public int _lastYearsSponsorshipRevenue { get; private set; }
	[JsonProperty] public int _lastYearsGateRecipts { get; private set; }
	[JsonProperty] public int _lastYearsMerchandiseRevenue { get; private set; }
	[JsonProperty] public int _lastYearsCommercialSalesRevenue { get; private set; }
	[JsonProperty] public int _lastYearsCompetitionIncome { get; private set; }

	/// <summary>
	/// Set by PayEndOfSeasonRewardBonus; the next UpdateWeeklyFinances charges the bonus and clears
	/// it.
	/// </summary>
	[JsonProperty] public bool _payHitSeasonTargetBonus { get; private set; }
	/// <summary>
	/// Total wages of players out on loan, added to the wage bills when includeLoanees is true;
	/// under OptIn it is not saved and starts at 0 after loading.
	/// </summary>
	public int _loanedOutWages { get; private set; }

	/// <summary>
	/// Working sponsorship slots indexed by (int)SponsorshipType, five in all; -1 marks an empty
	/// slot or an unset expiry.
	/// </summary>
	private int[] sponsorshipIds = new int[] { -1, -1, -1, -1, -1 };
	private int [] sponsorshipExpiryYears = new int[] { -1, -1, -1, -1, -1 };
	/// <summary>
	/// Weekly revenue per slot; these values are summed for SponsorshipType.max.
	/// </summary>
	private int[] sponsorshipRevenueWeekly = new int[5];
#endregion

#region initialisation
	
	/// <summary>
	/// Parameterless, so the serializer can build the object; _parentClub stays null until
	/// Initialise runs.
	/// </summary>
	public FinanceController() {

	}

	/// <summary>
	/// Must run after creation or loading. When saved arrays were loaded, the working arrays take
	/// their references, so both names then point to the same arrays; otherwise the -1 defaults
	/// stay in place.
	/// </summary>
	public void Initialise(Club parentClub) {
		_parentClub = parentClub;
		if(_sponsorshipIds != null) {
			sponsorshipIds = _sponsorshipIds;
		}

		if (_sponsorshipExpiryYears != null) {
			sponsorshipExpiryYears = _sponsorshipExpiryYears;
		}

		if (_sponsorshipRevenueWeekly != null) {
			sponsorshipRevenueWeekly = _sponsorshipRevenueWeekly;
		}
	}

#endregion

#region setters
	/// <summary>
	/// Truncating division: a total of 5,200,000 gives 100,000 a week.
	/// </summary>
	public int GetWeeklyWageBudget() {
		return GetTotalWageBudget() / 52;
	}

	public int GetInitialWageBudget() {
		return WageBudget;
	}

	public int GetTotalWageBudget() {
		return WageBudget + _netWageChanges;
	}

	/// <summary>
	/// The two modes measure different things: per week compares the weekly budget with the current
	/// weekly bill including loanees, while annually compares the total budget with the wage costs
	/// already booked this season.
	/// </summary>
	public int GetRemainingWageBudget(bool perWeek) {

		if(perWeek) {
			return (GetWeeklyWageBudget() - GetTotalWageBill(true));
		}
		else {
			return (GetTotalWageBudget() - _netWageCosts);
		}
	}

	/// <summary>
	/// Allows 5% over: a weekly budget of 100,000 becomes 105,000 before the current bill is
	/// subtracted.
	/// </summary>
	public int GetRemainingWeeklyWageBudgetWithMargin() {
		float weeklyBudgetWithMargin = GetWeeklyWageBudget() * 1.05f;
		return (int)weeklyBudgetWithMargin - GetTotalWageBill(true);
	}

	/// <summary>
	/// Subtracts both the season totals and this week's pending amounts, because tw costs only
	/// reach the net totals at the weekly update. Example: budget 10,000,000, net transfers
	/// 3,000,000, tw transfers 500,000, withheld 1,000,000 gives 5,500,000 when excluding withheld
	/// and 6,500,000 otherwise.
	/// </summary>
	public int GetRemainingTransferBudget(bool excludeWitheld) {
		if(excludeWitheld) {
			return TransferBudget - _netTransferCosts - _witheldTransfer - _twTransferCosts - _netDevCosts - _netAgentCosts - _twAgentCosts - _twDevCosts;
		}
		else {
			return TransferBudget - _netTransferCosts - _twTransferCosts - _netDevCosts - _netAgentCosts - _twAgentCosts - _twDevCosts;
		}
	}

	public void ClearBalance() {
		Balance = 0;
	}

	public void AddLoaneeWage(int wage) {
		_loanedOutWages += wage;
	}

	/// <summary>
	/// Floors at zero, so removing more than was added leaves 0 rather than a negative total.
	/// </summary>
	public void RemoveLoaneeWage(int wage) {
		_loanedOutWages -= wage;
		if(_loanedOutWages < 0) {
			_loanedOutWages = 0;
		}
	}

	/// <summary>
	/// Divides the annual base budget by 52 weeks times (target squad size + 6); with 5,200,000 and
	/// a target of 25 this is 5,200,000 / 1,612 = 3,225.
	/// </summary>
	public int GetAverageWage() {
		return WageBudget / (52 * (_parentClub._squadController.GetTargetSquadSize() + 6));
	}
#endregion

#region Movement Costs & Income
	/// <summary>
	/// Booked as a transfer cost this week, so it reduces the remaining transfer budget at once.
	/// </summary>
	public void PaySeverance(int amount) {
		_twTransferCosts += amount;
	}

	/// <summary>
	/// The withheld reservation is released first so the amount is not counted twice once it sits
	/// in _twTransferCosts. With a payee, the payee books the fee as income and is also charged 10%
	/// as an agent cost: a 2,000,000 fee gives the payee 2,000,000 income and 200,000 agent cost.
	/// With a null payee, only the buyer's side is recorded.
	/// </summary>
	public void PayTransferFee(Club payee, int amount, bool usingWitheldFunds) {

		if (usingWitheldFunds) {
			ReleaseWitheldTransferFunds(amount);
		}

		_twTransferCosts += amount;
		if(payee != null) {
			payee._financeController.ReceiveTransferFee(amount);

			int agentCut = (int)(amount * 0.1f);
			payee._financeController.PayAgentFee(agentCut);
		}
	}

	public void PayAgentFee(int amount) {
		_twAgentCosts += amount;
	}

	public void ReceiveTransferFee(int amount) {
		_twTransferFeesIncome += amount;

		// Reinvested share is 1.25 - 0.25 × health: 100% at health 1, 50% at 3, 0% at 5, and 125%
		// while health is still 0. A fee of 1,000,000 at health 2 adds 750,000.
		TransferBudget += (int)(amount * (1.25f - 0.25f * FinancialHealth));
	}

	public void ReceiveFunds(int amount) {
		_twOtherIncome += amount;
	}
#endregion

#region Wage & fund witholding
	public void WitholdTransferFunds(int amount) {
		_witheldTransfer += amount;
	}

	public void ReleaseWitheldTransferFunds(int amount) {
		_witheldTransfer -= amount;

		if(_witheldTransfer < 0) {
			_witheldTransfer = 0;
		}
	}
	
	/// <summary>
	/// Added to last-week fines, which the next weekly update subtracts from wage costs.
	/// </summary>
	public void FinePlayer(int fineAmount){
		_lwWageFines += fineAmount;
	}

#endregion

#region Finance Processing
	/// <summary>
	/// Scales with fanbase: tier 1 uses ×20 and every other tier ×5. A fanbase of 40,000 gives
	/// 800,000 in tier 1 and 200,000 elsewhere.
	/// </summary>
	public int GetThreshold()
	{
		if (_parentClub.Tier == 1)
		{
			return _parentClub.Fanbase * 20;
		}
		else
		{
			return _parentClub.Fanbase * 5;
		}
	}

	/// <summary>
	/// Bands around the threshold T: above 2T is 1, (T, 2T] is 2, (-T, T] is 3, (-2T, -T] is 4, and
	/// -2T or below is 5. With T = 800,000: a balance of 1,600,000 gives 2, 0 gives 3, and -800,000
	/// gives 4.
	/// </summary>
	public int GetCurrentFinancialHealth() {

		int threshold = GetThreshold();
		if(Balance > threshold * 2) {
			return 1;
		}
		else if(Balance > threshold && Balance <= threshold * 2) {
			return 2;
		}
		else if(Balance <= threshold && Balance > -threshold) {
			return 3;
		}
		else if(Balance <= -threshold && Balance > -threshold * 2) {
			return 4;
		}
		else {
			return 5;
		}
	}

	/// <summary>
	/// Only the user's club changes the manager's reputation: -0.75 when the number rises (worse)
	/// and +1 when it falls; an unchanged number has no effect.
	/// </summary>
	public void AdjustFinancialHealth() {

		int oldFH = FinancialHealth;
		FinancialHealth = GetCurrentFinancialHealth();
		if(_parentClub == GameManager.Instance.GetMyClub()){
			if(oldFH < FinancialHealth){
				// Doing worse.
				DataManager.Instance.CurrentUser.AdjustReputation(-0.75f);
			}
			else if(oldFH > FinancialHealth){
				// Doing better.
				DataManager.Instance.CurrentUser.AdjustReputation(1f);
			}
		}
	}

	/// <summary>
	/// Sums staff and player wages as a weekly figure: callers compare it with GetWeeklyWageBudget
	/// and multiply it by 52 for the annual bonus.
	/// </summary>
	public int GetTotalWageBill(bool includeLoanees = false) {
		int staffWage = _parentClub._staffController.GetTotalStaffWage();
		int playerWage = 0;
		List<Player> players = _parentClub._squadController.GetPlayers();
		for(int i = 0; i < players.Count; i++) {
			playerWage += players[i].Wage;
		}

		if(includeLoanees) {
			playerWage += _loanedOutWages;
		}

		return playerWage + staffWage;
	}
	
	/// <summary>
	/// Same loop as GetTotalWageBill but leaves out staff wages.
	/// </summary>
	public int GetTotalPlayerWageBill(bool includeLoanees = false) {
		int playerWage = 0;
		List<Player> players = _parentClub._squadController.GetPlayers();
		for(int i = 0; i < players.Count; i++) {
			playerWage += players[i].Wage;
		}
		
		if(includeLoanees) {
			playerWage += _loanedOutWages;
		}
		
		return playerWage;
	}

	/// <summary>
	/// Averages only players with a positive wage, so unpaid players do not pull the average down.
	/// </summary>
	public int GetAveragePlayerWageBill() {
		
		float totalWage = 0;
		int count = 0;
		List<Player> players = _parentClub._squadController.GetPlayers();
		for(int i = 0; i < players.Count; i++) {
			if(players[i].Wage > 0){
				totalWage += players[i].Wage;
				count++;
			}
		}
		
		return (int)(totalWage / count);
	}
	
	/// <summary>
	/// Sets only the flag; the bonus itself is charged in the next UpdateWeeklyFinances.
	/// </summary>
	public void PayEndOfSeasonRewardBonus(){
		// This checks whether the bonus should be paid.
		_payHitSeasonTargetBonus = true;
	}

	/// <summary>
	/// A zero award returns early and leaves the accumulator untouched.
	/// </summary>
	public void GrantAwardMoney(int amount) {
		if(amount == 0) {
			return;
		}

		_twCompetitionIncome += amount;
	}

	/// <summary>
	/// Keeps Balance near ±2.5 thresholds. Above the band, 30-50% of the threshold is booked as
	/// development cost, which lowers the remaining transfer budget and reaches Balance through the
	/// next weekly net. Below the band, the same range goes straight into Balance. With a threshold
	/// of 800,000, the trigger is ±2,000,000 and the amount falls between 240,000 and 400,000. Mail
	/// is sent only for the user's club.
	/// </summary>
	public void ProcessEndOfSeasonCosts() {
		//credit balance shouldnt go over 2.5x the threshold

		if (Balance > (GetThreshold() * 2.5f)) {
			int amount = (int) (GetThreshold() * UnityEngine.Random.Range(0.30f, 0.50f));

			SpendDevFunds(amount);

			if (_parentClub != null && _parentClub == GameManager.Instance.GetMyClub())
			{
				MailManager.AddMail(Mail.MailType.UnexpectedCosts, ScriptLocalization.The_Board, 14, 0, -1, null, null, _parentClub, amount);
			}
		} else if (Balance < -(GetThreshold() * 2.5f)) {
			int amount = (int) (GetThreshold() * UnityEngine.Random.Range(0.30f, 0.50f));

			UpdateBalance(amount);

			if (_parentClub != null && _parentClub == GameManager.Instance.GetMyClub()) {
				MailManager.AddMail(Mail.MailType.InjectedFunds, ScriptLocalization.The_Board, 14, 0, -1, null, null, _parentClub, amount);
			}
		}
		
	}

	/// <summary>
	/// Reads the season net totals, so it must run before CalculateBudgets zeroes them.
	/// </summary>
	public void ProcessTax() {

		int annualNet = GetAnnualNet();
		// Negated 20% of the annual net, rounded to a multiple of 25: a profit of 1,000,000
		// charges 200,000, and a loss of 500,000 returns 100,000.
		int surplus = (int)Utils.RoundToIncrement(-(annualNet * 0.20f), 25f);
		UpdateBalance(surplus);

		if (surplus != 0 && _parentClub == GameManager.Instance.GetMyClub())
		{
			if(surplus > 0){
				MailManager.AddMail(Mail.MailType.AnnualTaxRebate, ScriptLocalization.The_Board, 30, 0, -2, null, null, null, surplus, null, Balance);
			}
			else{
				MailManager.AddMail(Mail.MailType.AnnualTaxPaid, ScriptLocalization.The_Board, 30, 0, -2, null, null, null, surplus, null, Balance);
			}
		}

	}

	#endregion

#region Managed Variable Changes on weekly & fixture events
	/// <summary>
	/// 17 plus fanbase / 50,000, truncated: a fanbase of 40,000 gives 17 and 100,000 gives 19.
	/// </summary>
	public static int GetBaseVenueTicketPrice(Club ground) {
		return (int)(17 + ground.Fanbase / 50000f);
	}

	/// <summary>
	/// The user's club charges its chosen gate price level; every other club charges the base
	/// price.
	/// </summary>
	public static int GetHomeVenueTicketPrice(Club ground){
		if(ground.ClubID == DataManager.Instance.CurrentUser.club){
			return (int)GetActualTicketPrice((User.GatePriceEnum)DataManager.Instance.CurrentUser.GatePrice);
		}
		else{
			return GetBaseVenueTicketPrice(ground);
		}
	}

	/// <summary>
	/// The enum value is read as a percentage of the base price of the user's club, not of any
	/// passed ground. A base of 19 and a value of 120 give 22.8.
	/// </summary>
	public static float GetActualTicketPrice(User.GatePriceEnum forGatePrice){
		Club playerTeam = GameManager.Instance.GetMyClub();
		float actualPrice = GetBaseVenueTicketPrice(playerTeam);
		float priceModifier = (int)forGatePrice;
		priceModifier /= 100;
		actualPrice *= priceModifier;
		return actualPrice;
	}

	/// <summary>
	/// 30 plus the combined fanbase / 50,000, truncated.
	/// </summary>
	public static int GetNeutralVenueTicketPrice(Club _homeTeam, Club _awayTeam){
		return (int)(30 + (_homeTeam.Fanbase + _awayTeam.Fanbase) / 50000f);
	}

	/// <summary>
	/// Competition IDs longer than three characters get a prematch award and a revenue type from
	/// CompetitionManager; any other fixture stays type 0.
	/// </summary>
	public void AddFixtureRevenue(Fixture f) {

		int incomeType = 0; // 0 - 2
		if(f.CompetitionID.Length > 3 ) {
			GrantAwardMoney(CompetitionManager.GetPrematchAward(f));
			incomeType = CompetitionManager.GetRevenueType(f);
		}

		int ticketPrice = 0;
		int attn = f.GetAttendance(false);

		// Type 0 pays only when this club is at home: 44% of price × attendance as gate, and merch
		// at 1.1 per fan scaled by facilities and commercial level. A price of 20 with 30,000 fans
		// gives 264,000.
		if (incomeType == 0) {
			if (f._homeTeam == _parentClub) {
				ticketPrice = GetHomeVenueTicketPrice(_parentClub);
				_twGateIncome += (int)((float)ticketPrice * (float)attn * 0.44f);
				_twMerchIncome += (int)(attn * 1.1f * _parentClub.FacilitiesLevel * _parentClub._staffController.GetCommercialLevel());
				_homeGateReciptsCollected++;
			}
		}
		else if (incomeType == 1) {
			// Type 1 always uses the home team's price and facilities, takes half the gate share
			// and half the merch rate, and counts as an away receipt for whichever side this club
			// is.
			ticketPrice = GetHomeVenueTicketPrice(f._homeTeam);
			_twGateIncome += (int)((float)ticketPrice * (float)attn * 0.44f) / 2;
			_twMerchIncome += (int)((float)attn * 0.55 * f._homeTeam.FacilitiesLevel * f._homeTeam._staffController.GetCommercialLevel());
			_awayGateReciptsCollected++;
		}
		else if (incomeType == 2) {
			// Type 2 uses the neutral price with the same half shares; merch still uses the home
			// team's facilities and commercial level.
			ticketPrice = GetNeutralVenueTicketPrice(f._homeTeam, f._awayTeam);
			_twGateIncome += (int)((float)ticketPrice * (float)attn * 0.44f) / 2;
			_twMerchIncome += (int)((float)attn * 0.55 * f._homeTeam.FacilitiesLevel * f._homeTeam._staffController.GetCommercialLevel());
			_neutralGateReciptsCollected++;
		}
		// A type 0 away fixture adds 0 here, because no price was set.
		_seasonTotalTicketPrice += ticketPrice;
	}
	
	/// <summary>
	/// Development spending counts against the transfer budget through GetRemainingTransferBudget.
	/// </summary>
	public void SpendDevFunds(int amount) {
		_twDevCosts += amount;
	} 

	public void AddMatchReward() {
		
	}

	/// <summary>
	/// Annual amount, replacing any earlier value.
	/// </summary>
	public void SetSupplementaryPayment(int amount) {
		_supplementaryMoney = amount;
	}
	
	/// <summary>
	/// Annual commercial income per fan, spread over 52 weeks: fanbase 40,000, tier 2, facilities 3
	/// and commercial level 2 give 20,000 × 9 × 2 / 52 = 6,923.
	/// </summary>
	public int GetWeeklyCommercialIncome(){
		return (int)(((float)_parentClub.Fanbase / (float)_parentClub.Tier) * (_parentClub.FacilitiesLevel * 3f) * (_parentClub._staffController.GetCommercialLevel()) / 52f);
	}

	/// <summary>
	/// Order matters: income lw values are set first because operating costs read
	/// GetLastWeekIncome; tw values are zeroed only after being copied; Balance changes last, from
	/// the completed lw figures.
	/// </summary>
	public void UpdateWeeklyFinances() {
		
		_lwCommercialIncome = GetWeeklyCommercialIncome();
		_lwTVIncome = (int)(_tvMoney / 52f);
		
		// The user's club earns its contracted slot revenue, while other clubs use the formula's
		// base amount and hold no contracts.
		if(_parentClub == GameManager.Instance.GetMyClub()) {
			_lwSponsorshipIncome = GetSponsorshipRevenue(SponsorshipType.max, false);
		} 
		else {
			_lwSponsorshipIncome =  GetBaseSponsorshipAmount(SponsorshipType.max, false);
		}
		
		_lwGateIncome = _twGateIncome;
		_lwMerchIncome = _twMerchIncome;
		_lwTransferFeesIncome = _twTransferFeesIncome;
		// Adds one fifty-second of the supplementary payment to other income.
		_lwOtherIncome = _twOtherIncome + (int)(_supplementaryMoney / 52f);
		_lwCompetitionIncome = _twCompetitionIncome;
		
		_netCompetitionIncome += _lwCompetitionIncome;
		_netCommercialIncome += _lwCommercialIncome;
		_netTVIncome += _lwTVIncome;
		_netSponsorshipIncome += _lwSponsorshipIncome;
		_netGateIncome += _lwGateIncome;
		_netMerchIncome += _lwMerchIncome;
		_netTransferFeesIncome += _lwTransferFeesIncome;
		_netOtherIncome += _lwOtherIncome;
		// Fixture counts and ticket-price sums roll into season totals for the per-game averages.
		_netHomeGateReciptsCollected += _homeGateReciptsCollected;
		_netAwayGateReciptsCollected += _awayGateReciptsCollected;
		_netNeutralGateReciptsCollected += _neutralGateReciptsCollected;
		_netSeasonTotalTicketPrice += _seasonTotalTicketPrice;
		
		_twCompetitionIncome = 0;
		_twGateIncome = 0;
		_twMerchIncome = 0;
		_twTransferFeesIncome = 0;
		_twOtherIncome = 0;
		_homeGateReciptsCollected = 0;
		_awayGateReciptsCollected = 0;
		_neutralGateReciptsCollected = 0;
		_seasonTotalTicketPrice = 0;
		
		// Fines are subtracted here and cleared at the end of the update.
		_lwWageCosts = GetTotalWageBill(true) - _lwWageFines;
		if(_payHitSeasonTargetBonus){
			if(DataManager.Instance.CurrentUser.hittingTargetBonus != 0f){
				// The bonus is the annual wage bill times the user's bonus fraction, charged in a
				// single week: a weekly bill of 100,000 with 0.1 adds 520,000.
				_lwWageCosts += (int)(GetTotalWageBill(true) * 52f * DataManager.Instance.CurrentUser.hittingTargetBonus);
			}
			_payHitSeasonTargetBonus = false;
		}

		// Basically represents some staff overhead costs that scales on your inital wage budget.
		int lowerLimit = (WageBudget / 52 / 10);
		// The weekly base budget is 1/5 plus the remaining weekly budget clamped to ±1/10 of the
		// weekly base. With WageBudget 5,200,000 this is 20,000 ± up to 10,000, so the result
		// stays between 10,000 and 30,000.
		_lwOtherWageCosts = (WageBudget / 52 / 5) + Mathf.Clamp(GetRemainingWageBudget(true), -lowerLimit, lowerLimit);
		// Scales based on your overall income.
		int baseOpCosts = 2 + (FinancialHealth * 4);
		_lwOperatingCosts = GetLastWeekIncome() / baseOpCosts;

		int activeCap = _parentClub.GetCapacity(false);
		// Capacity × stadium tier × 20 per year, divided by 52 and scaled by fan demand over
		// capacity capped at 1: a 30,000 capacity at tier 2 costs at most 23,076 a week.
		_lwStadCosts = (int)((activeCap * _parentClub.GetStadiumTier() * 20) / 52f * Mathf.Min(1f, _parentClub.Fanbase * _parentClub.FanDesire / activeCap));

		// 20% of capacity times facilities level: 30,000 at level 3 gives 18,000.
		_lwCommercialCosts = (int)((activeCap * 0.2f) * _parentClub.FacilitiesLevel);

		// One cost unit per 500 fans for training and per 250 fans for the academy, times level +
		// 2: a fanbase of 40,000 at training level 3 gives 80 × 5 = 400.
		_lwTrainingCosts = ((_parentClub.Fanbase / 500) * (_parentClub.TrainingLevel + 2));
		_lwAcademyCosts = ((_parentClub.Fanbase / 250) * (_parentClub.YouthLevel + 2));

		// Event-driven costs move from tw to lw here, mirroring the income handling above.
		_lwAgentCosts = _twAgentCosts;
		_lwTransferCosts = _twTransferCosts;
		_lwDevCosts = _twDevCosts;

		_netAgentCosts += _lwAgentCosts;
		_netTransferCosts += _lwTransferCosts;
		_netDevCosts += _lwDevCosts;
		_netWageCosts += _lwWageCosts;
		_netOtherWageCosts += _lwOtherWageCosts;
		_netOperatingCosts += _lwOperatingCosts;
		_netStadCosts += _lwStadCosts;
		_netCommercialCosts += _lwCommercialCosts;
		_netTrainingCosts += _lwTrainingCosts;
		_netAcademyCosts += _lwAcademyCosts;

		_twAgentCosts = 0;
		_twTransferCosts = 0;
		_twDevCosts = 0;
		_lwWageFines = 0;

		// This is the only weekly change to Balance; the net can be negative.
		UpdateBalance(GetLastWeekNet());

		if(FinancesUpdated != null) {
			FinancesUpdated();
		}
	}
#endregion

#region Info'er Functions / Return Summary Int
	/// <summary>
	/// Clamped to ±999,999,999 after adding.
	/// </summary>
	public void UpdateBalance(int amount) {
		Balance += amount;
		// Just to prevent huge overflows.
		Balance = Mathf.Clamp(Balance, -999999999, 999999999);
	}

	/// <summary>
	/// Season-to-date figures, since the net totals reset in CalculateBudgets.
	/// </summary>
	public int GetAnnualNet() {
		return GetAnnualIncome() - GetAnnualOutgoings();
	}

	public int GetAnnualOutgoings() {
		return _netAgentCosts + _netTransferCosts + _netDevCosts  + _netWageCosts + _netOtherWageCosts + _netOperatingCosts + _netStadCosts + _netCommercialCosts + _netTrainingCosts + _netAcademyCosts;
	}

	public int GetAnnualIncome() {
		return _netCompetitionIncome + _netCommercialIncome + _netMerchIncome + _netSponsorshipIncome + _netTVIncome + _netGateIncome + _netTransferFeesIncome + _netOtherIncome;
	}

	public int GetLastWeekNet() {
		return GetLastWeekIncome() - GetLastWeekOutgoings();
	}

	public int GetLastWeekOutgoings() {
		return _lwAgentCosts + _lwTransferCosts + _lwDevCosts + _lwWageCosts + _lwOtherWageCosts + _lwOperatingCosts + _lwStadCosts + _lwCommercialCosts + _lwTrainingCosts + _lwAcademyCosts;
	}

	public int GetLastWeekIncome() {
		return _lwCompetitionIncome + _lwCommercialIncome + _lwMerchIncome + _lwSponsorshipIncome + _lwTVIncome + _lwGateIncome + _lwTransferFeesIncome + _lwOtherIncome;
	}

	public float GetGateReceiptsPerGame(){
		// Returns 0 when no fixtures have been counted, rather than dividing by zero.
		if((_netHomeGateReciptsCollected + _netAwayGateReciptsCollected + _netNeutralGateReciptsCollected) == 0) return 0;
		return _netGateIncome / (float)(_netHomeGateReciptsCollected + _netAwayGateReciptsCollected + _netNeutralGateReciptsCollected);
	}

	public float GetMerchRevenuePerGame(){
		if((_netHomeGateReciptsCollected + _netAwayGateReciptsCollected + _netNeutralGateReciptsCollected) == 0) return 0;
		return _netMerchIncome / (float)(_netHomeGateReciptsCollected + _netAwayGateReciptsCollected + _netNeutralGateReciptsCollected);
	}

	public float GetAverageTicketPrice(){
		if((_netHomeGateReciptsCollected + _netAwayGateReciptsCollected + _netNeutralGateReciptsCollected) == 0) return 0;
		return _netSeasonTotalTicketPrice / (float)(_netHomeGateReciptsCollected + _netAwayGateReciptsCollected + _netNeutralGateReciptsCollected);
	}

#endregion

#region Board Wide Budget Adjustment Functions
	/// <summary>
	/// The percent is a multiplier on the base WageBudget: 1.25 adds 25% of the base to
	/// _netWageChanges. Repeated calls add again from the same base and do not compound.
	/// </summary>
	public void AdjustWageBudget(float percent) {
		_netWageChanges += (int)(WageBudget * (percent - 1f));
	}

	public void AdjustTransferBudget(float percent) {
		// Multiplies the stored budget, so repeated calls compound.
		TransferBudget = (int)(TransferBudget * percent);
	}

	public void TransferToWageBudget(int amount, bool ignoreBudgetLimit = false) {
		// The move needs the amount strictly below the remaining budget after withheld funds,
		// unless the limit is ignored; otherwise nothing happens and no result is returned.
		if(ignoreBudgetLimit || amount < GetRemainingTransferBudget(true)) {
			TransferBudget -= amount;
			_netWageChanges += amount;
		}
	}

	/// <summary>
	/// No limit is checked, so _netWageChanges can go negative.
	/// </summary>
	public void WageToTransferBudget(int amount) {
		_netWageChanges -= amount;
		TransferBudget += amount;
	}
#endregion

#region Force Reset Variables (Budgets etc).
	/// <summary>
	/// Order matters: last year's figures are captured before the zeroing; then the modifiers and
	/// TV money are rebuilt before the budgets, because GetWageBudget and GetTransferBudget read
	/// _tvMoney, _supplementaryMoney and FinancialHealth. Balance carries over unchanged.
	/// </summary>
	public void CalculateBudgets() {
		
		// Last season's TV money is captured before GetTVMoney replaces it below.
		_lastYearsTVRevenue = (int)_tvMoney;
		// Annual value of the current contracts, taken before any slot changes.
		_lastYearsSponsorshipRevenue = GetSponsorshipRevenue(SponsorshipType.max, true);
		
		_lastYearsGateRecipts = _netGateIncome;
		_lastYearsMerchandiseRevenue = _netMerchIncome;
		_lastYearsCommercialSalesRevenue = _netCommercialIncome;
		_lastYearsCompetitionIncome = _netCompetitionIncome;

		_lwCompetitionIncome = 0;
		_lwCommercialIncome = 0;
		_lwMerchIncome = 0;
		_lwSponsorshipIncome = 0;
		_lwTVIncome = 0;
		_lwGateIncome = 0;
		_lwTransferFeesIncome = 0;
		_lwOtherIncome = 0;
		
		_twMerchIncome = 0;
		_twGateIncome = 0;
		_twCompetitionIncome = 0;
		_twTransferFeesIncome = 0;
		_twOtherIncome = 0;
		
		_netCompetitionIncome = 0;
		_netCommercialIncome = 0;
		_netMerchIncome = 0;
		_netSponsorshipIncome = 0;
		_netTVIncome = 0;
		_netGateIncome = 0;
		_netTransferFeesIncome = 0;
		_netOtherIncome = 0;
		
		_lwDevCosts = 0;
		_lwAgentCosts = 0;
		_lwTransferCosts = 0;
		_lwWageCosts = 0;
		_lwOtherWageCosts = 0;
		_lwOperatingCosts = 0;
		_lwStadCosts = 0;
		_lwCommercialCosts = 0;
		_lwTrainingCosts = 0;
		_lwAcademyCosts = 0;
		
		_twDevCosts = 0;
		_twAgentCosts = 0;
		_twTransferCosts = 0;
		
		_netAgentCosts = 0;
		_netDevCosts = 0;
		_netTransferCosts = 0;
		_netWageCosts = 0;
		_netOtherWageCosts = 0;
		_netOperatingCosts = 0;
		_netStadCosts = 0;
		_netCommercialCosts = 0;
		_netTrainingCosts = 0;
		_netAcademyCosts = 0;

		_homeGateReciptsCollected = 0;
		_awayGateReciptsCollected = 0;
		_neutralGateReciptsCollected = 0;
		_seasonTotalTicketPrice = 0;
		_netHomeGateReciptsCollected = 0;
		_netAwayGateReciptsCollected = 0;
		_netNeutralGateReciptsCollected = 0;
		_netSeasonTotalTicketPrice = 0;
			
		_witheldTransfer = 0;
		
		if(_supplementaryMoney > 0) {
			// Reduced by 15,000,000 a season and floored at 0: 20,000,000 becomes 5,000,000, and
			// 10,000,000 becomes 0.
			_supplementaryMoney -= (150 * 100000);
		}
		if(_supplementaryMoney < 0) {
			_supplementaryMoney = 0;
		}

		float expectationsMod = GetExpectationsModifier(_parentClub.GetExpectedFinish());
		_tvMoney = GetTVMoney();
		
		WageBudget = GetWageBudget(expectationsMod);
		TransferBudget = GetTransferBudget(expectationsMod);
		InitialTransferBudget = TransferBudget;
	}

	public static int GetBoardRecommendWageForStaff(Staff staff) {
		Club playerClub = GameManager.Instance.GetMyClub();
		// Uses the user's club: WageBudget × (6% + 0.25% per rating point above the club rating) /
		// 52 × position modifier. Example: 5,200,000 with a 10-point gap gives 8.5%, which is
		// 442,000 / 52 = 8,500 before the modifier.
		int initialOffer = (int)((playerClub._financeController.WageBudget * (0.06f + ((staff.Rating - playerClub.GetClubRating()) * 0.0025f))) / 52 * Staff.GetWageModifier(staff.Position));
		return initialOffer;
	}
	
	/// <summary>
	/// Per-fan wage multiplier by tier; tiers outside 1-6 return 0, which leaves only the TV and
	/// supplementary share in GetWageBudget.
	/// </summary>
	public static float GetWageModifier(int tier) {
		// Scale this value.
		switch(tier) {
		case 1:
			return 0.7f;
		case 2:
			return 0.2f;
		case 3:
			return 0.15f;
		case 4:
			return 0.12f;
		case 5:
			return 0.10f;
		case 6:
			return 0.09f;
		default:
			return 0f;
		}
	}

	/// <summary>
	/// Per-fan multiplier applied to the league's total fanbase in GetTVMoney; unknown tiers return
	/// 0.
	/// </summary>
	public static float GetTVModifier(int tier) {
		switch(tier) {
		case 1:
			return 1.5f;
		case 2:
			return 0.13f;
		case 3:
			return 0.12f;
		case 4:
			return 0.08f;
		case 5:
			return 0.08f;
		case 6:
			return 0.08f;
		default:
			return 0;
		}
	}

	/// <summary>
	/// Per-fan transfer multiplier; every tier below 2 uses 1.
	/// </summary>
	public static float GetTransferModifier(int tier) {
		switch(tier) {
		case 1:
			return 12f;
		case 2:
			return 1.8f;
		default:
			return 1;
		}
	}

	public static float GetExpectationsModifier(ExpectedFinish ef) {
		// Promotion and Relegation share the top multiplier; values not listed return 1.
		switch (ef) {
			// Expectations Modifier impacts how much money the club has to spend if it meets, exceeds, or doesn't meet expectations.

			case ExpectedFinish.Promotion:
			case ExpectedFinish.Relegation:
				return(1.25f);
			case ExpectedFinish.Playoffs:
			case ExpectedFinish.TopFour:
				return(1.2f);
			case ExpectedFinish.UpperMid:
			case ExpectedFinish.QualifyEuropa:
				return(1.15f);
			case ExpectedFinish.MidTable:
				return(1.1f);
			case ExpectedFinish.LowerMid:
				return(1.05f);
			default:
				return(1f);
		}
	}

	/// <summary>
	/// Callers in this class pass FinancialHealth as the tier. Development, and any health outside
	/// 1-5 (including 0), fall through to 1.
	/// </summary>
	public static float GetFinancialHealthModifier(FinancialHealthMod type, int tier) {
		switch (type) {
			case FinancialHealthMod.Wage:
				switch (tier) {
					case 1:
						return(1.2f);
					case 2:
						return (1.1f);
					case 3:
						return(1f);
					case 4:
						return (0.9f);
					case 5:
						return(0.75f);
				}
				break;
			case FinancialHealthMod.Transfer:
				switch (tier) {
					case 1:
						return(1.5f);
					case 2:
						return (1.2f);
					case 3:
						return(1f);
					case 4:
						return (0.25f);
					case 5:
						return(0.1f);
				}
				break;
			case FinancialHealthMod.TransferReinvest:
				switch (tier) {
					case 1:
						return(1f);
					case 2:
						return (0.75f);
					case 3:
						return(0.5f);
					case 4:
						return (0.25f);
					case 5:
						return(0f);
				}
				break;
		}
		return 1f;
	}

#endregion

#region Basic Management Getters
	public string GetFinancialHealthString() {
		// Returns null when FinancialHealth is outside 1-5, including before the first adjustment.
		switch (FinancialHealth) {
			case 1:
				return(ScriptLocalization.HealthVerygood);
			case 2:
				return (ScriptLocalization.HealthGood);
			case 3:
				return(ScriptLocalization.HealthOkay);
			case 4:
				return (ScriptLocalization.HealthWeak);
			case 5:
				return(ScriptLocalization.HealthVeryPoor);
		}
		return null;
	}

	public enum InvestmentType {
		Billionaire,
		Global,
		Local,
		Supporters,
		Celebrity,
	};

	/// <summary>
	/// Investment sizes come from InitialTransferBudget, divided before multiplying, so a budget of
	/// 10,000,001 at tier 1 gives 7,500,000.
	/// </summary>
	public void ClubInvestment(InvestmentType type) {

		int funds = 0;
		switch (type) {
			case InvestmentType.Billionaire:
				switch (_parentClub.Tier) {
					case 1:
						funds = InitialTransferBudget / 4 * 3;
						break;
					case 2:
						funds = InitialTransferBudget / 4 * 5;
						break;
					default:
						funds = InitialTransferBudget * 2;
						break;
				}
			
				// Worked out before AdjustWageBudget; that call changes only _netWageChanges, so
				// WageBudget is the same either way.
				int sponsorshipIncrease = (int)(WageBudget * 0.25f);

				// Billionaire money goes to both Balance and TransferBudget; the wage budget rises
				// by 25% of its base, and a further 25% of the base is added to Balance.
				UpdateBalance(funds);
				TransferBudget += funds;
				AdjustWageBudget(1.25f);
				UpdateBalance(sponsorshipIncrease);

				if(_parentClub == GameManager.Instance.GetMyClub()) {
					PanelManager.Instance.ShowTickerTapeMessage(_parentClub, TickerTapeEntry.TickerTapePanelType.BillionaireInvestment, null, ScriptLocalization.ButtonOkay, 1, sponsorshipIncrease + funds, sponsorshipIncrease / 52, funds);
				}

				// Counted on the current user whichever club receives the investment.
				DataManager.Instance.CurrentUser.BillionaireInvestmentsThisSeason++;
				break;
			case InvestmentType.Global:
				switch (_parentClub.Tier) {
					case 1:
						funds = InitialTransferBudget / 8 * 3;
						break;
					case 2:
						funds = InitialTransferBudget / 8 * 5;
						break;
					default:
						funds = InitialTransferBudget;
						break;
				}
				UpdateBalance(funds);
				TransferBudget += funds;
				PanelManager.Instance.ShowTickerTapeMessage(_parentClub, TickerTapeEntry.TickerTapePanelType.GlobalLocalInvestment, null, ScriptLocalization.ButtonOkay, 1, funds);
				break;
			case InvestmentType.Local:
				switch (_parentClub.Tier) {
					case 1:
						funds = InitialTransferBudget / 16 * 3;
						break;
					case 2:
						funds = InitialTransferBudget / 16 * 5;
						break;
					default:
						funds = InitialTransferBudget / 2;
						break;
				}
				UpdateBalance(funds);
				TransferBudget += funds;
				PanelManager.Instance.ShowTickerTapeMessage(_parentClub, TickerTapeEntry.TickerTapePanelType.GlobalLocalInvestment, null, ScriptLocalization.ButtonOkay, 1, funds);
				break;
			case InvestmentType.Supporters:
				// Supporters and Celebrity raise only the wage budget and Balance, by 25% and 15%
				// of the base respectively.
				int sponIncrease = (int)(WageBudget * 0.25f);
				AdjustWageBudget(1.25f);
				UpdateBalance(sponIncrease);
				PanelManager.Instance.ShowTickerTapeMessage(_parentClub, TickerTapeEntry.TickerTapePanelType.SupportersCelebInvestment, null, ScriptLocalization.ButtonOkay, 1, sponIncrease, sponIncrease / 52);
				break;
			case InvestmentType.Celebrity:
				int celebIncrease = (int)(WageBudget * 0.15f);
				AdjustWageBudget(1.15f);
				UpdateBalance(celebIncrease);
				PanelManager.Instance.ShowTickerTapeMessage(_parentClub, TickerTapeEntry.TickerTapePanelType.SupportersCelebInvestment, null, ScriptLocalization.ButtonOkay, 1, celebIncrease, celebIncrease / 52);
				break;
		}

		// Morale and contract effects apply only when the investing club is the user's.
		if(_parentClub == GameManager.Instance.GetMyClub()) {
			MoraleManager.IncreaseMoraleAfterInvestment(type);
			DataManager.Instance.CurrentUser.ExtendContractAfterInvestment(type);
		}
	}

	/// <summary>
	/// Previews ClubInvestment without applying it: funds use the same tier splits, and wage is the
	/// weekly rise. 208 is 4 × 52, a quarter of the annual base per week, and 347 gives about 15%
	/// per week.
	/// </summary>
	public void GetInvestmentIncrease(InvestmentType type, out int wage, out int funds) {

		wage = 0;
		funds = 0;

		switch (type) {
			case InvestmentType.Billionaire:
				switch (_parentClub.Tier) {
					case 1:
						funds = InitialTransferBudget / 4 * 3;
						break;
					case 2:
						funds = InitialTransferBudget / 4 * 5;
						break;
					default:
						funds = InitialTransferBudget * 2;
						break;
				}
				wage = WageBudget / 208;
				break;
			case InvestmentType.Global:
				switch (_parentClub.Tier) {
					case 1:
						funds = InitialTransferBudget / 8 * 3;
						break;
					case 2:
						funds = InitialTransferBudget / 8 * 5;
						break;
					default:
						funds = InitialTransferBudget;
						break;
				}
				break;
			case InvestmentType.Local:
				switch (_parentClub.Tier) {
					case 1:
						funds = InitialTransferBudget / 16 * 3;
						break;
					case 2:
						funds = InitialTransferBudget / 16 * 5;
						break;
					default:
						funds = InitialTransferBudget / 2;
						break;
				}
				break;
			case InvestmentType.Supporters:
				wage = WageBudget / 208;
				break;
			case InvestmentType.Celebrity:
				wage = WageBudget / 347;
				break;
		}

		// Both outputs are rounded for display after the switch.
		wage = (int)Utils.RoundToSignificantFigure(wage);
		funds = (int)Utils.RoundToSignificantFigure(funds);

	}

	/// <summary>
	/// Development has no case in GetFinancialHealthModifier and so yields 1.
	/// </summary>
	public enum FinancialHealthMod {
		Wage,
		Transfer,
		TransferReinvest,
		Development
	};
#endregion
	
#region sponsorship related code
	public void UpdateSponsorship(SponsorshipType type, int sponsor, int expiryYear, int revenue) {
		// The slot index is the enum value; max must not be passed here.
		sponsorshipIds[(int)type] = sponsor;
		sponsorshipExpiryYears[(int)type] = expiryYear;
		sponsorshipRevenueWeekly[(int)type] = revenue;
		// Pointing the serialized properties at the working arrays makes the next save reflect the
		// change.
		_sponsorshipIds = sponsorshipIds;
		_sponsorshipExpiryYears = sponsorshipExpiryYears;
		_sponsorshipRevenueWeekly = sponsorshipRevenueWeekly;
	}

	public int GetSponsor(SponsorshipType type) {
		return sponsorshipIds[(int)type];
	}

	public DateTime GetSponsorExpiry(SponsorshipType type) {
		// A contract expires on 30 June of its stored year.
		DateTime dt = new DateTime(sponsorshipExpiryYears[(int)type], 6, 30);
		return dt;
	}

	public int GetSponsorshipRevenue(SponsorshipType type, bool annual) {
		int sponsorshipAmount = 0;
		// max sums all five slots; any other type reads its single slot. Annual multiplies by 52.
		if(type == SponsorshipType.max) {
			// Total.
			for(int i = 0; i < sponsorshipRevenueWeekly.Length; i++) {
				sponsorshipAmount += sponsorshipRevenueWeekly[i];
			}
		} 
		else {
			sponsorshipAmount = sponsorshipRevenueWeekly[(int)type];
		}

		if (annual) {
			return sponsorshipAmount * 52;
		} 
		return sponsorshipAmount;
	}

	/// <summary>
	/// Deals expiry years from a pool without repeats: before June, three slots expire this year
	/// and two next year; otherwise four expire next year and one the year after.
	/// </summary>
	public void SetSponsorsForNewManager() {
		
		int year = DateManager.GetDate().Year;
		int[] years;
		if (DateManager.GetDate().Month < 6) {
			years = new int[] { year, year, year, year + 1, year + 1 };
		}
		else {
			years = new int[] { year + 1, year + 1, year + 1, year + 1, year + 2 };
		}
		for (int i = 0; i < sponsorshipIds.Length; i++) {
			// The range excludes its top, and i entries are already used, so rndId picks among the
			// remaining unused years; the inner loop skips used (-1) entries until it reaches the
			// rndId-th unused one, then marks it used.
			int rndId = UnityEngine.Random.Range(0, years.Length - i);
			int loopId = 0;
			for (int j = 0; j < years.Length; j++) {
				if (years[j] != -1) {
					if (rndId == loopId) {
						UpdateSponsorship((SponsorshipType)i, SponsorshipManager.GenerateRandomSponsor(_parentClub, (SponsorshipType)i), years[j], GetBaseSponsorshipAmount((SponsorshipType)i, false));
						years[j] = -1;
						break;
					}
					loopId++;
				}
			}
		}
	}

	public int GetBaseSponsorshipAmount(SponsorshipType type, bool annual) {
		// Higher Revenue from stadium / Fanbase location (aka metro area), poor local economy leads to less sponsersip because it's a fiercely competitive market.
		float mod = (int)((float)_parentClub.Fanbase / 100 + ((float)_parentClub.Fanbase / (float)_parentClub.Tier * _parentClub._staffController.GetCommercialLevel() / ((_parentClub.Tier - 0.5f) * 7f) / _parentClub.Tier) * (_parentClub.GetStadiumTier() / 2f));
		if (annual) {
			mod *= 52;
		}

		// Slot shares are 15%, 55%, 12%, 10% and 8%, adding up to the max total: a kit share of
		// 23,257 × 0.15 = 3,488.6 rounds to 3,500.
		switch(type) {
		case SponsorshipType.Kit:
			return RoundSponsorship(mod * 0.15f);
		case SponsorshipType.ShirtS:
			return RoundSponsorship(mod * 0.55f);
		case SponsorshipType.Partner1:
			return RoundSponsorship(mod * 0.12f);
		case SponsorshipType.Partner2:
			return RoundSponsorship(mod * 0.10f);
		case SponsorshipType.Partner3:
			return RoundSponsorship(mod * 0.08f);
		case SponsorshipType.max:
		default:
			return RoundSponsorship(mod * 1f);
		}
	}

	/// <summary>
	/// Rounds to steps of 10 below 200, of 50 below 1,000 and of 100 above: 187 gives 190, 730
	/// gives 750, and 3,488 gives 3,500.
	/// </summary>
	private int RoundSponsorship(float sponsorship) {
		if (sponsorship < 200) {
			sponsorship = Mathf.Round(sponsorship / 10) * 10;
			return (int)sponsorship;
		}
		if (sponsorship < 1000) {
			sponsorship = Mathf.Round(sponsorship / 50) * 50;
			return (int)sponsorship;
		}
		sponsorship = Mathf.Round(sponsorship / 100) * 100;
		return (int)sponsorship;
	}

	/// <summary>
	/// Looks at slots that hold a sponsor and a non-negative expiry year; only days exactly 7
	/// before expiry and the expiry day itself trigger anything.
	/// </summary>
	public void CheckSponsorshipRenewals() {

		for (int i = 0; i < 5; i++) {

			int sponsor = GetSponsor((SponsorshipType)i);
			if (sponsor != -1) {

				DateTime expiry;
				if (sponsorshipExpiryYears[i] >= 0) {
					expiry = GetSponsorExpiry((SponsorshipType)i);
				} 
				else {
					continue;
				}

				Staff commercialManager = _parentClub.GetStaffMember(StaffType.CommercialManager);
				string staffName;
				if (commercialManager != null) {
					staffName = commercialManager.Name;
				}
				else {
					staffName = ScriptLocalization.Commercial_Manager;
				}

				int diff = (expiry - DateManager.GetDate()).Days;
				if (diff > 0) {
					int timeLimit = 7;
					if (timeLimit == diff) {
						int sponsAmount = GetBaseSponsorshipAmount((SponsorshipType)i, true);
						// A current rank number more than 6 above the expected rank means no
						// renewal; any gap above expected offers 80% of current revenue, and
						// otherwise 110%, rounded.
						if (_parentClub.GetCurrentRank() > _parentClub.ExpectedRank + 6) {
							MailManager.AddMail(Mail.MailType.SponsorNoRenewal, staffName, 7, 0, -1, null, null, _parentClub, i, null, sponsor);
						}
						else if (_parentClub.GetCurrentRank() > _parentClub.ExpectedRank) {
							float sponsorshipAmount = GetSponsorshipRevenue((SponsorshipType)i, false) * 0.8f; //Decrease sponsorship amount if team not doing well.
							sponsorshipAmount = RoundSponsorship(sponsorshipAmount);
							MailManager.AddMail(Mail.MailType.SponsorRenewal, staffName, 2, 0, 0, null, null, _parentClub, i, null, (int)sponsorshipAmount, UnityEngine.Random.Range(1, 3));
						} else {
							float sponsorshipAmount = GetSponsorshipRevenue((SponsorshipType)i, false) * 1.1f; //Increase sponsorship amount if team doing well.
							sponsorshipAmount = RoundSponsorship(sponsorshipAmount);
							MailManager.AddMail(Mail.MailType.SponsorRenewal, staffName, 2, 0, 0, null, null, _parentClub, i, null, (int)sponsorshipAmount, UnityEngine.Random.Range(1, 3));
						}
					}
				} else if (diff == 0) {
					// On expiry the slot is emptied with revenue 0, so later checks skip it. Then
					// the board's 120% expectation is mailed and new offers are generated.
					UpdateSponsorship((SponsorshipType)i, -1, DateManager.GetDate().Year, 0);
					MailManager.AddMail(Mail.MailType.SponsorshipExpired, staffName, 7, 0, -1, null, null, _parentClub, i, null, sponsor);
					MailManager.AddMail(Mail.MailType.BoardSponsorExpectations, string.Format(ScriptLocalization.The_Board), 7, 3, -2, null, null, _parentClub, i, null, GetBoardSponsorshipExpectations((SponsorshipType)i, true));
					GenerateNewSponsorshipOffers((SponsorshipType)i);
				}
			}
		}
	}

	private void GenerateNewSponsorshipOffers(SponsorshipType type) {
		int numOffers;
		
		Staff commercialManager = _parentClub.GetStaffMember(StaffType.CommercialManager);
		if (commercialManager != null) {
			// The range excludes its top, so a rating of 85 or more gives 5-7 offers and below 55
			// gives 2-4. Without a commercial manager, no offers are made.
			if (commercialManager.Rating >= 85) {
				numOffers = UnityEngine.Random.Range(5, 8);
			} else if (commercialManager.Rating >= 70) {
				numOffers = UnityEngine.Random.Range(4, 7);
			} else if (commercialManager.Rating >= 55) {
				numOffers = UnityEngine.Random.Range(3, 6);
			} else {
				numOffers = UnityEngine.Random.Range(2, 5);
			}
			
			int startSpons = SponsorshipManager.GenerateRandomSponsor(_parentClub, type);
			CreateSponsorOffer(type, startSpons, numOffers, false, 5);
		}
	}

	public float GetBoardExpectations(SponsorshipType type){
		float baseBidAmount = GetBaseAmountForNewContract(type);
		// The board expects 115% of the base bid.
		return baseBidAmount * 1.15f;
	}
	
	public int GetBaseAmountForNewContract(SponsorshipType type) {
		Staff commercialManager = _parentClub.GetStaffMember(StaffType.CommercialManager);
		float baseSponsorship = GetBaseSponsorshipAmount(type, false);
		// The rating gap is multiplied by 5, clamped to ±25, then added to 90%, so the multiplier
		// runs from 0.65 to 1.15. A gap of +3 gives 1.05, and a base of 3,500 becomes 3,675.
		float mod = commercialManager.Rating - _parentClub.GetClubRating();
		mod *= 5;
		mod = Mathf.Clamp(mod, -25f, 25f);
		mod += 90;
		mod /= 100;
		float baseBidAmount = baseSponsorship * mod;
		return (int)baseBidAmount;
	}
	
	public void CreateSponsorOffer(SponsorshipType type, int startSponsor, int numOffers, bool finalOffer, int mailDelay) {
		// Offers are made only for the user's club.
		if(GameManager.Instance.GetMyClub() == null || GameManager.Instance.GetMyClub() != _parentClub) {
			return;
		}

		Staff commercialManager = _parentClub.GetStaffMember(StaffType.CommercialManager);
		float baseBidAmount = GetBaseAmountForNewContract(type);
		// The offer is the base plus 0-30%, rounded; only variance of about 15% or more can reach
		// the board expectation.
		float variance = UnityEngine.Random.Range(0, 0.30f);
		float offer = baseBidAmount + baseBidAmount * variance;
		offer = RoundSponsorship(offer);

		Debug.Log("basebidamount = " + baseBidAmount + ", offer = " + offer);

		// Final Offer
		if(finalOffer) {
			// A final offer is signed at once at the rounded base, expiring next year, and is not
			// compared with expectations.
			offer = RoundSponsorship(baseBidAmount);
			_parentClub._financeController.UpdateSponsorship(type, startSponsor, DateManager.GetDate().Year + 1, (int)offer);
			MailManager.AddMail(Mail.MailType.SponsorOfferFinal, commercialManager.Name, 2, mailDelay, -1, null, null, _parentClub, (int)type, null, startSponsor, (int)offer, 1);
		} else if (offer >= GetBoardExpectations(type)) {
			MailManager.AddMail(Mail.MailType.SponsorOfferGood, commercialManager.Name, 2, mailDelay, 0, null, null, _parentClub, (int)type, null, startSponsor, (int)offer, UnityEngine.Random.Range(1, 3), numOffers);
		} else {
			MailManager.AddMail(Mail.MailType.SponsorOfferNotGood, commercialManager.Name, 2, mailDelay, 0, null, null, _parentClub, (int)type, null, startSponsor, (int)offer, UnityEngine.Random.Range(1, 3), numOffers);
		}
	}
	
	public int GetBoardSponsorshipExpectations(SponsorshipType type, bool annual) {
		float sponsModifer = GetBaseSponsorshipAmount(type, annual);
		// 120% of the base amount, rounded in the same bands.
		sponsModifer *= 1.2f;
		return RoundSponsorship(sponsModifer);
	}

#endregion

#region Board Pressure Business
	
	public void AcceptEmergencyWageBudgetIncreaseRequest(float emergencyAmount) {
		// Ignores the remaining-budget limit, so the transfer budget can go negative.
		TransferToWageBudget((int)emergencyAmount, true);
	}

	public bool CanAffordWageBudgetIncrease() {
		int wageBudget;
		int transferBudget;
		// Runs the full calculation and keeps only the yes/no result.
		return GetNewBudgetsIfWageIncreaseRequestAccepted(out wageBudget, out transferBudget);
	}

	public void AcceptWageBudgetIncreaseRequest() {
		int wageBudget;
		int transferBudget;
		GetNewBudgetsIfWageIncreaseRequestAccepted(out wageBudget, out transferBudget);
		
		// When the calculation refuses, its output equals the current total, so the difference and
		// the move are 0; the request is counted either way.
		int difference = wageBudget - GetTotalWageBudget();
		TransferToWageBudget(difference, true);
		DataManager.Instance.CurrentUser.NumberWageBudgetRequests++;
	}
	
	public void ForceWageBudgetIncreaseWhenOverBudget() {
		// The weekly deficit times the weeks left: being 5,000 over with 20 weeks left moves
		// 100,000. It returns early when under budget.
		int overSpend = GetRemainingWageBudget(true) * DateManager.GetWeeksUntilEndOfSeason();
		overSpend *= -1;
		if(overSpend < 0) {
			return;
		}
		
		TransferToWageBudget(overSpend, true);
	}
	
	public bool GetNewBudgetsIfWageIncreaseRequestAccepted(out int newWageBudget, out int newTransferBudget) {
		
		float maxWageTransferProportion;
		float minWageTransferProportion;
		float wageBudgetProportion;
		
		// The number of earlier requests sets the proportions; a fourth or later request is
		// refused.
		switch (DataManager.Instance.CurrentUser.NumberWageBudgetRequests) {
			case 0:
				maxWageTransferProportion = 0.5f;
				minWageTransferProportion = 0.05f;
				wageBudgetProportion = 0.12f;
				break;
			case 1:
				maxWageTransferProportion = 0.3f;
				minWageTransferProportion = 0.05f;
				wageBudgetProportion = 0.08f;
				break;
			case 2:
				maxWageTransferProportion = 0.3f;
				minWageTransferProportion = 0.04f;
				wageBudgetProportion = 0.06f;
				break;
			default:
				newWageBudget = GetTotalWageBudget();
				newTransferBudget = TransferBudget;
				return false;
		}
		
		float remainingTransferPot = GetRemainingTransferBudget(true);
		float currentWeeklyWageBudget = GetTotalWageBudget() / 52f;
		
		float weeksUntilEndOfSeason = DateManager.GetWeeksUntilEndOfSeason();
		
		int additionalWages;
		// Spreads a share of the remaining transfer money over the weeks left, then caps it at a
		// fraction of the weekly budget. Example: 10,000,000 remaining, first request (0.5) and 20
		// weeks give 250,000 a week; a weekly budget of 100,000 caps this at 12,000, so 240,000
		// moves.
		float additionalWagesPerWeek = remainingTransferPot * maxWageTransferProportion / weeksUntilEndOfSeason;
		
		minWageTransferProportion *= currentWeeklyWageBudget;
		wageBudgetProportion *= currentWeeklyWageBudget;
		
		if (additionalWagesPerWeek > wageBudgetProportion)
		{
			additionalWages = (int)(wageBudgetProportion * weeksUntilEndOfSeason);
			newWageBudget = GetTotalWageBudget() + additionalWages;
			newTransferBudget = TransferBudget - additionalWages;
			return true;
		}
		else if (additionalWagesPerWeek > minWageTransferProportion)
		{
			additionalWages = (int)(additionalWagesPerWeek * weeksUntilEndOfSeason);
			newWageBudget = GetTotalWageBudget() + additionalWages;
			newTransferBudget = TransferBudget - additionalWages;
			return true;
		}
		else {
			newWageBudget = GetTotalWageBudget();
			newTransferBudget = TransferBudget;
			return false;
		}
	}
	
	public void AcceptAllBudgetIncreaseRequest() {
		
		ExpectedFinish ef = _parentClub.GetExpectedFinish();
		// Clubs expected to be promoted or relegated cannot raise all budgets.
		if (ef == ExpectedFinish.Promotion || ef == ExpectedFinish.Relegation)
		{
			return;
		}
		
		float expMod = GetExpectationsModifier(ef);
		// Keeps any transfer money above the formula amount, then rebuilds both budgets with the
		// modifier raised by 0.05 and adds the surplus back. Example: 12,000,000 against a formula
		// result of 10,000,000 at 1.1 keeps 2,000,000 on top of 10,454,545 at 1.15.
		int originalTransferBudget = TransferBudget - GetTransferBudget(expMod);
		expMod += 0.05f;

		UnityEngine.Debug.Log("Wage Budget going from " + WageBudget + " to " + GetWageBudget(expMod));
		UnityEngine.Debug.Log("Transfer Budget going from " + TransferBudget + " to " + GetTransferBudget(expMod));

		WageBudget = GetWageBudget(expMod);
		TransferBudget = GetTransferBudget(expMod);
		TransferBudget += originalTransferBudget;

		// Accepting also raises the club's expected rank.
		_parentClub.ExpectedRank = _parentClub.GetNextHighestExpectedRank();
	}
	
	public void RequestWageBudgetIncrease() {
		
		Club myClub = GameManager.Instance.GetMyClub();
		if (myClub == null) {
			return;
		}
		
		string boardName = string.Format(ScriptLocalization.The_Board);
		
		bool cantAfford = false;
		// April, May and 1-7 June count as a closed window.
		if ((DateManager.GetDate().Month > 3 && DateManager.GetDate().Month < 6) || (DateManager.GetDate().Month == 6 && DateManager.GetDate().Day < 8))
		{
			cantAfford = true;
		}
		
		if (cantAfford || !myClub._financeController.CanAffordWageBudgetIncrease())
		{
			// With fewer than 19 available players, a forced request is offered anyway, worth 1.5
			// times the average player wage.
			if (myClub._squadController.GetAvailablePlayerCount() < 19)
			{
				//Force them into a WBR with a significant chunk from the transfer budget
				int amount = (int)Utils.RoundToSignificantFigure(myClub._financeController.GetAveragePlayerWageBill() * 1.5f); //more than one player's wage
				int budgetAfterWBR = GetTotalWageBudget() + amount;
				
				MailManager.AddMail(Mail.MailType.WageBudgetIncreaseRequest, boardName, 7, 0, 0, null, null, GameManager.Instance.GetMyClub(), budgetAfterWBR / 52, null, amount, 1);
				DataManager.Instance.CurrentUser.BudgetChangedRequested = DateManager.GetDate().Month;
				DataManager.Instance.CurrentUser.BudgetChangedPreviously = 1;
			}
			else
			{
				MailManager.AddMail(Mail.MailType.BudgetIncreaseRequestRefused, boardName, 7, 0, -1, null, null, GameManager.Instance.GetMyClub());
			}
		}
		else 
		{
			int wageBudget;
			int transferBudget;
			myClub._financeController.GetNewBudgetsIfWageIncreaseRequestAccepted(out wageBudget, out transferBudget);
			
			// The offered amount is the drop in transfer budget that the calculation proposes.
			int amount = myClub._financeController.TransferBudget - transferBudget;
			
			MailManager.AddMail(Mail.MailType.WageBudgetIncreaseRequest, boardName, 7, 0, 0, null, null, GameManager.Instance.GetMyClub(), wageBudget / 52, null, amount);
			DataManager.Instance.CurrentUser.BudgetChangedRequested = DateManager.GetDate().Month;
			DataManager.Instance.CurrentUser.BudgetChangedPreviously = 1;
		}
	}
	
	public void RequestAllBudgetsIncrease() {
		
		string boardName = string.Format(ScriptLocalization.The_Board);
		
		bool cantAfford = false;
		if ((DateManager.GetDate().Month > 3 && DateManager.GetDate().Month < 6) || (DateManager.GetDate().Month == 6 && DateManager.GetDate().Day < 8))
		{
			cantAfford = true;
		}
		
		// A request already recorded this season, a club that cannot increase budgets, or the
		// closed window all lead to refusal.
		if (DataManager.Instance.CurrentUser.BudgetChangedRequested > 0 || !_parentClub._financeController.CanIncreaseBudgets() || cantAfford )
		{
			MailManager.AddMail(Mail.MailType.BudgetIncreaseRequestRefused, boardName, 7, 0, -1, null, null, GameManager.Instance.GetMyClub());
		}
		else
		{
			int wageBudget;
			int transferBudget;
			_parentClub._financeController.GetNewBudgetsIfIncreaseAccepted(out wageBudget, out transferBudget);

			MailManager.AddMail(Mail.MailType.AllBudgetsIncreaseRequest, boardName, 7, 0, 0, null, null, GameManager.Instance.GetMyClub(), wageBudget / 52, null, transferBudget, (int)_parentClub.GetNextHighestExpectedFinish());
			DataManager.Instance.CurrentUser.BudgetChangedRequested = DateManager.GetDate().Month;
			DataManager.Instance.CurrentUser.BudgetChangedPreviously = 1;
		}
	}

	public void RequestBudgetIncreaseForSeating() {
		// Needs ticket demand above 1.5 times capacity (over 30,000 for a 20,000 ground) and a
		// positive Balance; the upgrade cost is then added to the transfer budget.
		if ((_parentClub.GetTicketDemand() > _parentClub.GetCapacity(false) * 1.5f) && Balance > 0) {
			int upgrade;
			int cost;
			if (_parentClub.CanUpgradeSeating(out upgrade, out cost)) {
				cost = (int)Utils.RoundToSignificantFigure(cost);
				TransferBudget += cost;
				MailManager.AddMail(Mail.MailType.FundsIncreaseCapacity, ScriptLocalization.The_Board, 7, 0, -1, null, null, null, cost);
			} else {
				//Deny because you're already full to the brim with seating
				MailManager.AddMail(Mail.MailType.FundsIncreaseCapacityNo, ScriptLocalization.The_Board, 7, 0, -1, null, null, GameManager.Instance.GetMyClub());
			}
		} else {
			//Deny because demand isn't really there
			MailManager.AddMail(Mail.MailType.FundsIncreaseCapacityNo, ScriptLocalization.The_Board, 7, 0, -1, null, null, GameManager.Instance.GetMyClub());
		}
	}
	
	/// <summary>
	/// Same calculation as AcceptAllBudgetIncreaseRequest without applying it; the Promotion and
	/// Relegation check is left to CanIncreaseBudgets.
	/// </summary>
	public void GetNewBudgetsIfIncreaseAccepted(out int newWageBudget, out int newTransferBudget) {
		
		ExpectedFinish ef = _parentClub.GetExpectedFinish();
		float expMod = GetExpectationsModifier(ef);
		int originalTransferBudget = TransferBudget - GetTransferBudget(expMod);
		expMod += 0.05f;

		newWageBudget = GetWageBudget(expMod);
		newTransferBudget = GetTransferBudget(expMod);
		newTransferBudget += originalTransferBudget;
	}

	public bool CanIncreaseBudgets() {

		// Refused at health 5 and for Promotion or Relegation expectations.
		if(FinancialHealth > 4 || _parentClub.GetExpectedFinish() == ExpectedFinish.Promotion || _parentClub.GetExpectedFinish() == ExpectedFinish.Relegation)
		{
			return false;
		}
		return true;
	}
#endregion

#region helper functions.
	private float GetTVMoney() {
		int fanCount = 0;
		List<Club> allClubs;
		// A club whose tier is beyond its country's league count is paid from the lowest league
		// tier's pool.
		if(CompetitionManager.GetLeagueCountForCountry(_parentClub.Country) < _parentClub.Tier) {
			allClubs = DataManager.Instance.Clubs.FindAll(c => c.Tier == CompetitionManager.GetLeagueCountForCountry(_parentClub.Country) && c.Country == _parentClub.Country);
		}
		else {
			allClubs = DataManager.Instance.Clubs.FindAll(c => c.Tier == _parentClub.Tier && c.Country == _parentClub.Country);
		}

		for(int i = 0; i < allClubs.Count; i++) {
			fanCount += allClubs[i].Fanbase;
		}

		// Total fanbase of the league times the tier modifier: 20 clubs of 30,000 in tier 1 give
		// 600,000 × 1.5 = 900,000 a year.
		return fanCount * GetTVModifier(_parentClub.Tier);
	}

	private int GetWageBudget(float expMod) {

		// (fanbase × tier modifier × 52 + 35% of supplementary and TV money) × health modifier ×
		// expectations. Example: 40,000 fans in tier 1 give 1,456,000, plus 315,000 from 900,000
		// TV money, times 1.0 and 1.1, which is 1,948,100.
		return (int)((((_parentClub.Fanbase * GetWageModifier(_parentClub.Tier) * 52) + ((_supplementaryMoney + _tvMoney) * 0.35f)) * GetFinancialHealthModifier(FinancialHealthMod.Wage, FinancialHealth)) * expMod);
	}

	private int GetTransferBudget(float expMod) {
		// (fanbase × transfer modifier + 40% of supplementary and TV money) × health modifier ×
		// expectations. The same club gives (480,000 + 360,000) × 1.0 × 1.1 = 924,000.
		return (int)((_parentClub.Fanbase * GetTransferModifier(_parentClub.Tier) + ((_supplementaryMoney + _tvMoney) * .40f)) * GetFinancialHealthModifier(FinancialHealthMod.Transfer, FinancialHealth) * expMod);
	}

#endregion
}
