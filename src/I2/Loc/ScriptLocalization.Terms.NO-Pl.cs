/*
 * Maps a run of localization term keys, from NOTENOUGHCOINS to PlayerMoansAboutPlayer, onto static
 * read-only string properties of ScriptLocalization. Each property passes one fixed key literal to
 * Get and returns Get's result unchanged. No property has a field or cache, so every read is a
 * fresh Get call, and the property adds only a compile-time name for the key. Each property name
 * is its key with every space or hyphen turned into an underscore, and the entries run in ordinal
 * order of the key strings. C# requires every property name to be unique across all declarations
 * of this partial class.
 */
namespace I2.Loc
{
	// Helper class that allows using localization from scripts using intellisense.
	// It is not required to use it, but allows accessing the terms without using strings which are hard to remember.
	public static partial class ScriptLocalization
	{
		/// <summary>
		/// The key is all capitals, and it sorts ahead of Namibian because ordinal comparison puts
		/// 'O' (79) before 'a' (97). The character codes decide the order, not a case-insensitive
		/// reading of the words.
		/// </summary>
		public static string NOTENOUGHCOINS { get { return Get ("NOTENOUGHCOINS"); } }
		/// <summary>
		/// Namibian shows the plain case: the key has no spaces, so the property name and the key
		/// string are identical. Renaming the property changes callers' code but not which term is
		/// read, as long as the literal passed to Get stays the same.
		/// </summary>
		public static string Namibian { get { return Get ("Namibian"); } }
		public static string NationalStadium { get { return Get ("NationalStadium"); } }
		public static string Nationality { get { return Get ("Nationality"); } }
		public static string Nauruan { get { return Get ("Nauruan"); } }
		public static string NeckStrain { get { return Get ("NeckStrain"); } }
		public static string NeedToFire { get { return Get ("NeedToFire"); } }
		public static string Nepalese { get { return Get ("Nepalese"); } }
		/// <summary>
		/// Netherlander and Netherlands are two separate keys one letter apart, and each getter
		/// reads only its own term. They sort in this order because 'r' precedes 's'.
		/// </summary>
		public static string Netherlander { get { return Get ("Netherlander"); } }
		public static string Netherlands { get { return Get ("Netherlands"); } }
		/// <summary>
		/// The key holds a space, so the property name swaps it for an underscore: New_Caledonian
		/// reads "New Caledonian". The key also decides placement: a space (32) sorts before 'C'
		/// (67), so this entry comes before NewCapacityAmount, although '_' (95) would put the
		/// property name after it.
		/// </summary>
		public static string New_Caledonian { get { return Get ("New Caledonian"); } }
		/// <summary>
		/// New_Contract reads "New Contract", while NewContract below reads "NewContract". The keys
		/// differ by one space, so they are distinct terms and each can carry its own text. Merging
		/// the two properties would change the term one set of callers receives.
		/// </summary>
		public static string New_Contract { get { return Get ("New Contract"); } }
		public static string New_Stadium_Cost { get { return Get ("New Stadium Cost"); } }
		public static string New_Zealander { get { return Get ("New Zealander"); } }
		public static string NewCapacityAmount { get { return Get ("NewCapacityAmount"); } }
		public static string NewContract { get { return Get ("NewContract"); } }
		/// <summary>
		/// Each literal goes to Get exactly as written, and nothing here changes its case. So these
		/// NewsBar keys with a capital B and NewsbarTopPlayer further down, with a lowercase b,
		/// stay two different spellings.
		/// </summary>
		public static string NewsBarFreeTransfer { get { return Get ("NewsBarFreeTransfer"); } }
		public static string NewsBarLoan { get { return Get ("NewsBarLoan"); } }
		public static string NewsBarManagerAppointed { get { return Get ("NewsBarManagerAppointed"); } }
		public static string NewsBarManagerSacked { get { return Get ("NewsBarManagerSacked"); } }
		public static string NewsBarScorePenalties { get { return Get ("NewsBarScorePenalties"); } }
		public static string NewsBarStaffAppointed { get { return Get ("NewsBarStaffAppointed"); } }
		public static string NewsBarStaffLeft { get { return Get ("NewsBarStaffLeft"); } }
		public static string NewsBarTransfer { get { return Get ("NewsBarTransfer"); } }
		public static string NewsBarYouthPromoted { get { return Get ("NewsBarYouthPromoted"); } }
		/// <summary>
		/// The NewsHeadline, NewsQuote and NewsSubText blocks mostly share suffixes such as
		/// AvoidRelegation or TeamPromoted, which gives up to three keys per suffix. The blocks are
		/// not fully parallel: there are 41 headline, 39 quote and 41 subtext keys here.
		/// </summary>
		public static string NewsHeadlineAvoidRelegation { get { return Get ("NewsHeadlineAvoidRelegation"); } }
		public static string NewsHeadlineBoringFootball { get { return Get ("NewsHeadlineBoringFootball"); } }
		/// <summary>
		/// ContactDismissed appears here as a NewsHeadline key and as a NewsSubText key, but no
		/// NewsQuote property among these entries uses that suffix.
		/// </summary>
		public static string NewsHeadlineContactDismissed { get { return Get ("NewsHeadlineContactDismissed"); } }
		public static string NewsHeadlineContractExpired { get { return Get ("NewsHeadlineContractExpired"); } }
		public static string NewsHeadlineContractNoDealFinalYear { get { return Get ("NewsHeadlineContractNoDealFinalYear"); } }
		public static string NewsHeadlineContractTwoYearDeal { get { return Get ("NewsHeadlineContractTwoYearDeal"); } }
		/// <summary>
		/// CupFinalLoss likewise appears with the NewsHeadline and NewsSubText prefixes but has no
		/// NewsQuote counterpart in this list.
		/// </summary>
		public static string NewsHeadlineCupFinalLoss { get { return Get ("NewsHeadlineCupFinalLoss"); } }
		public static string NewsHeadlineExceptionalResult { get { return Get ("NewsHeadlineExceptionalResult"); } }
		public static string NewsHeadlineFansBooManager { get { return Get ("NewsHeadlineFansBooManager"); } }
		public static string NewsHeadlineFansUnhappyWithTicketAvailability { get { return Get ("NewsHeadlineFansUnhappyWithTicketAvailability"); } }
		public static string NewsHeadlineFansUnrest { get { return Get ("NewsHeadlineFansUnrest"); } }
		/// <summary>
		/// GoodCupResult is the reverse case: it has NewsHeadline and NewsQuote keys here but no
		/// NewsSubText key.
		/// </summary>
		public static string NewsHeadlineGoodCupResult { get { return Get ("NewsHeadlineGoodCupResult"); } }
		public static string NewsHeadlineLeaveClubToJoinClub { get { return Get ("NewsHeadlineLeaveClubToJoinClub"); } }
		public static string NewsHeadlineManagerAdmitsRelegationFears { get { return Get ("NewsHeadlineManagerAdmitsRelegationFears"); } }
		public static string NewsHeadlineManagerAdmitsWeInDogFight { get { return Get ("NewsHeadlineManagerAdmitsWeInDogFight"); } }
		/// <summary>
		/// The suffix ManagerBemonasInjuries is repeated letter for letter in the Headline, Quote
		/// and SubText keys. Changing its spelling in one key but not the others would break the
		/// shared suffix.
		/// </summary>
		public static string NewsHeadlineManagerBemonasInjuries { get { return Get ("NewsHeadlineManagerBemonasInjuries"); } }
		public static string NewsHeadlineManagerResigns { get { return Get ("NewsHeadlineManagerResigns"); } }
		public static string NewsHeadlineManagerSackingRumour { get { return Get ("NewsHeadlineManagerSackingRumour"); } }
		/// <summary>
		/// Managerleaves, ManagerofMonth and Managersacked1 come after ManagerResigns and
		/// ManagerSackingRumour because lowercase letters sort after uppercase ones: 'R' (82) and
		/// 'S' (83) both precede 'l' (108).
		/// </summary>
		public static string NewsHeadlineManagerleaves { get { return Get ("NewsHeadlineManagerleaves"); } }
		public static string NewsHeadlineManagerofMonth { get { return Get ("NewsHeadlineManagerofMonth"); } }
		/// <summary>
		/// Only variants 1 and 3 of Managersacked appear. The same 1-and-3 pairing recurs for
		/// NewManagerAppointment and NewSigningFans in all three news groups.
		/// </summary>
		public static string NewsHeadlineManagersacked1 { get { return Get ("NewsHeadlineManagersacked1"); } }
		public static string NewsHeadlineManagersacked3 { get { return Get ("NewsHeadlineManagersacked3"); } }
		public static string NewsHeadlineNewAcademyFacilitiesOpen { get { return Get ("NewsHeadlineNewAcademyFacilitiesOpen"); } }
		public static string NewsHeadlineNewManagerAppointment1 { get { return Get ("NewsHeadlineNewManagerAppointment1"); } }
		public static string NewsHeadlineNewManagerAppointment3 { get { return Get ("NewsHeadlineNewManagerAppointment3"); } }
		public static string NewsHeadlineNewSigningFans1 { get { return Get ("NewsHeadlineNewSigningFans1"); } }
		public static string NewsHeadlineNewSigningFans3 { get { return Get ("NewsHeadlineNewSigningFans3"); } }
		public static string NewsHeadlineNewTrainingGroundOpen { get { return Get ("NewsHeadlineNewTrainingGroundOpen"); } }
		/// <summary>
		/// OtherManagerSacked is a third suffix that has Headline and SubText keys but no NewsQuote
		/// key among these properties.
		/// </summary>
		public static string NewsHeadlineOtherManagerSacked { get { return Get ("NewsHeadlineOtherManagerSacked"); } }
		public static string NewsHeadlinePlayerSold { get { return Get ("NewsHeadlinePlayerSold"); } }
		/// <summary>
		/// PoorResult appears only with the number 1, in each of the three groups.
		/// </summary>
		public static string NewsHeadlinePoorResult1 { get { return Get ("NewsHeadlinePoorResult1"); } }
		/// <summary>
		/// NewsHeadlinePoorStyle is a single headline key, whereas the quote and subtext groups
		/// split it into PoorStyleNotDirectLong and PoorStyleNotpassing. No property here picks
		/// between those two for a caller.
		/// </summary>
		public static string NewsHeadlinePoorStyle { get { return Get ("NewsHeadlinePoorStyle"); } }
		public static string NewsHeadlineSquadnotgoodenough { get { return Get ("NewsHeadlineSquadnotgoodenough"); } }
		public static string NewsHeadlineTeamLosesCupGameToLowRankedTeam { get { return Get ("NewsHeadlineTeamLosesCupGameToLowRankedTeam"); } }
		public static string NewsHeadlineTeamLosesInSemiFinalOfAnyCup { get { return Get ("NewsHeadlineTeamLosesInSemiFinalOfAnyCup"); } }
		public static string NewsHeadlineTeamPromoted { get { return Get ("NewsHeadlineTeamPromoted"); } }
		/// <summary>
		/// TeamWinsCups sorts before TeamwinsLeague because 'W' (87) precedes 'w' (119). The two
		/// suffixes differ in case as well as in their last word, and the Quote and SubText groups
		/// repeat both spellings exactly.
		/// </summary>
		public static string NewsHeadlineTeamWinsCups { get { return Get ("NewsHeadlineTeamWinsCups"); } }
		public static string NewsHeadlineTeamwinsLeague { get { return Get ("NewsHeadlineTeamwinsLeague"); } }
		public static string NewsHeadlineTicketPricesChange { get { return Get ("NewsHeadlineTicketPricesChange"); } }
		public static string NewsHeadlineYouAppointed { get { return Get ("NewsHeadlineYouAppointed"); } }
		public static string NewsHeadlineYouthPlayerPromoted { get { return Get ("NewsHeadlineYouthPlayerPromoted"); } }
		/// <summary>
		/// The NewsQuote block starts here. Adding another quote takes one more line of this same
		/// form, with a property name that no other declaration of the class uses.
		/// </summary>
		public static string NewsQuoteAvoidRelegation { get { return Get ("NewsQuoteAvoidRelegation"); } }
		public static string NewsQuoteBoringFootball { get { return Get ("NewsQuoteBoringFootball"); } }
		public static string NewsQuoteContractExpired { get { return Get ("NewsQuoteContractExpired"); } }
		public static string NewsQuoteContractNoDealFinalYear { get { return Get ("NewsQuoteContractNoDealFinalYear"); } }
		public static string NewsQuoteContractTwoYearDeal { get { return Get ("NewsQuoteContractTwoYearDeal"); } }
		public static string NewsQuoteExceptionalResult { get { return Get ("NewsQuoteExceptionalResult"); } }
		public static string NewsQuoteFansBooManager { get { return Get ("NewsQuoteFansBooManager"); } }
		public static string NewsQuoteFansUnhappyWithTicketAvailability { get { return Get ("NewsQuoteFansUnhappyWithTicketAvailability"); } }
		public static string NewsQuoteFansUnrest { get { return Get ("NewsQuoteFansUnrest"); } }
		public static string NewsQuoteGoodCupResult { get { return Get ("NewsQuoteGoodCupResult"); } }
		public static string NewsQuoteLeaveClubToJoinClub { get { return Get ("NewsQuoteLeaveClubToJoinClub"); } }
		public static string NewsQuoteManagerAdmitsRelegationFears { get { return Get ("NewsQuoteManagerAdmitsRelegationFears"); } }
		public static string NewsQuoteManagerAdmitsWeInDogFight { get { return Get ("NewsQuoteManagerAdmitsWeInDogFight"); } }
		public static string NewsQuoteManagerBemonasInjuries { get { return Get ("NewsQuoteManagerBemonasInjuries"); } }
		public static string NewsQuoteManagerResigns { get { return Get ("NewsQuoteManagerResigns"); } }
		public static string NewsQuoteManagerSackingRumour { get { return Get ("NewsQuoteManagerSackingRumour"); } }
		public static string NewsQuoteManagerleaves { get { return Get ("NewsQuoteManagerleaves"); } }
		public static string NewsQuoteManagerofMonth { get { return Get ("NewsQuoteManagerofMonth"); } }
		public static string NewsQuoteManagersacked1 { get { return Get ("NewsQuoteManagersacked1"); } }
		public static string NewsQuoteManagersacked3 { get { return Get ("NewsQuoteManagersacked3"); } }
		public static string NewsQuoteNewAcademyFacilitiesOpen { get { return Get ("NewsQuoteNewAcademyFacilitiesOpen"); } }
		public static string NewsQuoteNewManagerAppointment1 { get { return Get ("NewsQuoteNewManagerAppointment1"); } }
		public static string NewsQuoteNewManagerAppointment3 { get { return Get ("NewsQuoteNewManagerAppointment3"); } }
		public static string NewsQuoteNewSigningFans1 { get { return Get ("NewsQuoteNewSigningFans1"); } }
		public static string NewsQuoteNewSigningFans3 { get { return Get ("NewsQuoteNewSigningFans3"); } }
		public static string NewsQuoteNewTrainingGroundOpen { get { return Get ("NewsQuoteNewTrainingGroundOpen"); } }
		public static string NewsQuotePlayerSold { get { return Get ("NewsQuotePlayerSold"); } }
		public static string NewsQuotePoorResult1 { get { return Get ("NewsQuotePoorResult1"); } }
		/// <summary>
		/// NotDirectLong sorts before Notpassing since 'D' (68) precedes 'p' (112). Each is a
		/// complete key, not a shared prefix plus a parameter.
		/// </summary>
		public static string NewsQuotePoorStyleNotDirectLong { get { return Get ("NewsQuotePoorStyleNotDirectLong"); } }
		public static string NewsQuotePoorStyleNotpassing { get { return Get ("NewsQuotePoorStyleNotpassing"); } }
		public static string NewsQuoteSquadnotgoodenough { get { return Get ("NewsQuoteSquadnotgoodenough"); } }
		public static string NewsQuoteTeamLosesCupGameToLowRankedTeam { get { return Get ("NewsQuoteTeamLosesCupGameToLowRankedTeam"); } }
		public static string NewsQuoteTeamLosesInSemiFinalOfAnyCup { get { return Get ("NewsQuoteTeamLosesInSemiFinalOfAnyCup"); } }
		public static string NewsQuoteTeamPromoted { get { return Get ("NewsQuoteTeamPromoted"); } }
		public static string NewsQuoteTeamWinsCups { get { return Get ("NewsQuoteTeamWinsCups"); } }
		public static string NewsQuoteTeamwinsLeague { get { return Get ("NewsQuoteTeamwinsLeague"); } }
		public static string NewsQuoteTicketPricesChange { get { return Get ("NewsQuoteTicketPricesChange"); } }
		public static string NewsQuoteYouAppointed { get { return Get ("NewsQuoteYouAppointed"); } }
		public static string NewsQuoteYouthPlayerPromoted { get { return Get ("NewsQuoteYouthPlayerPromoted"); } }
		/// <summary>
		/// The NewsSubText block has ContactDismissed, CupFinalLoss and OtherManagerSacked like the
		/// headlines, and the two PoorStyle variants like the quotes. It has no GoodCupResult key.
		/// </summary>
		public static string NewsSubTextAvoidRelegation { get { return Get ("NewsSubTextAvoidRelegation"); } }
		public static string NewsSubTextBoringFootball { get { return Get ("NewsSubTextBoringFootball"); } }
		public static string NewsSubTextContactDismissed { get { return Get ("NewsSubTextContactDismissed"); } }
		public static string NewsSubTextContractExpired { get { return Get ("NewsSubTextContractExpired"); } }
		public static string NewsSubTextContractNoDealFinalYear { get { return Get ("NewsSubTextContractNoDealFinalYear"); } }
		public static string NewsSubTextContractTwoYearDeal { get { return Get ("NewsSubTextContractTwoYearDeal"); } }
		public static string NewsSubTextCupFinalLoss { get { return Get ("NewsSubTextCupFinalLoss"); } }
		public static string NewsSubTextExceptionalResult { get { return Get ("NewsSubTextExceptionalResult"); } }
		public static string NewsSubTextFansBooManager { get { return Get ("NewsSubTextFansBooManager"); } }
		public static string NewsSubTextFansUnhappyWithTicketAvailability { get { return Get ("NewsSubTextFansUnhappyWithTicketAvailability"); } }
		public static string NewsSubTextFansUnrest { get { return Get ("NewsSubTextFansUnrest"); } }
		public static string NewsSubTextLeaveClubToJoinClub { get { return Get ("NewsSubTextLeaveClubToJoinClub"); } }
		public static string NewsSubTextManagerAdmitsRelegationFears { get { return Get ("NewsSubTextManagerAdmitsRelegationFears"); } }
		public static string NewsSubTextManagerAdmitsWeInDogFight { get { return Get ("NewsSubTextManagerAdmitsWeInDogFight"); } }
		public static string NewsSubTextManagerBemonasInjuries { get { return Get ("NewsSubTextManagerBemonasInjuries"); } }
		public static string NewsSubTextManagerResigns { get { return Get ("NewsSubTextManagerResigns"); } }
		public static string NewsSubTextManagerSackingRumour { get { return Get ("NewsSubTextManagerSackingRumour"); } }
		public static string NewsSubTextManagerleaves { get { return Get ("NewsSubTextManagerleaves"); } }
		public static string NewsSubTextManagerofMonth { get { return Get ("NewsSubTextManagerofMonth"); } }
		public static string NewsSubTextManagersacked1 { get { return Get ("NewsSubTextManagersacked1"); } }
		public static string NewsSubTextManagersacked3 { get { return Get ("NewsSubTextManagersacked3"); } }
		public static string NewsSubTextNewAcademyFacilitiesOpen { get { return Get ("NewsSubTextNewAcademyFacilitiesOpen"); } }
		public static string NewsSubTextNewManagerAppointment1 { get { return Get ("NewsSubTextNewManagerAppointment1"); } }
		public static string NewsSubTextNewManagerAppointment3 { get { return Get ("NewsSubTextNewManagerAppointment3"); } }
		public static string NewsSubTextNewSigningFans1 { get { return Get ("NewsSubTextNewSigningFans1"); } }
		public static string NewsSubTextNewSigningFans3 { get { return Get ("NewsSubTextNewSigningFans3"); } }
		public static string NewsSubTextNewTrainingGroundOpen { get { return Get ("NewsSubTextNewTrainingGroundOpen"); } }
		public static string NewsSubTextOtherManagerSacked { get { return Get ("NewsSubTextOtherManagerSacked"); } }
		public static string NewsSubTextPlayerSold { get { return Get ("NewsSubTextPlayerSold"); } }
		public static string NewsSubTextPoorResult1 { get { return Get ("NewsSubTextPoorResult1"); } }
		public static string NewsSubTextPoorStyleNotDirectLong { get { return Get ("NewsSubTextPoorStyleNotDirectLong"); } }
		public static string NewsSubTextPoorStyleNotpassing { get { return Get ("NewsSubTextPoorStyleNotpassing"); } }
		public static string NewsSubTextSquadnotgoodenough { get { return Get ("NewsSubTextSquadnotgoodenough"); } }
		public static string NewsSubTextTeamLosesCupGameToLowRankedTeam { get { return Get ("NewsSubTextTeamLosesCupGameToLowRankedTeam"); } }
		public static string NewsSubTextTeamLosesInSemiFinalOfAnyCup { get { return Get ("NewsSubTextTeamLosesInSemiFinalOfAnyCup"); } }
		public static string NewsSubTextTeamPromoted { get { return Get ("NewsSubTextTeamPromoted"); } }
		public static string NewsSubTextTeamWinsCups { get { return Get ("NewsSubTextTeamWinsCups"); } }
		public static string NewsSubTextTeamwinsLeague { get { return Get ("NewsSubTextTeamwinsLeague"); } }
		public static string NewsSubTextTicketPricesChange { get { return Get ("NewsSubTextTicketPricesChange"); } }
		public static string NewsSubTextYouAppointed { get { return Get ("NewsSubTextYouAppointed"); } }
		public static string NewsSubTextYouthPlayerPromoted { get { return Get ("NewsSubTextYouthPlayerPromoted"); } }
		/// <summary>
		/// The lowercase b makes this key sort after every NewsSubText key, since 'b' (98) follows
		/// 'S' (83). It therefore sits apart from the NewsBar block near the top.
		/// </summary>
		public static string NewsbarTopPlayer { get { return Get ("NewsbarTopPlayer"); } }
		/// <summary>
		/// The property takes no arguments. It returns the term text as Get gives it, and any
		/// combining with other values is left to the caller.
		/// </summary>
		public static string NewspaperTitlePageAndDate { get { return Get ("NewspaperTitlePageAndDate"); } }
		public static string Next { get { return Get ("Next"); } }
		/// <summary>
		/// Next and Next_Match are distinct keys. "Next" sorts first because a key that is a prefix
		/// of another comes before it in ordinal order.
		/// </summary>
		public static string Next_Match { get { return Get ("Next Match"); } }
		/// <summary>
		/// The key "Ni-Vanuatu" holds a hyphen, which a C# identifier cannot contain, so the
		/// property name uses an underscore. The key sorts before Nicaraguan because '-' (45)
		/// precedes 'c' (99).
		/// </summary>
		public static string Ni_Vanuatu { get { return Get ("Ni-Vanuatu"); } }
		public static string Nicaraguan { get { return Get ("Nicaraguan"); } }
		public static string Nigerian { get { return Get ("Nigerian"); } }
		public static string Nigerien { get { return Get ("Nigerien"); } }
		/// <summary>
		/// No_Thanks comes before NoInterestInJoiningClubOfYourSize because its key has a space
		/// after "No", and a space sorts before any letter.
		/// </summary>
		public static string No_Thanks { get { return Get ("No Thanks"); } }
		public static string NoInterestInJoiningClubOfYourSize { get { return Get ("NoInterestInJoiningClubOfYourSize"); } }
		public static string NoManagerIntroduction { get { return Get ("NoManagerIntroduction"); } }
		public static string NoMoreOffersCanBeMadeToday { get { return Get ("NoMoreOffersCanBeMadeToday"); } }
		public static string NoMoreOffersToday { get { return Get ("NoMoreOffersToday"); } }
		public static string None { get { return Get ("None"); } }
		public static string NormalSearch { get { return Get ("NormalSearch"); } }
		public static string North_Korean { get { return Get ("North Korean"); } }
		public static string Northern_Irish { get { return Get ("Northern Irish"); } }
		public static string Norwegian { get { return Get ("Norwegian"); } }
		/// <summary>
		/// This key has three spaces between "Plans" and "Consider", matching the three underscores
		/// in the name; the next property reads the one-space variant. Each underscore stands for
		/// exactly one space, so collapsing them would point both properties at a single term.
		/// </summary>
		public static string Not_In_Managers_Plans___Consider_Selling { get { return Get ("Not In Managers Plans   Consider Selling"); } }
		public static string Not_In_Managers_Plans_Consider_Selling { get { return Get ("Not In Managers Plans Consider Selling"); } }
		public static string Not_Sure { get { return Get ("Not Sure"); } }
		public static string NotAcceptingOffersForPlayerNow { get { return Get ("NotAcceptingOffersForPlayerNow"); } }
		public static string NotAcceptingOffersFromYouAtThisTime { get { return Get ("NotAcceptingOffersFromYouAtThisTime"); } }
		public static string NotApplicable { get { return Get ("NotApplicable"); } }
		public static string NotNow { get { return Get ("NotNow"); } }
		public static string Nothing { get { return Get ("Nothing"); } }
		/// <summary>
		/// NumDays and NumYears take no arguments, like NewCapacityAmount and
		/// OurRecommendenationAmount. The getter hands back Get's text for the key, and inserting
		/// any number into that text is up to the caller.
		/// </summary>
		public static string NumDays { get { return Get ("NumDays"); } }
		public static string NumYears { get { return Get ("NumYears"); } }
		/// <summary>
		/// OFF, ON, OTHER_AREAS and OUT sort ahead of Off_Target because their second letters are
		/// capitals, and every uppercase letter precedes every lowercase one in ordinal order.
		/// </summary>
		public static string OFF { get { return Get ("OFF"); } }
		public static string ON { get { return Get ("ON"); } }
		public static string OTHER_AREAS { get { return Get ("OTHER AREAS"); } }
		public static string OUT { get { return Get ("OUT"); } }
		public static string Off_Target { get { return Get ("Off Target"); } }
		/// <summary>
		/// The three "Offer ..." keys come before OfferForPlayerPending because the space after
		/// "Offer" sorts before 'F'. Among themselves, 'C' precedes 'P', which precedes 't'.
		/// Offerreceived comes after OfferForStaffMemberPending because 'F' (70) precedes 'r'
		/// (114).
		/// </summary>
		public static string Offer_Contract { get { return Get ("Offer Contract"); } }
		public static string Offer_Pro_Contract { get { return Get ("Offer Pro Contract"); } }
		public static string Offer_to_Clubs { get { return Get ("Offer to Clubs"); } }
		public static string OfferForPlayerPending { get { return Get ("OfferForPlayerPending"); } }
		public static string OfferForStaffMemberPending { get { return Get ("OfferForStaffMemberPending"); } }
		public static string Offerreceived { get { return Get ("Offerreceived"); } }
		public static string Okay { get { return Get ("Okay"); } }
		public static string OldAge { get { return Get ("OldAge"); } }
		public static string Omani { get { return Get ("Omani"); } }
		public static string OnLoan { get { return Get ("OnLoan"); } }
		public static string OnLoanTo { get { return Get ("OnLoanTo"); } }
		public static string Opening_Balance { get { return Get ("Opening Balance"); } }
		/// <summary>
		/// Option_A and Options are separate keys that happen to sort together. "Option A" comes
		/// first because the space precedes 's'.
		/// </summary>
		public static string Option_A { get { return Get ("Option A"); } }
		public static string Options { get { return Get ("Options"); } }
		/// <summary>
		/// Four separate keys share the OridnalIndicator prefix, spelled as the literals have it,
		/// and end in St, Nd, Rd or Th. They are listed Nd, Rd, St, Th by ordinal comparison, and
		/// no property here chooses among them.
		/// </summary>
		public static string OridnalIndicatorNd { get { return Get ("OridnalIndicatorNd"); } }
		public static string OridnalIndicatorRd { get { return Get ("OridnalIndicatorRd"); } }
		public static string OridnalIndicatorSt { get { return Get ("OridnalIndicatorSt"); } }
		public static string OridnalIndicatorTh { get { return Get ("OridnalIndicatorTh"); } }
		public static string Other { get { return Get ("Other"); } }
		public static string Other_Income { get { return Get ("Other Income"); } }
		public static string Other_Operating_Costs { get { return Get ("Other Operating Costs"); } }
		public static string Other_Wages { get { return Get ("Other Wages"); } }
		/// <summary>
		/// The property name and the key share this spelling, so both must change together for the
		/// name to keep matching the term it reads.
		/// </summary>
		public static string OurRecommendenationAmount { get { return Get ("OurRecommendenationAmount"); } }
		/// <summary>
		/// Out_Pos_Mentality comes before Out_of_Possession because, after the shared "Out "
		/// prefix, 'P' (80) sorts before 'o' (111).
		/// </summary>
		public static string Out_Pos_Mentality { get { return Get ("Out Pos Mentality"); } }
		public static string Out_of_Possession { get { return Get ("Out of Possession"); } }
		/// <summary>
		/// OverBudget1, OverBudget2 and OverTwenty come before Overall_Rating because 'B' and 'T'
		/// are capitals and so precede the lowercase 'a'.
		/// </summary>
		public static string OverBudget1 { get { return Get ("OverBudget1"); } }
		public static string OverBudget2 { get { return Get ("OverBudget2"); } }
		public static string OverTwenty { get { return Get ("OverTwenty"); } }
		public static string Overall_Rating { get { return Get ("Overall Rating"); } }
		public static string Overall_Staff_Rating { get { return Get ("Overall Staff Rating"); } }
		public static string Overheads { get { return Get ("Overheads"); } }
		/// <summary>
		/// The property P returns Get's result for the key "P". It is the first of the P keys, and
		/// the all-capital keys such as PASSES and PURCHASECOINS follow it before the mixed-case
		/// ones.
		/// </summary>
		public static string P { get { return Get ("P"); } }
		public static string PASSES { get { return Get ("PASSES"); } }
		public static string PHYSIO_REPORT { get { return Get ("PHYSIO REPORT"); } }
		public static string PLAYER_POTENTIAL_REPORT { get { return Get ("PLAYER POTENTIAL REPORT"); } }
		/// <summary>
		/// The PN_Return keys contain a real underscore, so an underscore in a property name does
		/// not always mean a space in the key. PN_Return1 reads "PN_Return1" exactly as written.
		/// </summary>
		public static string PN_Return1 { get { return Get ("PN_Return1"); } }
		public static string PN_Return2 { get { return Get ("PN_Return2"); } }
		public static string PN_Return3 { get { return Get ("PN_Return3"); } }
		public static string PN_Return4 { get { return Get ("PN_Return4"); } }
		public static string PN_Return5 { get { return Get ("PN_Return5"); } }
		/// <summary>
		/// PN_ReturnBonus and the other lettered variants follow PN_Return5 because digits ('5' is
		/// 53) sort before uppercase letters ('B' is 66).
		/// </summary>
		public static string PN_ReturnBonus { get { return Get ("PN_ReturnBonus"); } }
		public static string PN_ReturnGame { get { return Get ("PN_ReturnGame"); } }
		public static string PN_ReturnIncident { get { return Get ("PN_ReturnIncident"); } }
		/// <summary>
		/// The Long variants are numbered 1 to 3, while the plain variants run 1 to 5. Each number
		/// is its own key, so another variant needs a new property rather than a parameter.
		/// </summary>
		public static string PN_ReturnLong1 { get { return Get ("PN_ReturnLong1"); } }
		public static string PN_ReturnLong2 { get { return Get ("PN_ReturnLong2"); } }
		public static string PN_ReturnLong3 { get { return Get ("PN_ReturnLong3"); } }
		/// <summary>
		/// POS sorts first among the POS keys because it is a prefix of the others. POSS comes last
		/// since 'S' follows 'D', 'F', 'G' and 'M'.
		/// </summary>
		public static string POS { get { return Get ("POS"); } }
		public static string POSDEF { get { return Get ("POSDEF"); } }
		public static string POSFOR { get { return Get ("POSFOR"); } }
		public static string POSGK { get { return Get ("POSGK"); } }
		public static string POSMID { get { return Get ("POSMID"); } }
		public static string POSS { get { return Get ("POSS"); } }
		/// <summary>
		/// PR_Campaign reads "PR Campaign", which sorts before "PRE MATCH PRESS CONFERENCE" because
		/// the space after "PR" precedes 'E'.
		/// </summary>
		public static string PR_Campaign { get { return Get ("PR Campaign"); } }
		public static string PRE_MATCH_PRESS_CONFERENCE { get { return Get ("PRE MATCH PRESS CONFERENCE"); } }
		public static string PROCEED { get { return Get ("PROCEED"); } }
		public static string PROPOSE_FEE { get { return Get ("PROPOSE FEE"); } }
		public static string PURCHASECOINS { get { return Get ("PURCHASECOINS"); } }
		/// <summary>
		/// Pakistani starts the mixed-case P keys, which come after every key whose second letter
		/// is a capital.
		/// </summary>
		public static string Pakistani { get { return Get ("Pakistani"); } }
		public static string Palauan { get { return Get ("Palauan"); } }
		public static string Panamanian { get { return Get ("Panamanian"); } }
		public static string Papua_New_Guinean { get { return Get ("Papua New Guinean"); } }
		public static string Paraguayan { get { return Get ("Paraguayan"); } }
		/// <summary>
		/// Pass, Passes_Comp, Passes_Made and Passing are independent keys. Each getter passes only
		/// its own full literal, so the shared stem plays no part in which term is read.
		/// </summary>
		public static string Pass { get { return Get ("Pass"); } }
		public static string Passes_Comp { get { return Get ("Passes Comp"); } }
		public static string Passes_Made { get { return Get ("Passes Made"); } }
		public static string Passing { get { return Get ("Passing"); } }
		public static string PastClubs { get { return Get ("PastClubs"); } }
		/// <summary>
		/// PenaltyShort is its own key, and no code here derives its text from Penalty.
		/// </summary>
		public static string Penalty { get { return Get ("Penalty"); } }
		public static string PenaltyShort { get { return Get ("PenaltyShort"); } }
		public static string Peruvian { get { return Get ("Peruvian"); } }
		public static string Philippine { get { return Get ("Philippine"); } }
		public static string Physio { get { return Get ("Physio"); } }
		/// <summary>
		/// Physio_Level reads "Physio Level". It sorts right after Physio because a key sorts after
		/// its own prefix and a space precedes any letter.
		/// </summary>
		public static string Physio_Level { get { return Get ("Physio Level"); } }
		public static string PhysioPlayerReturn { get { return Get ("PhysioPlayerReturn"); } }
		/// <summary>
		/// Each of the six numbered PhysioQualifications keys has its own property. They sort
		/// before Physiotherapist because 'Q' (81) precedes 't' (116).
		/// </summary>
		public static string PhysioQualifications1 { get { return Get ("PhysioQualifications1"); } }
		public static string PhysioQualifications2 { get { return Get ("PhysioQualifications2"); } }
		public static string PhysioQualifications3 { get { return Get ("PhysioQualifications3"); } }
		public static string PhysioQualifications4 { get { return Get ("PhysioQualifications4"); } }
		public static string PhysioQualifications5 { get { return Get ("PhysioQualifications5"); } }
		public static string PhysioQualifications6 { get { return Get ("PhysioQualifications6"); } }
		public static string Physiotherapist { get { return Get ("Physiotherapist"); } }
		/// <summary>
		/// The property Pl reads the key "Pl", which is distinct from "P" and from "Played" even
		/// though all three share a leading P.
		/// </summary>
		public static string Pl { get { return Get ("Pl"); } }
		public static string Played { get { return Get ("Played"); } }
		public static string Player_Age { get { return Get ("Player Age"); } }
		public static string Player_Overview { get { return Get ("Player Overview"); } }
		/// <summary>
		/// The property keeps its key's spelling exactly. It and Player_Potential_Report_Cost sort
		/// before the Player_not_Wanted keys because, after "Player ", the capital 'P' precedes the
		/// lowercase 'n'.
		/// </summary>
		public static string Player_Positon { get { return Get ("Player Positon"); } }
		public static string Player_Potential_Report_Cost { get { return Get ("Player Potential Report Cost"); } }
		/// <summary>
		/// As with the Not In Managers Plans pair, three underscores stand for three spaces in this
		/// key. The next property reads the one-space variant, so the two getters never read the
		/// same term.
		/// </summary>
		public static string Player_not_Wanted___Sell_or_Release { get { return Get ("Player not Wanted   Sell or Release"); } }
		public static string Player_not_Wanted_Sell_or_Release { get { return Get ("Player not Wanted Sell or Release"); } }
		/// <summary>
		/// PlayerBehaviour1 to PlayerBehaviour7 are seven separate keys. No getter here takes an
		/// index, so choosing one of the seven by number has to happen outside these properties.
		/// </summary>
		public static string PlayerBehaviour1 { get { return Get ("PlayerBehaviour1"); } }
		public static string PlayerBehaviour2 { get { return Get ("PlayerBehaviour2"); } }
		public static string PlayerBehaviour3 { get { return Get ("PlayerBehaviour3"); } }
		public static string PlayerBehaviour4 { get { return Get ("PlayerBehaviour4"); } }
		public static string PlayerBehaviour5 { get { return Get ("PlayerBehaviour5"); } }
		public static string PlayerBehaviour6 { get { return Get ("PlayerBehaviour6"); } }
		public static string PlayerBehaviour7 { get { return Get ("PlayerBehaviour7"); } }
		public static string PlayerDislikesCoach { get { return Get ("PlayerDislikesCoach"); } }
		public static string PlayerDislikesManager { get { return Get ("PlayerDislikesManager"); } }
		public static string PlayerDoesntLikeTrainingGround { get { return Get ("PlayerDoesntLikeTrainingGround"); } }
		public static string PlayerFineReaction { get { return Get ("PlayerFineReaction"); } }
		/// <summary>
		/// PlayerINeedToPlayMore comes before PlayerInjured1 because 'N' (78) sorts before 'n'
		/// (110) at the first position where the keys differ.
		/// </summary>
		public static string PlayerINeedToPlayMore { get { return Get ("PlayerINeedToPlayMore"); } }
		public static string PlayerInjured1 { get { return Get ("PlayerInjured1"); } }
		/// <summary>
		/// PlayerLikeTrainingGround comes before PlayerLikesCoach because 'T' (84) sorts before 's'
		/// (115). The Like and Likes stems stay as the keys spell them.
		/// </summary>
		public static string PlayerLikeTrainingGround { get { return Get ("PlayerLikeTrainingGround"); } }
		public static string PlayerLikesCoach { get { return Get ("PlayerLikesCoach"); } }
		public static string PlayerLikesManager { get { return Get ("PlayerLikesManager"); } }
		public static string PlayerLikesManagerStyle { get { return Get ("PlayerLikesManagerStyle"); } }
		/// <summary>
		/// This is the last entry. A new key added after it keeps the list ordered only if it sorts
		/// after "PlayerMoansAboutPlayer" in ordinal comparison, although the compiler accepts the
		/// properties in any order.
		/// </summary>
		public static string PlayerMoansAboutPlayer { get { return Get ("PlayerMoansAboutPlayer"); } }
	}
}
