/*
 * Holds one queued ticker-tape message and turns it into the text to display. An entry carries a
 * message type, up to three integer parameters, button texts, a day delay and a sender (staff,
 * player or club) that is left out of its JSON. GetMessage chooses whose name the text is about.
 * For player-param types that is the player named by param1; otherwise it is the sender. It then
 * looks up a localisation term, either from a fixed table or from the enum name, and formats it
 * with the user's club name and the three parameters. GetPlayer and GetStaff resolve IDs against
 * DataManager's lists, and GetPlayer falls back to YouthManager's youth players.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// Only the type, texts, delay, parameters and flag are serialised, so TickerTapeList.Save stores
/// the sender's ID beside each entry and Load finds it again.
/// </summary>
public class TickerTapeEntry
{
    /// <summary>
    /// A member's name is the localisation term for every type missing from s_talkToTerms, so
    /// renaming one changes which text shows. With Newtonsoft's default settings, saved entries
    /// hold the type as its number, so inserting or reordering members shifts what saved queues
    /// load as.
    /// </summary>
    public enum TickerTapePanelType
    {
        AcademyFacilitiesPoor,
        AcademyManagerRecommend,
        AcademyManagerRemind,
        BillionaireInvestment,
        BoardBudgetsSet,
        BoardBuyCoins,
        BoardConcernedWithForm,
        BoardDelightedCupWin,
        BoardDisapointedCupExit,
        BoardIntroductionadvice,
        BoardInvestmentReq,
        BoardPhilosopyResponse1,
        BoardPhilosopyResponse2,
        BoardPleasedWithForm,
        BoardProgressConcernsDec,
        BoardProgressConcernsJan,
        BoardProgressPleasedDec,
        BoardProgressPleasedJan,
        BoardProgressSatisfiedDec,
        BoardProgressSatisfiedJan,
        /// <summary>
        /// Looked up through s_talkToTerms as E_BoardSacksYou, not by its own name.
        /// </summary>
        BoardSacksYou,
        BoardSetPhilosophy,
        BoardSetPhilosophyForCustom,
        BoardTargetSet,
        BoardUpgradeAdvice,
        BoardWageIncreaseOffer,
        BoardWelcome,
        BoardWelcome1,
        Boardurgesimprovements,
        ChampLeagueKnockOutQual,
        ChampLeagueKnockoutFail,
        ChampLeagueKnockoutFailUEFAQual,
        CoachAdoptPlaystyle,
        CoachAdoptPlaystyleNo,
        CoachAdoptPlaystyleYes,
        CoachDoesntSuitManager,
        ComManagerIntroduction,
        CommercialManNotGoodEnough,
        CustomClubIntro,
        EndSeasonContractDismiss,
        EndSeasonContractNewDeal,
        EndSeasonContractNewDeal2Year,
        EndSeasonContractNoDeal,
        EndSeasonExpireDismiss,
        EndSeasonExpireNewDeal1Year,
        EndSeasonExpireNewDeal2Year,
        EndSeasonReviewFinance1,
        EndSeasonReviewFinance2,
        EndSeasonReviewFinance3,
        EndSeasonReviewFinance4,
        EndSeasonReviewIntro,
        EndSeasonReviewTarget1,
        EndSeasonReviewTarget2,
        EndSeasonReviewTarget3,
        FanBoostRequest,
        GlobalLocalInvestment,
        Hints,
        ImpressedWithManager,
        LowerPricesRequest,
        ManagementChangesNeeded,
        ManagerAdoptPlaystyle,
        ManagerAdoptPlaystyleNo,
        ManagerAdoptPlaystyleYes,
        ManagerAwayTrip,
        ManagerContractUp,
        ManagerDisapointedNoSigning,
        ManagerDontSellPlayer,
        ManagerDontSellPlayerRes,
        ManagerHappyPlayerSigned,
        ManagerIntroduction,
        ManagerLadsPerformedWell,
        ManagerLikesNewSigning,
        ManagerMoanInjuries,
        ManagerMoraleLow,
        ManagerNotHappyNoBonus,
        ManagerNotHappyWithAttitude,
        ManagerNotHappyWithPerformance,
        ManagerPlayerNotInPlans,
        ManagerPlayerTerminateRequest,
        ManagerRequestFitnessCamp,
        ManagerRequestMoraleCamp,
        ManagerRequestPlayerRehab,
        ManagerRequestSpecialistTraining,
        ManagerRequestsBonus,
        ManagerRequestsSupport,
        ManagerSquadBelow,
        ManagerStaffNotWanted,
        ManagerStaffNotWanted2,
        ManagerStaffTerminationRejected,
        ManagerTargetsToHard,
        ManagerThanksSupport,
        ManagerTrainingGroundPoor,
        ManagerUnhappyNoSigning,
        ManagerUpgradeRequest,
        ManagerWantsFocusAttacking,
        ManagerWantsFocusDefending,
        ManagerWantsFocusFinishing,
        ManagerWantsFocusPossession,
        ManagerWantsImprovedDeal,
        ManagerWontAdoptPlaystyle,
        ManagerYouthFacToPoor,
        ManagersMoodNotHelping,
        ManagersSquadReport,
        NoManagerIntroduction,
        OverBudget1,
        OverBudget2,
        PhysioPlayerReturn,
        /// <summary>
        /// PlayerBehaviour1 to PlayerBehaviour7 are player-param types, so their param1 must hold a
        /// player ID or GetMessage returns null.
        /// </summary>
        PlayerBehaviour1,
        PlayerBehaviour2,
        PlayerBehaviour3,
        PlayerBehaviour4,
        PlayerBehaviour5,
        PlayerBehaviour6,
        PlayerBehaviour7,
        PlayerDislikesCoach,
        PlayerDislikesManager,
        PlayerDoesntLikeTrainingGround,
        PlayerFineReaction,
        PlayerINeedToPlayMore,
        PlayerInjured1,
        PlayerLikeTrainingGround,
        PlayerLikesCoach,
        PlayerLikesManager,
        PlayerLikesManagerStyle,
        PlayerMoansAboutPlayer,
        PlayerReturnsRehab,
        PlayerSquadNotStrongEnough,
        PlayerTransferRequest,
        PlayerUnhappy,
        PlayerVeryUnhappy,
        PlayerWantsToJoinClub,
        PlayersWantStyleChange,
        RateApp,
        RetrieveLoan,
        ScoutIntroduction,
        ScoutNotGoodEnough,
        ScoutPotentialReport,
        ScoutRequestInfo,
        ScoutSearchExternal,
        ScoutSearchNoResults,
        ScoutSearchResults,
        ScoutSearchStart,
        ScoutSearchTooBusy,
        Setticketpriceing,
        SquadMoraleCamp,
        SquadMoraleHigh,
        SquadMoraleLow,
        SquadRecovery,
        SquadRehab,
        StaffTrainingComplete,
        StaffTrainingConfirm,
        StaffWantsTraining,
        SupportersCelebInvestment,
        /// <summary>
        /// Every TalkToBoard and TalkToManager member from here down has its term in s_talkToTerms.
        /// </summary>
        TalkToBoardAvailableFundsQ1,
        TalkToBoardIncreaseFunds,
        TalkToBoardIncreaseFundsAlreadyAsked,
        TalkToBoardIncreaseFundsReply,
        TalkToBoardIntro,
        TalkToBoardNewContract,
        TalkToManagerDiscipline,
        TalkToManagerIntro,
        TalkToManagerMatchPlaystyle,
        TalkToManagerPerformance,
        TalkToManagerPraiseDemandImprovementsAbove,
        TalkToManagerPraiseDemandImprovementsBelowWageHigher,
        TalkToManagerPraiseDemandImprovementsBelowWageLower,
        TalkToManagerPraisePerformanceAbove,
        TalkToManagerPraisePerformanceBelow,
        UpgradeCoachingBadge,
        UpgradeCoachingBadge1,
        UpgradeFacReq
    }

    // One message of the ticker tape, as PanelManager.ShowTickerTapeMessage(sender, type, advanceBtnText,
    // backBtnText, delay, param1, param2, param3, showInstQuit) queues it. The sender is one of staff,
    // player or club (the board); the others stay null.
    [JsonIgnore] public Staff staff;
    [JsonIgnore] public Player player;
    [JsonIgnore] public Club club;
    /// <summary>
    /// Decides both the localisation term and whether GetMessage reads param1 as a player ID.
    /// </summary>
    public TickerTapePanelType panelType;
    // text of the action button (null = none)
    public string advanceBtnText;
    // text of the dismiss button (null = none)
    public string backBtnText;
    // days until the message shows (0 = now)
    public int delay;
    // numbers the message needs (a player or staff ID, a position, a price, ...); -1 = unused
    public int param1 = -1;
    public int param2 = -1;
    public int param3 = -1;
    // show the instant quit button
    public bool showInstQuit;

    // The terms of the talk-to messages (the others' terms are named like their type).
    private static readonly Dictionary<TickerTapePanelType, string> s_talkToTerms = new Dictionary<TickerTapePanelType, string>
    {
        { TickerTapePanelType.TalkToBoardIntro, "TB_Intro" },
        { TickerTapePanelType.TalkToBoardIncreaseFunds, "TB_Fundsintro" },
        { TickerTapePanelType.TalkToBoardAvailableFundsQ1, "TB_FundsQ1" },
        { TickerTapePanelType.TalkToBoardIncreaseFundsReply, "TB_FundsEnd" },
        { TickerTapePanelType.TalkToBoardIncreaseFundsAlreadyAsked, "TB_FundsEndAlreadyAsked" },
        { TickerTapePanelType.TalkToBoardNewContract, "TB_ContractResponse" },
        { TickerTapePanelType.TalkToManagerIntro, "TM_Intro" },
        { TickerTapePanelType.TalkToManagerMatchPlaystyle, "TM_Playstylematch" },
        { TickerTapePanelType.TalkToManagerPerformance, "TM_PerformIntro" },
        { TickerTapePanelType.TalkToManagerDiscipline, "TM_PoorDiscipline1" },
        { TickerTapePanelType.TalkToManagerPraisePerformanceAbove, "TM_PraisePerf1" },
        { TickerTapePanelType.TalkToManagerPraisePerformanceBelow, "TM_PraisePerf2" },
        { TickerTapePanelType.TalkToManagerPraiseDemandImprovementsAbove, "TM_PraisePerf3" },
        { TickerTapePanelType.TalkToManagerPraiseDemandImprovementsBelowWageLower, "TM_PraisePerf4" },
        { TickerTapePanelType.TalkToManagerPraiseDemandImprovementsBelowWageHigher, "TM_PraisePerf5" },
        { TickerTapePanelType.BoardSacksYou, "E_BoardSacksYou" }
    };

    // The message text, or null when the message has nothing to show: no sender, or the player
    // its param1 names is gone. The term's {0} is the name of whom the message is about, {1} the
    // user's club, {2}-{4} param1-param3.
    public static string GetMessage(TickerTapeEntry entry)
    {
        // Even a player-param message needs a sender set, although its text names the param1
        // player instead.
        if (entry == null || (entry.staff == null && entry.player == null && entry.club == null))
        {
            return null;
        }

        string name;
        // Here param1 overrides the sender as the subject. For example, a ManagerLikesNewSigning
        // sent by a staff member with param1 = 42 puts player 42's name into {0}, not the staff
        // member's name.
        if (TickerTapeList.IsPlayerParamType(entry.panelType))
        {
            Player player = GetPlayer(entry.param1);
            if (player == null)
            {
                // A player-param message whose player can no longer be found yields null even
                // though its sender is still set.
                return null;
            }
            name = player.PlayerName;
        }
        else if (entry.staff != null)
        {
            // When more than one sender is set, staff wins over player, and player wins over club.
            name = entry.staff.Name;
        }
        else if (entry.player != null)
        {
            name = entry.player.PlayerName;
        }
        else
        {
            // Only reached with a non-null club, because the first check ruled out all three
            // senders being null.
            name = entry.club.ClubName;
        }

        string term;
        // Types outside the table use their enum name as the term, so ManagerIntroduction looks up
        // "ManagerIntroduction".
        if (!s_talkToTerms.TryGetValue(entry.panelType, out term))
        {
            term = entry.panelType.ToString();
        }

        // With no club of the user's, {1} becomes an empty string. Unused parameters are passed as
        // -1 and show only if the term refers to them. A term that uses an index above {4} makes
        // string.Format throw a FormatException.
        Club myClub = GameManager.Instance.GetMyClub();
        return string.Format(I2.Loc.ScriptLocalization.Get(term), name, myClub != null ? myClub.ClubName : string.Empty,
            entry.param1, entry.param2, entry.param3);
    }

    public static Player GetPlayer(int playerID)
    {
        // The main player list is searched first. The youth array is only searched when that fails
        // and the array exists, and its null slots are skipped. The result is null if neither list
        // holds the ID.
        Player player = DataManager.Instance.Players.Find(p => p.PlayerID == playerID);
        if (player == null && YouthManager._youthPlayers != null)
        {
            player = Array.Find(YouthManager._youthPlayers, p => p != null && p.PlayerID == playerID);
        }
        return player;
    }

    public static Staff GetStaff(int staffID)
    {
        // List.Find returns null when no staff member has this ID; TickerTapeList.Load then drops
        // the entry that named it.
        return DataManager.Instance.Staff.Find(s => s.StaffID == staffID);
    }
}
