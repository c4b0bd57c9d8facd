using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;

public class MailBox_Panel : BasePanel
{
    public int MaxMailDisplay = 50;

    public ScrollList _mailList;
    public EmailEntry _mailEntry;
    
    //Bring in this class to manage population of list of emails
    public override void BringIn(bool calledByManager = false)
    {
        base.BringIn(calledByManager);
        if (calledByManager)
        {
            PopulateList();
        }
    }

    /// <summary>
    /// Populates the list.
    /// </summary>
    public void PopulateList()
    {
        List<Mail> fullMailList = MailManager.GetMail(false);

        //Make sure the emails are in order by date first and then by ID within each date
        fullMailList = fullMailList.OrderBy(m => m._appearDate).ThenBy(m => m._mailID).ToList();

        //Clear any leftover emails
        _mailList.ClearList(true);

        //Get today's date
        System.DateTime curDate = DateManager.GetDate();

        //Go through the list and display emails that are for today or earlier (max out if it's waay too long)
        int shown = 0;
        for (int i = fullMailList.Count - 1; i >= 0 && shown < MaxMailDisplay; i--)
        {
            if (fullMailList[i]._appearDate <= curDate )
            {
                EmailEntry newEntry = Instantiate(_mailEntry);
                newEntry.SetMail(fullMailList[i]);                
                _mailList.AddItem(newEntry.gameObject);
                shown++;
            }
        }
    }

    public override void DismissCompleteEvent()
    {
        base.DismissCompleteEvent();
        _mailList.ClearList(true);
    }

}
