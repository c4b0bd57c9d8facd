/*
 * Supplies a block of the game's localized text as read-only static string properties on the
 * partial ScriptLocalization class. Each property passes a fixed key literal to the class's Get
 * method and returns the result untouched. Nothing is cached or stored here, so every read calls
 * Get again and gets whatever Get yields at that moment. Callers use a property instead of typing
 * the key, so keys live in one place and a misspelled property name fails to compile. The file has
 * no shared state and no call order to respect.
 */
using UnityEngine;
using System.Collections.Generic;

namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		/// <summary>
		/// Each property is get-only with no setter and no backing field, so assigning to one does
		/// not compile. The Purchase... entries come in Description, Info and Name triples per
		/// item, each with its own key. A screen that shows all three parts of an item therefore
		/// makes three separate Get calls.
		/// </summary>
		public static string PurchaseGlobalInvestmentInfo { get { return Get("PurchaseGlobalInvestmentInfo"); } }
	
		public static string PurchaseGlobalInvestmentName { get { return Get("PurchaseGlobalInvestmentName"); } }
	
		public static string PurchaseLocalInvestmentDescription { get { return Get("PurchaseLocalInvestmentDescription"); } }
	
		public static string PurchaseLocalInvestmentInfo { get { return Get("PurchaseLocalInvestmentInfo"); } }
	
		public static string PurchaseLocalInvestmentName { get { return Get("PurchaseLocalInvestmentName"); } }
	
		public static string PurchaseLuxuryRetreatDescription { get { return Get("PurchaseLuxuryRetreatDescription"); } }
	
		public static string PurchaseLuxuryRetreatInfo { get { return Get("PurchaseLuxuryRetreatInfo"); } }
	
		public static string PurchaseLuxuryRetreatName { get { return Get("PurchaseLuxuryRetreatName"); } }
	
		public static string PurchaseManagerAwayTripDescription { get { return Get("PurchaseManagerAwayTripDescription"); } }
	
		public static string PurchaseManagerAwayTripInfo { get { return Get("PurchaseManagerAwayTripInfo"); } }
	
		public static string PurchaseManagerAwayTripName { get { return Get("PurchaseManagerAwayTripName"); } }
	
		public static string PurchaseMoraleCampDescription { get { return Get("PurchaseMoraleCampDescription"); } }
	
		public static string PurchaseMoraleCampInfo { get { return Get("PurchaseMoraleCampInfo"); } }
	
		public static string PurchaseMoraleCampName { get { return Get("PurchaseMoraleCampName"); } }
	
		public static string PurchasePRCampaignDescription { get { return Get("PurchasePRCampaignDescription"); } }
	
		public static string PurchasePRCampaignInfo { get { return Get("PurchasePRCampaignInfo"); } }
	
		public static string PurchasePRCampaignName { get { return Get("PurchasePRCampaignName"); } }
	
		public static string PurchaseSquadRehabilitationDescription { get { return Get("PurchaseSquadRehabilitationDescription"); } }
	
		public static string PurchaseSquadRehabilitationInfo { get { return Get("PurchaseSquadRehabilitationInfo"); } }
	
		public static string PurchaseSquadRehabilitationName { get { return Get("PurchaseSquadRehabilitationName"); } }
	
		public static string PurchaseSupportersInvestmentDescription { get { return Get("PurchaseSupportersInvestmentDescription"); } }
	
		public static string PurchaseSupportersInvestmentInfo { get { return Get("PurchaseSupportersInvestmentInfo"); } }
	
		public static string PurchaseSupportersInvestmentName { get { return Get("PurchaseSupportersInvestmentName"); } }
	
		/// <summary>
		/// Where a key contains spaces, the property name swaps each space for an underscore, so
		/// the key "QUICK DECISIONS" is read through QUICK_DECISIONS. The string literal, not the
		/// identifier, is what reaches Get. Renaming the property leaves the lookup unchanged,
		/// while editing the literal changes which entry Get is asked for.
		/// </summary>
		public static string QUICK_DECISIONS { get { return Get("QUICK DECISIONS"); } }
	
		public static string Qatari { get { return Get("Qatari"); } }
	
		public static string Qualifications { get { return Get("Qualifications"); } }
	
		public static string Qualifyforeurope { get { return Get("Qualifyforeurope"); } }
	
		public static string Quarterfinals { get { return Get("Quarterfinals"); } }
	
		/// <summary>
		/// Quick_Nav and QuickSearch show the two naming forms side by side. A key with a space
		/// gains an underscore in the name, while a key that is already a valid identifier is used
		/// as the name verbatim.
		/// </summary>
		public static string Quick_Nav { get { return Get("Quick Nav"); } }
	
		public static string QuickSearch { get { return Get("QuickSearch"); } }
	
		public static string Quit_Game { get { return Get("Quit Game"); } }
	
		/// <summary>
		/// This upper-case key is a separate string from similarly worded mixed-case keys nearby,
		/// such as Raise_Finance. The property returns only what Get gives for this exact literal
		/// and does no case conversion of its own.
		/// </summary>
		public static string RAISE_ADDITIONAL_FINANCE { get { return Get("RAISE ADDITIONAL FINANCE"); } }
	
		public static string RE { get { return Get("RE"); } }
	
		public static string RESULTS { get { return Get("RESULTS"); } }
	
		public static string Raise_Additional_Funds_from_outside_investors { get { return Get("Raise Additional Funds from outside investors"); } }
	
		public static string Raise_Finance { get { return Get("Raise Finance"); } }
	
		public static string Randomize { get { return Get("Randomize"); } }
	
		public static string RateApp { get { return Get("RateApp"); } }
	
		public static string RateBad { get { return Get("RateBad"); } }
	
		public static string RateButton { get { return Get("RateButton"); } }
	
		public static string RateDontAskAgain { get { return Get("RateDontAskAgain"); } }
	
		public static string RateGood { get { return Get("RateGood"); } }
	
		public static string RateNotNow { get { return Get("RateNotNow"); } }
	
		public static string RateRemind { get { return Get("RateRemind"); } }
	
		public static string RateSendFeedback { get { return Get("RateSendFeedback"); } }
	
		/// <summary>
		/// RateTextAndroid and RateTextIOS are plain properties with no platform conditional around
		/// them, so both exist on every build. Picking the one that matches the running platform is
		/// left to whoever reads them.
		/// </summary>
		public static string RateTextAndroid { get { return Get("RateTextAndroid"); } }
	
		public static string RateTextIOS { get { return Get("RateTextIOS"); } }
	
		public static string RateTitle { get { return Get("RateTitle"); } }
	
		public static string Rating { get { return Get("Rating"); } }
	
		public static string RatingOfRequired { get { return Get("RatingOfRequired"); } }
	
		public static string Ratings { get { return Get("Ratings"); } }
	
		public static string Reachtheplayoffs { get { return Get("Reachtheplayoffs"); } }
	
		public static string ReboundShort { get { return Get("ReboundShort"); } }
	
		public static string Recall_Player { get { return Get("Recall Player"); } }
	
		public static string ReceivedRequest { get { return Get("ReceivedRequest"); } }
	
		public static string RecivedOtherBids { get { return Get("RecivedOtherBids"); } }
	
		public static string Recommended_Youth_Players { get { return Get("Recommended Youth Players"); } }
	
		public static string Recover_Squad_to_Full_Fitness { get { return Get("Recover Squad to Full Fitness"); } }
	
		public static string RedCard { get { return Get("RedCard"); } }
	
		public static string Reds { get { return Get("Reds"); } }
	
		public static string Refuse { get { return Get("Refuse"); } }
	
		public static string RefusePermission { get { return Get("RefusePermission"); } }
	
		public static string Regional_Sponsorship_Partner { get { return Get("Regional Sponsorship Partner"); } }
	
		public static string RegionalPartner { get { return Get("RegionalPartner"); } }
	
		public static string Reject { get { return Get("Reject"); } }
	
		public static string Relaxed { get { return Get("Relaxed"); } }
	
		public static string Release { get { return Get("Release"); } }
	
		public static string Release_Player { get { return Get("Release Player"); } }
	
		public static string Relegations { get { return Get("Relegations"); } }
	
		public static string Remaining_Players { get { return Get("Remaining Players"); } }
	
		/// <summary>
		/// This key and the next differ only by a doubled space, which the name records as a
		/// doubled underscore: Remaining_Wage_Budget__000_000 against
		/// Remaining_Wage_Budget_000_000. The two literals are distinct strings to Get, so merging
		/// or trimming either one changes which entry is fetched.
		/// </summary>
		public static string Remaining_Wage_Budget__000_000 { get { return Get("Remaining Wage Budget  000 000"); } }
	
		public static string Remaining_Wage_Budget_000_000 { get { return Get("Remaining Wage Budget 000 000"); } }
	
		/// <summary>
		/// This accessor takes no argument and applies no formatting to Get's result. If the text
		/// has to show an amount of days, the caller must insert it after the call.
		/// </summary>
		public static string RemainingDurationAmountDays { get { return Get("RemainingDurationAmountDays"); } }
	
		public static string RemainingDurationAmountWeeks { get { return Get("RemainingDurationAmountWeeks"); } }
	
		public static string RemainingSubstitutesAmount { get { return Get("RemainingSubstitutesAmount"); } }
	
		public static string RemainingWageBudgetAmount { get { return Get("RemainingWageBudgetAmount"); } }
	
		public static string RemainingWageBudgetAvailable { get { return Get("RemainingWageBudgetAvailable"); } }
	
		/// <summary>
		/// Long keys are cut to fifty characters when turned into names. This key has a doubled
		/// space after "with". "Remember_managers_can_be_difficult_to_work_with" is forty-seven
		/// characters, the two spaces add two underscores, and "b" brings the name to fifty.
		/// </summary>
		public static string Remember_managers_can_be_difficult_to_work_with__b { get { return Get("Remember managers can be difficult to work with  but look after them and try not to interfere with team matters especially with managers that are controlling and assertive   Good luck"); } }
	
		/// <summary>
		/// The next two keys share the same first fifty characters once spaces become underscores,
		/// and both cut to Remember_managers_can_be_difficult_to_work_with_bu. The names therefore
		/// take the suffixes _1 and _2 to stay unique. Which suffix belongs to which key shows only
		/// in the literal, so check the string before swapping one property for the other.
		/// </summary>
		public static string Remember_managers_can_be_difficult_to_work_with_bu_1 { get { return Get("Remember managers can be difficult to work with but look after them and try not to interfere with team matters  especially with managers that are controlling and assertive Good luck"); } }
	
		public static string Remember_managers_can_be_difficult_to_work_with_bu_2 { get { return Get("Remember managers can be difficult to work with but look after them and try not to interfere with team matters especially with managers that are controlling and assertive Good luck"); } }
	
		public static string RemoveFromShortlist { get { return Get("RemoveFromShortlist"); } }
	
		public static string RemoveFromTransferList { get { return Get("RemoveFromTransferList"); } }
	
		public static string Reputation { get { return Get("Reputation"); } }
	
		/// <summary>
		/// Request__Funds_from_The_Board and Request_Funds_from_The_Board differ only by a doubled
		/// space in the key. Each passes its own literal to Get, so they are two separate lookups.
		/// </summary>
		public static string Request__Funds_from_The_Board { get { return Get("Request  Funds from The Board"); } }
	
		public static string Request_Funds_from_The_Board { get { return Get("Request Funds from The Board"); } }
	
		public static string Request_Increase { get { return Get("Request Increase"); } }
	
		public static string Reserves { get { return Get("Reserves"); } }
	
		public static string Reset { get { return Get("Reset"); } }
	
		public static string Resign { get { return Get("Resign"); } }
	
		public static string ResignationRequestRejected { get { return Get("ResignationRequestRejected"); } }
	
		public static string RestartConf { get { return Get("RestartConf"); } }
	
		public static string RestartGame { get { return Get("RestartGame"); } }
	
		public static string Restore_Purchases { get { return Get("Restore Purchases"); } }
	
		public static string Resume { get { return Get("Resume"); } }
	
		public static string Retiring { get { return Get("Retiring"); } }
	
		public static string RetrieveLoan { get { return Get("RetrieveLoan"); } }
	
		public static string Reunionese { get { return Get("Reunionese"); } }
	
		public static string Revenue_Breakdown { get { return Get("Revenue Breakdown"); } }
	
		public static string Revenues { get { return Get("Revenues"); } }
	
		public static string Revenues_Pricing { get { return Get("Revenues Pricing"); } }
	
		/// <summary>
		/// Another fifty-character cut. The key with a doubled space after "food" becomes
		/// ..._food__drinks_and_other_acti. The single-space key on the next property shifts by one
		/// character and ends in _activ. The names already differ, so no numeric suffix is needed,
		/// unlike the Remember_managers pair above.
		/// </summary>
		public static string Revenues_from_matchday_food__drinks_and_other_acti { get { return Get("Revenues from matchday food  drinks and other activities"); } }
	
		public static string Revenues_from_matchday_food_drinks_and_other_activ { get { return Get("Revenues from matchday food drinks and other activities"); } }
	
		public static string Revenues_from_shirts_sales_and_commercial_activiti { get { return Get("Revenues from shirts sales and commercial activities"); } }
	
		/// <summary>
		/// The Reward... keys are independent entries. Each property reads one term and holds no
		/// link to any amount, so nothing about the size of a reward is decided in this file.
		/// </summary>
		public static string RewardChampionsLeagueWin { get { return Get("RewardChampionsLeagueWin"); } }
	
		public static string RewardCupWin { get { return Get("RewardCupWin"); } }
	
		public static string RewardDaily { get { return Get("RewardDaily"); } }
	
		public static string RewardHitSeasonTarget { get { return Get("RewardHitSeasonTarget"); } }
	
		public static string RewardManagerOfTheMonth { get { return Get("RewardManagerOfTheMonth"); } }
	
		public static string RewardPromotion { get { return Get("RewardPromotion"); } }
	
		public static string RewardReturnBonus { get { return Get("RewardReturnBonus"); } }
	
		public static string RewardWinBonus { get { return Get("RewardWinBonus"); } }
	
		public static string RewardWinLeague { get { return Get("RewardWinLeague"); } }
	
		public static string Romanian { get { return Get("Romanian"); } }
	
		/// <summary>
		/// RoundWithNumber, like StadiumLevelWithLevel further down, hands back Get's result as is.
		/// The accessor takes no argument, so if the text needs a number, the caller must put it
		/// in.
		/// </summary>
		public static string RoundWithNumber { get { return Get("RoundWithNumber"); } }
	
		public static string RupturedAchilles { get { return Get("RupturedAchilles"); } }
	
		public static string Russian { get { return Get("Russian"); } }
	
		public static string Rwandan { get { return Get("Rwandan"); } }
	
		/// <summary>
		/// SEARCH and the other all-capital keys that follow are looked up exactly as written. The
		/// properties do no casing, so a screen that wants capitals from a mixed-case key such as
		/// Submit has to change the case itself.
		/// </summary>
		public static string SEARCH { get { return Get("SEARCH"); } }
	
		public static string SEASON_STATISTICS { get { return Get("SEASON STATISTICS"); } }
	
		public static string SET_TICKET_PRICE { get { return Get("SET TICKET PRICE"); } }
	
		public static string SET_TICKET_PRICING { get { return Get("SET TICKET PRICING"); } }
	
		public static string SHARE_HEADLINE_WITH_FRIENDS { get { return Get("SHARE HEADLINE WITH FRIENDS"); } }
	
		public static string SHOTS { get { return Get("SHOTS"); } }
	
		public static string SPECIALIST_PLAYER_REHAB { get { return Get("SPECIALIST PLAYER REHAB"); } }
	
		public static string SPEED_UP_PLAYER_REPORT { get { return Get("SPEED UP PLAYER REPORT"); } }
	
		public static string SPORT_DAILY { get { return Get("SPORT DAILY"); } }
	
		public static string SPORTS_NEWS { get { return Get("SPORTS NEWS"); } }
	
		/// <summary>
		/// SUBMIT, SUBMIT_OFFER on the next property, Submit and SubmitOffer are four different
		/// literals and therefore four different Get requests. C# identifiers are case-sensitive,
		/// so SUBMIT and Submit sit in the same class without clashing.
		/// </summary>
		public static string SUBMIT { get { return Get("SUBMIT"); } }
	
		public static string SUBMIT_OFFER { get { return Get("SUBMIT OFFER"); } }
	
		public static string SUBSTITUTION { get { return Get("SUBSTITUTION"); } }
	
		/// <summary>
		/// SUGGEST_TACTICS here and Suggest_Tactics further down follow the same pattern as SUBMIT:
		/// they are separate keys. A change to one literal leaves the other property's lookup
		/// unaffected.
		/// </summary>
		public static string SUGGEST_TACTICS { get { return Get("SUGGEST TACTICS"); } }
	
		public static string Sack_Manager { get { return Get("Sack Manager"); } }
	
		public static string Saint_Lucian { get { return Get("Saint Lucian"); } }
	
		public static string Sale { get { return Get("Sale"); } }
	
		public static string Salvadoran { get { return Get("Salvadoran"); } }
	
		/// <summary>
		/// Sammarinese and San_Marinese, like Slovak and Slovakian below, are separate keys with
		/// separate properties. Neither accessor forwards to the other.
		/// </summary>
		public static string Sammarinese { get { return Get("Sammarinese"); } }
	
		public static string Samoan { get { return Get("Samoan"); } }
	
		public static string San_Marinese { get { return Get("San Marinese"); } }
	
		public static string Sao_Tomean { get { return Get("Sao Tomean"); } }
	
		public static string Saudi { get { return Get("Saudi"); } }
	
		public static string Saudi_Arabia { get { return Get("Saudi Arabia"); } }
	
		public static string Save_And_Exit_Game { get { return Get("Save And Exit Game"); } }
	
		public static string Save_File_Corrupt { get { return Get("Save File Corrupt"); } }
	
		public static string Save_Game { get { return Get("Save Game"); } }
	
		/// <summary>
		/// Digits in a key carry straight into the name, as in Save_over_15 and Save_over_35. They
		/// are part of the literal sent to Get and are not computed or compared here.
		/// </summary>
		public static string Save_over_15 { get { return Get("Save over 15"); } }
	
		public static string Save_over_35 { get { return Get("Save over 35"); } }
	
		public static string Saved { get { return Get("Saved"); } }
	
		public static string SavingGame { get { return Get("SavingGame"); } }
	
		public static string Scottish { get { return Get("Scottish"); } }
	
		public static string Scout { get { return Get("Scout"); } }
	
		public static string ScoutIntroduction { get { return Get("ScoutIntroduction"); } }
	
		public static string ScoutNotGoodEnough { get { return Get("ScoutNotGoodEnough"); } }
	
		public static string ScoutPotentialReport { get { return Get("ScoutPotentialReport"); } }
	
		public static string ScoutReportAddQuality { get { return Get("ScoutReportAddQuality"); } }
	
		public static string ScoutReportGoodPotential { get { return Get("ScoutReportGoodPotential"); } }
	
		public static string ScoutReportImportantFirstTeam { get { return Get("ScoutReportImportantFirstTeam"); } }
	
		public static string ScoutReportInterested { get { return Get("ScoutReportInterested"); } }
	
		public static string ScoutReportNotInterested { get { return Get("ScoutReportNotInterested"); } }
	
		public static string ScoutReportPlayStyleDifferent { get { return Get("ScoutReportPlayStyleDifferent"); } }
	
		public static string ScoutReportPlayStyleSame { get { return Get("ScoutReportPlayStyleSame"); } }
	
		public static string ScoutReportPlayerWithoutClub { get { return Get("ScoutReportPlayerWithoutClub"); } }
	
		public static string ScoutReportSquadPlayerDoesntFeature { get { return Get("ScoutReportSquadPlayerDoesntFeature"); } }
	
		public static string ScoutReportSquadPlayerFeatures { get { return Get("ScoutReportSquadPlayerFeatures"); } }
	
		public static string ScoutReportStrengthen { get { return Get("ScoutReportStrengthen"); } }
	
		public static string ScoutReportWontImprove { get { return Get("ScoutReportWontImprove"); } }
	
		public static string ScoutRequestInfo { get { return Get("ScoutRequestInfo"); } }
	
		public static string ScoutSearchExternal { get { return Get("ScoutSearchExternal"); } }
	
		public static string ScoutSearchNoResults { get { return Get("ScoutSearchNoResults"); } }
	
		public static string ScoutSearchResults { get { return Get("ScoutSearchResults"); } }
	
		public static string ScoutSearchStart { get { return Get("ScoutSearchStart"); } }
	
		public static string ScoutSearchTooBusy { get { return Get("ScoutSearchTooBusy"); } }
	
		public static string ScoutsReport { get { return Get("ScoutsReport"); } }
	
		public static string SearchAlreadyActive { get { return Get("SearchAlreadyActive"); } }
	
		public static string SearchType { get { return Get("SearchType"); } }
	
		public static string Seating { get { return Get("Seating"); } }
	
		/// <summary>
		/// Another key cut at fifty characters. "Seating_and_Facilities_upgrades_are_unavailable"
		/// is forty-seven characters, and "_du" brings the name to fifty. The rest of the sentence
		/// exists only in the literal.
		/// </summary>
		public static string Seating_and_Facilities_upgrades_are_unavailable_du { get { return Get("Seating and Facilities upgrades are unavailable during stadium construction"); } }
	
		public static string Secondary_Colour { get { return Get("Secondary Colour"); } }
	
		public static string Secondary_Sponsorship_Partner { get { return Get("Secondary Sponsorship Partner"); } }
	
		public static string SecondaryPartner { get { return Get("SecondaryPartner"); } }
	
		public static string See_More { get { return Get("See More"); } }
	
		public static string SeeFacilities { get { return Get("SeeFacilities"); } }
	
		public static string Select_Filters { get { return Get("Select Filters"); } }
	
		public static string Select_Hair_Colour { get { return Get("Select Hair Colour"); } }
	
		/// <summary>
		/// The three spaces in this key become three underscores in Select_Head___Skin_Colour. The
		/// single-space key on the next property maps to Select_Head_Skin_Colour. The underscores
		/// in a name match the spaces in its key one for one.
		/// </summary>
		public static string Select_Head___Skin_Colour { get { return Get("Select Head   Skin Colour"); } }
	
		public static string Select_Head_Skin_Colour { get { return Get("Select Head Skin Colour"); } }
	
		public static string Select_Language { get { return Get("Select Language"); } }
	
		public static string Select_Preferred_Country { get { return Get("Select Preferred Country"); } }
	
		public static string Select_Skin_Colour { get { return Get("Select Skin Colour"); } }
	
		public static string Select_Staff_Search_Criteria { get { return Get("Select Staff Search Criteria"); } }
	
		public static string Sell_Player { get { return Get("Sell Player"); } }
	
		public static string Semifinals { get { return Get("Semifinals"); } }
	
		/// <summary>
		/// A cut that lands on a space leaves a trailing underscore.
		/// "Send_the_manager_away_for_a_few_days_all_expenses" is forty-nine characters, and the
		/// space after it becomes the fiftieth, so the name ends in an underscore.
		/// </summary>
		public static string Send_the_manager_away_for_a_few_days_all_expenses_ { get { return Get("Send the manager away for a few days all expenses paid by the club to boost their morale"); } }
	
		/// <summary>
		/// Send_this_player_away_for_specialist_treatment_and is exactly fifty characters, so every
		/// word of the key after "and" appears only in the literal. To find this text, search for
		/// the literal, not the name.
		/// </summary>
		public static string Send_this_player_away_for_specialist_treatment_and { get { return Get("Send this player away for specialist treatment and rehabilitation which will speed up his recovery by 50"); } }
	
		public static string Senegalese { get { return Get("Senegalese"); } }
	
		public static string Serbian { get { return Get("Serbian"); } }
	
		public static string Set_Playing_Style { get { return Get("Set Playing Style"); } }
	
		public static string Setticketpriceing { get { return Get("Setticketpriceing"); } }
	
		public static string Settings { get { return Get("Settings"); } }
	
		public static string Seychellois { get { return Get("Seychellois"); } }
	
		public static string Share { get { return Get("Share"); } }
	
		public static string Share_Game { get { return Get("Share Game"); } }
	
		public static string Share_game_on_Facebook { get { return Get("Share game on Facebook"); } }
	
		/// <summary>
		/// Shirt_Sponsor and ShirtSponsor are separate keys, one spaced and one not.
		/// Regional_Sponsorship_Partner with RegionalPartner, and Secondary_Sponsorship_Partner
		/// with SecondaryPartner, are further separate pairs. The underscore in a name shows which
		/// form of key the caller gets.
		/// </summary>
		public static string Shirt_Sponsor { get { return Get("Shirt Sponsor"); } }
	
		public static string ShirtSponsor { get { return Get("ShirtSponsor"); } }
	
		public static string ShortShotShort { get { return Get("ShortShotShort"); } }
	
		public static string Shortlist_Player { get { return Get("Shortlist Player"); } }
	
		public static string Shortlisted_By { get { return Get("Shortlisted By"); } }
	
		public static string Shortlisted_Players { get { return Get("Shortlisted Players"); } }
	
		public static string Shot { get { return Get("Shot"); } }
	
		public static string ShowBadges { get { return Get("ShowBadges"); } }
	
		public static string Sierra_Leonean { get { return Get("Sierra Leonean"); } }
	
		/// <summary>
		/// This name and the next differ only in letter case, which C# treats as distinct
		/// identifiers. Both are fifty-character cuts. Their keys also differ after the cut, "Wage
		/// Budgets" against "wages budget", so they fetch different entries.
		/// </summary>
		public static string Significantly_Boosts_Available_Funds_and_Weekly_Wa { get { return Get("Significantly Boosts Available Funds and Weekly Wage Budgets"); } }
	
		public static string Significantly_boosts_available_Funds_and_weekly_wa { get { return Get("Significantly boosts available Funds and weekly wages budget"); } }
	
		public static string Singaporean { get { return Get("Singaporean"); } }
	
		public static string Skip_Intro { get { return Get("Skip Intro"); } }
	
		public static string SkipMatch { get { return Get("SkipMatch"); } }
	
		public static string Slovak { get { return Get("Slovak"); } }
	
		public static string Slovakian { get { return Get("Slovakian"); } }
	
		public static string Slovenian { get { return Get("Slovenian"); } }
	
		public static string Socialshare { get { return Get("Socialshare"); } }
	
		public static string Solomon_Islander { get { return Get("Solomon Islander"); } }
	
		public static string Somali { get { return Get("Somali"); } }
	
		public static string SoreHip { get { return Get("SoreHip"); } }
	
		public static string SorryOfferTooLow { get { return Get("SorryOfferTooLow"); } }
	
		public static string Sort_Values { get { return Get("Sort Values"); } }
	
		public static string South_African { get { return Get("South African"); } }
	
		public static string South_Korean { get { return Get("South Korean"); } }
	
		public static string Spain { get { return Get("Spain"); } }
	
		public static string Spanish { get { return Get("Spanish"); } }
	
		public static string Specialist_Treatment_Costs { get { return Get("Specialist Treatment Costs"); } }
	
		public static string SpecialistTraining { get { return Get("SpecialistTraining"); } }
	
		public static string Sponsorship { get { return Get("Sponsorship"); } }
	
		public static string Sponsorship_Proposal_Offer { get { return Get("Sponsorship Proposal Offer"); } }
	
		public static string Sponsorships { get { return Get("Sponsorships"); } }
	
		public static string SprainedWrist { get { return Get("SprainedWrist"); } }
	
		public static string Squad { get { return Get("Squad"); } }
	
		/// <summary>
		/// Squad_Morale_Camp and SquadMoraleCamp, like Squad_Rehabilitation_Centre and SquadRehab,
		/// are separate keys. Each accessor makes exactly one Get call with its own literal.
		/// </summary>
		public static string Squad_Morale_Camp { get { return Get("Squad Morale Camp"); } }
	
		public static string Squad_Overview { get { return Get("Squad Overview"); } }
	
		public static string Squad_Rating { get { return Get("Squad Rating"); } }
	
		public static string Squad_Recovery_Resort { get { return Get("Squad Recovery Resort"); } }
	
		public static string Squad_Rehabilitation_Centre { get { return Get("Squad Rehabilitation Centre"); } }
	
		public static string Squad_Report { get { return Get("Squad Report"); } }
	
		public static string Squad_and_Staff_Luxury_Break { get { return Get("Squad and Staff Luxury Break"); } }
	
		public static string SquadDevelopment { get { return Get("SquadDevelopment"); } }
	
		public static string SquadMoraleCamp { get { return Get("SquadMoraleCamp"); } }
	
		public static string SquadMoraleHigh { get { return Get("SquadMoraleHigh"); } }
	
		public static string SquadMoraleLow { get { return Get("SquadMoraleLow"); } }
	
		public static string SquadRecovery { get { return Get("SquadRecovery"); } }
	
		public static string SquadRehab { get { return Get("SquadRehab"); } }
	
		public static string Sri_Lankan { get { return Get("Sri Lankan"); } }
	
		public static string Stadium { get { return Get("Stadium"); } }
	
		/// <summary>
		/// Stadium___Facilities comes from a key with three spaces between its words. It is
		/// distinct from Stadium_Facilities two properties down, whose key has one space.
		/// </summary>
		public static string Stadium___Facilities { get { return Get("Stadium   Facilities"); } }
	
		public static string Stadium_Costs { get { return Get("Stadium Costs"); } }
	
		public static string Stadium_Facilities { get { return Get("Stadium Facilities"); } }
	
		public static string Stadium_Facilities_Level { get { return Get("Stadium Facilities Level"); } }
	
		public static string Stadium_Level_3 { get { return Get("Stadium Level 3"); } }
	
		public static string StadiumAttendanceShort { get { return Get("StadiumAttendanceShort"); } }
	
		public static string StadiumLevelWithLevel { get { return Get("StadiumLevelWithLevel"); } }
	
		public static string Staff { get { return Get("Staff"); } }
	
		public static string Staff_Compensation_Offer { get { return Get("Staff Compensation Offer"); } }
	
		public static string Staff_List { get { return Get("Staff List"); } }
	
		public static string Staff_Main { get { return Get("Staff Main"); } }
	
		public static string Staff_Rating { get { return Get("Staff Rating"); } }
	
		public static string StaffRatedHigherThanAverage { get { return Get("StaffRatedHigherThanAverage"); } }
	
		public static string StaffRatedLowerThanAverage { get { return Get("StaffRatedLowerThanAverage"); } }
	
		public static string StaffRatedSameAverage { get { return Get("StaffRatedSameAverage"); } }
	
		public static string StaffSquadLuxuryBreak { get { return Get("StaffSquadLuxuryBreak"); } }
	
		public static string StaffTrainingComplete { get { return Get("StaffTrainingComplete"); } }
	
		public static string StaffTrainingConfirm { get { return Get("StaffTrainingConfirm"); } }
	
		/// <summary>
		/// StaffUnderContractDiscussedCompensation is thirty-nine characters and has no spaces, so
		/// it stays under the fifty-character cut and its name equals its key exactly.
		/// </summary>
		public static string StaffUnderContractDiscussedCompensation { get { return Get("StaffUnderContractDiscussedCompensation"); } }
	
		public static string StaffWantsTraining { get { return Get("StaffWantsTraining"); } }
	
		public static string Start_Game { get { return Get("Start Game"); } }
	
		public static string Start_New_Game { get { return Get("Start New Game"); } }
	
		public static string Starter_Pack { get { return Get("Starter Pack"); } }
	
		public static string Starting_Capacity { get { return Get("Starting Capacity"); } }
	
		public static string Statistics { get { return Get("Statistics"); } }
	
		public static string Status { get { return Get("Status"); } }
	
		public static string StiffBack { get { return Get("StiffBack"); } }
	
		public static string StiffGroin { get { return Get("StiffGroin"); } }
	
		public static string Sub { get { return Get("Sub"); } }
	
		public static string Submit { get { return Get("Submit"); } }
	
		public static string Submit_Player_Search_Details { get { return Get("Submit Player Search Details"); } }
	
		public static string Submit_Team { get { return Get("Submit Team"); } }
	
		public static string SubmitOffer { get { return Get("SubmitOffer"); } }
	
		public static string Substitutes { get { return Get("Substitutes"); } }
	
		public static string Sudanese { get { return Get("Sudanese"); } }
	
		public static string Suggest_Tactics { get { return Get("Suggest Tactics"); } }
	
		public static string SupportManager { get { return Get("SupportManager"); } }
	
		public static string Supporters_Investment { get { return Get("Supporters Investment"); } }
	
		public static string SupportersCelebInvestment { get { return Get("SupportersCelebInvestment"); } }
	
		public static string Supportive { get { return Get("Supportive"); } }
	
		public static string Surinamer { get { return Get("Surinamer"); } }
	
		public static string Surplus { get { return Get("Surplus"); } }
	
		public static string Surplus_Shortage { get { return Get("Surplus Shortage"); } }
	
		public static string Swazi { get { return Get("Swazi"); } }
	
		public static string Swedish { get { return Get("Swedish"); } }
	
		public static string Swipe_Left_or_Right_to_view_players { get { return Get("Swipe Left or Right to view players"); } }
	
		public static string Swiss { get { return Get("Swiss"); } }
	
		public static string Swollen_Heel { get { return Get("Swollen Heel"); } }
	
		public static string Syrian { get { return Get("Syrian"); } }
	
		public static string T_Connor { get { return Get("K Marlow"); } }
	
		public static string TAP_HERE { get { return Get("TAP HERE"); } }
	
		/// <summary>
		/// Keys that already contain underscores, such as TB_ContractResponse here and the TM_
		/// group below, are valid identifiers as written. Each of these names equals its key
		/// character for character.
		/// </summary>
		public static string TB_ContractResponse { get { return Get("TB_ContractResponse"); } }
	
		public static string TB_FundsEnd { get { return Get("TB_FundsEnd"); } }
	
		public static string TB_FundsEndAlreadyAsked { get { return Get("TB_FundsEndAlreadyAsked"); } }
	
		public static string TB_FundsQ1 { get { return Get("TB_FundsQ1"); } }
	
		public static string TB_Fundsintro { get { return Get("TB_Fundsintro"); } }
	
		public static string TB_Intro { get { return Get("TB_Intro"); } }
	
		public static string THIS_PLAYER_IS_UNLIKELY_TO_JOIN_YOUR_CLUB { get { return Get("THIS PLAYER IS UNLIKELY TO JOIN YOUR CLUB"); } }
	
		public static string TM_DemandImprovements { get { return Get("TM_DemandImprovements"); } }
	
		public static string TM_ForcePlaystyle { get { return Get("TM_ForcePlaystyle"); } }
	
		public static string TM_Intro { get { return Get("TM_Intro"); } }
	
		public static string TM_PerformIntro { get { return Get("TM_PerformIntro"); } }
	
		public static string TM_Performance { get { return Get("TM_Performance"); } }
	
		public static string TM_Playstylematch { get { return Get("TM_Playstylematch"); } }
	
		public static string TM_PoorDiscipline { get { return Get("TM_PoorDiscipline"); } }
	
		/// <summary>
		/// TM_PoorDiscipline1 carries its digit in the key itself, so the literal passed to Get
		/// ends in 1. The _1 and _2 suffixes on the Remember_managers names, by contrast, exist
		/// only in the identifiers.
		/// </summary>
		public static string TM_PoorDiscipline1 { get { return Get("TM_PoorDiscipline1"); } }
	
		/// <summary>
		/// TM_PraisePerf1 through TM_PraisePerf5 are five independent keys with no shared accessor
		/// or index. Nothing here takes an argument, so choosing among them has to happen in the
		/// caller.
		/// </summary>
		public static string TM_PraisePerf1 { get { return Get("TM_PraisePerf1"); } }
	
		public static string TM_PraisePerf2 { get { return Get("TM_PraisePerf2"); } }
	
		public static string TM_PraisePerf3 { get { return Get("TM_PraisePerf3"); } }
	
		public static string TM_PraisePerf4 { get { return Get("TM_PraisePerf4"); } }
	
		/// <summary>
		/// A new term in this range goes in the same way, as one get-only property whose body
		/// returns Get with the exact key literal. If its cut name matches an existing one, it
		/// needs a distinct suffix, as the Remember_managers names show. A duplicate identifier
		/// anywhere in the partial class does not compile.
		/// </summary>
		public static string TM_PraisePerf5 { get { return Get("TM_PraisePerf5"); } }
	}
}
