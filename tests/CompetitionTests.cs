/*
 * Tests that drive the competitions screen through GameTest's command helpers (Do, Commands.Find,
 * Commands.Show), after Start and taking the first job. They cover the league table after made-up
 * results, switching to a smaller league and to the Champions League groups, opening straight onto
 * the groups, and renaming a competition, a club and a player through the text entry pop-up.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CompetitionTests : GameTest
{
    /// <summary>
    /// Reads the text of one table row by path, e.g. Row("Competitions",
    /// "_leagueDisplayHolder/_leagueDisplay", 3) reads
    /// Competitions/_leagueDisplayHolder/_leagueDisplay/Row3.
    /// </summary>
    static string Row(string panel, string path, int rank) => Commands.Find(panel + "/" + path + "/Row" + rank).GetComponent<Text>().text;

    [Fact]
    public void TablesAndChampionsLeagueGroupsShowTheClubsByRankWithTheirPoints()
    {
        Start();
        Club me = TakeFirstJob();
        League league = me.GetCurrentLeague();
        // Sorting by ClubID makes the pairings below the same whatever order the table starts in.
        List<Club> clubs = league.GetLeagueTable(false).OrderBy(c => c.ClubID).ToList();
        for (int day = 0; day < 3; day++)
        {
            for (int k = 0; k + 1 < clubs.Count; k += 2)
            {
                // Clubs k and k+1 play each other with mirrored scores. Day 0 gives 0-0 for k=0
                // and 2-0 for k=2; day 1 gives 1-0 for k=0. With an odd count the last club is
                // never paired, because of the k + 1 < Count bound.
                int home = (k + day) % 3, away = (k + 2 * day) % 2;
                clubs[k].AddResult(home, away);
                clubs[k + 1].AddResult(away, home);
            }
            // Ranks are recomputed after each day, since GetCurrentRank is checked against table
            // order later.
            league.SetClubRanks();
        }

        Do("call Competitions BringIn");
        List<Club> table = league.GetLeagueTable(false);
        for (int rank = 1; rank <= table.Count; rank++)
        {
            Club c = table[rank - 1];
            Assert.Equal(rank, c.GetCurrentRank());
            // A row reads "rank. name ... Pts points", so the start and end are checked
            // separately.
            Assert.StartsWith(rank + ". " + c.ClubName + " ", Row("Competitions", "_leagueDisplayHolder/_leagueDisplay", rank));
            Assert.EndsWith("Pts " + c.GetLeagueInfo().points, Row("Competitions", "_leagueDisplayHolder/_leagueDisplay", rank));
        }
        // The varied scores must spread the points, or the ordering checks above would prove
        // nothing.
        Assert.True(table[0].GetLeagueInfo().points > table[table.Count - 1].GetLeagueInfo().points);

        // a smaller league hides the rows it does not fill
        Do("set Competitions/_countryDropdown 1");
        Do("call Competitions CountryChanged");
        // The panel dump is expected to show a filled Row20 and no Row21 at all for the league at
        // dropdown index 1.
        Assert.Contains("Row20: 20. ", Commands.Show("Competitions"));
        Assert.DoesNotContain("Row21", Commands.Show("Competitions"));

        // group 1's last drawn club wins its first match and goes top of its group
        CompetitionManager.CupEntry winner = CompetitionManager.GetChampionsLeagueGroup(1)[3];
        // The group entry's stats are set by hand instead of playing a match. Index 3 is the
        // fourth club drawn into group 1.
        winner._info.played = 1; winner._info.won = 1; winner._info.goalsFor = 2; winner._info.goalDiff = 2; winner._info.points = 3;
        Do("set Competitions/_countryDropdown 5");
        Do("call Competitions CountryChanged");
        Assert.False(IsShown("Competitions/_leagueDisplayHolder"));
        Assert.Equal("1. " + winner._club.ClubName + "  Played 1  GD 2  Pts 3", Row("Competitions", "_clGroupsHolder/_clGroups0", 1));
        // In group 1 the winner has moved up, so the club drawn at index 2 drops to fourth. In the
        // other groups, where every club is level, the last drawn (index 3) is still fourth.
        for (int g = 1; g <= 8; g++)
            Assert.StartsWith("4. " + CompetitionManager.GetChampionsLeagueGroup(g)[g == 1 ? 2 : 3]._club.ClubName + " ", Row("Competitions", "_clGroupsHolder/_clGroups" + (g - 1), 4));

        // the competition list's own change keeps group n in the n-th display
        Do("call Competitions CompetitionChanged");
        Assert.StartsWith("1. " + winner._club.ClubName + " ", Row("Competitions", "_clGroupsHolder/_clGroups0", 1));
        Assert.StartsWith("4. " + CompetitionManager.GetChampionsLeagueGroup(8)[3]._club.ClubName + " ", Row("Competitions", "_clGroupsHolder/_clGroups7", 4));
    }

    static bool IsShown(string path) => Commands.Find(path).activeInHierarchy;

    [Fact]
    public void AskedToStartOnTheChampionsLeagueThePanelShowsItsGroups()
    {
        Start();
        Club me = TakeFirstJob();
        Do("call Competitions BringIn");
        Assert.True(IsShown("Competitions/_leagueDisplayHolder"));
        ((CompetitionDisplay_Panel)PanelManager.Instance.GetPanelByName("Competitions")).SetStartLeague(me, true);
        Do("call Competitions BringIn");
        Assert.True(IsShown("Competitions/_clGroupsHolder"));
        Assert.False(IsShown("Competitions/_leagueDisplayHolder"));
        Assert.False(IsShown("Competitions/currentCompetitionText"));
        Assert.StartsWith("1. " + CompetitionManager.GetChampionsLeagueGroup(1)[0]._club.ClubName + " ", Row("Competitions", "_clGroupsHolder/_clGroups0", 1));
    }

    [Fact]
    public void RenamedCompetitionClubAndPlayerShowUnderTheirNewNames()
    {
        Start();
        TakeFirstJob();
        // renamed from its pop-up with no competition list open, the name is kept
        PanelManager.Instance.ShowTextEntryPopUp("E_3");
        Do("set \"Text Entry/inputField\" \"Third Division\"");
        Do("call \"Text Entry\" OnEndEdit");
        Assert.Equal("Third Division", CompetitionManager.GetCompetitionName("E_3"));

        Do("call Editor BringIn false");
        // The pop-up opened from the entry is pre-filled with the competition's current name.
        Do("call Editor/competitionDisplay/CompetitionEntry(Clone)#2 OnEditName");
        Assert.Equal("Championship", Commands.Find("Text Entry/inputField").GetComponent<InputField>().text);
        Do("set \"Text Entry/inputField\" \"Second Division\"");
        Do("call \"Text Entry\" OnEndEdit");
        Assert.False(IsOpen("Text Entry"));
        Assert.Contains("competitionName: Second Division", Commands.Show("Editor"));

        Do("call Editor/competitionDisplay/CompetitionEntry(Clone)#2 OnGoToLeague");
        Assert.Contains("currentCompetitionText: Second Division", Commands.Show("Competitions"));
        // The top club is taken before the rename, so its ClubName can be checked on the same
        // object afterwards.
        Club top = CompetitionManager.GetLeagueByID("E_2").GetLeagueTable(false)[0];
        Do("call Competitions/_leagueDisplayHolder/_leagueDisplay OnEditClub 1");
        Assert.Equal(top.ClubName, Commands.Find("Text Entry/inputField").GetComponent<InputField>().text);
        Do("set \"Text Entry/inputField\" \"Renamed Rovers\"");
        Do("call \"Text Entry\" OnEndEdit");
        Assert.Equal("Renamed Rovers", top.ClubName);
        Assert.Contains("Row1: 1. Renamed Rovers ", Commands.Show("Competitions"));

        // a player, through the pop-up as a player's card would open it; the card shows the new name
        Player player = DataManager.Instance.Players[0];
        // The player pop-up is driven directly, with SetPlayer before BringIn so the field is
        // filled with the player's name.
        var popUp = (TextEntryPopUp)PanelManager.Instance.GetPanelByName("Text Entry");
        popUp.SetPlayer(player);
        popUp.BringIn(false);
        Assert.Equal(player.PlayerName, popUp.inputField.text);
        Do("set \"Text Entry/inputField\" \"Ned Newname\"");
        Do("call \"Text Entry\" OnEndEdit");
        Assert.Equal("Ned Newname", player.PlayerName);
        ((PlayerInfo_Panel)PanelManager.Instance.GetPanelByName("Player")).SetPlayer(player);
        Do("call Player BringIn");
        Assert.Contains("playerName: Ned Newname", Commands.Show("Player"));
    }
}
