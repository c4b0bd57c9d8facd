/*
 * Keeps the game's current date and a day index in static state and moves the game forward one day
 * at a time. SetDate and AdvanceDate both update the date and index together, then raise
 * DateChanged. AdvanceDate also runs each manager's daily update in a fixed order. The index and
 * the end-of-season date both turn on early June: the index counts days since the most recent 6
 * June, and the season end is 7 June.
 */
using UnityEngine;
using System;
using System.Globalization;

public class DateManager {

	private static DateTime 	gameDate;
	public	static Action		DateChanged;

	/// <summary>
	/// Sets the date to today and the index to 1 without deriving the index from that date, drops
	/// every DateChanged subscriber and raises no event.
	/// </summary>
	public static void HardReset()
	{
		gameDate 	= System.DateTime.Today;
		DateChanged = null;
		dayIndex 	= 1;
	}

	public static void SetDate( string date )
	{
		DateTime parsed;
		// Parses with DataManager.DateCulture; on failure only an error is logged, and the date,
		// index and listeners stay unchanged.
		if( System.DateTime.TryParse( date, DataManager.DateCulture, DateTimeStyles.None, out parsed ) == false )
		{
			Debug.LogError( "Not a valid date" );
		}
		else
		{
			gameDate = parsed;
			// Counts days since the latest 6 June before the date: 1 Aug 2023 gives 56 days from 6
			// Jun 2023, while 6 June itself takes the else branch and counts from the previous
			// year, giving 365 or 366.
			if( gameDate.Month > 6 || ( gameDate.Month == 6 && gameDate.Day > 6 ) )
			{
				dayIndex = gameDate.Subtract( new DateTime( gameDate.Year, 6, 6 ) ).Days;
			}
			else
			{
				dayIndex = gameDate.Subtract( new DateTime( gameDate.Year - 1, 6, 6 ) ).Days;
			}

			if( DateChanged != null )
			{
				DateChanged();
			}
		}
	}

	public static void SetDate( DateTime newDate )
	{
		gameDate = newDate;

		// Same day index rule as the string overload.
		if( gameDate.Month > 6 || ( gameDate.Month == 6 && gameDate.Day > 6 ) )
		{
			dayIndex = gameDate.Subtract( new DateTime( gameDate.Year, 6, 6 ) ).Days;
		}
		else
		{
			dayIndex = gameDate.Subtract( new DateTime( gameDate.Year - 1, 6, 6 ) ).Days;
		}

		if( DateChanged != null )
		{
			DateChanged();
		}
	}

	public static DateTime GetDate()
	{
		return gameDate;	
	}

	/// <summary>
	/// True on Fridays except 7 June, and except 8 June when (Year + 1) % 4 == 0; every other
	/// weekday returns false.
	/// </summary>
	public static bool IsWeeklyProcessDay()
	{
		if( gameDate.DayOfWeek == DayOfWeek.Friday )
		{
			if( gameDate.Month == 6 )
			{
				if( gameDate.Day == 7 )
				{
					return false;
				}
				else if( gameDate.Day == 8 )
				{
					if( ( gameDate.Year + 1 ) % 4 == 0 )
					{
						return false;
					}
					else
					{
						return true;
					}
				}
				else
				{
					return true;
				}
			}
			else
			{
				return true;
			}
		}
		else
		{
			return false;
		}
	}

	public static void AdvanceDate()
	{
		// The date and index move first so DateChanged listeners and the daily updates below see
		// the new day; reaching 7 June restarts the index at 1, which matches SetDate counting
		// from 6 June.
		gameDate = gameDate.AddDays(1);
		dayIndex++;

		if( gameDate.Month == 6 && gameDate.Day == 7 )
		{
			dayIndex = 1;			
		}	

		if( DateChanged != null )
		{
			DateChanged();
		}
		MailManager.AdvanceDate( 1 );
		TickerTapeList.AdvanceDay();

		JobManager.UpdateJobs();

		TransferMarket.DailyUpdate();	
		StaffTransferMarket.DailyUpdate();
		ConstructionController.UpdateConstruction();

		// The club-specific daily checks run only when GetMyClub returns a club; otherwise the
		// current user's reputation drops by 0.025 for each day advanced.
		Club club = GameManager.Instance.GetMyClub();

		if( club != null )
		{
			club._squadController.CheckForAndWarnAboutEndingContracts();
			club._staffController.CheckForAndWarnAboutEndingContracts();
			club._financeController.CheckSponsorshipRenewals();
			club.CheckDailyMessage();
		}
		else
		{
			DataManager.Instance.CurrentUser.AdjustReputation( -0.025f );
		}
	}

	private	static int dayIndex = 1;

	public static int GetDayIndex()
	{
		return dayIndex;
	}

	public static int GetWeek()
	{
		// Integer division: indexes 1–6 give week 0, and 56 gives week 8.
		return GetDayIndex() / 7;
	}

	public static int GetWeeksUntilEndOfSeason()
	{
		// Whole weeks to the end date, truncated: 13 days left gives 1.
		return ( GetEndOfSeasonDate() - gameDate ).Days / 7;
	}

	private static DateTime GetEndOfSeasonDate()
	{
		// On 7 June the end date is that same day, so 0 weeks remain; from 8 June it moves to 7
		// June of the next year.
		if( gameDate.Month < 6 || ( gameDate.Month == 6 && gameDate.Day < 8 ) )
		{
			return new DateTime( gameDate.Year, 6, 7 );
		}
		else
		{
			return new DateTime( gameDate.Year + 1, 6, 7 );
		}
	}
}
