using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the host does, in a fresh save folder, and acts through its commands.</summary>
public abstract class GameTest : IDisposable
{
    protected readonly string SaveFolder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

    protected void Start()
    {
        UnityEngine.Random.InitState(1234);
        Scene.Build(SaveFolder);
        EngineLoop.Frames(2);
        Assert.Empty(EngineLoop.Errors);
    }

    protected static string Do(string command) => Commands.Run(command);

    protected static bool IsOpen(string panel) => Commands.OpenPanels().Any(p => p.gameObject.name == panel);

    protected static Club MyClub => GameManager.Instance.GetMyClub();

    /// <summary>Takes the first vacancy through the jobs panel, as a tap on its row does.</summary>
    protected static Club TakeFirstJob()
    {
        Do("call Home BringIn");
        Do("call Jobs BringIn");
        Do("set Jobs/_jobList/JobButton(Clone)/_toggle true");
        Do("call Jobs/_jobList/JobButton(Clone) OnToggle");
        return MyClub;
    }

    /// <summary>Takes the first vacancy, then dismisses the newspaper and declines the welcome messages.</summary>
    protected static Club TakeFirstJobPastItsMessages()
    {
        Club club = TakeFirstJob();
        Do("call Newspaper OnDismiss");
        while (IsOpen("Ticker Tape")) Do("call \"Ticker Tape\" OnDecline");
        return club;
    }

    /// <summary>A decision mail opened and answered in the mail panel, as its row and buttons do.</summary>
    protected static void Answer(Mail mail, string button)
    {
        var panel = (MailDisplay_Panel)PanelManager.Instance.m_panelGroups[0].m_panels[7];
        panel.SetMail(mail);
        panel.BringIn();
        Do("call Mail " + button);
    }

    public void Dispose()
    {
        EngineLoop.Reset();
        if (Directory.Exists(SaveFolder)) Directory.Delete(SaveFolder, true);
    }
}
