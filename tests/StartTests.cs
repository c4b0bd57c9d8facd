/*
 * Checks a fresh game and save round trips: the home screen, date, job offers and fixtures before
 * and after a save, and a player record serialized and read back into a new Player.
 */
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
        // A new game starts in June with eight job offers, counting only the non-null entries.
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

    [Fact]
    public void APlayerRecordReadsBackHisBanRetirementAndSeasonStats()
    {
        Start();
        Player player = DataManager.Instance.Players.First(p => p.GetClub() != null && p.GetClub() != MyClub);
        player.SuspendPlayer(2, false);
        player.SetWontRenewContract();
        player.SetRetiring(true);
        player.UpdateFitnessLevel();
        player.GetSeasonStats()._goals = 7;
        player.GetSeasonStats()._matchesPlayed = 9;
        byte[] record = player.Serialize();

        Player copy = new Player();
        copy.Deserialize(record);
        Assert.True(copy.IsSuspended());
        Assert.True(copy.IsRetiring());
        Assert.Equal(7, copy.GetSeasonStats()._goals);
        Assert.Equal(9, copy.GetSeasonStats()._matchesPlayed);
        // Serializing the copy must give the same bytes, so nothing set above is lost or changed
        // in the round trip.
        Assert.Equal(record, copy.Serialize());
    }
}
