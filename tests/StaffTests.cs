/*
 * Exercises hiring, searching, training, firing, renewing and board reviews of staff through panel
 * commands and StaffTransferMarket, reading results from the clubs' staff slots, the finance
 * controller, mail and the ticker-tape queue. A vacant slot is read as a staff member whose
 * StaffID is -1, and staff who are let go end up with ClubID 159, the same value the searches for
 * unattached staff filter on. Two tests save, call Start() again and look up the club afresh to
 * check that search requests and play styles survive the reload. Money is checked as exact changes
 * in the remaining transfer budget, taken before and after each deal.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class StaffTests : GameTest
{
    /// <summary>
    /// Collects the staff market row components under the given path as a list, in hierarchy order.
    /// </summary>
    static List<StaffTransferMarket_ListItem> Rows(string list) =>
        Commands.Find(list).GetComponentsInChildren<StaffTransferMarket_ListItem>().ToList();

    /// <summary>
    /// Reads the search card's reply text, which tests compare with localized strings to tell which
    /// answer the card gave.
    /// </summary>
    static string Talk() => Commands.Find("Staff Search Card/_talkText").GetComponent<UnityEngine.UI.Text>().text;

    // The types of the messages due now, taken off the queue.
    static List<TickerTapeEntry.TickerTapePanelType> TakeDueMessages()
    {
        var types = new List<TickerTapeEntry.TickerTapePanelType>();
        for (var e = TickerTapeList.GetNextEntry(); e != null; e = TickerTapeList.GetNextEntry())
        {
            types.Add(e.panelType);
            TickerTapeList.RemoveEntry(e);
        }
        return types;
    }

    static void OpenCard(StaffType role)
    {
        // The role is set before BringIn so that the card is built for that role's staff member
        // and applicants.
        Do("call \"Staff Card\" SetStaffType " + role);
        Do("call \"Staff Card\" BringIn");
    }

    [Fact]
    public void TheFirstFilteredStaffSearchListsOnlyMatchingStaffByRating()
    {
        Start();
        TakeFirstJob();
        Do("call \"Staff Search\" BringIn false");
        Do("set \"Staff Search/_staffPosition\" 2");
        Do("set \"Staff Search/_contractStatus\" 2");
        Do("set \"Staff Search/_staffRating\" 3");
        Do("set \"Staff Search/_interestedInClub\" 1");
        Do("call \"Staff Search\" UpdateSearch_Pressed");

        Assert.True(IsOpen("Staff Market"));
        var ratings = Rows("Staff Market/_targetDisplayList").Select(r => int.Parse(r.transform.Find("_targetRating").GetComponent<UnityEngine.UI.Text>().text)).ToList();
        // The expected count comes from the same data: staff with ClubID 159, position Coach and a
        // rating from 66 to 75, which the dropdown choices above are expected to select.
        int expected = DataManager.Instance.Staff.Count(s => s.ClubID == 159 && s.Position == StaffType.Coach && s.Rating >= 66 && s.Rating <= 75);
        // A count of zero would let the comparisons below pass with an empty list, so at least one
        // match is required.
        Assert.True(expected > 0);
        Assert.Equal(expected, ratings.Count);
        // Ratings must be listed highest first.
        Assert.Equal(ratings.OrderByDescending(r => r), ratings);
    }

    [Fact]
    public void AnApplicantIsHiredIntoTheVacantScoutRoleAndPaid()
    {
        Start();
        TakeFirstJob();
        // The scout slot starts out vacant in a new game, which gives the card an applicant list.
        Assert.Equal(-1, MyClub.GetStaffMember(StaffType.Scout).StaffID);
        int wageBill = MyClub._staffController.GetTotalStaffWage();

        OpenCard(StaffType.Scout);
        Do("call \"Staff Card/_applicantList/StaffTransferMarket_ListItem(Clone)\" Pressed");
        Assert.True(IsOpen("Staff Search Card"));
        // The first applicant of the open request is the one the unindexed first row stands for.
        Staff applicant = StaffTransferMarket.GetSearchRequest(MyClub, StaffType.Scout)._applicants[0]._staff;
        Do("call \"Staff Search Card\" OfferPressed");

        Assert.Same(applicant, MyClub.GetStaffMember(StaffType.Scout));
        Assert.Equal(MyClub.ClubID, applicant.ClubID);
        Assert.True(applicant.Wage > 0);
        Assert.Equal(wageBill + applicant.Wage, MyClub._staffController.GetTotalStaffWage());
        // A hire from an applicant runs to the current year plus two.
        Assert.Equal(DateManager.GetDate().Year + 2, applicant.GetContractExpiryYear());
        // Filling the vacancy removes the club's search request for that role.
        Assert.Null(StaffTransferMarket.GetSearchRequest(MyClub, StaffType.Scout));
    }

    [Fact]
    public void ACoachGoesOnACourseOnlyWithEnoughCoins()
    {
        Start();
        TakeFirstJob();
        Staff coach = MyClub.GetStaffMember(StaffType.Coach);
        // Morale is set to a known 50 so that a failed purchase and a successful one can be told
        // apart.
        coach.Morale = 50;
        User user = DataManager.Instance.CurrentUser;
        OpenCard(StaffType.Coach);

        Do("call \"Staff Card\" TrainPressed");
        // Without enough coins the purchase opens the coin shop and leaves morale untouched.
        Do("call \"Staff Training\" PurchasePressed");
        Assert.True(IsOpen("Buy Coins"));
        Assert.Equal(50, coach.Morale);

        int price = StoreManager.GetStaffTrainingPrice(coach);
        // Tops the balance up to exactly the price: a balance of 3 and a price of 10 add 7, so a
        // successful purchase leaves 0.
        user.AddCoins(price - user.GetCoinBalance(), false);
        Do("call \"Staff Card\" TrainPressed");
        Assert.Contains(price.ToString(), Commands.Show("Staff Training"));
        Do("call \"Staff Training\" PurchasePressed");
        Assert.Equal(0, user.GetCoinBalance());
        // A successful course raises morale from 50 to 75.
        Assert.Equal(75, coach.Morale);
        Assert.Contains(TickerTapeEntry.TickerTapePanelType.StaffTrainingConfirm, TakeDueMessages());
        Assert.False(IsOpen("Staff Training"));
        // The staff card shows the new morale once the training panel has closed.
        Assert.Contains("_morale: 75", Commands.Show("Staff Card"));
    }

    [Fact]
    public void TheBoardRefusesToFireACoachRatedAboveTheManagerAndFiresOneBelow()
    {
        Start();
        TakeFirstJob();
        Staff manager = MyClub.GetStaffMember(StaffType.Manager);
        Staff coach = MyClub.GetStaffMember(StaffType.Coach);
        coach.SetContract(DateManager.GetDate(), new System.DateTime(DateManager.GetDate().Year + 1, 6, 30));
        coach.Morale = 40;
        // Two points above the manager's rating is refused by the board; the second attempt at one
        // point above goes through, so the cut-off lies between the two.
        coach.Rating = manager.Rating + 2;
        OpenCard(StaffType.Coach);
        Do("call \"Staff Card\" TerminatePressed");
        Do("call \"Terminate Contract\" OnAccept");
        Assert.Same(coach, MyClub.GetStaffMember(StaffType.Coach));
        Assert.True(MailManager.DoesMailExist(Mail.MailType.TerminateContractBoardRefusal1));

        coach.Rating = manager.Rating + 1;
        // Severance and budget are read before the firing so that the drop in budget can be
        // checked exactly.
        int severance = coach.GetDefaultSeverence();
        int budget = MyClub._financeController.GetRemainingTransferBudget(true);
        Assert.True(severance > 0);
        OpenCard(StaffType.Coach);
        Do("call \"Staff Card\" TerminatePressed");
        Do("call \"Terminate Contract\" OnAccept");

        // The fired coach's ClubID becomes 159 and the club's coach slot becomes vacant.
        Assert.Equal(159, coach.ClubID);
        Assert.Equal(-1, MyClub.GetStaffMember(StaffType.Coach).StaffID);
        Assert.Equal(budget - severance, MyClub._financeController.GetRemainingTransferBudget(true));
        Assert.True(MailManager.DoesMailExist(Mail.MailType.TerminateContractAgreed));
        OpenCard(StaffType.Coach);
        // Right after the firing, the vacancy already has applicants on the card.
        Assert.NotEmpty(Rows("Staff Card/_applicantList"));
    }

    [Fact]
    public void TheSearchCardAsksForAVacancyAndTheMinimumWageAndPaysCompensation()
    {
        Start();
        TakeFirstJob();
        Club myClub = MyClub;
        // While the user's coach slot is filled, an offer to this coach gets the FireBeforeHire
        // reply and the coach stays where he is.
        Staff freeCoach = DataManager.Instance.Staff.First(s => s.ClubID == 159 && s.Position == StaffType.Coach && s.IsStaffMemberAtractedToClub(myClub));
        PanelManager.Instance.GetPanelGroup("MainNav").m_panels.OfType<StaffSearchDataCard>().First().SetStaff(freeCoach);
        Do("call \"Staff Search Card\" BringIn");
        Do("call \"Staff Search Card\" OfferPressed");
        Assert.Equal(I2.Loc.ScriptLocalization.FireBeforeHire, Talk());
        Assert.Equal(159, freeCoach.ClubID);

        int budget = myClub._financeController.GetRemainingTransferBudget(true);
        // A scout at another club whose compensation fee is above zero and below the user's
        // budget, so only the size of the offer decides the outcome.
        Staff scout = DataManager.Instance.Staff.First(s => s.GetClub() != null && s.GetClub() != myClub && s.Position == StaffType.Scout &&
            s.IsStaffMemberAtractedToClub(myClub) && s.GetCompensationValue(myClub) > 0 && s.GetCompensationValue(myClub) < budget);
        Club oldClub = scout.GetClub();
        int compensation = scout.GetCompensationValue(myClub);
        PanelManager.Instance.GetPanelGroup("MainNav").m_panels.OfType<StaffSearchDataCard>().First().SetStaff(scout);
        Do("call \"Staff Search Card\" BringIn");
        // Ten steps down make the offer too low; the reply is SorryOfferTooLow and the scout keeps
        // his club.
        for (int i = 0; i < 10; i++) Do("call \"Staff Search Card\" OnDecrease");
        Do("call \"Staff Search Card\" OfferPressed");
        Assert.Equal(I2.Loc.ScriptLocalization.SorryOfferTooLow, Talk());
        Assert.Same(oldClub, scout.GetClub());

        // Ten steps back up undo the cut, and that offer is accepted: the scout moves, his old
        // club's slot becomes vacant and the user's budget drops by exactly the compensation.
        for (int i = 0; i < 10; i++) Do("call \"Staff Search Card\" OnIncrease");
        Do("call \"Staff Search Card\" OfferPressed");
        Assert.Same(scout, myClub.GetStaffMember(StaffType.Scout));
        Assert.Equal(-1, oldClub.GetStaffMember(StaffType.Scout).StaffID);
        Assert.Equal(budget - compensation, myClub._financeController.GetRemainingTransferBudget(true));
    }

    [Fact]
    public void AnAIClubFillsItsVacancyFromTheFreeAgentsAndKeepsTheSearchAcrossASave()
    {
        Start();
        TakeFirstJob();
        // Any club other than the user's whose coach slot is filled.
        Club club = DataManager.Instance.Clubs.First(c => c != MyClub && c.GetStaffMember(StaffType.Coach).StaffID != -1);
        // The candidate pool is recorded before the firing so that the eventual hire can be
        // checked against it.
        var freeCoaches = DataManager.Instance.Staff.Where(s => s.ClubID == 159 && s.Position == StaffType.Coach).ToList();
        club._staffController.Fire(club.GetStaffMember(StaffType.Coach), true, false);
        // Firing the coach opens a search request for the role.
        Assert.NotNull(StaffTransferMarket.GetSearchRequest(club, StaffType.Coach));
        // The applicant ids of the user's own scout request are recorded so that their order can
        // be compared after the reload.
        int[] applicants = StaffTransferMarket.GetSearchRequest(MyClub, StaffType.Scout)._applicants.Select(a => a._staffID).ToArray();

        DataManager.Instance.SaveGame();
        Start();
        // After the reload every object is new, so the club is looked up again by its id.
        club = DataManager.Instance.Clubs.First(c => c.ClubID == club.ClubID);
        Assert.NotNull(StaffTransferMarket.GetSearchRequest(club, StaffType.Coach));
        StaffSearchRequest mine = StaffTransferMarket.GetSearchRequest(MyClub, StaffType.Scout);
        Assert.Equal(applicants, mine._applicants.Select(a => a._staffID).ToArray());
        // Each reloaded applicant must point at an entry of the reloaded staff list, not just
        // carry its id.
        Assert.All(mine._applicants, a => Assert.Contains(a._staff, DataManager.Instance.Staff));

        // Runs up to 25 daily updates and stops as soon as the coach slot is filled.
        for (int day = 0; day < 25 && club.GetStaffMember(StaffType.Coach).StaffID == -1; day++)
            StaffTransferMarket.DailyUpdate();
        Staff coach = club.GetStaffMember(StaffType.Coach);
        Assert.NotEqual(-1, coach.StaffID);
        Assert.Contains(coach.StaffID, freeCoaches.Select(s => s.StaffID));
        // The wage is compared with the minimum wage cast to int.
        Assert.True(coach.Wage >= (int)coach.GetMinimumWage());
        Assert.Null(StaffTransferMarket.GetSearchRequest(club, StaffType.Coach));
    }

    [Fact]
    public void ARenewalNeedsTheMinimumWageAndExtendsTheContract()
    {
        Start();
        TakeFirstJob();
        Staff coach = MyClub.GetStaffMember(StaffType.Coach);
        int end = coach.GetContractExpiryYear();
        OpenCard(StaffType.Coach);
        Do("call \"Staff Card\" RenewPressed");
        // Fifteen steps down take the wage below the minimum; the offer is refused and the expiry
        // year is unchanged.
        for (int i = 0; i < 15; i++) Do("call \"Renew Contract\" OnDecrease");
        Do("call \"Renew Contract\" OfferPressed");
        Assert.Contains(I2.Loc.ScriptLocalization.SorryOfferTooLow, Commands.Show("Renew Contract"));
        Assert.Equal(end, coach.GetContractExpiryYear());

        Do("call \"Renew Contract\" BringIn false");
        // With a one-year term at the offer shown after reopening, the renewal is agreed and the
        // expiry moves on by exactly one year.
        Do("call \"Renew Contract\" SetYears 1");
        Do("call \"Renew Contract\" OfferPressed");
        Assert.Equal(end + 1, coach.GetContractExpiryYear());
        Assert.Contains(I2.Loc.ScriptLocalization.GreatOfferAgreed, Commands.Show("Renew Contract"));
        // The staff card shows the renewed wage in the same currency format.
        Assert.Contains("_wage: " + Utils.GetFormattedCurrency(coach.Wage), Commands.Show("Staff Card"));
    }

    [Fact]
    public void TheBoardSacksAnAIManagerFarBelowTargetButOnlyWarnsTheUser()
    {
        Start();
        TakeFirstJob();
        // A computer-run club that plays in a league and has a manager.
        Club club = DataManager.Instance.Clubs.First(c => c != MyClub && c.GetCurrentLeague() != null && c.GetStaffMember(StaffType.Manager).StaffID != -1);
        Staff manager = club.GetStaffMember(StaffType.Manager);
        // Finishing 6 places below the lower bound of its expected finish is survived; 7 below
        // gets the manager sacked, and his ClubID becomes 159.
        club._leagueRank = club.GetExpectedFinishLowerBound() + 6;
        club._staffController.StaffReview(3);
        Assert.Same(manager, club.GetStaffMember(StaffType.Manager));
        club._leagueRank = club.GetExpectedFinishLowerBound() + 7;
        club._staffController.StaffReview(3);
        Assert.Equal(159, manager.ClubID);

        Staff mine = MyClub.GetStaffMember(StaffType.Manager);
        // Clears the queue so that only messages from the user's own review are counted.
        TakeDueMessages();
        MyClub._leagueRank = MyClub.GetExpectedFinishLowerBound() + 7;
        MyClub._staffController.StaffReview(3);
        Assert.Same(mine, MyClub.GetStaffMember(StaffType.Manager));
        // The user's manager is kept, and exactly one ManagementChangesNeeded message is queued in
        // his place.
        Assert.Equal(new[] { TickerTapeEntry.TickerTapePanelType.ManagementChangesNeeded }, TakeDueMessages());
    }

    [Fact]
    public void ASaveKeepsTheOwnStyleOfAManagerAndCoachForcedToTheUsersStyle()
    {
        Start();
        TakeFirstJob();
        Staff manager = MyClub.GetStaffMember(StaffType.Manager);
        Staff coach = MyClub.GetStaffMember(StaffType.Coach);
        // Both styles are read with the true argument before the user's style is forced on them.
        int managerStyle = manager.GetPreferredPlaystyle(true), coachStyle = coach.GetPreferredPlaystyle(true);
        User user = DataManager.Instance.CurrentUser;
        // Takes the first style from 1 to 4 that differs from both: with a manager style of 1 and
        // a coach style of 2, the user gets 3.
        user.PreferredPlaystyle = (byte)Enumerable.Range(1, 4).First(s => s != managerStyle && s != coachStyle);
        user.ForceManagerToMatchYourPlayStyle = 1;
        user.ForceCoachToMatchYourPlayStyle = 1;
        // With the force flags set, the manager's PreferredPlaystyle reads as the user's style.
        Assert.Equal(user.PreferredPlaystyle, manager.PreferredPlaystyle);

        DataManager.Instance.SaveGame();
        Start();
        // After the reload GetPreferredPlaystyle(true) still gives each staff member's own style,
        // while PreferredPlaystyle keeps giving the user's.
        Assert.Equal(managerStyle, MyClub.GetStaffMember(StaffType.Manager).GetPreferredPlaystyle(true));
        Assert.Equal(coachStyle, MyClub.GetStaffMember(StaffType.Coach).GetPreferredPlaystyle(true));
        Assert.Equal(DataManager.Instance.CurrentUser.PreferredPlaystyle, MyClub.GetStaffMember(StaffType.Manager).PreferredPlaystyle);
    }
}
