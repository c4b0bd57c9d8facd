/*
 * Shows a full-screen newspaper panel that reports one game event at a time, built from localized
 * templates. A single pending slot on DataManager.Instance.CurrentUser holds the headline kind,
 * two int parameters, one string parameter and a day countdown. SetPendingNewspaper fills that
 * slot and AdvanceDay counts it down; once IsPendingNewsPaperHeadline reports true, ShowHeadline
 * picks one of the Newspaper panels supplied by PanelManager. BringIn then reads the slot, fills
 * the headline, sub-heading, quote, avatar and mini league, and clears the slot. Dismissing the
 * panel can queue a follow-up headline and hands control back to the ticker tape.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using I2.Loc;

public class Newspaper : BasePanel
{
	/// <summary>
	/// Stored in CurrentUser as its int value, so inserting or reordering members changes which
	/// headline an existing stored value maps to. None must stay first, and so equal 0, because
	/// BringIn clears the slot with a literal 0 and every check compares against None.
	/// </summary>
	public enum NewsPaperHeadline
	{
		None,
		YouAppointed,
		NewSigningFans1,
		NewSigningFans3,
		TicketPricesChange,
		Managersacked1,
		Managersacked3,
		ExceptionalResult,
		ManagerSackingRumour,
		FansUnrest,
		ManagerAdmitsWeInDogFight,
		ManagerAdmitsRelegationFears,
		PoorResult1,
		FansBooManager,
		NewManagerAppointment1,
		NewManagerAppointment3,
		TeamWinsCups,
		TeamLosesInSemiFinalOfAnyCup,
		TeamwinsLeague,
		TeamPromoted,
		TeamLosesCupGameToLowRankedTeam,
		PlayerSold,
		Managerleaves,
		ManagerBemonasInjuries,
		Squadnotgoodenough,
		ManagerofMonth,
		YouthPlayerPromoted,
		GoodCupResult,
		CupFinalLoss,
		ContractTwoYearDeal,
		ContractNoDealFinalYear,
		ContractExpired,
		ContactDismissed,
		LeaveClubToJoinClub,
		AvoidRelegation,
		NewAcademyFacilitiesOpen,
		NewTrainingGroundOpen,
		FansUnhappyWithTicketAvailability,
		BoringFootball,
		PoorStyleNotPassing,
		PoorStyleNotLongBallDirect,
		TopTierManagerSacked,
		ManagerResigns
	}

	/// <summary>
	/// Shows the face of whoever the current story is about. SetAvatar sets it from a seed chosen
	/// by headline kind.
	/// </summary>
	public Avatar avatar;
	public UnityEngine.UI.Text headline;
	public UnityEngine.UI.Text date;
	public UnityEngine.UI.Text subText1;
	public UnityEngine.UI.Text subText2;
	public UnityEngine.UI.Text coinText;
	/// <summary>
	/// Refreshed by ShowMiniLeague each time the panel is filled.
	/// </summary>
	public LeagueSnapshotPanel leagePanel;

	/// <summary>
	/// Selects the case in every text builder and in SetAvatar. It must be set before those are
	/// called, as BringIn and TestStrings both do.
	/// </summary>
	private NewsPaperHeadline currentHeadline = NewsPaperHeadline.None;
	/// <summary>
	/// Each of the next four fields caches a lookup made from the pending parameters. BringIn
	/// resets all four to null so the lazy getters search again for the new headline.
	/// </summary>
	private Player playerFromParam = null;
	private Staff staffFromParam = null;
	private String competitionFromParam = null;
	private Club clubFromParam = null;

	/// <summary>
	/// Static, so it is shared by every Newspaper panel. It is set when a panel is filled and
	/// cleared on dismiss completion, disable or destroy, so it does not stay true if the panel
	/// goes away some other way.
	/// </summary>
	public static bool showingHeadline = false;

	/// <summary>
	/// Static cache of the panels returned by PanelManager, shared by all instances and refreshed
	/// by ShowHeadline when empty or when any entry has been destroyed.
	/// </summary>
	private static Newspaper[] headlines = null;

	/// <summary>
	/// The two share buttons are shown again by EnableShareButtons on every fill and hidden after a
	/// successful share.
	/// </summary>
	public GameObject fbShareButton;
	public GameObject twShareButton;
	public Text shareText;

	/// <summary>
	/// Lazily resolves PendingNewsIntPaperParam1 as a player ID. If nothing matches, the cache
	/// stays null and the next call searches again. The same parameter is read as a staff ID or a
	/// club ID by the sibling getters, so which getter applies depends on the headline.
	/// </summary>
	Player GetPlayerFromIntParam()
	{
		if (playerFromParam == null)
		{
			// Returns the first player whose PlayerID equals the pending int parameter.
			playerFromParam = DataManager.Instance.Players.Find(delegate(Player p) { return p.PlayerID == DataManager.Instance.CurrentUser.PendingNewsIntPaperParam1; });
		}

		return playerFromParam;
	}
	/// <summary>
	/// Reads the same PendingNewsIntPaperParam1 as a staff ID. It is cached only when a match is
	/// found.
	/// </summary>
	Staff GetStaffFromIntParam()
	{
		if (staffFromParam == null)
		{
			staffFromParam = DataManager.Instance.Staff.Find(delegate(Staff s) { return s.StaffID == DataManager.Instance.CurrentUser.PendingNewsIntPaperParam1; });
		}

		return staffFromParam;
	}
	/// <summary>
	/// Reads PendingNewsIntPaperParam1 as a club ID, for example the cup or league winner, a beaten
	/// opponent, or the club the user's contract was with.
	/// </summary>
	Club GetClubFromIntParam()
	{
		if (clubFromParam == null)
		{
			clubFromParam = DataManager.Instance.Clubs.Find(delegate(Club c) { return c.ClubID == DataManager.Instance.CurrentUser.PendingNewsIntPaperParam1; });
		}

		return clubFromParam;
	}
	/// <summary>
	/// Turns the pending string parameter into a display name through CompetitionManager. The cache
	/// test is IsNullOrEmpty, so a null or empty name triggers the lookup again on the next call.
	/// </summary>
	string GetCompetitionFromStringParam()
	{
		if (String.IsNullOrEmpty(competitionFromParam))
		{
			competitionFromParam = CompetitionManager.GetCompetitionName(DataManager.Instance.CurrentUser.PendingNewsStringPaperParam1);
		}

		return competitionFromParam;
	}

	/// <summary>
	/// Called once per game day. It counts the delay down only while a headline is pending and
	/// stops at 0, so a delay of 3 becomes pending after three calls and stays at 0 afterwards.
	/// </summary>
	public static void AdvanceDay()
	{
		if (DataManager.Instance.CurrentUser.PendingNewsPaperHeadline != (int)(NewsPaperHeadline.None))
		{
			if (DataManager.Instance.CurrentUser.PendingNewsDayIdx > 0)
			{
				DataManager.Instance.CurrentUser.PendingNewsDayIdx--;
			}
		}
	}

	/// <summary>
	/// There is one slot, so each call overwrites whatever headline and parameters were already
	/// pending. The parameter meanings depend on the headline: intparam1 may be a player, staff or
	/// club ID, intparam2 is read only as a club ID for TopTierManagerSacked, and stringParam is a
	/// competition key. With the default delay of 1, the headline becomes showable after one
	/// AdvanceDay. A delay of 0 or less makes it showable at once.
	/// </summary>
	public static void SetPendingNewspaper(NewsPaperHeadline pendingHeadline, int intparam1 = -1, string stringParam = null, int intparam2 = -1, int delay = 1)
	{
		DataManager.Instance.CurrentUser.PendingNewsPaperHeadline = (int)pendingHeadline;
		DataManager.Instance.CurrentUser.PendingNewsIntPaperParam1 = intparam1;
		DataManager.Instance.CurrentUser.PendingNewsIntPaperParam2 = intparam2;
		DataManager.Instance.CurrentUser.PendingNewsStringPaperParam1 = stringParam;
		DataManager.Instance.CurrentUser.PendingNewsDayIdx = delay;
	}

	/// <summary>
	/// True only when a headline is stored and its countdown has reached 0 or below. BringIn clears
	/// the headline, which turns this false again.
	/// </summary>
	public static bool IsPendingNewsPaperHeadline()
	{
		if (DataManager.Instance.CurrentUser.PendingNewsPaperHeadline != (int)(NewsPaperHeadline.None))
		{
			if (DataManager.Instance.CurrentUser.PendingNewsDayIdx <= 0)
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Uses the cached panel array and fetches it again from PanelManager when it is empty or holds
	/// a destroyed panel. A Unity object that has been destroyed compares equal to null, which is
	/// how the loop below detects this.
	/// </summary>
	public static void ShowHeadline()
	{
		if ((headlines == null) || (headlines.Length == 0))
		{
			headlines = PanelManager.Instance.GetNewsPapers();
		}

		// have the panels been destroyed by scene changing
		for (int i = 0; i < headlines.Length; i++)
		{
			if (headlines[i] == null)
			{
				headlines = PanelManager.Instance.GetNewsPapers();
				break;
			}
		}

		if (headlines.Length > 0)
		{
			// The int overload of Random.Range excludes its upper bound. With 3 panels it draws
			// from 0 to 299, and each remainder 0, 1 and 2 comes from 100 values, so every panel
			// is equally likely.
			int newsIdx = UnityEngine.Random.Range(0, headlines.Length * 100) % headlines.Length;
			if (headlines[newsIdx] != null)
			{
				// This call uses the default argument, so calledByManager is false here.
				headlines[newsIdx].BringIn();
			}
		}
	}

	/// <summary>
	/// The panel's content and the shared flags are set only when the call passes calledByManager
	/// as true. Other calls only run the base behaviour.
	/// </summary>
	public override void BringIn(bool calledByManager = false)
	{
		base.BringIn(calledByManager);

		if (calledByManager)
		{
			// Navigation stays disabled until DismissCompleteEvent turns it back on.
			PanelManager.Instance.EnableNavButtons(false);
			showingHeadline = true;

			// Cached lookups from the previous headline must be dropped before any text is built.
			// Otherwise the lazy getters would return the old player, staff, club or competition.
			playerFromParam = null;
			staffFromParam = null;
			competitionFromParam = null;
			clubFromParam = null;

			currentHeadline = (NewsPaperHeadline)DataManager.Instance.CurrentUser.PendingNewsPaperHeadline;

			if (currentHeadline == NewsPaperHeadline.ManagerAdmitsRelegationFears)
			{
				// Records on the user that this admission has been printed.
				DataManager.Instance.CurrentUser.RelegationFearsAdmitted = true;
			}

			// The game date is formatted as month/day/year without leading zeros, for example
			// 3/7/2024, and inserted into the localized title template.
			date.text = String.Format(ScriptLocalization.NewspaperTitlePageAndDate, DateManager.GetDate().ToString ("M/d/yyyy"));
			headline.text = GetHeadlineText();
			subText1.text = GetSubHeadingText();
			subText2.text = GetQuoteText();

			SetAvatar();

			ShowMiniLeague();

			EnableShareButtons();


			// Clears the slot to 0, which is None, after all builders have read it, so
			// IsPendingNewsPaperHeadline turns false. The parameters and the day counter are left
			// as they are.
			DataManager.Instance.CurrentUser.PendingNewsPaperHeadline = 0;
		}
	}

	public void TestStrings(NewsPaperHeadline headline)
	{
		currentHeadline = headline;

		clubFromParam = DataManager.Instance.Clubs[0];
		playerFromParam = DataManager.Instance.Players[0];
		staffFromParam = DataManager.Instance.Staff[0];

		competitionFromParam = "The Cup";

		GetHeadlineText();
		GetSubHeadingText();
		GetQuoteText();

		Debug.Log(headline + " works");
	}

	/// <summary>
	/// Always refreshes with the fixed Country.Ukraine value and 0, whatever the user's club.
	/// </summary>
	private void ShowMiniLeague()
	{
		leagePanel.RefreshPanel(Country.Ukraine, 0);
	}

	/// <summary>
	/// Returns the headline line. Most club and person names are upper-cased to match headline
	/// style, though the ManagerResigns case passes names as they are. Returns null when the user
	/// has no club, when the headline has no case (None), or when a case's lookup fails and falls
	/// through to the final return.
	/// </summary>
	private string GetHeadlineText()
	{
		Club club = GameManager.Instance.GetMyClub();
		if (club == null)
		{
			return null;
		}

		switch (currentHeadline)
		{
		case NewsPaperHeadline.YouAppointed:
			return String.Format (ScriptLocalization.NewsHeadlineYouAppointed);
		case NewsPaperHeadline.NewSigningFans1:
			return String.Format (ScriptLocalization.NewsHeadlineNewSigningFans1);
		case NewsPaperHeadline.NewSigningFans3:
			return String.Format (ScriptLocalization.NewsHeadlineNewSigningFans3);
		case NewsPaperHeadline.TicketPricesChange:
			return String.Format (ScriptLocalization.NewsHeadlineTicketPricesChange);
		case NewsPaperHeadline.Managersacked1:
			return String.Format (ScriptLocalization.NewsHeadlineManagersacked1);
		case NewsPaperHeadline.Managersacked3:
			return String.Format (ScriptLocalization.NewsHeadlineManagersacked3, club.ClubName.ToUpper());
		case NewsPaperHeadline.ExceptionalResult:
			return String.Format (ScriptLocalization.NewsHeadlineExceptionalResult, club.ClubName.ToUpper());
		case NewsPaperHeadline.ManagerSackingRumour:
			// Takes the manager of the user's own club, not anyone from the pending parameters.
			Staff staff =  club.GetStaffMember(StaffType.Manager);
			if (staff != null)
			{
				return String.Format (ScriptLocalization.NewsHeadlineManagerSackingRumour, staff.Name.ToUpper());
			}
			break;
		case NewsPaperHeadline.FansUnrest:
			return String.Format (ScriptLocalization.NewsHeadlineFansUnrest);
		case NewsPaperHeadline.ManagerAdmitsWeInDogFight:
			return String.Format (ScriptLocalization.NewsHeadlineManagerAdmitsWeInDogFight);
		case NewsPaperHeadline.ManagerAdmitsRelegationFears:
			Staff staff2 = club.GetStaffMember(StaffType.Manager);
			if (staff2 != null)
			{
				return String.Format (ScriptLocalization.NewsHeadlineManagerAdmitsRelegationFears, staff2.Name.ToUpper());
			}
			break;
		case NewsPaperHeadline.PoorResult1:
			return String.Format (ScriptLocalization.NewsHeadlinePoorResult1);
		case NewsPaperHeadline.FansBooManager:
			return String.Format (ScriptLocalization.NewsHeadlineFansBooManager);
		case NewsPaperHeadline.NewManagerAppointment1:
			return String.Format (ScriptLocalization.NewsHeadlineNewManagerAppointment1);
		case NewsPaperHeadline.NewManagerAppointment3:
			return String.Format (ScriptLocalization.NewsHeadlineNewManagerAppointment3);
		case NewsPaperHeadline.TeamWinsCups:
			// The winner comes from int param 1 and the competition from the string param, so both
			// must have been supplied when this headline was queued.
			Club cupWinner = GetClubFromIntParam();
			if (cupWinner != null)
			{
				return String.Format (ScriptLocalization.NewsHeadlineTeamWinsCups, cupWinner.ClubName.ToUpper(), GetCompetitionFromStringParam().ToUpper());
			}
			break;
		case NewsPaperHeadline.TeamLosesInSemiFinalOfAnyCup:
			return String.Format (ScriptLocalization.NewsHeadlineTeamLosesInSemiFinalOfAnyCup, club.ClubName.ToUpper());
		case NewsPaperHeadline.TeamwinsLeague:
			Club leagueWinner = GetClubFromIntParam();
			if (leagueWinner != null)
			{
				return String.Format (ScriptLocalization.NewsHeadlineTeamwinsLeague, leagueWinner.ClubName.ToUpper());
			}
			break;
		case NewsPaperHeadline.TeamPromoted:
			return String.Format (ScriptLocalization.NewsHeadlineTeamPromoted, club.ClubName.ToUpper());
		case NewsPaperHeadline.TeamLosesCupGameToLowRankedTeam:
			return String.Format (ScriptLocalization.NewsHeadlineTeamLosesCupGameToLowRankedTeam, club.ClubName.ToUpper(), GetCompetitionFromStringParam().ToUpper());
		case NewsPaperHeadline.PlayerSold:
			return String.Format (ScriptLocalization.NewsHeadlinePlayerSold);
		case NewsPaperHeadline.Managerleaves:
			return String.Format (ScriptLocalization.NewsHeadlineManagerleaves);
		case NewsPaperHeadline.ManagerBemonasInjuries:
			return String.Format (ScriptLocalization.NewsHeadlineManagerBemonasInjuries);
		case NewsPaperHeadline.Squadnotgoodenough:
			return String.Format (ScriptLocalization.NewsHeadlineSquadnotgoodenough);
		case NewsPaperHeadline.ManagerofMonth:
			Staff staff3 = club.GetStaffMember(StaffType.Manager);
			if (staff3 != null)
			{
				return String.Format (ScriptLocalization.NewsHeadlineManagerofMonth, staff3.Name.ToUpper());
			}
			break;
		case NewsPaperHeadline.YouthPlayerPromoted:
			return String.Format (ScriptLocalization.NewsHeadlineYouthPlayerPromoted);
		case NewsPaperHeadline.CupFinalLoss:
			return String.Format (ScriptLocalization.NewsHeadlineCupFinalLoss, club.ClubName.ToUpper());
		case NewsPaperHeadline.GoodCupResult:
			return String.Format (ScriptLocalization.NewsHeadlineGoodCupResult, club.ClubName.ToUpper());
		case NewsPaperHeadline.ContractTwoYearDeal:
			// Takes the surname straight from the user record, not from the formal name used in
			// the sub-heading and quote.
			return String.Format (ScriptLocalization.NewsHeadlineContractTwoYearDeal, DataManager.Instance.CurrentUser.lastName.ToUpper(), club.ClubName.ToUpper());
		case NewsPaperHeadline.ContractNoDealFinalYear:
			return String.Format (ScriptLocalization.NewsHeadlineContractNoDealFinalYear, DataManager.Instance.CurrentUser.lastName.ToUpper());
		case NewsPaperHeadline.ContractExpired:
			Club expiredClub = GetClubFromIntParam();
			if (expiredClub != null)
			{
				return String.Format (ScriptLocalization.NewsHeadlineContractExpired, expiredClub.ClubName.ToUpper(), DataManager.Instance.CurrentUser.lastName.ToUpper());
			}
			break;
		case NewsPaperHeadline.ContactDismissed:
			Club dismissedClub = GetClubFromIntParam();
			if (dismissedClub != null)
			{
				return String.Format (ScriptLocalization.NewsHeadlineContactDismissed, dismissedClub.ClubName.ToUpper(), DataManager.Instance.CurrentUser.lastName.ToUpper());
			}
			break;
		case NewsPaperHeadline.LeaveClubToJoinClub:
			Club newClub = GetClubFromIntParam();
			if (newClub != null)
			{
				return String.Format (ScriptLocalization.NewsHeadlineLeaveClubToJoinClub, DataManager.Instance.CurrentUser.lastName.ToUpper(), newClub.ClubName.ToUpper(), club.ClubName.ToUpper());
			}
			break;
		case NewsPaperHeadline.AvoidRelegation:
			return String.Format (ScriptLocalization.NewsHeadlineAvoidRelegation, club.ClubName.ToUpper());
		case NewsPaperHeadline.NewAcademyFacilitiesOpen:
			return String.Format (ScriptLocalization.NewsHeadlineNewAcademyFacilitiesOpen);
		case NewsPaperHeadline.NewTrainingGroundOpen:
			return String.Format (ScriptLocalization.NewsHeadlineNewTrainingGroundOpen);
		case NewsPaperHeadline.FansUnhappyWithTicketAvailability:
			return String.Format (ScriptLocalization.NewsHeadlineFansUnhappyWithTicketAvailability);
		case NewsPaperHeadline.BoringFootball:
			return String.Format (ScriptLocalization.NewsHeadlineBoringFootball);
		case NewsPaperHeadline.PoorStyleNotPassing:
			return String.Format (ScriptLocalization.NewsHeadlinePoorStyle);
		// Both style headlines share one headline template. They differ only in the sub-heading
		// and quote.
		case NewsPaperHeadline.PoorStyleNotLongBallDirect:
			return String.Format (ScriptLocalization.NewsHeadlinePoorStyle);
		// Uses both int parameters: param 1 is the sacked staff member and param 2 is the club.
		// Text is returned only when both are found.
		case NewsPaperHeadline.TopTierManagerSacked:

			Staff staffSacked = GetStaffFromIntParam();
			Club sackedClub = DataManager.Instance.Clubs.Find(delegate(Club ca) { return ca.ClubID == DataManager.Instance.CurrentUser.PendingNewsIntPaperParam2; });
			if (sackedClub != null && staffSacked != null)
			{
				return String.Format (ScriptLocalization.NewsHeadlineOtherManagerSacked, sackedClub.ClubName.ToUpper(), staffSacked.Name.ToUpper());
			}
			break;
		case NewsPaperHeadline.ManagerResigns:

			Staff staffResigned = GetStaffFromIntParam();
			if (staffResigned != null && club != null)
			{
				return String.Format (ScriptLocalization.NewsHeadlineManagerResigns, staffResigned.Name, club.ClubName);
			}
			break;
		}

		return null;
	}

	/// <summary>
	/// Returns the sub-heading, following the same rules as GetHeadlineText: null when there is no
	/// user club, when the case is missing, or when a lookup fails. Names are kept in their normal
	/// case here, except in the TopTierManagerSacked text.
	/// </summary>
	private string GetSubHeadingText()
	{
		Club club = GameManager.Instance.GetMyClub();
		if (club == null)
		{
			return null;
		}

		switch (currentHeadline)
		{
		case NewsPaperHeadline.YouAppointed:
			return String.Format(ScriptLocalization.NewsSubTextYouAppointed, DataManager.Instance.CurrentUser.GetFormalName(), club.ClubName);
		case NewsPaperHeadline.NewSigningFans1:
			Player newSigning = GetPlayerFromIntParam();
			if (newSigning != null)
			{
				return String.Format (ScriptLocalization.NewsSubTextNewSigningFans1, club.ClubName, newSigning.PlayerName);
			}
			break;
		case NewsPaperHeadline.NewSigningFans3:
			Player signedPlayer = GetPlayerFromIntParam();
			if (signedPlayer != null)
			{
				return String.Format (ScriptLocalization.NewsSubTextNewSigningFans3, club.ClubName, signedPlayer.PlayerName);
			}
			break;
		case NewsPaperHeadline.TicketPricesChange:
			return String.Format (ScriptLocalization.NewsSubTextTicketPricesChange);
		case NewsPaperHeadline.Managersacked1:
			Staff staff = GetStaffFromIntParam();
			if (staff != null)
			{
				return String.Format (ScriptLocalization.NewsSubTextManagersacked1, staff.Name);
			}
			break;
		case NewsPaperHeadline.Managersacked3:
			Staff staff2 = GetStaffFromIntParam();
			if (staff2 != null)
			{
				return String.Format (ScriptLocalization.NewsSubTextManagersacked3, staff2.Name);
			}
			break;
		case NewsPaperHeadline.ExceptionalResult:
			Club beatenOpponent = GetClubFromIntParam();
			if (beatenOpponent != null)
			{
				return String.Format (ScriptLocalization.NewsSubTextExceptionalResult, club.ClubName, beatenOpponent.ClubName);
			}
			break;
		case NewsPaperHeadline.ManagerSackingRumour:
			Staff staff3 =  club.GetStaffMember(StaffType.Manager);
			if (staff3 != null)
			{
				return String.Format (ScriptLocalization.NewsSubTextManagerSackingRumour, staff3.Name, club.ClubName);
			}
			break;
		case NewsPaperHeadline.FansUnrest:
			return String.Format (ScriptLocalization.NewsSubTextFansUnrest, club.ClubName);
		case NewsPaperHeadline.ManagerAdmitsWeInDogFight:
			Staff staff4 = club.GetStaffMember(StaffType.Manager);
			if (staff4 != null)
			{
				return String.Format (ScriptLocalization.NewsSubTextManagerAdmitsWeInDogFight, staff4.Name);
			}
			break;
		case NewsPaperHeadline.ManagerAdmitsRelegationFears:
			Staff staff5 = club.GetStaffMember(StaffType.Manager);
			if (staff5 != null)
			{
				return String.Format (ScriptLocalization.NewsSubTextManagerAdmitsRelegationFears, club.ClubName, staff5.Name);
			}
			break;
		case NewsPaperHeadline.PoorResult1:
			Staff staff6 = club.GetStaffMember(StaffType.Manager);
			if (staff6 != null)
			{
				// The opponent lookup runs only after the manager is found, and text needs both.
				Club opponent = GetClubFromIntParam();
				if (opponent != null)
				{
					return String.Format (ScriptLocalization.NewsSubTextPoorResult1, staff6.Name, opponent.ClubName);
				}
			}
			break;
		case NewsPaperHeadline.FansBooManager:
			return String.Format (ScriptLocalization.NewsSubTextFansBooManager);
		case NewsPaperHeadline.NewManagerAppointment1:
			Staff staff7 = club.GetStaffMember(StaffType.Manager);
			if (staff7 != null)
			{
				return String.Format (ScriptLocalization.NewsSubTextNewManagerAppointment1, staff7.Name, club.ClubName);
			}
			break;
		case NewsPaperHeadline.NewManagerAppointment3:
			Staff staff8 = club.GetStaffMember(StaffType.Manager);
			if (staff8 != null)
			{
				return String.Format (ScriptLocalization.NewsSubTextNewManagerAppointment3, club.ClubName, staff8.Name);
			}
			break;
		case NewsPaperHeadline.TeamWinsCups:
			Club cupWinner = GetClubFromIntParam();
			if (cupWinner != null)
			{
				return String.Format (ScriptLocalization.NewsSubTextTeamWinsCups, cupWinner.ClubName, GetCompetitionFromStringParam());
			}
			break;
		case NewsPaperHeadline.TeamLosesInSemiFinalOfAnyCup:
			return String.Format (ScriptLocalization.NewsSubTextTeamLosesInSemiFinalOfAnyCup, club.ClubName, GetCompetitionFromStringParam());
		case NewsPaperHeadline.TeamwinsLeague:
			Club leagueWinner = GetClubFromIntParam();
			if (leagueWinner != null)
			{
				return String.Format (ScriptLocalization.NewsSubTextTeamwinsLeague, leagueWinner.ClubName, GetCompetitionFromStringParam());
			}
			break;
		case NewsPaperHeadline.TeamPromoted:
			// Asks for the league name at Tier - 1, so a club whose Tier is 2 is described with
			// the tier 1 league name. AvoidRelegation below uses the unchanged Tier and reads
			// club.Country rather than GetCountry().
			return String.Format (ScriptLocalization.NewsSubTextTeamPromoted, club.ClubName, League.GetLeagueName(club.GetCountry(), club.Tier - 1));
		case NewsPaperHeadline.TeamLosesCupGameToLowRankedTeam:
			return String.Format (ScriptLocalization.NewsSubTextTeamLosesCupGameToLowRankedTeam, club.ClubName, GetCompetitionFromStringParam());
		case NewsPaperHeadline.PlayerSold:
			Player soldPlayer =GetPlayerFromIntParam();
			// The player's current club is read from the player, so it names the buying club only
			// once the transfer has been applied.
			if (soldPlayer != null && soldPlayer.GetClub() != null)
			{
				return String.Format (ScriptLocalization.NewsSubTextPlayerSold, club.ClubName, soldPlayer.PlayerName, soldPlayer.GetClub().ClubName);
			}
			break;
		case NewsPaperHeadline.Managerleaves:
			Staff staff9 = GetStaffFromIntParam();
			if (staff9 != null)
			{
				return String.Format (ScriptLocalization.NewsSubTextManagerleaves, club.ClubName, staff9.Name);
			}
			break;
		case NewsPaperHeadline.ManagerBemonasInjuries:
			Staff staff10 = club.GetStaffMember(StaffType.Manager);
			if (staff10 != null)
			{
				return String.Format (ScriptLocalization.NewsSubTextManagerBemonasInjuries, staff10.Name, club.ClubName);
			}
			break;
		case NewsPaperHeadline.Squadnotgoodenough:
			Staff staff11 = club.GetStaffMember(StaffType.Manager);
			if (staff11 != null)
			{
				return String.Format (ScriptLocalization.NewsSubTextSquadnotgoodenough, staff11.Name, club.ClubName);
			}
			break;
		case NewsPaperHeadline.ManagerofMonth:
			if (club != null)
			{
				Staff staff12 = club.GetStaffMember(StaffType.Manager);
				if (staff12 != null)
				{
					return String.Format (ScriptLocalization.NewsSubTextManagerofMonth, club.ClubName, staff12.Name);
				}
			}
			break;
		case NewsPaperHeadline.YouthPlayerPromoted:
			Player promotedPlayer =GetPlayerFromIntParam();
			if (promotedPlayer != null && promotedPlayer.GetClub () != null)
			{
				return String.Format (ScriptLocalization.NewsSubTextYouthPlayerPromoted, promotedPlayer.PlayerName);
			}
			break;
		case NewsPaperHeadline.CupFinalLoss:
			Club finalOpponent = GetClubFromIntParam();
			if (finalOpponent != null && club != null)
			{
				return String.Format (ScriptLocalization.NewsSubTextCupFinalLoss, club.ClubName, finalOpponent.ClubName, GetCompetitionFromStringParam());
			}
			break;
		case NewsPaperHeadline.GoodCupResult:
			Club cupOpponent = GetClubFromIntParam();
			if (cupOpponent != null && club != null)
			{
				// Uses a quote template key for this sub-heading, with the user's club and the
				// opponent as arguments.
				return String.Format (ScriptLocalization.NewsQuoteGoodCupResult, club.ClubName, cupOpponent.ClubName);
			}
			break;
		case NewsPaperHeadline.ContractTwoYearDeal:
			if (club != null)
			{
				return String.Format (ScriptLocalization.NewsSubTextContractTwoYearDeal, DataManager.Instance.CurrentUser.GetFormalName(), club.ClubName);
			}
			break;
		case NewsPaperHeadline.ContractNoDealFinalYear:
			if (club != null)
			{
				return String.Format (ScriptLocalization.NewsSubTextContractNoDealFinalYear, DataManager.Instance.CurrentUser.GetFormalName(), club.ClubName);
			}
			break;
		case NewsPaperHeadline.ContractExpired:
			Club expiredClub = GetClubFromIntParam();
			if (expiredClub != null)
			{
				return String.Format (ScriptLocalization.NewsSubTextContractExpired, expiredClub.ClubName, DataManager.Instance.CurrentUser.GetFormalName());
			}
			break;
		case NewsPaperHeadline.ContactDismissed:
			Club dismissedClub = GetClubFromIntParam();
			if (dismissedClub != null)
			{
				return String.Format (ScriptLocalization.NewsSubTextContactDismissed, dismissedClub.ClubName, DataManager.Instance.CurrentUser.GetFormalName());
			}
			break;
		case NewsPaperHeadline.LeaveClubToJoinClub:
			Club newClub = GetClubFromIntParam();
			if (newClub != null && club != null)
			{
				return String.Format (ScriptLocalization.NewsSubTextLeaveClubToJoinClub, newClub.ClubName, club.ClubName);
			}
			break;
		case NewsPaperHeadline.AvoidRelegation:
			return String.Format (ScriptLocalization.NewsSubTextAvoidRelegation, club.ClubName, League.GetLeagueName(club.Country, club.Tier));
		case NewsPaperHeadline.NewAcademyFacilitiesOpen:
			return String.Format (ScriptLocalization.NewsSubTextNewAcademyFacilitiesOpen, club.ClubName);
		case NewsPaperHeadline.NewTrainingGroundOpen:
			return String.Format (ScriptLocalization.NewsSubTextNewTrainingGroundOpen, club.ClubName);
		case NewsPaperHeadline.FansUnhappyWithTicketAvailability:
			return String.Format (ScriptLocalization.NewsSubTextFansUnhappyWithTicketAvailability, club.ClubName);
		case NewsPaperHeadline.BoringFootball:
			if (club != null)
			{
				return String.Format (ScriptLocalization.NewsSubTextBoringFootball, club.ClubName);
			}
			break;
		case NewsPaperHeadline.PoorStyleNotPassing:
			return String.Format (ScriptLocalization.NewsSubTextPoorStyleNotpassing);
		case NewsPaperHeadline.PoorStyleNotLongBallDirect:
			if (club != null)
			{
				return String.Format (ScriptLocalization.NewsSubTextPoorStyleNotDirectLong, club.ClubName);
			}
			break;
		case NewsPaperHeadline.TopTierManagerSacked:

			Staff staffSacked = GetStaffFromIntParam();
			// Param 2 holds the club ID, while param 1 (read through GetStaffFromIntParam) holds
			// the sacked manager.
			Club sackedClub = DataManager.Instance.Clubs.Find(delegate(Club ca) { return ca.ClubID == DataManager.Instance.CurrentUser.PendingNewsIntPaperParam2; });

			if (sackedClub != null)
			{
				// Adds a rumoured replacement from the staff transfer market. If none is found,
				// the whole sub-heading is null.
				Staff rumouredManager = StaffTransferMarket.FindRumouredManagerForRole(sackedClub);

				if (staffSacked != null && rumouredManager != null)
				{
					return String.Format (ScriptLocalization.NewsSubTextOtherManagerSacked, sackedClub.ClubName.ToUpper(), rumouredManager.Name.ToUpper(), staffSacked.Name.ToUpper());
				}
			}

			break;
		case NewsPaperHeadline.ManagerResigns:
			Staff staffResigned = GetStaffFromIntParam();

			if (staffResigned != null && club != null)
			{
				return String.Format (ScriptLocalization.NewsSubTextManagerResigns, club.ClubName, staffResigned.Name);
			}
			break;
		}

		return null;
	}

	/// <summary>
	/// Returns the quote line under the same null rules as the other builders. Several headlines
	/// reuse another headline's template: CupFinalLoss uses the semi-final quote, GoodCupResult
	/// uses the exceptional-result quote, ContactDismissed uses the contract-expired quote, and
	/// TopTierManagerSacked uses the Managersacked1 quote.
	/// </summary>
	private string GetQuoteText()
	{
		Club club = GameManager.Instance.GetMyClub();
		if (club == null)
		{
			return null;
		}

		switch (currentHeadline)
		{
		case NewsPaperHeadline.YouAppointed:
			return String.Format(ScriptLocalization.NewsQuoteYouAppointed, DataManager.Instance.CurrentUser.GetFormalName(), club.ClubName);
		case NewsPaperHeadline.NewSigningFans1:
			Player newSigning = GetPlayerFromIntParam();
			if (newSigning != null)
			{
				return String.Format (ScriptLocalization.NewsQuoteNewSigningFans1, club.ClubName, newSigning.PlayerName);
			}
			break;
		case NewsPaperHeadline.NewSigningFans3:
			Player signedPlayer = GetPlayerFromIntParam();
			if (signedPlayer != null)
			{
				return String.Format (ScriptLocalization.NewsQuoteNewSigningFans3, club.ClubName, signedPlayer.PlayerName);
			}
			break;
		case NewsPaperHeadline.TicketPricesChange:
			return String.Format (ScriptLocalization.NewsQuoteTicketPricesChange, club.ClubName);
		case NewsPaperHeadline.Managersacked1:
			return String.Format (ScriptLocalization.NewsQuoteManagersacked1, club.ClubName);
		case NewsPaperHeadline.Managersacked3:
			return String.Format (ScriptLocalization.NewsQuoteManagersacked3, club.ClubName);
		case NewsPaperHeadline.ExceptionalResult:
			Staff staff = club.GetStaffMember(StaffType.Manager);
			if (staff != null)
			{
				return String.Format (ScriptLocalization.NewsQuoteExceptionalResult, staff.Name);
			}
			break;
		case NewsPaperHeadline.ManagerSackingRumour:
			return String.Format (ScriptLocalization.NewsQuoteManagerSackingRumour, club.ClubName);
		case NewsPaperHeadline.FansUnrest:
			Staff staff2 = club.GetStaffMember(StaffType.Manager);
			if (staff2 != null)
			{
				return String.Format (ScriptLocalization.NewsQuoteFansUnrest, staff2.Name);
			}
			break;
		case NewsPaperHeadline.ManagerAdmitsWeInDogFight:
			Staff staff3 = club.GetStaffMember(StaffType.Manager);
			if (staff3 != null)
			{
				return String.Format (ScriptLocalization.NewsQuoteManagerAdmitsWeInDogFight, staff3.Name);
			}
			break;
		case NewsPaperHeadline.ManagerAdmitsRelegationFears:
			Staff staff4 = club.GetStaffMember(StaffType.Manager);
			if (staff4 != null)
			{
				return String.Format (ScriptLocalization.NewsQuoteManagerAdmitsRelegationFears, staff4.Name);
			}
			break;
		case NewsPaperHeadline.PoorResult1:
			Staff staff5 = club.GetStaffMember(StaffType.Manager);
			if (staff5 != null)
			{
				return String.Format (ScriptLocalization.NewsQuotePoorResult1, staff5.Name);
			}
			break;
		case NewsPaperHeadline.FansBooManager:
			return String.Format (ScriptLocalization.NewsQuoteFansBooManager, club.ClubName);
		case NewsPaperHeadline.NewManagerAppointment1:
			Staff staff6 = club.GetStaffMember(StaffType.Manager);
			if (staff6 != null)
			{
				return String.Format (ScriptLocalization.NewsQuoteNewManagerAppointment1, club.ClubName, staff6.Name);
			}
			break;
		case NewsPaperHeadline.NewManagerAppointment3:
			Staff staff7 = club.GetStaffMember(StaffType.Manager);
			if (staff7 != null)
			{
				return String.Format (ScriptLocalization.NewsQuoteNewManagerAppointment3, club.ClubName, staff7.Name);
			}
			break;
		case NewsPaperHeadline.TeamWinsCups:
			Club cupWinner = GetClubFromIntParam();
			if (cupWinner != null)
			{
				// Quotes the manager of the winning club from the parameter, which may be a
				// different club from the user's own.
				Staff cupManager = cupWinner.GetStaffMember(StaffType.Manager);
				if (cupManager != null)
				{
					return String.Format (ScriptLocalization.NewsQuoteTeamWinsCups, cupManager.Name);
				}
			}
			break;
		case NewsPaperHeadline.TeamLosesInSemiFinalOfAnyCup:
			Staff staff8 = club.GetStaffMember(StaffType.Manager);
			if (staff8 != null)
			{
				return String.Format (ScriptLocalization.NewsQuoteTeamLosesInSemiFinalOfAnyCup, staff8.Name);
			}
			break;
		case NewsPaperHeadline.TeamwinsLeague:
			Club leagueWinner = GetClubFromIntParam();
			if (leagueWinner != null)
			{
				Staff leagueManager = leagueWinner.GetStaffMember(StaffType.Manager);
				if (leagueManager != null)
				{
					return String.Format (ScriptLocalization.NewsQuoteTeamwinsLeague, leagueManager.Name);
				}
			}
			break;
		case NewsPaperHeadline.TeamPromoted:
			Staff staff9 = club.GetStaffMember(StaffType.Manager);
			if (staff9 != null)
			{
				return String.Format (ScriptLocalization.NewsQuoteTeamPromoted, staff9.Name);
			}
			break;
		case NewsPaperHeadline.TeamLosesCupGameToLowRankedTeam:
			Staff staff10 = club.GetStaffMember(StaffType.Manager);
			if (staff10 != null)
			{
				return String.Format (ScriptLocalization.NewsQuoteTeamLosesCupGameToLowRankedTeam, staff10.Name);
			}
			break;
		case NewsPaperHeadline.PlayerSold:
			Player soldPlayer =GetPlayerFromIntParam();
			if (soldPlayer != null)
			{
				return String.Format (ScriptLocalization.NewsQuotePlayerSold, soldPlayer.PlayerName);
			}
			break;
		case NewsPaperHeadline.Managerleaves:
			return String.Format (ScriptLocalization.NewsQuoteManagerleaves, club.ClubName);
		case NewsPaperHeadline.ManagerBemonasInjuries:
			Staff staff11 = club.GetStaffMember(StaffType.Manager);
			if (staff11 != null)
			{
				return String.Format (ScriptLocalization.NewsQuoteManagerBemonasInjuries, staff11.Name);
			}
			break;
		case NewsPaperHeadline.Squadnotgoodenough:
			Staff staff12 = club.GetStaffMember(StaffType.Manager);
			if (staff12 != null)
			{
				return String.Format (ScriptLocalization.NewsQuoteSquadnotgoodenough, staff12.Name);
			}
			break;
		case NewsPaperHeadline.ManagerofMonth:
			Staff staff13 = club.GetStaffMember(StaffType.Manager);
			if (staff13 != null)
			{
				return String.Format (ScriptLocalization.NewsQuoteManagerofMonth, staff13.Name);
			}
			break;
		case NewsPaperHeadline.YouthPlayerPromoted:
			Player promotedPlayer =GetPlayerFromIntParam();
			Staff staff14 = club.GetStaffMember(StaffType.Manager);
			if (promotedPlayer != null && staff14 != null)
			{
				return String.Format (ScriptLocalization.NewsQuoteYouthPlayerPromoted, promotedPlayer.PlayerName, staff14.Name);
			}
			break;
		case NewsPaperHeadline.CupFinalLoss:
			Staff staff15 = club.GetStaffMember(StaffType.Manager);
			if (staff15 != null)
			{
				return String.Format (ScriptLocalization.NewsQuoteTeamLosesInSemiFinalOfAnyCup, staff15.Name);
			}
			break;
		case NewsPaperHeadline.GoodCupResult:
			Staff staff16 = club.GetStaffMember(StaffType.Manager);
			Club cupOpponent = GetClubFromIntParam();
			// The opponent is looked up and must exist, but only the manager's name reaches the
			// template.
			if (staff16 != null && cupOpponent != null)
			{
				return String.Format (ScriptLocalization.NewsQuoteExceptionalResult, staff16.Name);
			}
			break;
		case NewsPaperHeadline.ContractTwoYearDeal:
			return String.Format (ScriptLocalization.NewsQuoteContractTwoYearDeal, DataManager.Instance.CurrentUser.GetFormalName(), club.ClubName);
		case NewsPaperHeadline.ContractNoDealFinalYear:
			return String.Format (ScriptLocalization.NewsQuoteContractNoDealFinalYear, club.ClubName);
		case NewsPaperHeadline.ContractExpired:
			Club expiredClub = GetClubFromIntParam();
			if (expiredClub != null)
			{
				return String.Format (ScriptLocalization.NewsQuoteContractExpired, DataManager.Instance.CurrentUser.GetFormalName(), expiredClub.ClubName);
			}
			break;
		case NewsPaperHeadline.ContactDismissed:
			Club dismissedClub = GetClubFromIntParam();
			if (dismissedClub != null)
			{
				return String.Format (ScriptLocalization.NewsQuoteContractExpired, DataManager.Instance.CurrentUser.GetFormalName(), dismissedClub.ClubName);
			}
			break;
		case NewsPaperHeadline.LeaveClubToJoinClub:
			Club newClub = GetClubFromIntParam();
			if (newClub != null)
			{
				return String.Format (ScriptLocalization.NewsQuoteLeaveClubToJoinClub, newClub.ClubName);
			}
			break;
		case NewsPaperHeadline.AvoidRelegation:
			Staff staff17 = club.GetStaffMember(StaffType.Manager);
			if (staff17 != null)
			{
				return String.Format (ScriptLocalization.NewsQuoteAvoidRelegation, staff17.Name);
			}
			break;
		case NewsPaperHeadline.NewAcademyFacilitiesOpen:
			return String.Format (ScriptLocalization.NewsQuoteNewAcademyFacilitiesOpen, club.ClubName);
		case NewsPaperHeadline.NewTrainingGroundOpen:
			return String.Format (ScriptLocalization.NewsQuoteNewTrainingGroundOpen, club.ClubName);
		case NewsPaperHeadline.FansUnhappyWithTicketAvailability:
			return String.Format (ScriptLocalization.NewsQuoteFansUnhappyWithTicketAvailability, club.ClubName);
		case NewsPaperHeadline.BoringFootball:
			if (club != null)
			{
				return String.Format (ScriptLocalization.NewsQuoteBoringFootball, club.ClubName);
			}
			break;
		case NewsPaperHeadline.PoorStyleNotPassing:
			if (club != null)
			{
				return String.Format (ScriptLocalization.NewsQuotePoorStyleNotpassing, club.ClubName);
			}
			break;
		case NewsPaperHeadline.PoorStyleNotLongBallDirect:
			if (club != null)
			{
				return String.Format (ScriptLocalization.NewsQuotePoorStyleNotDirectLong, club.ClubName);
			}
			break;
		case NewsPaperHeadline.TopTierManagerSacked:

			// Resolves the club from param 2, the same way the headline and sub-heading do for
			// this case.
			Club sackedClub = DataManager.Instance.Clubs.Find(delegate(Club ca) { return ca.ClubID == DataManager.Instance.CurrentUser.PendingNewsIntPaperParam2; });

			if (sackedClub != null)
			{
				return String.Format (ScriptLocalization.NewsQuoteManagersacked1, sackedClub.ClubName);
			}
			break;
		case NewsPaperHeadline.ManagerResigns:
			Staff staffResigned = GetStaffFromIntParam();
			if (staffResigned != null && club != null)
			{
				return String.Format (ScriptLocalization.NewsQuoteManagerResigns, staffResigned.Name, club.ClubName);
			}
			break;
		}

		return null;
	}

	/// <summary>
	/// Picks whose face to show, grouped by the story's subject: the user, the club board, a staff
	/// member or player from param 1, the user club's manager, or the winner's manager. Headlines
	/// with no case here, such as GoodCupResult, leave the avatar as it was from the previous fill,
	/// as does any failed lookup.
	/// </summary>
	void SetAvatar()
	{
		Club club = GameManager.Instance.GetMyClub();
		if (club == null)
		{
			return;
		}

		switch (currentHeadline)
		{
		case NewsPaperHeadline.YouAppointed:
		case NewsPaperHeadline.ContractTwoYearDeal:
		case NewsPaperHeadline.ContractNoDealFinalYear:
		case NewsPaperHeadline.ContractExpired:
		case NewsPaperHeadline.ContactDismissed:
		case NewsPaperHeadline.LeaveClubToJoinClub:
			avatar.SetFromSeed(DataManager.Instance.CurrentUser.avatar);
			break;
		case NewsPaperHeadline.TicketPricesChange:
		case NewsPaperHeadline.NewAcademyFacilitiesOpen:
		case NewsPaperHeadline.NewTrainingGroundOpen:
		case NewsPaperHeadline.FansUnhappyWithTicketAvailability:
			// The board has no record of its own, so a seed is derived from the club through
			// Avatar.GetSeedForBoard.
			avatar.SetFromSeed(Avatar.GetSeedForBoard(club));
			break;
		case NewsPaperHeadline.Managersacked1:
		case NewsPaperHeadline.Managersacked3:
		case NewsPaperHeadline.Managerleaves:
		case NewsPaperHeadline.TopTierManagerSacked:
		case NewsPaperHeadline.ManagerResigns:
			Staff staff = GetStaffFromIntParam();
			if (staff != null)
			{
				avatar.SetFromSeed(staff._avatarID);
			}
			break;
		case NewsPaperHeadline.NewSigningFans1:
		case NewsPaperHeadline.NewSigningFans3:
		case NewsPaperHeadline.PlayerSold:
		case NewsPaperHeadline.YouthPlayerPromoted:
			Player playerParam = GetPlayerFromIntParam();
			if (playerParam != null)
			{
				avatar.SetFromSeed(playerParam._avatarID);
				// Dresses the player in their kit's primary and secondary colours on top of the
				// seeded face.
				avatar.SetPlayerClothes(1, playerParam.GetKitColor (Avatar.CustomColorIDs.Primary), playerParam.GetKitColor (Avatar.CustomColorIDs.Secondary));
			}
			break;
		case NewsPaperHeadline.ExceptionalResult:
		case NewsPaperHeadline.ManagerSackingRumour:
		case NewsPaperHeadline.FansUnrest:
		case NewsPaperHeadline.ManagerAdmitsWeInDogFight:
		case NewsPaperHeadline.ManagerAdmitsRelegationFears:
		case NewsPaperHeadline.PoorResult1:
		case NewsPaperHeadline.FansBooManager:
		case NewsPaperHeadline.NewManagerAppointment1:
		case NewsPaperHeadline.NewManagerAppointment3:
		case NewsPaperHeadline.TeamLosesInSemiFinalOfAnyCup:
		case NewsPaperHeadline.TeamPromoted:
		case NewsPaperHeadline.TeamLosesCupGameToLowRankedTeam:
		case NewsPaperHeadline.ManagerBemonasInjuries:
		case NewsPaperHeadline.Squadnotgoodenough:
		case NewsPaperHeadline.ManagerofMonth:
		case NewsPaperHeadline.CupFinalLoss:
		case NewsPaperHeadline.AvoidRelegation:
		case NewsPaperHeadline.BoringFootball:
		case NewsPaperHeadline.PoorStyleNotPassing:
		case NewsPaperHeadline.PoorStyleNotLongBallDirect:
			Staff manager = club.GetStaffMember(StaffType.Manager);
			if (manager != null)
			{
				avatar.SetFromSeed(manager._avatarID);
			}
			break;
		case NewsPaperHeadline.TeamWinsCups:
		case NewsPaperHeadline.TeamwinsLeague:
			Club winner = GetClubFromIntParam();
			if (winner != null)
			{
				Staff winnerManager = winner.GetStaffMember(StaffType.Manager);
				if (winnerManager != null)
				{
					avatar.SetFromSeed(winnerManager._avatarID);
				}
			}
			break;
		}
	}

	/// <summary>
	/// The callback hides the share buttons only when the share succeeds. After a failure they stay
	/// visible so the user can try again.
	/// </summary>
	public void OnTweet()
	{
		SocialManager.Instance.ShareTwitterScreenshot((result) => 
			{
				if(result)
				{
					DisableShareButtons();
				}
			});
	}

	public void OnPostToFB()
	{
		SocialManager.Instance.FacebookShareScreenshot((result) => 
			{
				if(result)
				{
					DisableShareButtons();
				}
			});
	}

	/// <summary>
	/// Replaces the prompt with a fixed confirmation. EnableShareButtons restores the buttons and
	/// the localized prompt on the next fill.
	/// </summary>
	private void DisableShareButtons()
	{
		fbShareButton.SetActive(false);
		twShareButton.SetActive(false);
		shareText.text = "Shared!";
	}

	private void EnableShareButtons()
	{
		fbShareButton.SetActive(true);
		twShareButton.SetActive(true);
		shareText.text = I2.Loc.ScriptLocalization.SHARE_HEADLINE_WITH_FRIENDS;
	}

	/// <summary>
	/// Runs the follow-up check before starting the dismiss. The check may queue a new headline,
	/// and BringIn has already freed the slot for it.
	/// </summary>
	public void OnDismiss()
	{
		OnDismissHeadline();

		Dismiss();
	}

	/// <summary>
	/// Runs when the dismiss has finished. It restores navigation, clears the shared flag, then
	/// lets the ticker tape show its next message.
	/// </summary>
	public override void DismissCompleteEvent()
	{
		PanelManager.Instance.EnableNavButtons(true);
		base.DismissCompleteEvent();
		showingHeadline = false;

		TickerTapeList.ShowNextMessage();
	}

	void OnDisable()
	{
		showingHeadline = false;
	}

	void OnDestroy()
	{
		showingHeadline = false;
	}

	/// <summary>
	/// Queues a follow-up story for certain headlines when they are closed. SetPendingNewspaper
	/// overwrites the single slot, so this replaces anything queued while the panel was open.
	/// </summary>
	public void OnDismissHeadline()
	{
		Club club = GameManager.Instance.GetMyClub();
		if (club == null)
		{
			return;
		}

		switch (currentHeadline)
		{
		case NewsPaperHeadline.NewManagerAppointment1:
			Staff manager = club.GetStaffMember(StaffType.Manager);
			// The new manager must be rated more than 3 above the club. With a manager rated 75, a
			// club rating of 71 queues the story (75 > 74), while 72 does not (75 > 75 is false).
			if (manager != null && manager.Rating > club.GetClubRating()+3)
			{
				// A delay of 2 means the story becomes pending after two AdvanceDay calls: the
				// counter reads 1 after the first and 0 after the second.
				SetPendingNewspaper(NewsPaperHeadline.Squadnotgoodenough, -1, null, -1, 2);
			}
			break;
		}
	}
}
