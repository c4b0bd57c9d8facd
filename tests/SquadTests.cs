/*
 * Drives the squad, injuries and youth screens through command strings and checks that each list's
 * rows match the squad controller's or YouthManager's players in count and order, and that
 * pressing a row opens a card on that row's player. The other tests work on the squad controller
 * directly: automatic selection with every keeper injured, the mail for an ending contract,
 * renewal of loaned-out players by another club, a substitution into an emptied starting slot, and
 * info bar rows built by hand. Each test starts with Start(), and most then take the first job
 * offered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The squad, injuries and youth screens: their rows and where a row leads.</summary>
public class SquadTests : GameTest
{
    /// <summary>
    /// Returns every T under the object at the given path, in Unity's depth-first hierarchy order;
    /// the tests compare this order with the order of the data lists.
    /// </summary>
    static T[] Rows<T>(string list) where T : Component => Commands.Find(list).GetComponentsInChildren<T>();

    /// <summary>
    /// Reads the Text of the row's named child; a missing child or Text throws
    /// NullReferenceException and fails the test.
    /// </summary>
    static string TextOf(Component row, string field) => row.transform.Find(field).GetComponent<Text>().text;

    [Fact]
    public void TheSquadInjuriesAndYouthScreensListTheirPlayersAndOpenThem()
    {
        Start();
        Club club = TakeFirstJob();
        // The list is rebuilt from the current squad when the screen is brought in, so the rows
        // are read only after this call.
        Do("call Squad BringIn false");
        var squad = club._squadController.GetPlayers();
        var rows = Rows<SquadDisplayPanel_Entry>("Squad/_squadList");
        // Names are compared as ordered sequences, so every player must be listed exactly once and
        // in squad order.
        Assert.Equal(squad.Select(p => p.PlayerName), rows.Select(r => TextOf(r, "_name")));
        Assert.Equal(squad[2].Position.ToString(), TextOf(rows[2], "_position"));
        // The rating column shows the overall rounded down, so an overall of 71.8 must show as
        // "71".
        Assert.Equal(Mathf.Floor(squad[2].Overall).ToString(), TextOf(rows[2], "_rating"));
        // The clone index is one-based, as in PressRow in TransferTests, so "#3" is the same row
        // as rows[2] above.
        Do("call \"Squad/_squadList/SquadDisplayPanel_Entry(Clone)#3\" Pressed");
        Assert.True(IsOpen("My Player"));
        Assert.Contains("playerName: " + squad[2].PlayerName, Commands.Show("My Player"));

        // Each pass advances one day and the loop stops at the first injury; if no injury comes
        // within 120 days, the NotNull check below fails.
        for (int day = 0; day < 120 && club._squadController.GetInjuredPlayers().Count == 0; day++)
        {
            GameManager.Instance.Continue();
            GameManager.Instance.HaltAdvance();
        }
        Player injured = club._squadController.GetInjuredPlayers().FirstOrDefault();
        Assert.NotNull(injured);
        Do("call Injuries BringIn false");
        Assert.Equal(club._squadController.GetInjuredPlayers().Select(p => p.PlayerName), Rows<InjuredPlayerBtn>("Injuries/_injuredList").Select(r => TextOf(r, "playerName")));
        Do("call \"Injuries/_injuredList/InjuredPlayerBtn(Clone)\" OnClick");
        Assert.True(IsOpen("Physio"));
        Assert.Contains("playerName: " + injured.PlayerName, Commands.Show("Physio"));

        Do("call Youth BringIn false");
        // Before any intake the youth list has no rows.
        Assert.Empty(Rows<YouthPlayerBtn>("Youth/_youthList"));
        YouthManager.NewIntake(club);
        // Removing entry 1 leaves the list to be compared only with the non-null entries, so that
        // slot must not produce a row.
        YouthManager.RemoveYouth(YouthManager._youthPlayers[1]);
        Do("call Youth BringIn false");
        Assert.Equal(YouthManager._youthPlayers.Where(p => p != null).Select(p => p.PlayerName), Rows<YouthPlayerBtn>("Youth/_youthList").Select(r => TextOf(r, "playerName")));
        // With entry 1 gone, the rows hold entries 0, 2, 3 and so on, so the second row (#2) is
        // expected to be _youthPlayers[2].
        Do("call \"Youth/_youthList/YouthPlayerBtn(Clone)#2\" OnClick");
        Assert.Contains("playerName: " + YouthManager._youthPlayers[2].PlayerName, Commands.Show("Physio"));
        // No engine error may have been recorded at any point in the run.
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void WithNoKeeperAvailableTheYouthKeeperPromotedGoesInGoal()
    {
        Start();
        Club club = DataManager.Instance.Clubs.First(c => c != MyClub);
        // Every goalkeeper of a club other than the user's is injured before the squad is picked
        // automatically.
        club._squadController.GetPlayers().FindAll(p => p.Position == PlayingPosition.GK).ForEach(p => p.InjurePlayer(4));
        club._squadController.AutoSelectSquad();
        // Slot 0 of the active players must still hold a keeper, and he must come from the club's
        // own player list.
        Player keeper = club._squadController.GetMatchDaySquad()._activePlayers[0];
        Assert.Equal(PlayingPosition.GK, keeper.Position);
        Assert.Contains(keeper, club._squadController.GetPlayers());
    }

    [Fact]
    public void ContractsNearingTheirEndAreMailedAndLoanedOutOnesAllRenewed()
    {
        Start();
        Club club = TakeFirstJob();
        var squad = club._squadController;
        Player low = squad.GetPlayers().OrderBy(p => p.Overall).First();
        // The new end date is today plus the player's current days to deadline plus 35, so with
        // 100 days left the contract now ends in 135 days.
        low.SetContract(DateManager.GetDate().AddYears(-1), DateManager.GetDate().AddDays(low.GetDaysToContractDeadline() + 35));
        squad.CheckForAndWarnAboutEndingContracts();
        Assert.True(MailManager.DoesMailForPlayerExist(Mail.MailType.ManagerNoPlayerDealRequest_EmailB, low));

        // a computer club whose squad stays at 19 or more renews each loaned-out player worth keeping
        bool WorthKeeping(Player p, Club c) => !p.IsRetiring() && p.GetWageEstimateForClub(c) > p.GetMinimumWage() * 1.2f
            && (p.GetAge() < 21 ? p.Potential > c.GetClubRating() - 2 : p.Overall > c.GetClubRating());
        // At least 21 players, so lending out the two chosen players still leaves the owner with
        // 19 or more.
        Club owner = DataManager.Instance.Clubs.First(c => c != club && c._squadController.GetPlayerCount() >= 21
            && c._squadController.GetPlayers().Count(p => WorthKeeping(p, c)) >= 2);
        List<Player> loaned = owner._squadController.GetPlayers().Where(p => WorthKeeping(p, owner)).Take(2).ToList();
        Club borrower = DataManager.Instance.Clubs.First(c => c != club && c != owner);
        loaned.ForEach(p => borrower._squadController.Loan(p, p.Wage / 2));
        int year = DateManager.GetDate().Year;
        // Every owner player first gets a contract running to 1 July two years on, so after the
        // next line only the loaned pair expire this year, on 30 June.
        owner._squadController.GetPlayers().ForEach(p => p.SetContract(DateManager.GetDate(), new DateTime(year + 2, 7, 1)));
        loaned.ForEach(p => p.SetContract(DateManager.GetDate().AddYears(-2), new DateTime(year, 6, 30)));
        owner._squadController.RenegotiateContracts();
        // Each loaned player's expiry must have moved past the current year.
        Assert.All(loaned, p => Assert.True(p.GetContractExpiryYear() > year));
    }

    [Fact]
    public void ASubstituteIntoAnEmptySlotLeavesNoGapAmongTheReserves()
    {
        Start();
        Club club = TakeFirstJob();
        club._squadController.AutoSelectSquad();
        MatchSquad squad = club._squadController.GetMatchDaySquad();
        // Slot 5 is emptied so that the substitution fills a gap instead of replacing a player.
        squad._activePlayers[5] = null;
        Player sub = squad._reserves[0];
        squad.SubstitutePlayer(5, sub);

        Assert.Same(sub, squad._activePlayers[5]);
        // The first reserve moved into the side, and no null may be left in his old place among
        // the reserves.
        Assert.DoesNotContain(null, squad._reserves);
        // For every position value, IsSubAvailable must agree with whether any remaining reserve
        // plays that position.
        foreach (PlayingPosition pos in System.Enum.GetValues(typeof(PlayingPosition)))
            Assert.Equal(squad._reserves.Any(p => p.Position == pos), squad.IsSubAvailable(pos));
    }

    // info bar rows, as a list would make them for two players sharing one card
    [Fact]
    public void AnInfoBarRowShowsItsWageAndOpensTheCardOnItsOwnPlayer()
    {
        Start();
        Club club = TakeFirstJob();
        var squad = club._squadController.GetPlayers();
        var rows = squad.Take(2).Select(p =>
        {
            var row = new GameObject("PlayerInfoBarItem").AddComponent<PlayerInfoBarItem>();
            // Both rows open the same My Player panel, which is the shared card the test
            // exercises.
            row.PlayerDetailsBasePanel = PanelManager.Instance.GetPanelByName("My Player");
            row.PlayerId = p.PlayerID.ToString();
            row.SetData(p.PlayerName, p.Position.ToString(), "", "", Utils.GetFormattedCurrency(p.Wage), "2028", "70", "23", 1, "FF0000", "FFFFFF");
            return row;
        }).ToArray();
        // The second row must show its own player's wage, formatted the same way as the value
        // passed to SetData.
        Assert.Equal(Utils.GetFormattedCurrency(squad[1].Wage), TextOf(rows[1], "_textWage"));

        // Clicking 0, 1, then 0 makes each click follow a click on the other row, so the shared
        // card must switch to the clicked row's player every time.
        foreach (int i in new[] { 0, 1, 0 })
        {
            rows[i].OnPlayerDetailsButtonClick();
            Assert.Contains("playerName: " + squad[i].PlayerName, Commands.Show("My Player"));
        }
    }
}
