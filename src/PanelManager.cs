using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//PANEL MANAGER
//Serves every screen and pop-up: panels are kept in named groups (group 0 is "MainNav", whose
//fixed indices the code uses), brought in and dismissed through here, and the shared pop-ups
//(ticker tape messages, warnings, coin store, rewards, newspapers) are reached from here.
//*******************************************************************************
public class PanelManager : MonoBehaviour
{
    [Serializable]
    public class PanelGroup
    {
        public string m_name;
        public List<BasePanel> m_panels = new List<BasePanel>();
    }

    public static PanelManager Instance = null;

    public List<PanelGroup> m_panelGroups = new List<PanelGroup>();

    public BasePanel m_purchaseCoinsPanel;
    public HintsAndTipsPanel m_hintsAndTipsPanel;
    public RewardsPopUp m_rewardsPopUp;
    public ForceTacticsPopUp m_forceTacticsPopUp;
    public Newspaper[] m_newspapers;

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    //---- finding panels ----
    public PanelGroup GetPanelGroup(string groupName)
    {
        for (int i = 0; i < m_panelGroups.Count; i++)
        {
            if (m_panelGroups[i] != null && m_panelGroups[i].m_name == groupName)
            {
                return m_panelGroups[i];
            }
        }
        return null;
    }

    //The panel whose GameObject has this name, null when there is none
    public BasePanel GetPanelByName(string panelName)
    {
        for (int i = 0; i < m_panelGroups.Count; i++)
        {
            if (m_panelGroups[i] == null || m_panelGroups[i].m_panels == null)
            {
                continue;
            }
            for (int j = 0; j < m_panelGroups[i].m_panels.Count; j++)
            {
                BasePanel panel = m_panelGroups[i].m_panels[j];
                if (panel != null && panel.gameObject.name == panelName)
                {
                    return panel;
                }
            }
        }
        return null;
    }

    public BasePanel GetPurchaseCoinsPanel()
    {
        return m_purchaseCoinsPanel;
    }

    public HintsAndTipsPanel GetHintsAndTipsPanel()
    {
        return m_hintsAndTipsPanel;
    }

    public RewardsPopUp GetRewardsPopUp()
    {
        return m_rewardsPopUp;
    }

    public ForceTacticsPopUp GetForceTacticsPopUp()
    {
        return m_forceTacticsPopUp;
    }

    public Newspaper[] GetNewsPapers()
    {
        return m_newspapers;
    }

    //the pop-ups the Show... members open
    public NotificationPopUp m_notificationPopUp;
    public NotificationPopUp m_warningPopUp;
    public TextEntryPopUp m_textEntryPopUp;
    public SimpleQuestionPopUp m_simpleQuestionPopUp;

    //the full screen shown now, and the ones before it (for GoToLastPanel)
    private BasePanel _currentScreen;
    private readonly List<BasePanel> _history = new List<BasePanel>();
    private bool _navButtonsEnabled = true;

    //Full screens are the MainNav group's panels: one at a time, the last one remembered. Any other
    //panel is a pop-up and opens over the screen.
    private bool IsScreen(BasePanel panel)
    {
        return m_panelGroups.Count > 0 && m_panelGroups[0].m_panels.Contains(panel);
    }

    //---- bringing panels in and out ----
    public void BringInPanel(BasePanel panel)
    {
        if (IsScreen(panel) && panel != _currentScreen)
        {
            if (_currentScreen != null)
            {
                _history.Add(_currentScreen);
                _currentScreen.Dismiss(true);
            }
            _currentScreen = panel;
        }
        panel.BringIn(true);
    }

    public void DismissPanel(BasePanel panel)
    {
        if (panel == _currentScreen)
        {
            _currentScreen = null;
        }
        panel.Dismiss(true);
    }

    public void GoToLastPanel()
    {
        if (_history.Count == 0)
        {
            return;
        }
        BasePanel last = _history[_history.Count - 1];
        _history.RemoveAt(_history.Count - 1);
        if (_currentScreen != null)
        {
            _currentScreen.Dismiss(true);
        }
        _currentScreen = last;
        last.BringIn(true);
    }

    public bool NavButtonsEnabled()
    {
        return _navButtonsEnabled;
    }

    public void EnableNavButtons(bool enable)
    {
        _navButtonsEnabled = enable;
    }

    //---- shared pop-ups ----
    //Queues a ticker tape message about subject (a Club, Staff or Player). The two texts label the
    //message's buttons (null: no button); delay is in days; param1-3 carry the ids and values the
    //message shows; showInstQuit shows the instant-quit button.
    public void ShowTickerTapeMessage(object subject, TickerTapeEntry.TickerTapePanelType type, string button0Text, string button1Text,
        int delay = 0, int param1 = -1, int param2 = -1, int param3 = -1, bool showInstQuit = false)
    {
        TickerTapeEntry entry = new TickerTapeEntry();
        entry.staff = subject as Staff;
        entry.player = subject as Player;
        entry.club = subject as Club;
        entry.panelType = type;
        entry.backBtnText = button0Text;
        entry.advanceBtnText = button1Text;
        entry.delay = delay;
        entry.param1 = param1;
        entry.param2 = param2;
        entry.param3 = param3;
        entry.showInstQuit = showInstQuit;
        TickerTapeList.AddEntry(entry);
    }

    //Shows a warning with a title and a message from the person of the avatar seed
    public void ShowWarning(string title, string message, int avatarSeed, bool flagA = true, bool flagB = true)
    {
        m_warningPopUp.SetMessageText(title, message);
        m_warningPopUp.BringIn();
    }

    public void ShowBuyCoinsPanel(bool flag = false)
    {
        m_purchaseCoinsPanel.BringIn();
    }

    public void ShowTextEntryPopUp(string competitionID)
    {
        m_textEntryPopUp.SetCompetition(competitionID);
        m_textEntryPopUp.BringIn(false);
    }

    public void ShowTextEntryPopUp(Club club)
    {
        m_textEntryPopUp.SetClub(club);
        m_textEntryPopUp.BringIn(false);
    }

    public void ShowTextEntryPopUp(Player player)
    {
        m_textEntryPopUp.SetPlayer(player);
        m_textEntryPopUp.BringIn(false);
    }

    public void ShowSimpleQuestionPopUp(SimpleQuestionPopUp.SimpleQuestions question)
    {
        m_simpleQuestionPopUp.SetQuestion(question);
        m_simpleQuestionPopUp.BringIn(false);
    }

    //Saves the game while a notification says so; the save date (the game's date) is set at once,
    //as the notification writes the game half a second later
    public void DoNotifiedSave()
    {
        DataManager.Instance.CurrentUser.lastSaveDate = DateManager.GetDate().ToString("d", DataManager.DateCulture);
        m_notificationPopUp.DoNotificationSave();
    }
}
