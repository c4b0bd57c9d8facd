/*
 * Inbox row for one mail: SetMail fills sender, header and date and picks the read or unread icon,
 * and pressing the row hands the mail to the mail display panel and brings that panel in.
 */
using UnityEngine;
using UnityEngine.UI;

public class EmailEntry : MonoBehaviour
{
    public Text _senderText;
    public Text _headerText;
    public Text _dateText;
    public Image _displayIcon;

    [SerializeField]
    private Sprite _readIcon;

    [SerializeField]
    private Sprite _unreadIcon;

    private Mail _mail;

    public void SetMail(Mail mail)
    {
        _mail = mail;

        _senderText.text = _mail._sender;
        _headerText.text = _mail.GetHeader();
        _dateText.text = _mail._sendDate;

        if (_mail.IsUnread())
        {
            _displayIcon.sprite = _unreadIcon;
        }
        else
        {
            _displayIcon.sprite = _readIcon;
        }
    }

    public void Pressed()
    {
        // The panel is looked up by fixed positions, group 0 and panel 7, in the panel manager.
        MailDisplay_Panel mailDisplayPanel = PanelManager.Instance.m_panelGroups[0].m_panels[7] as MailDisplay_Panel;
        MailManager.GetMail(false);
        mailDisplayPanel.SetMail(_mail);
        mailDisplayPanel.BringIn();
    }
}
