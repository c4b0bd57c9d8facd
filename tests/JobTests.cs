/*
 * Tests of the job market. Each test starts a fresh game with a fixed random seed, then takes a
 * vacancy, selects a club, resigns or runs the daily vacancy update, and checks the user's club,
 * the jobs list and the panels that open. With no club, JobsPanel.SelectClub opens the Interview
 * panel; with one, it opens the Resign panel. Dates move through DateManager.SetDate, so the
 * ninety-day resign rule counts from the appointment day.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests : GameTest
{
    [Fact]
    public void TakingAVacancyAppointsTheUserWithWelcomeMessages()
    {
        Start();
        // Read before the tap, because TakeFirstJob taps the first JobButton row and the test
        // expects that row to show this job.
        Job job = JobManager.GetJobs()[0];
        Club club = TakeFirstJob();
        Assert.Equal(job._clubID, club.ClubID);
        Assert.Equal(club.ClubID, DataManager.Instance.CurrentUser.club);
        Assert.NotNull(TickerTapeList.GetNextEntry());
        // Null entries are skipped because the list keeps empty slots once vacancies expire, as
        // the last test shows.
        Assert.DoesNotContain(JobManager.GetJobs(), j => j != null && j._clubID == club.ClubID);
    }

    [Fact]
    public void AClubRatedAboveTheUserShowsTheBadgeWarning()
    {
        Start();
        // The highest-rated club is picked so that it is sure to rate above a new user and raise
        // the badge warning.
        Club top = DataManager.Instance.Clubs.OrderByDescending(c => c.GetClubRating()).First();
        PanelManager.Instance.GetPanelGroup("MainNav").m_panels.OfType<JobsPanel>().First().SelectClub(top);
        Assert.True(IsOpen("Interview"));
        Assert.True(Commands.Find("Interview/_badgeWarning").activeSelf);
        // Selecting only opens the interview, so the user still has no club.
        Assert.Null(MyClub);
    }

    [Fact]
    public void ResigningIsRefusedBeforeNinetyDaysAndAllowedAfterAlsoToJoinAnotherClub()
    {
        Start();
        TakeFirstJob();
        // Right after the appointment the panel must show the can't-resign buttons.
        Do("call Resign BringIn false");
        Assert.True(Commands.Find("Resign/CantResignBtns0").activeSelf);
        Assert.False(Commands.Find("Resign/CanResignBtns0").activeSelf);

        // 91 days puts the appointment just past the ninety-day limit.
        DateManager.SetDate(DateManager.GetDate().AddDays(91));
        Club other = JobManager.GetJobs().First(j => j != null && DataManager.Instance.CurrentUser.CanApplyForJob(j._club))._club;
        PanelManager.Instance.GetPanelGroup("MainNav").m_panels.OfType<JobsPanel>().First().SelectClub(other);
        Assert.True(IsOpen("Resign"));
        Assert.True(Commands.Find("Resign/CanResignBtns0").activeSelf);
        // Resigning from a club selection moves the user straight to the selected club.
        Do("call Resign ResignPressed");
        Assert.Same(other, MyClub);

        // Another 91 days, so time at the second club also passes the limit.
        DateManager.SetDate(DateManager.GetDate().AddDays(91));
        Do("call Resign BringIn false");
        // Resigning with no club selected leaves the user unemployed, stored as club -1.
        Do("call Resign ResignPressed");
        Assert.Null(MyClub);
        Assert.Equal(-1, DataManager.Instance.CurrentUser.club);
    }

    [Fact]
    public void TheNinetyDayResignRuleHoldsUnderADayMonthCulture()
    {
        Start();
        var culture = System.Globalization.CultureInfo.CurrentCulture;
        // fr-FR reads dates day-first, so any date kept as text and parsed under the current
        // culture would give a different day count.
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
        try
        {
            TakeFirstJob();
            DateManager.SetDate(DateManager.GetDate().AddDays(89));
            Do("call Resign BringIn false");
            Assert.True(Commands.Find("Resign/CantResignBtns0").activeSelf);
            Assert.Equal(89, DataManager.Instance.CurrentUser.GetTimeInCurrentJob());

            DateManager.SetDate(DateManager.GetDate().AddDays(2));
            Do("call Resign BringIn false");
            Assert.True(Commands.Find("Resign/CanResignBtns0").activeSelf);
            Assert.False(Commands.Find("Resign/CantResignBtns0").activeSelf);
        }
        finally
        {
            // Restored so later tests run under the original culture; tests run one at a time, so
            // the change reaches no other test.
            System.Globalization.CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void VacanciesExpireAndRefillWithoutFailingWhenNoClubWouldTakeTheUser()
    {
        Start();
        DataManager.Instance.CurrentUser.reputation = 0f;      // a low-rated director: no club takes him
        Assert.DoesNotContain(DataManager.Instance.Clubs, c => DataManager.Instance.CurrentUser.CanApplyForJob(c));
        for (int day = 0; day < 60; day++) JobManager.UpdateJobs();      // the last two vacancies expire first, the first six later
        // After 60 updates every slot is empty and none refills, because no club would take the
        // user.
        Assert.All(JobManager.GetJobs(), j => Assert.Null(j));
        Do("call Jobs BringIn");
        // With no rows, no club name text appears in the panel dump.
        Assert.DoesNotContain("clubName", Commands.Show("Jobs"));
    }
}
