/*
 * Exposes localization keys as static read-only string properties, so callers write a member name
 * instead of typing the raw key text. Each property body is one call to Get with a fixed key, and
 * it runs again on every read. No property stores a value, so a read returns whatever Get gives
 * back at that moment, and a caller that keeps the string keeps that earlier result. The
 * properties share no state of their own and need no call order. At runtime only the string passed
 * to Get matters; the property name is just the C# handle, and the two differ wherever the key
 * holds spaces or is long.
 */
using UnityEngine;
using UnityEngine.UI;

namespace I2.Loc
{
    public static partial class ScriptLocalization
    {
        /// <summary>
        /// Property names follow the key with each space turned into an underscore, so the key
        /// "Injured Players" becomes Injured_Players; keys without spaces keep the same spelling in
        /// the name. Renaming a property leaves the looked-up key as it was, while editing the
        /// string literal changes which entry Get receives.
        /// </summary>
        public static string Injured_Players => Get("Injured Players");

        /// <summary>
        /// Entries are ordered by ordinal comparison of their keys, where a space sorts below every
        /// letter and digit and uppercase sorts below lowercase. "Injured Players" precedes
        /// "InjuredExpectedReturn" because the space (32) is below "E" (69). Keeping that order
        /// gives each new key one predictable place.
        /// </summary>
        public static string InjuredExpectedReturn => Get("InjuredExpectedReturn");

        public static string InjuredList => Get("InjuredList");

        public static string Interested_Only => Get("Interested Only");

        public static string Interview_for_Job => Get("Interview for Job");

        public static string InterviewCheckTier => Get("InterviewCheckTier");

        public static string InterviewClubInfoEarly => Get("InterviewClubInfoEarly");

        public static string InterviewClubInfoLate => Get("InterviewClubInfoLate");

        public static string InterviewCurrentManager => Get("InterviewCurrentManager");

        public static string InterviewCurrentManagerAverage => Get("InterviewCurrentManagerAverage");

        public static string InterviewCurrentManagerGood => Get("InterviewCurrentManagerGood");

        public static string InterviewCurrentManagerNone => Get("InterviewCurrentManagerNone");

        public static string InterviewCurrentManagerPoor => Get("InterviewCurrentManagerPoor");

        public static string InterviewFunds => Get("InterviewFunds");

        /// <summary>
        /// This numbered family has only the suffixes 1, 4 and 5, with no 2 or 3 entry. Each
        /// numbered key gets its own hand-written property at its sorted place.
        /// </summary>
        public static string InterviewIntoJob1 => Get("InterviewIntoJob1");

        public static string InterviewIntoJob4 => Get("InterviewIntoJob4");

        public static string InterviewIntoJob5 => Get("InterviewIntoJob5");

        /// <summary>
        /// "InterviewIntoJobBestInLeague" follows "InterviewIntoJob5" because digits sort below
        /// uppercase letters in ordinal order.
        /// </summary>
        public static string InterviewIntoJobBestInLeague => Get("InterviewIntoJobBestInLeague");

        public static string InterviewIntoJobPlusFive => Get("InterviewIntoJobPlusFive");

        public static string InterviewIntoStandard => Get("InterviewIntoStandard");

        public static string InterviewSquadGood => Get("InterviewSquadGood");

        public static string InterviewSquadNotStrong => Get("InterviewSquadNotStrong");

        public static string InterviewSquadStrong => Get("InterviewSquadStrong");

        /// <summary>
        /// "InterviewSummaryContract" precedes its "Qualifications" extension because a key that is
        /// a prefix of another sorts first.
        /// </summary>
        public static string InterviewSummaryContract => Get("InterviewSummaryContract");

        public static string InterviewSummaryContractQualifications => Get("InterviewSummaryContractQualifications");

        public static string InterviewSummaryEndYearContract => Get("InterviewSummaryEndYearContract");

        public static string InterviewSummaryEndYearContractQualifications => Get("InterviewSummaryEndYearContractQualifications");

        /// <summary>
        /// Keys whose names fit in 50 characters keep every word. This 46-character key therefore
        /// maps in full onto its property name.
        /// </summary>
        public static string Invite_Friends_and_earn_coins_when_they_accept => Get("Invite Friends and earn coins when they accept");

        public static string Iranian => Get("Iranian");

        public static string Iraqi => Get("Iraqi");

        public static string Irish => Get("Irish");

        public static string Israeli => Get("Israeli");

        public static string Italian => Get("Italian");

        /// <summary>
        /// "Italian" and "Italy" are separate keys that differ only at their fifth character, where
        /// "i" sorts below "y". Nothing in these properties checks which one a caller meant, so
        /// picking the wrong one returns the other entry's text.
        /// </summary>
        public static string Italy => Get("Italy");

        public static string Ivorian => Get("Ivorian");

        public static string Jamaican => Get("Jamaican");

        public static string Japanese => Get("Japanese");

        public static string Jordanian => Get("Jordanian");

        public static string Kazakhstani => Get("Kazakhstani");

        public static string Keeping => Get("Keeping");

        public static string Kenyan => Get("Kenyan");

        /// <summary>
        /// The key has a lone "s" after a space, and the name mirrors it word for word as
        /// Key_Employee_s. Another apostrophe-free key of this kind appears in
        /// Manager_s_Squad_Report.
        /// </summary>
        public static string Key_Employee_s => Get("Key Employee s");

        public static string Kick_Off => Get("Kick Off");

        public static string KitSponsor => Get("KitSponsor");

        /// <summary>
        /// "Kittian and Nevisian" precedes "Kittitian": both start with "Kitti", and then "a" is
        /// below "t".
        /// </summary>
        public static string Kittian_and_Nevisian => Get("Kittian and Nevisian");

        public static string Kittitian => Get("Kittitian");

        public static string Kiwi => Get("Kiwi");

        public static string Korea_Republic => Get("Korea Republic");

        public static string Kosovar => Get("Kosovar");

        public static string Kuwaiti => Get("Kuwaiti");

        public static string Kyrgyz => Get("Kyrgyz");

        public static string L => Get("L");

        /// <summary>
        /// Uppercase keys such as "LATEST FOOTBALL NEWS" are distinct from any mixed-case key.
        /// Ordinal order places them before "Laotian" because "A" (65) is below "a" (97).
        /// </summary>
        public static string LATEST_FOOTBALL_NEWS => Get("LATEST FOOTBALL NEWS");

        public static string LATEST_SCORE => Get("LATEST SCORE");

        public static string LEAGUE_TABLE => Get("LEAGUE TABLE");

        public static string LIKE_PAGE => Get("LIKE PAGE");

        public static string LIST_PLAYER => Get("LIST PLAYER");

        public static string Laotian => Get("Laotian");

        public static string Last_Name => Get("Last Name");

        public static string Last_Year => Get("Last Year");

        /// <summary>
        /// "Last16" follows "Last Year" because the space (32) sorts below "1" (49).
        /// </summary>
        public static string Last16 => Get("Last16");

        /// <summary>
        /// Names are capped at 50 characters, so this much longer key is cut at "boosts_y". Four
        /// keys share those first 50 characters, so the names take the suffixes _1 to _4 in the
        /// keys' sorted order. This variant has two spaces after "rating" and ends "until to
        /// upgrade your coaching badges to increase it".
        /// </summary>
        public static string Lastly_your_tactical_knowledge_which_also_boosts_y_1 => Get("Lastly your tactical knowledge which also boosts your overall rating  This will remain at the same level until to upgrade your coaching badges to increase it");

        /// <summary>
        /// This variant differs from _1 only in its ending, "until you upgrade your coaching
        /// badge". It also has two spaces after "rating", and it sorts after _1 because "t" is
        /// below "y" at the point where the endings part.
        /// </summary>
        public static string Lastly_your_tactical_knowledge_which_also_boosts_y_2 => Get("Lastly your tactical knowledge which also boosts your overall rating  This will remain at the same level until you upgrade your coaching badge");

        /// <summary>
        /// This variant repeats _1's words with a single space after "rating". The key must match
        /// character for character, so the suffix number, not the visible wording, tells these four
        /// apart.
        /// </summary>
        public static string Lastly_your_tactical_knowledge_which_also_boosts_y_3 => Get("Lastly your tactical knowledge which also boosts your overall rating This will remain at the same level until to upgrade your coaching badges to increase it");

        /// <summary>
        /// This variant pairs the single space with the "until you upgrade" ending. A fifth variant
        /// with the same opening 50 characters would need the next free suffix, because the cut
        /// name alone would clash.
        /// </summary>
        public static string Lastly_your_tactical_knowledge_which_also_boosts_y_4 => Get("Lastly your tactical knowledge which also boosts your overall rating This will remain at the same level until you upgrade your coaching badge");

        public static string Latvian => Get("Latvian");

        public static string Leaderboards => Get("Leaderboards");

        public static string League => Get("League");

        /// <summary>
        /// "League" sorts before "League Position" and the other "League ..." keys because a key
        /// that is a prefix of another comes first.
        /// </summary>
        public static string League_Position => Get("League Position");

        public static string League_Table => Get("League Table");

        public static string League_Tables => Get("League Tables");

        public static string League_Titles => Get("League Titles");

        public static string Lebanese => Get("Lebanese");

        public static string LegFracture => Get("LegFracture");

        public static string LessThan55 => Get("LessThan55");

        /// <summary>
        /// This 76-character key is cut to exactly 50 characters at "looking_f". No other key
        /// shares that opening, so the name carries no numeric suffix.
        /// </summary>
        public static string Let_me_know_what_sort_of_players_you_are_looking_f => Get("Let me know what sort of players you are looking for so I can brief our team");

        public static string Level => Get("Level");

        public static string Liberian => Get("Liberian");

        public static string Libyan => Get("Libyan");

        /// <summary>
        /// "Liechtenstein" precedes "Liechtensteiner" as its prefix, and both come before "Light"
        /// because "e" is below "g".
        /// </summary>
        public static string Liechtenstein => Get("Liechtenstein");

        public static string Liechtensteiner => Get("Liechtensteiner");

        /// <summary>
        /// At exactly 50 characters this name needed no cutting. It ends on a whole word, while the
        /// next entry's name stops partway through one at "_ga".
        /// </summary>
        public static string Light_recovery_session_following_the_weekend_games => Get("Light recovery session following the weekend games");

        /// <summary>
        /// The key is cut to 50 characters at "next_ga". The literal must keep its exact spelling,
        /// "preperation" included, because Get receives these characters as the key.
        /// </summary>
        public static string Light_session_and_set_play_preperation_for_next_ga => Get("Light session and set play preperation for next game");

        public static string Like_Facebook_Page => Get("Like Facebook Page");

        public static string Like_our_facebook_page_and_earn_coins => Get("Like our facebook page and earn coins");

        /// <summary>
        /// This key is cut to 50 characters at "Facebook_p". The earlier "Like Facebook Page" and
        /// "Like our facebook page and earn coins" keys are separate entries that differ in wording
        /// and in the case of "facebook".
        /// </summary>
        public static string Like_the_Club_Soccer_Director_Community_Facebook_p => Get("Like the Club Soccer Director Community Facebook page");

        public static string Lithuanian => Get("Lithuanian");

        /// <summary>
        /// The bare "Loading" key sorts before each "LoadingX" key that extends it. "Loan" comes
        /// only after "LoadingUser" because "d" is below "n" at the fourth character.
        /// </summary>
        public static string Loading => Get("Loading");

        public static string LoadingClubs => Get("LoadingClubs");

        public static string LoadingFixtures => Get("LoadingFixtures");

        public static string LoadingGame => Get("LoadingGame");

        public static string LoadingPlayers => Get("LoadingPlayers");

        public static string LoadingStaff => Get("LoadingStaff");

        public static string LoadingUser => Get("LoadingUser");

        public static string Loan => Get("Loan");

        /// <summary>
        /// "Loan Agreement" and "Loan Player" precede "Loanable" because the space sorts below "a".
        /// </summary>
        public static string Loan_Agreement => Get("Loan Agreement");

        public static string Loan_Player => Get("Loan Player");

        public static string Loanable => Get("Loanable");

        public static string Local_Investment => Get("Local Investment");

        public static string Long_Ball => Get("Long Ball");

        public static string LongShotShort => Get("LongShotShort");

        public static string LostShort => Get("LostShort");

        /// <summary>
        /// "Low Pressing", "LowToHigh" and the "Lower..." keys follow one another because the space
        /// is below "T", which is below "e".
        /// </summary>
        public static string Low_Pressing => Get("Low Pressing");

        public static string LowToHigh => Get("LowToHigh");

        public static string LowerBackStrain => Get("LowerBackStrain");

        /// <summary>
        /// "LowerPricesRequest" precedes "Lowermidtable" because uppercase "P" (80) is below
        /// lowercase "m" (109).
        /// </summary>
        public static string LowerPricesRequest => Get("LowerPricesRequest");

        public static string Lowermidtable => Get("Lowermidtable");

        public static string Loyal => Get("Loyal");

        public static string Luxembourg => Get("Luxembourg");

        public static string Luxembourger => Get("Luxembourger");

        /// <summary>
        /// "MANAGERS MORALE BOOST" and "MID" sort ahead of "Macedonian": after the shared "M",
        /// uppercase "A" and "I" are below lowercase "a".
        /// </summary>
        public static string MANAGERS_MORALE_BOOST => Get("MANAGERS MORALE BOOST");

        public static string MID => Get("MID");

        public static string Macedonian => Get("Macedonian");

        public static string MadeOfferForThisRoleAlready => Get("MadeOfferForThisRoleAlready");

        public static string Main_Sponsor => Get("Main Sponsor");

        public static string Make_Approach => Get("Make Approach");

        public static string Make_Improvements => Get("Make Improvements");

        public static string MakeChanges => Get("MakeChanges");

        /// <summary>
        /// "MakeNewOffer" precedes "MakeOffer" because "N" is below "O". The "MakeOffer..."
        /// extensions follow the bare key in alphabetical order of their suffixes.
        /// </summary>
        public static string MakeNewOffer => Get("MakeNewOffer");

        public static string MakeOffer => Get("MakeOffer");

        public static string MakeOfferFirstString => Get("MakeOfferFirstString");

        public static string MakeOfferProspects => Get("MakeOfferProspects");

        public static string MakeOfferReserves => Get("MakeOfferReserves");

        public static string Malagasy => Get("Malagasy");

        public static string Malawian => Get("Malawian");

        public static string Malaysian => Get("Malaysian");

        public static string Maldivan => Get("Maldivan");

        public static string Malian => Get("Malian");

        public static string Maltese => Get("Maltese");

        /// <summary>
        /// "Management Record" comes before "Manager" even though it is longer, because after
        /// "Manage" the letter "m" is below "r".
        /// </summary>
        public static string Management_Record => Get("Management Record");

        public static string Management_Style => Get("Management Style");

        public static string ManagementChangesNeeded => Get("ManagementChangesNeeded");

        public static string Manager => Get("Manager");

        public static string Manager_Away_Trip => Get("Manager Away Trip");

        /// <summary>
        /// Three near-identical keys reach three separate entries: "Manager s Squad Report" here,
        /// and "Managers Squad Report" and "ManagersSquadReport" further down. Only the spaces and
        /// the letter "s" tell them apart.
        /// </summary>
        public static string Manager_s_Squad_Report => Get("Manager s Squad Report");

        public static string ManagerAdoptPlaystyle => Get("ManagerAdoptPlaystyle");

        public static string ManagerAdoptPlaystyleNo => Get("ManagerAdoptPlaystyleNo");

        public static string ManagerAdoptPlaystyleYes => Get("ManagerAdoptPlaystyleYes");

        /// <summary>
        /// "ManagerAwayTrip" and the earlier "Manager Away Trip" are separate keys. The space is
        /// the only difference, and each property reaches its own entry.
        /// </summary>
        public static string ManagerAwayTrip => Get("ManagerAwayTrip");

        public static string ManagerContractUp => Get("ManagerContractUp");

        public static string ManagerDisapointedNoSigning => Get("ManagerDisapointedNoSigning");

        public static string ManagerDontSellPlayer => Get("ManagerDontSellPlayer");

        public static string ManagerDontSellPlayerRes => Get("ManagerDontSellPlayerRes");

        public static string ManagerForceTacticsAgree => Get("ManagerForceTacticsAgree");

        public static string ManagerForceTacticsDisagree => Get("ManagerForceTacticsDisagree");

        public static string ManagerHappyPlayerSigned => Get("ManagerHappyPlayerSigned");

        public static string ManagerIntroduction => Get("ManagerIntroduction");

        public static string ManagerLadsPerformedWell => Get("ManagerLadsPerformedWell");

        public static string ManagerLikesNewSigning => Get("ManagerLikesNewSigning");

        public static string ManagerMoanInjuries => Get("ManagerMoanInjuries");

        public static string ManagerMoraleLow => Get("ManagerMoraleLow");

        public static string ManagerNotHappyNoBonus => Get("ManagerNotHappyNoBonus");

        public static string ManagerNotHappyWithAttitude => Get("ManagerNotHappyWithAttitude");

        public static string ManagerNotHappyWithPerformance => Get("ManagerNotHappyWithPerformance");

        public static string ManagerOfTheMonth => Get("ManagerOfTheMonth");

        public static string ManagerPlayerNotInPlans => Get("ManagerPlayerNotInPlans");

        public static string ManagerPlayerTerminateRequest => Get("ManagerPlayerTerminateRequest");

        public static string ManagerProfile => Get("ManagerProfile");

        public static string ManagerRequestFitnessCamp => Get("ManagerRequestFitnessCamp");

        public static string ManagerRequestMoraleCamp => Get("ManagerRequestMoraleCamp");

        public static string ManagerRequestPlayerRehab => Get("ManagerRequestPlayerRehab");

        public static string ManagerRequestSpecialistTraining => Get("ManagerRequestSpecialistTraining");

        public static string ManagerRequestsBonus => Get("ManagerRequestsBonus");

        public static string ManagerRequestsSupport => Get("ManagerRequestsSupport");

        public static string ManagerSpeechText => Get("ManagerSpeechText");

        public static string ManagerSquadBelow => Get("ManagerSquadBelow");

        public static string ManagerStaffNotWanted => Get("ManagerStaffNotWanted");

        /// <summary>
        /// "ManagerStaffNotWanted2" follows the unnumbered key because the unnumbered key is a
        /// prefix of it.
        /// </summary>
        public static string ManagerStaffNotWanted2 => Get("ManagerStaffNotWanted2");

        public static string ManagerStaffTerminationRejected => Get("ManagerStaffTerminationRejected");

        public static string ManagerTargetsToHard => Get("ManagerTargetsToHard");

        public static string ManagerThanks => Get("ManagerThanks");

        public static string ManagerThanksSupport => Get("ManagerThanksSupport");

        public static string ManagerThoughtsCanAgree => Get("ManagerThoughtsCanAgree");

        public static string ManagerThoughtsChangesAcceptable => Get("ManagerThoughtsChangesAcceptable");

        public static string ManagerThoughtsNoChanges => Get("ManagerThoughtsNoChanges");

        public static string ManagerThoughtsNotHappy => Get("ManagerThoughtsNotHappy");

        public static string ManagerThoughtsTooMuchInterference => Get("ManagerThoughtsTooMuchInterference");

        public static string ManagerTrainingGroundPoor => Get("ManagerTrainingGroundPoor");

        public static string ManagerUnhappyNoSigning => Get("ManagerUnhappyNoSigning");

        public static string ManagerUnhappyWithSale => Get("ManagerUnhappyWithSale");

        public static string ManagerUnhappyWithSaleRes => Get("ManagerUnhappyWithSaleRes");

        public static string ManagerUpgradeRequest => Get("ManagerUpgradeRequest");

        public static string ManagerWantsFocusAttacking => Get("ManagerWantsFocusAttacking");

        public static string ManagerWantsFocusDefending => Get("ManagerWantsFocusDefending");

        public static string ManagerWantsFocusFinishing => Get("ManagerWantsFocusFinishing");

        public static string ManagerWantsFocusPossession => Get("ManagerWantsFocusPossession");

        public static string ManagerWantsImprovedDeal => Get("ManagerWantsImprovedDeal");

        public static string ManagerWontAdoptPlaystyle => Get("ManagerWontAdoptPlaystyle");

        public static string ManagerYouthFacToPoor => Get("ManagerYouthFacToPoor");

        /// <summary>
        /// "Managers Report" sits after every "Manager..." key, such as "ManagerYouthFacToPoor",
        /// because after "Manager" the "s" (115) is above "Y" (89).
        /// </summary>
        public static string Managers_Report => Get("Managers Report");

        public static string Managers_Squad_Report => Get("Managers Squad Report");

        /// <summary>
        /// The "ManagersAdv..." keys follow "Managers Squad Report" because a space sorts below
        /// "A".
        /// </summary>
        public static string ManagersAdvFirstStringHoles => Get("ManagersAdvFirstStringHoles");

        public static string ManagersAdvFirstStringUpgrades1 => Get("ManagersAdvFirstStringUpgrades1");

        public static string ManagersAdvFirstStringUpgrades2 => Get("ManagersAdvFirstStringUpgrades2");

        public static string ManagersAdvHappy => Get("ManagersAdvHappy");

        public static string ManagersAdvProspects1 => Get("ManagersAdvProspects1");

        public static string ManagersAdvProspects2 => Get("ManagersAdvProspects2");

        public static string ManagersAdvProspects3 => Get("ManagersAdvProspects3");

        public static string ManagersAdvReserveHoles => Get("ManagersAdvReserveHoles");

        public static string ManagersAdvReserveUpgrades => Get("ManagersAdvReserveUpgrades");

        public static string ManagersMoodNotHelping => Get("ManagersMoodNotHelping");

        public static string ManagersSquadReport => Get("ManagersSquadReport");

        public static string ManagersSquadSelection => Get("ManagersSquadSelection");

        public static string ManagersThoughtsLeaveAlone => Get("ManagersThoughtsLeaveAlone");

        public static string ManagersThoughtsManyPlayersOut => Get("ManagersThoughtsManyPlayersOut");

        public static string ManagersThoughtsManyPlayersSuspended => Get("ManagersThoughtsManyPlayersSuspended");

        public static string ManagersThoughtsOnePlayerOut => Get("ManagersThoughtsOnePlayerOut");

        public static string ManagersThoughtsOnePlayerSuspended => Get("ManagersThoughtsOnePlayerSuspended");

        public static string ManagersThoughtsStarting => Get("ManagersThoughtsStarting");

        public static string ManagersThoughtsStartingFormation => Get("ManagersThoughtsStartingFormation");

        public static string Marshallese => Get("Marshallese");

        public static string Martiniquais => Get("Martiniquais");

        public static string Match_Day_Revenue_Per_Head => Get("Match Day Revenue Per Head");

        public static string Match_Stats => Get("Match Stats");

        /// <summary>
        /// "MatchStats" and the earlier "Match Stats" differ only by the space. Each property sends
        /// its own exact key.
        /// </summary>
        public static string MatchStats => Get("MatchStats");

        public static string MatchStatsText1 => Get("MatchStatsText1");

        /// <summary>
        /// Numbered keys are ordered as text, not as numbers. "MatchStatsText1" is a prefix of
        /// "MatchStatsText10", so the run 10 to 19 follows it, and "MatchStatsText2" appears only
        /// after that run.
        /// </summary>
        public static string MatchStatsText10 => Get("MatchStatsText10");

        public static string MatchStatsText11 => Get("MatchStatsText11");

        public static string MatchStatsText12 => Get("MatchStatsText12");

        public static string MatchStatsText13 => Get("MatchStatsText13");

        public static string MatchStatsText14 => Get("MatchStatsText14");

        public static string MatchStatsText15 => Get("MatchStatsText15");

        public static string MatchStatsText16 => Get("MatchStatsText16");

        public static string MatchStatsText17 => Get("MatchStatsText17");

        public static string MatchStatsText18 => Get("MatchStatsText18");

        public static string MatchStatsText19 => Get("MatchStatsText19");

        /// <summary>
        /// "MatchStatsText2" lands after "MatchStatsText19" because at the fifteenth character "2"
        /// (50) is above "1" (49).
        /// </summary>
        public static string MatchStatsText2 => Get("MatchStatsText2");

        public static string MatchStatsText20 => Get("MatchStatsText20");

        public static string MatchStatsText21 => Get("MatchStatsText21");

        public static string MatchStatsText22 => Get("MatchStatsText22");

        public static string MatchStatsText23 => Get("MatchStatsText23");

        public static string MatchStatsText24 => Get("MatchStatsText24");

        public static string MatchStatsText25 => Get("MatchStatsText25");

        public static string MatchStatsText26 => Get("MatchStatsText26");

        public static string MatchStatsText27 => Get("MatchStatsText27");

        public static string MatchStatsText28 => Get("MatchStatsText28");

        public static string MatchStatsText29 => Get("MatchStatsText29");

        public static string MatchStatsText3 => Get("MatchStatsText3");

        public static string MatchStatsText30 => Get("MatchStatsText30");

        public static string MatchStatsText31 => Get("MatchStatsText31");

        public static string MatchStatsText32 => Get("MatchStatsText32");

        public static string MatchStatsText33 => Get("MatchStatsText33");

        public static string MatchStatsText34 => Get("MatchStatsText34");

        public static string MatchStatsText35 => Get("MatchStatsText35");

        public static string MatchStatsText36 => Get("MatchStatsText36");

        public static string MatchStatsText37 => Get("MatchStatsText37");

        public static string MatchStatsText38 => Get("MatchStatsText38");

        public static string MatchStatsText39 => Get("MatchStatsText39");

        public static string MatchStatsText4 => Get("MatchStatsText4");

        public static string MatchStatsText40 => Get("MatchStatsText40");

        public static string MatchStatsText41 => Get("MatchStatsText41");

        public static string MatchStatsText42 => Get("MatchStatsText42");

        public static string MatchStatsText43 => Get("MatchStatsText43");

        public static string MatchStatsText44 => Get("MatchStatsText44");

        public static string MatchStatsText45 => Get("MatchStatsText45");

        public static string MatchStatsText46 => Get("MatchStatsText46");

        public static string MatchStatsText47 => Get("MatchStatsText47");

        public static string MatchStatsText48 => Get("MatchStatsText48");

        public static string MatchStatsText49 => Get("MatchStatsText49");

        public static string MatchStatsText5 => Get("MatchStatsText5");

        /// <summary>
        /// The same text ordering repeats for each decade: "MatchStatsText5" comes directly before
        /// "MatchStatsText50" through "MatchStatsText59".
        /// </summary>
        public static string MatchStatsText50 => Get("MatchStatsText50");

        public static string MatchStatsText51 => Get("MatchStatsText51");

        public static string MatchStatsText52 => Get("MatchStatsText52");

        public static string MatchStatsText53 => Get("MatchStatsText53");

        public static string MatchStatsText54 => Get("MatchStatsText54");

        public static string MatchStatsText55 => Get("MatchStatsText55");

        public static string MatchStatsText56 => Get("MatchStatsText56");

        public static string MatchStatsText57 => Get("MatchStatsText57");

        public static string MatchStatsText58 => Get("MatchStatsText58");

        public static string MatchStatsText59 => Get("MatchStatsText59");

        public static string MatchStatsText6 => Get("MatchStatsText6");

        public static string MatchStatsText7 => Get("MatchStatsText7");

        public static string MatchStatsText8 => Get("MatchStatsText8");

        /// <summary>
        /// This key closes the family, which covers every number from 1 to 59 exactly once. A
        /// sixtieth key would sort between "MatchStatsText6" and "MatchStatsText7".
        /// </summary>
        public static string MatchStatsText9 => Get("MatchStatsText9");

        /// <summary>
        /// The "Matchday..." keys follow all "MatchStats..." keys because "S" (83) is below "d"
        /// (100).
        /// </summary>
        public static string Matchday_Revenue_Overview => Get("Matchday Revenue Overview");

        public static string Matchday_Revenues => Get("Matchday Revenues");

        public static string Matchday_Ticket_Demand => Get("Matchday Ticket Demand");

        public static string MatchesManagersPreferredPlayStyle => Get("MatchesManagersPreferredPlayStyle");

        public static string Mauritanian => Get("Mauritanian");

        public static string Mauritian => Get("Mauritian");

        public static string MaxThreeLoanPlayers => Get("MaxThreeLoanPlayers");

        public static string MedicalLigamentStrain => Get("MedicalLigamentStrain");

        public static string MeetTheBoard => Get("MeetTheBoard");

        public static string MeetTheManager => Get("MeetTheManager");

        public static string Merchandise => Get("Merchandise");

        public static string Messages => Get("Messages");

        public static string Mexican => Get("Mexican");

        public static string Micronesian => Get("Micronesian");

        /// <summary>
        /// "Midfield" precedes "Midfielders" as its prefix, and "Midtable" follows both because "f"
        /// is below "t".
        /// </summary>
        public static string Midfield => Get("Midfield");

        public static string Midfielders => Get("Midfielders");

        public static string Midtable => Get("Midtable");

        public static string MildConcussion => Get("MildConcussion");

        public static string MinorGroinTear => Get("MinorGroinTear");

        public static string MinorHeadInjury => Get("MinorHeadInjury");

        public static string Moldovan => Get("Moldovan");

        public static string Monacan => Get("Monacan");

        public static string Monday => Get("Monday");

        public static string Mongolian => Get("Mongolian");

        public static string Montenegrin => Get("Montenegrin");

        public static string Montserratian => Get("Montserratian");

        public static string MoodWMorale => Get("MoodWMorale");

        /// <summary>
        /// "More Info" precedes "Moroccan" because after "Mor" the letter "e" is below "o".
        /// </summary>
        public static string More_Info => Get("More Info");

        public static string Moroccan => Get("Moroccan");

        public static string Mosotho => Get("Mosotho");

        public static string Most_Popular => Get("Most Popular");

        public static string Motswana => Get("Motswana");

        public static string Mozambican => Get("Mozambican");

        /// <summary>
        /// Camel-case keys without spaces, such as this 37-character one, become property names
        /// unchanged.
        /// </summary>
        public static string MultipleBuildingJobsOfSameTypeActive => Get("MultipleBuildingJobsOfSameTypeActive");

        public static string MustUpgradeTrainingGroundFirst => Get("MustUpgradeTrainingGroundFirst");

        public static string MustUpgradeYouthAcademyFirst => Get("MustUpgradeYouthAcademyFirst");

        /// <summary>
        /// Both keys run past 50 characters and share their first 50, so the name is cut at "my_b"
        /// and given the suffixes _1 and _2. This variant has three spaces before "You" and two
        /// before "and". It sorts first because a space is below "Y".
        /// </summary>
        public static string My_squad_report_will_detail_what_i_believe_is_my_b_1 => Get("My squad report will detail what i believe is my best starting team in my preferred formation   You will see symbols by certain players which are explained below  and sometimes gaps where players for certain positions are required");

        /// <summary>
        /// This is the single-spaced variant. The two strings look alike when printed, so choosing
        /// between these properties comes down to which exact key Get is meant to receive.
        /// </summary>
        public static string My_squad_report_will_detail_what_i_believe_is_my_b_2 => Get("My squad report will detail what i believe is my best starting team in my preferred formation You will see symbols by certain players which are explained below and sometimes gaps where players for certain positions are required");

        /// <summary>
        /// "NO THANKS" precedes "NOT SURE" because after "NO" the space sorts below "T".
        /// </summary>
        public static string NO_THANKS => Get("NO THANKS");

        public static string NOT_SURE => Get("NOT SURE");
    }
}
