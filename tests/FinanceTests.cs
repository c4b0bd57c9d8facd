using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>Finances (J12), construction (J13) and the store (J14), from the start with the first vacancy taken.</summary>
public class FinanceTests : GameTest
{
    static T Panel<T>(string name) => Commands.Find(name).GetComponent<T>();
    static User Me => DataManager.Instance.CurrentUser;
    static string Money(int amount) => Utils.GetFormattedCurrency(amount);
    static bool HasMail(Mail.MailType type) => MailManager.GetMail(false).Any(m => m._mailType == type);

    // The clubs' weekly update, as the day loop runs it on the week's processing day.
    static void PlayAWeek()
    {
        foreach (Club club in DataManager.Instance.Clubs) club.WeeklyUpdate();
    }

    [Fact]
    public void FinancePanelsMoveByTheWeeksNet()
    {
        Start();
        TakeFirstJob();
        int balance = MyClub._financeController.Balance;
        Assert.Contains("_balanceText: " + Money(balance), Commands.Show("Home"));

        PlayAWeek();
        int net = MyClub._financeController.GetLastWeekNet();
        Assert.NotEqual(0, net);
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
    public void TicketPriceMovesWithinItsLimits()
    {
        Start();
        TakeFirstJob();
        Do("call \"Commercial Overview\" BringIn");
        Do("call \"Commercial Overview\" OnSetTicketPrice");
        for (int i = 0; i < 5; i++) Do("call \"Ticket Price\" OnIncrease");
        Assert.Contains(Money((int)FinanceController.GetActualTicketPrice(User.GatePriceEnum.VeryHigh)), Commands.Show("Ticket Price"));
        Do("call \"Ticket Price\" OnDecrease");
        Do("call \"Ticket Price\" OnSetTicketPrice");
        Assert.Equal((int)User.GatePriceEnum.High, Me.GatePrice);
        Assert.False(IsOpen("Ticket Price"));
        Assert.Contains("_ticketPriceText: " + Money((int)FinanceController.GetActualTicketPrice(User.GatePriceEnum.High)), Commands.Show("Commercial Overview"));

        Do("call \"Commercial Overview\" OnSetTicketPrice");
        for (int i = 0; i < 5; i++) Do("call \"Ticket Price\" OnDecrease");
        Do("call \"Ticket Price\" OnSetTicketPrice");
        Assert.Equal((int)User.GatePriceEnum.VeryLow, Me.GatePrice);
    }

    [Fact]
    public void SponsorshipOfferNegotiatedToASignedDealAddsItsWeeklyMoney()
    {
        Start();
        TakeFirstJob();
        FinanceController finances = MyClub._financeController;
        Assert.All(Enumerable.Range(0, 5), i => Assert.NotEqual("", SponsorshipManager.GetSponsorName(finances.GetSponsor((SponsorshipType)i))));

        finances.CreateSponsorOffer(SponsorshipType.Partner3, SponsorshipManager.GenerateRandomSponsor(MyClub, SponsorshipType.Partner3), 3, false, 0);
        Mail offer = MailManager.GetMail(false).Last();
        int limit = (int)(finances.GetBaseAmountForNewContract(SponsorshipType.Partner3) * 1.2f);
        int amount = Mathf.Min(offer._param3, limit - limit / 10);    // an offer the commercial manager can close
        var popUp = Panel<SponsorshipContractPopUp>("Sponsorship");
        popUp.SetSponsorshipType((SponsorshipType)offer._param1, offer._param2, amount, offer._param4, offer, null, offer._param5);
        Do("call Sponsorship BringIn false");
        Assert.Contains(SponsorshipManager.GetSponsorName(offer._param2), Commands.Show("Sponsorship"));
        Do("call Sponsorship IncreaseTerm");
        Do("call Sponsorship OnAccept");

        Assert.Equal(offer._param2, finances.GetSponsor(SponsorshipType.Partner3));
        Assert.Equal(amount, finances.GetSponsorshipRevenue(SponsorshipType.Partner3, false));
        Assert.True(HasMail(Mail.MailType.SponsorOfferAgreed));
        Assert.DoesNotContain(offer, MailManager.GetMail(false));
        PlayAWeek();
        Assert.Equal(finances.GetSponsorshipRevenue(SponsorshipType.max, false), finances._lwSponsorshipIncome);
    }

    [Fact]
    public void ASponsorAskingAboveTheBoardsLimitGetsAYesOrNoOfferAndNoDeal()
    {
        Start();
        TakeFirstJob();
        FinanceController finances = MyClub._financeController;
        int sponsor = finances.GetSponsor(SponsorshipType.Kit);
        int limit = (int)(finances.GetBaseAmountForNewContract(SponsorshipType.Kit) * 1.2f);
        var popUp = Panel<SponsorshipContractPopUp>("Sponsorship");
        popUp.SetSponsorshipType(SponsorshipType.Kit, 3, limit, 2, null, null, 2);
        Do("call Sponsorship BringIn false");
        Do("call Sponsorship DecreaseWage");      // never below what the sponsor offered
        Do("call Sponsorship IncreaseWage");
        Do("call Sponsorship OnAccept");
        Assert.Equal(sponsor, finances.GetSponsor(SponsorshipType.Kit));
        Assert.True(HasMail(Mail.MailType.SponsorOfferYesOrNo));
        Assert.False(HasMail(Mail.MailType.SponsorOfferAgreed));
    }

    [Fact]
    public void ACoinItemIsBoughtWithRewardCoinsAndRefusedWithout()
    {
        Start();
        TakeFirstJob();
        int fans = MyClub.Fanbase;
        Me.AddCoins(StoreManager.GetBasePrice(StoreManager.PurchaseID.FanbaseIncrease), false);
        Do("call Store BringIn");
        Assert.Contains("Coins: 7500", Commands.Show("Store"));
        Do("press Store/FanbaseIncrease");
        Do("call Purchase OnPurchase");
        Assert.Equal(fans + fans / 20, MyClub.Fanbase);
        Assert.Equal(0, Me.GetCoinBalance());
        Assert.Contains("Coins: 0", Commands.Show("Store"));

        float board = Me.BoardConfidenceInYou;
        Do("press Store/PRCampaign");
        Assert.Equal(board, Me.BoardConfidenceInYou);
        Do("press Store/FanbaseIncrease");
        Do("call Purchase OnPurchase");
        Assert.Equal(fans + fans / 20, MyClub.Fanbase);
        Assert.True(IsOpen("Buy Coins"));
    }

    [Fact]
    public void ACoinPackPurchaseFailsAsUnpaid()
    {
        Start();
        TakeFirstJob();
        Do("call \"Not Enough Funds\" BringIn");
        Do("call \"Not Enough Funds\" OnLocalInvestment");
        Do("call StoreManager InitiatePurchase CoinPack1");
        Assert.Equal(0, Me.GetCoinBalance());
        Assert.False(IsOpen("Not Enough Funds"));
    }

    [Fact]
    public void APaidCoinPackAddsItsCoinsAndSavesThem()
    {
        Start();
        TakeFirstJob();
        UnityPurchasing.PaidForTests = true;
        try { Do("call StoreManager InitiatePurchase CoinPack3"); }
        finally { UnityPurchasing.PaidForTests = false; }
        Assert.Equal(15000, Me.GetCoinBalance());
        Start();
        Assert.Equal(15000, Me.GetCoinBalance());
    }

    [Fact]
    public void ABoughtStadiumUpgradeFinishesAfterItsDaysAndRaisesCapacity()
    {
        Start();
        TakeFirstJob();
        int capacity = MyClub.GetCapacity(false);
        int tier = MyClub.GetStadiumTier();
        Me.AddCoins(StoreManager.GetBasePrice(StoreManager.PurchaseID.StadiumUpgrade), false);
        Do("call ConstructionPanel BringIn");
        Do("press ConstructionPanel/StadiumUpgrade");
        Assert.Equal(0, Me.GetCoinBalance());
        Assert.True(HasMail(Mail.MailType.UpgradeStadiumConfirmed));

        int days = ConstructionController.GetDefaultJobDuration(ConstructionType.stadium, tier + 1, false);
        for (int d = 1; d < days; d++) ConstructionController.UpdateConstruction();
        Assert.True(ConstructionController.JobExists(MyClub.ClubID, ConstructionType.stadium));
        ConstructionController.UpdateConstruction();
        Assert.False(ConstructionController.JobExists(MyClub.ClubID, ConstructionType.stadium));
        Assert.Equal(tier + 1, MyClub.GetStadiumTier());
        Assert.True(MyClub.GetCapacity(false) > capacity);
        Assert.True(HasMail(Mail.MailType.UpgradeStadiumCompleted));
        Do("call \"Commercial Overview\" BringIn");
        Assert.Contains("_capacityText: " + MyClub.GetCapacity(false).ToString("#,0"), Commands.Show("Commercial Overview"));
    }

    [Fact]
    public void ExpeditingCostsCoinsAndBuildsFourDaysADayAndNoCoinsStartNothing()
    {
        Start();
        TakeFirstJob();
        Do("call ConstructionPanel BringIn");
        Do("press ConstructionPanel/StadiumUpgrade");
        Assert.False(ConstructionController.AnyJobExists(MyClub.ClubID));

        Me.AddCoins(StoreManager.GetBasePrice(StoreManager.PurchaseID.StadiumUpgrade), false);
        Do("press ConstructionPanel/StadiumUpgrade");
        Do("press ConstructionPanel/StadiumExpedite");
        ConstructionJob job = ConstructionController.GetActiveJobsForClub(MyClub.ClubID).Single();
        Assert.False(job._expedited);

        Me.AddCoins(StoreManager.GetBasePrice(StoreManager.PurchaseID.StadiumExpedite), false);
        Do("press ConstructionPanel/StadiumExpedite");
        Assert.True(job._expedited);
        int days = (job._jobLength + 3) / 4;
        for (int d = 1; d < days; d++) ConstructionController.UpdateConstruction();
        Assert.True(ConstructionController.AnyJobExists(MyClub.ClubID));
        ConstructionController.UpdateConstruction();
        Assert.False(ConstructionController.AnyJobExists(MyClub.ClubID));
    }
}
