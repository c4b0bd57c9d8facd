/*
 * Holds a club's staff, one member per StaffType role. Club keeps it in a field without
 * [JsonProperty], so it is never written to the save: Initialise rebuilds it from
 * DataManager.Instance.Staff by ClubID, restoring each member's club reference and contract dates.
 * A vacant role answers with a placeholder Staff whose StaffID is -1 (callers test for that), so
 * GetStaffMember never returns null for the seven roles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class StaffController
{
	private Club _parentClub;
	/// <summary>
	/// Indexed by (int)StaffType; null marks a vacant role.
	/// </summary>
	private Staff[] _staff = new Staff[(int)StaffType.Max];
	/// <summary>
	/// One placeholder per role, made on first use; never added to DataManager's staff list.
	/// </summary>
	private Staff[] _vacancies = new Staff[(int)StaffType.Max];

	/// <summary>
	/// Takes every staff member whose ClubID is the club's; if the data lists two for one role, the
	/// first is kept. SetClub restores the live club reference; the member's LastClub is kept, as
	/// this only reloads an existing contract.
	/// </summary>
	public void Initialise(Club parentClub)
	{
		_parentClub = parentClub;
		_staff = new Staff[(int)StaffType.Max];
		List<Staff> clubStaff = DataManager.Instance.Staff.Where(s => s != null && s.ClubID == _parentClub.ClubID).ToList();
		for (int count = 0; count < clubStaff.Count; count++)
		{
			Staff member = clubStaff[count];
			int role = (int)member.Position;
			if (role < 0 || role >= _staff.Length)
			{
				Debug.LogWarning("Staff member " + member.StaffID + " has no valid role");
				continue;
			}
			if (_staff[role] != null)
			{
				Debug.LogWarning("Club " + _parentClub.ClubID + " already has a staff member for " + member.Position);
				continue;
			}
			int lastClub = member.LastClub;
			member.SetClub(_parentClub);
			member.LastClub = lastClub;
			member.InitialiseContract();
			_staff[role] = member;
		}
	}

	/// <summary>
	/// New game only (Club.Initialise(true), after the players' wages): each member in post is paid
	/// what the board would offer him at this club, the figure FinanceController gives for the
	/// user's club, worked out here from the club's own wage budget and rating. A member is never
	/// paid less than his rating's minimum wage (Staff.GetMinimumWage).
	/// </summary>
	public void InitialiseWages()
	{
		for (int count = 0; count < _staff.Length; count++)
		{
			Staff member = _staff[count];
			if (member == null)
			{
				continue;
			}
			float boardWage = _parentClub._financeController.GetInitialWageBudget() * (0.06f + ((member.Rating - _parentClub.GetClubRating()) * 0.0025f)) / 52.0f * Staff.GetWageModifier(member.Position);
			member.Wage = (int)Mathf.Max(boardWage, member.GetMinimumWage());
		}
	}

	/// <summary>
	/// The member holding the role, or the role's placeholder (StaffID -1) when it is vacant.
	/// </summary>
	public Staff GetStaffMember(StaffType type)
	{
		int role = (int)type;
		if (role < 0 || role >= _staff.Length)
		{
			return null;
		}
		if (_staff[role] != null)
		{
			return _staff[role];
		}
		if (_vacancies[role] == null)
		{
			Staff vacancy = new Staff();
			vacancy.StaffID = -1;
			vacancy.Name = string.Empty;
			vacancy.Position = type;
			vacancy.Rating = 40;
			vacancy.Morale = 50;
			vacancy.SetClub(null);
			_vacancies[role] = vacancy;
		}
		return _vacancies[role];
	}

	//The role's name; the scout is the head scout here
	public static string GetStaffRoleString(StaffType type)
	{
		return type == StaffType.Scout ? I2.Loc.ScriptLocalization.Head_Scout : Utils.GetRoleString(type);
	}

	/// <summary>
	/// The average rating of the seven roles, on the same scale as the club and member ratings
	/// (Club caches it for the job difficulty, the facilities reputation and the staff snapshot).
	/// A vacant role counts with its placeholder's rating, so a vacancy lowers the club's figure.
	/// </summary>
	public int GetStaffRating()
	{
		int total = 0;
		for (int count = 0; count < (int)StaffType.Max; count++)
		{
			total += GetStaffMember((StaffType)count).Rating;
		}
		return Mathf.RoundToInt(total / (float)StaffType.Max);
	}

	/// <summary>
	/// The head coach's rating. Player growth divides it by the player's potential minus 10 (the
	/// figure it uses in its place when a player has no club), so a coach rated at that figure
	/// gives the normal growth and a vacant post (the placeholder's 40) less.
	/// </summary>
	public float GetCoachingLevel()
	{
		return GetStaffMember(StaffType.Coach).Rating;
	}

	/// <summary>
	/// The commercial manager's rating as a fraction (rating / 100), the multiplier the finances
	/// apply to merchandise, commercial and sponsorship income, as Club.GetMatchdayRevenuePerHead
	/// does.
	/// </summary>
	public float GetCommercialLevel()
	{
		return GetStaffMember(StaffType.CommercialManager).Rating / 100.0f;
	}

	/// <summary>
	/// Weekly wages of the members in post; vacant roles cost nothing.
	/// </summary>
	public int GetTotalStaffWage()
	{
		int total = 0;
		for (int count = 0; count < _staff.Length; count++)
		{
			if (_staff[count] != null)
			{
				total += _staff[count].Wage;
			}
		}
		return total;
	}

	public int GetDefaultSeverence(Staff staff)
	{
		return staff.GetDefaultSeverence();
	}

	public void MaxStaffMorale()
	{
		for (int count = 0; count < _staff.Length; count++)
		{
			if (_staff[count] != null)
			{
				_staff[count].Morale = 100;
			}
		}
	}

	/// <summary>
	/// Takes the member into his role from today for the given years (the contract ends on
	/// 30 June, as InitialiseContract rebuilds it), releasing him from his old club. The post must
	/// be vacant: StaffSearchDataCard asks the user to fire first, and the AI clubs only search for
	/// vacant posts. A new manager at the user's club looks over the staff he inherits.
	/// </summary>
	public void Hire(Staff hiree, int wage, int years)
	{
		Club oldClub = hiree.GetClub();
		Club myClub = GameManager.Instance.GetMyClub();
		if (oldClub != null)
		{
			oldClub._staffController.Fire(hiree, false, true);
		}
		int role = (int)hiree.Position;
		if (_staff[role] != null)
		{
			Debug.LogWarning("Club " + _parentClub.ClubID + " hires a " + hiree.Position + " into a post that is not vacant");
			Fire(_staff[role], true, false);
		}
		hiree.SetClub(_parentClub);
		hiree.Wage = wage;
		DateTime today = DateManager.GetDate();
		hiree.SetContract(today, new DateTime(today.Year + years, 6, 30));
		_staff[role] = hiree;
		StaffTransferMarket.OnStaffHired(hiree, _parentClub);
		if (_parentClub == myClub || (oldClub != null && oldClub == myClub))
		{
			StaffTransferMarket.AddToTransferHistory(hiree, today, oldClub, _parentClub, years);
		}
		_parentClub.UpdateStaffRating();
		if (_parentClub == myClub && hiree.Position == StaffType.Manager)
		{
			CheckManagerWantsStaff(hiree, true);
		}
	}

	/// <summary>
	/// Ends the member's contract. severance: the remaining contract is paid off (true when the
	/// board approves a termination, false when the manager walks out). movingToClub: he leaves
	/// for the club that hires him (Hire), so he stays under its contract rather than becoming a
	/// free agent. retiring: he retires instead. The post is left vacant: an AI club opens a
	/// search on the market for it (the user's club draws applicants in ProcessStaffActions).
	/// </summary>
	public void Fire(Staff staff, bool severance, bool movingToClub, bool retiring = false)
	{
		if (staff == null || (int)staff.Position >= _staff.Length || _staff[(int)staff.Position] != staff)
		{
			Debug.LogWarning("Club " + _parentClub.ClubID + " cannot fire a member it does not employ");
			return;
		}
		if (severance)
		{
			_parentClub._financeController.PaySeverance(GetDefaultSeverence(staff));
		}
		_staff[(int)staff.Position] = null;
		if (!movingToClub && _parentClub == GameManager.Instance.GetMyClub())
		{
			StaffTransferMarket.AddToTransferHistory(staff, DateManager.GetDate(), _parentClub, null, 0);
		}
		if (retiring)
		{
			staff.Retire();
		}
		else if (!movingToClub)
		{
			staff.SetClub(null);
		}
		if (_parentClub != GameManager.Instance.GetMyClub() && StaffTransferMarket.GetSearchRequest(_parentClub, staff.Position) == null)
		{
			StaffTransferMarket.AddSearchRequest(_parentClub, staff.Position);
		}
		_parentClub.UpdateStaffRating();
	}

	/// <summary>
	/// Daily: every vacant post at the user's club has its applicants (a post emptied by a
	/// contract's end, a retirement or another club's approach as well as by a firing). An AI
	/// club's posts are searched for when they empty (Fire); the posts its records leave empty
	/// from the start stay so.
	/// </summary>
	public void ProcessStaffActions(bool isMyClub)
	{
		if (!isMyClub)
		{
			return;
		}
		for (int count = 0; count < _staff.Length; count++)
		{
			if (_staff[count] == null && StaffTransferMarket.GetSearchRequest(_parentClub, (StaffType)count) == null)
			{
				StaffTransferMarket.SetUpStaffApplicants((StaffType)count);
			}
		}
	}

	/// <summary>
	/// Season end: the club's searches start over; withdrawOffers also withdraws its offers.
	/// </summary>
	public void ClearSearchRequests(bool withdrawOffers)
	{
		StaffTransferMarket.ClearSearchRequests(_parentClub, withdrawOffers);
	}

	/// <summary>
	/// Board review of the staff; Club.MonthlyUpdate passes 3 in January, 1 in November and 2 in
	/// December. The board judges the manager by how far the club lies below its target (ranks
	/// beyond the expected finish): the erratic board's November review tolerates 3, the
	/// demanding boards' December review 4, January's review by all but the loyal boards 6. An AI
	/// club's board sacks him (a top-tier sacking makes the news); at the user's club the board asks
	/// the user for management changes.
	/// </summary>
	public void StaffReview(int reviewType)
	{
		Staff manager = _staff[(int)StaffType.Manager];
		if (manager == null || _parentClub.GetCurrentLeague() == null)
		{
			return;
		}
		int tolerance = reviewType == 1 ? 3 : (reviewType == 2 ? 4 : 6);
		if (_parentClub.GetRankDifference() <= tolerance)
		{
			return;
		}
		Club myClub = GameManager.Instance.GetMyClub();
		if (_parentClub == myClub)
		{
			PanelManager.Instance.ShowTickerTapeMessage(_parentClub, TickerTapeEntry.TickerTapePanelType.ManagementChangesNeeded, I2.Loc.ScriptLocalization.ButtonOkay, I2.Loc.ScriptLocalization.Staff_Main);
			return;
		}
		Fire(manager, true, false);
		if (_parentClub.Tier == 1 && myClub != null && myClub.Country == _parentClub.Country)
		{
			Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.TopTierManagerSacked, manager.StaffID, null, _parentClub.ClubID);
		}
	}

	/// <summary>
	/// Season start, every club. A member may retire (Staff.RetirementRoll). An ended contract
	/// (its 30 June has passed) is renewed for two years by an AI club when the member is rated no
	/// more than 10 below the club, at no less than his minimum wage, else he leaves. At the
	/// user's club a contract the user did not renew ends.
	/// </summary>
	public void RenegotiateContracts()
	{
		bool isMyClub = _parentClub == GameManager.Instance.GetMyClub();
		int year = DateManager.GetDate().Year;
		for (int count = 0; count < _staff.Length; count++)
		{
			Staff member = _staff[count];
			if (member == null)
			{
				continue;
			}
			if (member.RetirementRoll())
			{
				Fire(member, false, false, true);
			}
			else if (member.GetContractExpiryYear() > year)
			{
				continue;
			}
			else if (!isMyClub && member.Rating >= _parentClub.GetClubRating() - 10)
			{
				member.ExtendContract(2);
				member.Wage = (int)Mathf.Max(member.Wage, member.GetMinimumWage());
			}
			else
			{
				Fire(member, false, false);
			}
		}
	}

	/// <summary>
	/// The manager looks over the staff (on 14 June, and when newly hired at the user's club,
	/// newManager): the first member rated more than 10 below him is one he would rather replace
	/// (ManagerStaffNotWanted); a new manager also objects to an assistant or coach of another
	/// playing style rated below him (ManagerStaffNotWanted2). The message carries the member's ID;
	/// accepting it fires him.
	/// </summary>
	public void CheckManagerWantsStaff(Staff manager, bool newManager)
	{
		for (int count = (int)StaffType.AssistantManager; count < _staff.Length; count++)
		{
			Staff member = _staff[count];
			if (member != null && member.Rating < manager.Rating - 10)
			{
				PanelManager.Instance.ShowTickerTapeMessage(manager, TickerTapeEntry.TickerTapePanelType.ManagerStaffNotWanted, I2.Loc.ScriptLocalization.BtnNo, I2.Loc.ScriptLocalization.BtnYes, 0, member.StaffID);
				return;
			}
		}
		if (!newManager)
		{
			return;
		}
		for (int count = (int)StaffType.AssistantManager; count <= (int)StaffType.Coach; count++)
		{
			Staff member = _staff[count];
			if (member != null && member.Rating < manager.Rating && member.GetPreferredPlaystyle(true) != manager.GetPreferredPlaystyle(true))
			{
				PanelManager.Instance.ShowTickerTapeMessage(manager, TickerTapeEntry.TickerTapePanelType.ManagerStaffNotWanted2, I2.Loc.ScriptLocalization.BtnNo, I2.Loc.ScriptLocalization.BtnYes, 0, member.StaffID);
				return;
			}
		}
	}

	/// <summary>
	/// Daily at the user's club, like the players' check: 30 days before his contract deadline
	/// (Staff.GetDaysToContractDeadline) the manager reminds the user that his contract is running
	/// out; on the day before the deadline a member not attracted to a new contract decides he
	/// will not renew.
	/// </summary>
	public void CheckForAndWarnAboutEndingContracts()
	{
		for (int count = 0; count < _staff.Length; count++)
		{
			Staff member = _staff[count];
			if (member == null)
			{
				continue;
			}
			int daysTilDeadline = member.GetDaysToContractDeadline();
			int remainingDays = member.GetRemainingContractDays();
			if (remainingDays == daysTilDeadline + 30 && member.Position == StaffType.Manager)
			{
				PanelManager.Instance.ShowTickerTapeMessage(member, TickerTapeEntry.TickerTapePanelType.ManagerContractUp, I2.Loc.ScriptLocalization.ButtonOkay, I2.Loc.ScriptLocalization.ManagerProfile, 0, member.GetRemainingContractMonths());
			}
			else if (remainingDays == daysTilDeadline - 1 && !member.IsStaffMemberAtractedToNewContract())
			{
				member.SetWontRenewContract();
			}
		}
	}
}
