using System;
using System.Linq;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void NewGameShowsHomeWithVacanciesAndComesBackFromASave()
    {
        Start();
        Assert.True(IsOpen("Home"));
        Assert.Null(MyClub);
        Assert.Equal(6, DateManager.GetDate().Month);
        Assert.Equal(8, JobManager.GetJobs().Count(j => j != null));
        Assert.NotEmpty(FixtureManager.GetAllFixtures());

        Club club = TakeFirstJob();
        DataManager.Instance.SaveGame();
        DateTime date = DateManager.GetDate();
        int fixtures = FixtureManager.GetAllFixtures().Count;

        Start();
        Assert.Equal(date, DateManager.GetDate());
        Assert.Equal(club.ClubID, MyClub.ClubID);
        Assert.Equal(fixtures, FixtureManager.GetAllFixtures().Count);
        Assert.Contains(club.ClubName, Commands.Show("Home"));
    }
}
