using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//MAIL DISPLAY PANEL
//Shows one mail (group 0, panel 7 of the PanelManager); the mailbox row hands it the mail with
//SetMail before bringing it in.
//*******************************************************************************
public class MailDisplay_Panel : BasePanel
{
    private Mail _mail;

    public void SetMail(Mail mail)
    {
        _mail = mail;
    }
}
