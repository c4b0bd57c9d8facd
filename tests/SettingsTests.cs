/*
 * Tests of the options, settings, social and home-screen panels, checking the text on their UI
 * elements. Settings chosen in one session are saved with the game and checked after a second
 * Start over the same save folder, which rebuilds the scene from that save. Panels are opened and
 * used through Commands strings, as in the other tests.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SettingsTests : GameTest
{
    /// <summary>
    /// Reads the Text component on the element at the path; the element must carry one.
    /// </summary>
    static string TextOf(string path) => Commands.Find(path).GetComponent<Text>().text;

    [Fact]
    public void SavingFromOptionsWritesTheGameAndShowsTheSaveDate()
    {
        Start();
        TakeFirstJob();
        // The date is set so the save button's text can be checked, shown month first as
        // 6/10/2026.
        DateManager.SetDate(new DateTime(2026, 6, 10));
        Do("call Options BringIn");
        Assert.True(string.IsNullOrEmpty(TextOf("Options/saveButtonText")));
        Do("call Options OnSaveGame");
        Assert.Equal("6/10/2026", TextOf("Options/saveButtonText"));
        Assert.Equal("SavingGame", TextOf("Notification/titleText"));
        // Twenty frames let the save finish and the notification change to GameSaved.
        Do("frames 20");
        Assert.True(File.Exists(Path.Combine(SaveFolder, "SaveGame.json")));
        Assert.Equal("GameSaved", TextOf("Notification/titleText"));

        // Restarting first asks for confirmation in the Question panel.
        Do("call Options RestartGame");
        Assert.True(IsOpen("Question"));
        Assert.Equal("RestartConf", TextOf("Question/questionText"));
    }

    [Fact]
    public void LanguageAudioAndPreferredCountryStickAcrossARestart()
    {
        Start();
        TakeFirstJob();
        Do("call Settings BringIn false");
        // Language toggle 9 gives the code ru, checked after the restart.
        Do("call Settings OnChangeLanguage 9");
        Do("set Settings/audioToggle false");
        Do("call Settings OnChangeAudio");
        Do("call Settings OnChangePrefferedCountry 3");
        Do("call Options BringIn");
        Do("call Options OnSaveGame");
        Do("frames 20");

        I2.Loc.LocalizationManager.CurrentLanguageCode = "en";   // a new process starts in the device's language
        // The second Start rebuilds the scene from the same SaveFolder, since Dispose has not run
        // yet.
        Start();
        Assert.Equal("ru", I2.Loc.LocalizationManager.CurrentLanguageCode);
        Assert.Equal(Country.Italy, DataManager.Instance.CurrentUser.prefCountry);
        Do("call Settings BringIn false");
        var settings = (SettingsPanel)PanelManager.Instance.GetPanelByName("Settings");
        Assert.True(settings.LanguageToggles[9].isOn);
        Assert.True(settings.PrefferedCountryToggles[3].isOn);
        Assert.False(settings.audioToggle.isOn);
        Assert.Equal("Audio OFF", settings.audioText.text);
        // The audio label switches to the Cyrillic font along with the language.
        Assert.Equal("_cyrillicFont", settings.audioText.font.name);
        // Set back to English so later tests start in that language.
        I2.Loc.LocalizationManager.CurrentLanguageCode = "en";
    }

    [Fact]
    public void SharingAndTweetingFailWithoutAReward()
    {
        Start();
        TakeFirstJob();
        int coins = DataManager.Instance.CurrentUser.GetCoinBalance();
        // Each share and tweet path is called in turn; none may log an engine error or grant coins
        // or a reward flag.
        Do("call Newspaper OnPostToFB");
        Do("call Newspaper OnTweet");
        Do("call SocialManager Tweet");
        Do("call SocialManager TwitterCheckFollowers");
        Do("frames 5");
        Assert.Empty(EngineLoop.Errors);
        Assert.Equal(coins, DataManager.Instance.CurrentUser.GetCoinBalance());
        Assert.False(SocialManager.s_receivedTwitterShareReward || SocialManager.s_receivedTwitterFollowReward);
        Assert.True(Commands.Find("Newspaper/fbShareButton").activeSelf);
        Assert.NotEqual("Shared!", TextOf("Newspaper/shareText"));
    }

    [Fact]
    public void SnapshotsShowTheClubOrNotApplicableAndFollowTheDate()
    {
        Start();
        // With no club yet, the snapshots show NotApplicable.
        Assert.Equal("NotApplicable", TextOf("Home/_staffSquadSnapshot/squadRating"));
        Assert.Equal("NotApplicable", TextOf("Home/_financialSnapshot/_balanceText"));

        Club club = TakeFirstJob();
        Assert.Equal(club.ClubName, TextOf("Home/_facilitiesSnapshot/teamName"));
        Assert.Equal(club.GetStaffRating().ToString(), TextOf("Home/_staffSquadSnapshot/staffRating"));
        Assert.Equal(club.GetClubRating().ToString(), TextOf("Home/_staffSquadSnapshot/squadRating"));
        // Chairman confidence starts at 50 in a new job.
        Assert.Equal("50", TextOf("Home/_fansSnapshot/chairmanConfidence"));

        club._financeController.UpdateBalance(12345);
        // The balance text refreshes when the date changes, so a day is moved after the balance
        // update.
        DateManager.SetDate(DateManager.GetDate().AddDays(1));
        Assert.Equal(Utils.GetFormattedCurrency(club._financeController.Balance), TextOf("Home/_financialSnapshot/_balanceText"));
    }
}
