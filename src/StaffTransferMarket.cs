/*
 * The staff market: the daily market update, the free agents and staff matching a search filter,
 * applicants for a vacant role, and the manager rumoured for a club that has sacked its own.
 * Its records (StaffSearchRequest, StaffOfferList/StaffTransferOffer, StaffTransferHistory,
 * StaffKeyPair) save only IDs and are linked back on load.
 * A post that empties opens a search request: the user's club's holds its applicants until the
 * user hires; an AI club's ages for _totalDays, then offers the post to the best free agent within
 * its reach, who answers the next day, taking the best wage offered when several clubs want him.
 * (The posts an AI club's records leave empty from the start are not searched for.)
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

public static class StaffTransferMarket
{
	/// <summary>
	/// How many free agents apply for a vacant role at the user's club.
	/// </summary>
	private const int MaxApplicants = 3;

	/// <summary>
	/// An AI club looks this many days (at random, upper bound excluded) before it offers the post.
	/// </summary>
	private const int MinSearchDays = 7;
	private const int MaxSearchDays = 22;

	/// <summary>
	/// The open staff searches; SetUpStaffApplicants adds the user's club's, one per vacant role,
	/// with its applicants.
	/// </summary>
	public static List<StaffSearchRequest> s_searchRequests = new List<StaffSearchRequest>();

	private static int s_requestIDIter = 0;

	/// <summary>
	/// Offers awaiting the free agent's answer, by his StaffID.
	/// </summary>
	private static Dictionary<int, StaffOfferList> s_activeOffers = new Dictionary<int, StaffOfferList>();

	/// <summary>
	/// Staff moves to and from the user's club, newest first.
	/// </summary>
	private static List<StaffTransferHistory> s_transferHistory = new List<StaffTransferHistory>();

	private const string SaveFileName = "StaffTransfers.txt";

	public static void HardReset()
	{
		s_searchRequests.Clear();
		s_activeOffers.Clear();
		s_transferHistory.Clear();
		s_requestIDIter = 0;
	}

	/// <summary>
	/// Yesterday's offers are answered first, then every search ages a day.
	/// </summary>
	public static void DailyUpdate()
	{
		ResolveOffers();

		Club myClub = GameManager.Instance.GetMyClub();
		List<StaffSearchRequest> requests = new List<StaffSearchRequest>(s_searchRequests);
		for (int count = 0; count < requests.Count; count++)
		{
			StaffSearchRequest request = requests[count];
			if (request._requestee == null || request._requestee.GetStaffMember(request._type).StaffID != -1)
			{
				s_searchRequests.Remove(request);
				continue;
			}
			request._applicants.RemoveAll(a => a._staff == null || a._staff.ClubID != (int)Utils.SpecialClubIDs.FreeAgent);
			request._searchDuration++;

			if (request._requestee == myClub)
			{
				// Every applicant has gone elsewhere: others apply.
				if (request._applicants.Count == 0)
				{
					SetUpStaffApplicants(request._type);
				}
			}
			else if (request._stage != TransferStage.OfferMade && request._searchDuration >= request._totalDays)
			{
				MakeOffer(request);
			}
		}
	}

	/// <summary>
	/// An AI club's search: the best rated free agent in the role no more than 3 above the club's
	/// rating, or the lowest rated one when all are above it, and not one who turned it down.
	/// With nobody to ask the search starts over.
	/// </summary>
	private static void MakeOffer(StaffSearchRequest request)
	{
		Club club = request._requestee;
		List<Staff> freeAgents = DataManager.Instance.Staff.FindAll(s => s != null && s.ClubID == (int)Utils.SpecialClubIDs.FreeAgent && s.Position == request._type && !request._rejectees.Contains(s.StaffID));
		if (freeAgents.Count == 0)
		{
			request._searchDuration = 0;
			return;
		}
		int reach = club.GetClubRating() + 3;
		Staff target = null;
		for (int count = 0; count < freeAgents.Count; count++)
		{
			Staff s = freeAgents[count];
			if (target == null ||
			    (s.Rating <= reach && (target.Rating > reach || s.Rating > target.Rating)) ||
			    (s.Rating > reach && target.Rating > reach && s.Rating < target.Rating))
			{
				target = s;
			}
		}

		StaffTransferOffer offer = new StaffTransferOffer();
		offer._offeree = target;
		offer._linkedRequest = request;
		offer._linkedRequestID = request._requestID;
		offer._club = club;
		offer._clubID = club.ClubID;
		offer._wageAmount = (int)(target.GetMinimumWage() * 1.1f);
		offer._feeAmount = 0;

		StaffOfferList offers;
		if (!s_activeOffers.TryGetValue(target.StaffID, out offers))
		{
			offers = new StaffOfferList();
			offers.offeree = target;
			s_activeOffers.Add(target.StaffID, offers);
		}
		offers.offers.Add(offer);

		request._applicants.Clear();
		request._applicants.Add(new StaffKeyPair(target));
		request._stage = TransferStage.OfferMade;
	}

	/// <summary>
	/// Each free agent takes the best wage among the clubs still looking for his role; the other
	/// clubs note the refusal and search again.
	/// </summary>
	private static void ResolveOffers()
	{
		List<StaffOfferList> lists = new List<StaffOfferList>(s_activeOffers.Values);
		s_activeOffers.Clear();
		for (int count = 0; count < lists.Count; count++)
		{
			Staff offeree = lists[count].offeree;
			StaffTransferOffer best = null;
			for (int o = 0; o < lists[count].offers.Count; o++)
			{
				StaffTransferOffer offer = lists[count].offers[o];
				bool stillVacant = offer._club != null && offer._club.GetStaffMember(offeree.Position).StaffID == -1;
				if (stillVacant && offeree.ClubID == (int)Utils.SpecialClubIDs.FreeAgent && (best == null || offer._wageAmount > best._wageAmount))
				{
					best = offer;
				}
			}
			for (int o = 0; o < lists[count].offers.Count; o++)
			{
				StaffTransferOffer offer = lists[count].offers[o];
				if (offer != best && offer._linkedRequest != null)
				{
					offer._linkedRequest._rejectees.Add(offeree.StaffID);
					offer._linkedRequest._applicants.Clear();
					offer._linkedRequest._stage = TransferStage.Searching;
					offer._linkedRequest._searchDuration = 0;
				}
			}
			if (best != null)
			{
				if (best._linkedRequest != null)
				{
					best._linkedRequest._stage = TransferStage.Complete;
				}
				best._club._staffController.Hire(offeree, best._wageAmount, UnityEngine.Random.Range(1, 4));
			}
		}
	}

	/// <summary>
	/// Opens an AI club's search for a post it has lost (StaffController.Fire).
	/// </summary>
	public static void AddSearchRequest(Club club, StaffType role)
	{
		StaffSearchRequest request = new StaffSearchRequest();
		request._requestID = s_requestIDIter++;
		request._active = true;
		request._requestee = club;
		request._requesteeID = club.ClubID;
		request._type = role;
		request._stage = TransferStage.Searching;
		request._totalDays = UnityEngine.Random.Range(MinSearchDays, MaxSearchDays);
		s_searchRequests.Add(request);
	}

	public static StaffSearchRequest GetSearchRequest(Club club, StaffType role)
	{
		return s_searchRequests.Find(r => r._requestee == club && r._type == role);
	}

	/// <summary>
	/// Whether the member applied for his role at the club: an applicant wants the post.
	/// </summary>
	public static bool IsApplicant(Club club, Staff staff)
	{
		StaffSearchRequest request = GetSearchRequest(club, staff.Position);
		return request != null && request._applicants.Exists(a => a._staffID == staff.StaffID);
	}

	/// <summary>
	/// Drops the club's searches (its vacancies open new ones the next day); withdrawOffers also
	/// withdraws its offers awaiting an answer.
	/// </summary>
	public static void ClearSearchRequests(Club club, bool withdrawOffers)
	{
		s_searchRequests.RemoveAll(r => r._requestee == club);
		if (withdrawOffers)
		{
			foreach (StaffOfferList offers in s_activeOffers.Values)
			{
				offers.offers.RemoveAll(o => o._club == club);
			}
		}
	}

	/// <summary>
	/// A post is filled: the club's search for it ends, and the member leaves the other searches
	/// and offers.
	/// </summary>
	public static void OnStaffHired(Staff staff, Club club)
	{
		s_searchRequests.RemoveAll(r => r._requestee == club && r._type == staff.Position);
		for (int count = 0; count < s_searchRequests.Count; count++)
		{
			s_searchRequests[count]._applicants.RemoveAll(a => a._staffID == staff.StaffID);
		}
		s_activeOffers.Remove(staff.StaffID);
	}

	public static void AddToTransferHistory(Staff staff, DateTime date, Club from, Club to, int term)
	{
		StaffTransferHistory entry = new StaffTransferHistory();
		entry.AddTransfer(staff, date, from, to, term);
		s_transferHistory.Insert(0, entry);
	}

	/// <summary>
	/// Used by the newspaper's "manager sacked" story; returns null when nobody fits.
	/// The best rated free-agent manager within the club's reach (no more than 5 above its
	/// rating), else the lowest rated free-agent manager.
	/// </summary>
	public static Staff FindRumouredManagerForRole(Club club)
	{
		List<Staff> managers = DataManager.Instance.Staff.FindAll(s => s != null && s.ClubID == (int)Utils.SpecialClubIDs.FreeAgent && s.Position == StaffType.Manager);
		if (managers.Count == 0)
		{
			return null;
		}
		int reach = club.GetClubRating() + 5;
		List<Staff> inReach = managers.FindAll(s => s.Rating <= reach);
		if (inReach.Count > 0)
		{
			inReach.Sort((Staff s1, Staff s2) => s2.Rating.CompareTo(s1.Rating));
			return inReach[0];
		}
		managers.Sort((Staff s1, Staff s2) => s1.Rating.CompareTo(s2.Rating));
		return managers[0];
	}

	/// <summary>
	/// A new list the caller sorts in place (StaffTransferMarket_Panel.RefineSearch).
	/// Free agents and other clubs' staff (never the user's own, nor the retired); "interested"
	/// keeps those attracted to the user's club.
	/// </summary>
	public static List<Staff> GetAvailableStaff(StaffFilter filter)
	{
		Club myClub = GameManager.Instance.GetMyClub();
		return DataManager.Instance.Staff.FindAll(s => {

			if (s == null || (s.GetClub() == null && s.ClubID != (int)Utils.SpecialClubIDs.FreeAgent))
			{
				return false;
			}
			if (myClub != null && s.GetClub() == myClub)
			{
				return false;
			}

			switch (filter.contractStatus)
			{
			case "Under Contract":
				if (s.GetClub() == null)
				{
					return false;
				}
				break;
			case "Free Agent":
				if (s.GetClub() != null)
				{
					return false;
				}
				break;
			}

			if (filter._staffRole != StaffType.Max && s.Position != filter._staffRole)
			{
				return false;
			}

			if (string.IsNullOrEmpty(filter._name) == false && s.Name.IndexOf(filter._name, StringComparison.OrdinalIgnoreCase) < 0)
			{
				return false;
			}

			if (s.Rating < filter._minRating || s.Rating > filter._maxRating)
			{
				return false;
			}

			if (filter._minAge > 0 || filter._maxAge < 100)
			{
				int age = s.GetAge();
				if (age < filter._minAge || age > filter._maxAge)
				{
					return false;
				}
			}

			if (s.Wage < filter._minWage || s.Wage > filter._maxWage)
			{
				return false;
			}

			if (filter._playStyle != PlayStyle.max && s.PreferredPlaystyle != (int)filter._playStyle)
			{
				return false;
			}

			if (filter._interested && !s.IsStaffMemberAtractedToClub(myClub))
			{
				return false;
			}

			return true;
		});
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
		request._stage = TransferStage.Applicants;
		request._requestee = myClub;
		request._requesteeID = myClub.ClubID;
		request._type = role;
		for (int count = 0; count < applicants.Count; count++)
		{
			request._applicants.Add(new StaffKeyPair(applicants[count]));
		}
		s_searchRequests.Add(request);
	}

	/// <summary>
	/// A history row saved by IDs.
	/// </summary>
	private class HistoryRecord
	{
		public int staffID;
		public string date;
		public int fromID = -1;
		public int toID = -1;
		public int term;
	}

	private class StaffTransferSaveData
	{
		public List<StaffSearchRequest> searchRequests;
		public Dictionary<int, StaffOfferList> activeOffers;
		public List<HistoryRecord> history;
		public int requestIDIter;
	}

	public static void Save()
	{
		StaffTransferSaveData data = new StaffTransferSaveData();
		data.searchRequests = s_searchRequests;
		data.activeOffers = s_activeOffers;
		data.requestIDIter = s_requestIDIter;
		data.history = s_transferHistory.ConvertAll(h => new HistoryRecord {
			staffID = h.staff.StaffID,
			date = h.timeStamp.ToString("M/d/yyyy", DataManager.DateCulture),
			fromID = h.from != null ? h.from.ClubID : -1,
			toID = h.to != null ? h.to.ClubID : -1,
			term = h.term
		});
		DataManager.Instance.WriteDataFile(SaveFileName, JsonConvert.SerializeObject(data), null);
	}

	/// <summary>
	/// Links the saved IDs back to the clubs and staff; records whose club or member is gone are
	/// dropped.
	/// </summary>
	public static void Load()
	{
		HardReset();
		string json = DataManager.Instance.ReadTextFile(SaveFileName);
		if (json == null)
		{
			return;
		}
		StaffTransferSaveData data = JsonConvert.DeserializeObject<StaffTransferSaveData>(json);
		s_requestIDIter = data.requestIDIter;
		List<Club> clubs = DataManager.Instance.Clubs;
		if (data.searchRequests != null)
		{
			for (int count = 0; count < data.searchRequests.Count; count++)
			{
				StaffSearchRequest request = data.searchRequests[count];
				request._requestee = clubs.Find(c => c.ClubID == request._requesteeID);
				if (request._requestee == null)
				{
					continue;
				}
				for (int a = 0; a < request._applicants.Count; a++)
				{
					request._applicants[a].Load();
				}
				request._applicants.RemoveAll(a => a._staff == null);
				s_searchRequests.Add(request);
			}
		}
		if (data.activeOffers != null)
		{
			foreach (KeyValuePair<int, StaffOfferList> kp in data.activeOffers)
			{
				Staff offeree = DataManager.Instance.Staff.Find(s => s.StaffID == kp.Key);
				if (offeree == null)
				{
					continue;
				}
				kp.Value.offeree = offeree;
				for (int o = 0; o < kp.Value.offers.Count; o++)
				{
					StaffTransferOffer offer = kp.Value.offers[o];
					offer._offeree = offeree;
					offer._club = clubs.Find(c => c.ClubID == offer._clubID);
					offer._linkedRequest = s_searchRequests.Find(r => r._requestID == offer._linkedRequestID);
				}
				kp.Value.offers.RemoveAll(o => o._club == null);
				s_activeOffers.Add(kp.Key, kp.Value);
			}
		}
		if (data.history != null)
		{
			for (int count = 0; count < data.history.Count; count++)
			{
				HistoryRecord record = data.history[count];
				Staff staff = DataManager.Instance.Staff.Find(s => s.StaffID == record.staffID);
				if (staff == null)
				{
					continue;
				}
				DateTime date;
				DateTime.TryParse(record.date, DataManager.DateCulture, System.Globalization.DateTimeStyles.None, out date);
				StaffTransferHistory entry = new StaffTransferHistory();
				entry.AddTransfer(staff, date, clubs.Find(c => c.ClubID == record.fromID), clubs.Find(c => c.ClubID == record.toID), record.term);
				s_transferHistory.Add(entry);
			}
		}
	}
}
