/*
 * Holds one message in the user's mailbox: its type, sender, dates, read state, whom it concerns
 * and five integer parameters. GetHeader and GetBody turn the type into a localization term and
 * fill its placeholders. Both use the same name lookups: the player, else the staff member, else
 * the club, else the user's club. Fixture and friendly mails instead fill the body with up to
 * three fixture lines built from fixture IDs. The player, staff, club and objective references are
 * left out of the JSON form, so only the plain fields survive a save.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;
using I2.Loc;

public class Mail
{
    /// <summary>
    /// GetBody looks up "E_" plus the member's name for most types, so renaming a member also
    /// changes which body term is fetched.
    /// </summary>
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

    /// <summary>
    /// Selects both the header term in GetHeader and the body term in GetBody.
    /// </summary>
    public MailType _mailType;

    // Who the mail is from (a name or "The Board"), shown in the mailbox row.
    public string _sender;

    // The day the mail shows in the mailbox (the send date plus the delay it was added with).
    public DateTime _appearDate;

    // The date as shown in the mailbox row.
    public string _sendDate;

    // 0 = a decision from the user awaits; -1 and -2 = information only (as MailManager.AddMail gets it).
    public int _requiresAction;

    /// <summary>
    /// IsUnread reports the inverse of this flag.
    /// </summary>
    public bool _read;

    // How many days the mail is kept once it shows (as MailManager.AddMail gets it).
    public int _expiryDays;

    // The day MailManager.AdvanceDate drops the mail: _appearDate + _expiryDays.
    public DateTime _expiryDate;

    // Whom the mail is about (any may be null).
    [JsonIgnore] public Player _player;
    [JsonIgnore] public Staff _staff;
    [JsonIgnore] public Club _club;
    [JsonIgnore] public Objective _objective;

    // The numbers the mail carries (see MailManager.AddMail).
    public int _param1;
    public int _param2;
    public int _param3;
    public int _param4;
    public int _param5;

    // The subject line: the "EH_..." term of the mail's type, its {0} the name of whom the mail is
    // about, {1} the club's name.
    public string GetHeader()
    {
        string header;
        // Several types share one header; LoanExpired, LoanPlayerClubRecall and PersonRetiring are
        // not listed, so they reach the default.
        switch (_mailType)
        {
            case MailType.AllBudgetsIncreaseRequest:
            case MailType.BudgetIncreaseRequestRefused:
            case MailType.WageBudgetIncreaseRequest:
                header = ScriptLocalization.EH_WageandTransferBudgets; break;
            case MailType.AnnualTaxPaid:
            case MailType.AnnualTaxRebate:
                header = ScriptLocalization.EH_AnnualTax; break;
            case MailType.BoardLikesSponsorDeal:
            case MailType.BoardSponsorExpectations:
            case MailType.SponsorshipExpired:
                header = ScriptLocalization.EH_Sponsorships; break;
            case MailType.SponsorNoRenewal:
            case MailType.SponsorRenewal:
                header = ScriptLocalization.EH_SponsorshipRenewal; break;
            case MailType.SponsorOfferAgreed:
            case MailType.SponsorOfferFinal:
            case MailType.SponsorOfferGood:
            case MailType.SponsorOfferNotGood:
            case MailType.SponsorOfferYesOrNo:
                header = ScriptLocalization.EH_SponsorshipDeals_; break;
            case MailType.ContractOfferAccepted:
                header = ScriptLocalization.EH__0_ContractProposalAccepted; break;
            case MailType.ContractOfferInterested:
                header = ScriptLocalization.EH__0_ContractOffer; break;
            case MailType.ContractRejectedOutBid:
                header = ScriptLocalization.EH__0_ContractProposalRejected; break;
            case MailType.Fixtures:
                header = ScriptLocalization.EH_Fixtures; break;
            case MailType.Friendlies:
                header = ScriptLocalization.EH_Friendlies; break;
            case MailType.FundsIncreaseCapacity:
            case MailType.FundsIncreaseCapacityNo:
            case MailType.UpgradeFacilitiesCompleted:
            case MailType.UpgradeFacilitiesConfirmed:
            case MailType.UpgradeSeatingCompleted:
            case MailType.UpgradeSeatingConfirmed:
            case MailType.UpgradeStadiumCompleted:
            case MailType.UpgradeStadiumConfirmed:
                header = ScriptLocalization.EH_StadiumDevelopment; break;
            case MailType.InjectedFunds:
            case MailType.UnexpectedCosts:
                header = ScriptLocalization.EH_Finances; break;
            case MailType.LoanEnquiryPlayer:
                header = ScriptLocalization.EH__0__Availability; break;
            case MailType.LoanOfferClub:
                header = ScriptLocalization.EH__0_LoanOffer; break;
            case MailType.LoanOfferClubAccept:
                header = ScriptLocalization.EH__0_Loanto_1_finalised; break;
            case MailType.ManagerKeyPlayerDealRequest:
            case MailType.ManagerNewPlayerDealRequest:
                header = ScriptLocalization.EH_NewContractRequest__0_; break;
            case MailType.PlayerWantsDeal:
                header = ScriptLocalization.EH__0_ContractRequest; break;
            case MailType.ManagerNoPlayerDealRequest_EmailB:
                header = ScriptLocalization.EH_FeedbackRegarding_0_; break;
            case MailType.ManagerSigningReq1stString:
            case MailType.ManagerSigningReq1stStringUpgrade:
            case MailType.ManagerSigningReqReserve:
            case MailType.ManagerSigningReqReserveUpgrade:
                header = ScriptLocalization.EH_TransferTarget; break;
            case MailType.PlayerSuspended:
            case MailType.PlayerSuspendedManyYellows:
                header = ScriptLocalization.EH__0_Suspended; break;
            case MailType.PlayerUnhappyNoDeal:
                header = ScriptLocalization.EH_NotHappy_; break;
            case MailType.ScoutYouthPlayerRecommend2:
                header = ScriptLocalization.EH_YouthPlayerRecommend__0_; break;
            case MailType.TVMoney:
            case MailType.TVMoneyAwarded:
                header = ScriptLocalization.EH_TV; break;
            case MailType.TerminateContractAgreed:
            case MailType.TerminateContractBoardRefusal1:
            case MailType.TerminateContractBoardRefusal3:
                header = ScriptLocalization.EH_ContractTermination__0_; break;
            case MailType.TransferListBlocked:
                header = ScriptLocalization.EH_TransferBlocked__0_; break;
            case MailType.TransferOfferReceived1:
                header = ScriptLocalization.EH_TransferOffer__0_; break;
            case MailType.TransferOfferReceived2:
                header = ScriptLocalization.EH_ImprovedTransferOffer__0_; break;
            case MailType.TransferOfferReceived3:
                header = ScriptLocalization.EH_FinalOffer__0_; break;
            case MailType.UpgradeAcademyCompleted:
            case MailType.UpgradeAcademyConfirmed:
                header = ScriptLocalization.EH_YouthAcademy; break;
            case MailType.UpgradeTrainingGCompleted:
            case MailType.UpgradeTrainingGConfirmed:
                header = ScriptLocalization.EH_TrainingGroundDevelopment; break;
            case MailType.YourTransferFailed:
                header = ScriptLocalization.EH_TransferStatus__0_; break;
            case MailType.YouthPlayerPromoted:
                header = ScriptLocalization.EH_YouthPlayer__0_; break;
            default:
                // The fallback header, shown for any type without a case of its own.
                header = ScriptLocalization.EH_Re__0_; break;
        }

        // Only two arguments are passed, so a header term with a placeholder above {1} would make
        // string.Format throw. Terms without placeholders simply ignore both arguments. For
        // example, LoanOfferClubAccept with a player and a club set fills {0} with the player's
        // name and {1} with the club's name.
        return string.Format(header, GetSubjectName(), GetClubName());
    }

    // The text: the term "E_" + the mail's type (three types' terms are named otherwise), its {0}
    // the name of whom the mail is about, {1} the club's name, {2}-{6} param1-param5; a fixture
    // mail's {0}-{2} are its fixtures instead.
    public string GetBody()
    {
        string term;
        switch (_mailType)
        {
            // These three types have body terms whose names do not follow the "E_" plus type name
            // pattern, so they are mapped by hand.
            case MailType.FundsIncreaseCapacity: term = "E_IncreaseCapacity"; break;
            case MailType.FundsIncreaseCapacityNo: term = "E_IncreaseCapacityNo"; break;
            case MailType.TVMoneyAwarded: term = "E_TVMoneyAward"; break;
            // The enum's ToString gives the member name, so PlayerSuspended looks up
            // "E_PlayerSuspended".
            default: term = "E_" + _mailType; break;
        }

        // Fixture mails bypass the name and parameter arguments entirely; their body placeholders
        // {0} to {2} each take one fixture line.
        if (_mailType == MailType.Fixtures || _mailType == MailType.Friendlies)
        {
            return string.Format(ScriptLocalization.Get(term), GetFixtureText(_param1), GetFixtureText(_param2), GetFixtureText(_param3));
        }

        // Seven arguments are passed: for example, a PlayerSuspended mail with _param1 = 3 puts
        // the player's name at {0}, the club at {1} and 3 at {2}.
        return string.Format(ScriptLocalization.Get(term), GetSubjectName(), GetClubName(), _param1, _param2, _param3, _param4, _param5);
    }

    /// <summary>
    /// Resolution order is player, then staff, then club. With neither a player nor a staff member
    /// set, {0} and {1} both show the club's name.
    /// </summary>
    private string GetSubjectName()
    {
        if (_player != null)
        {
            return _player.PlayerName;
        }
        if (_staff != null)
        {
            return _staff.Name;
        }
        return GetClubName();
    }

    /// <summary>
    /// Falls back to the user's club when _club is null, and returns an empty string when there is
    /// no club at all.
    /// </summary>
    private string GetClubName()
    {
        Club club = _club != null ? _club : GameManager.Instance.GetMyClub();
        return club != null ? club.ClubName : string.Empty;
    }

    // "date: home v away" of a fixture, empty when there is no such fixture.
    private static string GetFixtureText(int fixtureID)
    {
        // A fixture ID that resolves to nothing gives an empty line, so a fixture mail with fewer
        // than three fixtures shows blank slots.
        Fixture fixture = FixtureManager.GetFixture(fixtureID);
        if (fixture == null)
        {
            return string.Empty;
        }
        // Each club is found by a linear search on ClubID. A club that is not found prints as an
        // empty name, so the line reads "date:  v Away".
        Club home = DataManager.Instance.Clubs.Find(c => c.ClubID == fixture.Team1ID);
        Club away = DataManager.Instance.Clubs.Find(c => c.ClubID == fixture.Team2ID);
        // In this custom format the month and day have no leading zeros and the year has four
        // digits. The "/" is replaced by DataManager.DateCulture's date separator, so that culture
        // decides how the date looks.
        return fixture._matchDate.ToString("M/d/yyyy", DataManager.DateCulture) + ": " +
            (home != null ? home.ClubName : string.Empty) + " v " + (away != null ? away.ClubName : string.Empty);
    }

    public bool IsUnread()
    {
        return !_read;
    }

    // The sender line for a mail from the manager of the given club.
    public static string GetManagerAtClubAddressLine(Club club)
    {
        Staff manager = club.GetStaffMember(StaffType.Manager);
        // A manager whose StaffID is -1 counts as no manager, so the localized word "Manager" is
        // used in place of a name.
        string name = manager != null && manager.StaffID != -1 ? manager.Name : ScriptLocalization.Manager;
        return name + ", " + club.ClubName;
    }
}
