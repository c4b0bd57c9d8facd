/*
 * Holds one side's lineup slots, reserves, three staff and tactical choices for a match, and turns
 * them into staff, fitness, defence, possession and attack ratings. Slot positions come from
 * FormationManager for the chosen formation, optionally shifted by the defensive tactic or
 * mentality. Each rating weighs every outfield slot by how far its pitch row lies from the zone
 * that rating cares about. UpdateActivePlayers pushes slot positions to the players and
 * UpdateRatings caches the three headline ratings. The rating methods return 0 until _initialised
 * is set, so that flag must be raised once the lineup is filled; substitutions swap players
 * between the slots and _reserves.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

public class MatchSquad
{
	/// <summary>
	/// Fixed eleven slots indexed by formation position, where a null entry is an empty slot. Index
	/// 0 is used by UpdateActivePlayers and the fitness average but skipped by every defence,
	/// possession and attack rating.
	/// </summary>
	public Player[] _activePlayers = new Player[11];

	public Staff _manager;
	public Staff _assManager;
	public Staff _coach;

	public FormationID _formation;
	public PlayStyle _playStyle;
	public DefensiveTactic _defenseTactic;
	public Mentality _mentality;

	/// <summary>
	/// Gate for all four rating methods: while false they return 0 without reading the lineup.
	/// </summary>
	public bool _initialised;
	/// <summary>
	/// Cached result of GetStaffMod; while it is 0 the next call recomputes it.
	/// </summary>
	private float _staffMod;
	private float _attackRating;
	private float _possessionRating;
	private float _defenseRating;

	public int _injuries;

	public List<Player> _reserves = new List<Player>();

	//Match Stats are changed in the match state manager
	public MatchStats _stats = new MatchStats();

	/// <summary>
	/// Gives each filled slot its index and the formation's origin for that index. Call it after
	/// changing _formation or moving players between slots so the players hold current positions.
	/// </summary>
	public void UpdateActivePlayers()
	{
		for(sbyte i = 0; i < _activePlayers.Length; i++)
		{
			if(_activePlayers[i] != null)
				_activePlayers[i].SetActivePosition(i,FormationManager.GetPositionOrigin(_formation,i));
		}
	}

	/// <summary>
	/// Caches the three headline ratings from unshifted formation positions with mods off. Attack
	/// comes from GetOffenseRating, which also counts finishing, not from GetAttackRating.
	/// </summary>
	public void UpdateRatings()
	{
		_attackRating = GetOffenseRating(false,false);
		_possessionRating = GetMidRating(false,false);
		_defenseRating = GetDefensiveRating(false,false);
	}

	/// <summary>
	/// Returns a multiplier near 1, clamped to 0.97–1.03, built as (staff rating - average player
	/// Overall + play-style agreement) × 0.004 + 1. Example: manager 70, assistant 60 and coach 50
	/// give (350+180+100)/10 = 63, and a team average of 65 makes that -2. Both staff matching the
	/// manager adds 0.5, and 6 of 11 players matching adds 0.2, so the result is (-2+0.7) × 0.004 +
	/// 1 = 0.9948.
	/// </summary>
	public float GetStaffMod()
	{
		if(_staffMod == 0)
		{
			//Staff strength based on staff rating, staff play style and player play style
			float staffRating = 0;
			float teamRating = 0;
			float playStyleMod = 0;

			// Reads all eleven slots without a null check, so every slot must be filled before the
			// first call.
			for(int i = 0; i < 11; i++)
			{
				teamRating += _activePlayers[i].Overall;
			} 
			teamRating /=11;

			// Without all three staff, staffRating and playStyleMod stay 0, so the clamp holds the
			// result at 0.97 for any team average of 7.5 or more.
			if(_manager != null && _assManager != null && _coach != null)
			{
				//If the manager is the user, reduce his manager rating a bit to make the game harder for the player if he chooses.
				if(DataManager.Instance.CurrentUser.ForceManagerToMatchYourPlayStyle == 0 || GameManager.Instance.GetMyClub() == null || _manager.ClubID != GameManager.Instance.GetMyClub().ClubID)
				{
					// Weights manager, assistant and coach 5:3:2, so dividing by 10 gives a
					// weighted average.
					staffRating = _manager.Rating*5 + _assManager.Rating*3 + _coach.Rating*2;
					staffRating /= 10;
				}
				else
				{
					// The manager counts at 95%, e.g. a rating of 70 is weighted as 66.5.
					staffRating = _manager.Rating*0.95f*5 + _assManager.Rating*3 + _coach.Rating*2;
					staffRating /= 10;
				}

				if(_assManager.PreferredPlaystyle == _manager.PreferredPlaystyle)
				{
					playStyleMod+= 0.25f;
				}
				else
					playStyleMod-= 0.25f;

				if(_coach.PreferredPlaystyle == _manager.PreferredPlaystyle)
				{
					playStyleMod+= 0.25f;
				}
				else
					playStyleMod-= 0.25f;

				// Each filled slot adds 0.2 when the player's style matches the manager's and
				// subtracts 0.2 otherwise, so a full eleven moves the sum by up to ±2.2.
				for(int i = 0; i < 11;i++)
				{
					if(_activePlayers[i] != null)
					{
						if(_activePlayers[i].PreferredPlaystyle ==  _manager.PreferredPlaystyle)
						{
							playStyleMod+= 0.2f;
						}
						else
							playStyleMod-= 0.2f;
					}
				}
			}

			_staffMod = staffRating - teamRating;
			_staffMod += playStyleMod;
			_staffMod *= 0.004f;
			_staffMod += 1;
		}
		//Using 3% to match the original version
		return Mathf.Clamp(_staffMod,.97f,1.03f);
	}

	/// <summary>
	/// Empty slots add nothing but still count in the divisor, e.g. ten players at fitness 90 give
	/// 900/11, truncated to 81.
	/// </summary>
	public int GetFitnessRating()
	{
		float fitness = 0;
		for(int i = 0; i < _activePlayers.Length;i++)
		{
			if(_activePlayers[i] != null)
			{
				fitness += _activePlayers[i].Fitness;
			}
		}

		return (int)(fitness / _activePlayers.Length);
	}

	// Designed to match the original calculation
	public float GetDefensiveRating(bool withMods, bool useDefTactic)
	{
		// Returns a weighted average of player defence scaled by (gaps+20)/30.0603, so the same
		// average over more total weight rates higher. useDefTactic reads slot rows from the
		// formation shifted by _defenseTactic.
		if(!_initialised)
			return 0;

		float gaps = 0;
		float positionCalc = 0;
		float weighting = 0;

		// Slot 0 is left out. An empty slot adds only to the denominator, with weight 2 for rows
		// up to y = 7, falling by a factor of 1.135 per row beyond that to a floor of 0.15. For
		// example, y = 15 adds about 0.25, so holes near the back dilute the average most.
		for(int i = 1 ; i < 11; i++)
		{
			if(_activePlayers[i] == null)
			{
				//Gap
				if(useDefTactic)
				{
					gaps+= 2-(Mathf.Min(2.85f, Mathf.Pow(1.135f, Mathf.Max((FormationManager.GetPositionOrigin(_formation, i,_defenseTactic)).y - 7,0))) - 1);
				}
				else
				{
					gaps+= 2-(Mathf.Min(2.85f, Mathf.Pow(1.135f, Mathf.Max((FormationManager.GetPositionOrigin(_formation, i)).y - 7,0))) - 1);
				}
				continue;
			}
			if( _activePlayers[i] != null)
			{
				if(useDefTactic)
				{
					weighting = _activePlayers[i].GetDefensiveWeighting((FormationManager.GetPositionOrigin(_formation, i, _defenseTactic).y));
				}
				else
				{
					weighting = _activePlayers[i].GetDefensiveWeighting((FormationManager.GetPositionOrigin(_formation, i).y));
				}
				// The same player weighting goes into both sums, which makes positionCalc/gaps a
				// weighted average.
				positionCalc+= _activePlayers[i].GetDefense(withMods)*weighting; 
				gaps+= weighting; //gap value is 2
			}
		}

		//Final rating calc
		return (positionCalc/gaps) * ((gaps+20)/30.0603f);
	}

	public float GetMidRating(bool withMods, bool useMentality)
	{		
		// Uses the same scheme as the defensive rating, with possession values. An empty slot
		// weighs 3 at row 14 and loses a factor of 1.28 per row away in either direction, down to
		// 0.2. useMentality shifts rows by _mentality, and the result is scaled by
		// (gaps+20)/31.70238.
		if(!_initialised)
			return 0;

		float gaps = 0;
		float positionCalc = 0;
		float weighting = 0;

		for(int i = 1 ; i < 11; i++)
		{
			if(_activePlayers[i] == null)
			{
				//Gap
				if(useMentality)
				{
					gaps+= 3-(Mathf.Min(3.8f, Mathf.Pow(1.280f, Mathf.Max(Mathf.Abs(14 - (FormationManager.GetPositionOrigin(_formation, i,_mentality)).y),0))) - 1);
				}
				else
				{
					gaps+= 3-(Mathf.Min(3.8f, Mathf.Pow(1.280f, Mathf.Max(Mathf.Abs(14 - (FormationManager.GetPositionOrigin(_formation, i)).y),0))) - 1);
				}
				continue;
			}
			if( _activePlayers[i] != null)
			{
				if(useMentality)
				{
					weighting = _activePlayers[i].GetPossessionWeighting((FormationManager.GetPositionOrigin(_formation, i,_mentality).y));
				}
				else
				{
					weighting = _activePlayers[i].GetPossessionWeighting((FormationManager.GetPositionOrigin(_formation, i).y));
				}
				positionCalc+= _activePlayers[i].GetPossession(withMods)*weighting; 
				gaps+= weighting; //gap value is 1
			}
		}

		//Final rating calc
		return (positionCalc/gaps) * ((gaps+20)/31.70238f);
	}

	public float GetAttackRating(bool withMods, bool useMentality)
	{
		// Uses the same scheme with attacking values. The exponent is 28 - (y+7), so an empty slot
		// weighs 2 at row 21 or higher and falls by a factor of 1.135 per row further back, down
		// to 0.25. The result is scaled by (gaps+20)/27.453041.
		if(!_initialised)
			return 0;

		float gaps = 0;
		float positionCalc = 0;
		float weighting = 0;

		for(int i = 1 ; i < 11; i++)
		{
			if(_activePlayers[i] == null)
			{
				//Gap
				if(useMentality)
				{
					gaps+= 2-(Mathf.Min(2.75f, Mathf.Pow(1.135f, Mathf.Max(28 - ((FormationManager.GetPositionOrigin(_formation, i,_mentality)).y + 7),0))) - 1);
				}
				else
				{
					gaps+= 2-(Mathf.Min(2.75f, Mathf.Pow(1.135f, Mathf.Max(28 - ((FormationManager.GetPositionOrigin(_formation, i)).y + 7),0))) - 1);
				}
				continue;
			}
			if( _activePlayers[i] != null)
			{
				if(useMentality)
				{
					weighting = _activePlayers[i].GetAttackWeighting(((FormationManager.GetPositionOrigin(_formation, i,_mentality)).y));
				}
				else
				{
					weighting = _activePlayers[i].GetAttackWeighting(((FormationManager.GetPositionOrigin(_formation, i)).y));
				}
				positionCalc+= _activePlayers[i].GetAttacking(withMods)*weighting; 
				gaps+= weighting; //gap value is 2
			}
		}

		//Final rating calc
		return (positionCalc/gaps) * ((gaps+20)/27.453041f);
	}

	public float GetOffenseRating(bool withMods, bool useMentality)
	{
		// Works like GetAttackRating, but each player adds attacking plus finishing under one
		// weighting. Halving attackCalc turns that into their mean, e.g. attacking 70 and
		// finishing 80 count as 75.
		if(!_initialised)
			return 0;

		float gap = 0;
		float attackCalc = 0;
		float weighting = 0;

		for(int i = 1 ; i < 11; i++)
		{
			//Gap
			if(_activePlayers[i] == null)
			{
				//Gap
				if(useMentality)
				{
					gap+= 2-(Mathf.Min(2.75f, Mathf.Pow(1.135f, Mathf.Max(28 - ((FormationManager.GetPositionOrigin(_formation, i,_mentality)).y + 7),0))) - 1);
				}
				else
				{
					gap+= 2-(Mathf.Min(2.75f, Mathf.Pow(1.135f, Mathf.Max(28 - ((FormationManager.GetPositionOrigin(_formation, i)).y + 7),0))) - 1);
				}
				continue;
			}
			if( _activePlayers[i] != null)
			{
				if(useMentality)
				{
					weighting = _activePlayers[i].GetAttackWeighting(((FormationManager.GetPositionOrigin(_formation, i,_mentality)).y));
				}
				else
				{
					weighting = _activePlayers[i].GetAttackWeighting(((FormationManager.GetPositionOrigin(_formation, i)).y));
				}
				attackCalc+= _activePlayers[i].GetAttacking(withMods)*weighting; 
				attackCalc+= _activePlayers[i].GetFinishing(withMods)*weighting; 
				

				gap+= weighting; //gap value is 2
			}
		}

		//Final rating calc
		return ((attackCalc/2)/gap) * ((gap+20)/27.453041f);
	}

	/// <summary>
	/// True when any reserve has exactly this PlayingPosition; it does not check whether that
	/// reserve has already played.
	/// </summary>
	public bool IsSubAvailable(PlayingPosition pos)
	{
		if(_reserves.FirstOrDefault(p => p.Position == pos) != null)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Among reserves whose last-match end time is negative, picks the one with the highest
	/// GetRatingForLocation at this coordinate. bestRating starts at 0, so the result is null when
	/// none qualifies or every rating is 0 or less.
	/// </summary>
	public Player GetBestSub(PitchCoord pos)
	{
		float bestRating = 0;
		float newRating = 0;
		Player bestSub = null;

		if(_reserves == null)
		{
			Debug.LogError("Null Reserves");
			return null;
		}

		for(int i = 0; i < _reserves.Count; i++)
		{
			if(_reserves[i] == null)
			{
				Debug.Log("Null entry in reserves");
				continue;
			}
			if(_reserves[i]._lastMatchStats == null)
			{
				Debug.LogError("Reserve has null last match stats");
				// Fills in missing stats so the end-time check below can read them.
				_reserves[i]._lastMatchStats = new PlayerMatchStats();
			}
			if(_reserves[i]._lastMatchStats._endTime < 0)
			{
				newRating = _reserves[i].GetRatingForLocation(pos,true);
				
				if(newRating > bestRating)
				{
					bestRating = newRating;
					bestSub = _reserves[i];
				}
			}
		}

		return bestSub;
	}

	/// <summary>
	/// Does nothing unless sub is currently a reserve. The outgoing player goes into _reserves
	/// before the slot is overwritten, otherwise that reference would be lost; an empty slot adds
	/// nothing to _reserves.
	/// </summary>
	public void SubstitutePlayer(int index, Player sub)
	{
		if(!_reserves.Contains(sub))
			return;

		if(_activePlayers[index] != null)
			_reserves.Add(_activePlayers[index]);

		_activePlayers[index] = sub;
		
		_reserves.Remove (sub);
	}
}
