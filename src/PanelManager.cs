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

    //---- bringing panels in and out ----
    public void BringInPanel(BasePanel panel)
    {
        throw new NotImplementedException("issue 3");
    }

    public void DismissPanel(BasePanel panel)
    {
        throw new NotImplementedException("issue 3");
    }

    public void GoToLastPanel()
    {
        throw new NotImplementedException("issue 3");
    }

    public void EnableNavButtons(bool enable)
    {
        throw new NotImplementedException("issue 3");
    }

    //---- shared pop-ups ----
    //Queues a ticker tape message about subject (a Club, Staff or Player). The two texts label the
    //message's buttons (null: no button); delay is in days; param1-3 carry the ids and values the
    //message shows; immediate is set by messages that answer the one on screen.
    public void ShowTickerTapeMessage(object subject, TickerTapeEntry.TickerTapePanelType type, string button0Text, string button1Text,
        int delay = 0, int param1 = -1, int param2 = -1, int param3 = -1, bool immediate = false)
    {
        throw new NotImplementedException("issue 3");
    }

    //Shows a warning with a title, a message and the avatar of the given seed. The callers do not
    //reveal what the two flags switch; the board's warnings pass false, false.
    public void ShowWarning(string title, string message, int avatarSeed, bool flagA = true, bool flagB = true)
    {
        throw new NotImplementedException("issue 3");
    }

    public void ShowBuyCoinsPanel(bool flag = false)
    {
        throw new NotImplementedException("issue 3");
    }

    public void ShowTextEntryPopUp(string competitionID)
    {
        throw new NotImplementedException("issue 3");
    }

    public void ShowSimpleQuestionPopUp(SimpleQuestionPopUp.SimpleQuestions question)
    {
        throw new NotImplementedException("issue 3");
    }

    //Saves the game while a notification says so
    public void DoNotifiedSave()
    {
        throw new NotImplementedException("issue 3");
    }
}
