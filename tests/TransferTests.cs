/*
 * Drives the transfer screens through panel commands and checks the outcomes in TransferMarket,
 * the clubs' squads and finances, mail and the Make Offer pop-up. Most tests begin with
 * StartInWindow, which takes a job and sets the date to 1 July, and they read list columns through
 * Rows, which parses the text Commands.Show gives for a panel. Offers go through OpenOffer, which
 * finds a player by a name search and presses his row; the replies are read with Response and
 * compared against key names such as FeeAgreed. The save test calls Start() a second time and
 * looks the player up again by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class TransferTests : GameTest
{
    // From the start: a club taken, 1 July (the transfer market open), the market screen shown.
    Club StartInWindow()
    {
        Start();
        Club club = TakeFirstJob();
        // The date is set to 1 July of the current year before the market panels are brought in,
        // so they are built for that date.
        DateManager.SetDate(new DateTime(DateManager.GetDate().Year, 7, 1));
        Do("call Transfers BringIn false");
        Do("call \"Transfer Market\" BringIn false");
        return club;
    }

    // The values a list's rows show for one field, top to bottom.
    static List<string> Rows(string panel, string field) =>
        Commands.Show(panel).Split('\n').Where(l => l.Contains("/" + field + ": ")).Select(l => l.Substring(l.IndexOf(": ") + 2)).ToList();

    // Opens the card of the listed player named so, as a tap on his row does.
    static void PressRow(string name)
    {
        // IndexOf gives -1 for a name not listed, which makes row 0 and fails the assert; the
        // first listed name gives row 1, matching the one-based "#1".
        int row = Rows("Transfer Market", "_targetName").IndexOf(name) + 1;
        Assert.True(row > 0, name + " is not listed");
        Do($"call \"Transfer Market/_targetDisplayList/TransferMarketListItem(Clone)#{row}\" Pressed");
    }

    // A player of another club who would join and whose club takes a fee between half his value and
    // his value, within the user's funds.
    static Player Target(Club club)
    {
        var finance = club._financeController;
        // The wage estimate must be under half the remaining wage budget; First throws
        // InvalidOperationException when no player fits, which fails the test before any offer is
        // made.
        return DataManager.Instance.Players.First(p => p.GetClub() != null && p.GetClub() != club && p.IsPlayerAttractedToClub(club)
            && p.GetWageEstimateForClub(club) < finance.GetRemainingWageBudget(true) / 2 && !p.IsOnLoan() && !p.IsTransferLocked()
            && p.GetMinFeeThatTheClubWillAccept() > p.GetGenericPlayerValuation() * 0.6f && p.GetGenericPlayerValuation() < finance.GetRemainingTransferBudget(true));
    }

    // Finds the player by name, opens his card and the offer pop-up from it.
    static void OpenOffer(Player target)
    {
        // The name is quoted so that a name containing spaces is passed as one argument; BringIn
        // then rebuilds the list for that search.
        Do($"call \"Transfer Market\" SetPlayerSearchString \"{target.PlayerName}\"");
        Do("call \"Transfer Market\" BringIn false");
        PressRow(target.PlayerName);
        Do("call Player OnMakeOffer");
        Assert.True(IsOpen("Make Offer"));
    }

    // Opens the card of one of the user's players through a name search.
    static void OpenOwnCard(Player player)
    {
        Do($"call \"Transfer Market\" SetPlayerSearchString \"{player.PlayerName}\"");
        Do("call \"Transfer Market\" BringIn false");
        PressRow(player.PlayerName);
        Assert.True(IsOpen("My Player"));
    }

    // Presses continue for a day at a time until the condition holds (at most the days given).
    static void AdvanceUntil(Func<bool> done, int days)
    {
        // The condition is checked before each day, so no day passes if it already holds; after
        // the given number of days the method returns either way and leaves the check to the
        // caller.
        for (int day = 0; day < days && !done(); day++)
        {
            GameManager.Instance.Continue();
            GameManager.Instance.HaltAdvance();
        }
    }

    // The club's or the agent's answer on the offer pop-up.
    static string Response() =>
        Commands.Show("Make Offer").Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("responseText: ")).Select(l => l.Substring(14)).FirstOrDefault();

    [Fact]
    public void AFilteredSearchListsTheMatchingPlayersBestFirst()
    {
        StartInWindow();
        Do("call \"Transfers Player Search\" BringIn false");
        Do("set \"Transfers Player Search/_playerPosition\" 9");
        Do("set \"Transfers Player Search/_contractStatus\" 1");
        Do("call \"Transfers Player Search\" UpdateSearch_Pressed");

        List<int> ratings = Rows("Transfer Market", "_targetRating").Select(int.Parse).ToList();
        Assert.NotEmpty(ratings);
        // Ratings must be listed highest first.
        Assert.Equal(ratings.OrderByDescending(r => r), ratings);
        // The dropdown choices above are expected to give only CF players whose club column reads
        // "FreeAgent".
        Assert.All(Rows("Transfer Market", "_targetPosition"), p => Assert.Equal(Player.GetExactRoleString(PlayingPosition.CF), p));
        Assert.All(Rows("Transfer Market", "_targetClub"), c => Assert.Equal("FreeAgent", c));
    }

    [Fact]
    public void ANameSearchFindsThePlayer()
    {
        StartInWindow();
        Player target = DataManager.Instance.Players.First(p => p.GetClub() != null && p.GetClub() != MyClub);
        // The search string is lowercased, so matching must ignore case, and every listed name
        // must contain the searched one regardless of case.
        Do($"call \"Transfer Market\" SetPlayerSearchString \"{target.PlayerName.ToLower()}\"");
        Do("call \"Transfer Market\" BringIn false");

        Assert.Contains(target.PlayerName, Rows("Transfer Market", "_targetName"));
        Assert.All(Rows("Transfer Market", "_targetName"), n => Assert.Contains(target.PlayerName.ToUpper(), n.ToUpper()));
        PressRow(target.PlayerName);
        Assert.True(IsOpen("Player"));
        Assert.Contains("playerName: " + target.PlayerName, Commands.Show("Player"));
    }

    [Fact]
    public void AShortlistedPlayerShowsOnTheShortlistAsYours()
    {
        StartInWindow();
        string name = Rows("Transfer Market", "_targetName")[0];
        PressRow(name);
        // A shortlisting made from the player card is shown as "You" and is kept by filter choice
        // 0.
        Do("call Player OnShortlist");
        Do("call \"Transfers Targets\" BringIn false");

        Assert.Equal(new[] { name }, Rows("Transfers Targets", "_targetName"));
        Assert.Equal(new[] { "You" }, Rows("Transfers Targets", "_shortlistedText"));

        Do("call \"Transfers Targets Filter\" BringIn false");
        Do("set \"Transfers Targets Filter/_shortlistedBy\" 0");
        Do("call \"Transfers Targets Filter\" RefineShortlistedPressed");
        Assert.Equal(new[] { name }, Rows("Transfers Targets", "_targetName"));
    }

    [Fact]
    public void AnOfferGoesThroughFeeAndWagesToASigning()
    {
        Club club = StartInWindow();
        Player target = Target(club);
        Club seller = target.GetClub();
        int funds = club._financeController.GetRemainingTransferBudget(true);
        int sellerFunds = seller._financeController.GetRemainingTransferBudget(true);
        OpenOffer(target);

        // Five steps down take the fee below what the club accepts; five steps back up restore an
        // acceptable fee.
        for (int i = 0; i < 5; i++) Do("call \"Make Offer\" OnDecrease");
        Do("call \"Make Offer\" OnSubmitOffer");
        Assert.Equal("SorryOfferTooLow", Response());
        for (int i = 0; i < 5; i++) Do("call \"Make Offer\" OnIncrease");
        Do("call \"Make Offer\" OnSubmitOffer");
        Assert.Equal("FeeAgreed", Response());
        int fee = TransferMarket.GetLastPlayerBidAmount(target);
        // The agreed fee is taken off the remaining transfer budget as soon as it is agreed,
        // before any wage is settled.
        Assert.Equal(funds - fee, club._financeController.GetRemainingTransferBudget(true));

        // Submitting again at the wage stage completes the signing and closes the pop-up.
        Do("call \"Make Offer\" OnSubmitOffer");
        Assert.False(IsOpen("Make Offer"));
        Assert.Same(club, target.GetClub());
        Assert.Contains(target, club._squadController.GetPlayers());
        Assert.DoesNotContain(target, seller._squadController.GetPlayers());
        // After the signing the budget is lower than it was with the fee alone taken off, while
        // the seller's budget has grown.
        Assert.True(club._financeController.GetRemainingTransferBudget(true) < funds - fee);
        Assert.True(seller._financeController.GetRemainingTransferBudget(true) > sellerFunds);

        Do("call Transfers BringIn false");
        Assert.Contains(target.PlayerName, Commands.Show("Transfers"));
        Assert.Contains("toText: " + club.ClubName, Commands.Show("Transfers"));
    }

    [Fact]
    public void ListingAPlayerPutsHimOnTheTransferList()
    {
        Club club = StartInWindow();
        Player player = club._squadController.GetPlayers().First(p => p._squadStatus == SquadStatus.Reserves);
        OpenOwnCard(player);
        Do("call \"My Player\" OnTransferList");
        // The listing pop-up starts at the player's generic valuation.
        Assert.Contains("offerText: " + Utils.GetFormattedCurrency(player.GetGenericPlayerValuation()), Commands.Show("Transfer List"));
        Do("call \"Transfer List\" OnIncreaseFee");
        Do("call \"Transfer List\" OnAccept");

        Assert.True(TransferMarket.IsPlayerTransferListed(player));
        // One increase adds 10% before rounding: a valuation of 1,000,000 becomes
        // RoundTransferFee(1,100,000).
        Assert.Equal(TransfersMakeOfferPopUp.RoundTransferFee((int)(player.GetGenericPlayerValuation() * 1.1f)), player.GetListedValue());
        Assert.Contains("contractStatus: Transferlisted", Commands.Show("My Player"));
        Assert.True(IsOpen("Notification"));
    }

    [Fact]
    public void AScoutSearchEndsWithShortlistedPlayers()
    {
        StartInWindow();
        Do("call Scouts BringIn false");
        Do("call Scouts SearchPressed 0");
        Assert.True(IsOpen("Scout Search"));
        Do("set \"Scout Search/_posDD\" 8");
        Do("call \"Scout Search\" SearchClicked");
        Do("call Scouts BringIn false");
        // Dropdown choice 8 is expected to create a CF search, which the Scouts screen then shows.
        Assert.Contains("_roleText: CF", Commands.Show("Scouts"));

        // Waits up to 20 days for the CF search to finish and disappear.
        AdvanceUntil(() => !TransferMarket.DoesScoutSearchAlreadyExist(PlayingPosition.CF), 20);
        Assert.False(TransferMarket.DoesScoutSearchAlreadyExist(PlayingPosition.CF));
        Do("call \"Transfers Targets\" BringIn false");
        Do("call \"Transfers Targets Filter\" BringIn false");
        // Filter choice 2 is expected to keep only players shortlisted by the scout, shown with
        // the Scout role string.
        Do("set \"Transfers Targets Filter/_shortlistedBy\" 2");
        Do("call \"Transfers Targets Filter\" RefineShortlistedPressed");
        Assert.NotEmpty(Rows("Transfers Targets", "_targetName"));
        Assert.All(Rows("Transfers Targets", "_targetPosition"), p => Assert.Equal(Player.GetExactRoleString(PlayingPosition.CF), p));
        Assert.All(Rows("Transfers Targets", "_shortlistedText"), t => Assert.Equal(Utils.GetRoleString(StaffType.Scout), t));
    }

    [Fact]
    public void RehabIsRefusedForWantOfCoinsAndOpensTheCoinShop()
    {
        Club club = StartInWindow();
        Player player = club._squadController.GetPlayers()[0];
        player.InjurePlayer(4);
        // The recovery estimate is recorded so that a refused rehab can be shown to leave it
        // unchanged.
        int days = player.GetEstimatedDaysLeftUntilRecovery();
        OpenOwnCard(player);
        Do("call \"My Player\" OnPhysio");
        Assert.Contains("costText: " + StoreManager.GetPlayerRehabPrice(player), Commands.Show("Physio"));
        Assert.True(DataManager.Instance.CurrentUser.GetCoinBalance() < StoreManager.GetPlayerRehabPrice(player));

        Do("call Physio PurchasePressed");
        Assert.True(IsOpen("Buy Coins"));
        // With too few coins the shop opens and the injury is not shortened.
        Assert.Equal(days, player.GetEstimatedDaysLeftUntilRecovery());
    }

    [Fact]
    public void ShortlistBidsAndScoutSearchesComeBackFromASave()
    {
        Club club = StartInWindow();
        Player target = Target(club);
        OpenOffer(target);
        for (int i = 0; i < 5; i++) Do("call \"Make Offer\" OnDecrease");
        // A refused bid still counts, so one bid is expected after the reload.
        Do("call \"Make Offer\" OnSubmitOffer");
        Do("call Player OnShortlist");
        Do("call \"Scout Search\" BringIn false");
        // Dropdown choice 3 is expected to create the CDM search checked after the reload.
        Do("set \"Scout Search/_posDD\" 3");
        Do("call \"Scout Search\" SearchClicked");
        DataManager.Instance.SaveGame();

        Start();
        target = DataManager.Instance.Players.Find(p => p.PlayerID == target.PlayerID);
        Assert.True(TransferMarket.IsShortlisted(target));
        // A shortlisting made by the user is stored as StaffType.Max.
        Assert.Equal(StaffType.Max, TransferMarket.GetShortlistedBy(target));
        Assert.Equal(1, TransferMarket.GetNumPlayerBids(target));
        Assert.Equal(MyClub, TransferMarket.s_scoutSearches[PlayingPosition.CDM]._requestee);
    }

    [Fact]
    public void FeeBidsStayWithinTheFundsAndStopAfterThree()
    {
        Club club = StartInWindow();
        Player target = Target(club);
        int funds = club._financeController.GetRemainingTransferBudget(true);
        OpenOffer(target);
        // Forty steps up take the offer past the funds; the reply is OverBudget1 and no bid is
        // counted.
        for (int i = 0; i < 40; i++) Do("call \"Make Offer\" OnIncrease");
        Do("call \"Make Offer\" OnSubmitOffer");
        Assert.Equal("OverBudget1", Response());
        Assert.Equal(0, TransferMarket.GetNumPlayerBids(target));

        // Forty-five steps down end five steps below the starting fee, which the club refuses.
        for (int i = 0; i < 45; i++) Do("call \"Make Offer\" OnDecrease");
        // Each of three refused bids is counted, one by one.
        for (int bid = 1; bid <= 3; bid++)
        {
            Do("call \"Make Offer\" OnSubmitOffer");
            Assert.Equal("SorryOfferTooLow", Response());
            Assert.Equal(bid, TransferMarket.GetNumPlayerBids(target));
        }
        // A fourth bid, even back at the starting fee, is refused outright, and the budget is
        // unchanged because no fee was ever agreed.
        for (int i = 0; i < 5; i++) Do("call \"Make Offer\" OnIncrease");
        Do("call \"Make Offer\" OnSubmitOffer");
        Assert.Equal("NotAcceptingOffersFromYouAtThisTime", Response());
        Assert.False(TransferMarket.HasHadBidAccepted(target));
        Assert.Equal(funds, club._financeController.GetRemainingTransferBudget(true));
    }

    [Fact]
    public void WagesBelowTheAgentsMinimumAreRejectedAndTheAgreedFeeKept()
    {
        Club club = StartInWindow();
        Player target = Target(club);
        OpenOffer(target);
        // The starting fee is accepted at once, so the pop-up moves on to wages.
        Do("call \"Make Offer\" OnSubmitOffer");
        Assert.Equal("FeeAgreed", Response());
        int fee = TransferMarket.GetLastPlayerBidAmount(target);
        // Five steps down take the wage below the agent's minimum; the wage is refused, but the
        // fee stays agreed.
        for (int i = 0; i < 5; i++) Do("call \"Make Offer\" OnDecrease");
        Do("call \"Make Offer\" OnSubmitOffer");
        Assert.Equal("ThanksOfferRejected", Response());
        Assert.True(TransferMarket.HasHadBidAccepted(target));

        Do("call \"Make Offer\" Dismiss");
        // Reopening the offer resumes at the wage stage rather than at the fee.
        Do("call Player OnMakeOffer");
        Assert.Contains("[wageStage]", Commands.Show("Make Offer"));
        Do("call \"Make Offer\" OnSubmitOffer");
        Assert.Same(club, target.GetClub());
        // The signing is recorded in the history at the fee agreed earlier, and nothing is left
        // withheld.
        Assert.Equal(fee, TransferMarket.GetTransferHistory().Last().fee);
        Assert.Equal(0, club._financeController._witheldTransfer);
    }

    [Fact]
    public void APlayerRenamedFromHisCardIsShownAndFoundUnderTheNewName()
    {
        Club club = StartInWindow();
        OpenOwnCard(club._squadController.GetPlayers()[0]);
        Do("call \"My Player\" OnRename");
        Do("set \"Text Entry/inputField\" \"Ulf Renamed\"");
        Do("call \"Text Entry\" OnEndEdit");
        Assert.Contains("playerName: Ulf Renamed", Commands.Show("My Player"));
        Do("call \"Transfer Market\" SetPlayerSearchString \"Ulf Renamed\"");
        Do("call \"Transfer Market\" BringIn false");
        Assert.Equal(new[] { "Ulf Renamed" }, Rows("Transfer Market", "_targetName"));
    }

    [Fact]
    public void ARowOfTheTransfersHistoryOpensThatPlayersCard()
    {
        Club club = StartInWindow();
        Player player = club._squadController.GetPlayers()[0];
        Club buyer = DataManager.Instance.Clubs.First(c => c != club);
        // A direct hire by another club adds the move that the first history row is expected to
        // show.
        buyer._squadController.Hire(player, player.Wage, 100000);
        Do("call Transfers BringIn false");
        Do("call \"Transfers/transferHistory/TransferEntryListItem(Clone)#1\" Pressed");
        Assert.True(IsOpen("Player"));
        Assert.Contains("playerName: " + player.PlayerName, Commands.Show("Player"));
    }

    [Fact]
    public void AFreeAgentWhoIsNotAttractedRefusesEveryWage()
    {
        Club club = StartInWindow();
        // The lowest-rated player with ClubID 159 who is not attracted to the user's club.
        Player target = DataManager.Instance.Players.Where(p => p.ClubID == 159 && !p.IsPlayerAttractedToClub(club)).OrderBy(p => p.Overall).First();
        OpenOffer(target);
        // With no club to pay, the offer opens straight at the wage stage.
        Assert.Contains("[wageStage]", Commands.Show("Make Offer"));
        for (int i = 0; i < 5; i++) Do("call \"Make Offer\" OnDecrease");
        for (int bid = 1; bid <= 3; bid++)
        {
            Do("call \"Make Offer\" OnSubmitOffer");
            Assert.Equal("NoInterestInJoiningClubOfYourSize", Response());
        }
        // After three refusals every further offer gets NotAcceptingOffersFromYouAtThisTime, and
        // he stays without a club.
        Do("call \"Make Offer\" OnSubmitOffer");
        Assert.Equal("NotAcceptingOffersFromYouAtThisTime", Response());
        Assert.Null(target.GetClub());
    }

    [Fact]
    public void ADuplicateScoutSearchIsWarnedAndACancelledOneFreesItsSlot()
    {
        StartInWindow();
        Do("call \"Scout Search\" BringIn false");
        Do("set \"Scout Search/_posDD\" 1");
        Do("call \"Scout Search\" SearchClicked");
        Do("call \"Scout Search\" BringIn false");
        // Submitting the same search again brings up a warning and leaves the count at one.
        Do("call \"Scout Search\" SearchClicked");
        Assert.True(IsOpen("Warning"));
        Assert.Equal(1, TransferMarket.GetActiveScoutSearchCount());

        Do("call Scouts BringIn false");
        Do("call Scouts/_searchDisplays0 CancelSearch");
        Assert.Equal(0, TransferMarket.GetActiveScoutSearchCount());
        // Cancelling frees the slot and resets the first search display's state.
        Assert.Equal(1, Commands.Find("Scouts/_searchDisplays0").GetComponent<SearchDisplay>().GetState());
    }

    [Fact]
    public void APlayerOfferedToClubsAndListedDrawsOffersByMail()
    {
        Club club = StartInWindow();
        Player player = club._squadController.GetPlayers().First(p => p._squadStatus == SquadStatus.Reserves);
        // the clubs' searches come from the window's daily updates
        AdvanceUntil(() => TransferMarket.s_searchRequests.ContainsKey(player.Position), 30);
        OpenOwnCard(player);
        Do("call \"My Player\" OnTransferList");
        // Offering him to clubs closes the listing pop-up behind a warning; the card is then
        // reopened and the player listed normally.
        Do("call \"Transfer List\" OnOfferToClubs");
        Assert.True(IsOpen("Warning"));
        Assert.False(IsOpen("Transfer List"));
        Do("call \"My Player\" OnTransferList");
        Do("call \"Transfer List\" OnAccept");
        // Waits up to 14 days for the first offer mail for him; an offer alone does not move him.
        AdvanceUntil(() => MailManager.DoesMailForPlayerExist(Mail.MailType.TransferOfferReceived1, player), 14);
        Assert.True(MailManager.DoesMailForPlayerExist(Mail.MailType.TransferOfferReceived1, player));
        Assert.Same(club, player.GetClub());
    }

    [Fact]
    public void TheBoardRefusesToReleaseAFirstStringPlayerAndReleasesAReserve()
    {
        Club club = StartInWindow();
        Player first = club._squadController.GetPlayers().First(p => p._squadStatus == SquadStatus.FirstString);
        OpenOwnCard(first);
        Do("call \"My Player\" OnTerminateContract");
        Do("call \"Terminate Contract\" OnAccept");
        Assert.True(MailManager.DoesMailForPlayerExist(Mail.MailType.TerminateContractBoardRefusal1, first));
        Assert.Same(club, first.GetClub());
        // A first-string player is refused: the board's mail arrives, he stays, and Home is shown
        // with a notification.
        Assert.True(IsOpen("Home") && IsOpen("Notification"));

        Player reserve = club._squadController.GetPlayers().First(p => p._squadStatus == SquadStatus.Reserves);
        int funds = club._financeController.GetRemainingTransferBudget(true);
        // Severance is read before the release so that the budget drop can be checked exactly.
        int severance = club._squadController.GetDefaultSeverence(reserve);
        OpenOwnCard(reserve);
        Do("call \"My Player\" OnTerminateContract");
        Do("call \"Terminate Contract\" OnAccept");
        Assert.True(MailManager.DoesMailForPlayerExist(Mail.MailType.TerminateContractAgreed, reserve));
        Assert.Null(reserve.GetClub());
        Assert.Equal(funds - severance, club._financeController.GetRemainingTransferBudget(true));
    }

    [Fact]
    public void AnOldPlayerBoughtByAClubJoinsItFromHisClubAndDoesNotRetire()
    {
        Start();
        Player veteran = DataManager.Instance.Players.Where(p => p.GetClub() != null && p.Position != PlayingPosition.GK).OrderByDescending(p => p.GetAge()).First();
        // Moves the date forward until he is at least 36; Math.Max keeps it from going back when
        // he is older, so a 33-year-old means three years on.
        DateManager.SetDate(DateManager.GetDate().AddYears(Math.Max(0, 36 - veteran.GetAge()))); // the years on until he is 36
        Club seller = veteran.GetClub();
        // A buyer other than his current club and his last club, so LastClubID can only become the
        // seller's id.
        Club buyer = DataManager.Instance.Clubs.First(c => c != seller && c.ClubID != veteran.LastClubID);
        buyer._squadController.Hire(veteran, veteran.Wage, 100000);
        Assert.Same(buyer, veteran.GetClub());
        Assert.Contains(veteran, buyer._squadController.GetPlayers());
        Assert.Equal(seller.ClubID, veteran.LastClubID);
    }

    [Fact]
    public void AnEarlierManagerRequestIsStillKnownAfterItIsClearedAndANewOneMade()
    {
        Club club = StartInWindow();
        List<Player> others = DataManager.Instance.Players.Where(p => p.GetClub() != null && p.GetClub() != club).Take(2).ToList();
        TransferMarket.SetManagerRequest(others[0], TransferPrio.Reserve);
        TransferMarket.ClearManagerRequest(false);
        // The first request is cleared before the second is set, yet both players stay known with
        // the priority each was given.
        TransferMarket.SetManagerRequest(others[1], TransferPrio.FirstString);

        Assert.True(TransferMarket.WasPlayerRecentManagerRequest(others[0].PlayerID, out TransferPrio priority));
        Assert.Equal(TransferPrio.Reserve, priority);
        Assert.True(TransferMarket.WasPlayerRecentManagerRequest(others[1].PlayerID, out priority));
        Assert.Equal(TransferPrio.FirstString, priority);
    }

    [Fact]
    public void APlayerOfferedOrLoanedOutBeforeAnyClubSearchesForHisPositionDrawsNoClub()
    {
        Club club = StartInWindow();
        Player player = club._squadController.GetPlayers().First(p => p._squadStatus == SquadStatus.Reserves);
        // On 1 July no club is searching for his position yet, which is the case this test needs.
        Assert.False(TransferMarket.s_searchRequests.ContainsKey(player.Position));
        OpenOwnCard(player);
        Do("call \"My Player\" OnTransferList");
        Do("call \"Transfer List\" OnOfferToClubs");
        Assert.True(IsOpen("Warning"));
        Assert.False(IsOpen("Transfer List"));
        Assert.False(MailManager.DoesMailForPlayerExist(Mail.MailType.TransferOfferReceived1, player));

        // With no searching club, looking for loan targets leaves him at his club.
        TransferMarket.FindLoanTargetsForPlayer(player);
        Assert.Same(club, player.GetClub());
    }

    [Fact]
    public void SummerSigningsDoNotCountAsBoughtInTheJanuaryWindow()
    {
        Club club = StartInWindow();
        List<Player> others = DataManager.Instance.Players.Where(p => p.GetClub() != null && p.GetClub() != club).Take(2).ToList();
        club._squadController.Hire(others[0], others[0].Wage, 100000);
        // One summer signing counts for the July window.
        Assert.Equal(1, TransferMarket.GetNumPlayersBoughtByUsThisWindow());

        // On 10 January of the next year the count starts again from zero, and a January signing
        // counts as one.
        DateManager.SetDate(new DateTime(DateManager.GetDate().Year + 1, 1, 10));
        Assert.Equal(0, TransferMarket.GetNumPlayersBoughtByUsThisWindow());
        club._squadController.Hire(others[1], others[1].Wage, 100000);
        Assert.Equal(1, TransferMarket.GetNumPlayersBoughtByUsThisWindow());
    }
}
