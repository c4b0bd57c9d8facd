/*
 * Holds the clubs of one country and tier, ranks them into a table and offers static per-country
 * lookups for names and promotion and relegation counts. The constructor and PopulateLeague
 * rebuild membership from DataManager.Instance.Clubs and tell each member its league through
 * SetCurrentLeague. Sort replaces the member list with a ranked copy, and both SetClubRanks and
 * GetLeagueTable(true) go through it. The order a caller sees therefore depends on whether a sort
 * has happened since the last change.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using I2.Loc;

public class League {
	/// <summary>
	/// Replaced rather than changed in place by PopulateLeague and Sort, so a list returned earlier
	/// by GetLeagueTable does not follow later re-sorts or rebuilds.
	/// </summary>
	private List<Club>	_teams = new List<Club>();
	public int 			_tier;
	public Country 		_country;

	public League( Country country, int tier )
	{
		_country = country;
		_tier = tier;

		PopulateLeague();
	}

	public void PopulateLeague()
	{
		// Former members have their league info cleared and their season stats reset before being
		// dropped.
		for( int i = 0; i < _teams.Count; ++i )
		{
			_teams[i].ClearLeagueInfo();
			_teams[i].ResetSeasonStats();
		}
		_teams.Clear();

		// FindAll returns a new list of every club whose Country and Tier match; if none match,
		// the league is left empty.
		_teams = DataManager.Instance.Clubs.FindAll( c => c.Country == _country && c.Tier == _tier );

		for( int i = 0; i < _teams.Count; ++i )
		{
			_teams[i].SetCurrentLeague(this);
		}
	}

	public void AddClub( Club club )
	{
		// A club already present is ignored and is not notified again.
		if( !_teams.Contains( club ) )
		{
			_teams.Add( club );
			club.SetCurrentLeague(this);
		}
	}

	private void Sort()
	{
		// Ties fall through points, then goal difference, then goals for, then club name
		// descending, so clubs level on all three figures appear in reverse name order.
		_teams = _teams.OrderByDescending( c => c.GetLeagueInfo().points )
						.ThenByDescending( c => c.GetLeagueInfo().goalDiff )
						.ThenByDescending( c => c.GetLeagueInfo().goalsFor )
						.ThenByDescending( c => c.ClubName )
						.ToList();
	}

	public List<Club> GetLeagueTable( bool sort )
	{
		// With sort false, the order is whatever the last Sort or population left.
		if( sort )
		{
			Sort();
		}
		return _teams;
	}

	public static string GetLeagueName( string id )
	{
		// A user-edited name for the id takes precedence; otherwise the built-in table applies,
		// and an unknown id gives an empty string without logging.
		if( DataManager.Instance.CurrentUser.CompetitionNameEdits != null )  
		{				
			if( DataManager.Instance.CurrentUser.CompetitionNameEdits.ContainsKey( id )  )
			{
				return DataManager.Instance.CurrentUser.CompetitionNameEdits[id];
			}
		}
		
		switch( id )
		{
			case "E_1": return "Prem League";
			case "E_2": return "Championship";
			case "E_3": return "League 1";
			case "E_4": return "League 2";
			case "E_5": return "Conference";
			case "F_1": return "Ligue Un";
			case "F_2": return "Ligue Deux";
			case "F_3": return "Championnat National";
			case "F_4": return "Championnat de France Amateur";
			case "G_1": return "Liga Eins";
			case "G_2": return "liga Zwei";
			case "G_3": return "Liga Drei";
			case "G_4": return "Regionalliga";
			case "I_1": return "Lega A";
			case "I_2": return "Lega B";
			case "I_3": return "Lega Pro";
			case "I_4": return "Serie D";
			case "S_1": return "Liga 1";
			case "S_2": return "Liga 2";
			case "S_3": return "Liga 3";
			case "S_4": return "Tercera Division";
			default: return string.Empty;
		}
	}
	
	/// <summary>
	/// Netherlands has a name here but no entries in the tier-based lookups below.
	/// </summary>
	public static string GetCountryName( Country country )
	{
		switch( country )
		{
			case Country.England: return ScriptLocalization.England;
			case Country.France:  return ScriptLocalization.France;
			case Country.Germany: return ScriptLocalization.Germany;
			case Country.Italy: return ScriptLocalization.Italy;
			case Country.Netherlands: return ScriptLocalization.Netherlands;
			case Country.Spain: return ScriptLocalization.Spain;
			default: Debug.LogError( "Invalid country" ); return string.Empty;
		}
	}

	/// <summary>
	/// A country with no case, or a tier outside its listed range, breaks out to the error log and
	/// an empty string, e.g. Netherlands at any tier, or England tier 6.
	/// </summary>
	public static string GetLeagueName( Country country, int tier )
	{
		switch( country )
		{
			case Country.England:
				switch( tier )
				{
					case 1: return "Prem League";
					case 2: return "Championship";
					case 3: return "League 1";
					case 4: return "League 2";
					case 5: return "Conference";
				}
				break;
			case Country.France:
				switch( tier )
				{
					case 1: return "Ligue Un";
					case 2: return "Ligue Deux";
					case 3: return "Championnat National";
					case 4: return "Championnat de France Amateur";
				}
				break;
			case Country.Germany:
				switch( tier )
				{
					case 1: return "Liga Eins";
					case 2: return "liga Zwei";
					case 3: return "Liga Drei";
					case 4: return "Regionalliga";
				}
				break;
			case Country.Italy:
				switch( tier )
				{
					case 1: return "Lega A";
					case 2: return "Lega B";
					case 3: return "Lega Pro";
					case 4: return "Lega D";
				}
				break;
			case Country.Spain:
				switch( tier )
				{
					case 1: return "Liga 1";
					case 2: return "Liga 2";
					case 3: return "Liga 3";
					case 4: return "Tercera Division";
				}
				break;
		}
		Debug.LogError( "Invalid country/tier combination" );
		return string.Empty;
	}

	public static int GetAutomaticPromotionCount( Country country, int tier )
	{
		// Tier 1 always returns 0, and any combination not listed, such as France tier 3, also
		// yields 0.
		if( tier == 1 )
			return 0;

		switch( country )
		{
			case Country.England:
				switch( tier )
				{
					case 2: return 2;
					case 3: return 2;
					case 4: return 3;
					case 5: return 1;
				}
				break;
			case Country.France:
				if( tier == 2 )
					return 3;
				break;
			case Country.Germany:
				switch( tier )
				{
					case 2: return 2;
					case 3: return 2;
				}
				break;
			case Country.Italy:
				switch( tier )
				{
					case 2: return 2;
					case 3: return 2;
				}
				break;
			case Country.Spain:
				switch( tier )
				{
					case 2: return 2;
					case 3: return 3;
				}
				break;
		}

		return 0;
	}
	
	public static int GetAutomaticRelegationCount( Country country, int tier )
	{
		// Germany and Italy return a fixed count whatever the tier; other unlisted combinations,
		// including every Netherlands tier, yield 0.
		switch( country )
		{
			case Country.England:
				switch( tier )
				{
					case 1: return 3;
					case 2: return 3;
					case 3: return 4;
					case 4: return 2;
					case 5: return 4;
				}
				break;
			case Country.France:
				switch( tier )
				{
					case 1: return 3;
					case 2: return 3;
				}
				break;
			case Country.Germany:
				return 2;
			case Country.Italy:
				return 3;
			case Country.Spain:
				switch( tier )
				{
					case 1: return 3;
					case 2: return 4;
					case 3: return 4;
				}
				break;
		}

		return 0;
	}


	public void SetClubRanks()
	{
		Sort();

		for( int i = 0; i < _teams.Count; ++i )
		{
			// Ranks are 1-based in sorted order, so the leader gets 1.
			_teams[i].SetCurrentRank( i+1 );
		}
	}

	public int GetTeamCount()
	{
		return _teams.Count;
	}

	public int GetAverageSquadRating()
	{
		int total = 0;

		for( int i = 0; i < _teams.Count; ++i )
		{
			total += _teams[i].GetClubRating();
		}

		// Integer division truncates, so a total of 205 over 3 clubs gives 68; a league with no
		// clubs throws DivideByZeroException.
		return total / _teams.Count;
	}
}
