/*
 * Gives the game's code one read-only property per translation term, so callers write a property
 * name instead of a raw string key. Every property passes its fixed key to the one-argument Get,
 * which asks LocalizationManager.GetTermTranslation for the text in the current language. The
 * right-to-left flag comes from LocalizationManager.IsRight2Left at the moment of the call. The
 * other Get overloads let a caller choose the right-to-left handling, the line length and the
 * number treatment directly. Nothing is stored here, so each property read is a fresh lookup, and
 * text read after a language switch comes from the new language.
 */
namespace I2.Loc
{
    public static partial class ScriptLocalization
    {
        /// <summary>
        /// All properties in this class come through this overload. It reads IsRight2Left at call
        /// time, so the flag follows the language that is current at that moment. Line length 0 and
        /// ignoreNumbers false are fixed here. For example, Get("Back") under a right-to-left
        /// language makes the same call as Get("Back", true, 0, false).
        /// </summary>
        static public string Get(string Term)
        {
            return LocalizationManager.GetTermTranslation(Term, LocalizationManager.IsRight2Left, 0, false);
        }

        /// <summary>
        /// Lets the caller decide the right-to-left flag instead of taking it from the current
        /// language. Passing true forces the flag on even for a left-to-right language, and passing
        /// false forces it off. Line length and number handling stay at 0 and false, the same
        /// values the one-argument overload sends.
        /// </summary>
        static public string Get(string Term, bool FixForRTL)
        {
            return LocalizationManager.GetTermTranslation(Term, FixForRTL, 0, false);
        }

        /// <summary>
        /// The caller's line length is passed through without any check. The two shorter overloads
        /// always send 0 in this position, so giving 0 here reproduces them.
        /// </summary>
        static public string Get(string Term, bool FixForRTL, int maxLineLengthForRTL)
        {
            return LocalizationManager.GetTermTranslation(Term, FixForRTL, maxLineLengthForRTL, false);
        }

        /// <summary>
        /// Each overload calls GetTermTranslation itself rather than forwarding to this one.
        /// Changing a default such as the line length therefore means editing every overload that
        /// supplies it, not just one.
        /// </summary>
        static public string Get(string Term, bool FixForRTL, int maxLineLengthForRTL, bool ignoreNumbers)
        {
            return LocalizationManager.GetTermTranslation(Term, FixForRTL, maxLineLengthForRTL, ignoreNumbers);
        }

        /// <summary>
        /// A term key that starts with a digit gets a leading underscore in the property name,
        /// because a C# identifier cannot begin with a digit. The key keeps the digit, so _1Year
        /// looks up "1Year" and _2Year looks up "2Year".
        /// </summary>
        static public string _1Year { get { return Get("1Year"); } }
        /// <summary>
        /// "1st Team Manager" here and "1stteammanager" two lines down are different keys with
        /// their own properties. Each one returns only the translation stored under its exact
        /// string.
        /// </summary>
        static public string _1st_Team_Manager { get { return Get("1st Team Manager"); } }
        static public string _1st_Team_Squad { get { return Get("1st Team Squad"); } }
        static public string _1stteammanager { get { return Get("1stteammanager"); } }
        static public string _2Year { get { return Get("2Year"); } }
        /// <summary>
        /// Spaces in a key become underscores in the property name, while the key itself keeps its
        /// spaces. The digit rule applies as well, so this name starts with an underscore before
        /// the 8.
        /// </summary>
        static public string _8_PAGES_OF_THE_LATEST_FOOTBALL_NEWS { get { return Get("8 PAGES OF THE LATEST FOOTBALL NEWS"); } }
        static public string A { get { return Get("A"); } }
        /// <summary>
        /// Upper-case keys are distinct from mixed-case keys with the same words. ACCEPT_JOB reads
        /// "ACCEPT JOB" and Accept_Job below reads "Accept Job", and the two are separate lookups.
        /// </summary>
        static public string ACADEMY_MANAGERS_REPORT { get { return Get("ACADEMY MANAGERS REPORT"); } }
        static public string ACCEPT_JOB { get { return Get("ACCEPT JOB"); } }
        static public string ACTION_AREAS { get { return Get("ACTION AREAS"); } }
        static public string AGREE { get { return Get("AGREE"); } }
        /// <summary>
        /// A whole sentence can serve as its own key, so the stored term must carry exactly this
        /// wording. If the English text is reworded in the translation source without the same edit
        /// here, this lookup no longer finds it.
        /// </summary>
        static public string Above_is_my_strongest_11_in_my_preferred_formation { get { return Get("Above is my strongest 11 in my preferred formation"); } }
        static public string Academy { get { return Get("Academy"); } }
        static public string Academy_Costs { get { return Get("Academy Costs"); } }
        /// <summary>
        /// This key and the one on the next line differ by one letter, so they are two independent
        /// lookups. A caller gets whichever translation is stored under the spelling its property
        /// uses.
        /// </summary>
        static public string Academy_Facilites { get { return Get("Academy Facilites"); } }
        static public string Academy_Facilities { get { return Get("Academy Facilities"); } }
        static public string Academy_Manager { get { return Get("Academy Manager"); } }
        static public string AcademyFacilitiesPoor { get { return Get("AcademyFacilitiesPoor"); } }
        static public string AcademyLevel { get { return Get("AcademyLevel"); } }
        static public string AcademyManager { get { return Get("AcademyManager"); } }
        static public string AcademyManagerRecommend { get { return Get("AcademyManagerRecommend"); } }
        static public string AcademyManagerRemind { get { return Get("AcademyManagerRemind"); } }
        static public string Accept { get { return Get("Accept"); } }
        static public string Accept_Job { get { return Get("Accept Job"); } }
        static public string Achievements { get { return Get("Achievements"); } }
        /// <summary>
        /// Injury keys such as this one have no spaces, so the property name and the key string are
        /// identical.
        /// </summary>
        static public string AchillesTendonitis { get { return Get("AchillesTendonitis"); } }
        static public string Acquire_coins_to_spend_on_upgrades { get { return Get("Acquire coins to spend on upgrades"); } }
        static public string Active_Searches { get { return Get("Active Searches"); } }
        static public string Adequate { get { return Get("Adequate"); } }
        static public string Advance { get { return Get("Advance"); } }
        static public string Advancing { get { return Get("Advancing"); } }
        static public string Afghan { get { return Get("Afghan"); } }
        static public string Age { get { return Get("Age"); } }
        static public string Aged { get { return Get("Aged"); } }
        static public string Agent { get { return Get("Agent"); } }
        static public string AgentRejected { get { return Get("AgentRejected"); } }
        static public string AgentWageDemand { get { return Get("AgentWageDemand"); } }
        /// <summary>
        /// The key is used literally, including the separated final word. Only the stored term with
        /// this exact spacing is returned.
        /// </summary>
        static public string Agents_Fee_s { get { return Get("Agents Fee s"); } }
        static public string AgreeToProceed { get { return Get("AgreeToProceed"); } }
        static public string Albanian { get { return Get("Albanian"); } }
        static public string Algerian { get { return Get("Algerian"); } }
        static public string All { get { return Get("All"); } }
        static public string Allcomps { get { return Get("Allcomps"); } }
        /// <summary>
        /// Long keys without spaces map one-to-one onto the property name. Nothing is shortened or
        /// rewritten between the two.
        /// </summary>
        static public string AlreadySearchingForPlayersChangeCriteria { get { return Get("AlreadySearchingForPlayersChangeCriteria"); } }
        static public string American { get { return Get("American"); } }
        static public string Andorran { get { return Get("Andorran"); } }
        static public string Angolan { get { return Get("Angolan"); } }
        static public string Annual_Revenue { get { return Get("Annual Revenue"); } }
        static public string Annual_Sponsorship { get { return Get("Annual Sponsorship"); } }
        static public string Annual_Sponsorship_Revenue { get { return Get("Annual Sponsorship Revenue"); } }
        static public string Annual_TV_Money { get { return Get("Annual TV Money"); } }
        static public string AnteriorCruciateLigamentTear { get { return Get("AnteriorCruciateLigamentTear"); } }
        static public string Antiguan { get { return Get("Antiguan"); } }
        static public string Antiguans { get { return Get("Antiguans"); } }
        static public string Any { get { return Get("Any"); } }
        static public string Apply { get { return Get("Apply"); } }
        /// <summary>
        /// The key holds a {0} placeholder that this accessor does not fill; the raw text is
        /// returned as stored. A caller would call
        /// string.Format(ScriptLocalization.Approx__0__months, 6), which works as long as the
        /// stored translation keeps the {0}. In the property name, the space plus brace on each
        /// side of 0 turns into two underscores.
        /// </summary>
        static public string Approx__0__months { get { return Get("Approx {0} months"); } }
        static public string Approx__0__weeks { get { return Get("Approx {0} weeks"); } }
        static public string Argentina { get { return Get("Argentina"); } }
        static public string Argentinean { get { return Get("Argentinean"); } }
        static public string Arial { get { return Get("Arial"); } }
        static public string Armenian { get { return Get("Armenian"); } }
        /// <summary>
        /// This key and the next one differ only by a double space before "The redder". Both names
        /// are cut short at the same point and end in _1 and _2 to stay unique. Callers must pick
        /// the suffix whose key matches the stored term.
        /// </summary>
        static public string Arrows_next_to_players_mean_you_should_look_to_imp_1 { get { return Get("Arrows next to players mean you should look to improve this position  The redder the arrow the more this position needs improving"); } }
        static public string Arrows_next_to_players_mean_you_should_look_to_imp_2 { get { return Get("Arrows next to players mean you should look to improve this position The redder the arrow the more this position needs improving"); } }
        static public string Asking_Price { get { return Get("Asking Price"); } }
        static public string Assertive { get { return Get("Assertive"); } }
        static public string Assistant_Manager { get { return Get("Assistant Manager"); } }
        static public string Assists { get { return Get("Assists"); } }
        static public string Asst { get { return Get("Asst"); } }
        static public string Attack { get { return Get("Attack"); } }
        static public string Attackers { get { return Get("Attackers"); } }
        static public string Attacking { get { return Get("Attacking"); } }
        static public string Audio { get { return Get("Audio"); } }
        static public string Australian { get { return Get("Australian"); } }
        static public string Austrian { get { return Get("Austrian"); } }
        static public string Auto_Pick { get { return Get("Auto Pick"); } }
        static public string Available_Funds { get { return Get("Available Funds"); } }
        static public string Available_Jobs { get { return Get("Available Jobs"); } }
        /// <summary>
        /// The property takes no arguments. Any value the stored text expects to have filled in is
        /// left for the caller to add after reading it.
        /// </summary>
        static public string AvailableFundsAmount { get { return Get("AvailableFundsAmount"); } }
        static public string AvailableWages { get { return Get("AvailableWages"); } }
        static public string Average_Age { get { return Get("Average Age"); } }
        static public string Average_Gate_Receipts { get { return Get("Average Gate Receipts"); } }
        static public string Average_Gate_Receipts_Per_Game { get { return Get("Average Gate Receipts Per Game"); } }
        static public string Average_Matchday_Merchandise_Revenue { get { return Get("Average Matchday Merchandise Revenue"); } }
        static public string Average_Merchandise_Revenue_Per_Game { get { return Get("Average Merchandise Revenue Per Game"); } }
        static public string Average_Ticket_Price { get { return Get("Average Ticket Price"); } }
        static public string Average_Wage { get { return Get("Average Wage"); } }
        static public string Average_Weekly_Commercial_Revenue { get { return Get("Average Weekly Commercial Revenue"); } }
        static public string AveragePtsPerGame { get { return Get("AveragePtsPerGame"); } }
        static public string Avoidrelegation { get { return Get("Avoidrelegation"); } }
        static public string AwardCoachingBadge { get { return Get("AwardCoachingBadge"); } }
        static public string AwardCoachingBadgeType { get { return Get("AwardCoachingBadgeType"); } }
        static public string Azerbaijani { get { return Get("Azerbaijani"); } }
        /// <summary>
        /// "BACK" and "Back" two lines down are separate keys. Changing the letter case in either
        /// string selects a different term.
        /// </summary>
        static public string BACK { get { return Get("BACK"); } }
        static public string BUDGET_INCREASE_REQUEST { get { return Get("BUDGET INCREASE REQUEST"); } }
        static public string Back { get { return Get("Back"); } }
        static public string Back_To_List { get { return Get("Back To List"); } }
        static public string BackToInbox { get { return Get("BackToInbox"); } }
        static public string Bahamian { get { return Get("Bahamian"); } }
        static public string Bahraini { get { return Get("Bahraini"); } }
        static public string Balanced { get { return Get("Balanced"); } }
        static public string Bangladeshi { get { return Get("Bangladeshi"); } }
        static public string Bank_Balance { get { return Get("Bank Balance"); } }
        static public string Barbadian { get { return Get("Barbadian"); } }
        static public string Barbudans { get { return Get("Barbudans"); } }
        static public string Batswana { get { return Get("Batswana"); } }
        static public string BeginMatch { get { return Get("BeginMatch"); } }
        static public string Belarusian { get { return Get("Belarusian"); } }
        static public string Belgian { get { return Get("Belgian"); } }
        static public string Belizean { get { return Get("Belizean"); } }
        /// <summary>
        /// A sentence key that is too long for a convenient name keeps its full text as the key.
        /// The property name is simply cut off partway through the sentence, so the name alone does
        /// not show the whole key.
        /// </summary>
        static public string Below_is_our_standard_weekly_training_schedule_and { get { return Get("Below is our standard weekly training schedule and our training focus for the current week"); } }
        static public string Beninese { get { return Get("Beninese"); } }
        static public string Bermudian { get { return Get("Bermudian"); } }
        static public string Best_Value { get { return Get("Best Value"); } }
        static public string Better_scout_rating_needed_for_this_search { get { return Get("Better scout rating needed for this search"); } }
        static public string Bhutanese { get { return Get("Bhutanese"); } }
        static public string Billionaire_Investment { get { return Get("Billionaire Investment"); } }
        /// <summary>
        /// The spaced key "Billionaire Investment" on the previous line and this unspaced one are
        /// different terms, each with its own property.
        /// </summary>
        static public string BillionaireInvestment { get { return Get("BillionaireInvestment"); } }
        static public string Board_Confidence { get { return Get("Board Confidence"); } }
        static public string Board_Confidences { get { return Get("Board Confidences"); } }
        static public string Board_Style { get { return Get("Board Style"); } }
        /// <summary>
        /// The key is the full phrase with its spaces. The property name only mirrors it with
        /// underscores and has no bearing on the lookup.
        /// </summary>
        static public string Board_may_require_increased_targets { get { return Get("Board may require increased targets"); } }
        static public string Board_of_Directors { get { return Get("Board of Directors"); } }
        static public string BoardAllowPerOfTransferFee { get { return Get("BoardAllowPerOfTransferFee"); } }
        static public string BoardArea { get { return Get("BoardArea"); } }
        static public string BoardBlocksApprochSquadTooBig { get { return Get("BoardBlocksApprochSquadTooBig"); } }
        static public string BoardBudgetsSet { get { return Get("BoardBudgetsSet"); } }
        static public string BoardBuyCoins { get { return Get("BoardBuyCoins"); } }
        static public string BoardConcernedWithForm { get { return Get("BoardConcernedWithForm"); } }
        static public string BoardDelightedCupWin { get { return Get("BoardDelightedCupWin"); } }
        static public string BoardDisapointedCupExit { get { return Get("BoardDisapointedCupExit"); } }
        static public string BoardIntroductionadvice { get { return Get("BoardIntroductionadvice"); } }
        static public string BoardInvestmentReq { get { return Get("BoardInvestmentReq"); } }
        /// <summary>
        /// The numbered keys ending in 1 and 2 are independent terms. This class gives no way to
        /// pick between them by number, apart from building the string and passing it to Get.
        /// </summary>
        static public string BoardPhilosopyResponse1 { get { return Get("BoardPhilosopyResponse1"); } }
        static public string BoardPhilosopyResponse2 { get { return Get("BoardPhilosopyResponse2"); } }
        static public string BoardPleasedWithForm { get { return Get("BoardPleasedWithForm"); } }
        static public string BoardProgressConcernsDec { get { return Get("BoardProgressConcernsDec"); } }
        static public string BoardProgressConcernsJan { get { return Get("BoardProgressConcernsJan"); } }
        static public string BoardProgressPleasedDec { get { return Get("BoardProgressPleasedDec"); } }
        static public string BoardProgressPleasedJan { get { return Get("BoardProgressPleasedJan"); } }
        static public string BoardProgressSatisfiedDec { get { return Get("BoardProgressSatisfiedDec"); } }
        static public string BoardProgressSatisfiedJan { get { return Get("BoardProgressSatisfiedJan"); } }
        static public string BoardRecommendedOffer { get { return Get("BoardRecommendedOffer"); } }
        static public string BoardSetPhilosophy { get { return Get("BoardSetPhilosophy"); } }
        static public string BoardSetPhilosophyForCustom { get { return Get("BoardSetPhilosophyForCustom"); } }
        static public string BoardTargetSet { get { return Get("BoardTargetSet"); } }
        static public string BoardUpgradeAdvice { get { return Get("BoardUpgradeAdvice"); } }
        static public string BoardWageIncreaseOffer { get { return Get("BoardWageIncreaseOffer"); } }
        static public string BoardWelcome { get { return Get("BoardWelcome"); } }
        /// <summary>
        /// BoardWelcome and BoardWelcome1 are two keys. The trailing 1 is part of the key string
        /// itself, not a suffix added to keep the name unique.
        /// </summary>
        static public string BoardWelcome1 { get { return Get("BoardWelcome1"); } }
        static public string Boardurgesimprovements { get { return Get("Boardurgesimprovements"); } }
        static public string Bolivian { get { return Get("Bolivian"); } }
        /// <summary>
        /// Digits inside a key carry over unchanged into the property name. Only the spaces become
        /// underscores.
        /// </summary>
        static public string Boost_Available_Funds_By_100 { get { return Get("Boost Available Funds By 100"); } }
        static public string Boost_Available_Funds_By_50 { get { return Get("Boost Available Funds By 50"); } }
        static public string Boost_Manager_Morale { get { return Get("Boost Manager Morale"); } }
        static public string Boost_Squad_Fitness { get { return Get("Boost Squad Fitness"); } }
        static public string Boost_Squad_Morale { get { return Get("Boost Squad Morale"); } }
        /// <summary>
        /// The key has two spaces after "to", which become two underscores in the name. The next
        /// property reads the single-spaced key, so the two are separate lookups.
        /// </summary>
        static public string Boosts_Managers_Morale_to__Very_Happy { get { return Get("Boosts Managers Morale to  Very Happy"); } }
        static public string Boosts_Managers_Morale_to_Very_Happy { get { return Get("Boosts Managers Morale to Very Happy"); } }
        static public string Boosts_Wage_Budget_By_15 { get { return Get("Boosts Wage Budget By 15"); } }
        static public string Boosts_Wage_Budget_By_25 { get { return Get("Boosts Wage Budget By 25"); } }
        static public string Boosts_managers_morale { get { return Get("Boosts managers morale"); } }
        static public string Boosts_staff_and_squad_morale { get { return Get("Boosts staff and squad morale"); } }
        /// <summary>
        /// Three spaces between "morale" and "Fitness" in the key give three underscores in this
        /// name. The next line's key has one space, so its name has one underscore at that point.
        /// </summary>
        static public string Boosts_staff_and_squad_morale___Fitness { get { return Get("Boosts staff and squad morale   Fitness"); } }
        static public string Boosts_staff_and_squad_morale_Fitness { get { return Get("Boosts staff and squad morale Fitness"); } }
        static public string Bosnian { get { return Get("Bosnian"); } }
        static public string Brazilian { get { return Get("Brazilian"); } }
        static public string British { get { return Get("British"); } }
        static public string BrokenJaw { get { return Get("BrokenJaw"); } }
        static public string BrokenNose { get { return Get("BrokenNose"); } }
        static public string BrokenToe { get { return Get("BrokenToe"); } }
        static public string BruisedAnkle { get { return Get("BruisedAnkle"); } }
        static public string BruisedKnee { get { return Get("BruisedKnee"); } }
        static public string BruisedRib { get { return Get("BruisedRib"); } }
        static public string BruisedShin { get { return Get("BruisedShin"); } }
        static public string BruisedToe { get { return Get("BruisedToe"); } }
        static public string Bruneian { get { return Get("Bruneian"); } }
        /// <summary>
        /// BtnNo and BtnYes are plain keys returned through the same default path as every other
        /// property.
        /// </summary>
        static public string BtnNo { get { return Get("BtnNo"); } }
        static public string BtnYes { get { return Get("BtnYes"); } }
        static public string Budgets { get { return Get("Budgets"); } }
        static public string Build_your_own_club_from_scratch_and_work_your_way { get { return Get("Build your own club from scratch and work your way to the top leagues"); } }
        static public string Bulgarian { get { return Get("Bulgarian"); } }
        static public string Burkinabe { get { return Get("Burkinabe"); } }
        static public string Burmese { get { return Get("Burmese"); } }
        static public string Burundian { get { return Get("Burundian"); } }
        static public string ButtonOkay { get { return Get("ButtonOkay"); } }
        static public string CAMAttackingMids { get { return Get("CAMAttackingMids"); } }
        /// <summary>
        /// Position group keys such as this one differ from the short position keys further down,
        /// like CenterBackShort. They are separate terms and are read through separate properties.
        /// </summary>
        static public string CBCentreBacks { get { return Get("CBCentreBacks"); } }
        static public string CDMDefensiveMids { get { return Get("CDMDefensiveMids"); } }
        static public string CF { get { return Get("CF"); } }
        static public string CFCentreForwards { get { return Get("CFCentreForwards"); } }
        static public string CLUB_INFORMATION { get { return Get("CLUB INFORMATION"); } }
        static public string CLUB_OVERVIEW { get { return Get("CLUB OVERVIEW"); } }
        static public string CLUB_SEEKS_EXPERIENCED_DIRECTOR_OF_FOOTBALL { get { return Get("CLUB SEEKS EXPERIENCED DIRECTOR OF FOOTBALL"); } }
        static public string CMCentreMids { get { return Get("CMCentreMids"); } }
        static public string CONFIRMED { get { return Get("CONFIRMED"); } }
        static public string CORNERS { get { return Get("CORNERS"); } }
        static public string CREATE_SCOUT_SEARCH { get { return Get("CREATE SCOUT SEARCH"); } }
        static public string CREATE_YOUR_AVATAR { get { return Get("CREATE YOUR AVATAR"); } }
        static public string CURRENT_PRICE { get { return Get("CURRENT PRICE"); } }
        static public string Cambodian { get { return Get("Cambodian"); } }
        static public string Cameroonian { get { return Get("Cameroonian"); } }
        static public string Canadian { get { return Get("Canadian"); } }
        static public string Cancel { get { return Get("Cancel"); } }
        static public string CancelSearch { get { return Get("CancelSearch"); } }
        static public string CandidatesRequiredMinRating { get { return Get("CandidatesRequiredMinRating"); } }
        static public string CannotProceedNotEnoughBudget { get { return Get("CannotProceedNotEnoughBudget"); } }
        static public string Capacity { get { return Get("Capacity"); } }
        /// <summary>
        /// A key containing numbers separated by spaces keeps them as written. The spaces become
        /// underscores, so "Capacity 30 400" becomes Capacity_30_400.
        /// </summary>
        static public string Capacity_30_400 { get { return Get("Capacity 30 400"); } }
        static public string CapacityAmount { get { return Get("CapacityAmount"); } }
        static public string CapacityWithAmount { get { return Get("CapacityWithAmount"); } }
        /// <summary>
        /// This key is spelled differently from "Capacity" four lines up. It is therefore a
        /// distinct lookup with its own stored translation.
        /// </summary>
        static public string Capcity { get { return Get("Capcity"); } }
        static public string Cape_Verdean { get { return Get("Cape Verdean"); } }
        static public string Career { get { return Get("Career"); } }
        static public string Career_Mode { get { return Get("Career Mode"); } }
        static public string Career_Stats { get { return Get("Career Stats"); } }
        static public string Caretaker { get { return Get("Caretaker"); } }
        static public string Cautious { get { return Get("Cautious"); } }
        static public string Celebrity_Investment { get { return Get("Celebrity Investment"); } }
        static public string CenterAttackingMidfieldShort { get { return Get("CenterAttackingMidfieldShort"); } }
        static public string CenterBackShort { get { return Get("CenterBackShort"); } }
        static public string CenterDefensiveMidfieldShort { get { return Get("CenterDefensiveMidfieldShort"); } }
        static public string CenterForwardShort { get { return Get("CenterForwardShort"); } }
        static public string CenterMidfieldShort { get { return Get("CenterMidfieldShort"); } }
        static public string Central_African { get { return Get("Central African"); } }
        static public string Chadian { get { return Get("Chadian"); } }
        static public string Chairman { get { return Get("Chairman"); } }
        static public string ChampLeagueKnockOutQual { get { return Get("ChampLeagueKnockOutQual"); } }
        static public string ChampLeagueKnockoutFail { get { return Get("ChampLeagueKnockoutFail"); } }
        /// <summary>
        /// Compound keys like this are single strings with no structure that the class parses. Each
        /// one is matched whole against the stored terms.
        /// </summary>
        static public string ChampLeagueKnockoutFailUEFAQual { get { return Get("ChampLeagueKnockoutFailUEFAQual"); } }
        static public string ChampionsLeague { get { return Get("ChampionsLeague"); } }
        static public string Chance { get { return Get("Chance"); } }
        static public string Change_Philosophy { get { return Get("Change Philosophy"); } }
        static public string Change_Preferred_Country { get { return Get("Change Preferred Country"); } }
        static public string Change_Ticket_Prices { get { return Get("Change Ticket Prices"); } }
        static public string Chilean { get { return Get("Chilean"); } }
        static public string China_PR { get { return Get("China PR"); } }
        static public string Chinese { get { return Get("Chinese"); } }
        static public string Choose_Your_Game_Mode { get { return Get("Choose Your Game Mode"); } }
        static public string Closing_Balance { get { return Get("Closing Balance"); } }
        static public string Club_Director { get { return Get("Club Director"); } }
        static public string Club_Fanbase { get { return Get("Club Fanbase"); } }
        static public string Club_Finances { get { return Get("Club Finances"); } }
        static public string Club_Overview { get { return Get("Club Overview"); } }
        static public string Club_Partners { get { return Get("Club Partners"); } }
        static public string Club_Records { get { return Get("Club Records"); } }
        static public string Club_Seeks_Experienced_Director { get { return Get("Club Seeks Experienced Director"); } }
        /// <summary>
        /// The key is the whole notice and has runs of several spaces between some words. The name
        /// is cut short and given _1 so it differs from the next property, whose key has single
        /// spaces instead.
        /// </summary>
        static public string Club_Soccer_Director_allows_users_to_take_part_in__1 { get { return Get("Club Soccer Director allows users to take part in real world football environment and recreate events in a real world football environment   Third party names are used only to describe actual involvement in such events and for no other reason  No third party  player  club  organisation or other  endorses or is associated with Club Soccer Director and RennoBex Ltd makes no representation of any kind   No proprietary image or likeness of any third party  player  club  organisation  stadium or other  is intentionally used in this software product and any similarity with any graphical element of this software product is co incidental and does not imply any endorsement or association with Club Soccer Director   All third party trademarks are the property of their respective owners and RennoBex Ltd makes no warranty or representations in respect of them"); } }
        /// <summary>
        /// Identical to the previous key apart from the spacing. Callers reach the single-spaced
        /// stored term only through this _2 property.
        /// </summary>
        static public string Club_Soccer_Director_allows_users_to_take_part_in__2 { get { return Get("Club Soccer Director allows users to take part in real world football environment and recreate events in a real world football environment Third party names are used only to describe actual involvement in such events and for no other reason No third party player club organisation or other endorses or is associated with Club Soccer Director and RennoBex Ltd makes no representation of any kind No proprietary image or likeness of any third party player club organisation stadium or other is intentionally used in this software product and any similarity with any graphical element of this software product is co incidental and does not imply any endorsement or association with Club Soccer Director All third party trademarks are the property of their respective owners and RennoBex Ltd makes no warranty or representations in respect of them"); } }
        /// <summary>
        /// The whole multi-sentence message, with spaces where punctuation would be, is the key.
        /// Any change to that wording in the translation source needs the identical change here, or
        /// the lookup stops matching.
        /// </summary>
        static public string Club_Soccer_Director_is_a_complex_game_and_at_time { get { return Get("Club Soccer Director is a complex game and at times can be challenging  We hope you enjoy the game  but if you are finding it difficult and need some advice  then you can get it touch via our game forums https www clubsoccerdirector co uk forum club soccer community Facebook forum  https www facebook com clubsoccerdirector Twitter  https twitter com clubsoccergame If you have any issues or bugs to report or would like to suggest features to be added to the game then please contact us by email on info rennobex com Thank you for playing Club Soccer Director"); } }
        static public string ClubDoesNotHaveFunds { get { return Get("ClubDoesNotHaveFunds"); } }
        static public string ClubsAcademyFacilitiesRatedAs { get { return Get("ClubsAcademyFacilitiesRatedAs"); } }
        static public string ClubsStadiumRatedAs { get { return Get("ClubsStadiumRatedAs"); } }
        static public string ClubsTrainingGroundRatedAs { get { return Get("ClubsTrainingGroundRatedAs"); } }
        static public string CoachAdoptPlaystyle { get { return Get("CoachAdoptPlaystyle"); } }
        static public string CoachAdoptPlaystyleNo { get { return Get("CoachAdoptPlaystyleNo"); } }
        static public string CoachAdoptPlaystyleYes { get { return Get("CoachAdoptPlaystyleYes"); } }
        static public string CoachAgreesWithPlaystyle { get { return Get("CoachAgreesWithPlaystyle"); } }
        static public string CoachDoesntSuitManager { get { return Get("CoachDoesntSuitManager"); } }
        static public string CoachWontAdoptPlaystyle { get { return Get("CoachWontAdoptPlaystyle"); } }
        static public string CoachesProfile { get { return Get("CoachesProfile"); } }
        static public string Coaching_Badge { get { return Get("Coaching Badge"); } }
        static public string Coaching_Level { get { return Get("Coaching Level"); } }
        /// <summary>
        /// The six coaching qualification properties have keys that differ only in the final digit.
        /// Passing the built string has the same effect as reading the property, so
        /// Get("CoachingQualification" + 3) fetches the same term as CoachingQualification3.
        /// </summary>
        static public string CoachingQualification1 { get { return Get("CoachingQualification1"); } }
        static public string CoachingQualification2 { get { return Get("CoachingQualification2"); } }
        static public string CoachingQualification3 { get { return Get("CoachingQualification3"); } }
        static public string CoachingQualification4 { get { return Get("CoachingQualification4"); } }
        static public string CoachingQualification5 { get { return Get("CoachingQualification5"); } }
        static public string CoachingQualification6 { get { return Get("CoachingQualification6"); } }
        static public string CoachingStyleRequested { get { return Get("CoachingStyleRequested"); } }
        static public string Colombian { get { return Get("Colombian"); } }
        static public string ComManagerIntroduction { get { return Get("ComManagerIntroduction"); } }
        static public string Commercial_Costs { get { return Get("Commercial Costs"); } }
        static public string Commercial_Manager { get { return Get("Commercial Manager"); } }
        static public string Commercial_Revenues { get { return Get("Commercial Revenues"); } }
        static public string Commercial_Sales { get { return Get("Commercial Sales"); } }
        static public string CommercialMan { get { return Get("CommercialMan"); } }
        static public string CommercialManNotGoodEnough { get { return Get("CommercialManNotGoodEnough"); } }
        static public string CommercialProfile { get { return Get("CommercialProfile"); } }
        static public string Comoran { get { return Get("Comoran"); } }
        static public string Compare_to_Squad { get { return Get("Compare to Squad"); } }
        static public string Compensation_Offer { get { return Get("Compensation Offer"); } }
        static public string Competition_Income { get { return Get("Competition Income"); } }
        static public string Competitions { get { return Get("Competitions"); } }
        static public string Condition { get { return Get("Condition"); } }
        static public string ConfirmSquad { get { return Get("ConfirmSquad"); } }
        static public string Confirmed { get { return Get("Confirmed"); } }
        static public string Congolese { get { return Get("Congolese"); } }
        /// <summary>
        /// Every non-letter character in the key becomes an underscore in the name. For "Congolese
        /// (DRC)", the space and "(" give two underscores and ")" gives one at the end, which
        /// produces Congolese__DRC_.
        /// </summary>
        static public string Congolese__DRC_ { get { return Get("Congolese (DRC)"); } }
        static public string Construction_Time { get { return Get("Construction Time"); } }
        static public string ConstructionDurationAmountWeeks { get { return Get("ConstructionDurationAmountWeeks"); } }
        static public string Continue { get { return Get("Continue"); } }
        /// <summary>
        /// "Contract Exp" here and "ContractExp" further down are separate keys. Choosing between
        /// them decides which stored translation appears.
        /// </summary>
        static public string Contract_Exp { get { return Get("Contract Exp"); } }
        static public string Contract_Expiry { get { return Get("Contract Expiry"); } }
        static public string Contract_Offer { get { return Get("Contract Offer"); } }
        static public string Contract_Status { get { return Get("Contract Status"); } }
        static public string Contract_Term { get { return Get("Contract Term"); } }
        static public string Contract_Termination { get { return Get("Contract Termination"); } }
        static public string ContractExp { get { return Get("ContractExp"); } }
        static public string ContractExtensionOffer { get { return Get("ContractExtensionOffer"); } }
        static public string Controlling { get { return Get("Controlling"); } }
        /// <summary>
        /// This key and the next one differ only by a double space before the second sentence. Both
        /// names are cut to the same length, so the extra underscore from the double space makes
        /// this name end one letter earlier than the next one.
        /// </summary>
        static public string Copyright_2017_RennoBex_Ltd__Club_Soccer_Dire { get { return Get("Copyright 2017 RennoBex Ltd  Club Soccer Director is a trade mark of RennoBex Ltd  All Rights Reserved"); } }
        static public string Copyright_2017_RennoBex_Ltd_Club_Soccer_Direc { get { return Get("Copyright 2017 RennoBex Ltd Club Soccer Director is a trade mark of RennoBex Ltd All Rights Reserved"); } }
        static public string Corner { get { return Get("Corner"); } }
        static public string CornerShort { get { return Get("CornerShort"); } }
        static public string Cost { get { return Get("Cost"); } }
        /// <summary>
        /// Like every property here, this one returns the text of the language in force at the
        /// moment it is read. A screen that keeps the string must read the property again after a
        /// language switch to show the new text.
        /// </summary>
        static public string CostUpgradeAcademy { get { return Get("CostUpgradeAcademy"); } }
    }
}
