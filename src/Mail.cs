using System;
using System.Collections.Generic;
using UnityEngine;

public class Mail
{
    public enum MailType
    {
        AllBudgetsIncreaseRequest,
        AnnualTaxPaid,
        AnnualTaxRebate,
        BoardLikesSponsorDeal,
        BoardSponsorExpectations,
        BudgetIncreaseRequestRefused,
        ContractOfferAccepted,
        ContractOfferInterested,
        ContractRejectedOutBid,
        Fixtures,
        Friendlies,
        FundsIncreaseCapacity,
        FundsIncreaseCapacityNo,
        InjectedFunds,
        LoanEnquiryPlayer,
        LoanExpired,
        LoanOfferClub,
        LoanOfferClubAccept,
        LoanPlayerClubRecall,
        ManagerKeyPlayerDealRequest,
        ManagerNewPlayerDealRequest,
        ManagerNoPlayerDealRequest_EmailB,
        ManagerSigningReq1stString,
        ManagerSigningReq1stStringUpgrade,
        ManagerSigningReqReserve,
        ManagerSigningReqReserveUpgrade,
        PersonRetiring,
        PlayerSuspended,
        PlayerSuspendedManyYellows,
        PlayerUnhappyNoDeal,
        PlayerWantsDeal,
        ScoutYouthPlayerRecommend2,
        SponsorNoRenewal,
        SponsorOfferAgreed,
        SponsorOfferFinal,
        SponsorOfferGood,
        SponsorOfferNotGood,
        SponsorOfferYesOrNo,
        SponsorRenewal,
        SponsorshipExpired,
        TVMoney,
        TVMoneyAwarded,
        TerminateContractAgreed,
        TerminateContractBoardRefusal1,
        TerminateContractBoardRefusal3,
        TransferListBlocked,
        TransferOfferReceived1,
        TransferOfferReceived2,
        TransferOfferReceived3,
        UnexpectedCosts,
        UpgradeAcademyCompleted,
        UpgradeAcademyConfirmed,
        UpgradeFacilitiesCompleted,
        UpgradeFacilitiesConfirmed,
        UpgradeSeatingCompleted,
        UpgradeSeatingConfirmed,
        UpgradeStadiumCompleted,
        UpgradeStadiumConfirmed,
        UpgradeTrainingGCompleted,
        UpgradeTrainingGConfirmed,
        WageBudgetIncreaseRequest,
        YourTransferFailed,
        YouthPlayerPromoted
    }

    // Order of creation; the mailbox sorts by _appearDate, then by this.
    public int _mailID;

    public MailType _mailType;

    // Who the mail is from (a name or "The Board"), shown in the mailbox row.
    public string _sender;

    // The day the mail shows in the mailbox (the send date plus the delay it was added with).
    public DateTime _appearDate;

    // The date as shown in the mailbox row.
    public string _sendDate;

    // 0 = a decision from the user awaits; -1 and -2 = information only (as MailManager.AddMail gets it).
    public int _requiresAction;

    public bool _read;

    // How many days the mail is kept once it shows (as MailManager.AddMail gets it).
    public int _expiryDays;

    // The day MailManager.AdvanceDate drops the mail: _appearDate + _expiryDays.
    public DateTime _expiryDate;

    // Whom the mail is about (any may be null).
    public Player _player;
    public Staff _staff;
    public Club _club;
    public Objective _objective;

    // The numbers the mail carries (see MailManager.AddMail).
    public int _param1;
    public int _param2;
    public int _param3;
    public int _param4;
    public int _param5;

    public string GetHeader()
    {
        throw new System.NotImplementedException("issue 5");
    }

    public bool IsUnread()
    {
        return !_read;
    }

    // The sender line for a mail from the manager of the given club.
    public static string GetManagerAtClubAddressLine(Club club)
    {
        throw new System.NotImplementedException("issue 5");
    }
}
