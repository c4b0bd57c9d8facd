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

    private class MailData
    {
        public int id;
        public Mail.MailType type;
        public string sender;
        public string appearDate;
        public string expiryDate;
        public int expiryDays;
        public int requiresAction;
        public bool read;
        public int playerID = -1;
        public int staffID = -1;
        public int clubID = -1;
        public int param1;
        public int param2;
        public int param3;
        public int param4;
        public int param5;
    }

    public static string Save()
    {
        MailSaveData data = new MailSaveData();
        data.nextMailID = s_nextMailID;
        for (int i = 0; i < s_mails.Count; i++)
        {
            Mail mail = s_mails[i];
            MailData md = new MailData();
            md.id = mail._mailID;
            md.type = mail._mailType;
            md.sender = mail._sender;
            md.appearDate = FormatDate(mail._appearDate);
            md.expiryDate = FormatDate(mail._expiryDate);
            md.expiryDays = mail._expiryDays;
            md.requiresAction = mail._requiresAction;
            md.read = mail._read;
            md.playerID = mail._player != null ? mail._player.PlayerID : -1;
            md.staffID = mail._staff != null ? mail._staff.StaffID : -1;
            md.clubID = mail._club != null ? mail._club.ClubID : -1;
            md.param1 = mail._param1;
            md.param2 = mail._param2;
            md.param3 = mail._param3;
            md.param4 = mail._param4;
            md.param5 = mail._param5;
            data.mails.Add(md);
        }

        return JsonConvert.SerializeObject(data, Formatting.None);
    }

    //Replaces the mailbox with the saved one (an empty mailbox when json is null or empty)
    public static void Load(string json)
    {
        HardReset();
        if (string.IsNullOrEmpty(json))
        {
            return;
        }

        MailSaveData data = JsonConvert.DeserializeObject<MailSaveData>(json);
        if (data == null)
        {
            return;
        }

        if (data.mails != null)
        {
            for (int i = 0; i < data.mails.Count; i++)
            {
                MailData md = data.mails[i];
                Mail mail = new Mail();
                mail._mailID = md.id;
                mail._mailType = md.type;
                mail._sender = md.sender;
                mail._appearDate = ParseDate(md.appearDate);
                mail._sendDate = FormatDate(mail._appearDate);
                mail._expiryDate = ParseDate(md.expiryDate);
                mail._expiryDays = md.expiryDays;
                mail._requiresAction = md.requiresAction;
                mail._read = md.read;
                if (md.playerID != -1)
                {
                    mail._player = TickerTapeEntry.GetPlayer(md.playerID);
                }
                if (md.staffID != -1)
                {
                    mail._staff = DataManager.Instance.Staff.Find(s => s.StaffID == md.staffID);
                }
                if (md.clubID != -1)
                {
                    mail._club = DataManager.Instance.Clubs.Find(c => c.ClubID == md.clubID);
                }
                mail._param1 = md.param1;
                mail._param2 = md.param2;
                mail._param3 = md.param3;
                mail._param4 = md.param4;
                mail._param5 = md.param5;
                s_mails.Add(mail);
            }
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

    private static DateTime ParseDate(string date)
    {
        DateTime result;
        if (date == null || !DateTime.TryParse(date, DataManager.DateCulture, DateTimeStyles.None, out result))
        {
            Debug.LogError("Not a valid mail date: " + date);
            return DateManager.GetDate();
        }
        return result;
    }
}
