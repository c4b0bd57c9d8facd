/*
 * Exposes localization terms, with keys running from E_TVMoney through Information, as static
 * read-only string properties of the partial ScriptLocalization class. Each getter passes one
 * fixed key string to the class's Get method and returns whatever Get gives back, so the displayed
 * text lives in the term data that Get reads, not in these members. Nothing is stored here: every
 * read runs a fresh lookup, and no property depends on another or on call order. Callers name a
 * term through a property, so a misspelled property name fails to compile, while a misspelled key
 * string only shows up when Get runs.
 */
namespace I2.Loc;

public static partial class ScriptLocalization
{
    /// <summary>
    /// When a key is already a valid C# identifier, the property name copies it exactly. Changing
    /// the string literal changes which term is fetched without touching any caller. Renaming the
    /// property breaks its callers but leaves the lookup unchanged.
    /// </summary>
    public static string E_TVMoney => Get("E_TVMoney");

    public static string E_TVMoneyAward => Get("E_TVMoneyAward");

    public static string E_TerminateContractAgreed => Get("E_TerminateContractAgreed");

    /// <summary>
    /// Refusal1, Refusal2 and Refusal3 are three independent keys, not one term with an index. Code
    /// that picks a variant by number has to map that number to the matching property itself,
    /// because this class offers no indexed access.
    /// </summary>
    public static string E_TerminateContractBoardRefusal1 => Get("E_TerminateContractBoardRefusal1");

    public static string E_TerminateContractBoardRefusal2 => Get("E_TerminateContractBoardRefusal2");

    public static string E_TerminateContractBoardRefusal3 => Get("E_TerminateContractBoardRefusal3");

    public static string E_Topscores => Get("E_Topscores");

    /// <summary>
    /// The identifier and the key literal are written separately. Editing one of them, even to
    /// respell it, does not update the other, and Get only ever sees the literal.
    /// </summary>
    public static string E_TransferAgreePayement => Get("E_TransferAgreePayement");

    public static string E_TransferBlocked => Get("E_TransferBlocked");

    public static string E_TransferCancelled => Get("E_TransferCancelled");

    public static string E_TransferCompleted => Get("E_TransferCompleted");

    public static string E_TransferCompletedBoard => Get("E_TransferCompletedBoard");

    public static string E_TransferListAccepted => Get("E_TransferListAccepted");

    public static string E_TransferListBlocked => Get("E_TransferListBlocked");

    public static string E_TransferListRemoval => Get("E_TransferListRemoval");

    public static string E_TransferOfferAccepted => Get("E_TransferOfferAccepted");

    /// <summary>
    /// This is another numbered trio, Received1 to Received3, each fetched separately. Adding a
    /// fourth variant needs both a new term key and a new property here.
    /// </summary>
    public static string E_TransferOfferReceived1 => Get("E_TransferOfferReceived1");

    public static string E_TransferOfferReceived2 => Get("E_TransferOfferReceived2");

    public static string E_TransferOfferReceived3 => Get("E_TransferOfferReceived3");

    public static string E_TransferOfferWithdrawn => Get("E_TransferOfferWithdrawn");

    public static string E_TransferWindowClosed => Get("E_TransferWindowClosed");

    public static string E_TransferWindowClosing => Get("E_TransferWindowClosing");

    /// <summary>
    /// Summer and Winter are separate keys. Nothing in this class chooses between them, so the
    /// caller must decide which season's text to request.
    /// </summary>
    public static string E_TransferWindowOpenSummer => Get("E_TransferWindowOpenSummer");

    public static string E_TransferWindowOpenWinter => Get("E_TransferWindowOpenWinter");

    public static string E_UnexpectedCosts => Get("E_UnexpectedCosts");

    public static string E_UpgradeAcademyCompleted => Get("E_UpgradeAcademyCompleted");

    public static string E_UpgradeAcademyConfirmed => Get("E_UpgradeAcademyConfirmed");

    public static string E_UpgradeFacilitiesCompleted => Get("E_UpgradeFacilitiesCompleted");

    public static string E_UpgradeFacilitiesConfirmed => Get("E_UpgradeFacilitiesConfirmed");

    public static string E_UpgradeSeatingCompleted => Get("E_UpgradeSeatingCompleted");

    public static string E_UpgradeSeatingConfirmed => Get("E_UpgradeSeatingConfirmed");

    public static string E_UpgradeStadiumCompleted => Get("E_UpgradeStadiumCompleted");

    public static string E_UpgradeStadiumConfirmed => Get("E_UpgradeStadiumConfirmed");

    public static string E_UpgradeTimescales => Get("E_UpgradeTimescales");

    public static string E_UpgradeTrainingGCompleted => Get("E_UpgradeTrainingGCompleted");

    public static string E_UpgradeTrainingGConfirmed => Get("E_UpgradeTrainingGConfirmed");

    public static string E_WageBudgetIncreaseRequest => Get("E_WageBudgetIncreaseRequest");

    public static string E_WeeklyFinance => Get("E_WeeklyFinance");

    public static string E_YouSackManagerBoardHappy => Get("E_YouSackManagerBoardHappy");

    public static string E_YouSackManagerBoardNotHappy => Get("E_YouSackManagerBoardNotHappy");

    public static string E_YourTransferBlocked => Get("E_YourTransferBlocked");

    public static string E_YourTransferCompleted => Get("E_YourTransferCompleted");

    public static string E_YourTransferFailed => Get("E_YourTransferFailed");

    public static string E_YourTransferOfferAccepted => Get("E_YourTransferOfferAccepted");

    public static string E_YouthPlayerPromoted => Get("E_YouthPlayerPromoted");

    public static string E_YouthPlayerReleased => Get("E_YouthPlayerReleased");

    /// <summary>
    /// The digits are part of the key string and nothing more. No argument reaches Get, so this
    /// getter cannot produce text for any other coin amount; a different figure would need its own
    /// key.
    /// </summary>
    public static string Earn_500_coins_by_watching_a_short_advert => Get("Earn 500 coins by watching a short advert");

    public static string Earn_Coins => Get("Earn Coins");

    /// <summary>
    /// A key that contains spaces becomes an identifier by turning each space into an underscore.
    /// For example, "East Timorese" becomes East_Timorese, while the lookup still uses the spaced
    /// original.
    /// </summary>
    public static string East_Timorese => Get("East Timorese");

    public static string Easygoing => Get("Easygoing");

    public static string Ecuadorean => Get("Ecuadorean");

    public static string EditSquad => Get("EditSquad");

    public static string EditTeams => Get("EditTeams");

    public static string EditTeamsBtn => Get("EditTeamsBtn");

    public static string Editor => Get("Editor");

    public static string Egyptian => Get("Egyptian");

    public static string Emirian => Get("Emirian");

    public static string End_Call => Get("End Call");

    public static string End_Of_Half => Get("End Of Half");

    public static string End_of_Season => Get("End of Season");

    public static string EndSeasonContractDismiss => Get("EndSeasonContractDismiss");

    public static string EndSeasonContractNewDeal => Get("EndSeasonContractNewDeal");

    /// <summary>
    /// The unsuffixed EndSeasonContractNewDeal and this 2Year form are distinct keys. Neither
    /// stands in for the other, so removing one leaves callers of the other unaffected.
    /// </summary>
    public static string EndSeasonContractNewDeal2Year => Get("EndSeasonContractNewDeal2Year");

    public static string EndSeasonContractNoDeal => Get("EndSeasonContractNoDeal");

    public static string EndSeasonExpireDismiss => Get("EndSeasonExpireDismiss");

    public static string EndSeasonExpireNewDeal1Year => Get("EndSeasonExpireNewDeal1Year");

    public static string EndSeasonExpireNewDeal2Year => Get("EndSeasonExpireNewDeal2Year");

    /// <summary>
    /// Finance1 through Finance4 are four separate lookups, and ordering them is up to the caller.
    /// </summary>
    public static string EndSeasonReviewFinance1 => Get("EndSeasonReviewFinance1");

    public static string EndSeasonReviewFinance2 => Get("EndSeasonReviewFinance2");

    public static string EndSeasonReviewFinance3 => Get("EndSeasonReviewFinance3");

    public static string EndSeasonReviewFinance4 => Get("EndSeasonReviewFinance4");

    public static string EndSeasonReviewIntro => Get("EndSeasonReviewIntro");

    /// <summary>
    /// Target1 to Target3 follow the same numbered pattern, with one independent key per number.
    /// </summary>
    public static string EndSeasonReviewTarget1 => Get("EndSeasonReviewTarget1");

    public static string EndSeasonReviewTarget2 => Get("EndSeasonReviewTarget2");

    public static string EndSeasonReviewTarget3 => Get("EndSeasonReviewTarget3");

    public static string England => Get("England");

    public static string English => Get("English");

    public static string EnrolCommercialManager => Get("EnrolCommercialManager");

    public static string EnrolPhysio => Get("EnrolPhysio");

    public static string EnrolStaff => Get("EnrolStaff");

    public static string Enter_Club_Name => Get("Enter Club Name");

    public static string Enter_Details => Get("Enter Details");

    public static string Enter_Ground_Name => Get("Enter Ground Name");

    public static string Enter_Name => Get("Enter Name");

    public static string Enter_Nationality => Get("Enter Nationality");

    public static string Enter_Your_Name => Get("Enter Your Name");

    public static string Equatoguinean => Get("Equatoguinean");

    public static string Equatorial_Guinean => Get("Equatorial Guinean");

    public static string Eritrean => Get("Eritrean");

    public static string Erratic => Get("Erratic");

    /// <summary>
    /// The key "Est  Value" contains two spaces, so it becomes two underscores in Est__Value. It is
    /// a different string from "Est Value" below, so Get treats the two as unrelated terms that may
    /// hold different text.
    /// </summary>
    public static string Est__Value => Get("Est  Value");

    public static string Est_Fan_Base => Get("Est Fan Base");

    public static string Est_Value => Get("Est Value");

    public static string EstablishedPlayers => Get("EstablishedPlayers");

    public static string EstablishedPlayersOlder => Get("EstablishedPlayersOlder");

    public static string Estimated_Annual_Commercial_Revenue => Get("Estimated Annual Commercial Revenue");

    public static string EstimatedNewRevPerHeadAmount => Get("EstimatedNewRevPerHeadAmount");

    public static string Estonian => Get("Estonian");

    public static string Ethiopian => Get("Ethiopian");

    public static string Excellent => Get("Excellent");

    public static string Exitwarning => Get("Exitwarning");

    public static string Exp => Get("Exp");

    public static string Expectant => Get("Expectant");

    public static string Expectations => Get("Expectations");

    public static string Expected_Return => Get("Expected Return");

    public static string Expedite => Get("Expedite");

    public static string ExpediteRequest => Get("ExpediteRequest");

    public static string ExpeditingDevelopmentSpeedUp => Get("ExpeditingDevelopmentSpeedUp");

    public static string Experience => Get("Experience");

    public static string Expired => Get("Expired");

    public static string Expires => Get("Expires");

    public static string ExpiryShort => Get("ExpiryShort");

    /// <summary>
    /// The property name and the key are identical here. The same rule holds for the other short
    /// upper-case members further down, such as FT, GA, GD, GF and GK.
    /// </summary>
    public static string F => Get("F");

    public static string FBFullBacks => Get("FBFullBacks");

    /// <summary>
    /// C# identifiers are case-sensitive, so FOR and For can both exist. They look up the separate
    /// keys "FOR" and "For", and one never falls back to the other within this class.
    /// </summary>
    public static string FOR => Get("FOR");

    /// <summary>
    /// Upper-case keys with spaces are converted the same way as any other key, so "FREE COINS"
    /// becomes FREE_COINS.
    /// </summary>
    public static string FREE_COINS => Get("FREE COINS");

    public static string FT => Get("FT");

    public static string Facilities => Get("Facilities");

    public static string FacilitiesAtStadiumRatedAs => Get("FacilitiesAtStadiumRatedAs");

    public static string Fan_Confidence => Get("Fan Confidence");

    public static string FanBoostRequest => Get("FanBoostRequest");

    public static string Fans_Confidence => Get("Fans Confidence");

    public static string FeeAgreed => Get("FeeAgreed");

    public static string Fijian => Get("Fijian");

    public static string Filipino => Get("Filipino");

    public static string Filter_List => Get("Filter List");

    public static string Final => Get("Final");

    public static string FinalOffer => Get("FinalOffer");

    public static string Finances => Get("Finances");

    public static string Financial_Budgets => Get("Financial Budgets");

    public static string Financial_Health => Get("Financial Health");

    public static string Financial_Snapshot => Get("Financial Snapshot");

    public static string FindOutMore => Get("FindOutMore");

    public static string FinePlayer => Get("FinePlayer");

    public static string Finish_Avatar => Get("Finish Avatar");

    public static string Finish_all_existing_scout_searches_by_next_day => Get("Finish all existing scout searches by next day");

    public static string Finishing => Get("Finishing");

    public static string Finnish => Get("Finnish");

    public static string FireBeforeHire => Get("FireBeforeHire");

    public static string First_Name => Get("First Name");

    public static string First_String => Get("First String");

    public static string Fixtures_And_Results => Get("Fixtures And Results");

    public static string Fixtures_Results => Get("Fixtures Results");

    public static string Flexible => Get("Flexible");

    public static string Follow_Club_Soccer_Director_on_Twitter => Get("Follow Club Soccer Director on Twitter");

    public static string Follow_Us => Get("Follow Us");

    public static string Football_Staff_Wages => Get("Football Staff Wages");

    /// <summary>
    /// This member differs from FOR above only by case and fetches its own key. ForHeader is a
    /// third, unrelated key.
    /// </summary>
    public static string For => Get("For");

    public static string ForHeader => Get("ForHeader");

    public static string Formation => Get("Formation");

    public static string Fouls => Get("Fouls");

    public static string FracturedAnkle => Get("FracturedAnkle");

    public static string FracturedMetatarsal => Get("FracturedMetatarsal");

    public static string France => Get("France");

    public static string FreeAgent => Get("FreeAgent");

    public static string FreeAgents => Get("FreeAgents");

    public static string FreeKickShort => Get("FreeKickShort");

    public static string French => Get("French");

    public static string Friday => Get("Friday");

    public static string Friendly => Get("Friendly");

    public static string From => Get("From");

    public static string FullBackShort => Get("FullBackShort");

    public static string FullyUpgraded => Get("FullyUpgraded");

    /// <summary>
    /// The two spaces in this key's text give the double underscore. The single-spaced key on the
    /// next line is a separate term, so the two may return different text.
    /// </summary>
    public static string Funds_Spent__transfers_development => Get("Funds Spent  transfers development");

    public static string Funds_Spent_transfers_development => Get("Funds Spent transfers development");

    public static string FundsAvailableAmount => Get("FundsAvailableAmount");

    public static string G_Sharp => Get("G Sharp");

    public static string GA => Get("GA");

    public static string GD => Get("GD");

    public static string GET_FREE_COINS_TAP_HERE => Get("GET FREE COINS TAP HERE");

    public static string GF => Get("GF");

    public static string GK => Get("GK");

    /// <summary>
    /// Three spaces become three underscores here. Together with GK_Goalkeepers and GKGoalkeepers,
    /// there are three distinct keys that differ only in spacing.
    /// </summary>
    public static string GK___Goalkeepers => Get("GK   Goalkeepers");

    public static string GK_Goalkeepers => Get("GK Goalkeepers");

    public static string GKGoalkeepers => Get("GKGoalkeepers");

    public static string Gabonese => Get("Gabonese");

    public static string Gambian => Get("Gambian");

    public static string Game_Language => Get("Game Language");

    public static string Game_Overview => Get("Game Overview");

    /// <summary>
    /// Identifiers are cut to 50 characters, while the key keeps the full sentence. Counting
    /// Game(4), then the underscores and words up to next(49), plus the final underscore, gives
    /// exactly 50. That is why the name ends in "next_" while Get receives the whole text.
    /// </summary>
    public static string Game_preperation_and_team_shape_work_for_the_next_ => Get("Game preperation and team shape work for the next game");

    public static string GameSaved => Get("GameSaved");

    public static string GameSpeedFast => Get("GameSpeedFast");

    public static string GameSpeedNormal => Get("GameSpeedNormal");

    public static string GameSpeedSlow => Get("GameSpeedSlow");

    public static string GameSpeedUltra => Get("GameSpeedUltra");

    public static string GashedHead => Get("GashedHead");

    public static string GashedKnee => Get("GashedKnee");

    public static string Gate_Receipts => Get("Gate Receipts");

    public static string Georgian => Get("Georgian");

    public static string German => Get("German");

    public static string Germany => Get("Germany");

    public static string Get_Coins => Get("Get Coins");

    public static string Get_Investment => Get("Get Investment");

    public static string Get_Potential_Report => Get("Get Potential Report");

    /// <summary>
    /// The same 50-character cut applies here. Get_better_jobs_and_attract_better_staff_and_ is 45
    /// characters, and "playe" brings it to 50, so the name stops mid-word while the key stays
    /// whole.
    /// </summary>
    public static string Get_better_jobs_and_attract_better_staff_and_playe => Get("Get better jobs and attract better staff and players");

    public static string Ghanaian => Get("Ghanaian");

    public static string Gibraltarian => Get("Gibraltarian");

    public static string Global_Investment => Get("Global Investment");

    public static string GlobalLocalInvestment => Get("GlobalLocalInvestment");

    public static string Goal => Get("Goal");

    public static string GoalkeeperShort => Get("GoalkeeperShort");

    public static string Goalkeepers => Get("Goalkeepers");

    public static string Goals => Get("Goals");

    public static string Goalscorers => Get("Goalscorers");

    /// <summary>
    /// Grade 1 keys keep a space ("Grade1Ankle Sprain"), while Grade 2 keys have none
    /// ("Grade2AnkleSprain"). Swapping the digit in one key string therefore does not produce the
    /// other grade's key, so use each property directly.
    /// </summary>
    public static string Grade1Ankle_Sprain => Get("Grade1Ankle Sprain");

    public static string Grade1Calf_Strain => Get("Grade1Calf Strain");

    public static string Grade1Hamstring_Strain => Get("Grade1Hamstring Strain");

    public static string Grade1Thigh_Strain => Get("Grade1Thigh Strain");

    public static string Grade2AnkleSprain => Get("Grade2AnkleSprain");

    public static string Grade2CalfStrain => Get("Grade2CalfStrain");

    public static string Grade2HamstringStrain => Get("Grade2HamstringStrain");

    public static string Grade2ThighStrain => Get("Grade2ThighStrain");

    public static string Grade3Ankle_Sprain => Get("Grade3Ankle Sprain");

    public static string Grade3CalfStrain => Get("Grade3CalfStrain");

    public static string Grade3Hamstring_Strain => Get("Grade3Hamstring Strain");

    public static string Grade3Thigh_Strain => Get("Grade3Thigh Strain");

    public static string GrantPermission => Get("GrantPermission");

    public static string GreatOfferAgreed => Get("GreatOfferAgreed");

    public static string Greek => Get("Greek");

    public static string Grenadian => Get("Grenadian");

    public static string GroinStrain => Get("GroinStrain");

    /// <summary>
    /// There are eight separate keys, Group A through Group H, one per letter. There is no generic
    /// group lookup, so another group would need its own member.
    /// </summary>
    public static string Group_A => Get("Group A");

    public static string Group_B => Get("Group B");

    public static string Group_C => Get("Group C");

    public static string Group_D => Get("Group D");

    public static string Group_E => Get("Group E");

    public static string Group_F => Get("Group F");

    public static string Group_G => Get("Group G");

    public static string Group_H => Get("Group H");

    public static string GroupStageRoundNumber => Get("GroupStageRoundNumber");

    public static string Guadeloupe => Get("Guadeloupe");

    public static string Guam => Get("Guam");

    public static string Guaranteed_Annual_Revenues => Get("Guaranteed Annual Revenues");

    public static string Guatemalan => Get("Guatemalan");

    /// <summary>
    /// A hyphen in a key also becomes an underscore, so "Guinea-Bissauan" yields Guinea_Bissauan.
    /// </summary>
    public static string Guinea_Bissauan => Get("Guinea-Bissauan");

    public static string Guinean => Get("Guinean");

    /// <summary>
    /// Each character that cannot appear in an identifier is replaced by its own underscore. In
    /// "Guinean (Bissau)", the space, the opening parenthesis and the closing parenthesis give
    /// Guinean, then two underscores, then Bissau and a trailing underscore.
    /// </summary>
    public static string Guinean__Bissau_ => Get("Guinean (Bissau)");

    public static string Guyanese => Get("Guyanese");

    public static string HEAD_SCOUT_REPORT => Get("HEAD SCOUT REPORT");

    public static string HINTS_AND_TIPS => Get("HINTS AND TIPS");

    public static string Haitian => Get("Haitian");

    public static string Half_Time => Get("Half Time");

    public static string Handling => Get("Handling");

    public static string Happy => Get("Happy");

    public static string HasAdoptedStyleRequested => Get("HasAdoptedStyleRequested");

    public static string Head_Coach => Get("Head Coach");

    public static string Head_Scout => Get("Head Scout");

    public static string HealthGood => Get("HealthGood");

    public static string HealthOkay => Get("HealthOkay");

    public static string HealthVeryPoor => Get("HealthVeryPoor");

    public static string HealthVerygood => Get("HealthVerygood");

    public static string HealthWeak => Get("HealthWeak");

    /// <summary>
    /// The three spaces in "Help   Support" become three underscores. Help_Support on the next line
    /// looks up the single-spaced key, which is a different string.
    /// </summary>
    public static string Help___Support => Get("Help   Support");

    public static string Help_Support => Get("Help Support");

    public static string Hernia => Get("Hernia");

    public static string Herzegovinian => Get("Herzegovinian");

    public static string High_Pressing => Get("High Pressing");

    public static string High_intensity_session_or_midweek_game => Get("High intensity session or midweek game");

    public static string HighToLow => Get("HighToLow");

    /// <summary>
    /// Both this name and the next are cut at 50 characters. The extra space here adds an
    /// underscore early on, so this name ends at "the", while the next one reaches "the_". The two
    /// keys differ only by that space.
    /// </summary>
    public static string Hint__The_better_rated_your_commercial_manager_the => Get("Hint  The better rated your commercial manager the greater commercial revenue you will generate");

    public static string Hint_The_better_rated_your_commercial_manager_the_ => Get("Hint The better rated your commercial manager the greater commercial revenue you will generate");

    public static string Hints => Get("Hints");

    public static string Hints___Tips => Get("Hints   Tips");

    public static string Hints_Tips => Get("Hints Tips");

    /// <summary>
    /// The members sort as text, so Hints10 to Hints19 sit between Hints1 and Hints2. This order
    /// only affects layout. Each HintsN is an independent key, and code that builds the key from a
    /// number would need to call Get with the composed string instead of these properties.
    /// </summary>
    public static string Hints1 => Get("Hints1");

    public static string Hints10 => Get("Hints10");

    public static string Hints11 => Get("Hints11");

    public static string Hints12 => Get("Hints12");

    public static string Hints13 => Get("Hints13");

    public static string Hints14 => Get("Hints14");

    public static string Hints15 => Get("Hints15");

    public static string Hints16 => Get("Hints16");

    public static string Hints17 => Get("Hints17");

    public static string Hints18 => Get("Hints18");

    public static string Hints19 => Get("Hints19");

    public static string Hints2 => Get("Hints2");

    public static string Hints20 => Get("Hints20");

    public static string Hints21 => Get("Hints21");

    public static string Hints22 => Get("Hints22");

    public static string Hints23 => Get("Hints23");

    public static string Hints24 => Get("Hints24");

    public static string Hints25 => Get("Hints25");

    public static string Hints3 => Get("Hints3");

    public static string Hints4 => Get("Hints4");

    public static string Hints5 => Get("Hints5");

    public static string Hints6 => Get("Hints6");

    public static string Hints7 => Get("Hints7");

    public static string Hints8 => Get("Hints8");

    public static string Hints9 => Get("Hints9");

    public static string Hire_Staff => Get("Hire Staff");

    public static string Home => Get("Home");

    public static string Honduran => Get("Honduran");

    public static string Hungarian => Get("Hungarian");

    /// <summary>
    /// This key has a double space after "a", which becomes a double underscore. The 50-character
    /// cut then ends the name at "top", while the single-spaced version below ends at "top_".
    /// </summary>
    public static string I_have_been_a__Director_of_Football_at_several_top => Get("I have been a  Director of Football at several top clubs and let me tell you it can be a tough job  I will give you some advice to help you in your career");

    public static string I_have_been_a_Director_of_Football_at_several_top_ => Get("I have been a Director of Football at several top clubs and let me tell you it can be a tough job I will give you some advice to help you in your career");

    public static string I_have_identified_a_player_that_I_would_like_bring => Get("I have identified a player that I would like bring to the club");

    /// <summary>
    /// The hyphen in "I-Kiribati" is replaced by an underscore, just as in Guinea_Bissauan.
    /// </summary>
    public static string I_Kiribati => Get("I-Kiribati");

    /// <summary>
    /// The IAP button terms pair a number with a Title or Desc suffix. Each combination is its own
    /// key, so the caller must request the title and the description of a button separately.
    /// </summary>
    public static string IAPCoinBtn1Desc => Get("IAPCoinBtn1Desc");

    public static string IAPCoinBtn1Title => Get("IAPCoinBtn1Title");

    public static string IAPCoinBtn2Desc => Get("IAPCoinBtn2Desc");

    public static string IAPCoinBtn2Title => Get("IAPCoinBtn2Title");

    public static string IAPCoinBtn3Title => Get("IAPCoinBtn3Title");

    public static string IAPCoinBtn4Title => Get("IAPCoinBtn4Title");

    public static string IAPCoinBtn5Title => Get("IAPCoinBtn5Title");

    public static string IGet_better_jobs_and_attract_better_staff_and_play => Get("IGet better jobs and attract better staff and players");

    /// <summary>
    /// The name and key are both "IN", with no conversion involved.
    /// </summary>
    public static string IN => Get("IN");

    public static string INCREASE_COACHING_LEVEL => Get("INCREASE COACHING LEVEL");

    public static string INCREASE_WAGE_AND_AVAILABLE_FUNDS => Get("INCREASE WAGE AND AVAILABLE FUNDS");

    public static string INCREASE_WAGE_BUDGET => Get("INCREASE WAGE BUDGET");

    /// <summary>
    /// The key text already uses underscores, so the name copies it unchanged.
    /// INCREASE_WAGE_BUDGET, by contrast, comes from a spaced key. The two look alike as
    /// identifiers, so only the string literal shows which form Get receives.
    /// </summary>
    public static string INCREASE_COMMERCIAL_LEVEL => Get("INCREASE_COMMERCIAL_LEVEL");

    public static string INCREASE_PHYSIO_LEVEL => Get("INCREASE_PHYSIO_LEVEL");

    public static string INJURED_PLAYER_REPORT => Get("INJURED PLAYER REPORT");

    public static string INVITE_FRIENDS => Get("INVITE FRIENDS");

    public static string Icelander => Get("Icelander");

    public static string Icelandic => Get("Icelandic");

    public static string Impatient => Get("Impatient");

    public static string Important_Star_Player => Get("Important Star Player");

    public static string ImpressedWithManager => Get("ImpressedWithManager");

    public static string ImproveOffer => Get("ImproveOffer");

    public static string In_Pos_Mentality => Get("In Pos Mentality");

    public static string In_Possession => Get("In Possession");

    public static string Inadequate => Get("Inadequate");

    public static string Inbox => Get("Inbox");

    public static string Income => Get("Income");

    public static string Increase_Fanbase => Get("Increase Fanbase");

    public static string Increase_Funds => Get("Increase Funds");

    /// <summary>
    /// Another 50-character cut: Increase through "your_" reaches 46 characters, and "faci" fills
    /// the last four.
    /// </summary>
    public static string Increase_matchday_revenues_by_increasing_your_faci => Get("Increase matchday revenues by increasing your facilities level");

    public static string IncreaseCapcity => Get("IncreaseCapcity");

    public static string IncreaseFunds => Get("IncreaseFunds");

    /// <summary>
    /// The 10 and the 5 in these two names come from two separate keys. Neither property can return
    /// text for another amount, because no value is passed to Get.
    /// </summary>
    public static string Increases_All_Stats_By_10 => Get("Increases All Stats By 10");

    public static string Increases_All_Stats_By_5 => Get("Increases All Stats By 5");

    public static string Indian => Get("Indian");

    public static string Indonesian => Get("Indonesian");

    /// <summary>
    /// As with every member here, the expression-bodied getter holds no state. Each read calls
    /// Get("Information") again, so a caller that needs the same text across reads should keep its
    /// own copy.
    /// </summary>
    public static string Information => Get("Information");
}
