using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

//*******************************************************************************
//MAIL DISPLAY PANEL
//Shows one mail (group 0, panel 7 of the PanelManager); the mailbox row hands it the mail with
//SetMail before bringing it in. Showing the mail marks it read. A mail that awaits a decision
//(_requiresAction 0) shows an accept and a decline button; the answer runs the club's rule for
//that mail, the mail is deleted and the mailbox shows again.
//*******************************************************************************
public class MailDisplay_Panel : BasePanel
{
    public Text _headerText;
    public Text _bodyText;
    public Text _senderText;
    public Text _dateText;
    public GameObject _acceptButton;
    public Text _acceptButtonText;
    public GameObject _declineButton;
    public Text _declineButtonText;

    public MailBox_Panel _mailBoxPanel;
    public SponsorshipContractPopUp _sponsorshipPopUp;
    public PlayerInfo_Panel myPlayerInfoPanel;
    public PlayerInfo_Panel playerInfoPanel;

    private Mail _mail;

    public void SetMail(Mail mail)
    {
        _mail = mail;
    }

    public override void BringIn(bool calledByManager = false)
    {
        base.BringIn(calledByManager);
        if (calledByManager && _mail != null)
        {
            _mail._read = true;

            _headerText.text = _mail.GetHeader();
            _bodyText.text = _mail.GetBody();
            _senderText.text = _mail._sender;
            _dateText.text = _mail._sendDate;

            bool decision = _mail._requiresAction == 0;
            _acceptButton.SetActive(decision);
            _declineButton.SetActive(decision);
            _acceptButtonText.text = decision ? GetAcceptText() : string.Empty;
            _declineButtonText.text = decision ? ScriptLocalization.Decline : string.Empty;
        }
    }

    private string GetAcceptText()
    {
        switch (_mail._mailType)
        {
            case Mail.MailType.ManagerKeyPlayerDealRequest:
            case Mail.MailType.ScoutYouthPlayerRecommend2:
                return ScriptLocalization.ViewProfile;
            default:
                return ScriptLocalization.Accept;
        }
    }

    //****************************************
    //ON ACCEPT
    //****************************************
    public void OnAccept()
    {
        Club myClub = GameManager.Instance.GetMyClub();
        SponsorshipType sponsorshipType = (SponsorshipType)_mail._param1;
        BasePanel newPanel = null;

        switch (_mail._mailType)
        {
            //SPONSORSHIP: param1 type, param2 sponsor, param3 amount, param4 term, param5 offers remaining
            case Mail.MailType.SponsorOfferGood:
            case Mail.MailType.SponsorOfferNotGood:
                //negotiate: the pop-up deletes the mail once an offer is made
                _sponsorshipPopUp.SetSponsorshipType(sponsorshipType, _mail._param2, _mail._param3, _mail._param4, _mail, _mailBoxPanel, _mail._param5);
                _sponsorshipPopUp.BringIn(false);
                return;

            case Mail.MailType.SponsorOfferYesOrNo:
                myClub._financeController.UpdateSponsorship(sponsorshipType, _mail._param2, DateManager.GetDate().Year + _mail._param4, _mail._param3);
                break;

            //RENEWAL: param1 type, param2 amount, param3 term
            case Mail.MailType.SponsorRenewal:
                myClub._financeController.UpdateSponsorship(sponsorshipType, myClub._financeController.GetSponsor(sponsorshipType),
                    myClub._financeController.GetSponsorExpiry(sponsorshipType).Year + _mail._param3, _mail._param2);
                break;

            //BOARD BUDGETS: param2 amount, param3 1 = emergency increase
            case Mail.MailType.WageBudgetIncreaseRequest:
                if (_mail._param3 == 1)
                {
                    myClub._financeController.AcceptEmergencyWageBudgetIncreaseRequest(_mail._param2);
                }
                else
                {
                    myClub._financeController.AcceptWageBudgetIncreaseRequest();
                }
                break;

            case Mail.MailType.AllBudgetsIncreaseRequest:
                myClub._financeController.AcceptAllBudgetIncreaseRequest();
                break;

            //OFFER FOR MY PLAYER: club bidding, param1 fee, param2 wage, param3 offer type
            case Mail.MailType.TransferOfferReceived1:
            case Mail.MailType.TransferOfferReceived2:
            case Mail.MailType.TransferOfferReceived3:
                if (_mail._player.GetClub() == myClub)
                {
                    _mail._club._squadController.Hire(_mail._player, _mail._param2, GetTransferFee());
                }
                break;

            //LOANS: my player to the enquiring club for param2 of his wage; another club's player to
            //mine for param1
            case Mail.MailType.LoanEnquiryPlayer:
                if (_mail._player.GetClub() == myClub)
                {
                    _mail._club._squadController.Loan(_mail._player, _mail._param2);
                }
                break;

            case Mail.MailType.LoanOfferClub:
                if (_mail._player.GetClub() == _mail._club)
                {
                    myClub._squadController.Loan(_mail._player, _mail._param1);
                }
                break;

            //PLAYER CARDS
            case Mail.MailType.ManagerKeyPlayerDealRequest:
            case Mail.MailType.ScoutYouthPlayerRecommend2:
                PlayerInfo_Panel card = _mail._player.GetClub() == myClub ? myPlayerInfoPanel : playerInfoPanel;
                card.SetPlayer(_mail._player);
                newPanel = card;
                break;
        }

        MailManager.DestroyMail(_mail);
        if (newPanel != null)
        {
            newPanel.BringIn();
        }
        else
        {
            _mailBoxPanel.BringIn();
        }
    }

    //****************************************
    //ON DECLINE
    //****************************************
    public void OnDecline()
    {
        Club myClub = GameManager.Instance.GetMyClub();

        switch (_mail._mailType)
        {
            //the next sponsor's offer, the last one final
            case Mail.MailType.SponsorOfferGood:
            case Mail.MailType.SponsorOfferNotGood:
            case Mail.MailType.SponsorOfferYesOrNo:
                SponsorshipType type = (SponsorshipType)_mail._param1;
                int offersRemaining = _mail._param5 - 1;
                myClub._financeController.CreateSponsorOffer(type, SponsorshipManager.GenerateRandomSponsor(myClub, type), offersRemaining, offersRemaining <= 1, 1);
                break;

            //the board may sell him anyway
            case Mail.MailType.TransferOfferReceived1:
            case Mail.MailType.TransferOfferReceived2:
            case Mail.MailType.TransferOfferReceived3:
                if (_mail._player.GetClub() == myClub)
                {
                    TransferMarket.AreBoardSellingPlayer(_mail._club, _mail._player, GetTransferFee(), _mail._param2, -1);
                }
                break;
        }

        MailManager.DestroyMail(_mail);
        _mailBoxPanel.BringIn();
    }

    private int GetTransferFee()
    {
        return TransferMarket.GetTransferNegotiationPayement(_mail._mailType, _mail._param1, _mail._param3);
    }
}
