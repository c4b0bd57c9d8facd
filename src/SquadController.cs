/*
 * Manages one club's squad: the roster of contracted and borrowed players, the club's own players
 * out on loan, and the matchday selection held in a MatchSquad. Initialise must run first, because
 * many methods read the parent club set there. Around matches, AutoSelectSquad builds the lineup,
 * StoreMatchLineup snapshots it, and PostMatchUpdate folds that snapshot into season stats and
 * suspensions. In the transfer window and at season end, UpdateSquadStatuses sorts players into
 * first string, reserves, prospects and surplus, and TransferWindowUpdate, ForceReleaseSurplus,
 * RenegotiateContracts and ResolveContracts use those groups to list, release or extend players.
 * Hire, Loan, RetrieveLoan and ReleasePlayer move players between the controllers of different
 * clubs and keep both sides' lists and wage contributions in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class SquadController
{
    // Controller member data

    Club _parentClub;
    /// <summary>
    /// Matchday selection filled by AutoSelectSquad. Its _initialised flag tells
    /// GetActiveSquadRating whether a selection exists yet, and StoreMatchLineup copies its players
    /// out.
    /// </summary>
    MatchSquad _matchSquad = new MatchSquad();
    /// <summary>
    /// AutoSelectSquad sets this to the available players left over after it picks the starting
    /// eleven and the reserves. The field holds that same list object.
    /// </summary>
    List<Player> _backupPlayers = new List<Player>(); // for emergency only
    /// <summary>
    /// Every player currently at this club, including players borrowed from other clubs. Players
    /// this club lends out are removed from here by LoanOutPlayer and tracked in _loanedOut
    /// instead.
    /// </summary>
    List<Player> _allPlayers = new List<Player>(); // all squad players
    /// <summary>
    /// Players owned by this club but currently playing elsewhere on loan. They return to
    /// _allPlayers only through RetrieveLoan or RetrieveLoans.
    /// </summary>
    List<Player> _loanedOut = new List<Player>();
    /// <summary>
    /// Snapshot of the starters, taken by StoreMatchLineup and consumed by PostMatchUpdate.
    /// StoreMatchLineup replaces it with a new list each time.
    /// </summary>
    List<Player> _lastStartingEleven = new List<Player>();
    /// <summary>
    /// Bench snapshot. StoreMatchLineup reuses this list object, clearing it and refilling it,
    /// rather than replacing it.
    /// </summary>
    List<Player> _lastStartingSubs = new List<Player>();

    /// <summary>
    /// At most one open search request. SetActiveSearch fills it only when it is empty.
    /// TransferWindowUpdate posts no new request while it is set, and ClearActiveSearch resets it.
    /// </summary>
    PlayerSearchRequest _activeSearch = null;
    /// <summary>
    /// ExtendTopPlayerDeals picks one of these wage multipliers uniformly at random for each player
    /// a computer club renews.
    /// </summary>
    float[] topPlayerWageIncreases = { 1.2f, 1.35f, 1.5f};

    /// <summary>
    /// Returns the live list itself, so anything a caller changes in it also changes what
    /// PostMatchUpdate processes.
    /// </summary>
    public List<Player> GetLastStartingEleven ()
    {
        return _lastStartingEleven;
    }
    public List<Player> GetLastStartingSubs()
    {
        return _lastStartingSubs;
    }

    /// <summary>
    /// Call this after a selection exists and before PostMatchUpdate, because PostMatchUpdate works
    /// only on the players captured here.
    /// </summary>
    public void StoreMatchLineup ()
    {
        // ToList copies the active players into a new list, so later edits to the match squad do
        // not change the snapshot.
        _lastStartingEleven = _matchSquad._activePlayers.ToList();
        _lastStartingSubs.Clear();
        _lastStartingSubs.AddRange(_matchSquad._reserves);
        for (int count = 0; count < _lastStartingEleven.Count; count++)
        {
            _lastStartingEleven[count].ClearLastMatchStats();
            // Runs after ClearLastMatchStats so the value sticks. A start time of 0 makes every
            // starter pass PostMatchUpdate's _startTime >= 0 test. Bench players pass that test
            // only if their start time is non-negative by the time PostMatchUpdate runs.
            _lastStartingEleven[count]._lastMatchStats._startTime = 0;
        }
        for (int count = 0; count < _lastStartingSubs.Count; count++)
        {
            _lastStartingSubs [count].ClearLastMatchStats();
        }
    }
    // game events

    public void PostMatchUpdate (bool friendlyMatch)
    {
        // Competitive matches only. Availability and the suspension countdown run for the whole
        // squad, not only for players who took part. Decrementing here, before the card checks
        // below, means a ban handed out for this match is not reduced by this same match.
        if (!friendlyMatch)
        {
            for (int count = 0; count < _allPlayers.Count; count++)
            {
                _allPlayers[count].UpdateAvailabilityStat();
                if (_allPlayers[count].IsSuspended())
                {
                    _allPlayers[count].DecrementSuspension();
                }
            }
        }
        // Starters from the snapshot. Season stats are merged only in competitive matches, but
        // last-match stats are cleared in friendlies too, so a friendly's figures never carry into
        // the next match.
        for (int count = 0; count < _lastStartingEleven.Count; count++)
        {
            // Null entries in the snapshot are skipped rather than dereferenced.
            if (_lastStartingEleven[count] == null) continue;
            if (_lastStartingEleven[count]._lastMatchStats._startTime >= 0)
            {
                if (!friendlyMatch)
                {
                    _lastStartingEleven[count].UpdateSeasonStats();
                    if (_lastStartingEleven[count]._lastMatchStats._yellowCards > 0)
                    {
                        // A ban triggers only when this match added a yellow and the season tally
                        // then sits exactly on 5, 10 or 15. Example: a player on 4 yellows who is
                        // booked, and whose tally UpdateSeasonStats brings to 5, gets a one-match
                        // ban. A player already on 5 who is not booked this match is filtered out
                        // by the check above.
                        if (_lastStartingEleven[count].GetSeasonStats()._yellowCards == 5)
                        {
                            _lastStartingEleven[count].SuspendPlayer(1, false, 5); // prem, 1 match, yellow
                        }
                        else if (_lastStartingEleven[count].GetSeasonStats()._yellowCards == 10)
                        {
                            _lastStartingEleven[count].SuspendPlayer(2, false, 10); // prem, 2 match, yellow
                        }
                        else if (_lastStartingEleven[count].GetSeasonStats()._yellowCards == 15)
                        {
                            _lastStartingEleven[count].SuspendPlayer(3, false, 15); // prem, 3 match, yellow
                        }
                    }
                } 
                _lastStartingEleven[count].ClearLastMatchStats();
            }
        }
        // Same processing for the bench. A substitute whose start time is negative is skipped
        // entirely, so his last-match stats are left untouched.
        for (int count = 0; count < _lastStartingSubs.Count; count++)
        {
            if (_lastStartingSubs[count] == null) continue;
            if (_lastStartingSubs[count]._lastMatchStats._startTime >= 0)
            {
                if (!friendlyMatch)
                {
                    _lastStartingSubs[count].UpdateSeasonStats();
                    if (_lastStartingSubs[count]._lastMatchStats._yellowCards > 0)
                    {
                        if (_lastStartingSubs[count].GetSeasonStats()._yellowCards == 5)
                        {
                            _lastStartingSubs[count].SuspendPlayer(1, false, 5); // prem, 1 match, yellow
                        }
                        else if (_lastStartingSubs[count].GetSeasonStats()._yellowCards == 10)
                        {
                            _lastStartingSubs[count].SuspendPlayer(2, false, 10); // prem, 2 match, yellow
                        }
                        else if (_lastStartingSubs[count].GetSeasonStats()._yellowCards == 15)
                        {
                            _lastStartingSubs[count].SuspendPlayer(3, false, 15); // prem, 3 match, yellow
                        }
                    }
                }
                _lastStartingSubs[count].ClearLastMatchStats();
            }
        }
    }
    /// <summary>
    /// Mean fitness of the whole squad, injured players included, truncated by the int cast.
    /// Example: fitness 80, 90 and 95 sum to 265, and 265 / 3 = 88.33 is returned as 88. Expects a
    /// non-empty squad.
    /// </summary>
    public int GetAverageSquadFitness ()
    {
        float accum = 0;
        
        for (int count = 0; count < _allPlayers.Count; count++)
        {
            accum += _allPlayers[count].Fitness;
        }
        return (int)(accum / _allPlayers.Count);
    }
    /// <summary>
    /// Sets every uninjured player to full fitness. Injured players keep their current value.
    /// </summary>
    public void BoostSquadFitness ()
    {
        for (int count = 0; count < _allPlayers.Count; count++)
        {
            if (!_allPlayers[count].IsInjured())
            {
                _allPlayers[count].Fitness = 100;
            }
        }
    }
    /// <summary>
    /// Adds 20 morale to every player through AdjustMorale, so any limit on the result is up to
    /// that method. MaxSquadMorale, by contrast, assigns 100 directly.
    /// </summary>
    public void BoostSquadMorale ()
    {
        for (int count = 0; count < _allPlayers.Count; count++)
        {
            _allPlayers[count].AdjustMorale(20);
        }
    }
    /// <summary>
    /// Assigns 100 morale directly and skips null entries.
    /// </summary>
    public void MaxSquadMorale ()
    {
        for (int count = 0; count < _allPlayers.Count; count++)
        {
            if (_allPlayers[count] != null)
            {
                _allPlayers[count].Morale = 100;
            }
        }
    }
    /// <summary>
    /// Replaces the whole squad with random free agents whose Overall lies within min..max
    /// inclusive, drawn role by role. Each is hired with a wage scaled from the club's average wage
    /// by how far he sits above or below the new group's average Overall.
    /// </summary>
    public void RandomizeRoster (int min, int max)
    {
        // first, release all existing squad

        for (int count = _allPlayers.Count - 1; count >= 0; count--)
        {
            // Walks backwards because ReleasePlayer removes the player from _allPlayers; walking
            // forwards would skip the entry that shifts into each freed index.
            ReleasePlayer(_allPlayers[count], false);
        }

        // select 18 from existing club roster, sotre their average rating plus a buffer for demo club ratings

        List <Player> randomPlayers = new List<Player>();
        // The candidate pool is players whose ClubID marks them as free agents and whose Overall
        // is within min and max inclusive. Each role below draws from its own filtered copy of
        // this pool.
        List<Player> filteredPlayers = DataManager.Instance.Players.FindAll(p => p.ClubID == (int)Utils.SpecialClubIDs.FreeAgent && p.Overall >= min && p.Overall <= max);
        int randIndex = 0;
        float compare = 0;

        // add GKs

        List<Player> filteredPlayersSub = filteredPlayers.FindAll(p => p.GetRole() == PlayerRole.GoalKeeper);

        // UnityEngine.Random.Range with int arguments excludes the upper bound, so this picks 1 or
        // 2 keepers. The later ranges give 6–7 defenders, 7–8 midfielders and 4–5 forwards, 18 to
        // 22 players in total when the pool is deep enough. Each count is cut down to the number
        // of candidates available.
        int randSelect = UnityEngine.Random.Range(1, 3);
        if (randSelect > filteredPlayersSub.Count)
        {
            randSelect = filteredPlayersSub.Count;
        }

        for (int count = 0; count < randSelect; count++)
        {
            // Drawing an index and then calling RemoveAt samples without replacement, so no player
            // is picked twice. compare sums the picks' Overall for the average below.
            randIndex = UnityEngine.Random.Range(0, filteredPlayersSub.Count);
            randomPlayers.Add(filteredPlayersSub[randIndex]);
            compare += filteredPlayersSub[randIndex].Overall;
            filteredPlayersSub.RemoveAt(randIndex);
        }

        filteredPlayersSub = filteredPlayers.FindAll(p => p.GetRole() == PlayerRole.Defender);
        randIndex = 0;
        randSelect = UnityEngine.Random.Range(6, 8);
        if (randSelect > filteredPlayersSub.Count)
        {
            randSelect = filteredPlayersSub.Count;
        }
        for (int count = 0; count < randSelect; count++)
        {
            randIndex = UnityEngine.Random.Range(0, filteredPlayersSub.Count);
            randomPlayers.Add(filteredPlayersSub[randIndex]);
            compare += filteredPlayersSub[randIndex].Overall;
            filteredPlayersSub.RemoveAt(randIndex);
        }

        filteredPlayersSub = filteredPlayers.FindAll(p => p.GetRole() == PlayerRole.Midfielder);
        randIndex = 0;
        randSelect = UnityEngine.Random.Range(7, 9);
        if (randSelect > filteredPlayersSub.Count)
        {
            randSelect = filteredPlayersSub.Count;
        }
        for (int count = 0; count < randSelect; count++)
        {
            randIndex = UnityEngine.Random.Range(0, filteredPlayersSub.Count);
            randomPlayers.Add(filteredPlayersSub[randIndex]);
            compare += filteredPlayersSub[randIndex].Overall;
            filteredPlayersSub.RemoveAt(randIndex);
        }

        filteredPlayersSub = filteredPlayers.FindAll(p => p.GetRole() == PlayerRole.Forward);
        randIndex = 0;
        randSelect = UnityEngine.Random.Range(4, 6);
        if (randSelect > filteredPlayersSub.Count)
        {
            randSelect = filteredPlayersSub.Count;
        }
        for (int count = 0; count < randSelect; count++)
        {
            randIndex = UnityEngine.Random.Range(0, filteredPlayersSub.Count);
            randomPlayers.Add(filteredPlayersSub[randIndex]);
            compare += filteredPlayersSub[randIndex].Overall;
            filteredPlayersSub.RemoveAt(randIndex);
        }

        // compare becomes the selection's average Overall plus 3, the threshold between premium
        // and ordinary wages. Example: an average of 67 gives compare = 70.
        compare /= randomPlayers.Count;
        compare += 3;

        for (int count = 0; count < randomPlayers.Count; count++)
        {
            if (randomPlayers[count].Overall > compare)
            {
                // Players above the threshold get: average wage × 1.24–1.28 × (1 + gap ×
                // 0.10–0.11), with the last factor clamped to 0.1–3. Example: with an average wage
                // of 10,000, compare 70 and Overall 75, the factor is about 1.5 and the wage about
                // 10,000 × 1.26 × 1.5 = 18,900. Fee 0 and term -1 let Hire choose the contract
                // length from the player's age.
                Hire(randomPlayers[count], (int)(_parentClub._financeController.GetAverageWage() * UnityEngine.Random.Range(1.24f, 1.28f) * UnityEngine.Mathf.Clamp(1 + ((randomPlayers[count].Overall - compare) * UnityEngine.Random.Range(0.1f, 0.11f)), 0.1f, 3f)), 0, -1);
            }
            else
            {
                // All other players get: average wage × 0.98–1.02 × (1 + gap × 0.045–0.05),
                // clamped to 0.1–1.9, so a negative gap lowers the wage. Example: Overall 60
                // against compare 70 gives 1 − 10 × 0.045 = 0.55, about 5,500 on a 10,000 average.
                Hire(randomPlayers[count], (int)(_parentClub._financeController.GetAverageWage() * UnityEngine.Random.Range(0.98f, 1.02f) * UnityEngine.Mathf.Clamp(1 + ((randomPlayers[count].Overall - compare) * UnityEngine.Random.Range(0.045f, 0.05f)), 0.1f, 1.9f)), 0, -1);
            }
        }
    }
    /// <summary>
    /// Builds a new list on each call using IsInjured. AutoSelectSquad instead filters on
    /// _injuryIndex directly.
    /// </summary>
    public List<Player> GetInjuredPlayers ()
    {
        return _allPlayers.FindAll(p => p.IsInjured());
    }
    /// <summary>
    /// Compares references against the last stored lineup. Returns false before StoreMatchLineup
    /// has ever run.
    /// </summary>
    public bool WasPlayerInLastStartingEleven (Player player)
    {
        for (int count = 0; count < _lastStartingEleven.Count; count++)
        {
            if (player == _lastStartingEleven[count])
            {
                return true;
            }
        }
        return false;
    }
    public bool WasPlayerOnLastSubsBench(Player player)
    {
        for (int count = 0; count < _lastStartingSubs.Count; count++)
        {
            if (player == _lastStartingSubs[count])
            {
                return true;
            }
        }
        return false;
    }

    // General Methods
    public void Initialise (Club parentClub)
    {
        // Many other methods read the parent club, so this must be the first call. Players are
        // taken from the global player table by ClubID, then linked back to this club and given a
        // contract.
        _parentClub = parentClub;
        _allPlayers = DataManager.Instance.Players.FindAll(p => p.ClubID == _parentClub.ClubID);
        for (int count = 0; count < _allPlayers.Count; count++)
        {
            _allPlayers[count].SetClub(_parentClub);
            _allPlayers[count].InitialiseContract();
        }
    }
    /// <summary>
    /// After a reload, rebuilds the lending side of each loan. Each borrowed player at this club is
    /// handed to the club whose id matches his LastClubID; that club's ReregisterLoan puts him back
    /// on its _loanedOut list and restores its wage share. If no club matches, the player's loan
    /// flag is cleared. ReregisterLoan is private, but C# allows calling it on another instance of
    /// the same class.
    /// </summary>
    public void ReregisterLoans ()
    {
        // sort out loans in the system when games reloads any

        Club nextClub = null;
        for (int i = 0; i < _allPlayers.Count; i++)
        {
            if (_allPlayers[i].IsOnLoan())
            {
                nextClub = DataManager.Instance.Clubs.FirstOrDefault(p => p.ClubID == _allPlayers[i].LastClubID);
                if (nextClub != null)
                {
                    nextClub._squadController.ReregisterLoan(_allPlayers[i]);
                }
                else
                {
                    _allPlayers[i].RemoveFromLoan();
                }
            }
        }
    }
    /// <summary>
    /// Resets any wage above ten times the integer mean to that mean. The mean includes the outlier
    /// itself. Example: nineteen wages of 5,000 and one of 200,000 average 14,750; since 200,000
    /// &gt; 147,500, that wage becomes 14,750. Expects a non-empty squad, since integer division by
    /// zero throws.
    /// </summary>
    public void VerifyWages ()
    {
        int wageSum = 0;
        for (int count = 0; count < _allPlayers.Count; count++)
        {
            wageSum += _allPlayers[count].Wage;
        }
        wageSum /= _allPlayers.Count;
        for (int count = 0; count < _allPlayers.Count; count++)
        {
            if (_allPlayers[count].Wage > wageSum * 10)
            {
                Debug.Log(_allPlayers[count].PlayerName + " has bogus wage!!!");
                _allPlayers[count].Wage = wageSum;
            }
        }
    }
    public int GetPlayerCount()
    {
        return _allPlayers.Count;
    }
    /// <summary>
    /// Counts players who are neither injured nor suspended. CheckForLoanPlayerRecalls compares
    /// this count on the lending club against 19.
    /// </summary>
    public int GetAvailablePlayerCount ()
    {
        int available = 0;
        for (int count = 0; count < _allPlayers.Count; count++)
        {
            if (!_allPlayers[count].IsInjured() && !_allPlayers[count].IsSuspended())
            {
                available++;
            }
        }
        return available;
    }
    /// <summary>
    /// The first request wins. Further calls are ignored while one is pending, until
    /// ClearActiveSearch runs.
    /// </summary>
    public void SetActiveSearch(PlayerSearchRequest request)
    {
        if (_activeSearch == null)
        {
            _activeSearch = request;
        }
    }
    /// <summary>
    /// Mean age, truncated. counted ends equal to the squad size. Example: ages 20, 25 and 31 give
    /// 25.33, returned as 25.
    /// </summary>
    public int GetSquadAvarageAge ()
    {
        float cumAge = 0;
        float counted = 0;
        for (int count = 0; count < _allPlayers.Count; count++)
        {
            cumAge += _allPlayers[count].GetAge();
            counted++;
        }
        return (int)(cumAge / counted);
    }
    /// <summary>
    /// Average Overall of the best 15 players, or of all players when there are fewer, truncated.
    /// Example: with 20 players the five weakest are ignored, and a top fifteen summing to 1,080
    /// gives 72. Borrowed players count; lent-out players do not, since only _allPlayers is read.
    /// </summary>
    public int GetClubRating ()
    {
        float accum = 0;
        List<Player> ratedPlayers = _allPlayers.OrderByDescending(p => p.Overall).ToList();
        int numberOfMen = 15;
        if (ratedPlayers.Count < numberOfMen)
        {
            numberOfMen = ratedPlayers.Count;
        }
        for (int count = 0; count < numberOfMen; count++)
        {
            accum += ratedPlayers[count].Overall; 
        }
        accum /= numberOfMen;
        return (int)accum;
    }
    /// <summary>
    /// Builds a selection on first use. It then averages the match squad's defensive, midfield and
    /// attacking ratings and scales the result by the staff modifier, rounding to the nearest
    /// integer. Example: 70, 75 and 80 average 75; a modifier of 1.05 gives 78.75, returned as 79.
    /// </summary>
    public int GetActiveSquadRating ()
    {
        if (!_matchSquad._initialised)
        {
            AutoSelectSquad();
        }
        float rating = 0;
        rating += _matchSquad.GetDefensiveRating(true, true);
        rating += _matchSquad.GetMidRating(true, true);
        rating += _matchSquad.GetOffenseRating(true, true);
        return Mathf.RoundToInt((rating / 3) * _matchSquad.GetStaffMod());
    }
    /// <summary>
    /// Default selection: method 3, with formation, playstyle, tactic and mentality reset to the
    /// manager's preferences.
    /// </summary>
    public void AutoSelectSquad()
    {
        AutoSelectSquad(3, true);
    }

    /// <summary>
    /// Mail goes out only for the user's own club and only when that club has a manager. Null
    /// players are ignored.
    /// </summary>
    private void SendYouthPlayerPromotedMail (Player youthPlayer)
    {
        if (youthPlayer != null && _parentClub == GameManager.Instance.GetMyClub())
        {
            Staff manager = _parentClub.GetStaffMember(StaffType.Manager);
            if (manager != null)
            {
                MailManager.AddMail(Mail.MailType.YouthPlayerPromoted, manager.Name, 7, 0, -1, youthPlayer);
            }
        }
    }
    /// <summary>
    /// Fills _matchSquad in four stages. It tops the available pool up to 18 with youth players,
    /// picks the goalkeeper, fills outfield slots 1 to 10 from the formation with a swap check,
    /// then picks up to seven reserves by role. It also sets the staff references, optionally
    /// resets tactics from the manager, keeps the leftovers in _backupPlayers and marks the squad
    /// initialised. Here "available" means _injuryIndex &lt; 0 and not suspended.
    /// </summary>
    public void AutoSelectSquad(int method, bool resetPrefs)
    {
        List<Player> availablePlayers = _allPlayers.FindAll(p => p._injuryIndex < 0 && !p.IsSuspended());
        List<Player> currentSquad = new List<Player>(); // players already allocate to starting 11 or subs
        // check for below 18 players

        if (availablePlayers.Count < 18)
        {
            // Example: 15 available players give 3 promotions. For the user's club, non-null
            // youth-squad players are hired first (fee 0, term 1) until promotions run out; any
            // shortfall is covered by players generated in PromoteYouthPlayer.
            int promotions = 18 - availablePlayers.Count;

            // first add any youth squad players, then any public youth players

            if (_parentClub == GameManager.Instance.GetMyClub())
            {
                for (int count = 0; count < YouthManager._youthPlayers.Length; count++)
                {
                    if (promotions > 0 && YouthManager._youthPlayers[count] != null)
                    {
                        Hire(YouthManager._youthPlayers[count], YouthManager._youthPlayers[count].GetWageEstimateForClub(GameManager.Instance.GetMyClub()), 0, 1);
                        promotions--;
                        SendYouthPlayerPromotedMail(YouthManager._youthPlayers[count]);
                    }
                }
            }

            // add random youth players if still need promotions

            while (promotions > 0)
            {
                // PromoteYouthPlayer returns the generated player already hired, with a random
                // role.
                Player youthPlayer = PromoteYouthPlayer(PlayerRole.None);
                promotions--;
                if (youthPlayer != null && _parentClub == GameManager.Instance.GetMyClub())
                {
                    SendYouthPlayerPromotedMail(youthPlayer);
                }
            }
            // Rebuilt from _allPlayers so the players just hired enter the pool.
            availablePlayers = _allPlayers.FindAll(p => p._injuryIndex < 0 && !p.IsSuspended());
        }
        for (int count = 0; count < availablePlayers.Count; count++)
        {
            // Every candidate is linked to this match squad and refreshed before any selection
            // rating is read below.
            availablePlayers[count]._squadRef = _matchSquad;
            availablePlayers[count].UpdateMatchModifiers();
        }
        // _injuries starts from the injured count. It is set to 6 when fewer than 18 players are
        // uninjured, then raised to at least 4. Example: 25 players with 2 injured gives 4; 20
        // players with 5 injured leaves 15 fit, so it gives 6.
        _matchSquad._injuries = _allPlayers.FindAll(p => p.IsInjured()).Count;

        // don't allow entire squad to become injured

        if (_allPlayers.Count - _matchSquad._injuries < 18)
        {
            _matchSquad._injuries = 6;
        }
        if (_matchSquad._injuries < 4)
        {
            _matchSquad._injuries = 4;
        }

        // locate goalkeeper

        List<Player> availablePerPosition = availablePlayers.FindAll(p => p.Position == PlayingPosition.GK);

        // With no goalkeeper available, a generated keeper is hired and becomes the only
        // candidate.
        if (availablePerPosition.Count == 0)
        {
            Player youthPlayer = PromoteYouthPlayer(PlayerRole.GoalKeeper);
            availablePerPosition = new List<Player> { youthPlayer };

            if (youthPlayer != null && _parentClub == GameManager.Instance.GetMyClub())
            {
                SendYouthPlayerPromotedMail(youthPlayer);
            }
        }

        // Picks the best keeper by goalkeeping rating; using First with an equality test keeps the
        // earliest in list order on ties. Slot 0 takes its origin from the 3-4-3 layout whatever
        // formation is set below.
        float maxSelected = availablePerPosition.Max(p => p.GetGoalkeeping(true).ToBigInt());
        Player selectedPlayer = availablePerPosition.First(p => p.GetGoalkeeping(true).ToBigInt() == maxSelected);
        selectedPlayer._squadRef = _matchSquad;
        selectedPlayer.SetActivePosition(0, FormationManager.GetPositionOrigin(FormationID._343, 0));
        _matchSquad._activePlayers[0] = selectedPlayer;
        // The keeper leaves the pool so no outfield slot can pick him. Outfield picks stay in the
        // pool until after the loop, which is why the loop checks currentSquad.
        availablePlayers.Remove(selectedPlayer);
        currentSquad.Add(selectedPlayer);

        // place players

        _matchSquad._reserves.Clear();
        // The manager must exist when resetPrefs is true, because his preferred formation, and
        // later his playstyle, tactic and mentality, are read from him.
        _matchSquad._manager = _parentClub._staffController.GetStaffMember(StaffType.Manager);
        _matchSquad._assManager = _parentClub._staffController.GetStaffMember(StaffType.AssistantManager);
        _matchSquad._coach = _parentClub._staffController.GetStaffMember(StaffType.Coach);
        if (resetPrefs)
        {
            _matchSquad._formation = _matchSquad._manager.PreferredFormation;
        }
        // Each outfield slot takes the best available player for its position, even one who
        // already holds an earlier slot.
        for (sbyte count = 1; count < 11; count++)
        {
            PitchCoord pos = FormationManager.GetPositionOrigin(_matchSquad._formation, count);
            maxSelected = availablePlayers.Max(p => p.GetSelectionRating(pos));
            selectedPlayer = availablePlayers.FirstOrDefault(p => p.GetSelectionRating(pos) == maxSelected);
            if (selectedPlayer == null)
            {
                Debug.Log("No valid player");
            }
            // check if player has been assigned a position already since the last active position was determined

            if (currentSquad.Contains(selectedPlayer))
            {
                // see if placing either in the other "activeIndex" position would be more beneficial

                PitchCoord originalPos = selectedPlayer.GetLastActivePosition();
                // When the best pick already holds an earlier slot, two options are scored using
                // the best unplaced players: keep him there and give this slot to newMax, or move
                // him here and refill his old slot with origMax. Example: he rates 80 in his old
                // slot and 85 here, newMax is 70 and origMax is 78. Since 70 + 80 = 150 is not
                // above 78 + 85 = 163, he moves and the 78-rated player takes the old slot.
                float origMax = availablePlayers.Where(p => !currentSquad.Contains(p)).Max(p => p.GetSelectionRating(originalPos));
                float newMax = availablePlayers.Where(p => !currentSquad.Contains(p)).Max(p => p.GetSelectionRating(pos));

                if (newMax + selectedPlayer.GetSelectionRating(originalPos) > origMax + maxSelected)
                {
                    // Keeping him in place: selectedPlayer now names the best unplaced player for
                    // this position, so the assignment after this block puts that player here.
                    selectedPlayer = availablePlayers.First(p => !currentSquad.Contains(p) && p.GetSelectionRating(pos) == newMax);
                }
                else
                {
                    // Moving him: the best unplaced player for the old slot takes the old index
                    // and position. The moved player is then placed in this slot after the block.
                    Player origPlayer = availablePlayers.First(p => p.GetSelectionRating(originalPos) == origMax && !currentSquad.Contains(p));
                    _matchSquad._activePlayers[selectedPlayer.GetLastActiveIndex()] = origPlayer;
                    currentSquad.Add(origPlayer);
                    origPlayer._squadRef = _matchSquad;
                    origPlayer.SetActivePosition(selectedPlayer.GetLastActiveIndex(), originalPos);
                }
            }
            _matchSquad._activePlayers[count] = selectedPlayer;
            if (!currentSquad.Contains(selectedPlayer))
            {
                currentSquad.Add(selectedPlayer);
            }
            selectedPlayer._squadRef = _matchSquad;
            selectedPlayer.SetActivePosition(count, pos);
        }
        // Removes every starter from the pool so reserves come only from players outside the
        // eleven.
        for (int count = 0; count < currentSquad.Count; count++)
        {
            if (currentSquad[count] == null)
            {
                Debug.LogError("Null Player");
            }
            if (availablePlayers.Contains(currentSquad[count]))
            {
                availablePlayers.Remove(currentSquad[count]);
            }
        }
        // reserves
        if (availablePlayers.Count > 0)
        {
            // First reserve: the best goalkeeping rating among everyone left, whatever their
            // position.
            maxSelected = availablePlayers.Max(p => p.GetGoalkeeping(true).ToBigInt());
            selectedPlayer = availablePlayers.First(p => p.GetGoalkeeping(true).ToBigInt() == maxSelected);
            _matchSquad._reserves.Add(selectedPlayer);
            currentSquad.Add(selectedPlayer);
            availablePlayers.Remove(selectedPlayer);
            selectedPlayer._squadRef = _matchSquad;
        }
        // Next come two defenders by defensive rating, two midfielders by possession rating and
        // one forward by attacking plus finishing. A role with no candidates simply skips its
        // pick.
        availablePerPosition = availablePlayers.FindAll(p => p.GetRole() == PlayerRole.Defender);
        if (availablePerPosition.Count > 0)
        {
            maxSelected = availablePerPosition.Max(p => p.GetDefense(true).ToBigInt());
            selectedPlayer = availablePerPosition.First(p => p.GetDefense(true).ToBigInt() == maxSelected);
            _matchSquad._reserves.Add(selectedPlayer);
            currentSquad.Add(selectedPlayer);
            availablePlayers.Remove(selectedPlayer);
            selectedPlayer._squadRef = _matchSquad;
        }
        availablePerPosition = availablePlayers.FindAll(p => p.GetRole() == PlayerRole.Defender);
        if (availablePerPosition.Count > 0)
        {
            maxSelected = availablePerPosition.Max(p => p.GetDefense(true).ToBigInt());
            selectedPlayer = availablePerPosition.First(p => p.GetDefense(true).ToBigInt() == maxSelected);
            _matchSquad._reserves.Add(selectedPlayer);
            currentSquad.Add(selectedPlayer);
            availablePlayers.Remove(selectedPlayer);
            selectedPlayer._squadRef = _matchSquad;
        }
        availablePerPosition = availablePlayers.FindAll(p => p.GetRole() == PlayerRole.Midfielder);
        if (availablePerPosition.Count > 0)
        {
            maxSelected = availablePerPosition.Max(p => p.GetPossession(true).ToBigInt());
            selectedPlayer = availablePerPosition.First(p => p.GetPossession(true).ToBigInt() == maxSelected);
            _matchSquad._reserves.Add(selectedPlayer);
            currentSquad.Add(selectedPlayer);
            availablePlayers.Remove(selectedPlayer);
            selectedPlayer._squadRef = _matchSquad;
        }

        availablePerPosition = availablePlayers.FindAll(p => p.GetRole() == PlayerRole.Midfielder);
        if (availablePerPosition.Count > 0)
        {
            maxSelected = availablePerPosition.Max(p => p.GetPossession(true).ToBigInt());
            selectedPlayer = availablePerPosition.First(p => p.GetPossession(true).ToBigInt() == maxSelected);
            _matchSquad._reserves.Add(selectedPlayer);
            currentSquad.Add(selectedPlayer);
            availablePlayers.Remove(selectedPlayer);
            selectedPlayer._squadRef = _matchSquad;
        }
        availablePerPosition = availablePlayers.FindAll(p => p.GetRole() == PlayerRole.Forward);
        if (availablePerPosition.Count > 0)
        {
            maxSelected = availablePerPosition.Max(p => (p.GetAttacking(true) + p.GetFinishing(true)).ToBigInt());
            selectedPlayer = availablePerPosition.First(p => (p.GetAttacking(true) + p.GetFinishing(true)).ToBigInt() == maxSelected);
            _matchSquad._reserves.Add(selectedPlayer);
            currentSquad.Add(selectedPlayer);
            availablePlayers.Remove(selectedPlayer);
            selectedPlayer._squadRef = _matchSquad;
        }
        // add best 7 remaining
        for (int count = _matchSquad._reserves.Count; count < 7; count++)
        {
            // Remaining bench places, up to seven in total, go to the highest Overall left. The
            // loop stops early when the pool runs out.
            if (availablePlayers.Count > 0)
            {
                maxSelected = availablePlayers.Max(p => p.Overall.ToBigInt());
                selectedPlayer = availablePlayers.First(p => p.Overall.ToBigInt() == maxSelected);
                _matchSquad._reserves.Add(selectedPlayer);
                currentSquad.Add(selectedPlayer);
                availablePlayers.Remove(selectedPlayer);
                selectedPlayer._squadRef = _matchSquad;
            }
            else
            {
                break;
            }
        }

        // reset prefs if required

        if (resetPrefs)
        {
            // Manager playstyle values 1 to 4 map to these styles. Any other value leaves the
            // previous play style in place.
            switch (_matchSquad._manager.PreferredPlaystyle)
            {
                case 1:
                    _matchSquad._playStyle = PlayStyle.Possession;
                    break;
                case 2:
                    _matchSquad._playStyle = PlayStyle.Direct;
                    break;
                case 3:
                    _matchSquad._playStyle = PlayStyle.LongBall;
                    break;
                case 4:
                    _matchSquad._playStyle = PlayStyle.Counter;
                    break;
            }
            // assuming the same valeus for defenstive tactics and mentality
            _matchSquad._defenseTactic = (DefensiveTactic)_matchSquad._manager.Tactic;
            _matchSquad._mentality = (Mentality)_matchSquad._manager.Mentality;
        }
        // Players not picked become the emergency pool.
        _backupPlayers = availablePlayers;

        // Selection still completes with fewer than three reserves; the squad is marked
        // initialised either way.
        if (_matchSquad._reserves.Count < 3)
        {
            Debug.LogError("Lack of subs");
        }
        _matchSquad._initialised = true;
    }
    /// <summary>
    /// Takes a player record from DataManager.GetEmptyPlayer, generates him at a rating near the
    /// club's, hires him for fee 0 with an age-based term, and returns him.
    /// </summary>
    public Player PromoteYouthPlayer (PlayerRole role)
    {
        Player newPlayer = DataManager.Instance.GetEmptyPlayer();
        if (role == PlayerRole.None)
        {
            // Random role when none is given: 0–8 goalkeeper (9%), 9–43 defender (35%), 44–78
            // midfielder (35%), 79–99 forward (21%).
            int rand = UnityEngine.Random.Range(0, 100);
            if (rand < 9)
            {
                role = PlayerRole.GoalKeeper;
            }
            else if (rand < 44)
            {
                role = PlayerRole.Defender;
            }
            else if (rand < 79)
            {
                role = PlayerRole.Midfielder;
            }
            else
            {
                role = PlayerRole.Forward;
            }
        }
        // The target rating is the club rating plus −5 to +7, because the integer Range excludes
        // 8. It is read before the hire, so the newcomer does not affect it. Example: a club
        // rating of 70 gives 65 to 77.
        newPlayer.GenerateAsNewPlayer(GetClubRating() + UnityEngine.Random.Range(-5, 8), role, false);
        Hire(newPlayer, newPlayer.GetWageEstimateForClub(_parentClub), 0, -1);
        return newPlayer;
    }
    /// <summary>
    /// The loan cap of 3 counts players at this club flagged as on loan. LoanOutPlayer removes
    /// lent-out players from _allPlayers, so these are borrowed players. Example: one borrowed
    /// player leaves 2.
    /// </summary>
    public int GetAvailableLoanCount ()
    {
        return 3 - _allPlayers.Count(p => p.IsOnLoan());
    }
    public bool CanLoan ()
    {
        if (GetAvailableLoanCount() > 0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Runs on the borrowing club. Each borrowed player whose owning club (found by LastClubID) has
    /// fewer than 19 available players is recalled early by that owner. The players are gathered
    /// into a separate list first because RetrieveLoan removes them from this club's _allPlayers
    /// through ReturnLoanee.
    /// </summary>
    public void CheckForLoanPlayerRecalls()
    {
        List<Player> PlayersOnLoan = new List<Player>(); ;
        for (int i = 0; i < _allPlayers.Count; i++)
        {
            if (_allPlayers[i].IsOnLoan() )
            {
                PlayersOnLoan.Add(_allPlayers[i]);
            }
        }
        
        if (PlayersOnLoan != null && PlayersOnLoan.Count > 0)
        {
            int idx = 0;
            while (idx < PlayersOnLoan.Count)
            {
                Club recallclub = DataManager.Instance.Clubs.Find(c => c.ClubID == PlayersOnLoan[idx].LastClubID);                
                if (recallclub != null && recallclub._squadController.GetAvailablePlayerCount() < 19)
                {
                    recallclub._squadController.RetrieveLoan(PlayersOnLoan[idx],true);
                }
                idx++;
            }
        }
    }
    /// <summary>
    /// Applies only to the user's club, and only while some of its players are out on loan. If
    /// fewer than 18 are fit and eligible and the club has an unplayed fixture tomorrow, the
    /// highest-rated loaned-out players are recalled one at a time until the shortfall is covered
    /// or none remain.
    /// </summary>
    public void CheckMySquadSizeAndRecallLoanPlayersIfLess18()
    {
        if (_parentClub != GameManager.Instance.GetMyClub() || _loanedOut.Count == 0)
        {
            return;
        }
        
        var availablePlayers = _allPlayers.FindAll(p => p._injuryIndex < 0 && !p.IsSuspended());
        if (availablePlayers.Count < 18)
        {
            bool hasMatch = false;
            // Only tomorrow's fixture list is checked. Fixtures missing either team are ignored.
            var checkDate = DateManager.GetDate();
            checkDate = checkDate.AddDays(1);
            List<Fixture> checkFixtures = FixtureManager.GetFixturesForDate(checkDate);
			if (checkFixtures.Count > 0)
			{
                for (int cf = 0; cf < checkFixtures.Count; cf++)
                {
                    if (!checkFixtures[cf]._played && checkFixtures[cf]._homeTeam != null && checkFixtures[cf]._awayTeam != null)
                    {
                        if (checkFixtures[cf]._homeTeam == _parentClub || checkFixtures[cf]._awayTeam == _parentClub)
                        {
                            hasMatch = true;
                        }
					}
				}
			}
            if (hasMatch)
            {
                // Example: 16 eligible players and loanees rated 70, 75 and 72 give needed = 2, so
                // the 75 is recalled first, then the 72.
                int needed = 18 - availablePlayers.Count;
                
                while (_loanedOut.Count > 0 && needed > 0)
                {
                    int bestLoaned = -1;
                    int bestCandidate = -1;
                    // The strict greater-than keeps the earliest of equally rated loanees.
                    // bestCandidate starts at -1 so any non-negative rating is accepted.
                    for (int count = 0; count < _loanedOut.Count; count++)
                    {                        
                        if (_loanedOut[count].GetRoundedOverallRating() > bestCandidate)
                        {
                            bestLoaned = count;
                            bestCandidate = _loanedOut[count].GetRoundedOverallRating();
                        }
                    }
                    if (bestLoaned == -1 || _loanedOut[bestLoaned] == null)
                    {
                        return;
                    }
                    Staff manager = _parentClub.GetStaffMember(StaffType.Manager);
                    if (manager != null)
                    {
                        // Shown before RetrieveLoan, while GetClub still returns the borrowing
                        // club whose id is passed in.
                        PanelManager.Instance.ShowTickerTapeMessage(manager, TickerTapeEntry.TickerTapePanelType.RetrieveLoan, null, I2.Loc.ScriptLocalization.ButtonOkay, 0, _loanedOut[bestLoaned].PlayerID, _loanedOut[bestLoaned].GetClub().ClubID);
                    }
                    // RetrieveLoan removes the player from _loanedOut, so the list shrinks on
                    // every pass and the loop ends.
                    RetrieveLoan(_loanedOut[bestLoaned],true);
                    needed--;                    
                }
            }
        }
    }
    public MatchSquad GetMatchDaySquad ()
    {
        return _matchSquad;
    }
    /// <summary>
    /// Returns the live roster list itself, so changes made by callers show up here.
    /// </summary>
    public List <Player> GetPlayers ()
    {
        return _allPlayers;
    }
    public List<Player> GetLoanedPlayers()
    {
        return _loanedOut;
    }
    public List<Player> GetBackupPlayers ()
    {
        return _backupPlayers;
    }
    /// <summary>
    /// Healthier finances mean a smaller target squad. Example: a FinancialHealth of 8 gives 24
    /// players.
    /// </summary>
    public int GetTargetSquadSize()
    {
        return 32 - _parentClub._financeController.FinancialHealth;
    }
    public void ResetTransferStates ()
    {
        for (int count = 0; count < _allPlayers.Count; count++)
        {
            _allPlayers[count].ResetPlayerTransferState();
        }
    }
    /// <summary>
    /// Works in three steps for one club. First it ranks the squad against the manager's preferred
    /// formation, filling 11 first-string and 11 reserve slots and counting the positions it could
    /// not fill. Then it transfer-lists surplus and prospect players to bring the squad towards its
    /// target size and wage budget, and unlists the rest. Finally, unless a search is already open,
    /// it posts one PlayerSearchRequest: for unfilled positions when any exist, otherwise to
    /// upgrade the weakest first-string or reserve slot.
    /// </summary>
    public void TransferWindowUpdate ()
    {

        //--------------------------------
        // step 1: organise squad status' |
        //--------------------------------

        int targetSquadSize = GetTargetSquadSize();        
        List<Player> keptPlayers = new List<Player>(); // first string and reserve players
        List<Player> fullSquadList = _allPlayers.ToList();
        Staff manager = _parentClub._staffController.GetStaffMember(StaffType.Manager);
        List<PlayingPosition> firstStringReqs = new List<PlayingPosition>();
        // fsFulfilled keeps the full 11-slot role list unchanged, so step three can turn a slot
        // index back into a position after fsReqs has shrunk.
        List<PlayingPosition> fsFulfilled = new List<PlayingPosition>();
        List<PlayingPosition> fsReqs = new List<PlayingPosition>();
        List<PlayingPosition> resReqs = new List<PlayingPosition>();
        // firstStringCount holds, per role, twice the number of formation slots with that role
        // (one first-string and one reserve place each). firstStringFails counts unfilled slots of
        // both kinds. Their ratio is the desperation score used in step three.
        Dictionary<PlayingPosition, int> firstStringCount = new Dictionary<PlayingPosition, int>();
        Dictionary<PlayingPosition, int> firstStringFails = new Dictionary<PlayingPosition, int>();
        // Both arrays are indexed by formation slot, matching fsReqs and resReqs before any
        // entries are removed.
        Player[] firstStringPlayers = new Player[11];
        Player[] resPlayers = new Player[11];
        List<Player> prospectPlayers = new List<Player>();
        List<Player> surplusPlayers = new List<Player>();
        List<Player> squadStatusList = new List<Player>(); // shared list for creating first string, reserves and prospect squads

        // The user's club gets ticker messages and can keep listed first-team players. Computer
        // clubs have those players unlisted below.
        bool myClub = GameManager.Instance.GetMyClub() == _parentClub;

        try
        {
            // create lsit of first string position requirements
            for (int p = 0; p < 11; p++)
            {
                // The manager must exist; his preferred formation sets the role of every slot.
                PlayingPosition pos = FormationManager.GetRoleForPos(manager.PreferredFormation, p);
                firstStringReqs.Add(pos);
                firstStringReqs.Add(pos); // 2x for res
                fsFulfilled.Add(pos);
                fsReqs.Add(pos);
                resReqs.Add(pos);
                if (firstStringCount.ContainsKey(pos))
                {
                    firstStringCount[pos] += 2;
                }
                else
                {
                    firstStringCount.Add(pos, 2);
                }
            }

            // try to add first string players
            for (int count = 0; count < fsReqs.Count; count++)
            {
                // First pass: each slot takes the highest-Overall player whose natural position
                // matches exactly. That player leaves the pool, so one player fills at most one
                // slot. Slots with no exact match stay null.
                squadStatusList.Clear();
                squadStatusList = fullSquadList.FindAll(p => p.Position == fsReqs[count]); // exact match
                if (squadStatusList == null || squadStatusList.Count == 0) continue;
                // find highest raters
                float maxRating = squadStatusList.Max(p => p.Overall.ToBigInt());
                Player highRater = squadStatusList.Find(p => p.Overall.ToBigInt() == maxRating);
                firstStringPlayers[count] = highRater;
                fullSquadList.Remove(highRater);
            }
            // The second pass walks backwards so that RemoveAt on a filled requirement never
            // shifts indices still to be visited, which keeps fsReqs[count] aligned with
            // firstStringPlayers[count]. Any remaining player with positional effectiveness above
            // 0.93 may challenge for the slot or fill it.
            for (int count = fsReqs.Count - 1; count >= 0; count--)
            {
                squadStatusList = fullSquadList.FindAll(p => p.GetPositionalEffectiveness(fsReqs[count]) > 0.93f);
                if (squadStatusList == null || squadStatusList.Count == 0)
                {
  
                    // With no challenger, an exact-match holder is confirmed. An empty slot stays
                    // in fsReqs and counts as a fail for its role.
                    if (firstStringPlayers[count] != null) // have previous, leave as is
                    {
                        firstStringPlayers[count].SetSquadStatus(SquadStatus.FirstString);
                        fsReqs.RemoveAt(count);
                    }
                    else if (firstStringFails.ContainsKey(fsReqs[count]))
                    {
                        firstStringFails[fsReqs[count]]++;
                    }
                    else
                    {
                        firstStringFails.Add(fsReqs[count], 1);
                    }
                }
                else
                {
                    // find highest raters
                    float maxRating = squadStatusList.Max(p => p.Overall);
                    Player highRater = squadStatusList.Find(p => p.Overall == maxRating);

                    if (firstStringPlayers[count] != null) // have previous, compare
                    {
                        // A challenger replaces the holder only if his rating at this position
                        // beats the holder's Overall by more than 2. Example: against a holder on
                        // 70, a challenger rated 73 there takes the slot and the holder returns to
                        // the pool; one rated 72 would not.
                        if (highRater.GetRatingForPosition(fsReqs[count]) > firstStringPlayers[count].Overall + 2)
                        {
                            // return previous to full squad
                            fullSquadList.Add(firstStringPlayers[count]);
                            firstStringPlayers[count] = highRater;
                            highRater.SetSquadStatus(SquadStatus.FirstString);
                            fullSquadList.Remove(firstStringPlayers[count]);
                        }
                        else // keep old player
                        {
                            firstStringPlayers[count].SetSquadStatus(SquadStatus.FirstString);
                        }
                    }
                    else
                    {
                        firstStringPlayers[count] = highRater;
                        highRater.SetSquadStatus(SquadStatus.FirstString);
                        fullSquadList.Remove(firstStringPlayers[count]);
                    }
                    // The slot now has a player either way, so its requirement is dropped.
                    // Whatever stays in fsReqs are slots still empty.
                    fsReqs.RemoveAt(count);
                }
            }
            keptPlayers.AddRange(firstStringPlayers.Where(p => p != null));

            // add reserve players
            
            for (int count = 0; count < resReqs.Count; count++)
            {
                // Reserves repeat the same two passes on the players the first string left behind,
                // and record their fails in the same dictionary.
                squadStatusList.Clear();
                squadStatusList = fullSquadList.FindAll(p => p.Position == resReqs[count]); // exact match
                if (squadStatusList == null || squadStatusList.Count == 0) continue;
                // find highest raters
                float maxRating = squadStatusList.Max(p => p.Overall.ToBigInt());
                Player highRater = squadStatusList.Find(p => p.Overall.ToBigInt() == maxRating);
                resPlayers[count] = highRater;
                fullSquadList.Remove(highRater);
            }
            for (int count = resReqs.Count - 1; count >= 0; count--)
            {
                squadStatusList = fullSquadList.FindAll(p => p.GetPositionalEffectiveness(resReqs[count]) > 0.93f);
                if (squadStatusList == null || squadStatusList.Count == 0)
                {
                    if (resPlayers[count] != null) // have previous, leave as is
                    {
                        resPlayers[count].SetSquadStatus(SquadStatus.Reserves);
                        resReqs.RemoveAt(count);
                    }
                    else if (firstStringFails.ContainsKey(resReqs[count]))
                    {
                        firstStringFails[resReqs[count]]++;
                    }
                    else
                    {
                        firstStringFails.Add(resReqs[count], 1);
                    }
                }
                else
                {
                    // find highest raters
                    float maxRating = squadStatusList.Max(p => p.Overall);
                    Player highRater = squadStatusList.Find(p => p.Overall == maxRating);

                    if (resPlayers[count] != null) // have previous, compare
                    {
                        if (highRater.GetRatingForPosition(resReqs[count]) > resPlayers[count].Overall + 2)
                        {
                            // return previous to full squad
                            fullSquadList.Add(resPlayers[count]);
                            resPlayers[count] = highRater;
                            highRater.SetSquadStatus(SquadStatus.Reserves);
                            fullSquadList.Remove(resPlayers[count]);
                        }
                        else // keep old player
                        {
                            resPlayers[count].SetSquadStatus(SquadStatus.Reserves);
                        }
                    }
                    else
                    {
                        resPlayers[count] = highRater;
                        highRater.SetSquadStatus(SquadStatus.Reserves);
                        fullSquadList.Remove(resPlayers[count]);
                    }
                    resReqs.RemoveAt(count);
                }
            }
            keptPlayers.AddRange(resPlayers.Where(p => p != null));


            // add rest to either prospect or surplus list depending on age
            for (int count = 0; count < fullSquadList.Count; count++)
            {
                // Everyone not placed is sorted by age: older than 21 is surplus, 21 or younger is
                // a prospect.
                if (fullSquadList[count].GetAge() > 21)
                {
                    fullSquadList[count].SetSquadStatus(SquadStatus.Surplus);
                    surplusPlayers.Add(fullSquadList[count]);
                }
                else
                {
                    fullSquadList[count].SetSquadStatus(SquadStatus.Prospects);
                    prospectPlayers.Add(fullSquadList[count]);
                }
            }
        }
        catch
        {
			// Any failure in this section is rethrown as a plain Exception naming the section; the
			// original exception is not attached.
			throw new System.Exception("Error in transfer window update section 1");
		}


        // computer clubs keep their first string and reserve players off the list
        if (!myClub)
        {
            // Computer clubs never leave first-string or reserve players on the transfer list.
            for (int i = 0; i < keptPlayers.Count; i++)
            {
                if (keptPlayers[i].IsTransferListed())
                {
                    keptPlayers[i].Unlist();
                }
            }
        }


        // sort by value

        if (surplusPlayers != null && surplusPlayers.Count > 1)
        {
            // Sorted ascending by Overall, so the loops below, which run from the end of the list,
            // reach the highest-rated surplus players first.
            surplusPlayers.Sort(delegate (Player p1, Player p2)
            {
                return p1.Overall.CompareTo(p2.Overall);
            });
        }

        if (prospectPlayers != null && prospectPlayers.Count > 1)
        {
            // Sorted descending by Potential, so the backward loops reach the lowest-potential
            // prospects first, and indices 0 and 1 hold the two best.
            prospectPlayers.Sort(delegate (Player p1, Player p2)
            {
                return p2.Potential.CompareTo(p1.Potential);
            });
        }

        //-------------------------------------------
        // step 2: listing surplus and prosct players
        //-------------------------------------------

        // fill remaining wage budget

        int squadAvgWage = _parentClub._financeController.GetAverageWage();
        int remainingWageBudget = _parentClub._financeController.GetRemainingWageBudget(true);
        // requiredWage budgets one average wage per unfilled slot. squadCount adds those unfilled
        // slots to the current squad, so planned signings count towards the size target. Example:
        // 22 players with one first-string gap and two reserve gaps give squadCount 25 and
        // requiredWage of 3 × the average wage.
        int requiredWage = (fsReqs.Count + resReqs.Count) * squadAvgWage;
        int squadCount = _allPlayers.Count + fsReqs.Count + resReqs.Count;

        try
        {
            // if squad size is under 19, don't list
            for (int i = surplusPlayers.Count - 1; i >= 0; i--)
            {
                // With fewer than 19 players, gaps included, nobody is listed here.
                // Transfer-locked and on-loan players are skipped by every listing loop.
                if (squadCount < 19) break;

                if (surplusPlayers[i].IsTransferLocked() || surplusPlayers[i].IsOnLoan()) continue;
                // list players who are surplus and more than a few quality levels below team level
                if (surplusPlayers[i].Overall < _parentClub.GetClubRating() - 3)
                {
                    // Players already listed are not listed again. Their wage is still counted as
                    // freed and they leave surplusPlayers, which also keeps them out of the
                    // unlisting pass at the end.
                    if (!surplusPlayers[i].IsTransferListed())
                    {
                        surplusPlayers[i].TransferListPlayer(surplusPlayers[i].GetMinTransferFee(true));
                        // The user is told only about players with at least a year left on their
                        // contract.
                        if (myClub && surplusPlayers[i].GetRemainingContractMonths() >= 12)
                        {
                            PanelManager.Instance.ShowTickerTapeMessage(manager, TickerTapeEntry.TickerTapePanelType.ManagerPlayerNotInPlans, I2.Loc.ScriptLocalization.ButtonOkay, I2.Loc.ScriptLocalization.PlayerProfile, 0, surplusPlayers[i].PlayerID);

                        }
                    }
                    remainingWageBudget += surplusPlayers[i].Wage;
                    surplusPlayers.RemoveAt(i);
                    squadCount--;
                }
            }
            // The squad counts as over target when squadCount is at least the target. Prospects
            // are listed from the lowest potential upwards, stopping at index 2, so the two best
            // prospects are kept at this stage.
            if (squadCount > targetSquadSize - 1)
            {
                for (int i = prospectPlayers.Count - 1; i >= 2; i--)
                {
                    if (squadCount <= targetSquadSize -1) break;

                    if (prospectPlayers[i].IsTransferLocked() || prospectPlayers[i].IsOnLoan()) continue;

                    prospectPlayers[i].TransferListPlayer(prospectPlayers[i].GetMinTransferFee(true));
                    remainingWageBudget += prospectPlayers[i].Wage;
                    prospectPlayers.RemoveAt(i);
                    squadCount--;
                }

            }
            // Still over target: the remaining surplus players are listed regardless of rating.
            if (squadCount > targetSquadSize - 1)
            {
                // if still over, list surpluss as well
                for (int i = surplusPlayers.Count - 1; i >= 0; i--)
                {
                    if (squadCount <= targetSquadSize - 1) break;
                    if (surplusPlayers[i].IsTransferLocked() || surplusPlayers[i].IsOnLoan()) continue;
                    if (!surplusPlayers[i].IsTransferListed())
                    {
                        surplusPlayers[i].TransferListPlayer(surplusPlayers[i].GetMinTransferFee(true));
                        if (myClub && surplusPlayers[i].GetRemainingContractMonths() >= 12)
                        {
                            PanelManager.Instance.ShowTickerTapeMessage(manager, TickerTapeEntry.TickerTapePanelType.ManagerPlayerNotInPlans, I2.Loc.ScriptLocalization.ButtonOkay, I2.Loc.ScriptLocalization.PlayerProfile, 0, surplusPlayers[i].PlayerID);
                        }
                    }
                    remainingWageBudget += surplusPlayers[i].Wage;
                    surplusPlayers.RemoveAt(i);
                    squadCount--;
                }
            }
            // Wage shortfall: more surplus players are listed until the freed wages cover
            // requiredWage or the squad would fall below 19.
            if (remainingWageBudget < requiredWage)
            {
                for (int i = surplusPlayers.Count - 1; i >= 0; i--)
                {
                    if (squadCount < 19 || remainingWageBudget >= requiredWage) break;
                    if (surplusPlayers[i].IsTransferLocked() || surplusPlayers[i].IsOnLoan()) continue;

                    if (!surplusPlayers[i].IsTransferListed())
                    {
                        surplusPlayers[i].TransferListPlayer(surplusPlayers[i].GetMinTransferFee(true));
                        if (myClub && surplusPlayers[i].GetRemainingContractMonths() >= 12)
                        {
                            PanelManager.Instance.ShowTickerTapeMessage(manager, TickerTapeEntry.TickerTapePanelType.ManagerPlayerNotInPlans, I2.Loc.ScriptLocalization.ButtonOkay, I2.Loc.ScriptLocalization.PlayerProfile, 0, surplusPlayers[i].PlayerID);
                        }
                    }
                    remainingWageBudget += surplusPlayers[i].Wage;
                    surplusPlayers.RemoveAt(i);
                    squadCount--;
                }
            }

            // Last resort: prospects are listed, now including the best two.
            if (squadCount > targetSquadSize - 1)
            {
                // if still over, list prospects
                for (int i = prospectPlayers.Count - 1; i >= 0; i--)
                {
                    if (squadCount <= targetSquadSize - 1) break;

                    if (prospectPlayers[i].IsTransferLocked() || prospectPlayers[i].IsOnLoan()) continue;

                    prospectPlayers[i].TransferListPlayer(prospectPlayers[i].GetMinTransferFee(true));
                    remainingWageBudget += prospectPlayers[i].Wage;
                    prospectPlayers.RemoveAt(i);
                    squadCount--;
                }
            }

            // unlist the kept players

            for (int count = 0; count < surplusPlayers.Count; count++)
            {
                // Players still in these lists were not chosen for sale this time, so any listing
                // left from an earlier window is withdrawn.
                if (surplusPlayers[count].IsTransferListed())
                {
                    surplusPlayers[count].Unlist();
                }
            }
            for (int count = 0; count < prospectPlayers.Count; count++)
            {
                if (prospectPlayers[count].IsTransferListed())
                {
                    prospectPlayers[count].Unlist();
                }
            }
        }
        catch
        {
			throw new System.Exception("Transfer window update error, Section 2");
		}

        // finally, reset both player valuations so they can be used in managerial requests

        for (int count = 0; count < _allPlayers.Count; count++)
        {
            // Every player's value is refreshed after listing, ready for the managerial requests
            // that follow.
            _allPlayers[count].UpdateValue();
        }

        //------------------------
        // step 3: make page 1 req
        //------------------------

        // end here if player's midway through a manager request for loans or transfers

        if (myClub && TransferMarket.IsManagerReqActive())
        {
            // No new request is made while the user is part-way through a manager request, or
            // (below) while this club already has one open.
            return;
        }

        // end here if already has active request

        if (_activeSearch != null)
        {
            return;
        }

        // sort by desperation level

        List<KeyValuePair<PlayingPosition, float>> SpecialRequests = new List<KeyValuePair<PlayingPosition, float>>();

        try
        {
            foreach (KeyValuePair<PlayingPosition, int> pair in firstStringFails)
            {
                // Desperation is fails divided by the total slots of that role. Example: a role
                // used twice in the formation has a count of 4, so two unfilled slots give 0.5.
                // Sorted highest first.
                SpecialRequests.Add(new KeyValuePair<PlayingPosition, float> (pair.Key, (float)pair.Value / (float)firstStringCount[pair.Key]));
            }
            SpecialRequests.Sort(delegate (KeyValuePair<PlayingPosition, float> p1, KeyValuePair<PlayingPosition, float> p2)
            {
                return p2.Value.CompareTo(p1.Value);
            });

            // create search request and add to market

            if (SpecialRequests.Count > 0)
            {
                // The budget is the remaining transfer budget when unfilled slots exist, otherwise
                // 0.
                int transferBudget = 0;
                if (fsReqs.Count > 0)
                {
                    transferBudget = _parentClub._financeController.GetRemainingTransferBudget(true);
                }
                else if (resReqs.Count > 0)
                {
                    transferBudget = _parentClub._financeController.GetRemainingTransferBudget(true);
                }
                // set min rating at ten below club rating
                int minRating = _parentClub.GetClubRating() - 10;
                // Two or more empty first-string slots with at least two struggling roles search
                // for the top two roles. Exactly one empty first-string slot searches for the top
                // role as both primary and backup. Reserve gaps are used only when neither
                // first-string branch applies.
                if (fsReqs.Count > 1 && SpecialRequests.Count > 1) // deal with 2 out positions in above create
                {
                    _activeSearch = new PlayerSearchRequest(_parentClub, SpecialRequests[0].Key, SpecialRequests[1].Key, TransferPrio.FirstString, minRating, GetTargetTransferRating(true), transferBudget);
                }
                else if (fsReqs.Count == 1)
                {
                    _activeSearch = new PlayerSearchRequest(_parentClub, SpecialRequests[0].Key, SpecialRequests[0].Key, TransferPrio.FirstString, minRating, GetTargetTransferRating(true), transferBudget);
                }
                else if (resReqs.Count > 1 && SpecialRequests.Count > 1) // deal with 2 out positions in above create
                {
                    _activeSearch = new PlayerSearchRequest(_parentClub, SpecialRequests[0].Key, SpecialRequests[1].Key, TransferPrio.Reserve, minRating, GetTargetTransferRating(true), transferBudget);
                }
                else if (resReqs.Count == 1)
                {
                    _activeSearch = new PlayerSearchRequest(_parentClub, SpecialRequests[0].Key, SpecialRequests[0].Key, TransferPrio.Reserve, minRating, GetTargetTransferRating(true), transferBudget);
                }
                if (_activeSearch != null)
                {
                    // The request is posted to the market only if one was built.
                    TransferMarket.AddSearchRequest(_activeSearch);
                }
            }

            //-----------------------------
            // step 2: player count request
            //-----------------------------
            else
            {
                // stop if the squad is already large
                if (_allPlayers.Count > 29)
                {
                    // With no fails, squads above 29 players make no request.
                    return;
                }
                // players are under worry line, see what they can do about new signings

                if (remainingWageBudget < squadAvgWage && !myClub)
                {

                    // Computer clubs short of one average wage may act only on 1 January or from
                    // 25 January on, and only by moving 55 times the shortfall from the transfer
                    // budget into wages. Example: an average of 10,000 with 8,000 remaining moves
                    // 110,000. Outside those dates, or when the transfer budget is not larger than
                    // that sum, the update ends without a request.
                    DateTime date = DateManager.GetDate();
                    if (date.Month == 1)
                    {
                        if (date.Day == 1 || date.Day > 24)
                        {
                            if (_parentClub._financeController.GetRemainingTransferBudget(true) > (squadAvgWage - remainingWageBudget) * 55)
                            {
                                _parentClub._financeController.TransferToWageBudget((squadAvgWage - remainingWageBudget) * 55, false); // allot relevent quanity to wages
                                // The local budget is raised by a full average wage, not by the
                                // shortfall.
                                remainingWageBudget += squadAvgWage;
                            }
                            else
                            {
                                return;
                            }
                        }
                        else return;
                    }
                    else return;
        
                }
                // Finds the weakest first-string and reserve slots by lowest Overall. Both
                // candidates start at 100, and ties keep the lower slot index.
                if (squadCount < targetSquadSize)
                {
                    // find signing candidates

                    // signing requests will be determined from weakest
                    // area of the squad, like with FirstStringReqs etc
                    int firstStringMin = -1;
                    int resMin = -1;
                    float fsCandidate = 100;
                    float resCandidate = 100;
                    for (int i = 0; i < 11; i++)
                    {
                        if (firstStringPlayers[i] != null)
                        {
                            if (firstStringPlayers[i].Overall < fsCandidate)
                            {
                                fsCandidate = firstStringPlayers[i].Overall;
                                firstStringMin = i;
                            }
                        }
                        if (resPlayers[i] != null)
                        {
                            if (resPlayers[i].Overall < resCandidate)
                            {
                                resCandidate = resPlayers[i].Overall;
                                resMin = i; // use this value
                            }
                        }
                    }
                    

                    // find out if the budget is available
                    // we need the first check to determine if we need to sign anyone
                    // they're above our weakest first string player, assume they're decent quality
                    // so weaker players should be signed with low quality players
                    // the use of funds should also be factored

                    int signingFunds = _parentClub._financeController.GetRemainingTransferBudget(true);
                    int clubRating = _parentClub.GetClubRating();
                    int targetTransferRating = GetTargetTransferRating(false);
                    // Weakness scores: the first-string gap to the club rating counts double.
                    // Example: with a club rating of 72, a weakest starter on 66 gives 12 and a
                    // weakest reserve on 63 gives 9.
                    int fsMinRating = (clubRating - Mathf.FloorToInt(fsCandidate)) * 2;
                    int resRating = (clubRating - Mathf.FloorToInt(resCandidate));

                    // first check to see wether the club needs a signing
                    // first check if the fs weakest position is weak
                    // enough to warrant a transfer.

                    if (resRating < fsMinRating && firstStringPlayers[firstStringMin].Overall < targetTransferRating)
                    {
                        // Upgrades a starter when the reserve gap is smaller than the doubled
                        // starter gap and the starter is below the target rating. The search
                        // covers that slot's role, with a minimum of one above the current player
                        // or target − 8, whichever is higher. Example: a starter on 66 with a
                        // target of 77 gives a range of 69..77.
                        _activeSearch = new PlayerSearchRequest(_parentClub, fsFulfilled[firstStringMin], fsFulfilled[firstStringMin], TransferPrio.FirstStringUpgrade, Mathf.Max((int)firstStringPlayers[firstStringMin].Overall + 1, targetTransferRating - 8), targetTransferRating, signingFunds);
                        TransferMarket.AddSearchRequest(_activeSearch);
                    }
                    else if (resPlayers[resMin].Overall < targetTransferRating) // now do similar for reserves
                    {
                        // Otherwise the weakest reserve is upgraded the same way, if he is below
                        // target.
                        _activeSearch = new PlayerSearchRequest(_parentClub, fsFulfilled[resMin], fsFulfilled[resMin], TransferPrio.ReserveUpgrade, Mathf.Max((int)resPlayers[resMin].Overall + 1, targetTransferRating - 8), targetTransferRating, signingFunds);
                        TransferMarket.AddSearchRequest(_activeSearch);
                    }
                }
            }
        }
        catch 
        {
			throw new System.Exception("Transfer window update error, Section 3");
		}
	}
    /// <summary>
    /// Applies only to computer clubs with at least 20 players, after refreshing statuses. Surplus
    /// players rated below club rating − 1 whose contract ends by next year are released with
    /// severance until the squad drops under 20. Then, if the squad is still above target size,
    /// reserves below club rating − 3 with fewer than 10 matches this season go the same way until
    /// it is under target.
    /// </summary>
    public void ForceReleaseSurplus()

    {
        UpdateSquadStatuses();
        if (_allPlayers.Count < 20 || GameManager.Instance.GetMyClub() == _parentClub) return;
        int currentYear = DateManager.GetDate().Year + 1;
        for (int i = 0; i < _allPlayers.Count; i++)
        {
            if (_allPlayers[i].IsOnLoan()) continue;
            if (_allPlayers[i]._squadStatus == SquadStatus.Surplus &&  _allPlayers[i].Overall < _parentClub.GetClubRating() - 1 && _allPlayers[i].GetContractExpiryYear() <= currentYear && !_allPlayers[i].IsOnLoan())
            {
                ReleasePlayer(_allPlayers[i], true);
                // ReleasePlayer removes the entry from _allPlayers, so the index steps back to
                // revisit the player who moved into this slot.
                i--;
                if (_allPlayers.Count < 20) break;
                continue;
            }
        }
        int targetSquadSize = GetTargetSquadSize();
        if (_allPlayers.Count > targetSquadSize)
        {
            for (int i = 0; i < _allPlayers.Count; i++)
            {
                if (_allPlayers[i].IsOnLoan()) continue;
                if (_allPlayers[i]._squadStatus == SquadStatus.Reserves &&  _allPlayers[i].Overall < _parentClub.GetClubRating() - 3 && _allPlayers[i].GetContractExpiryYear() <= currentYear && _allPlayers[i].GetSeasonStats()._matchesPlayed < 10 && !_allPlayers[i].IsOnLoan())
                {
                    ReleasePlayer(_allPlayers[i], true);
                    i--;
                    if (_allPlayers.Count < targetSquadSize) break;
                    continue;
                }
            }
        }
    }
    /// <summary>
    /// Midpoint of the club and manager ratings plus 2 (integer division), never below club rating
    /// − 3. With premBooster, targets above 80 get +15. Examples: club 70 and manager 60 give 67;
    /// club 80 and manager 60 give 72, raised to 77; club 85 and manager 85 give 87, or 102 when
    /// boosted. A manager must exist.
    /// </summary>
    public int GetTargetTransferRating(bool premBooster)
    {
        int targetRating = (_parentClub.GetClubRating() + _parentClub._staffController.GetStaffMember(StaffType.Manager).Rating) / 2 + 2;
        if (targetRating < _parentClub.GetClubRating() - 3)
        {
            targetRating = _parentClub.GetClubRating() - 3;
        }
        if (premBooster && targetRating > 80)
        {
            targetRating += 15;
        }
        return targetRating;
    }

    public void ClearActiveSearch ()
    {
        _activeSearch = null;
    }
    /// <summary>
    /// Reference equality: true only for the exact request object held.
    /// </summary>
    public bool IsActiveRequest(PlayerSearchRequest request)
    {
        if (_activeSearch == request)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Uses the same slot-filling as step one of TransferWindowUpdate, without fail counts or
    /// listing. Exact position matches come first, then challengers above 0.93 effectiveness
    /// replace a holder only when more than 2 points better, with first string filled before
    /// reserves. Unplaced players become surplus if older than 21, otherwise prospects. Hire,
    /// ForceReleaseSurplus and the contract methods call this so statuses are current.
    /// </summary>
    public void UpdateSquadStatuses ()
    {
        int targetSquadSize = GetTargetSquadSize();
        List<Player> fullSquadList = _allPlayers.ToList();
        Staff manager = _parentClub._staffController.GetStaffMember(StaffType.Manager);
        List<PlayingPosition> fsReqs = new List<PlayingPosition>();
        List<PlayingPosition> resReqs = new List<PlayingPosition>();
        List<Player> squadStatusList = new List<Player>(); // shared list for creating first string, reserves and prospect squads
        Player[] firstStringPlayers = new Player[11];
        Player[] resPlayers = new Player[11];


        // create lsit of first string position requirements

        for (int p = 0; p < 11; p++)
        {
            PlayingPosition pos = FormationManager.GetRoleForPos(manager.PreferredFormation, p);
            fsReqs.Add(pos);
            resReqs.Add(pos);
        }

        // try to add first string players
        for (int count = 0; count < fsReqs.Count; count++)
        {
            squadStatusList.Clear();
            squadStatusList = fullSquadList.FindAll(p => p.Position == fsReqs[count]); // exact match
            if (squadStatusList.Count == 0) continue;
            // find highest raters
            float maxRating = squadStatusList.Max(p => p.Overall);
            Player highRater = squadStatusList.Find(p => p.Overall == maxRating);
            firstStringPlayers[count] = highRater;
            fullSquadList.Remove(highRater);
        }
        for (int count = fsReqs.Count - 1; count >= 0; count--)
        {
            squadStatusList = fullSquadList.FindAll(p => p.GetPositionalEffectiveness(fsReqs[count]) > 0.93f);
            if (squadStatusList.Count == 0)
            {
                if (firstStringPlayers[count] != null) // have previous, leave as is
                {
                    firstStringPlayers[count].SetSquadStatus(SquadStatus.FirstString);
                    fsReqs.RemoveAt(count);
                }
            }
            else
            {
                // find highest raters
                float maxRating = squadStatusList.Max(p => p.Overall);
                Player highRater = squadStatusList.Find(p => p.Overall == maxRating);

                if (firstStringPlayers[count] != null) // have previous, compare
                {
                    if (highRater.GetRatingForPosition(fsReqs[count]) > firstStringPlayers[count].Overall + 2)
                    {
                        // return previous to full squad
                        fullSquadList.Add(firstStringPlayers[count]);
                        firstStringPlayers[count] = highRater;
                        highRater.SetSquadStatus(SquadStatus.FirstString);
                        fullSquadList.Remove(firstStringPlayers[count]);
                    }
                    else // keep old player
                    {
                        firstStringPlayers[count].SetSquadStatus(SquadStatus.FirstString);
                    }
                }
                else
                {
                    firstStringPlayers[count] = highRater;
                    highRater.SetSquadStatus(SquadStatus.FirstString);
                    fullSquadList.Remove(firstStringPlayers[count]);
                }
                fsReqs.RemoveAt(count);
            }
        }
        for (int count = 0; count < resReqs.Count; count++)
        {
            squadStatusList.Clear();
            squadStatusList = fullSquadList.FindAll(p => p.Position == resReqs[count]); // exact match
            if (squadStatusList.Count == 0) continue;
            // find highest raters
            float maxRating = squadStatusList.Max(p => p.Overall);
            Player highRater = squadStatusList.Find(p => p.Overall == maxRating);
            resPlayers[count] = highRater;
            fullSquadList.Remove(highRater);
        }
        for (int count = resReqs.Count - 1; count >= 0; count--)
        {
            squadStatusList = fullSquadList.FindAll(p => p.GetPositionalEffectiveness(resReqs[count]) > 0.93f);
            if (squadStatusList.Count == 0)
            {
                if (resPlayers[count] != null) // have previous, leave as is
                {
                    fullSquadList.Remove(resPlayers[count]);
                    resPlayers[count].SetSquadStatus(SquadStatus.Reserves);
                    resReqs.RemoveAt(count);
                }
            }
            else
            {
                // find highest raters
                float maxRating = squadStatusList.Max(p => p.Overall);
                Player highRater = squadStatusList.Find(p => p.Overall == maxRating);

                if (resPlayers[count] != null) // have previous, compare
                {
                    if (highRater.GetRatingForPosition(resReqs[count]) > resPlayers[count].Overall + 2)
                    {
                        // return previous to full squad
                        fullSquadList.Add(resPlayers[count]);
                        // The displaced reserve goes back into the pool and is classified by age
                        // at the end.
                        resPlayers[count] = highRater;
                        highRater.SetSquadStatus(SquadStatus.Reserves);
                    }
                    else // keep old player
                    {
                        resPlayers[count].SetSquadStatus(SquadStatus.Reserves);
                    }
                }
                else
                {
                    resPlayers[count] = highRater;
                    highRater.SetSquadStatus(SquadStatus.Reserves);
                }
                // The removal runs on both branches. When the holder is kept he is already out of
                // the pool, so it changes nothing.
                fullSquadList.Remove(resPlayers[count]);
                resReqs.RemoveAt(count);
            }
        }
        // add rest to either prospect or surplus list depending on age
        for (int count = 0; count < fullSquadList.Count; count++)
        {
            if (fullSquadList[count].GetAge() > 21)
            {
                fullSquadList[count].SetSquadStatus(SquadStatus.Surplus);
            }
            else
            {
                fullSquadList[count].SetSquadStatus(SquadStatus.Prospects);
            }
        }
    }

    /// <summary>
    /// Sends day-specific contract mails for one player, based on how his remaining contract days
    /// compare with his days to the contract deadline. Players borrowed from another club are
    /// skipped; this club's own loaned-out players are handled. Each mail fires only on the single
    /// day its equality holds.
    /// </summary>
    public void CheckForAndWarnAboutEndingContracts(Player player, Staff manager, float managerRatingCheck)
    {
        if (player.IsOnLoan() && !IsLoanedOutFromThisClub(player))
            return;

        if (player != null)
        {
            int daysTilDeadline = player.GetDaysToContractDeadline();
            int remainingDays = player.GetRemainingContractDays();
			// When the remaining days equal the deadline count minus one and the player would have
			// welcomed a new deal, his agent reports he is unhappy and his morale is updated for
			// the refusal.
			if (remainingDays == daysTilDeadline - 1)
			{
				if (player.IsPlayerAttractedToNewContract ())
				{
					string agdisp = Utils.GetAgentName ((PlayStyle)player.PreferredPlaystyle, false);
					MailManager.AddMail (Mail.MailType.PlayerUnhappyNoDeal, agdisp, 30, 0, -2, player);

					MoraleManager.UpdatePlayerMoraleAfterRefusedTransferOrContract(player);
				}
			} else if (remainingDays == daysTilDeadline + 30)
            {
				// When the remaining days are the deadline count plus 30, the agent says the
				// player wants a deal, if he is open to one.
				if (player.IsPlayerAttractedToNewContract())
				{
					string agdisp = Utils.GetAgentName ((PlayStyle)player.PreferredPlaystyle, false);
					MailManager.AddMail (Mail.MailType.PlayerWantsDeal, agdisp, 30, 0, -1, player);
				}
			} else if (remainingDays == daysTilDeadline + 35)
            {
				// At the deadline count plus 35, the manager asks for a deal for non-surplus
				// players rated at least managerRatingCheck − 1. The block below advises against a
				// deal for players rated under managerRatingCheck − 4. The two bands never
				// overlap.
				if ((player._squadStatus != SquadStatus.Surplus)&& player.GetRoundedOverallRating() >= managerRatingCheck - 1)
				{
					string disp = string.Format ("{0}", manager.Name);
					MailManager.AddMail (Mail.MailType.ManagerNewPlayerDealRequest, disp, 30, 0, -2, player);
				}
			}
			if (remainingDays == daysTilDeadline + 35)
			{
				if (player.GetRoundedOverallRating() < managerRatingCheck - 4)
				{
					string disp = string.Format ("{0}", manager.Name);
					MailManager.AddMail (Mail.MailType.ManagerNoPlayerDealRequest_EmailB, disp, 30, 0, -2, player);
				}
			}
        }
    }



    /// <summary>
    /// Uses the user club's manager for every mail. managerRatingCheck is the mean of his rating
    /// and this squad's rating; for example, 70 and 74 give 72. The club's own loaned-out players
    /// are checked too.
    /// </summary>
    public void CheckForAndWarnAboutEndingContracts()
    {
        Club myClub = GameManager.Instance.GetMyClub();
        Staff manager = myClub._staffController.GetStaffMember(StaffType.Manager);
        float managerRatingCheck = ((float)manager.Rating + GetClubRating()) / 2;
        
        for (int count = 0; count < _allPlayers.Count; count++)
        {
            CheckForAndWarnAboutEndingContracts(_allPlayers[count], manager, managerRatingCheck);
        }
        for (int count = 0; count < _loanedOut.Count; count++)
        {
            CheckForAndWarnAboutEndingContracts(_loanedOut[count], manager, managerRatingCheck);
        }

    }
    public bool IsLoanedOutFromThisClub (Player player)
    {
        return _loanedOut.Contains(player);
    }
    /// <summary>
    /// Players aged 33 or older may start retiring. The chance per call is (age − 32) × 15% for
    /// outfielders and × 8% for keepers. Example: at 35 that is 45% and 24%; outfielders aged 39 or
    /// more always qualify. Borrowed and already-retiring players are skipped. The user is mailed
    /// only about retirees with under 12 months left on their contract.
    /// </summary>
    public void DetermineRetirees ()
    {
        for (int count = _allPlayers.Count - 1; count >= 0; count--)
        {
            if (_allPlayers[count] != null)
            {
                if (_allPlayers[count].IsOnLoan() || _allPlayers[count].IsRetiring()) continue;
                if (_allPlayers[count].GetAge() >= 33)
                {
                    int rng = UnityEngine.Random.Range(0, 100);
                    // gks retire later
                    if (_allPlayers[count].Position == PlayingPosition.GK)
                    {
                        if (rng < (_allPlayers[count].GetAge() - 32) * 8)
                        {
                            _allPlayers[count].SetRetiring(true);
                        }
                    }
                    else if (rng < (_allPlayers[count].GetAge() - 32) * 15)
                    {
                        _allPlayers[count].SetRetiring(true);
                    }
                    
                }
            }
        }

        // send email to user if necessary

        if (GameManager.Instance != null && _parentClub != null)
        {
            if (_parentClub == GameManager.Instance.GetMyClub())
            {
                for (int count = 0; count < _allPlayers.Count; count++)
                {
                    if (_allPlayers[count] != null && _allPlayers[count].IsRetiring())
                    {
                        if (_allPlayers[count].GetRemainingContractMonths() < 12)
                        {
                            MailManager.AddMail(Mail.MailType.PersonRetiring, Utils.GetAgentName (_allPlayers [count]), 14, 0, -1, _allPlayers[count]);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Applies only to computer clubs, after refreshing statuses. It walks contracts ending this
    /// year or earlier and extends the ones worth keeping at the estimated wage, provided that
    /// beats the player's minimum. targetSquadSize starts at the squad size and drops by one for
    /// each expiring player not kept. While it is under 19, any player whose wage works gets two
    /// years; otherwise the decision depends on squad status.
    /// </summary>
    public void RenegotiateContracts ()
    {
        UpdateSquadStatuses(); // to make sure updated
        int targetSquadSize = _allPlayers.Count; // attempt at making communal squad depth
        int targetWage = 0;
        int prospectTest = 0;
        if (_parentClub == GameManager.Instance.GetMyClub())
        {
            return; // don't resolve when user is att that club
        }
        for (int count = _allPlayers.Count - 1; count >= 0; count--)
        {
            if (_allPlayers[count] != null)
            {
                if (_allPlayers[count].IsOnLoan()) continue;
                if (!_allPlayers[count].IsRetiring())
                {
                    if (_allPlayers[count].GetContractExpiryYear() <= DateManager.GetDate().Year) // also check for approaching retirement
                    {
                        // Below 19 the only test is wage. A player whose estimate does not beat
                        // his minimum is taken off the count and skipped.
                        if (targetSquadSize < 19)
                        {
                            // OK to extend 2 year deal if upper limit won't be surpassed
                            // hits exactly target squad size otherwise

                            // wage

                            targetWage = _allPlayers[count].GetWageEstimateForClub(_parentClub);
                            if (targetWage > _allPlayers[count].GetMinimumWage())
                            {
                                _allPlayers[count].ExtendContract(2);
                                _allPlayers[count].Wage = targetWage;
                            }
                            else // can't get above minimum wage
                            {
                                targetSquadSize--;
                                continue;
                            }
                        }
                        else
                        {
                            switch (_allPlayers[count]._squadStatus)
                            {
                                case SquadStatus.FirstString:
                                    // Starters under 21 need potential above club rating − 2 to
                                    // get three years. Older starters need Overall above club
                                    // rating − 5 to get two.
                                    if (_allPlayers[count].GetAge() < 21) // give another 3 year deal for youngsters
                                    {
                                        if (_allPlayers[count].Potential > _parentClub.GetClubRating() - 2)
                                        {
                                            // wage
                                            targetWage = _allPlayers[count].GetWageEstimateForClub(_parentClub);
                                            if (targetWage > _allPlayers[count].GetMinimumWage())
                                            {
                                                _allPlayers[count].ExtendContract(3);
                                                _allPlayers[count].Wage = targetWage;
                                            }
                                            else
                                            {
                                                targetSquadSize--;
                                            }
                                        }
                                        else
                                        {
                                            targetSquadSize--;
                                        }
                                    }
                                    else if (_allPlayers[count].Overall > _parentClub.GetClubRating() - 5) // within reach senior players
                                    {
                                        // wage
                                        targetWage = _allPlayers[count].GetWageEstimateForClub(_parentClub);
                                        if (targetWage > _allPlayers[count].GetMinimumWage())
                                        {
                                            _allPlayers[count].ExtendContract(2);
                                            _allPlayers[count].Wage = targetWage;
                                        }
                                        else
                                        {
                                            targetSquadSize--;
                                        }
                                    }
                                    else
                                    {
                                        targetSquadSize--;
                                    }
                                    break;
                                case SquadStatus.Reserves:
                                    if (_allPlayers[count].Overall > _parentClub.GetClubRating() - 3)
                                    {
                                        targetWage = _allPlayers[count].GetWageEstimateForClub(_parentClub);
                                        if (targetWage > _allPlayers[count].GetMinimumWage())
                                        {
                                            _allPlayers[count].Wage = targetWage;
                                            _allPlayers[count].ExtendContract(2);
                                        }
                                        else
                                        {
                                            targetSquadSize--;
                                        }
                                    }
                                    else
                                    {
                                        targetSquadSize--;
                                    }
                                    break;
                                case SquadStatus.Prospects:
                                    // At most three prospects are extended per call. Any further
                                    // prospects are passed over without changing targetSquadSize.
                                    if (prospectTest > 2) break;
                                    if (_allPlayers[count].Potential > _parentClub.GetClubRating() - 2)
                                    {
                                        targetWage = _allPlayers[count].GetWageEstimateForClub(_parentClub);
                                        if (targetWage > _allPlayers[count].GetMinimumWage())
                                        {
                                            _allPlayers[count].ExtendContract(2);
                                            _allPlayers[count].Wage = targetWage;
                                            prospectTest++;
                                        }
                                        else
                                        {
                                            targetSquadSize--;
                                        }
                                    }
                                    else
                                    {
                                        targetSquadSize--;
                                    }
                                    break;
                                case SquadStatus.Surplus:
                                    // Surplus players must beat the club rating outright, and get
                                    // one year.
                                    if (_allPlayers[count].Overall > _parentClub.GetClubRating())
                                    {
                                        targetWage = _allPlayers[count].GetWageEstimateForClub (_parentClub);
                                        if (targetWage > _allPlayers[count].GetMinimumWage())
                                        {
                                            _allPlayers[count].Wage = targetWage;
                                            _allPlayers[count].ExtendContract(1);
                                        }
                                        else
                                        {
                                            targetSquadSize--;
                                        }
                                    }
                                    else
                                    {
                                        targetSquadSize--;
                                    }
                                    break;
                            }

                            
                        }
                    }
                }
            }
        }
        // Loaned-out players are decided on age, potential and Overall rather than squad status,
        // and their new wage goes into ListedValue. While a player is on loan, Wage holds the
        // share set by Loan, and RetrieveLoan resets Wage from GetListedValue when he returns.
        for (int count = _loanedOut.Count - 1; count >= 0; count--)
        {
            if (_loanedOut[count] != null && !_loanedOut[count].IsRetiring())
            {
                if (_loanedOut[count].GetContractExpiryYear() <= DateManager.GetDate().Year)
                {
                    if (targetSquadSize < 19)
                    {
                        // OK to extend 2 year deal if upper limit won't be surpassed
                        // hits exactly target squad size otherwise

                        // wage
                        targetWage = _loanedOut[count].GetWageEstimateForClub(_parentClub);
                        if (targetWage > _loanedOut[count].GetMinimumWage())
                        {
                            _loanedOut[count].ExtendContract(2);
                            _loanedOut[count].ListedValue = targetWage;
                        }
                        else
                        {
                            targetSquadSize--;
                        }
                        continue;
                    }
                    else
                    {
                        // Under-21s with enough potential get two years here. Older players need
                        // Overall above the club rating, for one year.
                        if (_loanedOut[count].GetAge() < 21) // give another 3 year deal for youngsters
                        {
                            if (_loanedOut[count].Potential > _parentClub.GetClubRating() - 2)
                            {
                                // wage
                                targetWage = _loanedOut[count].GetWageEstimateForClub(_parentClub);
                                if (targetWage > _loanedOut[count].GetMinimumWage())
                                {
                                    _loanedOut[count].ExtendContract(2);
                                    _loanedOut[count].ListedValue = targetWage;
                                }
                                else
                                {
                                    targetSquadSize--;
                                }
                            }
                            else
                            {
                                targetSquadSize--;
                            }
                        }
                        else if (_loanedOut[count].Overall > _parentClub.GetClubRating()) // within reach senior players
                        {
                            // wage
                            targetWage = _loanedOut[count].GetWageEstimateForClub(_parentClub);
                            if (targetWage > _loanedOut[count].GetMinimumWage())
                            {
                                _loanedOut[count].ListedValue = targetWage;
                                _loanedOut[count].ExtendContract(1);
                            }
                            else
                            {
                                targetSquadSize--;
                            }
                        }
                        else
                        {
                            targetSquadSize--;
                        }
                        continue;
                    }
                }
            }
        }

    }
    /// <summary>
    /// Picks up to three players whose contracts end next year and who rate more than 2 above the
    /// club. For the user's club they must also beat the manager's rating and be under 32, and the
    /// manager mails a request. For computer clubs they must be first string and under 33, and the
    /// deal is renewed automatically.
    /// </summary>
    public void ExtendTopPlayerDeals ()
    {
        List<Player> topPlayersToUpgrade = new List<Player>();
        Staff manager = _parentClub.GetStaffMember(StaffType.Manager);
        // locate top 3 players who have pc next year as renewal candidates
        for (int count = 0; count < _allPlayers.Count; count++)
        {
            if (_allPlayers[count] != null && !_allPlayers[count].IsOnLoan())
            {
                bool addPlayer = false;
                if (_parentClub == GameManager.Instance.GetMyClub())
                {
                    if (_allPlayers[count].GetRoundedOverallRating() > manager.Rating)
                    {
                        if (_allPlayers[count].GetContractExpiryYear() == DateManager.GetDate().Year + 1 && _allPlayers[count].GetAge() < 32 &&
                            _allPlayers[count].GetRoundedOverallRating() > _parentClub.GetClubRating() + 2)
                        {
                            addPlayer = true;
                        }
                    }
                }
                else
                {
                    if (_allPlayers[count].GetContractExpiryYear() == DateManager.GetDate().Year + 1 && _allPlayers[count]._squadStatus == SquadStatus.FirstString &&
                        _allPlayers[count].GetAge () < 33 && _allPlayers[count].GetRoundedOverallRating() > _parentClub.GetClubRating() + 2)
                    {
                        addPlayer = true;
                    }
                }
                if (addPlayer)
                {
                    // Keeps the best three. Once the list is full it is sorted best-first, and its
                    // weakest entry is replaced only by a player who is strictly better.
                    if (topPlayersToUpgrade.Count < 3)
                    {
                        topPlayersToUpgrade.Add(_allPlayers[count]);
                    }
                    else
                    {
                        topPlayersToUpgrade.Sort(delegate (Player p1, Player p2)
                        {
                            return p2.GetRoundedOverallRating().CompareTo(p1.GetRoundedOverallRating());
                        });
                        if (topPlayersToUpgrade[topPlayersToUpgrade.Count - 1] != null && _allPlayers[count].GetRoundedOverallRating() > topPlayersToUpgrade[topPlayersToUpgrade.Count - 1].GetRoundedOverallRating())
                        {
                            topPlayersToUpgrade.Remove(topPlayersToUpgrade[topPlayersToUpgrade.Count - 1]);
                            topPlayersToUpgrade.Add(_allPlayers[count]);
                        }
                    }
                }
            }
        }

        // go through candidates, either add message to queue or extend deal automatically
        // player wage increase by 20/35/50% of current wage and 1 or 2 years

        for (int count = 0; count < topPlayersToUpgrade.Count; count++)
        {
            if (_parentClub == GameManager.Instance.GetMyClub())
            {
                MailManager.AddMail(Mail.MailType.ManagerKeyPlayerDealRequest, manager.Name, 14, 0, 0, topPlayersToUpgrade[count]);
            }
            else
            {
                float wageIncrease = topPlayerWageIncreases[UnityEngine.Random.Range(0, topPlayerWageIncreases.Length)];
                // Example: a 20,000 wage with the 1.35 multiplier becomes 27,000. Players under 31
                // get two more years; others get one.
                int newWage = (int)(topPlayersToUpgrade[count].Wage * wageIncrease);
                topPlayersToUpgrade[count].Wage = newWage;
                
                int newDuration;
                if (topPlayersToUpgrade[count].GetAge() < 31)
                {
                    newDuration = 2;
                }
                else
                {
                    newDuration = 1;
                }
                // The renewal is then logged in the global history as a move from this club to
                // itself, with the new wage in the amount field.
                topPlayersToUpgrade[count].ExtendContract(newDuration);

                // record as transfer history
                TransferMarket.AddToGlobalTransferHistory(topPlayersToUpgrade[count], DateManager.GetDate(), _parentClub, _parentClub, topPlayersToUpgrade[count].Wage);

                Debug.Log("New deal given to top player " + topPlayersToUpgrade[count].PlayerName + " by " + _parentClub.ClubName);
            }
        }
    }
    /// <summary>
    /// Handles expired contracts at season end. Computer clubs first try to extend non-retiring
    /// players by squad status, much as RenegotiateContracts does but without the squad-size count.
    /// Any contract still expired afterwards, at any club and including retirees, ends in release
    /// without severance. Players with time left have their wage reset to the estimate when the
    /// club changed tier and the estimate beats their minimum.
    /// </summary>
    public void ResolveContracts ()
    {
        UpdateSquadStatuses(); // to make sure updated
        int wage = 0;
        int prospectTest = 0;
        // Walks backwards because ReleasePlayer removes players from _allPlayers.
        for (int count = _allPlayers.Count - 1; count >= 0; count--)
        {
            if (_allPlayers[count] != null)
            {

                if (_allPlayers[count].GetContractExpiryYear() <= DateManager.GetDate().Year)
                {

                    if (_parentClub != GameManager.Instance.GetMyClub() && !_allPlayers[count].IsRetiring())
                    {
                        switch (_allPlayers[count]._squadStatus)
                        {
                            case SquadStatus.FirstString:
                                if (_allPlayers[count].GetAge() < 21) // give another 3 year deal for youngsters
                                {
                                    if (_allPlayers[count].Potential > _parentClub.GetClubRating() - 2)
                                    {
                                        // wage
                                        wage = _allPlayers[count].GetWageEstimateForClub(_parentClub);
                                        if (wage > _allPlayers[count].GetMinimumWage())
                                        {
                                            _allPlayers[count].ExtendContract(3);
                                            _allPlayers[count].Wage = wage;
                                        }
                                    }
                                }
                                else if (_allPlayers[count].Overall > _parentClub.GetClubRating() - 5) // within reach senior players
                                {
                                    // wage
                                    wage = _allPlayers[count].GetWageEstimateForClub(_parentClub);
                                    if (wage > _allPlayers[count].GetMinimumWage())
                                    {
                                        _allPlayers[count].ExtendContract(2);
                                        _allPlayers[count].Wage = wage;
                                    }
                                }
                                break;
                            case SquadStatus.Reserves:
                                if (_allPlayers[count].Overall > _parentClub.GetClubRating() - 3)
                                {
                                    wage = _allPlayers[count].GetWageEstimateForClub(_parentClub);
                                    if (wage > _allPlayers[count].GetMinimumWage())
                                    {
                                        _allPlayers[count].Wage = wage;
                                        _allPlayers[count].ExtendContract(2);
                                    }
                                }
                                break;
                            case SquadStatus.Prospects:
                                if (prospectTest > 2) break;
                                if (_allPlayers[count].Potential > _parentClub.GetClubRating() - 2)
                                {
                                    wage = _allPlayers[count].GetWageEstimateForClub(_parentClub);
                                    if (wage > _allPlayers[count].GetMinimumWage())
                                    {
                                        _allPlayers[count].ExtendContract(2);
                                        _allPlayers[count].Wage = wage;
                                        prospectTest++;
                                    }
                                }
                                break;
                            case SquadStatus.Surplus:
                                if (_allPlayers[count].Overall > _parentClub.GetClubRating())
                                {
                                    wage = _allPlayers[count].GetWageEstimateForClub(_parentClub);
                                    if (wage > _allPlayers[count].GetMinimumWage())
                                    {
                                        _allPlayers[count].ExtendContract(2);
                                        _allPlayers[count].Wage = wage;
                                    }
                                }
                                break;
                        }
                    }

                    // Re-read after the extension attempt, so extended players now end later and
                    // are kept.
                    if ((_allPlayers[count].GetContractExpiryYear() <= DateManager.GetDate().Year))
                    {
                        ReleasePlayer(_allPlayers[count], false);
                    }
				} else
				{
                    // player enters other division, ditch their wages if they're not earning
                    // market rate
                    if (_parentClub.LastTier != _parentClub.Tier)
					{
                        wage = _allPlayers[count].GetWageEstimateForClub(_parentClub);
                        if (wage > _allPlayers[count].GetMinimumWage())
						{
                            _allPlayers[count].Wage = wage;
						}
					}
				}
            }
        }
    }
    /// <summary>
    /// Moves a player into this club. Any previous club is paid the fee and releases him first,
    /// while his club reference still points there. He is then assigned here with the new wage,
    /// reset season stats and a contract running to 1 July of the current year plus term. The agent
    /// fee is charged. The user's club also gets news, morale, history and search-request updates;
    /// computer signings go straight to first string.
    /// </summary>
    public void Hire(Player hiree, int wage, int fee, int term = -1)
    {
        Club oldClub = hiree.GetClub();
        // Read before SetClub reassigns the player.
        bool hireeFromYouth = hiree.ClubID == (int)Utils.SpecialClubIDs.Youth; // youth player has -10 ref
        if (oldClub != null)
        {
            if (oldClub == GameManager.Instance.GetMyClub())
            {
                DataManager.Instance.CurrentUser.playerSales += fee; // add user records

                // press question for selling best xi

				if (hiree._squadStatus == SquadStatus.FirstString && fee >= (int)(hiree.GetGenericPlayerValuation () * 1.2f))
				{
					MatchDayPrePressConference.SetPendingPreMatchQuestion(MatchDayPrePressConference.PreConferenceType.SoldFirstStringPlayer, hiree.PlayerID);
				}
            }
            // PayTransferFee is given the old club before ReleasePlayer runs. ReleasePlayer
            // receives movingToClub, so the player keeps a club reference and skips the
            // free-release retirement roll.
            _parentClub._financeController.PayTransferFee(hiree.GetClub(), fee, _parentClub == GameManager.Instance.GetMyClub()); // pay 
            oldClub._squadController.ReleasePlayer(hiree, false, _parentClub, fee); // with no severance, we're only concerned as to where they're going
        }
        hiree.BlockTransfers(); // to prevent player being transferred to multiple clubs within the same day during AI updates

        // set player club ref to new parent before creating contract

        hiree.SetClub(_parentClub);

        // add to squad

        hiree.Wage = wage;
        hiree.ResetSeasonStats(); // last year's stats no longer apply
        _allPlayers.Add(hiree);

        // sort out their contract

        if (term == -1)
        {
            // Default term by age: over 32 gets one year; under 22 gets two to four (the integer
            // Range excludes 5); everyone else gets two or three.
            if (hiree.GetAge() > 32)
            {
                term = 1;
            }
            else if (hiree.GetAge() < 22)
            {
                term = UnityEngine.Random.Range(2, 5);
            }
            else
            {
                term = UnityEngine.Random.Range(2, 4);
            }
        }
        // The contract ends on 1 July in the year that lies term years after the current one, so a
        // term of 2 signed at any point this year ends on 1 July two years later.
        hiree.SetContract(DateManager.GetDate(), new System.DateTime(DateManager.GetDate().Year + term, 7, 1));

        // finance related

        _parentClub._financeController.PayAgentFee(GetAgentFee(wage, term));

        if (GameManager.Instance.GetMyClub() == _parentClub) // if user signed player, record manager feeelings
        {
            DataManager.Instance.CurrentUser.playerPurchases += fee; // add user records
            UpdateSquadStatuses(); // get new player status
            MoraleManager.UpdateMoraleAfterHiringPlayer(hiree); // all affected players update

            Staff manager = GameManager.Instance.GetMyClub().GetStaffMember(StaffType.Manager); // naughty using instance manager
            if (hireeFromYouth)
            {
                Newspaper.SetPendingNewspaper (Newspaper.NewsPaperHeadline.YouthPlayerPromoted, hiree.PlayerID);
            }
            else
            {
                if (hiree.GetRoundedOverallRating() > _parentClub.GetClubRating() + 1)
                {
                    Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.NewSigningFans1, hiree.PlayerID);
                } else if (hiree.GetRoundedOverallRating() < _parentClub.GetClubRating() -2)
                {
                    Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.NewSigningFans3, hiree.PlayerID);
                }
            }
            TransferPrio chiefPrio; // will be ignored in this context
            if (TransferMarket.WasPlayerRecentManagerRequest(hiree.PlayerID, out chiefPrio))
            {
                PanelManager.Instance.ShowTickerTapeMessage(manager, TickerTapeEntry.TickerTapePanelType.ManagerHappyPlayerSigned, null, I2.Loc.ScriptLocalization.ButtonOkay, 1, hiree.PlayerID);
            }
            else
            {
                if (hiree.GetRoundedOverallRating() >= manager.Rating + 3)
                {
                    PanelManager.Instance.ShowTickerTapeMessage(manager, TickerTapeEntry.TickerTapePanelType.ManagerLikesNewSigning, null, I2.Loc.ScriptLocalization.ButtonOkay, 1, hiree.PlayerID);
                }
            }
            // Transfer history is added here for the user's club; the global history entry further
            // down is written for every hire.
            TransferMarket.AddToTransferHistory(hiree, DateManager.GetDate(), oldClub, _parentClub, fee);
            if (TransferMarket.IsShortlisted(hiree))
            {
                TransferMarket.RemoveShortlistedPlayer(hiree);
            }
            if (_activeSearch != null)
            {
                // A signing that matches the open request's primary position closes the request.
                // One that matches only the backup position collapses the backup onto the primary,
                // so the request keeps searching for that position.
                if (_activeSearch._position == hiree.Position) // this assumes the req key is exact match and signed player is the highest in search result
                {
                    TransferMarket.RemoveSearchRequest(_activeSearch);
                }
                else if (_activeSearch._backupPosition == hiree.Position) // if a secondary position, nullify that
                {
                    _activeSearch._backupPosition = _activeSearch._position;
                }
            }
        }
        else // designed to pass some player to the CPU
        {
            // Computer signings go straight to first string with morale between 70 and 80.
            hiree.SetSquadStatus(SquadStatus.FirstString);
            hiree.Morale = UnityEngine.Random.Range(70f, 80f);
        }
        hiree.UpdateValue();
        TransferMarket.AddToGlobalTransferHistory(hiree, DateManager.GetDate(), oldClub, _parentClub, fee);

        _parentClub.UpdateClubRating();
    }
    /// <summary>
    /// Runs on the borrowing club. The share is first rounded to the nearest 50; for example, 1,234
    /// gives 24.68 × 50, rounded to 1,250. The owner's controller then moves the player to its
    /// _loanedOut list and keeps paying the rest of his listed value, and he joins this squad with
    /// the share as his Wage.
    /// </summary>
    public void Loan(Player loanee, int wagePortion)
    {
        // first round wage to nearest 50

        wagePortion = (int)(Mathf.Round(wagePortion / 50f) * 50f);

        Club oldClub = null;
        // the Player's club is responsible for receiving part of wages while they are out
        if (loanee.GetClub() != null)
        {
            // Done while GetClub still returns the owner, so the owner's controller is reached. A
            // player with no club is rejected with an error and nothing changes.
            loanee.LoanOut();
            loanee.GetClub()._squadController.LoanOutPlayer(loanee, wagePortion);
        }
        else
        {
            Debug.LogError("Loaning player with no club");
            return;
        }
        
        // Read before SetClub moves him here, for the history entries below.
        oldClub = loanee.GetClub(); // for record keeping
        loanee.SetClub(_parentClub);        

        // set the wage appropriately, $300,000 say, 125,000 by team A and 175,000 by team B

        loanee.Wage = wagePortion;
        loanee.ResetSeasonStats();
        _allPlayers.Add(loanee);

        if (_parentClub == GameManager.Instance.GetMyClub())
        {
            TransferMarket.AddToTransferHistory(loanee, DateManager.GetDate(), oldClub, _parentClub, -1);
            MailManager.AddMail(Mail.MailType.LoanOfferClubAccept, I2.Loc.ScriptLocalization.The_Board, 30, 0, -1, loanee, null, oldClub);
            if (TransferMarket.IsShortlisted(loanee))
            {
                TransferMarket.RemoveShortlistedPlayer(loanee);
            }
            if (_activeSearch != null)
            {
                if (_activeSearch._position == loanee.Position) // this assumes the req key is exact match and signed player is the highest in search result
                {
                    TransferMarket.RemoveSearchRequest(_activeSearch);
                }
                else if (_activeSearch._backupPosition == loanee.Position) // if a secondary position, nullify that
                {
                    _activeSearch._backupPosition = _activeSearch._position;
                }
            }
        }
        TransferMarket.AddToGlobalTransferHistory(loanee, DateManager.GetDate(), oldClub, _parentClub, -1);

        _parentClub.UpdateClubRating();
    }
    /// <summary>
    /// Owner side of Loan. The owner's wage bill keeps max(listed value − borrower's share, 0).
    /// Example: a listed value of 40,000 with a 15,000 share leaves 25,000 here, and a share above
    /// the listed value adds 0. LoanOutPlayer does not change the player's club.
    /// </summary>
    private void LoanOutPlayer(Player loanee, int reducedWage)
    {
        _parentClub._financeController.AddLoaneeWage(Mathf.Max(loanee.GetListedValue() - reducedWage, 0));
        _loanedOut.Add(loanee);
        if (_allPlayers.Contains(loanee))
        {
            _allPlayers.Remove(loanee);
        }
        else
        {
            Debug.LogError ("Trying to loan player from club he doesn't play at");
        }
    }
    /// <summary>
    /// Reload counterpart of LoanOutPlayer. It uses the player's current Wage as the borrower's
    /// share and, unlike LoanOutPlayer, does not touch _allPlayers.
    /// </summary>
    private void ReregisterLoan(Player loanee)
    {
        // used when game reloads
        _parentClub._financeController.AddLoaneeWage(Mathf.Max(loanee.GetListedValue() - loanee.Wage, 0));
        _loanedOut.Add(loanee);
    }
    /// <summary>
    /// Brings back every lent-out player. The borrower's roster loses him through ReturnLoanee,
    /// this club stops paying the wage difference, and he rejoins with his listed value as his
    /// wage. _loanedOut is cleared only after the loop, since the loop itself never removes
    /// entries.
    /// </summary>
    public void RetrieveLoans()
    {
        for (int count = 0; count < _loanedOut.Count; count++)
        {
            // mail the user if they're the owning clilent

            if (_loanedOut[count].GetClub() == GameManager.Instance.GetMyClub() && GameManager.Instance.GetMyClub() != null)
            {
                // GetClub still returns the borrower here, so this mail goes out when the user's
                // club is the one losing the player.
                MailManager.AddMail(Mail.MailType.LoanExpired, I2.Loc.ScriptLocalization.The_Board, 30, 0, -1, _loanedOut[count], null, _parentClub);
                TransferMarket.AddShortlistedPlayer(_loanedOut[count], StaffType.Scout);
            }

            // remove wage contributions, give him to owning club and return player

            _parentClub._financeController.RemoveLoaneeWage(_loanedOut[count].GetListedValue() - _loanedOut[count].Wage);
            // The borrowing club must be reached through GetClub before SetClub below points the
            // player home.
            _loanedOut[count].GetClub()._squadController.ReturnLoanee(_loanedOut[count]);

            // now he's back home, adjust the status

            _loanedOut[count].SetClub(_parentClub);
            _loanedOut[count].Wage = _loanedOut[count].GetListedValue();
            _loanedOut[count].RemoveFromLoan();
            _allPlayers.Add(_loanedOut[count]);

        }

        _loanedOut.Clear();
        _parentClub.UpdateClubRating();
    }
    /// <summary>
    /// Single-player version, called on the owning club for both scheduled expiry and early
    /// recalls. earlyRecall changes only which mail the user receives.
    /// </summary>
    public void RetrieveLoan(Player loanedPlayer, bool earlyRecall= false)
    {
        if (loanedPlayer.GetClub() == GameManager.Instance.GetMyClub() && GameManager.Instance.GetMyClub() != null)
        {
            if (earlyRecall)
			{
				MailManager.AddMail(Mail.MailType.LoanPlayerClubRecall, I2.Loc.ScriptLocalization.The_Board, 7, 0, -1, loanedPlayer, null, _parentClub);
			} else
			{
				MailManager.AddMail(Mail.MailType.LoanExpired, I2.Loc.ScriptLocalization.The_Board, 7, 0, -1, loanedPlayer, null, _parentClub);
			}

            TransferMarket.AddShortlistedPlayer(loanedPlayer, StaffType.Scout);
        }
        // Same wage arithmetic as RetrieveLoans: this club stops paying the difference between the
        // listed value and the borrower's share.
        _parentClub._financeController.RemoveLoaneeWage(loanedPlayer.GetListedValue() - loanedPlayer.Wage);
        loanedPlayer.GetClub()._squadController.ReturnLoanee(loanedPlayer);

        // now he's back home, adjust the status

        loanedPlayer.SetClub(_parentClub);
        loanedPlayer.Wage = loanedPlayer.GetListedValue();
        loanedPlayer.RemoveFromLoan();
        _allPlayers.Add(loanedPlayer);
        _loanedOut.Remove(loanedPlayer);


        _parentClub.UpdateClubRating();
    }
    /// <summary>
    /// Borrower side of a recall. The player leaves this squad and the club rating is recomputed;
    /// the caller reassigns his club.
    /// </summary>
    private void ReturnLoanee (Player loanee)
    {
        // remove reference from club, it is expected that this player will be returned to his
        // Player.ParentClubID
        if (_allPlayers.Contains(loanee))
        {
            _allPlayers.Remove(loanee);
        }
        else
        {
            Debug.LogError("Trying to retrieve loaned player from club who doesn't have him");
        }
        _parentClub.UpdateClubRating();
    }
    /// <summary>
    /// The agent fee is 1.2 × wage × term, in integer arithmetic with the multiplication first.
    /// Example: 10,000 × 3 × 12 / 10 = 36,000.
    /// </summary>
    public int GetAgentFee (int wage, int term)
    {           
        return wage * term * 12 / 10;
    }
    /// <summary>
    /// Half the wage for each remaining contract week, scaled by morale as a fraction with a floor
    /// of 0.25, then rounded by Utils.RoundSeverence. Example: 20 weeks at a wage of 10,000 with
    /// morale 80 gives 20 × 5,000 × 0.8 = 80,000 before rounding. Wage / 2 is integer division.
    /// </summary>
    public int GetDefaultSeverence (Player player)
    {
        float factor = Mathf.Max(player.Morale / 100, 0.25f); // don't penalise player as they're not instigating, neither should be get payoff for bad moral
        float remainingTerm = (float)player.GetRemainingContractWeeks() * (player.Wage / 2); // remaining wage owed
        remainingTerm *= factor;
        remainingTerm = Utils.RoundSeverence(remainingTerm);
        return (int)remainingTerm;
    }
    /// <summary>
    /// Removes a player from this squad and handles the consequences. With severance, this club
    /// pays GetDefaultSeverence, and the player loses his listing, value and wage. A non-null
    /// movingToClub marks a transfer: the club reference is kept for the buyer and no retirement
    /// roll happens. On a free release he retires if he was already retiring at the user's club;
    /// otherwise players aged 33 or more may retire at double the DetermineRetirees rates.
    /// </summary>
    public void ReleasePlayer(Player player, bool severance, Club movingToClub = null, int feePaid = 0)
    {
        if (player == null) return;
        Club playerTeam = null;
        // Severance and cleanup happen only if the player is actually in _allPlayers. The
        // retirement and status steps below run either way.
        for (int count = _allPlayers.Count - 1; count >= 0; count--)
        {
            if (_allPlayers[count] == player)
            {
                // deduct severance from club and add to player

                if (severance)
                {
                    _parentClub._financeController.PaySeverance(GetDefaultSeverence(player));
                }
                if (player.GetClub() != null)
                {
                    playerTeam = player.GetClub();
                    if (playerTeam == GameManager.Instance.GetMyClub())
                    {
                        MailManager.ClearMailForPlayer(Mail.MailType.LoanEnquiryPlayer, player);

                        MailManager.ClearMailForPlayer(Mail.MailType.TransferOfferReceived1, player);
                        MailManager.ClearMailForPlayer(Mail.MailType.TransferOfferReceived2, player);
                        MailManager.ClearMailForPlayer(Mail.MailType.TransferOfferReceived3, player);
                    }
                        
                }
                // clear tx list status
                if (player.IsTransferListed())
                {
                    player.Unlist();
                }
                player.ClearValue();
                player.Wage = 0;
                if (movingToClub == null)
                {
                    // Only free releases clear the club reference; on a transfer, Hire assigns the
                    // new club immediately afterwards.
                    _allPlayers[count].SetClub(null); // checked for null data all over the place
                }
                _allPlayers.RemoveAt(count);
                break;
            }
        }
        if (_parentClub == GameManager.Instance.GetMyClub() && player.IsRetiring() && movingToClub == null)
        {
            player.Retire();
        }
        else
        {
            // Example: at 34 a keeper retires with probability 32% and an outfielder with 60%;
            // outfielders aged 36 or more always retire.
            if (player.GetAge() >= 33 && movingToClub == null)
            {
                int rng = UnityEngine.Random.Range(0, 100);
                // gks retire later
                if (player.Position == PlayingPosition.GK)
                {
                    if (rng < (player.GetAge() - 32) * 16)
                    {
                        player.Retire();
                    }
                }
                else if (rng < (player.GetAge() - 32) * 30)
                {
                    player.Retire();
                }
            }
        }
        player.SetSquadStatus(SquadStatus.None); // remove ref to this squads Matchsquad
        // The retiring flag is cleared once the decision is made.
        player.SetRetiring(false);
        _parentClub.UpdateClubRating();
        if (_parentClub == GameManager.Instance.GetMyClub())
        {
            MoraleManager.UpdateMoraleAfterLosingPlayer(player);
            TransferMarket.AddToTransferHistory(player, DateManager.GetDate(), _parentClub, movingToClub, feePaid); // when sold list to player
            TickerTapeList.RemoveEntriesFromPlayer(player); // remove any unused entries in the ticker tape listing
            // The newspaper story runs only for transfers out, not free releases, of players rated
            // more than 1 above the club rating.
            if (player.GetRoundedOverallRating() > _parentClub.GetClubRating() + 1 && movingToClub != null)
            {
                Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.PlayerSold, player.PlayerID);
            }
        }
        player.ClearTransferState();
     }
    /// <summary>
    /// Filters by the status UpdateSquadStatuses last assigned.
    /// </summary>
    public List <Player> GetFirstStringPlayers ()
    {
        List<Player> fsPlayers = new List<Player>();
        for (int i = 0; i < _allPlayers.Count; i++)
        {
            if (_allPlayers[i]._squadStatus == SquadStatus.FirstString)
            {
                fsPlayers.Add(_allPlayers[i]);
            }
        }
        return fsPlayers;
    }
    /// <summary>
    /// Returns reserves and surplus players together, in roster order.
    /// </summary>
    public List<Player> GetSurplusAndReservePlayers ()
    {
        List<Player> res = new List<Player>();
        for (int i = 0; i < _allPlayers.Count; i++)
        {
            if (_allPlayers[i]._squadStatus == SquadStatus.Surplus || _allPlayers[i]._squadStatus == SquadStatus.Reserves)
            {
                res.Add(_allPlayers[i]);
            }
        }
        return res;
    }
    /// <summary>
    /// Prospects, leaving out borrowed players.
    /// </summary>
    public List<Player> GetProspectPlayers()
    {
        List<Player> pross = new List<Player>();
        for (int i = 0; i < _allPlayers.Count; i++)
        {
            if (_allPlayers[i]._squadStatus == SquadStatus.Prospects && !_allPlayers[i].IsOnLoan())
            {
                pross.Add(_allPlayers[i]);
            }
        }
        return pross;
    }
    /// <summary>
    /// Counts players for each playstyle value 0 to 4 and returns the most common. A tie goes to
    /// the manager's preferred style; otherwise the earlier value stays. Example: counts 3, 5, 5,
    /// 2, 0 give 2 if the manager prefers 2, else 1. The initial 5 is returned only when no player
    /// has a style in 0–4 and the manager's preference also lies outside that range.
    /// </summary>
    public PlayStyle GetSquadsPrefferedPlayStyle ()
    {
        int numberOfPlayers = _allPlayers.Count;
        int thisCount = 0;
        int highestCount = 0;
        int ret = 5;
        int preferred = _parentClub.GetStaffMember(StaffType.Manager).PreferredPlaystyle;
        for (int count = 0; count < 5; count++)
        {
            thisCount = 0;
            for (int count2 = 0; count2 < numberOfPlayers; count2++)
            {
                if (_allPlayers[count2].PreferredPlaystyle == count)
                {
                    thisCount++;
                }
            }
            if (thisCount > highestCount || (thisCount == highestCount && preferred == count) )
            {
                ret = count;
                highestCount = thisCount;
            }
        }
        return (PlayStyle)ret;
    }
    /// <summary>
    /// Style harmony score: ±0.2 for each of the assistant and the coach depending on whether they
    /// match the manager's playstyle, and ±0.2 for each of the first eleven entries of _allPlayers
    /// (roster order, not the match lineup). The range is −2.6 to +2.6, and the result is 0 without
    /// a manager. Needs at least 11 players in the list.
    /// </summary>
    public float GetStyleRating ()
    {
        float ret = 0;
        Staff manager = _parentClub._staffController.GetStaffMember(StaffType.Manager);
        Staff assManager = _parentClub._staffController.GetStaffMember(StaffType.AssistantManager);
        Staff coach = _parentClub._staffController.GetStaffMember(StaffType.Coach);
        if (manager != null)
        {
            if (assManager != null)
            {
                if (assManager.PreferredPlaystyle == manager.PreferredPlaystyle)
                {
                    ret += 0.2f;
                }
                else
                {
                    ret -= 0.2f;
                }
            }
            if (coach != null)
            {
                if (coach.PreferredPlaystyle == manager.PreferredPlaystyle)
                {
                    ret += 0.2f;
                }
                else
                {
                    ret -= 0.2f;
                }
            }
            for (int count = 0; count < 11; count++)
            {
                List<Player> squad = GetPlayers();
                if (squad[count] != null)
                {
                    if (squad[count].PreferredPlaystyle == manager.PreferredPlaystyle)
                    {
                        ret += 0.2f;
                    }
                    else
                    {
                        ret -= 0.2f;
                    }
                }
            }
        }

        return ret;
    }
    /// <summary>
    /// Each uninjured player's fitness grows by 80% of itself, capped at 100. Example: 40 becomes
    /// 72; 60 would reach 108 and is capped at 100.
    /// </summary>
    public void SendPlayersToFitnessCamp ()
    {
        for (int count = 0; count < _allPlayers.Count; count++)
        {
            if (!_allPlayers[count].IsInjured())
            {
                float newFit = _allPlayers[count].Fitness + (_allPlayers[count].Fitness * 0.8f);
                if (newFit > 100)
                {
                    newFit = 100;
                }
                _allPlayers[count].Fitness = newFit;
            }
        }
    }
}
