/*
 * Tests of the messages a new manager sees: the newspaper, ticker-tape messages queued in
 * TickerTapeList and shown one at a time, the mailbox kept by MailManager, and rewards. MailTests
 * drives the panels through Commands strings and checks their dumped text. MailRuleTests queues
 * messages and mails directly, answers them, and checks the game state each answer changes. Where
 * a random draw decides an outcome, the test seeds UnityEngine.Random just before the call that
 * draws.
 */
using System.Linq;
using Xunit;

/// <summary>
/// Walks through the panels the way a player would, reading each panel's dump after every step.
/// </summary>
public class MailTests : GameTest
{
    // The appointment headline, then the board's welcome messages in turn, a choice, a reward
    [Fact]
    public void WelcomeMessagesShowInTurnAndARewardIsClaimed()
    {
        Start();
        TakeFirstJob();
        // Taking the job stops on the newspaper first, and its dump names the appointment
        // headline.
        Assert.Contains("NewsHeadlineYouAppointed", Commands.Show("Newspaper"));
        Do("call Newspaper OnDismiss");
        Assert.False(IsOpen("Newspaper"));

        // Each message is opened with a click-through, then answered with OnAccept and the index
        // of an action button.
        Do("call \"Ticker Tape\" OnClickThrough");
        Assert.Contains("BoardWelcome", Commands.Show("Ticker Tape"));
        Assert.Contains("actionBtnsText0: ButtonOkay", Commands.Show("Ticker Tape"));
        Do("call \"Ticker Tape\" OnAccept 0");
        Do("call \"Ticker Tape\" OnClickThrough");
        Assert.Contains("BoardTargetSet", Commands.Show("Ticker Tape"));
        Do("call \"Ticker Tape\" OnAccept 0");
        Do("call \"Ticker Tape\" OnClickThrough");
        // The third welcome message carries an action button to the board area, so accepting it
        // opens the board panel and closes the ticker tape.
        Assert.Contains("button1Text: ButtonOkay", Commands.Show("Ticker Tape"));
        Assert.Contains("actionBtnsText0: BoardArea", Commands.Show("Ticker Tape"));
        Do("call \"Ticker Tape\" OnAccept 0");
        Assert.True(IsOpen("The Board - Main"));
        Assert.False(IsOpen("Ticker Tape"));

        // a day on, the board asks for a playing style: the choice sets it
        Do("call GameManager Continue");
        // This pins the day the philosophy message arrives; if the start date or that schedule
        // changes, this number changes with it.
        Assert.Equal(8, DateManager.GetDate().Day);
        Do("call \"Ticker Tape\" OnClickThrough");
        Assert.Contains("BoardSetPhilosophy", Commands.Show("Ticker Tape"));
        Assert.Contains("actionBtnsText2: Long Ball", Commands.Show("Ticker Tape"));
        // Index 2 is the third action button, Long Ball; the user keeps the style as a byte, hence
        // the cast.
        Do("call \"Ticker Tape\" OnAccept 2");
        Assert.Equal((byte)PlayStyle.LongBall, DataManager.Instance.CurrentUser.PreferredPlaystyle);
        Do("call \"Ticker Tape\" OnClickThrough");
        Assert.Contains("BoardWelcome1", Commands.Show("Ticker Tape"));
        while (IsOpen("Ticker Tape")) Do("call \"Ticker Tape\" OnAccept 0");

        // The balance is read first so the claim is measured as a difference.
        int coins = DataManager.Instance.CurrentUser.GetCoinBalance();
        // Adding a reward directly opens the Rewards panel without any match being played.
        RewardsList.NewReward(Reward.RewardType.MatchWin, -1);
        Assert.Contains("RewardWinBonus", Commands.Show("Rewards"));
        Do("call Rewards OnClaimReward");
        // Claiming adds exactly the amount GetRewardAmount gives for a match win, then closes the
        // panel.
        Assert.Equal(coins + Reward.GetRewardAmount(Reward.RewardType.MatchWin), DataManager.Instance.CurrentUser.GetCoinBalance());
        Assert.False(IsOpen("Rewards"));
    }

    // The mailbox lists the mails up to today; opening one marks it read
    [Fact]
    public void TheMailboxListsTodaysMailsAndOpeningOneMarksItRead()
    {
        Start();
        TakeFirstJob();
        // This InjectedFunds mail must not appear in the list, which shows only mails up to today.
        MailManager.AddMail(Mail.MailType.InjectedFunds, "The Board", 14, 2, -1, null, null, MyClub, 1000);
        Do("call Mailbox BringIn");
        string list = Commands.Show("Mailbox");
        Assert.Contains("EH_Fixtures", list);
        Assert.DoesNotContain("EH_Finances", list);

        // GetMail(true) returns the unread mails here: once this mail is read it drops out of that
        // list.
        Mail mail = MailManager.GetMail(true).First(m => m._mailType == Mail.MailType.Fixtures);
        // The #2 suffix picks the second EmailEntry row; the test expects the Fixtures mail to be
        // in that row.
        Do("call Mailbox/_mailList/EmailEntry(Clone)#2 Pressed");
        string shown = Commands.Show("Mail");
        Assert.Contains("_headerText: EH_Fixtures", shown);
        Assert.Contains("_bodyText: E_Fixtures", shown);
        Assert.True(mail._read);
        Assert.DoesNotContain(mail, MailManager.GetMail(true));
        // The Fixtures mail asks for no decision, so its accept button stays hidden.
        Assert.False(Commands.Find("Mail/_acceptButton").activeSelf);
    }

    // A decision mail answered from its panel runs the board's rule
    [Fact]
    public void AcceptingTheBoardsBudgetOfferRaisesTheBudgets()
    {
        Start();
        // FindIndex is zero-based and the #n row names are one-based, so 1 is added: a match at
        // index 2 is row #3. With no match, FindIndex gives -1 and n is 0.
        int n = JobManager.GetJobs().ToList().FindIndex(j => DataManager.Instance.Clubs.Find(c => c.ClubID == j._clubID)._financeController.CanIncreaseBudgets()) + 1;
        Do("call Jobs BringIn");
        Do("set Jobs/_jobList/JobButton(Clone)#" + n + "/_toggle true");
        Do("call Jobs/_jobList/JobButton(Clone)#" + n + " OnToggle");
        Club club = MyClub;
        // The continue brings up the Not Enough Funds panel, and asking the board for funds queues
        // exactly one budget-increase mail, which Single enforces.
        Do("call GameManager Continue");
        Do("call \"Not Enough Funds\" OnRequestFundsFromBoard");
        Mail mail = MailManager.GetMail(true).Single(m => m._mailType == Mail.MailType.AllBudgetsIncreaseRequest);
        // The wage budget is read before answering so the rise can be checked.
        int wageBudget = club._financeController.GetTotalWageBudget();

        Do("call Mailbox BringIn");
        // A row name with no # suffix picks the first entry, the only mail sent so far.
        Do("call Mailbox/_mailList/EmailEntry(Clone) Pressed");
        Assert.Contains("_acceptButtonText: Accept", Commands.Show("Mail"));
        Do("call Mail OnAccept");
        Assert.True(club._financeController.GetTotalWageBudget() > wageBudget);
        // Even GetMail(false) no longer holds the answered mail, so answering removes it rather
        // than only marking it read.
        Assert.DoesNotContain(mail, MailManager.GetMail(false));
        // After the answer the game returns to the mailbox.
        Assert.True(IsOpen("Mailbox"));
    }
}

/// <summary>
/// Rules behind ticker-tape queuing and mail answers, with the messages and mails built by the test
/// itself.
/// </summary>
public class MailRuleTests : GameTest
{
    // A message whose player is gone is dropped and the next one shows; nothing replaces a shown message
    [Fact]
    public void AMessageWithNothingToShowIsSkippedAndAShownOneStays()
    {
        Start();
        Club club = TakeFirstJobPastItsMessages();
        // HardReset empties the queue so only the messages queued below are in play.
        TickerTapeList.HardReset();

        Staff manager = club.GetStaffMember(StaffType.Manager);
        // The test expects this injury message to have nothing to show, so the panel drops it and
        // shows the next one.
        PanelManager.Instance.ShowTickerTapeMessage(manager, TickerTapeEntry.TickerTapePanelType.PlayerInjured1, null, "ok", 0, -5);
        PanelManager.Instance.ShowTickerTapeMessage(manager, TickerTapeEntry.TickerTapePanelType.ManagerThanksSupport, null, "ok");
        PanelManager.Instance.ShowTickerTapeMessage(club, TickerTapeEntry.TickerTapePanelType.BoardWelcome, null, "ok");
        // ShowNextMessage opens the first entry in the queue that can be shown.
        TickerTapeList.ShowNextMessage();
        Do("call \"Ticker Tape\" OnClickThrough");
        Assert.Contains("ManagerThanksSupport", Commands.Show("Ticker Tape"));
        // A second ShowNextMessage while one message is showing leaves that message in place.
        TickerTapeList.ShowNextMessage();
        Assert.Contains("ManagerThanksSupport", Commands.Show("Ticker Tape"));
        Do("call \"Ticker Tape\" OnAccept 0");
        Do("call \"Ticker Tape\" OnClickThrough");
        Assert.Contains("BoardWelcome", Commands.Show("Ticker Tape"));
        Do("call \"Ticker Tape\" OnAccept 0");
        Assert.False(IsOpen("Ticker Tape"));
        // All three entries are used up: one dropped, two answered.
        Assert.Null(TickerTapeList.GetNextEntry());
    }

    // A decline goes on past the speaker's next message when it has nothing to show
    [Fact]
    public void ADeclineSkipsTheSpeakersNextMessageWithNothingToShow()
    {
        Start();
        Club club = TakeFirstJobPastItsMessages();
        TickerTapeList.HardReset();

        Staff manager = club.GetStaffMember(StaffType.Manager);
        PanelManager.Instance.ShowTickerTapeMessage(manager, TickerTapeEntry.TickerTapePanelType.ManagerThanksSupport, null, "ok");
        PanelManager.Instance.ShowTickerTapeMessage(manager, TickerTapeEntry.TickerTapePanelType.PlayerInjured1, null, "ok", 0, -5);
        PanelManager.Instance.ShowTickerTapeMessage(club, TickerTapeEntry.TickerTapePanelType.BoardWelcome, null, "ok");
        TickerTapeList.ShowNextMessage();
        // Declining the manager's message also skips his queued injury message, which has nothing
        // to show, and lands on the board's welcome.
        Do("call \"Ticker Tape\" OnDecline");
        Do("call \"Ticker Tape\" OnClickThrough");
        Assert.Contains("BoardWelcome", Commands.Show("Ticker Tape"));
        Do("call \"Ticker Tape\" OnDecline");
        Assert.False(IsOpen("Ticker Tape"));
        Assert.Null(TickerTapeList.GetNextEntry());
    }

    // Refusing the manager a better deal makes him resign on one draw in two, else lowers his morale
    [Fact]
    public void ARefusedManagerEitherResignsOrLosesMorale()
    {
        Start();
        Club club = TakeFirstJobPastItsMessages();
        Staff manager = club.GetStaffMember(StaffType.Manager);
        float morale = manager.Morale;

        foreach (bool resigns in new[] { false, true })
        {
            // Finds the lowest seed from 1 to 100 whose first Range(0, 100) draw is below 50
            // exactly when resigns is true. The test takes that first draw of the decline as the
            // deciding one, a value under 50 meaning he resigns.
            int seed = Enumerable.Range(1, 100).First(s => { UnityEngine.Random.InitState(s); return UnityEngine.Random.Range(0, 100) < 50 == resigns; });
            PanelManager.Instance.ShowTickerTapeMessage(manager, TickerTapeEntry.TickerTapePanelType.ManagerWantsImprovedDeal, "no", "yes");
            TickerTapeList.ShowNextMessage();
            // The seed is set after the message is shown, so any draws made while showing it
            // cannot use up the chosen value.
            UnityEngine.Random.InitState(seed);
            Do("call \"Ticker Tape\" OnDecline");
            // He stays with the club only in the pass where he does not resign.
            Assert.Equal(!resigns, manager.GetClub() == club);
        }
        // The first pass refuses him without a resignation, which is where his morale falls.
        Assert.True(manager.Morale < morale);
    }

    // The monthly behaviour messages of a squad with no reserves or surplus players
    [Fact]
    public void MonthlyMessagesOfASquadWithNoReservesPickNoOne()
    {
        Start();
        Club club = TakeFirstJob();
        // Every player is made first-string, so the squad has no reserve or surplus players for a
        // message to pick.
        club._squadController.GetPlayers().ForEach(p => p.SetSquadStatus(SquadStatus.FirstString));
        // A hundred seeds drive many random branches of the monthly check; an exception in any of
        // them fails the test.
        for (int seed = 0; seed < 100; seed++)
        {
            UnityEngine.Random.InitState(seed);
            club.CheckForMonthlyMessages();
        }
        Assert.Empty(club._squadController.GetSurplusAndReservePlayers());
    }

    // Refusing a sponsor brings the next offer, the last one final and signed; accepting negotiates
    [Fact]
    public void SponsorOffersGoOnUntilTheFinalOne()
    {
        Start();
        Club club = TakeFirstJob();
        // A kit sponsorship offer, with the type passed as its int value.
        MailManager.AddMail(Mail.MailType.SponsorOfferGood, "cm", 2, 0, 0, null, null, club, (int)SponsorshipType.Kit, null, 3, 5000, 2, 3);
        Answer(MailManager.GetMail(true).Last(), "OnDecline");
        // The reply to a declined offer arrives a day later, so the date is moved on.
        DateManager.SetDate(DateManager.GetDate().AddDays(1));
        Mail next = MailManager.GetMail(true).Last();
        Assert.Contains(next._mailType, new[] { Mail.MailType.SponsorOfferGood, Mail.MailType.SponsorOfferNotGood });
        Assert.Equal(2, next._param5);

        Answer(next, "OnDecline");
        DateManager.SetDate(DateManager.GetDate().AddDays(1));
        Mail final = MailManager.GetMail(true).Last();
        Assert.Equal(Mail.MailType.SponsorOfferFinal, final._mailType);
        // The final offer is signed without an answer: its _param2 is already the club's kit
        // sponsor.
        Assert.Equal(final._param2, club._financeController.GetSponsor(SponsorshipType.Kit));

        MailManager.AddMail(Mail.MailType.SponsorOfferNotGood, "cm", 2, 0, 0, null, null, club, (int)SponsorshipType.ShirtS, null, 4, 6000, 1, 2);
        // Accepting an offer that is not final opens the Sponsorship panel to negotiate.
        Answer(MailManager.GetMail(true).Last(), "OnAccept");
        Assert.True(IsOpen("Sponsorship"));
    }

    // An offer for the user's player sells him at the offered part of the fee, or is refused; a loan enquiry loans him
    [Fact]
    public void OffersForMyPlayersSellOrLoanHim()
    {
        Start();
        Club club = TakeFirstJob();
        // The buyer comes from the user's league, and is any club but the user's own.
        Club buyer = DataManager.Instance.Clubs.First(c => c != club && c.GetCurrentLeague() == club.GetCurrentLeague());
        var players = club._squadController.GetPlayers().ToList();
        // Three different players, so each offer acts on a squad member no earlier offer has
        // moved.
        Player sold = players[0], kept = players[1], loaned = players[2];

        MailManager.AddMail(Mail.MailType.TransferOfferReceived1, "m", 7, 0, 0, kept, null, buyer, kept.GetGenericPlayerValuation(), null, 500, 0);
        // A declined offer leaves the player at the user's club.
        Answer(MailManager.GetMail(true).Last(), "OnDecline");
        Assert.Equal(club, kept.GetClub());

        int fee = sold.GetGenericPlayerValuation();
        MailManager.AddMail(Mail.MailType.TransferOfferReceived1, "m", 7, 0, 0, sold, null, buyer, fee, null, 500, 1);
        Answer(MailManager.GetMail(true).Last(), "OnAccept");
        Assert.Equal(buyer, sold.GetClub());
        // The sale credits 70 percent of the fee, cut to an int and then rounded by
        // RoundTransferFee: a fee of 1,000,000 gives 700,000 before rounding.
        Assert.Equal(TransfersMakeOfferPopUp.RoundTransferFee((int)(fee * 0.7f)), DataManager.Instance.CurrentUser.playerSales);

        // An accepted loan enquiry moves the player to the buyer on loan.
        MailManager.AddMail(Mail.MailType.LoanEnquiryPlayer, "m", 7, 0, 0, loaned, null, buyer, 40, null, 400);
        Answer(MailManager.GetMail(true).Last(), "OnAccept");
        Assert.Equal(buyer, loaned.GetClub());
        Assert.True(loaned.IsOnLoan());
    }
}
