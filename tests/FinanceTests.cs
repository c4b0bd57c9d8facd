/*
 * Two test classes that exercise the finance side after Start and, in most tests, taking the first
 * job. They check the weekly net on the Home, Finances and breakdown panels; ticket price limits
 * and fans' confidence; sponsor offers negotiated through mail and the Sponsorship panel; the
 * board's funds talk on the ticker tape; stadium construction; coin purchases, investments, and
 * coin packs through UnityPurchasing; and a job that finishes after the user resigns. Coins are
 * usually credited at exactly an item's base price, so a balance of zero afterwards shows the full
 * price was charged.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>Finances, construction and the store, from the start with the first vacancy taken.</summary>
public class FinanceTests : GameTest
{
    /// <summary>
    /// The current user, whose coins, confidence values and contract the tests read and change.
    /// </summary>
    static User Me => DataManager.Instance.CurrentUser;
    /// <summary>
    /// Formats money the same way the panels do, so text matches exactly.
    /// </summary>
    static string Money(int amount) => Utils.GetFormattedCurrency(amount);
    /// <summary>
    /// True if any mail in the list from GetMail(false) has the given type.
    /// </summary>
    static bool HasMail(Mail.MailType type) => MailManager.GetMail(false).Any(m => m._mailType == type);

    // Continue pressed day by day for a week (one weekly process day), then the advance stops.
    static void PlayAWeek()
    {
        // The loop runs on the date rather than a count of Continue calls.
        DateTime end = DateManager.GetDate().AddDays(7);
        while (DateManager.GetDate() < end) GameManager.Instance.Continue();
        GameManager.Instance.HaltAdvance();
    }

    [Fact]
    public void FinancePanelsMoveByTheWeeksNet()
    {
        Start();
        TakeFirstJob();
        // Read before the week is played, because it is the expected opening balance.
        int balance = MyClub._financeController.Balance;
        Assert.Contains("_balanceText: " + Money(balance), Commands.Show("Home"));

        PlayAWeek();
        int net = MyClub._financeController.GetLastWeekNet();
        // A non-zero net makes balance + net differ from balance, so the checks below can tell
        // whether the panels were updated.
        Assert.NotEqual(0, net);
        Assert.Contains("_balanceText: " + Money(balance + net), Commands.Show("Home"));
        Do("call Finances BringIn false");
        Assert.Contains("balanceText: " + Money(balance + net), Commands.Show("Finances"));
        Assert.Contains("netText: " + Money(net), Commands.Show("Finances"));
        Do("call \"Financial Breakdown\" BringIn false");
        string breakdown = Commands.Show("Financial Breakdown");
        Assert.Contains("_openingBalanceText: " + Money(balance), breakdown);
        Assert.Contains("_lwNetText: " + Money(net), breakdown);
        Assert.Contains("_closingBalanceText: " + Money(balance + net), breakdown);
    }

    [Fact]
    public void TicketPriceMovesWithinItsLimitsAndTheTopPriceAngersTheFans()
    {
        Start();
        TakeFirstJob();
        float fans = Me.FansConfidenceInYou;
        Do("call \"Commercial Overview\" BringIn");
        Do("call \"Commercial Overview\" OnSetTicketPrice");
        // Five increases are expected to reach VeryHigh, the top price.
        for (int i = 0; i < 5; i++) Do("call \"Ticket Price\" OnIncrease");
        Do("call \"Ticket Price\" OnSetTicketPrice");
        Assert.Equal((int)User.GatePriceEnum.VeryHigh, Me.GatePrice);
        Assert.False(IsOpen("Ticket Price"));
        Assert.Contains("_ticketPriceText: " + Money((int)FinanceController.GetActualTicketPrice(User.GatePriceEnum.VeryHigh)), Commands.Show("Commercial Overview"));
        Assert.Equal((int)Newspaper.NewsPaperHeadline.TicketPricesChange, Me.PendingNewsPaperHeadline);
        // Setting the top price is expected to cut fans' confidence to 0.8 of what it was, checked
        // to three decimal places.
        Assert.Equal(fans * 0.8f, Me.FansConfidenceInYou, 3);

        Do("call \"Commercial Overview\" OnSetTicketPrice");
        for (int i = 0; i < 5; i++) Do("call \"Ticket Price\" OnDecrease");
        // Five decreases are expected to reach VeryLow, shown in the panel as its actual price.
        Assert.Contains(Money((int)FinanceController.GetActualTicketPrice(User.GatePriceEnum.VeryLow)), Commands.Show("Ticket Price"));
        Do("call \"Ticket Price\" OnIncrease");
        Do("call \"Ticket Price\" OnSetTicketPrice");
        Assert.Equal((int)User.GatePriceEnum.Low, Me.GatePrice);
        // Moving to Low leaves confidence where the top price put it.
        Assert.Equal(fans * 0.8f, Me.FansConfidenceInYou, 3);
    }

    [Fact]
    public void SponsorshipOfferNegotiatedToASignedDealAddsItsWeeklyMoney()
    {
        Start();
        TakeFirstJob();
        FinanceController finances = MyClub._financeController;
        // Each of sponsorship types 0 to 4 must already have a sponsor with a name.
        Assert.All(Enumerable.Range(0, 5), i => Assert.NotEqual("", SponsorshipManager.GetSponsorName(finances.GetSponsor((SponsorshipType)i))));

        finances.CreateSponsorOffer(SponsorshipType.Partner3, SponsorshipManager.GenerateRandomSponsor(MyClub, SponsorshipType.Partner3), 3, false, 0);
        // The new offer is expected to be the last mail in GetMail(true). Answering it opens the
        // Sponsorship panel.
        Mail offer = MailManager.GetMail(true).Last();
        Answer(offer, "OnAccept");
        Assert.Contains("memberName: " + SponsorshipManager.GetSponsorName(offer._param2), Commands.Show("Sponsorship"));
        // The term is raised before accepting, and the deal must still be agreed.
        Do("call Sponsorship IncreaseTerm");
        Do("call Sponsorship OnAccept");

        Assert.Equal(offer._param2, finances.GetSponsor(SponsorshipType.Partner3));
        // _param3 of the offer mail is expected to be the revenue the signed deal brings.
        Assert.Equal(offer._param3, finances.GetSponsorshipRevenue(SponsorshipType.Partner3, false));
        Assert.True(HasMail(Mail.MailType.SponsorOfferAgreed));
        // The accepted offer is removed from the mail list.
        Assert.DoesNotContain(offer, MailManager.GetMail(false));
        PlayAWeek();
        // The revenue for SponsorshipType.max is expected to equal the whole of last week's
        // sponsorship income.
        Assert.Equal(finances.GetSponsorshipRevenue(SponsorshipType.max, false), finances._lwSponsorshipIncome);
    }

    [Fact]
    public void ASponsorAskingAboveTheBoardsLimitGetsAYesOrNoOfferAndNoDeal()
    {
        Start();
        TakeFirstJob();
        FinanceController finances = MyClub._financeController;
        int sponsor = finances.GetSponsor(SponsorshipType.Kit);
        // The board's limit is 1.2 times the base amount, e.g. a base of 10000 gives a limit of
        // 12000. The offer is made at exactly that limit.
        int limit = (int)(finances.GetBaseAmountForNewContract(SponsorshipType.Kit) * 1.2f);
        MailManager.AddMail(Mail.MailType.SponsorOfferGood, "cm", 2, 0, 0, null, null, MyClub, (int)SponsorshipType.Kit, null, 3, limit, 2, 2);
        Answer(MailManager.GetMail(true).Last(), "OnAccept");
        Do("call Sponsorship DecreaseWage");      // never below what the sponsor offered
        // With the decrease held at the offer, this raise takes the asking above the limit.
        // Accepting then yields a yes-or-no offer instead of a deal.
        Do("call Sponsorship IncreaseWage");
        Do("call Sponsorship OnAccept");
        Assert.Equal(sponsor, finances.GetSponsor(SponsorshipType.Kit));
        Assert.True(HasMail(Mail.MailType.SponsorOfferYesOrNo));
        Assert.False(HasMail(Mail.MailType.SponsorOfferAgreed));
    }

    [Fact]
    public void TheBoardAnswersAWageBudgetRequestByMail()
    {
        Start();
        TakeFirstJob();
        // the board's question about funds, queued as the board screen's talk does, read after the welcome
        PanelManager.Instance.ShowTickerTapeMessage(MyClub, TickerTapeEntry.TickerTapePanelType.TalkToBoardIncreaseFunds, null, "ok");
        Do("call Newspaper OnDismiss");
        Do("call \"Ticker Tape\" OnClickThrough");
        // Up to ten other messages are declined until the board's funds introduction comes up.
        for (int i = 0; i < 10 && !Commands.Show("Ticker Tape").Contains("TB_Fundsintro"); i++)
        {
            Do("call \"Ticker Tape\" OnDecline");
            Do("call \"Ticker Tape\" OnClickThrough");
        }
        Assert.Contains("actionBtnsText1: Wage Budget", Commands.Show("Ticker Tape"));
        // Option 1 is the wage budget choice.
        Do("call \"Ticker Tape\" OnAccept 1");
        Assert.True(HasMail(Mail.MailType.BudgetIncreaseRequestRefused));     // before 8 June the budgets are not reopened
        Assert.False(HasMail(Mail.MailType.WageBudgetIncreaseRequest));
    }

    [Fact]
    public void TheBoardAsksWhatAvailableFundsAreFor()
    {
        Start();
        // The job's own messages are already past, so ShowNextMessage goes straight to the board's
        // question.
        TakeFirstJobPastItsMessages();
        PanelManager.Instance.ShowTickerTapeMessage(MyClub, TickerTapeEntry.TickerTapePanelType.TalkToBoardIncreaseFunds, null, "ok");
        TickerTapeList.ShowNextMessage();
        Do("call \"Ticker Tape\" OnAccept 2");
        Do("call \"Ticker Tape\" OnClickThrough");
        Assert.Contains("TB_FundsQ1", Commands.Show("Ticker Tape"));
        Assert.Contains("titleTextTop: Chairman", Commands.Show("Ticker Tape"));
        Assert.Contains("actionBtnsText1: IncreaseCapcity", Commands.Show("Ticker Tape"));
    }

    [Fact]
    public void ABoughtStadiumUpgradeFinishesAfterItsDaysAndRaisesCapacity()
    {
        Start();
        TakeFirstJob();
        int capacity = MyClub.GetCapacity(false);
        int tier = MyClub.GetStadiumTier();
        // Exactly enough coins for the upgrade and its expedite, so the balance must end at zero.
        Me.AddCoins(StoreManager.GetBasePrice(StoreManager.PurchaseID.StadiumUpgrade) + StoreManager.GetBasePrice(StoreManager.PurchaseID.StadiumExpedite), false);
        Do("call ConstructionPanel BringIn");
        Do("press ConstructionPanel/StadiumUpgrade");
        Do("press ConstructionPanel/StadiumExpedite");
        Assert.Equal(0, Me.GetCoinBalance());
        Assert.True(HasMail(Mail.MailType.UpgradeStadiumConfirmed));

        ConstructionJob job = ConstructionController.GetActiveJobsForClub(MyClub.ClubID).Single();
        // (length + 3) / 4 rounds a quarter of the job length up, e.g. a length of 10 gives 3
        // days. The loop stops a day short so the tier can be checked as unchanged.
        DateTime end = DateManager.GetDate().AddDays((job._jobLength + 3) / 4);     // expedited: four days' work a day
        while (DateManager.GetDate() < end.AddDays(-1)) GameManager.Instance.Continue();
        Assert.Equal(tier, MyClub.GetStadiumTier());
        GameManager.Instance.Continue();
        GameManager.Instance.HaltAdvance();
        Assert.False(ConstructionController.AnyJobExists(MyClub.ClubID));
        Assert.Equal(tier + 1, MyClub.GetStadiumTier());
        Assert.True(MyClub.GetCapacity(false) > capacity);
        Assert.True(HasMail(Mail.MailType.UpgradeStadiumCompleted));
        Do("frames 1");                                     // the day's screens (a match day) open first
        Do("call \"Commercial Overview\" BringIn");
        Assert.Contains("_capacityText: " + MyClub.GetCapacity(false).ToString("#,0"), Commands.Show("Commercial Overview"));
    }
}

public class FinanceRuleTests : GameTest
{
    static User Me => DataManager.Instance.CurrentUser;
    static bool HasMail(Mail.MailType type) => MailManager.GetMail(false).Any(m => m._mailType == type);

    [Fact]
    public void ACoinItemIsBoughtWithRewardCoinsAndRefusedWithout()
    {
        Start();
        TakeFirstJob();
        int fans = MyClub.Fanbase;
        Me.AddCoins(StoreManager.GetBasePrice(StoreManager.PurchaseID.FanbaseIncrease), false);
        Do("call Store BringIn");
        // The store is expected to show the item's base price of 7500 as the coin balance.
        Assert.Contains("Coins: 7500", Commands.Show("Store"));
        Do("press Store/FanbaseIncrease");
        Do("call Purchase OnPurchase");
        // The purchase adds a twentieth of the fans, rounded down by integer division, e.g. 30000
        // becomes 31500.
        Assert.Equal(fans + fans / 20, MyClub.Fanbase);
        Assert.Equal(0, Me.GetCoinBalance());
        Assert.Contains("Coins: 0", Commands.Show("Store"));

        float board = Me.BoardConfidenceInYou;
        // With no coins left, a PR campaign must leave board confidence unchanged.
        Do("press Store/PRCampaign");
        Assert.Equal(board, Me.BoardConfidenceInYou);
        Do("press Store/FanbaseIncrease");
        Do("call Purchase OnPurchase");
        Assert.Equal(fans + fans / 20, MyClub.Fanbase);
        // A second purchase without coins opens Buy Coins instead.
        Assert.True(IsOpen("Buy Coins"));
    }

    [Fact]
    public void AnInvestmentAddsItsFundsAndTheBoardExtendsTheContract()
    {
        Start();
        TakeFirstJob();
        FinanceController finances = MyClub._financeController;
        int transfer = finances.GetRemainingTransferBudget(true);
        string contract = Me.contractEnd;
        finances.GetInvestmentIncrease(FinanceController.InvestmentType.Local, out int wage, out int funds);
        Me.AddCoins(StoreManager.GetBasePrice(StoreManager.PurchaseID.LocalInvestment), false);
        Do("call Investments BringIn");
        Do("press Investments/LocalInvestment");
        Do("call Purchase OnPurchase");
        Assert.Equal(0, Me.GetCoinBalance());
        Assert.True(finances.GetRemainingTransferBudget(true) > transfer);
        // The contract end is parsed with DataManager.DateCulture and must move exactly one year
        // on.
        Assert.Equal(DateTime.Parse(contract, DataManager.DateCulture).AddYears(1), DateTime.Parse(Me.contractEnd, DataManager.DateCulture));
        Do("call Finances BringIn false");
        Assert.Contains("transferBudgetText: " + Utils.GetFormattedCurrency(finances.GetRemainingTransferBudget(true)), Commands.Show("Finances"));
    }

    [Fact]
    public void ABillionaireInvestmentInTheTopTwoTiersAddsTheFundsItsPreviewShows()
    {
        Start();
        foreach (int tier in new[] { 1, 2 })
        {
            // The first club found in each of tiers 1 and 2 is used.
            FinanceController finances = DataManager.Instance.Clubs.First(c => c.Tier == tier)._financeController;
            finances.GetInvestmentIncrease(FinanceController.InvestmentType.Billionaire, out int wage, out int funds);
            int budget = finances.TransferBudget;
            finances.ClubInvestment(FinanceController.InvestmentType.Billionaire);
            // The raw budget increase is rounded to a significant figure before being compared
            // with the preview.
            Assert.Equal(funds, (int)Utils.RoundToSignificantFigure(finances.TransferBudget - budget));
        }
    }

    [Fact]
    public void ACoinPackPurchaseFailsAsUnpaidAndAPaidOneIsKept()
    {
        Start();
        TakeFirstJob();
        Do("call \"Not Enough Funds\" BringIn");
        Do("call \"Not Enough Funds\" OnLocalInvestment");
        // Without the test payment flag, the coin pack is not paid for, no coins arrive, and Not
        // Enough Funds is closed.
        Do("call StoreManager InitiatePurchase CoinPack1");
        Assert.Equal(0, Me.GetCoinBalance());
        Assert.False(IsOpen("Not Enough Funds"));

        // PaidForTests is static, so it is reset in finally to keep it from leaking into other
        // tests even if the purchase throws.
        UnityPurchasing.PaidForTests = true;
        try { Do("call StoreManager InitiatePurchase CoinPack3"); }
        finally { UnityPurchasing.PaidForTests = false; }
        Assert.Equal(15000, Me.GetCoinBalance());
        // Starting again must keep the bought coins.
        Start();
        Assert.Equal(15000, Me.GetCoinBalance());
    }

    [Fact]
    public void AnUpgradeTakesItsFullLengthUnlessExpeditedAndNeedsItsCoins()
    {
        Start();
        TakeFirstJob();
        int tier = MyClub.GetStadiumTier();
        Do("call ConstructionPanel BringIn");
        Do("press ConstructionPanel/StadiumUpgrade");
        // With no coins, pressing the upgrade creates no job.
        Assert.False(ConstructionController.AnyJobExists(MyClub.ClubID));

        Me.AddCoins(StoreManager.GetBasePrice(StoreManager.PurchaseID.StadiumUpgrade), false);
        Do("press ConstructionPanel/StadiumUpgrade");
        // The coins cover only the upgrade, so the expedite is refused and the job keeps its full
        // default length.
        Do("press ConstructionPanel/StadiumExpedite");
        ConstructionJob job = ConstructionController.GetActiveJobsForClub(MyClub.ClubID).Single();
        Assert.False(job._expedited);
        Assert.Equal(ConstructionController.GetDefaultJobDuration(ConstructionType.stadium, tier + 1, false), job._jobLength);
        // After length - 1 updates the tier is unchanged; the last update completes the job. A
        // length of 5 means four updates, then the fifth.
        for (int d = 1; d < job._jobLength; d++) ConstructionController.UpdateConstruction();
        Assert.Equal(tier, MyClub.GetStadiumTier());
        ConstructionController.UpdateConstruction();
        Assert.Equal(tier + 1, MyClub.GetStadiumTier());
    }

    [Fact]
    public void AnUpgradeStillFinishesForTheClubAfterTheUserHasResigned()
    {
        Start();
        Club club = TakeFirstJob();
        int tier = club.GetStadiumTier();
        Me.AddCoins(StoreManager.GetBasePrice(StoreManager.PurchaseID.StadiumUpgrade), false);
        Do("call ConstructionPanel BringIn");
        Do("press ConstructionPanel/StadiumUpgrade");
        ConstructionJob job = ConstructionController.GetActiveJobsForClub(club.ClubID).Single();

        DateManager.SetDate(DateManager.GetDate().AddDays(91));
        Do("call Resign BringIn false");
        Do("call Resign ResignPressed");
        // Resigning leaves the user with no club.
        Assert.Null(MyClub);
        // The job keeps counting down with no user attached and still raises that club's stadium.
        for (int d = 0; d < job._jobLength; d++) ConstructionController.UpdateConstruction();
        Assert.False(ConstructionController.AnyJobExists(club.ClubID));
        Assert.Equal(tier + 1, club.GetStadiumTier());
    }

    [Fact]
    public void AVeryPoorClubsBoardHearsNoRequestFromTheNotEnoughFundsPopUp()
    {
        Start();
        TakeFirstJob();
        // The first job's club is expected to have financial health 5. The pop-up's board button
        // is disabled, and calling its handler anyway sends no mail and closes the pop-up.
        Assert.Equal(5, MyClub._financeController.FinancialHealth);
        Do("call \"Not Enough Funds\" BringIn");
        Assert.False(Commands.Find("Not Enough Funds/boardRequestButton").GetComponent<UnityEngine.UI.Button>().interactable);
        Do("call \"Not Enough Funds\" OnRequestFundsFromBoard");
        Assert.False(HasMail(Mail.MailType.AllBudgetsIncreaseRequest));
        Assert.False(HasMail(Mail.MailType.BudgetIncreaseRequestRefused));
        Assert.False(IsOpen("Not Enough Funds"));
    }
}
