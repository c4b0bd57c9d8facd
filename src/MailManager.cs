using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Newtonsoft.Json;

//*******************************************************************************
//MAIL MANAGER
//Holds the user's mailbox. AddMail's arguments, as its callers pass them:
//  type            the mail (its body term is "E_" + type)
//  sender          the sender line (a staff member's name, an agent, "The Board")
//  expiryDays      how many days the mail stays answerable / kept (2..30)
//  delayDays       days from today until the mail appears (0 = today)
//  requiresAction  0 = the user must decide (offers, requests); -1 = information;
//                  -2 = information the fast advance does not stop for
//  player, staff, club   whom the mail is about (any may be null)
//  param1          the main number (fee, amount, sponsorship type, capacity, excitement level, ...)
//  objective       a board objective (every caller passes null)
//  param2..param5  further numbers (wage, sponsor id, term, balance, offers remaining, ...)
//A mail shows from its appear date (the day it was added + delayDays) and is dropped by
//AdvanceDate once expiryDays have passed since then. Save/Load keep the mails as JSON with the
//player, staff and club stored by id.
//*******************************************************************************
public static class MailManager
{
    private static List<Mail> s_mails = new List<Mail>();
    private static int s_nextMailID = 0;

    //Clears the mailbox for a new game
    public static void HardReset()
    {
        s_mails = new List<Mail>();
        s_nextMailID = 0;
    }

    public static void AddMail(Mail.MailType type, string sender, int expiryDays, int delayDays, int requiresAction,
        Player player = null, Staff staff = null, Club club = null, int param1 = 0, Objective objective = null,
        int param2 = 0, int param3 = 0, int param4 = 0, int param5 = 0)
    {
        Mail mail = new Mail();
        mail._mailID = s_nextMailID++;
        mail._mailType = type;
        mail._sender = sender;
        mail._requiresAction = requiresAction;
        mail._read = false;
        mail._appearDate = DateManager.GetDate().Date.AddDays(Mathf.Max(0, delayDays));
        mail._sendDate = FormatDate(mail._appearDate);
        mail._expiryDays = expiryDays;
        mail._expiryDate = mail._appearDate.AddDays(expiryDays);
        mail._player = player;
        mail._staff = staff;
        mail._club = club;
        mail._objective = objective;
        mail._param1 = param1;
        mail._param2 = param2;
        mail._param3 = param3;
        mail._param4 = param4;
        mail._param5 = param5;

        s_mails.Add(mail);
    }

    //Every mail held (in the order they were added, including those still to show) or, with
    //unreadOnly, the unread ones that show today or earlier
    public static List<Mail> GetMail(bool unreadOnly)
    {
        if (unreadOnly)
        {
            DateTime today = DateManager.GetDate();
            return s_mails.FindAll(m => m.IsUnread() && m._appearDate <= today);
        }

        return new List<Mail>(s_mails);
    }

    public static bool DoesMailExist(Mail.MailType type)
    {
        return s_mails.Exists(m => m._mailType == type);
    }

    public static bool DoesMailForPlayerExist(Mail.MailType type, Player player)
    {
        if (player == null)
        {
            return false;
        }

        return s_mails.Exists(m => m._mailType == type && m._player == player);
    }

    public static void ClearMailForPlayer(Mail.MailType type, Player player)
    {
        if (player == null)
        {
            return;
        }

        s_mails.RemoveAll(m => m._mailType == type && m._player == player);
    }

    public static void DestroyMail(Mail mail)
    {
        s_mails.Remove(mail);
    }

    //Called after the game date has moved on by days: drops the mails whose time is up
    public static void AdvanceDate(int days)
    {
        DateTime today = DateManager.GetDate();
        s_mails.RemoveAll(m => m._expiryDate <= today);
    }

    //****************************************
    //SAVE AND LOAD
    //****************************************
    private class MailSaveData
    {
        public int nextMailID;
        public List<MailData> mails = new List<MailData>();
    }

    // A mail with whom it is about stored by id.
    private class MailData
    {
        public Mail mail;
        public int playerID = -1;
        public int staffID = -1;
        public int clubID = -1;
    }

    public static string Save()
    {
        MailSaveData data = new MailSaveData();
        data.nextMailID = s_nextMailID;
        data.mails = s_mails.ConvertAll(m => new MailData
        {
            mail = m,
            playerID = m._player != null ? m._player.PlayerID : -1,
            staffID = m._staff != null ? m._staff.StaffID : -1,
            clubID = m._club != null ? m._club.ClubID : -1
        });
        return JsonConvert.SerializeObject(data, Formatting.None);
    }

    //Replaces the mailbox with the saved one (an empty mailbox when json is null or empty)
    public static void Load(string json)
    {
        HardReset();
        MailSaveData data = string.IsNullOrEmpty(json) ? null : JsonConvert.DeserializeObject<MailSaveData>(json);
        if (data == null)
        {
            return;
        }

        for (int i = 0; data.mails != null && i < data.mails.Count; i++)
        {
            MailData md = data.mails[i];
            Mail mail = md.mail;
            mail._player = md.playerID != -1 ? TickerTapeEntry.GetPlayer(md.playerID) : null;
            mail._staff = md.staffID != -1 ? DataManager.Instance.Staff.Find(s => s.StaffID == md.staffID) : null;
            mail._club = md.clubID != -1 ? DataManager.Instance.Clubs.Find(c => c.ClubID == md.clubID) : null;
            s_mails.Add(mail);
        }

        s_nextMailID = data.nextMailID;
        if (s_mails.Count > 0)
        {
            s_nextMailID = Mathf.Max(s_nextMailID, s_mails.Max(m => m._mailID) + 1);
        }
    }

    //Dates are kept as text month/day/year (DataManager.DateCulture)
    private static string FormatDate(DateTime date)
    {
        return date.ToString("M/d/yyyy", DataManager.DateCulture);
    }
}
