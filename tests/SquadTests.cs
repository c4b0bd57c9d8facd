using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The squad, injuries and youth screens: their rows and where a row leads.</summary>
public class SquadTests : GameTest
{
    static T[] Rows<T>(string list) where T : Component => Commands.Find(list).GetComponentsInChildren<T>();

    static string TextOf(Component row, string field) => row.transform.Find(field).GetComponent<Text>().text;

    [Fact]
    public void TheSquadInjuriesAndYouthScreensListTheirPlayersAndOpenThem()
    {
        Start();
        Club club = TakeFirstJob();
        Do("call Squad BringIn false");
        var squad = club._squadController.GetPlayers();
        var rows = Rows<SquadDisplayPanel_Entry>("Squad/_squadList");
        Assert.Equal(squad.Select(p => p.PlayerName), rows.Select(r => TextOf(r, "_name")));
        Assert.Equal(squad[2].Position.ToString(), TextOf(rows[2], "_position"));
        Assert.Equal(Mathf.Floor(squad[2].Overall).ToString(), TextOf(rows[2], "_rating"));
        Do("call \"Squad/_squadList/SquadDisplayPanel_Entry(Clone)#3\" Pressed");
        Assert.True(IsOpen("My Player"));
        Assert.Contains("playerName: " + squad[2].PlayerName, Commands.Show("My Player"));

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
        Assert.Empty(Rows<YouthPlayerBtn>("Youth/_youthList"));
        YouthManager.NewIntake(club);
        YouthManager.RemoveYouth(YouthManager._youthPlayers[1]);
        Do("call Youth BringIn false");
        Assert.Equal(YouthManager._youthPlayers.Where(p => p != null).Select(p => p.PlayerName), Rows<YouthPlayerBtn>("Youth/_youthList").Select(r => TextOf(r, "playerName")));
        Do("call \"Youth/_youthList/YouthPlayerBtn(Clone)#2\" OnClick");
        Assert.Contains("playerName: " + YouthManager._youthPlayers[2].PlayerName, Commands.Show("Physio"));
        Assert.Empty(EngineLoop.Errors);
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
            row.PlayerDetailsBasePanel = PanelManager.Instance.GetPanelByName("My Player");
            row.PlayerId = p.PlayerID.ToString();
            row.SetData(p.PlayerName, p.Position.ToString(), "", "", Utils.GetFormattedCurrency(p.Wage), "2028", "70", "23", 1, "FF0000", "FFFFFF");
            return row;
        }).ToArray();
        Assert.Equal(Utils.GetFormattedCurrency(squad[1].Wage), TextOf(rows[1], "_textWage"));

        foreach (int i in new[] { 0, 1, 0 })
        {
            rows[i].OnPlayerDetailsButtonClick();
            Assert.Contains("playerName: " + squad[i].PlayerName, Commands.Show("My Player"));
        }
    }
}
