using System;
using System.Collections.Generic;
using UnityEngine;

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
//*******************************************************************************
public static class MailManager
{
    public static void AddMail(Mail.MailType type, string sender, int expiryDays, int delayDays, int requiresAction,
        Player player = null, Staff staff = null, Club club = null, int param1 = 0, Objective objective = null,
        int param2 = 0, int param3 = 0, int param4 = 0, int param5 = 0)
    {
        throw new System.NotImplementedException("issue 5");
    }

    public static List<Mail> GetMail(bool unreadOnly)
    {
        throw new System.NotImplementedException("issue 5");
    }

    public static bool DoesMailExist(Mail.MailType type)
    {
        throw new System.NotImplementedException("issue 5");
    }

    public static bool DoesMailForPlayerExist(Mail.MailType type, Player player)
    {
        throw new System.NotImplementedException("issue 5");
    }

    public static void ClearMailForPlayer(Mail.MailType type, Player player)
    {
        throw new System.NotImplementedException("issue 5");
    }

    public static void DestroyMail(Mail mail)
    {
        throw new System.NotImplementedException("issue 5");
    }

    public static void AdvanceDate(int days)
    {
        throw new System.NotImplementedException("issue 5");
    }
}
