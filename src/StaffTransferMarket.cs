/*
 * The staff market: the daily market update, the free agents and staff matching a search filter,
 * applicants for a vacant role, and the manager rumoured for a club that has sacked its own.
 * Its records (StaffSearchRequest, StaffOfferList/StaffTransferOffer, StaffTransferHistory,
 * StaffKeyPair) save only IDs and are linked back on load.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class StaffTransferMarket
{
	/// <summary>
	/// How many free agents apply for a vacant role at the user's club.
	/// </summary>
	private const int MaxApplicants = 3;

	/// <summary>
	/// The open staff searches; SetUpStaffApplicants adds the user's club's, one per vacant role,
	/// with its applicants.
	/// </summary>
	public static List<StaffSearchRequest> s_searchRequests = new List<StaffSearchRequest>();

	private static int s_requestIDIter = 0;

	public static void DailyUpdate()
	{
		throw new System.NotImplementedException("issue 7");
	}

	/// <summary>
	/// Used by the newspaper's "manager sacked" story; returns null when nobody fits.
	/// </summary>
	public static Staff FindRumouredManagerForRole(Club club)
	{
		throw new System.NotImplementedException("issue 7");
	}

	/// <summary>
	/// A new list the caller sorts in place (StaffTransferMarket_Panel.RefineSearch).
	/// </summary>
	public static List<Staff> GetAvailableStaff(StaffFilter filter)
	{
		throw new System.NotImplementedException("issue 7");
	}

	/// <summary>
	/// A vacant role at the user's club (a new club's empty posts, or a post just emptied by a
	/// firing) draws applicants from the free agents in that role: up to MaxApplicants picked at
	/// random among those attracted to the club (Staff.IsStaffMemberAtractedToClub), or, when
	/// none is, the lowest rated free agents, who are the likeliest to accept. They are kept as
	/// the club's search request for the role, best rated first, replacing an older one.
	/// </summary>
	public static void SetUpStaffApplicants(StaffType role)
	{
		Club myClub = GameManager.Instance.GetMyClub();
		if (myClub == null)
		{
			Debug.LogWarning("No club to set up staff applicants for");
			return;
		}
		if (myClub.GetStaffMember(role).StaffID != -1)
		{
			return;
		}

		s_searchRequests.RemoveAll(r => r._requesteeID == myClub.ClubID && r._type == role);

		List<Staff> freeAgents = DataManager.Instance.Staff.FindAll(s => s != null && s.ClubID == (int)Utils.SpecialClubIDs.FreeAgent && s.Position == role);
		List<Staff> candidates = freeAgents.FindAll(s => s.IsStaffMemberAtractedToClub(myClub));
		List<Staff> applicants = new List<Staff>();
		if (candidates.Count > 0)
		{
			while (applicants.Count < MaxApplicants && candidates.Count > 0)
			{
				int index = UnityEngine.Random.Range(0, candidates.Count);
				applicants.Add(candidates[index]);
				candidates.RemoveAt(index);
			}
		}
		else
		{
			freeAgents.Sort((Staff s1, Staff s2) => s1.Rating.CompareTo(s2.Rating));
			for (int count = 0; count < freeAgents.Count && count < MaxApplicants; count++)
			{
				applicants.Add(freeAgents[count]);
			}
		}

		if (applicants.Count == 0)
		{
			Debug.LogWarning("No free agent applies for " + role + " at " + myClub.ClubName);
			return;
		}
		applicants.Sort((Staff s1, Staff s2) => s2.Rating.CompareTo(s1.Rating));

		StaffSearchRequest request = new StaffSearchRequest();
		request._requestID = s_requestIDIter++;
		request._active = true;
		request._requestee = myClub;
		request._requesteeID = myClub.ClubID;
		request._type = role;
		for (int count = 0; count < applicants.Count; count++)
		{
			request._applicants.Add(new StaffKeyPair(applicants[count]));
		}
		s_searchRequests.Add(request);
	}
}
