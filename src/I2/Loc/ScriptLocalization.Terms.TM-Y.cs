/*
 * Gives code a typed, read-only static string property for each localization term in this part of
 * the partial ScriptLocalization class. UI code can then write a property name, as
 * HomeScreen_Panel does with ScriptLocalization.Tap_on_a_job_for_more_details, instead of typing
 * the key itself. Each getter passes its literal key to Get on every read and stores nothing, so
 * every read returns whatever Get gives for that key at that moment. The properties share no state
 * and need no order of calls. A key without a property can still be read through Get directly, as
 * ForceTacticsPopUp does for its mentality options.
 */
using System.Collections.Generic;

namespace I2.Loc
{
    public static partial class ScriptLocalization 
	{
		/// <summary>
		/// Here the name and the key are the same text. On many lines below they differ: spaces and
		/// punctuation show as underscores in the name. So the string passed to Get, not the
		/// property name, is what has to match a term in the localization data.
		/// </summary>
		public static string TM_PraisePerformance { get { return Get("TM_PraisePerformance");} }
		public static string TOTAL { get { return Get("TOTAL");} }
		/// <summary>
		/// The key here is "TRAINING FOCUS", and Training_Focus further down reads "Training
		/// Focus". Get receives two different strings, so editing the text of one term leaves the
		/// other as it was; TWEET_GAME and Tweet_Game are a pair of the same kind.
		/// </summary>
		public static string TRAINING_FOCUS { get { return Get("TRAINING FOCUS");} }
		public static string TV_Money { get { return Get("TV Money");} }
		public static string TWEET_GAME { get { return Get("TWEET GAME");} }
		public static string Tactical_Knowledge { get { return Get("Tactical Knowledge");} }
		public static string Tactical_Preferences { get { return Get("Tactical Preferences");} }
		public static string TacticalString1 { get { return Get("TacticalString1");} }
		public static string TacticalString2 { get { return Get("TacticalString2");} }
		public static string Taiwanese { get { return Get("Taiwanese");} }
		public static string Tajik { get { return Get("Tajik");} }
		/// <summary>
		/// Long sentence keys give names cut at fifty characters, here ending in "and_". The name
		/// cannot show the whole sentence, so read the key inside Get to see which text this is.
		/// </summary>
		public static string Take_on_the_role_as_a_Director_at_a_real_club_and_ { get { return Get("Take on the role as a Director at a real club and work your way up to better clubs");} }
		public static string Tanzanian { get { return Get("Tanzanian");} }
		public static string Tap_below_to_view_investment_options { get { return Get("Tap below to view investment options");} }
		public static string Tap_here_to_upgrade_your_coaching_badge_to_improve { get { return Get("Tap here to upgrade your coaching badge to improve your rating and your clubs attractiveness");} }
		public static string Tap_on_a_coin_pack_below_to_purchase_coins { get { return Get("Tap on a coin pack below to purchase coins");} }
		/// <summary>
		/// HomeScreen_Panel shows this text in its club line whenever GameManager.GetMyClub returns
		/// null. Changing this key changes what a user without a club sees on the home screen.
		/// </summary>
		public static string Tap_on_a_job_for_more_details { get { return Get("Tap on a job for more details");} }
		public static string Tap_on_an_injured_player_for_more_details { get { return Get("Tap on an injured player for more details");} }
		public static string Tap_to_Select_Training_Focus { get { return Get("Tap to Select Training Focus");} }
		/// <summary>
		/// The two keys differ only in the three spaces between "Academy" and "Training Ground".
		/// The name shows one underscore for each of those spaces, so the triple underscore marks
		/// this key, and Tap_to_View_Academy_Training_Ground is the single-spaced one.
		/// </summary>
		public static string Tap_to_View_Academy___Training_Ground { get { return Get("Tap to View Academy   Training Ground");} }
		public static string Tap_to_View_Academy_Training_Ground { get { return Get("Tap to View Academy Training Ground");} }
		public static string Tap_to_View_Stadium_and_Facilities { get { return Get("Tap to View Stadium and Facilities");} }
		public static string Tap_to_select_training_focus { get { return Get("Tap to select training focus");} }
		public static string Tap_to_start_new_search { get { return Get("Tap to start new search");} }
		public static string Target_Age { get { return Get("Target Age");} }
		public static string Target_Role { get { return Get("Target Role");} }
		public static string Targets { get { return Get("Targets");} }
		public static string Targets_And_Expectations { get { return Get("Targets And Expectations");} }
		public static string Targets_Found { get { return Get("Targets Found");} }
		public static string TargetsNotAchieveable { get { return Get("TargetsNotAchieveable");} }
		public static string Team_Selection { get { return Get("Team Selection");} }
		public static string Terminate_Contract { get { return Get("Terminate Contract");} }
		public static string TerminateClientContract { get { return Get("TerminateClientContract");} }
		public static string Thai { get { return Get("Thai");} }
		public static string ThankYouClientNotInterestedNewChallenge { get { return Get("ThankYouClientNotInterestedNewChallenge");} }
		public static string ThankYouClientNotInterestedWillLeave { get { return Get("ThankYouClientNotInterestedWillLeave");} }
		public static string ThankYouClientNotInterestedYearsLeft { get { return Get("ThankYouClientNotInterestedYearsLeft");} }
		/// <summary>
		/// Both names would be the same after the fifty-character cut, so they carry _1 and _2. The
		/// keys differ only in the extra spaces after "football club" and before "The developers"
		/// in _1, so choose the property whose key matches the text held in the localization data.
		/// </summary>
		public static string Thanks_for_investing_in_upgrading_the_infastructur_1 { get { return Get("Thanks for investing in upgrading the infastructure of the football club  which will improve revenues and the reputation of the club   The developers have been briefed and are ready to commence work on your conformation");} }
		public static string Thanks_for_investing_in_upgrading_the_infastructur_2 { get { return Get("Thanks for investing in upgrading the infastructure of the football club which will improve revenues and the reputation of the club The developers have been briefed and are ready to commence work on your conformation");} }
		public static string ThanksForInterestClientLeaveEndOfDeal { get { return Get("ThanksForInterestClientLeaveEndOfDeal");} }
		public static string ThanksForInterestClientNotInterested { get { return Get("ThanksForInterestClientNotInterested");} }
		public static string ThanksForInterestFewYearsLeft { get { return Get("ThanksForInterestFewYearsLeft");} }
		public static string ThanksForInvestingInUpgrading { get { return Get("ThanksForInvestingInUpgrading");} }
		public static string ThanksForOfferOneYearProContract { get { return Get("ThanksForOfferOneYearProContract");} }
		public static string ThanksForOfferReview { get { return Get("ThanksForOfferReview");} }
		public static string ThanksOfferRejected { get { return Get("ThanksOfferRejected");} }
		public static string ThanksWontBeRejoiningClub { get { return Get("ThanksWontBeRejoiningClub");} }
		public static string The_Board { get { return Get("The Board");} }
		public static string The_Boards_Opinion { get { return Get("The Boards Opinion");} }
		public static string The_Championship { get { return Get("The Championship");} }
		/// <summary>
		/// With a double space before "Tap", the fifty-character cut ends this name in "__Tap";
		/// with a single space, the next name ends in "_Tap_". The cut names already differ, which
		/// is why this pair needs no number suffix.
		/// </summary>
		public static string These_are_the_current_Director_jobs_available__Tap { get { return Get("These are the current Director jobs available  Tap on a job to view details and apply");} }
		public static string These_are_the_current_Director_jobs_available_Tap_ { get { return Get("These are the current Director jobs available Tap on a job to view details and apply");} }
		public static string These_players_are_deemed_not_part_of_the_managers__1 { get { return Get("These players are deemed not part of the managers plans  Consider selling these players as they have a few years left on their contract  These players can have their contracts terminated but it may be costly");} }
		public static string These_players_are_deemed_not_part_of_the_managers__2 { get { return Get("These players are deemed not part of the managers plans Consider selling these players as they have a few years left on their contract These players can have their contracts terminated but it may be costly");} }
		/// <summary>
		/// The count runs on from the pair above (_3 and _4 after _1 and _2) even though the
		/// wording differs. The suffix only keeps names apart; it does not tie a name to a text,
		/// and only the key in Get does that.
		/// </summary>
		public static string These_players_are_not_wanted_by_the_manager_and_ha_3 { get { return Get("These players are not wanted by the manager and have less than 12 months on their contract  If you can sell these players then great  if not they probably need their contracts terminated to free up funds");} }
		public static string These_players_are_not_wanted_by_the_manager_and_ha_4 { get { return Get("These players are not wanted by the manager and have less than 12 months on their contract If you can sell these players then great if not they probably need their contracts terminated to free up funds");} }
		public static string These_reports_will_take_a_number_of_days_to_comple_5 { get { return Get("These reports will take a number of days to complete as I am very busy  Do you want to get them within a day by using an external scouting company");} }
		public static string These_reports_will_take_a_number_of_days_to_comple_6 { get { return Get("These reports will take a number of days to complete as I am very busy Do you want to get them within a day by using an external scouting company");} }
		public static string This_Player_Will_Return_To_Training_In { get { return Get("This Player Will Return To Training In");} }
		public static string This_Season { get { return Get("This Season");} }
		public static string This_Years_Profit_Loss { get { return Get("This Years Profit Loss");} }
		public static string This_indicates_a_young_player_who_you_need_to_keep_1 { get { return Get("This indicates a young player who you need to keep an eye on as they may develop into a very good player  These players may need to be loaned out to get experience");} }
		public static string This_indicates_a_young_player_who_you_need_to_keep_2 { get { return Get("This indicates a young player who you need to keep an eye on as they may develop into a very good player These players may need to be loaned out to get experience");} }
		public static string This_indicates_that_a_player_is_required_in_this_p_3 { get { return Get("This indicates that a player is required in this position urgently  This should be your first priority");} }
		public static string This_indicates_that_a_player_is_required_in_this_p_4 { get { return Get("This indicates that a player is required in this position urgently This should be your first priority");} }
		public static string This_is_the_average_amount_of_revenue_per_person_y_5 { get { return Get("This is the average amount of revenue per person you generate on matchdays with your current facilities  Better facilities and a better commercial manager will generate greater revenue per head");} }
		public static string This_is_the_average_amount_of_revenue_per_person_y_6 { get { return Get("This is the average amount of revenue per person you generate on matchdays with your current facilities Better facilities and a better commercial manager will generate greater revenue per head");} }
		public static string This_is_the_country_that_you_prefer_to_manage_in { get { return Get("This is the country that you prefer to manage in");} }
		public static string This_is_the_country_that_you_prefer_to_work_in { get { return Get("This is the country that you prefer to work in");} }
		public static string This_new_purpose_built_stadium_will_improve_your_c_1 { get { return Get("This new purpose built stadium will improve your clubs reputation amongst staff  players and fans and generate greater potential revenues into the club");} }
		public static string This_new_purpose_built_stadium_will_improve_your_c_2 { get { return Get("This new purpose built stadium will improve your clubs reputation amongst staff players and fans and generate greater potential revenues into the club");} }
		public static string This_new_stadium_will_improve_your_clubs_reputatio_3 { get { return Get("This new stadium will improve your clubs reputation  and generate greater potential revenues into the club");} }
		public static string This_new_stadium_will_improve_your_clubs_reputatio_4 { get { return Get("This new stadium will improve your clubs reputation and generate greater potential revenues into the club");} }
		public static string This_player_has_been_with_our_academy_from_a_young_5 { get { return Get("This player has been with our academy from a young age and is one of our stronger players in the youth team  We would advise getting a potential report on this player to further understand his likely potential");} }
		public static string This_player_has_been_with_our_academy_from_a_young_6 { get { return Get("This player has been with our academy from a young age and is one of our stronger players in the youth team We would advise getting a potential report on this player to further understand his likely potential");} }
		/// <summary>
		/// _5 and _6 differ only in spacing. _7 ends with "the likely potential of the player"
		/// where they say "his likely potential", so it holds different wording rather than a
		/// spacing variant.
		/// </summary>
		public static string This_player_has_been_with_our_academy_from_a_young_7 { get { return Get("This player has been with our academy from a young age and is one of our stronger players in the youth team We would advise getting a potential report on this player to further understand the likely potential of the player");} }
		public static string This_player_your_manager_believes_is_a_star_player { get { return Get("This player your manager believes is a star player who should be kept happy and be tied to the club on a longer contract when possible");} }
		public static string This_staff_member_is_currently_under_contract__and { get { return Get("This staff member is currently under contract  and therefore we need to agree compensation with the club before we are able to talk directly to the member of staff Please advise what compensation you would like to offer and we will submit it to them immediately");} }
		public static string This_staff_member_is_currently_under_contract_and_ { get { return Get("This staff member is currently under contract and therefore we need to agree compensation with the club before we are able to talk directly to the member of staff Please advise what compensation you would like to offer and we will submit it to them immediately");} }
		public static string Thursday { get { return Get("Thursday");} }
		public static string Ticket_Information { get { return Get("Ticket Information");} }
		public static string TicketAvailability { get { return Get("TicketAvailability");} }
		public static string TicketPrice { get { return Get("TicketPrice");} }
		public static string TightCalf { get { return Get("TightCalf");} }
		public static string TightGroin { get { return Get("TightGroin");} }
		public static string TightHamstring { get { return Get("TightHamstring");} }
		public static string TightThigh { get { return Get("TightThigh");} }
		public static string TipsAtrractivenessGood { get { return Get("TipsAtrractivenessGood");} }
		public static string TipsAtrractivenessOkay { get { return Get("TipsAtrractivenessOkay");} }
		public static string TipsAtrractivenessPoor { get { return Get("TipsAtrractivenessPoor");} }
		public static string TipsAverageAgeGood { get { return Get("TipsAverageAgeGood");} }
		public static string TipsAverageAgeOkay { get { return Get("TipsAverageAgeOkay");} }
		public static string TipsAverageAgePoor { get { return Get("TipsAverageAgePoor");} }
		public static string TipsInjuriesGood { get { return Get("TipsInjuriesGood");} }
		public static string TipsInjuriesOkay { get { return Get("TipsInjuriesOkay");} }
		public static string TipsInjuriesPoor { get { return Get("TipsInjuriesPoor");} }
		public static string TipsManagerMoraleGood { get { return Get("TipsManagerMoraleGood");} }
		public static string TipsManagerMoraleOkay { get { return Get("TipsManagerMoraleOkay");} }
		public static string TipsManagerMoralePoor { get { return Get("TipsManagerMoralePoor");} }
		public static string TipsManagerRatingGood { get { return Get("TipsManagerRatingGood");} }
		public static string TipsManagerRatingOkay { get { return Get("TipsManagerRatingOkay");} }
		public static string TipsManagerRatingPoor { get { return Get("TipsManagerRatingPoor");} }
		public static string TipsPlaystyleGood { get { return Get("TipsPlaystyleGood");} }
		public static string TipsPlaystyleOkay { get { return Get("TipsPlaystyleOkay");} }
		public static string TipsPlaystylePoor { get { return Get("TipsPlaystylePoor");} }
		public static string TipsProfitLossGood { get { return Get("TipsProfitLossGood");} }
		public static string TipsProfitLossOkay { get { return Get("TipsProfitLossOkay");} }
		public static string TipsProfitLossPoor { get { return Get("TipsProfitLossPoor");} }
		public static string TipsSquadFitnessGood { get { return Get("TipsSquadFitnessGood");} }
		public static string TipsSquadFitnessOkay { get { return Get("TipsSquadFitnessOkay");} }
		public static string TipsSquadFitnessPoor { get { return Get("TipsSquadFitnessPoor");} }
		public static string TipsSquadMoraleGood { get { return Get("TipsSquadMoraleGood");} }
		public static string TipsSquadMoraleOkay { get { return Get("TipsSquadMoraleOkay");} }
		public static string TipsSquadMoralePoor { get { return Get("TipsSquadMoralePoor");} }
		public static string TipsSquadRatingGood { get { return Get("TipsSquadRatingGood");} }
		public static string TipsSquadRatingOkay { get { return Get("TipsSquadRatingOkay");} }
		public static string TipsSquadRatingPoor { get { return Get("TipsSquadRatingPoor");} }
		public static string TipsStaffRatingGood { get { return Get("TipsStaffRatingGood");} }
		public static string TipsStaffRatingOkay { get { return Get("TipsStaffRatingOkay");} }
		public static string TipsStaffRatingPoor { get { return Get("TipsStaffRatingPoor");} }
		public static string To { get { return Get("To");} }
		/// <summary>
		/// The three keys differ only in their double spaces: _1 has two ("playing  hire" and "team
		/// and"), _2 keeps only the first, and _3 has none. Each is a separate term for Get, though
		/// the sentence reads the same.
		/// </summary>
		public static string To_be_successful_you_must_establish_your_own_way_o_1 { get { return Get("To be successful you must establish your own way of playing  hire a good manager and management team  and recruit the right players and staff to fit into the way you want the team to play");} }
		public static string To_be_successful_you_must_establish_your_own_way_o_2 { get { return Get("To be successful you must establish your own way of playing  hire a good manager and management team and recruit the right players and staff to fit into the way you want the team to play");} }
		public static string To_be_successful_you_must_establish_your_own_way_o_3 { get { return Get("To be successful you must establish your own way of playing hire a good manager and management team and recruit the right players and staff to fit into the way you want the team to play");} }
		public static string ToAgreeNewDeal { get { return Get("ToAgreeNewDeal");} }
		public static string Togolese { get { return Get("Togolese");} }
		public static string Tongan { get { return Get("Tongan");} }
		public static string Topfour { get { return Get("Topfour");} }
		public static string Total_Annual_Sponsorship { get { return Get("Total Annual Sponsorship");} }
		public static string Total_Income { get { return Get("Total Income");} }
		public static string Total_Overheads { get { return Get("Total Overheads");} }
		public static string Total_Squad_Value { get { return Get("Total Squad Value");} }
		public static string Total_Squad_Wage { get { return Get("Total Squad Wage");} }
		public static string Traditional_Playing_Style { get { return Get("Traditional Playing Style");} }
		public static string Traditional_Style { get { return Get("Traditional Style");} }
		public static string Train_Staff { get { return Get("Train Staff");} }
		public static string Train_Staff_Member { get { return Get("Train Staff Member");} }
		public static string Training_Focus { get { return Get("Training Focus");} }
		public static string Training_Ground { get { return Get("Training Ground");} }
		public static string Training_Ground_Costs { get { return Get("Training Ground Costs");} }
		public static string Training_Schedule { get { return Get("Training Schedule");} }
		public static string Training_Schedules { get { return Get("Training Schedules");} }
		public static string TrainingGroundLevel { get { return Get("TrainingGroundLevel");} }
		/// <summary>
		/// The underscore is part of the key "Training_NA" itself, so here the name and the key are
		/// one and the same string.
		/// </summary>
		public static string Training_NA { get { return Get("Training_NA");} }
		public static string Transfer { get { return Get("Transfer");} }
		public static string Transfer_Fee_s { get { return Get("Transfer Fee s");} }
		public static string Transfer_Fee_s_Received { get { return Get("Transfer Fee s Received");} }
		public static string Transfer_History { get { return Get("Transfer History");} }
		public static string Transfer_In { get { return Get("Transfer In");} }
		public static string Transfer_List { get { return Get("Transfer List");} }
		public static string Transfer_List_Player { get { return Get("Transfer List Player");} }
		public static string Transfer_Listed___Free_Agents { get { return Get("Transfer Listed   Free Agents");} }
		public static string Transfer_Listed_Free_Agents { get { return Get("Transfer Listed Free Agents");} }
		public static string Transfer_Market { get { return Get("Transfer Market");} }
		public static string Transfer_Market_Unavailable_You_can_only_sign_and_ { get { return Get("Transfer Market Unavailable You can only sign and register players from July to May");} }
		public static string Transfer_Offer { get { return Get("Transfer Offer");} }
		public static string Transfer_Targets_Shortlists { get { return Get("Transfer Targets Shortlists");} }
		public static string TransferFundsAmount { get { return Get("TransferFundsAmount");} }
		public static string TransferPlayerBlocked { get { return Get("TransferPlayerBlocked");} }
		public static string Transferlisted { get { return Get("Transferlisted");} }
		public static string Transfers { get { return Get("Transfers");} }
		public static string Transfers_Fee_s_Paid { get { return Get("Transfers Fee s Paid");} }
		public static string Transfers_Fee_s_Recieved { get { return Get("Transfers Fee s Recieved");} }
		public static string Transfers_Out { get { return Get("Transfers Out");} }
		public static string Treat_all_injured_players_and_aid_recovery { get { return Get("Treat all injured players and aid recovery");} }
		/// <summary>
		/// The key holds an ampersand with a space on each side. A C# identifier cannot contain
		/// "&amp;" or spaces, so the name shows all three characters as underscores.
		/// </summary>
		public static string Trinidad___Tobago { get { return Get("Trinidad & Tobago");} }
		public static string Trinidadian_or_Tobagonian { get { return Get("Trinidadian or Tobagonian");} }
		public static string Tuesday { get { return Get("Tuesday");} }
		public static string Tunisian { get { return Get("Tunisian");} }
		public static string Turkish { get { return Get("Turkish");} }
		public static string Tuvaluan { get { return Get("Tuvaluan");} }
		public static string Tweet_Game { get { return Get("Tweet Game");} }
		public static string Tweet_about_the_game_on_twitter_and_earn_coins { get { return Get("Tweet about the game on twitter and earn coins");} }
		public static string UEFACup { get { return Get("UEFACup");} }
		public static string Ugandan { get { return Get("Ugandan");} }
		public static string Ukrainian { get { return Get("Ukrainian");} }
		public static string Ultimatum { get { return Get("Ultimatum");} }
		public static string Unable_to_load_save_file_and_no_back_up_exists_You { get { return Get("Unable to load save file and no back up exists You need to start a new game You will receive some bonus coins upon starting a new game relative to the time that was lost due to this error");} }
		public static string UnableToLoan { get { return Get("UnableToLoan");} }
		public static string Under_Construction { get { return Get("Under Construction");} }
		public static string Under18 { get { return Get("Under18");} }
		public static string Under21 { get { return Get("Under21");} }
		public static string UnderTwentyOne { get { return Get("UnderTwentyOne");} }
		public static string Undercontract { get { return Get("Undercontract");} }
		public static string Unhappy { get { return Get("Unhappy");} }
		public static string Unknown { get { return Get("Unknown");} }
		public static string Up_to_1_week { get { return Get("Up to 1 week");} }
		public static string Upgrade { get { return Get("Upgrade");} }
		public static string Upgrade_Academy { get { return Get("Upgrade Academy");} }
		public static string Upgrade_Badge { get { return Get("Upgrade Badge");} }
		public static string Upgrade_Badges { get { return Get("Upgrade Badges");} }
		public static string Upgrade_Coaching_Badge { get { return Get("Upgrade Coaching Badge");} }
		public static string Upgrade_Facilities { get { return Get("Upgrade Facilities");} }
		public static string Upgrade_Seating { get { return Get("Upgrade Seating");} }
		public static string Upgrade_Training { get { return Get("Upgrade Training");} }
		public static string Upgrade_Training_Ground { get { return Get("Upgrade Training Ground");} }
		public static string Upgrade_your_coaching_badge_to_get_betters_jobs_an { get { return Get("Upgrade your coaching badge to get betters jobs and attract better staff and players to your club");} }
		public static string Upgrade_your_stadium_to_a_new_purpose_built_stadiu { get { return Get("Upgrade your stadium to a new purpose built stadium with extra capcity and potential for further developments This new stadium will also improve your clubs reputation Choose your prefered development option");} }
		public static string UpgradeAcademyLevel { get { return Get("UpgradeAcademyLevel");} }
		public static string UpgradeCoachingBadge { get { return Get("UpgradeCoachingBadge");} }
		public static string UpgradeCoachingBadge1 { get { return Get("UpgradeCoachingBadge1");} }
		public static string UpgradeCostAmount { get { return Get("UpgradeCostAmount");} }
		public static string UpgradeFacReq { get { return Get("UpgradeFacReq");} }
		public static string UpgradeSeatingCapacity { get { return Get("UpgradeSeatingCapacity");} }
		public static string UpgradeStadiumFacilitiesLevel { get { return Get("UpgradeStadiumFacilitiesLevel");} }
		public static string UpgradeStadiumToLevel { get { return Get("UpgradeStadiumToLevel");} }
		public static string UpgradeTrainingGroundLevel { get { return Get("UpgradeTrainingGroundLevel");} }
		public static string Uppermidtable { get { return Get("Uppermidtable");} }
		public static string Uruguayan { get { return Get("Uruguayan");} }
		public static string Uzbekistani { get { return Get("Uzbekistani");} }
		public static string VIEW_LEAGUE { get { return Get("VIEW LEAGUE");} }
		public static string Value { get { return Get("Value");} }
		public static string Venezuelan { get { return Get("Venezuelan");} }
		public static string VeryHappy { get { return Get("VeryHappy");} }
		public static string VeryUnhappy { get { return Get("VeryUnhappy");} }
		public static string Vietnamese { get { return Get("Vietnamese");} }
		public static string View_Coin_Deals { get { return Get("View Coin Deals");} }
		public static string View_Jobs { get { return Get("View Jobs");} }
		public static string View_Scout_Report { get { return Get("View Scout Report");} }
		public static string View_Shortlisted__Players { get { return Get("View Shortlisted  Players");} }
		public static string View_Shortlisted_Players { get { return Get("View Shortlisted Players");} }
		public static string View_Squad { get { return Get("View Squad");} }
		public static string View_Squad_Report { get { return Get("View Squad Report");} }
		public static string View_Stats { get { return Get("View Stats");} }
		public static string View_Transfer_Listed___Free_Players { get { return Get("View Transfer Listed   Free Players");} }
		public static string View_Transfer_Listed_Free_Players { get { return Get("View Transfer Listed Free Players");} }
		public static string ViewCoachingBadges { get { return Get("ViewCoachingBadges");} }
		public static string ViewDetails { get { return Get("ViewDetails");} }
		public static string ViewExpectations { get { return Get("ViewExpectations");} }
		public static string ViewFacilities { get { return Get("ViewFacilities");} }
		public static string ViewHints { get { return Get("ViewHints");} }
		public static string ViewInjuredPlayers { get { return Get("ViewInjuredPlayers");} }
		public static string ViewPhysioReport { get { return Get("ViewPhysioReport");} }
		public static string ViewPlayers { get { return Get("ViewPlayers");} }
		public static string ViewPotential { get { return Get("ViewPotential");} }
		public static string ViewProfile { get { return Get("ViewProfile");} }
		public static string W { get { return Get("W");} }
		public static string WATCH_VIDEO { get { return Get("WATCH VIDEO");} }
		/// <summary>
		/// These keys are separate from WideForwardShort and WideMidfieldShort at the end of the
		/// class. Each property reads only its own key, so changing one text leaves the other
		/// unchanged.
		/// </summary>
		public static string WFWideForwards { get { return Get("WFWideForwards");} }
		public static string WMWideMids { get { return Get("WMWideMids");} }
		public static string Wage { get { return Get("Wage");} }
		public static string Wage_Budget { get { return Get("Wage Budget");} }
		public static string Wage_Budget_Left { get { return Get("Wage Budget Left");} }
		public static string Wage_Budget_Per_Week { get { return Get("Wage Budget Per Week");} }
		public static string Wage_Budget_Remaining { get { return Get("Wage Budget Remaining");} }
		public static string Wage_Contribution_Required { get { return Get("Wage Contribution Required");} }
		public static string Wage_PW { get { return Get("Wage PW");} }
		public static string WageAmount { get { return Get("WageAmount");} }
		public static string WageAndAvailableFunds { get { return Get("WageAndAvailableFunds");} }
		public static string WageBudgetAvailableAmount { get { return Get("WageBudgetAvailableAmount");} }
		public static string WageBudgetRemainingAmount { get { return Get("WageBudgetRemainingAmount");} }
		public static string WageHeader { get { return Get("WageHeader");} }
		public static string WagesAvailableAmount { get { return Get("WagesAvailableAmount");} }
		public static string WarningNoBidsOnLoan { get { return Get("WarningNoBidsOnLoan");} }
		public static string Watch_a_short_video_ad_in_the_break_and_earn_free_ { get { return Get("Watch a short video ad in the break and earn free coins");} }
		/// <summary>
		/// _2 names the post "Director Of Football", while _1 and _3 say only "Director". _1 and _3
		/// differ only in their double spaces, so _2 is the one with different wording.
		/// </summary>
		public static string We_have_recieved_your_request_to_resign_from_your__1 { get { return Get("We have recieved your request to resign from your position as Director  We do not want to lose you  but will accept your resignation if that is your wish  Please confirm you wish to proceed and this will be processed immediately");} }
		public static string We_have_recieved_your_request_to_resign_from_your__2 { get { return Get("We have recieved your request to resign from your position as Director Of Football We do not want to lose you but will accept your resignation if that is your wish Please confirm you wish to proceed and this will be processed immediately");} }
		public static string We_have_recieved_your_request_to_resign_from_your__3 { get { return Get("We have recieved your request to resign from your position as Director We do not want to lose you but will accept your resignation if that is your wish Please confirm you wish to proceed and this will be processed immediately");} }
		public static string Wednesday { get { return Get("Wednesday");} }
		public static string Weekly_Wage { get { return Get("Weekly Wage");} }
		/// <summary>
		/// The four keys hold two wordings: "Soccer club" in _1 and _3, "football club" in _2 and
		/// _4. Each wording comes once double-spaced and once single-spaced. The prefix changes
		/// from "care_" to "caree_" at _3 because the single space after "Director" moves the
		/// fifty-character cut one letter further.
		/// </summary>
		public static string Welcome_to_Club_Soccer_Director__This_is_your_care_1 { get { return Get("Welcome to Club Soccer Director  This is your career as a Director at a real Soccer club  Your job is to successfully run the club and to report to the board");} }
		public static string Welcome_to_Club_Soccer_Director__This_is_your_care_2 { get { return Get("Welcome to Club Soccer Director  This is your career as a Director at a real football club  Your job is to successfully run the club and to report to the board");} }
		public static string Welcome_to_Club_Soccer_Director_This_is_your_caree_3 { get { return Get("Welcome to Club Soccer Director This is your career as a Director at a real Soccer club Your job is to successfully run the club and to report to the board");} }
		public static string Welcome_to_Club_Soccer_Director_This_is_your_caree_4 { get { return Get("Welcome to Club Soccer Director This is your career as a Director at a real football club Your job is to successfully run the club and to report to the board");} }
		public static string Welsh { get { return Get("Welsh");} }
		public static string What_position_are_you_looking_for { get { return Get("What position are you looking for");} }
		public static string What_type_of_contract_are_you_interested_in { get { return Get("What type of contract are you interested in");} }
		public static string What_type_of_player____Established__Potential_etc { get { return Get("What type of player    Established  Potential etc");} }
		public static string What_type_of_player_Established_Potential_etc { get { return Get("What type of player Established Potential etc");} }
		public static string WonShort { get { return Get("WonShort");} }
		/// <summary>
		/// The key contains an apostrophe ("Won'tRenew"). The name shows it as an underscore, since
		/// an identifier cannot hold one.
		/// </summary>
		public static string Won_tRenew { get { return Get("Won'tRenew");} }
		public static string You { get { return Get("You");} }
		public static string Your_Club { get { return Get("Your Club");} }
		/// <summary>
		/// These two follow Your_Club out of alphabetical order. The order has no effect, because
		/// each getter stands alone and calls Get only with its own key.
		/// </summary>
		public static string WideMidfieldShort { get { return Get("WideMidfieldShort");} }
		public static string WideForwardShort { get { return Get("WideForwardShort");} }
	}
}
