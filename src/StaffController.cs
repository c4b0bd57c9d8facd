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

	public static string GetStaffRoleString(StaffType type)
	{
		switch (type)
		{
		case StaffType.Manager:
			return I2.Loc.ScriptLocalization.Manager;
		case StaffType.AssistantManager:
			return I2.Loc.ScriptLocalization.Assistant_Manager;
		case StaffType.Coach:
			return I2.Loc.ScriptLocalization.Head_Coach;
		case StaffType.Physiotherapist:
			return I2.Loc.ScriptLocalization.Physiotherapist;
		case StaffType.AcademyManager:
			return I2.Loc.ScriptLocalization.Academy_Manager;
		case StaffType.Scout:
			return I2.Loc.ScriptLocalization.Head_Scout;
		case StaffType.CommercialManager:
			return I2.Loc.ScriptLocalization.Commercial_Manager;
		default:
			return string.Empty;
		}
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
	/// severance: whether the remaining contract is paid off (true when the board approves a
	/// termination, false when the manager walks out). The last two flags are false at every call
	/// site; their meaning belongs to issue 7.
	/// </summary>
	public void Fire(Staff staff, bool severance, bool flag2, bool flag3 = false)
	{
		throw new System.NotImplementedException("issue 7");
	}

	public void ProcessStaffActions(bool isMyClub)
	{
		throw new System.NotImplementedException("issue 7");
	}

	public void ClearSearchRequests(bool flag)
	{
		throw new System.NotImplementedException("issue 7");
	}

	/// <summary>
	/// Board review of the staff; Club.MonthlyUpdate passes 3 in January, 1 in November and 2 in
	/// December.
	/// </summary>
	public void StaffReview(int reviewType)
	{
		throw new System.NotImplementedException("issue 7");
	}

	public void RenegotiateContracts()
	{
		throw new System.NotImplementedException("issue 7");
	}

	public void CheckManagerWantsStaff(Staff manager, bool flag)
	{
		throw new System.NotImplementedException("issue 7");
	}

	public void CheckForAndWarnAboutEndingContracts()
	{
		throw new System.NotImplementedException("issue 7");
	}
}
