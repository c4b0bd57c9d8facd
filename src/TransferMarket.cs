/*
 * Runs the transfer market as shared static state: the transfer list, club search requests, scout
 * searches, pending offers, the user club's bid negotiations, the manager's signing request,
 * transfer history and the shortlist. TransferWindowUpdate and OutOfTransferWindowUpdate step
 * through a five-call cycle held in s_searchDay. Inside the window, club search requests turn into
 * offers or loans, and ProcessOffers settles the collected offers on the fifth call. Offers for
 * the user's own players are raised as mail, while bids the user makes are tracked in
 * openPlayerBids and aged by DailyUpdate. Save and Load write this state to one JSON file and
 * rebuild object links from stored IDs.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Linq;
using I2.Loc;

public static class TransferMarket {

	/// <summary>
	/// Snapshot written by Save and read back by Load, with each field mirroring one static of the
	/// market. searchRequests carries _prevManagerRequests. The requests, offers and history
	/// entries inside it get their club and player links looked up again from IDs by Load.
	/// </summary>
	public class TransferSaveData {
		public Dictionary<PlayingPosition, List<PlayerSearchRequest>> _searchRequests;
		public Dictionary<int, PlayerOfferList> _activeOffers;
		public Dictionary<int, PlayerBidDetails> _openPlayerBids;
		public int IDIter;
		public int searchDay;
		public List<SearchRequest> searchRequests = new List<SearchRequest>();
		public Dictionary<PlayingPosition, PlayerSearchRequest> _scoutSearches;
		public List<TransferHistory> transferHistory = new List<TransferHistory>();
		public List<TransferHistory> globalTransferHistory = new List<TransferHistory>();
		public Dictionary<int, ShortlistInfo> playerShortlist = new Dictionary<int, ShortlistInfo>();
	}

	/// <summary>
	/// Players currently offered for sale. It is not saved: Load rebuilds it from each player's
	/// IsTransferListed flag, and ListPlayer and UnlistPlayer keep it in step during play.
	/// </summary>
	public static List<Player> s_transferList = new List<Player>();

	/// <summary>
	/// Next search-request ID, handed out by GetNextRequestID. It is saved with the game and
	/// restarted at 0 by HardReset and WipeSearches.
	/// </summary>
	public static int s_IDIter = 0;

	/// <summary>
	/// Phase counter of the five-call update cycle. Each update call raises it, the call that
	/// brings it to 1 does set-up work, and the call that brings it to 5 resets it to 0. Only the
	/// calls at 2, 3 and 4 run searches.
	/// </summary>
	private static int s_searchDay = 0;

	/// <summary>
	/// Club search requests grouped by the position wanted. A request moves to another key when
	/// SwapToBackupSearch applies its backup position.
	/// </summary>
	public static Dictionary<PlayingPosition, List<PlayerSearchRequest>> s_searchRequests = new Dictionary<PlayingPosition, List<PlayerSearchRequest>>();

	/// <summary>
	/// Pending offers keyed by player ID, each list gathering every club's offer for that player.
	/// ProcessOffers settles them. Offers for user-club players stay until the player leaves the
	/// user club or the window ends.
	/// </summary>
	private static Dictionary<int, PlayerOfferList> s_activeOffers = new Dictionary<int, PlayerOfferList>();

	/// <summary>
	/// The user club's negotiation state per player ID: bid count, last fee, date of last change,
	/// and a PlayerBidState that moves between none, feeAccepted and wagesProposed.
	/// </summary>
	private static Dictionary<int, PlayerBidDetails> openPlayerBids = new Dictionary<int, PlayerBidDetails>();

	/// <summary>
	/// The user club's scout searches, at most one per position, because AddScoutSearch refuses a
	/// second.
	/// </summary>
	public static Dictionary<PlayingPosition, PlayerSearchRequest> s_scoutSearches = new Dictionary<PlayingPosition, PlayerSearchRequest>();

	/// <summary>
	/// Cap on incoming player or staff offers per day. offersMadeToday counts them and is zeroed by
	/// ResetDailyOffers, which DailyUpdate calls.
	/// </summary>
	private const int maxDailyOffers = 4;

	private static int offersMadeToday = 0;

	/// <summary>
	/// Every manager signing request made so far, oldest first. WasPlayerRecentManagerRequest reads
	/// only the last two, and the user-club search skips any player listed here.
	/// </summary>
	private static List<SearchRequest> _prevManagerRequests = new List<SearchRequest>();

	/// <summary>
	/// The manager's live signing request; a playerID below 0 marks it inactive.
	/// </summary>
	private static SearchRequest _currentManagerRequest = new SearchRequest();

	/// <summary>
	/// Count of search-running update calls left before an unanswered manager request expires.
	/// SetManagerRequest sets it to 5.
	/// </summary>
	private static int _manReqDeadline = 0;

	/// <summary>
	/// Transfers recorded by AddToTransferHistory. The "by us" queries filter it by the user club
	/// as seller or buyer.
	/// </summary>
	private static List<TransferHistory> transferHistory = new List<TransferHistory>();

	/// <summary>
	/// Moves involving the user's country or a top tier, pruned by UpdateGlobalTransferHistory to
	/// entries at most 7 days old.
	/// </summary>
	private static List<TransferHistory> globalTransferHistory = new List<TransferHistory>();

	/// <summary>
	/// Shortlisted player IDs, each with who added it and when; the first adder is kept.
	/// </summary>
	private static Dictionary<int, ShortlistInfo> playerShortlist = new Dictionary<int, ShortlistInfo>();

	/// <summary>
	/// Partial reset: restarts the update cycle and forgets past manager requests. Offers, bids,
	/// searches and history stay in place; HardReset clears everything.
	/// </summary>
	public static void Reset(){
		s_searchDay = 0;
		_prevManagerRequests.Clear ();
	}

	/// <summary>
	/// Returns the market to an empty state. Load assigns several of these collections straight
	/// from the save data, so each one is null-checked. The manager request object is kept and
	/// marked inactive with -1 rather than replaced.
	/// </summary>
	public static void HardReset() {

		if (s_transferList != null) {
			s_transferList.Clear ();
		}
		s_IDIter = 0;
		s_searchDay = 0;
		if (s_searchRequests != null) {
			s_searchRequests.Clear ();
		}
		if (s_activeOffers != null) {
			s_activeOffers.Clear ();
		}
		if (openPlayerBids != null) {
			openPlayerBids.Clear ();
		}
		if (s_scoutSearches != null) {
			s_scoutSearches.Clear ();
		}
		offersMadeToday = 0;
		if (_prevManagerRequests != null) {
			_prevManagerRequests.Clear ();
		}
		if (_currentManagerRequest != null) {
			_currentManagerRequest.playerID = -1;
		}
		_manReqDeadline = 0;
		if (transferHistory != null) {
			transferHistory.Clear ();
		}
		if (globalTransferHistory != null) {
			globalTransferHistory.Clear ();
		}
		if (playerShortlist != null) {
			playerShortlist.Clear ();
		}

	}

	/// <summary>
	/// Sets each scout search's elapsed counter to the full duration. The next UpdateScoutSearches
	/// raises it past GetSearchDuration, so every search resolves on that pass.
	/// </summary>
	public static void ExpediteScoutSearches () {

		foreach (KeyValuePair <PlayingPosition, PlayerSearchRequest> kp in s_scoutSearches) {
			if (kp.Value != null) {
				kp.Value._searchDuration = GetSearchDuration ();
			}
		}
	}

	/// <summary>
	/// Checks the live request, then the two newest history entries. SetManagerRequest appends
	/// every request to the history too, so the live one usually also sits at the end. On a miss
	/// the out value is FirstString and carries no meaning.
	/// </summary>
	public static bool WasPlayerRecentManagerRequest (int playerID, out TransferPrio priority) {

		priority = TransferPrio.FirstString;
		if (_currentManagerRequest.playerID == playerID) {
			priority = _currentManagerRequest.priority;
			return true;
		}

		if (_prevManagerRequests.Count > 0 && _prevManagerRequests [_prevManagerRequests.Count-1].playerID == playerID) {
			priority = _prevManagerRequests [_prevManagerRequests.Count-1].priority;
			return true;
		}

		if (_prevManagerRequests.Count > 1 && _prevManagerRequests [_prevManagerRequests.Count-2].playerID == playerID) {
			priority = _prevManagerRequests [_prevManagerRequests.Count-2].priority;
			return true;
		}

		return false;
	}

	public static bool IsManagerReqActive () {

		// A null request object is replaced with a fresh one and reported inactive. Otherwise any
		// player ID of 0 or more counts as active.
		if (_currentManagerRequest == null) {
			_currentManagerRequest = new SearchRequest ();
			return false;
		}

		return _currentManagerRequest.playerID >= 0;
	}

	public static void SetManagerRequest (Player target, TransferPrio status) {

		// Makes target the manager's live request and appends it to the history. The user then has
		// five search-running update calls to act before TransferWindowUpdate expires it. Each of
		// the four priorities sends its own mail from the manager; any other priority sends none.
		if (_currentManagerRequest == null) {
			_currentManagerRequest = new SearchRequest ();
		}
		_currentManagerRequest.playerID = target.PlayerID;
		_currentManagerRequest.priority = status;
		_prevManagerRequests.Add (new SearchRequest { playerID = target.PlayerID, priority = status });
		_manReqDeadline = 5;

		switch (status) {
			case TransferPrio.FirstString:
				MailManager.AddMail (Mail.MailType.ManagerSigningReq1stString, GameManager.Instance.GetMyClub ()._staffController.GetStaffMember (StaffType.Manager).Name, 5, 0, -1, target);
				break;

			case TransferPrio.FirstStringUpgrade:
				MailManager.AddMail (Mail.MailType.ManagerSigningReq1stStringUpgrade, GameManager.Instance.GetMyClub ()._staffController.GetStaffMember (StaffType.Manager).Name, 5, 0, -1, target);
				break;
			case TransferPrio.Reserve:
				MailManager.AddMail (Mail.MailType.ManagerSigningReqReserve, GameManager.Instance.GetMyClub ()._staffController.GetStaffMember (StaffType.Manager).Name, 5, 0, -1, target);
				break;
			case TransferPrio.ReserveUpgrade:
				MailManager.AddMail (Mail.MailType.ManagerSigningReqReserveUpgrade, GameManager.Instance.GetMyClub ()._staffController.GetStaffMember (StaffType.Manager).Name, 5, 0, -1, target);
				break;
		}

		_currentManagerRequest.playerID = target.PlayerID;
		_currentManagerRequest.priority = status;

		// Manager also adds to shortlist to cover user scenario of accessing player profile panel slides them being aquired
		AddShortlistedPlayer (target, StaffType.Manager);
	}

	public static void ClearManagerRequest (bool adjustMorale) {
		// Ends the manager request. With adjustMorale, the manager's morale rises by 0.25 if the
		// requested player is now in the user squad and falls by 0.25 if not, so this must run
		// before playerID is reset. Without a user club nothing changes, not even the deadline.
		if (GameManager.Instance.GetMyClub () == null) {
			return;
		}

		if (adjustMorale) {
			if (GameManager.Instance.GetMyClub ()._squadController.GetPlayers ().FirstOrDefault (p => p.PlayerID == _currentManagerRequest.playerID) != null) {
				GameManager.Instance.GetMyClub ()._staffController.GetStaffMember (StaffType.Manager).AdjustMorale (0.25f);
			} else {
				GameManager.Instance.GetMyClub ()._staffController.GetStaffMember (StaffType.Manager).AdjustMorale (-0.25f);
			}
		}

		_currentManagerRequest.playerID = -1;
		_manReqDeadline = 0;
	}

	public static int GetSearchDuration () {

		// Days a scout search takes: 5 plus half the gap between club rating and scout rating,
		// with a floor of 1. Club 70 with scout 60 gives 5 + 10/2 = 10. Scout 80 gives 5 - 5 = 0,
		// raised to 1. Scout 73 gives 5 + (-3)/2 = 4, because integer division truncates toward
		// zero. It reads the user club, so one must exist.
		Club c = GameManager.Instance.GetMyClub ();
		Staff scout = c.GetStaffMember (StaffType.Scout);
		int searchDur = 5 + (c.GetClubRating () - scout.Rating) / 2;
		if (searchDur < 1) {
			searchDur = 1;
		}
		return searchDur;
	}

	public static void ClearScoutSearches () {
		s_scoutSearches.Clear ();
	}

	public static void CancelScoutSearch (PlayingPosition position) {
		if (s_scoutSearches.ContainsKey (position)) {
			s_scoutSearches.Remove (position);
		}
	}

	public static void OptimizeScoutSearch (PlayingPosition position) {
		// Adds the duration minus one to the elapsed counter. A search sitting at 0 then needs two
		// more updates to pass GetSearchDuration instead of the full run.
		if (s_scoutSearches.ContainsKey (position)) {
			Debug.Log ("Search optimized");
			s_scoutSearches [position]._searchDuration += GetSearchDuration () - 1;
		}
	}

	public static bool DoesScoutSearchAlreadyExist (PlayingPosition position) {
		if (s_scoutSearches.ContainsKey (position)) {
			return true;
		}

		return false;

	}

	public static void AddScoutSearch (PlayerSearchRequest request) {

		// A second search for a position already being searched is dropped, with a warning shown
		// under the scout's avatar.
		if (DoesScoutSearchAlreadyExist(request._position)) {
			PanelManager.Instance.ShowWarning (ScriptLocalization.SearchAlreadyActive, ScriptLocalization.AlreadySearchingForPlayersChangeCriteria, GameManager.Instance.GetMyClub ()._staffController.GetStaffMember (StaffType.Scout)._avatarID);
			return;
		}

		s_scoutSearches.Add (request._position, request);
	}

	public static int GetActiveScoutSearchCount () {

		return s_scoutSearches.Count;
	}

	public static int GetMaxScoutSearches () {

		// One search slot per full 30 points of scout rating: rating 75 gives 2, rating 29 gives
		// 0. No user club or no scout also gives 0.
		if (GameManager.Instance.GetMyClub () == null) {
			return 0;
		}
		Staff scout = GameManager.Instance.GetMyClub ()._staffController.GetStaffMember (StaffType.Scout);
		if (scout != null) {
			return scout.Rating / 30;
		}
		return 0;
	}

	public static int GetRemainingScoutSearches () {
		// Goes negative when more searches are active than the current scout rating allows.
		return GetMaxScoutSearches () - GetActiveScoutSearchCount ();
	}

	public static void PlayerTransferBidMade (Player player, int fee, bool accepted, bool newBid) {
		// Records a fee bid by the user club. The first bid for a player always counts as 1; later
		// calls raise the count only when newBid is set. An accepted fee moves the state to
		// feeAccepted, a rejected one to none, and every call overwrites the date and fee.
		if (!openPlayerBids.ContainsKey (player.PlayerID)) {
			openPlayerBids.Add (player.PlayerID, new PlayerBidDetails ());
			openPlayerBids [player.PlayerID].numBids = 1;
		} else if (newBid) {
			openPlayerBids [player.PlayerID].numBids ++;
		}

		if (accepted) {
			openPlayerBids [player.PlayerID].state = PlayerBidState.feeAccepted;
		} else {
			openPlayerBids [player.PlayerID].state = PlayerBidState.none;
		}
		openPlayerBids [player.PlayerID].timeStamp = DateManager.GetDate ();
		openPlayerBids [player.PlayerID].fee = fee;
	}

	/// <summary>
	/// Stops the player transfer bids this window.
	/// This is when the team was the first choice for the player, so they
	/// will end the transfer window with them. It's how we have to deal with unlimited bids
	/// in a positive way.
	/// </summary>
	/// <param name="player">Player.</param>
	public static void StopPlayerTransferBidsThisWindow (Player player) {
		// Sets the count GetNumPlayerBids reports to 3. Players with no record are left untouched.
		if (openPlayerBids.ContainsKey (player.PlayerID)) {
			openPlayerBids [player.PlayerID].numBids = 3;
		}
	}

	public static void ResetDailyOffers () {
		offersMadeToday = 0;
	}

	/// <summary>
	/// Keeps track of how many proposals we've received so we can cap the number of them per day.
	/// </summary>
	public static void PlayerOrStaffOfferMade () {
		offersMadeToday ++;
	}

	/// <summary>
	/// This will accelerate the game to the date when need to stop to deal with any current offers
	/// when we'd normally just process some offers daily.
	/// </summary>
	/// <returns><c>true</c>, if need advance now was nexted, <c>false</c> otherwise.</returns>
	public static bool NeedToAdvanceNow () {
		// Returns true only when all three hold: the daily cap is reached, no mail has
		// _requiresAction of -1 or 0, and the user club has no unplayed fixture today. The fixture
		// test is skipped in June and July (months 6 and 7), so in those months the first two
		// conditions decide alone.
		if (offersMadeToday >= maxDailyOffers) {			
			bool result = true;
			if (MailManager.GetMail (false).FirstOrDefault (m => m._requiresAction == -1 || m._requiresAction == 0) != null) {
				result = false;
			} else {
				DateTime date = DateManager.GetDate ();
				if (date.Month > 7 || date.Month < 6) {
					List<Fixture> fix = FixtureManager.GetFixturesForDate (date);
					if (fix.Count > 0) {
						for (int j = 0; j < fix.Count; j++) {
							if (fix [j]._played == false) {
								if (fix [j]._homeTeam != null && fix [j]._awayTeam != null && (fix [j]._homeTeam == GameManager.Instance.GetMyClub () || fix [j]._awayTeam == GameManager.Instance.GetMyClub ())) {
									result = false;
									break;
								}
							}
						}
					}
				}
			}
			return result;
		}
		return false;
	}

	public static bool HasReachedMaxDailyOffers () {
		return offersMadeToday >= maxDailyOffers;
	}

	/// <summary>
	/// This is keeping track of wages being back and forth as part of turning
	/// a “made transfer offer” state into a “legitimate talk about joining club situation”.
	/// It now something what we want to set at the point of the first wage offer,
	/// whereas previously was only when they accepted a fee. It should also adhere
	/// to the whole max daily proposals system so that we don’t get spammed too
	/// much when it becomes a wage battle.
	/// </summary>
	/// <param name="player">Player.</param>
	/// <param name="rejectedOutright">If set to <c>true</c> rejected outright.</param>
	public static void PlayerWagesProposed (Player player, bool rejectedOutright) {
		// A wage proposal for a player with no record starts one at zero bids and state none.
		if (!openPlayerBids.ContainsKey (player.PlayerID)) {
			openPlayerBids.Add (player.PlayerID, new PlayerBidDetails ());
			openPlayerBids [player.PlayerID].state = PlayerBidState.none;
			openPlayerBids [player.PlayerID].numBids = 0;
		}
		// From none, this counts as a new bid with fee 0 and moves to wagesProposed, unless
		// rejectedOutright leaves it at none. From feeAccepted, it moves to wagesProposed without
		// counting. A record already at wagesProposed is left unchanged.
		if (openPlayerBids [player.PlayerID].state == PlayerBidState.none) {
			openPlayerBids [player.PlayerID].timeStamp = DateManager.GetDate ();
			openPlayerBids [player.PlayerID].fee = 0;
			openPlayerBids [player.PlayerID].numBids ++;

			if (rejectedOutright) {
				openPlayerBids [player.PlayerID].state = PlayerBidState.none;
			} else {
				openPlayerBids [player.PlayerID].state = PlayerBidState.wagesProposed;
			}
		} else if (openPlayerBids [player.PlayerID].state == PlayerBidState.feeAccepted) {
			openPlayerBids [player.PlayerID].state = PlayerBidState.wagesProposed;
		}
	}

	/// <summary>
	/// Facilitates the state of a transfer bid that is linked to agreeable wages between the player and club.
	/// That's needed to formalise the whole "There's a legit interest in joining the club" story. It now
	/// sets back to a "made offer" state should they conclude to disagree wages.
	/// </summary>
	/// <param name="player">Player.</param>
	public static void PlayerWagesRejected (Player player) {
		// Only a wagesProposed record is reverted. A player with no club drops to none, while a
		// player at a club returns to feeAccepted.
		if (openPlayerBids.ContainsKey (player.PlayerID) && openPlayerBids [player.PlayerID].state == PlayerBidState.wagesProposed) {
			if (player.GetClub () == null) {
				openPlayerBids [player.PlayerID].state = PlayerBidState.none;
			} else {
				openPlayerBids [player.PlayerID].state = PlayerBidState.feeAccepted;
			}
		}
	}

	public static int GetNumPlayerBids (Player player) {
		if (openPlayerBids.ContainsKey (player.PlayerID)) {
			return openPlayerBids [player.PlayerID].numBids;
		}
		return 0;
	}

	/// <summary>
	/// Has the club had legit talks with the player about going somewhere(they'll at least have set the wages of an offer)?
	/// Player won't have fee set, could easily just have a record of cost of transfer offer.
	/// </summary>
	/// <returns><c>true</c>, if had bid accepted, <c>false</c> otherwise.</returns>
	/// <param name="player">Player.</param>
	public static bool HasHadBidAccepted (Player player) {
		if (openPlayerBids.ContainsKey (player.PlayerID)) {
			if (openPlayerBids [player.PlayerID].state == PlayerBidState.feeAccepted || openPlayerBids [player.PlayerID].state == PlayerBidState.wagesProposed) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns the fee from the last PlayerTransferBidMade; PlayerWagesProposed sets it to 0 when
	/// it starts a round from none.
	/// </summary>
	public static int GetLastPlayerBidAmount (Player player) {
		if (openPlayerBids.ContainsKey (player.PlayerID)) {
			return openPlayerBids [player.PlayerID].fee;
		}
		return 0;
	}

	/// <summary>
	/// Player has been bought or agent rejected so clear the accepted bid transfer fee state.
	/// </summary>
	/// <param name="player">Player.</param>
	public static void ClearPlayerBid (Player player) {
		if (openPlayerBids.ContainsKey (player.PlayerID)) {
			openPlayerBids [player.PlayerID].state = PlayerBidState.none;

			// Manager displeased if worked out who bought player...
			TransferPrio priority;
			// The manager reacts only if three things hold: the player ended up away from the user
			// club, a 0..99 roll lands above 40 (59 of the 100 values), and the player was the
			// live request or one of the two newest. First-string priorities show the unhappy
			// message; others show the disappointed one. The record is kept at state none, not
			// removed.
			if (player.GetClub() != GameManager.Instance.GetMyClub () && UnityEngine.Random.Range (0, 100) > 40 && WasPlayerRecentManagerRequest (player.PlayerID, out priority)) {
				Staff man = GameManager.Instance.GetMyClub ().GetStaffMember (StaffType.Manager);
				if (priority == TransferPrio.FirstString || priority == TransferPrio.FirstStringUpgrade) {
					PanelManager.Instance.ShowTickerTapeMessage (man, TickerTapeEntry.TickerTapePanelType.ManagerUnhappyNoSigning, null, ScriptLocalization.ButtonOkay, 1, player.PlayerID);
				} else {
					PanelManager.Instance.ShowTickerTapeMessage (man, TickerTapeEntry.TickerTapePanelType.ManagerDisapointedNoSigning, null, ScriptLocalization.ButtonOkay, 1, player.PlayerID);
				}
			}
		}
	}

	/// <summary>
	/// Is the agent of the player on the transfer market situation still going ahead?
	/// </summary>
	/// <returns><c>true</c>, if player bid open was ised, <c>false</c> otherwise.</returns>
	/// <param name="player">Player.</param>
	/// <param name="bidState">Bid state.</param>
	public static bool IsPlayerBidOpen (Player player, out PlayerBidState bidState) {
		// Any state other than none counts as open and is passed out. None or no record gives
		// false, with bidState none.
		bidState = PlayerBidState.none;
		if (openPlayerBids.ContainsKey (player.PlayerID) && openPlayerBids [player.PlayerID].state != PlayerBidState.none) {
			bidState = openPlayerBids [player.PlayerID].state;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Tidies the old player bids up when the transfer window ends, since they won't be valid any more.
	/// </summary>
	public static void ClearPlayerBids () {
		// Keys are copied first so entries can be removed while iterating. A record still in
		// progress is kept while the player is clubless or cannot be found, and removed once he
		// has a club. Records at none are always removed.
		List<int> removeIDs = new List<int> (openPlayerBids.Keys);
		foreach (int playerID in removeIDs) {
			if (openPlayerBids [playerID].state != PlayerBidState.none) {
				// player needs to be bid accepted and a free agent still - otherwise he'll joining now and
				// don't need bid around any more
				Player p = DataManager.Instance.Players.Find (pl => pl.PlayerID == playerID);
				if (p != null && p.GetClub () != null) {
					openPlayerBids.Remove (playerID);
				}
			} else {
				// Got old dud old bids floating around - get rid of 'em
				openPlayerBids.Remove (playerID);
			}
		}
	}

	/// <summary>
	/// Keeps track of how long we've had back and forth deals going on about joining clubs.
	/// </summary>
	public static void UpdatePlayerBids () {
		// Ages the user's open negotiations. A record not at none whose last change is more than 3
		// days old, with no pending offer for the player, is closed. If he joined the user club,
		// the record is simply removed. If he is at another club, the board mails a failed
		// transfer, the interested-contract mail for him is cleared, the record is removed, and
		// the manager may react as in ClearPlayerBid. Clubless players keep their record.
		Club myClub = GameManager.Instance.GetMyClub ();
		List<int> removeIDs = new List<int> (openPlayerBids.Keys);
		foreach (int playerID in removeIDs) {
			if (openPlayerBids [playerID].state != PlayerBidState.none) {
				if ((DateManager.GetDate () - openPlayerBids [playerID].timeStamp).Days > 3) {
					// It's been at least 4 days since our last bid - and there isn't currently an offer been made for
					// the player so the condition checked for on signing a deal doesn't apply...

					Player p = DataManager.Instance.Players.Find (pl => pl.PlayerID == playerID);
					if (!HasOfferBeenMadeForPlayer (p)) {
						if (p.GetClub () == myClub) {
							openPlayerBids.Remove (playerID);
						} else if (p.GetClub () != null) {
							string subject = string.Format (ScriptLocalization.The_Board);
							MailManager.AddMail (Mail.MailType.YourTransferFailed, subject, 30, 0, -2, p);
							MailManager.ClearMailForPlayer (Mail.MailType.ContractOfferInterested, p);

							openPlayerBids.Remove (playerID);

							TransferPrio priority;
							if (UnityEngine.Random.Range (0, 100) > 40 && WasPlayerRecentManagerRequest (playerID, out priority)) {
								Staff man = GameManager.Instance.GetMyClub ().GetStaffMember (StaffType.Manager);
								if (priority == TransferPrio.FirstString || priority == TransferPrio.FirstStringUpgrade) {
									PanelManager.Instance.ShowTickerTapeMessage (man, TickerTapeEntry.TickerTapePanelType.ManagerUnhappyNoSigning, null, ScriptLocalization.ButtonOkay, 0, playerID);
								} else {
									PanelManager.Instance.ShowTickerTapeMessage (man, TickerTapeEntry.TickerTapePanelType.ManagerDisapointedNoSigning, null, ScriptLocalization.ButtonOkay, 0, playerID);
								}
							}
						}
					}
				}
			}
		}
	}

	public static List<Player> FilterPlayers (List<Player> availablePlayers, PlayerFilter filter) {

		// Applies a PlayerFilter to a candidate list and returns a new list; a null list gives
		// null. Players at the user club are always dropped. In transfer-window mode, the status
		// and _interested flags choose the attraction or loan test. In shortlist mode, only
		// players whose GetShortlistedBy equals filter.shortlistedBy pass, so StaffType.Max
		// selects players not on the shortlist. PlayingPosition.None and PlayStyle.max mean any.
		if (availablePlayers == null) {
			return null;
		}

		return availablePlayers.FindAll (p =>  {

			// If we own the player we shouldn't see him in the transfer listings
			if (p.GetClub () == GameManager.Instance.GetMyClub () && GameManager.Instance.GetMyClub () != null) {
				return false;
			}

			if (string.IsNullOrEmpty (filter._name) == false) {
				// string.Contains is case-sensitive, so the typed name must match the player's
				// name in case.
				if (p.PlayerName.Contains (filter._name) == false) {
					return false;
				}
			}

			if (filter.transferWindowNotShortlist) {
				
				// With _interested set, Loanable needs the player to be loanable by the user club,
				// and Listed and Free need him attracted to it. Any other status accepts either
				// test.
				if (filter._interested) {
					switch (filter._status) {
					case PlayerFilterStatus.Loanable:
						if (!p.IsPlayerLoanableByClub (GameManager.Instance.GetMyClub (), false)) {
							return false;
						}
						break;
					case PlayerFilterStatus.Listed:
					case PlayerFilterStatus.Free:
						if (!p.IsPlayerAttractedToClub (GameManager.Instance.GetMyClub ())) {
							return false;
						}
						break;
					default:
						// Ok so it doesn't really make sense to show players that aren't 
						// listed when filtering by all, could make this "system" a bit
						// more meaningful at sometime in the future - player could show on
						// on more than one filter....
						// NOTE: a filter by attracted - takes precendence over free filter...
						if (!p.IsPlayerAttractedToClub (GameManager.Instance.GetMyClub ()) && !p.IsPlayerLoanableByClub (GameManager.Instance.GetMyClub (), false)) {
							return false;
						}
						break;
					}
				} else {
					// Without _interested, only the Loanable status filters, using the plain
					// IsPlayerLoanable test.
					if (filter._status == PlayerFilterStatus.Loanable && !p.IsPlayerLoanable ()) {
						return false;
					}
				}
			} else {
				if (filter.shortlistedBy != GetShortlistedBy (p)) {
					return false;
				}
			}

			// Checked only when the range is narrowed from 0..100. The rounded overall is used and
			// both bounds are inclusive: min 60, max 70 keeps 60 and 70.
			if (filter._minRating > 0 || filter._maxRating < 100) {
					float rating = p.GetRoundedOverallRating ();
					if (rating < filter._minRating || rating > filter._maxRating) {
						return false;
					}
			}

			// Age bounds work the same way, inclusive and only when narrowed from 0..100.
			if (filter._minAge > 0 || filter._maxAge < 100) {
					int age = p.GetAge ();
					if (age < filter._minAge || age > filter._maxAge) {
						return false;
					}
			}

			if (filter._playingPosition != PlayingPosition.None) {
				if (p.Position != filter._playingPosition) {
					return false;
				}
			}

			if (filter._playStyle != PlayStyle.max) {
				if (p.PreferredPlaystyle != (int)filter._playStyle) {
					return false;
				}
			}

			return true;
		});
	}

	public static List<Player> GetAvailablePlayers (PlayerFilter filter) {
		
		// Builds the candidate pool for the status, then filters it. A null filter returns free
		// agents plus listed players, unfiltered. Free agents are found by the special FreeAgent
		// club ID. Any status outside the four cases leaves the pool null, and FilterPlayers then
		// returns null.
		if (filter == null) {
			List<Player> p = DataManager.Instance.Players.FindAll (ply => ply.ClubID == (int)Utils.SpecialClubIDs.FreeAgent);
			p.AddRange (s_transferList);
			return p;
		}

		List<Player> availablePlayers = null;

		switch (filter._status) {
			case PlayerFilterStatus.All:
				availablePlayers = DataManager.Instance.Players.FindAll (p => p.ClubID == (int)Utils.SpecialClubIDs.FreeAgent);
				availablePlayers.AddRange (s_transferList);
				break;
			case PlayerFilterStatus.Free:
				availablePlayers = DataManager.Instance.Players.FindAll (p => p.ClubID == (int)Utils.SpecialClubIDs.FreeAgent);
				break;
			case PlayerFilterStatus.Listed:
			case PlayerFilterStatus.Loanable:
				// FilterPlayers returns a FindAll result, which is a new list, so handing
				// s_transferList itself over does not pass it out to the caller.
				availablePlayers = s_transferList;
				break;
		}

		return FilterPlayers (availablePlayers, filter);
	}

	public static void ListPlayer (Player player) {
		// A player already on the list is logged as an error and not added twice.
		if (s_transferList.Contains (player)) {
			Debug.LogError ("Player already listed");
			return;
		}

		s_transferList.Add (player);
	}

	public static int GetNextRequestID () {
		// Returns the current value, then advances it, so the first ID after a reset is 0.
		return s_IDIter++;
	}

	public static void AddSearchRequest (PlayerSearchRequest request) {
		// Files a club's request under its position, creating the bucket on first use. The
		// requestee's squad controller is expected to hold this request as its active search
		// already; a mismatch is only logged.
		if (request == null || request._requestee == null) {
			Debug.Log ("Null request");
		}
		if (!request._requestee._squadController.IsActiveRequest (request)) {
			Debug.LogError ("Additional club search created");
		}
		if (!s_searchRequests.ContainsKey (request._position)) {
			s_searchRequests.Add (request._position, new List<PlayerSearchRequest> ());
		}
		s_searchRequests [request._position].Add (request);
	}

	public static void RemoveSearchRequest (PlayerSearchRequest request) {
		// Takes the request out of its position bucket and clears the requestee's active search.
		// The bucket for the request's position must exist, because the dictionary indexer throws
		// otherwise. A null request, as passed for offers with no linked request, does nothing.
		if (request != null) {

			if (s_searchRequests [request._position].Contains(request)) {
				s_searchRequests [request._position].Remove (request);
			}
			if (request._requestee._squadController.IsActiveRequest(request)) {
				request._requestee._squadController.ClearActiveSearch ();
			} else {
				Debug.LogError ("Request for club detected that is not current active request: " + request._requestee.ClubName);
			}
		}
	}

	public static void SwapToBackupSearch (PlayerSearchRequest request) {
		// Moves an unfilled request to its backup position by re-filing it; a request whose backup
		// equals its position stays put. Its elapsed counter is not reset.
		if (request._backupPosition == request._position) {
			return;
		}
		if (s_searchRequests [request._position].Contains(request)) {
			s_searchRequests [request._position].Remove (request);
		}
		request._position = request._backupPosition;
		AddSearchRequest (request);
	}

	private static void MakeDebugPlayerBid () {
		// Test helper: the club whose ID is 2 makes an offer for a random user-club player at that
		// club's wage estimate, through the normal MakeOffer path.
		Club myClub = GameManager.Instance.GetMyClub ();
		Club c = DataManager.Instance.Clubs.Find (cl => cl.ClubID == 2);
		List<Player> players = myClub._squadController.GetPlayers ();
		Player testPlayer = null;
		for (int i = 0; i < players.Count; i++) {
			if (players [i] != null && players [i]._squadStatus == SquadStatus.FirstString) {
				testPlayer = players [i];
				break;
			}
		}
		testPlayer = players [UnityEngine.Random.Range (0, players.Count)];
		if (testPlayer != null) {
			PlayerTransferOffer offer = new PlayerTransferOffer ();
			offer._linkedRequestID = -1;
			offer._linkedRequest = null;
			offer._clubID = c.ClubID;
			offer._club = c;
			offer._wageAmount = testPlayer.GetWageEstimateForClub (offer._club);
			MakeOffer (testPlayer, offer);

		}
	}

	public static void UpdateScoutSearches (List<Player> freeAgents) {

		// Advances and resolves the user's scout searches. Candidates are transfer-listed players
		// and poachable players at other clubs. Without a user club, any searches are dropped.
		if (GameManager.Instance.GetMyClub () == null && s_scoutSearches != null && s_scoutSearches.Count > 0) {
			ClearScoutSearches ();
			return;
		}

		// Walks position values 0 to 8, skipping None; only positions with a scout search do any
		// work.
		for (int i = 0; i < 9; i++) { // For each position

			// Skip "No" option
			PlayingPosition type = (PlayingPosition)i;

			if (type == PlayingPosition.None)
				continue;

			if (s_scoutSearches.ContainsKey(type)) {

				// targets holds listed players for the position. freeTargets holds poachable
				// players at real clubs, excluding free agents and non-positive club IDs.
				List<Player> targets = s_transferList.FindAll (p => p.Position == type);
				List<Player> freeTargets = DataManager.Instance.Players.FindAll (p => p.Position == type && p.IsPoachable() && p.ClubID != (int)Utils.SpecialClubIDs.FreeAgent && p.ClubID > 0);

				List<Player> freeTargetsFiltered = null;

				List<Player> pots = new List<Player> ();
				List<Player> platformPots = new List<Player> ();
				int bestRating = 0;


				if (s_scoutSearches != null && s_scoutSearches.ContainsKey (type)) {
					s_scoutSearches [type]._searchDuration ++;
					// A search resolves once its elapsed count passes GetSearchDuration, or at
					// once when its _requestID is -1. Until then it only ages.
					if (s_scoutSearches [type]._requestID == -1 || s_scoutSearches [type]._searchDuration > GetSearchDuration ()) {
						
						// First-string searches look for players to buy; every other priority
						// looks for loan candidates.
						if (s_scoutSearches [type]._requestPriority == TransferPrio.FirstString) {

							if (bestRating < s_scoutSearches [type]._targetRating - 1) { // Can we find anything transferable that's better ???

								if ((platformPots.Count == 0 || s_scoutSearches [type]._maxPrice > platformPots [0].GetBaseValueToClub (s_scoutSearches [type]._requestee)*1.1f)) {

									if (bestRating < s_scoutSearches [type]._minRating) {
										bestRating = s_scoutSearches [type]._minRating;
									}

									Club user = GameManager.Instance.GetMyClub ();

									// Buy candidates need an overall strictly between the floor
									// (at least _minRating) and _targetRating, so min 60 with
									// target 70 keeps 61 to 69. They also need a listed value
									// below _maxPrice, must not be at or just come from the
									// searching club, and must be at a club with more than 18
									// players.
									pots = freeTargets.FindAll (p => p.Overall > bestRating
									&& p.Overall < s_scoutSearches [type]._targetRating
									&& p.GetListedValue () < s_scoutSearches [type]._maxPrice
									&& p.ClubID != s_scoutSearches [type]._requestee.ClubID
									&& p.LastClubID != s_scoutSearches [type]._requestee.ClubID
									&& p.GetClub ()._squadController.GetPlayerCount () > 18);

									// The backup position narrows candidates by age: CB keeps 21
									// to 27, FB keeps 29 and over, CDM keeps 20 and under. Every
									// case also needs a listed value below the player's worth to
									// the searching club and attraction to the user club.
									switch (s_scoutSearches [type]._backupPosition) {
									case PlayingPosition.CB:
										pots = pots.FindAll (p => p.GetListedValue () < p.GetBaseValueToClub (s_scoutSearches [type]._requestee) && p.IsPlayerAttractedToClub (user) && p.GetAge () > 20 && p.IsPlayerAttractedToClub (user) && p.GetAge () < 28);
										break;
									case PlayingPosition.FB:
										pots = pots.FindAll (p => p.GetListedValue () < p.GetBaseValueToClub (s_scoutSearches [type]._requestee) && p.IsPlayerAttractedToClub (user) && p.GetAge () > 28);
										break;
									case PlayingPosition.CDM:
										pots = pots.FindAll (p => p.GetListedValue () < p.GetBaseValueToClub (s_scoutSearches [type]._requestee) && p.IsPlayerAttractedToClub (user) && p.GetAge () < 21);
										break;
									default:
										pots = pots.FindAll (p => p.GetListedValue () < p.GetBaseValueToClub (s_scoutSearches [type]._requestee) && p.IsPlayerAttractedToClub (user));
										break;
									}

									if (pots.Count > 0) {
										platformPots.Clear ();
										for (int j = 0; j < pots.Count; j++) {
											platformPots.Add (pots [j]);
										}
									}
								}
							}
								
							if (platformPots.Count > 0) {

								// Here are we going to scale the number of shortlisted players by how well 
								// the scout matches to the manager - for the time being just gonna default
								// for now...
								int numMaxShortList = 5; 

								Club userClub = GameManager.Instance.GetMyClub ();
								if (userClub != null) {
									Staff scouting = userClub.GetStaffMember(StaffType.Scout);
									if (scouting != null) {
										numMaxShortList += scouting.Rating - userClub.GetClubRating ();
										numMaxShortList = Mathf.Max (numMaxShortList, 3);
										numMaxShortList = Mathf.Min (numMaxShortList, platformPots.Count);
									}
								}

								PanelManager.Instance.ShowTickerTapeMessage (GameManager.Instance.GetMyClub ()._staffController.GetStaffMember (StaffType.Scout), TickerTapeEntry.TickerTapePanelType.ScoutSearchResults, ScriptLocalization.ButtonOkay, ScriptLocalization.PlayerShortlists, 0, (int)type);
								// Shuffled so the shortlist is a random pick. AddShortlistedPlayer
								// ignores players already listed, so fewer may be added. The
								// search ends once results are reported.
								Utils.Shuffle<Player> (platformPots);
								for (int j = 0; j < platformPots.Count && j < numMaxShortList; j++) {
									AddShortlistedPlayer (platformPots [j], StaffType.Scout);
								}

								s_scoutSearches.Remove (type);
							} else if (s_scoutSearches [type]._searchDuration > GetSearchDuration () + 2) {

								// With nothing found, the search keeps retrying until its count
								// passes the duration plus 2, then reports no results and ends.
								// With duration 10 it tries at 11 and 12 and gives up at 13.
								PanelManager.Instance.ShowTickerTapeMessage (GameManager.Instance.GetMyClub ()._staffController.GetStaffMember (StaffType.Scout), TickerTapeEntry.TickerTapePanelType.ScoutSearchNoResults, null, ScriptLocalization.ButtonOkay, 0, (int)type);
								s_scoutSearches.Remove (type);
							}
						} else {

							// Loan pool: loanable players from the poachable and listed groups,
							// built once per resolving search.
							if (freeTargetsFiltered == null) {
								freeTargetsFiltered = freeTargets.FindAll (p => p.IsPlayerLoanable ());
								freeTargetsFiltered.AddRange (targets.FindAll (p => p.IsPlayerLoanable ()));
							}
							// The wage cap is five times the search's _maxPrice, so a _maxPrice of
							// 2000 allows wages under 10000.
							int maxWage = s_scoutSearches[type]._maxPrice * 5;

							// Same rating, club and squad-size tests as the buy path, but with no
							// price limit.
							pots = freeTargetsFiltered.FindAll (p => p.Overall > s_scoutSearches [type]._minRating
							&& p.Overall < s_scoutSearches [type]._targetRating
							&& p.ClubID != s_scoutSearches [type]._requestee.ClubID
							&& p.LastClubID != s_scoutSearches [type]._requestee.ClubID
							&& p.GetClub ()._squadController.GetPlayerCount () > 18);
							
							// Age narrowing by backup position: CB keeps over 20, CDM keeps under
							// 21, and other positions have no age limit.
							switch (s_scoutSearches [type]._backupPosition) {
							case PlayingPosition.CB:
								pots = pots.FindAll (p => p.GetAge() > 20);
								break;
							case PlayingPosition.CDM:
								pots = pots.FindAll (p => p.GetAge() < 21);
								break;
							default:
								break;
							}

							Club c = GameManager.Instance.GetMyClub ();
							// Players already under offer are skipped, as are those at or above
							// the wage cap and those the user club cannot loan.
							platformPots = pots.FindAll (p => !s_activeOffers.ContainsKey (p.PlayerID) && p.Wage < maxWage && p.IsPlayerLoanableByClub (c, true));

							if (platformPots.Count > 0) {

								int numMaxShortList = 5;
								if (c != null) {
									Staff scouting = c.GetStaffMember(StaffType.Scout);
									if (scouting != null) {
										numMaxShortList += scouting.Rating - c.GetClubRating ();
										numMaxShortList = Mathf.Max (numMaxShortList, 3);
										numMaxShortList = Mathf.Min (numMaxShortList, platformPots.Count);
									}
								}

								PanelManager.Instance.ShowTickerTapeMessage (GameManager.Instance.GetMyClub ()._staffController.GetStaffMember (StaffType.Scout), TickerTapeEntry.TickerTapePanelType.ScoutSearchResults, ScriptLocalization.ButtonOkay, ScriptLocalization.PlayerShortlists, 0, (int)type);
								Utils.Shuffle<Player> (platformPots);
								for (int j = 0; j < platformPots.Count && j < numMaxShortList; j++) {
									AddShortlistedPlayer (platformPots [j], StaffType.Scout);
								}
									

								s_scoutSearches.Remove (type);
							} else if (s_scoutSearches [type]._searchDuration > GetSearchDuration () + 2) {


								PanelManager.Instance.ShowTickerTapeMessage (GameManager.Instance.GetMyClub ()._staffController.GetStaffMember (StaffType.Scout), TickerTapeEntry.TickerTapePanelType.ScoutSearchNoResults, null, ScriptLocalization.ButtonOkay, 0, (int)type);
								s_scoutSearches.Remove (type);
							}
						}
					}
				}



			}
			
		}
	}

	public static void OutOfTransferWindowUpdate () {
		// Outside the window only scout searches advance, on the second to fourth call of each
		// five; the first and fifth calls do nothing else.
		s_searchDay ++;
		if (s_searchDay == 1) {
			return;
		}
		if (s_searchDay == 5) {
			s_searchDay = 0;
			return;
		}

		List<Player> freeAgents = DataManager.Instance.Players.FindAll (p => p.ClubID == (int)Utils.SpecialClubIDs.FreeAgent);
		UpdateScoutSearches (freeAgents);
	}

	public static void TransferWindowUpdate () {
		// One pass of the in-window cycle. Call one runs every club's own TransferWindowUpdate.
		// Call five settles offers through ProcessOffers and restarts the cycle. Calls two to four
		// count down the manager request, advance scout searches and work through every club
		// search request.
		s_searchDay ++;

		if (s_searchDay == 1) {
			for (int i = 0; i < DataManager.Instance.Clubs.Count; i++) {
				DataManager.Instance.Clubs [i]._squadController.TransferWindowUpdate ();
			}
			return;
		} 
		if (s_searchDay == 5) {
			ProcessOffers ();
			s_searchDay = 0;
			return;
		}

		// The deadline counts down only on search calls, three per cycle, so five calls span about
		// two cycles. At zero the request expires with a morale change.
		if (IsManagerReqActive () && _manReqDeadline > 0) {
			_manReqDeadline --;
			if (_manReqDeadline == 0) {
				ClearManagerRequest (true);
			}
		}


		List<Player> freeAgents = DataManager.Instance.Players.FindAll (p => p.ClubID == (int)Utils.SpecialClubIDs.FreeAgent);

		UpdateScoutSearches (freeAgents);


		for (int i = 0; i < 9; i++) {
			PlayingPosition type = (PlayingPosition)i;

			if (type == PlayingPosition.None)
				continue;

			// Positions without a request bucket are skipped.
			if (s_searchRequests.ContainsKey (type) == false || (s_searchRequests [type] == null && s_scoutSearches.ContainsKey (type) == false)) {
				continue;
			}

			List<Player> freeTargets = freeAgents.FindAll (p => p.Position == type);

			List<Player> targets = s_transferList.FindAll (p => p.Position == type);

			List<Player> freeTargetsFiltered = DataManager.Instance.Players.FindAll (p => p.Position == type && p.IsPoachable() && p.ClubID != (int)Utils.SpecialClubIDs.FreeAgent && p.ClubID > 0);

			List<Player> pots = null;
			List<Player> platformPots = new List<Player> ();
			// Sorted best first so the scan below can stop at the first player who is too weak.
			freeTargets.Sort ((p1, p2) => p2.Overall.CompareTo (p1.Overall));
			List<Player> targetsInRange = new List<Player> ();
			int bestRating = 0;

			// Iterates backwards because RemoveSearchRequest and SwapToBackupSearch take the
			// current request out of this list mid-loop, which would shift later indexes.
			for (int j = s_searchRequests [type].Count - 1; j >= 0; j--) {
				// Call two reactivates every request, including those disabled after placing an
				// offer in the previous cycle.
				if (s_searchDay == 2) {
					s_searchRequests [type] [j]._active = true;
				}
				if (s_searchRequests [type] [j]._active) {
					s_searchRequests [type] [j]._searchDuration ++;
					targetsInRange.Clear ();
					bestRating = 0;
					// Free-agent scan, best first. Players at or above the target are skipped, and
					// the first one below it sets bestRating. The scan stops at anyone under
					// _minRating or more than one point below the best. Target 70, min 60, agents
					// 75, 69, 68, 67: 75 is skipped, 69 and 68 are kept, and 67 stops the scan.
					for (int k = 0; k < freeTargets.Count; k++) {
						if (freeTargets [k].Overall < s_searchRequests [type] [j]._targetRating) {
							if (freeTargets [k].Overall < bestRating - 1 || freeTargets [k].Overall < s_searchRequests [type] [j]._minRating) {
								break;
							}
							targetsInRange.Add (freeTargets [k]);
							if ((int)freeTargets [k].Overall > bestRating) {
								bestRating = (int)freeTargets [k].Overall;
							}
						}
					}

					// Requests with a _maxPrice of 0 or less use only the free agents found above.
					if (s_searchRequests [type] [j]._maxPrice > 0) {

						// Listed players are considered when no free agent fits, or when the
						// budget beats the best free agent's worth to the club.
						if (targetsInRange.Count == 0 || s_searchRequests [type] [j]._maxPrice > targetsInRange [0].GetBaseValueToClub (s_searchRequests [type] [j]._requestee)) {
							
							platformPots.Clear ();

							if (bestRating < s_searchRequests [type] [j]._targetRating - 1) {
								// Listed players must beat the best free agent and reach
								// _minRating, stay under the target, and cost no more than
								// _maxPrice. If any exist, they replace the free agents.
								platformPots = targets.FindAll (p => p.Overall >= Mathf.Max(bestRating+1, s_searchRequests [type] [j]._minRating) && p.Overall < s_searchRequests [type] [j]._targetRating && p.GetListedValue () <= s_searchRequests [type] [j]._maxPrice && p.ClubID != s_searchRequests [type] [j]._requestee.ClubID && p.LastClubID != s_searchRequests [type] [j]._requestee.ClubID);
								platformPots.Sort ((p1, p2) => p2.Overall.CompareTo (p1.Overall));
								if (platformPots.Count > 0) {
									targetsInRange.Clear ();
									// Keeps a best-first chain in which each player may be at most
									// two points under the one kept before him: 68, 67, 64 keeps
									// 68 and 67 and stops at 64.
									for (int k = 0; k < platformPots.Count; k++) {
										if (platformPots [k].Overall < bestRating - 2) {
											break;
										}
										targetsInRange.Add (platformPots [k]);
										bestRating = (int)platformPots [k].Overall;
									}
								}
							}
							// If still more than one point short of the target, players at other
							// clubs are tried. This happens when nothing was found so far, or when
							// the budget exceeds 110% of the first candidate's worth to the club.
							if (bestRating < s_searchRequests [type] [j]._targetRating - 1) {

								if (targetsInRange.Count == 0 || s_searchRequests [type] [j]._maxPrice > targetsInRange [0].GetBaseValueToClub (s_searchRequests [type] [j]._requestee)*1.1f) {

									if (bestRating < s_searchRequests [type] [j]._minRating) {
										bestRating = s_searchRequests [type] [j]._minRating;
									}
									platformPots = freeTargetsFiltered.FindAll (p => p.GetClub () == null);
									if (platformPots.Count > 0) {
										Debug.Log ("Issues");
									}
									// Poaching targets also need more than 90 days in their
									// current job and a listed value below their worth to the
									// searching club. Any found replace the earlier list.
									platformPots = freeTargetsFiltered.FindAll (p => p.Overall > bestRating
									&& p.Overall < s_searchRequests [type] [j]._targetRating
									&& p.GetListedValue () < s_searchRequests [type] [j]._maxPrice
									&& p.ClubID != s_searchRequests [type] [j]._requestee.ClubID
									&& p.LastClubID != s_searchRequests [type] [j]._requestee.ClubID
									&& p.GetClub ()._squadController.GetPlayerCount () > 18 && p.GetTimeInJob () > 90);

									platformPots = platformPots.FindAll (p => p.GetListedValue () < p.GetBaseValueToClub (s_searchRequests [type] [j]._requestee));

									if (platformPots.Count > 0) {
										targetsInRange.Clear ();
										for (int k = 0; k < platformPots.Count; k++) {
											targetsInRange.Add (platformPots [k]);
										}
									}
								}
							}
						}


						if (targetsInRange.Count > 0) {

							// Discard the targets the manager has already requested - this has to happen after the calulations above.
							bool clubIsUser = s_searchRequests [type] [j]._requestee == GameManager.Instance.GetMyClub ();
							// For the user club, the search only raises a manager request for a
							// random candidate and then ends. If every candidate was requested
							// before, the search stays open.
							if (clubIsUser) {
								for (int k = targetsInRange.Count - 1; k >= 0; k--) {
									for (int m = 0; m < _prevManagerRequests.Count; m ++) {
										if (_prevManagerRequests [m].playerID == targetsInRange [k].PlayerID) {
											targetsInRange.RemoveAt (k);
											break;
										}
									}
								}
								if (targetsInRange.Count > 0) {
									Player newTarget = targetsInRange [UnityEngine.Random.Range (0, targetsInRange.Count)];
									SetManagerRequest (newTarget, s_searchRequests [type] [j]._requestPriority);
									// Manager does not pursue the player - he leaves it up to the user...
									RemoveSearchRequest (s_searchRequests [type] [j]);
								}
							} else {
								// An AI club makes an offer for a random candidate at its wage
								// estimate. The request is disabled so it bids once per cycle;
								// call two of the next cycle reactivates it.
								Player target = targetsInRange [UnityEngine.Random.Range (0, targetsInRange.Count)];
								PlayerTransferOffer offer = new PlayerTransferOffer ();
							
								// A bid for a player rated more than 25 under the club rating is
								// only logged, not blocked.
								if (target.Overall < s_searchRequests [type] [j]._requestee.GetClubRating() - 25) {
									Debug.LogError ("Club bidding for low player"); 
								}

								offer._linkedRequest = s_searchRequests [type] [j];
								offer._linkedRequestID = s_searchRequests [type] [j]._requestID;
								offer._club = s_searchRequests [type] [j]._requestee;
								offer._clubID = offer._club.ClubID;
								offer._wageAmount = target.GetWageEstimateForClub (offer._club);
								MakeOffer (target, offer);
								// This action has been bidded - so disable it...
								if (offer._linkedRequest != null) {
									offer._linkedRequest._active = false;
								}
							}
						} else if (s_searchRequests [type] [j]._searchDuration > 5 && s_searchRequests [type] [j]._searchDuration < 10 || s_searchRequests [type] [j]._searchDuration > 5 && s_searchRequests [type] [j]._searchDuration < 10) {
							if (GameManager.Instance.GetMyClub () != s_searchRequests [type] [j]._requestee && s_searchRequests [type] [j]._requestee._squadController.CanLoan ()) {
								if (pots == null) {
									// The loan pool is built once per position and shared by later
									// requests in this pass.
									pots = freeTargetsFiltered.FindAll (p => p.IsPlayerLoanable ());
									pots.AddRange (targets.FindAll (p => p.IsPlayerLoanable ()));
								}
								platformPots = pots.FindAll (p => p.Overall > s_searchRequests [type] [j]._minRating
								&& p.Overall < s_searchRequests [type] [j]._targetRating
								&& p.ClubID != s_searchRequests [type] [j]._requestee.ClubID
								&& p.LastClubID != s_searchRequests [type] [j]._requestee.ClubID
								&& p.GetClub ()._squadController.GetPlayerCount () > 18
								&& !p.IsOnLoan ());
								// Loan candidates without a pending offer, best first; the first
								// whose wage works out is taken.
								targetsInRange = platformPots.FindAll (p => !s_activeOffers.ContainsKey (p.PlayerID)).OrderByDescending (p => p.Overall).ToList();

								float wage = 0;
								float targetWage = 0;

								if (targetsInRange.Count > 0) {
									for (int k = 0; k < targetsInRange.Count; k++) {
										// Wage arithmetic uses units of a twentieth of the current
										// wage. The offer starts at 130% of the club's estimate,
										// rounded to that unit. It is skipped if below the
										// player's minimum or below four units, capped at forty
										// units, rounded to 50, 100, 500 or 5000 by size, and
										// finally capped at his current wage. A player on 10000
										// has a unit of 500, so offers under 2000 are skipped.
										wage = targetsInRange [k].Wage / 20;
										targetWage = targetsInRange [k].GetWageEstimateForClub (s_searchRequests [type] [j]._requestee) * 1.3f;
										targetWage = Utils.RoundToIncrement (targetWage, wage);

										// Not possible to add loan - move on to next one
										if (targetWage < targetsInRange [k].GetMinimumWage ()) {
											continue;
										}

										if (targetWage < wage * 4) {
											continue;
										}

										if ((int)(targetWage / wage) > 40) {
											targetWage = wage * 40;
										}

										if (targetWage > 100000) {
											targetWage = Utils.RoundToIncrement (targetWage, 5000);
										} else if (targetWage > 10000) {
											targetWage = Utils.RoundToIncrement (targetWage, 500);
										} else if (targetWage > 1000) {
											targetWage = Utils.RoundToIncrement (targetWage, 100);
										} else {
											targetWage = Utils.RoundToIncrement (targetWage, 50);
										}
										if (targetWage > targetsInRange [k].Wage) {
											targetWage = targetsInRange [k].Wage;
										}
										// The chosen player leaves the listed or poachable list,
										// so later requests in this pass do not find him through
										// those lists.
										if (targetsInRange [k].IsTransferListed()) {
											targets.Remove (targetsInRange [k]);
										} else {
											freeTargetsFiltered.Remove (targetsInRange [k]);
										}
										// Loans of the user's own players become an enquiry mail.
										// Its excitement is the offered share of his wage, so 8000
										// of 10000 gives 80, or 100 when the full wage is offered.
										// Other loans complete at once and end the search.
										if (targetsInRange [k].GetClub () == GameManager.Instance.GetMyClub ()) {
											Staff man = s_searchRequests [type] [j]._requestee.GetStaffMember (StaffType.Manager);
											int excitementLevel = 100;
											if (targetWage < targetsInRange [k].Wage) {
												excitementLevel = (int)((targetWage / targetsInRange [k].Wage) * 100f);
											}
											MailManager.AddMail (Mail.MailType.LoanEnquiryPlayer, man.Name, 7, 0, 0, targetsInRange [k], null, s_searchRequests [type] [j]._requestee, excitementLevel, null, (int)targetWage);
										} else {
											s_searchRequests [type] [j]._requestee._squadController.Loan (targetsInRange [k], (int)targetWage);
											RemoveSearchRequest (s_searchRequests [type] [j]);
										}
										break;
									}
								}
							}
						} else if (s_searchRequests [type] [j]._searchDuration == 10) {
							// At exactly ten elapsed calls the request moves to its backup
							// position and keeps its count; at twenty it is dropped.
							SwapToBackupSearch (s_searchRequests [type] [j]);
						} else if (s_searchRequests [type] [j]._searchDuration == 20) {
							RemoveSearchRequest (s_searchRequests [type] [j]);
						}
					}	
				}
			}

		}
	}

	public static void FindImmediateBuyersForPlayer (Player player) {

		// Raises transfer offers for a player from clubs searching his position with a club rating
		// within 2 of his rounded rating. The fee is 20–40% of his worth to the club, or 10–25% of
		// his generic valuation when the first figure would exceed it, rounded to a significant
		// figure. A club needs wage budget for his estimated wage and more transfer budget than
		// the fee. The sixth mail ends the loop.
		int amt = 0;
		
		for (int j = 0; s_searchRequests.ContainsKey (player.Position) && j < s_searchRequests [player.Position].Count; j++) {

				if (Mathf.Abs (s_searchRequests [player.Position] [j]._requestee.GetClubRating () - player.GetRoundedOverallRating ()) <= 2) {
					int transferFee = (int)Utils.RoundToSignificantFigure (player.GetBaseValueToClub (s_searchRequests [player.Position] [j]._requestee) * UnityEngine.Random.Range (0.2f, 0.4f));

					// A club wouldn't bid more for a player than he'd go for if it was put in the transfer market
					if (transferFee > player.GetGenericPlayerValuation ()) {
						transferFee = (int)Utils.RoundToSignificantFigure (player.GetGenericPlayerValuation () * UnityEngine.Random.Range (0.1f, 0.25f));
					}

					int wageAmt = player.GetWageEstimateForClub (s_searchRequests [player.Position] [j]._requestee);
					if (s_searchRequests [player.Position] [j]._requestee._financeController.GetRemainingWageBudget (false) >= wageAmt && s_searchRequests [player.Position] [j]._requestee._financeController.GetRemainingTransferBudget(true) > transferFee) {
						string managerName = Mail.GetManagerAtClubAddressLine (s_searchRequests [player.Position] [j]._requestee);
						MailManager.AddMail (Mail.MailType.TransferOfferReceived1, managerName, 7, 0, 0, player, null, s_searchRequests [player.Position] [j]._requestee,
							transferFee, null, wageAmt);
						amt ++;
						if (amt > 5) {
							return;
						}
					}
				}

		}
	}

	private static void SendLoanOfferForMyPlayer (Player player, Club fromClub, int delay) {
		
		// One loan enquiry from fromClub at a random level: excitement 20, 40 or 60, paired with
		// 20%, 40% or 60% of the player's wage, sent after delay.
		Staff man = fromClub.GetStaffMember (StaffType.Manager);
		
		switch (UnityEngine.Random.Range (0, 3)) {

		case 0:
			MailManager.AddMail (Mail.MailType.LoanEnquiryPlayer, man.Name, 7, delay, 0, player, null, fromClub, 20, null, (int)(player.Wage * 0.2f));
			break;

		case 1:
			MailManager.AddMail (Mail.MailType.LoanEnquiryPlayer, man.Name, 7, delay, 0, player, null, fromClub, 40, null, (int)(player.Wage * 0.4f));
			break;

		case 2:
			MailManager.AddMail (Mail.MailType.LoanEnquiryPlayer, man.Name, 7, delay, 0, player, null, fromClub, 60, null, (int)(player.Wage * 0.6f));
			break;
		}
	}

	public static void FindLoanTargetsForPlayer (Player player, int delay = 1) {


		// Looks for clubs searching the player's position, rated within 5 of him, with wage budget
		// for 60% of his wage. More than two are cut to two random clubs, since Random.Range(2, 2)
		// returns 2. If none qualify, a player rated under 60 gets one enquiry at 40, 50 or 60
		// percent of his wage. It comes from a random club whose tier is one more than the league
		// count of the user club's country.
		float wage = player.Wage * 0.6f;

		List<Club> clubPotentials = new List<Club> ();

		for (int j = 0; s_searchRequests.ContainsKey (player.Position) && j < s_searchRequests [player.Position].Count; j++) {

			if (Mathf.Abs (s_searchRequests [player.Position] [j]._requestee.GetClubRating () - player.GetRoundedOverallRating ()) <= 5 && 
				s_searchRequests [player.Position] [j]._requestee._financeController.GetRemainingWageBudget (false) >= wage) {
				clubPotentials.Add (s_searchRequests [player.Position] [j]._requestee);
			}
		}

		if (clubPotentials.Count > 0) {
			if (clubPotentials.Count > 2) {
				int maxInitialQuestions = Mathf.Min (clubPotentials.Count, 2);
				int numClubs = UnityEngine.Random.Range (2, maxInitialQuestions);
				while (numClubs < clubPotentials.Count) {
					clubPotentials.RemoveAt(UnityEngine.Random.Range (0, clubPotentials.Count));
				}
			}
			for (int j = 0; j < clubPotentials.Count; j++) {
				SendLoanOfferForMyPlayer (player, clubPotentials [j], delay);
			}
		} else if (player.GetRoundedOverallRating () < 60) {
			Club c = GameManager.Instance.GetMyClub ();
			if (c != null) {
				int enquiryLevel = UnityEngine.Random.Range (0, 3);
				List <Club> lowerClubs = DataManager.Instance.Clubs.FindAll (cl => cl.Tier == CompetitionManager.GetLeagueCountForCountry (c.Country) + 1);
				if (lowerClubs != null && lowerClubs.Count > 0) {
					Club lowerClub = lowerClubs [UnityEngine.Random.Range (0, lowerClubs.Count)];
					Staff man = lowerClub.GetStaffMember (StaffType.Manager);
					switch (enquiryLevel) {

					case 0:
						MailManager.AddMail (Mail.MailType.LoanEnquiryPlayer, man.Name, 7, 1, 0, player, null, lowerClub, 20, null, (int)(player.Wage * 0.4f));
						break;

					case 1:
						MailManager.AddMail (Mail.MailType.LoanEnquiryPlayer, man.Name, 7, 1, 0, player, null, lowerClub, 40, null, (int)(player.Wage * 0.5f));
						break;

					case 2:
						MailManager.AddMail (Mail.MailType.LoanEnquiryPlayer, man.Name, 7, 1, 0, player, null, lowerClub, 60, null, (int)(player.Wage * 0.6f));
						break;
					}
				}
			}
		}
	}

	public static void FindLoaneeOffer () {
		
		// Offers the user club a loan of a young prospect. He must be under 22, rated above the
		// manager's rating but below it plus 5, and share the manager's play style. His club must
		// be in the user's country with a tier number no higher than the user's. He must not be
		// listed or on loan, and 60% of his wage must fit the remaining wage budget. The mail
		// carries the user's average player wage bill times a random 1.8 to 2.5.
		Club myClub = GameManager.Instance.GetMyClub ();
		if (myClub != null && myClub._squadController.CanLoan ()) {
			Staff manager = myClub.GetStaffMember (StaffType.Manager);
			if (manager != null) {
				int wageBudget = myClub._financeController.GetRemainingWageBudget(true);
				List<Player> potentials = DataManager.Instance.Players.FindAll (p => p.GetAge () < 22 && p.GetRoundedOverallRating () > manager.Rating && p.GetRoundedOverallRating () < manager.Rating + 5 && p.PreferredPlaystyle == manager.PreferredPlaystyle && p._squadStatus == SquadStatus.Prospects && p.GetClub () != null && p.GetClub ().Country == myClub.Country && !p.IsTransferListed() && wageBudget > p.Wage * 0.6f && !p.IsOnLoan () && !(p.GetClub ().Tier > myClub.Tier));
				if (potentials != null && potentials.Count > 0) {
					Player target = potentials [UnityEngine.Random.Range (0, potentials.Count)];
					Staff man = target.GetClub ().GetStaffMember (StaffType.Manager);
					float initSalaryMul = UnityEngine.Random.Range (1.8f, 2.5f);
					float wageBillAve = myClub._financeController.GetAveragePlayerWageBill ();
					MailManager.AddMail (Mail.MailType.LoanOfferClub, man.Name, 7, 0, 0, target, null, target.GetClub (), (int)(wageBillAve * initSalaryMul), null, 0);
				}
			}
		}
	}

	public static void FindYouthPlayerToRecommend () {

		// The scout recommends one random under-18 player at another club who is rated no higher
		// than the scout, has under 365 contract days left, and is valued below the remaining
		// transfer budget.
		Club c = GameManager.Instance.GetMyClub ();
		if (c == null) {
			return;
		}
		Staff scout = c.GetStaffMember (StaffType.Scout);
		if (scout != null) {

			int remainingBudget = c._financeController.GetRemainingTransferBudget(true);
			List<Player> potentials = DataManager.Instance.Players.FindAll (p => p.GetAge () < 18 && p.GetRoundedOverallRating () <= scout.Rating && p.GetRemainingContractDays () < 365 && p.GetGenericPlayerValuation () < remainingBudget && p.ClubID > 0 && p.GetClub () != null && p.GetClub ().ClubID != c.ClubID && !p.IsOnLoan ());
			if (potentials != null && potentials.Count > 0) {
				Player target = potentials [UnityEngine.Random.Range (0, potentials.Count)];
				MailManager.AddMail (Mail.MailType.ScoutYouthPlayerRecommend2, scout.Name, 7, 0, 0, target);
			}
		}
	}

	/// <summary>
	/// Decides who wins the transfer bids
	/// </summary>
	public static void ProcessOffers (bool endOfWindow = false) {
		// Settles pending offers. Listed players go to the highest wage offer at their listed
		// value. Clubless players go to the highest wage offer with no fee. Other players go to
		// the highest computed fee. Ties keep the earlier offer, because only a strictly higher
		// amount replaces it.
		Club myClub = GameManager.Instance.GetMyClub ();
		foreach (KeyValuePair<int, PlayerOfferList> kp in s_activeOffers) {
			if (kp.Value.offeree != null) {
				int highestMoney = 0;
				int highestOfferNum = -1;
				int offerFirstBid = 0;

				// Players on loan or at the user club are skipped; ClearActiveOffers then keeps
				// the user-club ones.
				if (kp.Value.offeree.IsOnLoan () || kp.Value.offeree.GetClub () == myClub && myClub != null) {
					continue;
				}

				if (kp.Value.offeree.IsTransferListed ()) {
					bool foundMyClub = false;
					for (int i = 0; i < kp.Value.offers.Count; i++) {
						if (!foundMyClub && kp.Value.offers [i]._club == GameManager.Instance.GetMyClub ()) {
							foundMyClub = true;
						}
						float playerValue = kp.Value.offeree.GetBaseValueToClub (kp.Value.offers [i]._club);
						if (kp.Value.offers [i]._wageAmount > highestMoney) {
							highestMoney = kp.Value.offers [i]._wageAmount;
							highestOfferNum = i;
						}
					}
					if (highestOfferNum >= 0) {
						kp.Value.offers [highestOfferNum]._club._squadController.Hire (kp.Value.offeree, kp.Value.offers [highestOfferNum]._wageAmount, kp.Value.offeree.GetListedValue (), -1);
						RemoveSearchRequest (kp.Value.offers [highestOfferNum]._linkedRequest);
						// Inform of content with player acceptance if the user club got the deal...
						InformMyClubIfNeeded (kp.Value.offers [highestOfferNum]._club, foundMyClub, kp.Value.offeree);
					} else if (foundMyClub) {
						// Didn't get the deal - might still matter...
						InformMyClubIfNeeded (null, foundMyClub, kp.Value.offeree);
					}
				} else if (kp.Value.offeree.GetClub () == null) {
					bool foundMyClub = false;
					//Player with no club - free agent
					for (int i = 0; i < kp.Value.offers.Count; i++) {
						if (!foundMyClub && kp.Value.offers [i]._club == GameManager.Instance.GetMyClub ()) {
							foundMyClub = true;
						}
						if (kp.Value.offers [i]._wageAmount > highestMoney) {
							highestMoney = kp.Value.offers [i]._wageAmount;
							highestOfferNum = i;
						}
					}
					if (highestOfferNum >= 0) {
						kp.Value.offers [highestOfferNum]._club._squadController.Hire (kp.Value.offeree, kp.Value.offers [highestOfferNum]._wageAmount, 0, -1);
						// Only an AI winner's search request is removed when signing a clubless
						// player.
						if (kp.Value.offers [highestOfferNum]._club != GameManager.Instance.GetMyClub ()) {
							RemoveSearchRequest (kp.Value.offers [highestOfferNum]._linkedRequest);
						}
						InformMyClubIfNeeded (kp.Value.offers [highestOfferNum]._club, foundMyClub, kp.Value.offeree);
					} else if (foundMyClub) {
						InformMyClubIfNeeded (null, foundMyClub, kp.Value.offeree);
					}
				} else {
					bool foundMyClub = false;
					float minFee = kp.Value.offeree.GetMinTransferFee(false);
					for (int i = 0; i < kp.Value.offers.Count; i++) {
						if (!foundMyClub && kp.Value.offers [i]._club == GameManager.Instance.GetMyClub ()) {
							foundMyClub = true;
						}

						// Ok this is more of a legacy thing - players requested should also have transfer bid facilities kicked up
						// manually - equally this should already be an active search request in the system and will only fall
						// through to here should that disappear (i.e. another player's transfer confirmation removing it)
						if (kp.Value.offers[i]._linkedRequest != null && minFee > kp.Value.offers[i]._linkedRequest._maxPrice) {
							continue;
						}
						float playerValue = kp.Value.offeree.GetBaseValueToClub (kp.Value.offers [i]._club);

						// A club bids only if the player is worth more to it than the minimum fee.
						// The bid is minFee × (value / minFee / 10 + 1), which equals the minimum
						// fee plus a tenth of the worth: minimum 1,000,000 and worth 3,000,000
						// give 1,300,000. It is then capped at the request's _maxPrice and rounded
						// to a significant figure.
						if (playerValue > minFee) {
							// Calculate how much they're willing to spend by assessing how much above what the player is willing to accept...
							offerFirstBid = (int)(minFee * ((playerValue / minFee / 10f) + 1f));

							// Basically no point bidding more than our transfer request - if player already listed then its
							// the full transfer request rather than 
							if (kp.Value.offers[i]._linkedRequest != null && offerFirstBid > kp.Value.offers[i]._linkedRequest._maxPrice) {
								offerFirstBid = kp.Value.offers [i]._linkedRequest._maxPrice;
							}

							// Make look nice and neat
							offerFirstBid = (int)Utils.RoundToSignificantFigure (offerFirstBid);

							if (offerFirstBid > highestMoney) {
								highestMoney = offerFirstBid;
								highestOfferNum = i;
							}
						}
					}
					if (highestOfferNum >= 0) {
						kp.Value.offers [highestOfferNum]._club._squadController.Hire (kp.Value.offeree, kp.Value.offers [highestOfferNum]._wageAmount, highestMoney, -1);
						RemoveSearchRequest (kp.Value.offers [highestOfferNum]._linkedRequest);
						InformMyClubIfNeeded (kp.Value.offers [highestOfferNum]._club, foundMyClub, kp.Value.offeree);
					} else {
						// Was his fee set - club rejected as too expensive...
						InformMyClubIfNeeded (null, foundMyClub, kp.Value.offeree);
					}
				}

			}
		}
		// Runs only after every player is settled, so removals do not disturb the loop above.
		ClearActiveOffers (endOfWindow);
	}

	private static void ClearActiveOffers (bool endOfWindow) {
		// At the end of the window every club's transfer state is reset and all offers are
		// dropped. Otherwise only offers for players still at the user club are kept; entries
		// whose player is missing are dropped.
		Club myClub = GameManager.Instance.GetMyClub ();
		if (endOfWindow) {
			for (int i = 0; i < DataManager.Instance.Clubs.Count; i++) {
				DataManager.Instance.Clubs [i]._squadController.ResetTransferStates ();
			}
			s_activeOffers.Clear ();
		} else {
			List<int> removes = new List<int> (s_activeOffers.Keys);
			foreach (int playerID in removes) {

				// Can't find give up....
				if (s_activeOffers [playerID].offeree == null) {
					s_activeOffers.Remove (playerID);

				// Only offers for players still at our club stay open
				} else if (s_activeOffers [playerID].offeree.GetClub () != myClub) {
					s_activeOffers.Remove (playerID);
				}
			}
		}
	}

	private static void InformMyClubIfNeeded (Club joiningClub, bool anyBidsFromOurClub, Player player) {
		// If the user club won, the player's agent mails acceptance. If it bid and lost, the agent
		// mails an outbid notice and the user's bid record is cleared through ClearPlayerBid.
		if (joiningClub != null && joiningClub == GameManager.Instance.GetMyClub ()) {
			string manname = Utils.GetAgentName ((PlayStyle)player.PreferredPlaystyle, false);
			MailManager.AddMail (Mail.MailType.ContractOfferAccepted, manname, 30, 0, -1, player);					
		} else if (anyBidsFromOurClub) {
			string manname = Utils.GetAgentName ((PlayStyle)player.PreferredPlaystyle, false);
			MailManager.AddMail (Mail.MailType.ContractRejectedOutBid, manname, 30, 0, -1, player);					
			ClearPlayerBid (player);
		}
	}

	public static void Save () {
		// TypeNameHandling.All writes type names into the JSON, ReferenceLoopHandling.Ignore skips
		// links that lead back to an object already being written, and default and null values are
		// left out. Object links on requests, offers and history entries are rebuilt from IDs by
		// Load.
		TransferSaveData sgd = new TransferSaveData ();
		sgd._searchRequests = s_searchRequests;
		sgd._activeOffers = s_activeOffers;
		sgd._openPlayerBids = openPlayerBids;
		sgd.IDIter = s_IDIter;
		sgd.searchDay = s_searchDay;
		sgd.searchRequests = _prevManagerRequests;
		sgd._scoutSearches = s_scoutSearches;
		sgd.transferHistory = transferHistory;
		sgd.globalTransferHistory = globalTransferHistory;
		sgd.playerShortlist = playerShortlist;
		JsonSerializerSettings settings = new JsonSerializerSettings ();
		settings.TypeNameHandling = TypeNameHandling.All;
		settings.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;
		settings.DefaultValueHandling = DefaultValueHandling.Ignore;
		settings.NullValueHandling = NullValueHandling.Ignore;
		string result = JsonConvert.SerializeObject (sgd, Formatting.None, settings);
		// The write result is ignored.
		DataManager.Instance.WriteDataFile ("PlayerTransfers.txt", result, (success) => {
			return;
		});
	}

	public static void Load () {
		// Restores state if the save file exists, and turns missing dictionaries into empty ones.
		// Each request's club and each offer's player, club and linked request are looked up again
		// by ID, and every restored club request is re-registered as its club's active search.
		// History entries get their player and clubs back the same way.
		DataManager.Instance.FileExists ("PlayerTransfers.txt", (exists) => {
			if (exists) {
				TransferSaveData sgd = JsonConvert.DeserializeObject <TransferSaveData> (DataManager.Instance.ReadTextFile ("PlayerTransfers.txt"));
				s_searchRequests = sgd._searchRequests;
				s_scoutSearches = sgd._scoutSearches;
				s_activeOffers = sgd._activeOffers;
				openPlayerBids = sgd._openPlayerBids;

				if (s_searchRequests == null) {
					s_searchRequests = new Dictionary<PlayingPosition, List<PlayerSearchRequest>> ();
				}

				if (s_scoutSearches == null) {
					s_scoutSearches = new Dictionary<PlayingPosition, PlayerSearchRequest> ();
				}

				if (s_activeOffers == null) {
					s_activeOffers = new Dictionary<int, PlayerOfferList> ();
				}

				if (openPlayerBids == null) {
					openPlayerBids = new Dictionary<int, PlayerBidDetails> ();
				}

				foreach (KeyValuePair <PlayingPosition, List<PlayerSearchRequest>> kp in s_searchRequests) {
					if (kp.Value != null) {
						for (int i = 0; i < kp.Value.Count; i++) {
							kp.Value [i]._requestee = DataManager.Instance.Clubs.Find (c => c.ClubID == kp.Value [i]._requesteeID);
							kp.Value [i]._requestee._squadController.SetActiveSearch (kp.Value [i]);
						}
					}
				}

				foreach (KeyValuePair <PlayingPosition, PlayerSearchRequest> kp in s_scoutSearches) {
					if (kp.Value != null) {
						kp.Value._requestee = DataManager.Instance.Clubs.Find (c => c.ClubID == kp.Value._requesteeID);
					}
				}

				foreach (KeyValuePair <int, PlayerOfferList> kp in s_activeOffers) {
					kp.Value.offeree = DataManager.Instance.Players.Find (p => p.PlayerID == kp.Key);
					for (int i = 0; i < kp.Value.offers.Count; i++) {
						kp.Value.offers [i]._club = DataManager.Instance.Clubs.Find (c => c.ClubID == kp.Value.offers [i]._clubID);
						// The linked request is found by ID in the bucket for the player's
						// position, so that bucket must exist.
						kp.Value.offers [i]._linkedRequest = s_searchRequests [kp.Value.offeree.Position].FirstOrDefault (r => r._requestID == kp.Value.offers [i]._linkedRequestID);
					}
				}
				s_IDIter = sgd.IDIter;
				s_searchDay = sgd.searchDay;
				_prevManagerRequests = sgd.searchRequests;
				transferHistory = sgd.transferHistory;
				globalTransferHistory = sgd.globalTransferHistory;
				playerShortlist = sgd.playerShortlist;

				for (int idx = 0; idx < transferHistory.Count; idx++) {
					transferHistory [idx].player = DataManager.Instance.Players.Find (p => p.PlayerID == transferHistory [idx].playerID);
					// A club ID of -1 means no club on that side of the move.
					if (transferHistory [idx].fromClubID != -1) {
						transferHistory [idx].from = DataManager.Instance.Clubs.Find (c => c.ClubID == transferHistory [idx].fromClubID);
					} else {
						transferHistory [idx].from = null;
					}
					if (transferHistory [idx].toClubID != -1) {
						transferHistory [idx].to = DataManager.Instance.Clubs.Find (c => c.ClubID == transferHistory [idx].toClubID);
					} else {
						transferHistory [idx].to = null;
					}
				}

				for (int idx = 0; idx < globalTransferHistory.Count; idx++) {
					globalTransferHistory [idx].player = DataManager.Instance.Players.Find (p => p.PlayerID == globalTransferHistory [idx].playerID);
					globalTransferHistory [idx].from = DataManager.Instance.Clubs.Find (c => c.ClubID == globalTransferHistory [idx].fromClubID);
					globalTransferHistory [idx].to = DataManager.Instance.Clubs.Find (c => c.ClubID == globalTransferHistory [idx].toClubID);
				}
			}
		});

		s_transferList = DataManager.Instance.Players.FindAll (p => p.IsTransferListed ());
	}

	public static void UnlistPlayer (Player player) {
		if (s_transferList.Contains (player)) {
			s_transferList.Remove (player);
		}
	}

	public static bool IsPlayerTransferListed (Player player) {
		return s_transferList.Contains (player);
	}

	public static void WipeSearches () {

		// Empties every request bucket but keeps the keys, drops all pending offers, restarts
		// request IDs at 0 and forgets the manager request history. Scout searches, bids and
		// history are left untouched.
		foreach (KeyValuePair <PlayingPosition, List<PlayerSearchRequest>> kp in s_searchRequests) {
			kp.Value.Clear ();
		}
		s_activeOffers.Clear ();
		s_IDIter = 0;
		_prevManagerRequests.Clear ();
	}

	public static void MakeOffer (Player offeree, PlayerTransferOffer offer) {
		// Further offers for a user-club player are dropped once one is pending, as is any first
		// offer for a player who joined the user club under 91 days ago. The first offer for a
		// user-club player mails the user with a suggested fee, and the manager or player may
		// react. All other offers queue for ProcessOffers.
		if (s_activeOffers.ContainsKey (offeree.PlayerID)) {
			if (offeree.GetClub () == GameManager.Instance.GetMyClub () && offeree.GetClub () != null) {
				return;
			}
			s_activeOffers [offeree.PlayerID].offers.Add (offer);
		} else {
			Club c = GameManager.Instance.GetMyClub ();
			if (c != null && offeree.GetClub () == c && offeree.GetTimeInJob () < 91) {
				return;
			}
			s_activeOffers.Add (offeree.PlayerID, new PlayerOfferList ());
			s_activeOffers [offeree.PlayerID].offeree = offeree;
			s_activeOffers [offeree.PlayerID].offers.Add (offer);
			if (c != null && offeree.GetClub () == c) {
				string managerName = Mail.GetManagerAtClubAddressLine (offer._club);
				int transferFee;
				// A listed player asks his minimum listed fee. Otherwise the fee is his worth to
				// the bidder, with any excess over his generic valuation halved: worth 6,000,000
				// against valuation 4,000,000 gives 5,000,000.
				if (offeree.IsTransferListed()) {
					transferFee = offeree.GetMinTransferFee(offeree.IsTransferListed());
				} else {
					transferFee = offeree.GetBaseValueToClub (offer._club);
					int valuation = offeree.GetGenericPlayerValuation ();
					if (transferFee > valuation) {
						transferFee = (transferFee - valuation) / 2 + valuation;
						transferFee = (int)Utils.RoundToSignificantFigure (transferFee);
					}
				}

				// Ok so here the standard fee is invalidated - but wages aren't
				// since include in calculation...
					int offerType = UnityEngine.Random.Range (0, 3);
					// offerType is 0, 1 or 2, the range GetTransferNegotiationPayement switches
					// on.
					MailManager.AddMail (Mail.MailType.TransferOfferReceived1, managerName, 30, 0, 0, offeree, null, offer._club,
						transferFee, null, offer._wageAmount, offerType);

					// The manager objects to selling a first-string player, or a reserve rated
					// above the club rating minus 4.
					if (offeree._squadStatus == SquadStatus.FirstString) {
						Staff defensiveManager = c.GetStaffMember (StaffType.Manager);
						PanelManager.Instance.ShowTickerTapeMessage (defensiveManager, TickerTapeEntry.TickerTapePanelType.ManagerDontSellPlayer, ScriptLocalization.ButtonOkay, ScriptLocalization.PlayerProfile, 0, offeree.PlayerID);
					} else if (offeree._squadStatus == SquadStatus.Reserves && offeree.GetRoundedOverallRating() > c.GetClubRating () - 4) {
						Staff defensiveManager = c.GetStaffMember (StaffType.Manager);
						PanelManager.Instance.ShowTickerTapeMessage (defensiveManager, TickerTapeEntry.TickerTapePanelType.ManagerDontSellPlayerRes, ScriptLocalization.ButtonOkay, ScriptLocalization.PlayerProfile, 0, offeree.PlayerID);
					}

				// Enhancement: Some less likely but perhaps undesirable risks that a potentially interesting player might want to leave...
				if (offer._club.GetClubRating () - 8 > c.GetClubRating ()) {
					// The player shows interest when the bidder's club rating is more than 8 above
					// the user club's.
					PanelManager.Instance.ShowTickerTapeMessage (offeree, TickerTapeEntry.TickerTapePanelType.PlayerWantsToJoinClub, null, ScriptLocalization.ButtonOkay, 0, offer._club.ClubID);
				}
			}
		}
	}

	public static int GetTransferNegotiationPayement (Mail.MailType forMailType, int fullOffer, int offerType) {
		// Scales a full offer by mail type and offerType, then rounds it as a transfer fee. For
		// TransferOfferReceived1, types 0, 1 and 2 pay 100%, 70% and 50%. For
		// TransferOfferReceived2, types 1 and 2 pay 100% and 70%, and any other type gives 0.
		// Other mail types pay in full. 1,000,000 with Received1 type 1 gives 700,000 before
		// rounding.
		float offer = 0f;

		if (forMailType == Mail.MailType.TransferOfferReceived1) {
			switch (offerType) {
			case 0:
				offer = fullOffer;
				break;
			case 1:
				offer = fullOffer * 0.7f;
				break;
			case 2:
				offer = fullOffer * 0.5f;
				break;
			}
		} else if (forMailType == Mail.MailType.TransferOfferReceived2) {
			switch (offerType) {
			case 1:
				offer = fullOffer;
				break;
			case 2:
				offer = fullOffer * 0.7f;
				break;
			}
		} else {
			// Big wages - full transfer offer always then...
			offer = fullOffer;
		}

		return TransfersMakeOfferPopUp.RoundTransferFee ((int)offer);
	}

	public static bool AreBoardSellingPlayer (Club biddingClub, Player player, int offer, int wage, int term) {
		// The board sells over the user's head only when five things hold: the balance is below
		// minus four times the fanbase, FinancialHealth is above 2, BoardStyle is above 1, the
		// offer exceeds twice the generic valuation, and the player is not on loan. The bidding
		// club then hires him at once. A fanbase of 10000 puts the balance threshold at -40000.
		Club c = GameManager.Instance.GetMyClub ();
		if (c._financeController.Balance < c.Fanbase * -4 && c._financeController.FinancialHealth > 2 && c.BoardStyle > 1 && offer > player.GetGenericPlayerValuation () * 2 && !player.IsOnLoan ()) {
			biddingClub._squadController.Hire (player, wage, offer, term);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Does a transfer offer already exist - this is known to happen when user is managing club and we gotta display
	/// all aspects of the pending deal...
	/// </summary>
	/// <returns><c>true</c> if this instance has offer been made for player the specified player; otherwise, <c>false</c>.</returns>
	/// <param name="player">Player.</param>
	public static bool HasOfferBeenMadeForPlayer (Player player) {
		if (s_activeOffers.ContainsKey (player.PlayerID)) {
			return true;
		}
		return false;
	}

	public static void AddToTransferHistory (Player transferPlayer, DateTime transferDate, Club transferFrom, Club transferTo, int transferFee) {
		// Records any transfer; the user-club filters are applied by the queries that read this
		// list.
		TransferHistory th = new TransferHistory ();
		th.AddTransfer (transferPlayer, transferDate, transferFrom, transferTo, transferFee);
		transferHistory.Add (th);
	}

	public static bool HasPlayerBeenSoldByUsThisSeason (Player transferPlayer) {
		// A sale by the user club counts if it is under 220 days old, or under 70 days old when
		// the current month is after February.
		for (int i = 0; i < transferHistory.Count; i++) {
			if (transferHistory [i].playerID == transferPlayer.PlayerID && transferHistory [i].from == GameManager.Instance.GetMyClub ()) {
				TimeSpan ts = DateManager.GetDate () - transferHistory [i].timeStamp;
				if ((DateManager.GetDate ().Month > 2 && ts.TotalDays < 70) || ts.TotalDays < 220 ) {
					return true;
				}
			}
		}
		return false;
	}

	public static int GetNumPlayersBoughtByUsThisWindow () {
		// Counts purchases by the user club that are under 70 days old, or under 220 days old when
		// the current month is after February.
		int amt = 0;
		for (int i = 0; i < transferHistory.Count; i++) {
			if (transferHistory [i].to == GameManager.Instance.GetMyClub ()) {
				TimeSpan ts = DateManager.GetDate () - transferHistory [i].timeStamp;
				if ((DateManager.GetDate ().Month > 2 && ts.TotalDays < 220) || ts.TotalDays < 70 ) {
					amt ++;
				}
			}
		}
		return amt;
	}

	public static void ClearTransferHistory () {
		transferHistory.Clear ();
	}

	public static void AddToGlobalTransferHistory (Player transferPlayer, DateTime transferDate, Club transferFrom, Club transferTo, int transferFee) {
		// Moves with no destination club are not recorded. Without a user club, England's first
		// tier is the reference league. A move is kept if either side's league is in the reference
		// country or is tier 1.
		if (transferTo == null) {
			return;
		}

		League myLeague;
		if (GameManager.Instance.GetMyClub () != null) {
			myLeague = GameManager.Instance.GetMyClub ().GetCurrentLeague ();
		} else {
			myLeague = CompetitionManager.GetLeague (Country.England, 1);
		}
		
		League toLeague = null;
		if (transferTo != null) {
			toLeague = transferTo.GetCurrentLeague ();
		}
		League fromLeague = null;
		if (transferFrom != null) {
			fromLeague = transferFrom.GetCurrentLeague ();
		}

		// Gotta build a bit of a story somehow... for the time being keep limited to same country deals and top tier involvement (for top league deals)...
		if (((toLeague != null && (myLeague._country == toLeague._country || toLeague._tier == 1)) || (fromLeague != null && (myLeague._country == fromLeague._country || fromLeague._tier == 1)))) {
			TransferHistory th = new TransferHistory ();
			th.AddTransfer (transferPlayer, transferDate, transferFrom, transferTo, transferFee);
			globalTransferHistory.Add (th);
		}
	}

	public static void UpdateGlobalTransferHistory () {
		// Drops entries more than 7 days old, walking backwards so removals do not skip the next
		// entry.
		if (globalTransferHistory.Count > 0) {
			for (int i = globalTransferHistory.Count - 1; i >= 0; i--) {
				if ((DateManager.GetDate () - globalTransferHistory [i].timeStamp).Days > 7) {
					globalTransferHistory.Remove (globalTransferHistory [i]);
				}
			}
		}
	}

	public static void ClearGlobalTransferHistory () {
		globalTransferHistory.Clear ();
	}

	public static bool HasPlayerJoinedAClubRecently (Player player) {
		// With the 7-day pruning, a match means the player appears in a move recorded within about
		// the last week.
		for (int i = 0; i < globalTransferHistory.Count; i++) {
			if (globalTransferHistory [i].playerID == player.PlayerID) {
				return true;
			}
		}
		return false;
	}



	public static List<TransferHistory> GetGlobalTransferHistory () {
		// Returns the live list rather than a copy, so callers see and can change the stored
		// history.
		return globalTransferHistory;
	}

	public static List<TransferHistory> GetTransferHistory () {
		return transferHistory;
	}

	public static List<int> GetShortlistedPlayerIDs () {
		// Returns a copy of the keys, so callers can change the shortlist while walking the
		// result.
		List <int> IDs = new List<int> (playerShortlist.Keys);
		return IDs;
	}

	public static void AddShortlistedPlayer (Player player, StaffType staff) {
		// An already shortlisted player keeps his original adder and date.
		if (!playerShortlist.ContainsKey (player.PlayerID)) {
			ShortlistInfo si = new ShortlistInfo ();
			si.AddShortlist (staff, DateManager.GetDate ());
			playerShortlist.Add (player.PlayerID, si);
		}
	}

	public static void RemoveShortlistedPlayer (Player player) {
		if (playerShortlist.ContainsKey (player.PlayerID)) {
			playerShortlist.Remove (player.PlayerID);
		}
	}

	public static void ClearShortlistedPlayers () {
		playerShortlist.Clear ();
	}

	public static bool IsShortlisted (Player player) {
		if (playerShortlist.ContainsKey (player.PlayerID)) {
			return true;
		}
		return false;
	}

	public static StaffType GetShortlistedBy (Player player) {
		// StaffType.Max marks a player who is not shortlisted; FilterPlayers depends on this in
		// shortlist mode.
		if (playerShortlist.ContainsKey (player.PlayerID)) {
			return playerShortlist [player.PlayerID].listedBy;
		}
		return StaffType.Max;
	}

	public static void UpdateShortListedPlayers () {
		// Manager entries expire after more than 14 days; entries added by anyone else stay until
		// removed.
		List <int> tempIDs = new List<int> (playerShortlist.Keys);
		foreach (int playerID in tempIDs) {
			if (playerShortlist [playerID].listedBy == StaffType.Manager) {
				if ((DateManager.GetDate () - playerShortlist [playerID].timeStamp).Days > 14) {
					playerShortlist.Remove (playerID);
				}
			}
		}
	}

	/// <summary>
	/// A few thing we have to check on a daily basis with regards to transfer situations...
	/// </summary>
	public static void DailyUpdate () {
		// Ages the user's negotiations, resets the daily offer cap, expires old manager shortlist
		// entries and prunes global history.
		UpdatePlayerBids ();
		ResetDailyOffers ();
		UpdateShortListedPlayers ();
		UpdateGlobalTransferHistory ();
	}
}
