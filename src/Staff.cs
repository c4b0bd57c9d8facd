/*
 * Models one staff member's identity, rating, wage, morale, contract and club; only [JsonProperty]
 * members are written to JSON. Contract dates are saved as a start string and an end year, and
 * InitialiseContract rebuilds them into DateTime fields. The live club reference is held apart
 * from ClubID and set through SetClub, so both must be restored after loading. Wage talks run from
 * GetMinimumWage through GetNewminimumAndAgentDemands, which mixes the current wage, rating
 * against the bidding club, board finances and morale. Other methods give compensation, severance,
 * qualification names, retirement chances and whether the member is drawn to the user's club.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;

[JsonObject(MemberSerialization.OptIn)]
public class Staff : IListData
{
	/// <summary>
	/// Start date as text, written month/day/year by SetContract and ExtendContract and parsed with
	/// DataManager.DateCulture.
	/// </summary>
	[JsonProperty] 
	string ContractStart;
	/// <summary>
	/// Only the end year is saved; InitialiseContract always rebuilds the end as a fixed day in
	/// that year.
	/// </summary>
	[JsonProperty] 
	int ContractEnd;
	[JsonProperty] 
	bool _wontRenew;

	/// <summary>
	/// Not serialised; ClubID is the saved link, and this reference is restored only through
	/// SetClub.
	/// </summary>
	private Club _currentClub;
	private DateTime _contractStartDate;
	private DateTime _contractEndDate;


	/// <summary>
	/// Exclusive upper rating bounds for levels 0 to 5: below 51 is level 0, 51–60 is level 1, and
	/// so on up to 91–100 at level 5.
	/// </summary>
	private static int[] coachingLevelLimits = new int[6]
	{51,61,71,81,91,101};
	/// <summary>
	/// Localised names read once, when the type is first initialised, and indexed by coaching
	/// level.
	/// </summary>
	private static string[] coachingQualifications = new string[6]
	{I2.Loc.ScriptLocalization.CoachingQualification1, I2.Loc.ScriptLocalization.CoachingQualification2, I2.Loc.ScriptLocalization.CoachingQualification3, I2.Loc.ScriptLocalization.CoachingQualification4, I2.Loc.ScriptLocalization.CoachingQualification5,I2.Loc.ScriptLocalization.CoachingQualification6};


	private static string[] physioQualifications = new string[6]
	{I2.Loc.ScriptLocalization.PhysioQualifications1, I2.Loc.ScriptLocalization.PhysioQualifications2, I2.Loc.ScriptLocalization.PhysioQualifications3, I2.Loc.ScriptLocalization.PhysioQualifications4, I2.Loc.ScriptLocalization.PhysioQualifications5, I2.Loc.ScriptLocalization.PhysioQualifications6};

	
	private int wage;
	[JsonProperty("PreferredPlaystyle")]
	private byte prefferedPlayStyle;
	private const int CoachingLevels = 6;
	private float morale;
	/// <summary>
	/// GetNewminimumAndAgentDemands sets this to 1.20 whenever the member has a club and back to
	/// 1.35 for a free agent.
	/// </summary>
	private float baseRatingModifier = 1.35f; //the rating modifier for how much a club wants this staff member
	
	[JsonProperty]
	public int StaffID{get;set;}
	[JsonProperty]
	public string Name{get;set;}
	[JsonProperty]
	public string DateOfBirth{get;set;}
	[JsonProperty]
	public StaffType Position{get;set;}
	[JsonProperty]
	public int ClubID{get;private set;}
	/// <summary>
	/// The setter rounds to the nearest 50 with Mathf.Round, which sends halves to the even
	/// multiple: 1234 becomes 1250 and 1225 becomes 1200.
	/// </summary>
	[JsonProperty]
	public int Wage
	{ 
		get
		{
			return wage;
		}
		set
		{
			wage = (int)(Mathf.Round(value / 50.0f) * 50);
		}
	}
	[JsonProperty]
	public string Nationality{get;set;}
	[JsonProperty]
	public string Status{get;set;}
	[JsonProperty]
	public int Personality{get;set;}
	[JsonProperty]
	public FormationID PreferredFormation{get;set;}
	/// <summary>
	/// At the user's club, the manager or coach reports the user's style when the matching force
	/// flag is 1. Everyone else returns the stored value, and MatchSquad.GetStaffMod compares these
	/// values. Not saved itself: the save holds the member's own style.
	/// </summary>
	public byte PreferredPlaystyle
	{get
		{
			if(GameManager.Instance.GetMyClub() != null && ClubID == GameManager.Instance.GetMyClub().ClubID)
			{
				if(((Position == StaffType.Manager && DataManager.Instance.CurrentUser.ForceManagerToMatchYourPlayStyle == 1)
				   || (Position == StaffType.Coach && DataManager.Instance.CurrentUser.ForceCoachToMatchYourPlayStyle == 1)))
				{
					return DataManager.Instance.CurrentUser.PreferredPlaystyle;
				}
				else
					return prefferedPlayStyle;
			}
			else
				return prefferedPlayStyle;
		}

		set
		{
			prefferedPlayStyle = value;
		}}
	[JsonProperty]
	public string Qualification{get;set;}
	[JsonProperty]
	public int Mentality{get;set;}
	[JsonProperty]
	public int Tactic{get;set;}
	[JsonProperty]
	public int Rating { get;set; }
	[JsonProperty]
	public int _avatarID {get;set;}

	[JsonProperty]
	public float Morale
	{
		get{ return morale;}
		set{ morale = value;}
	}
	/// <summary>
	/// Last change passed to AdjustMorale; not saved to JSON.
	/// </summary>
	public float MoraleChange{get;set;}

	[JsonProperty]
	public string Loyalty{get;set;}
	[JsonProperty]
	public int LastClub { get; set; }
	
	public int GetPreferredPlaystyle(bool withoutIntervention)
	{
		if(withoutIntervention)
			return prefferedPlayStyle;
		else
			return PreferredPlaystyle;
	}

	public int GetContractExpiryYear()
	{
		return _contractEndDate.Year;
	}

	public string GetContractExpiryYearString()
	{
		if(GetClub() != null)
			return _contractEndDate.Year.ToString();
		else
			return "-";
	}
	
	public string GetContractExpiryDateString()
	{
		if(GetClub() != null)
			return _contractEndDate.ToString("M/d/yyyy");
		else
			return "-";
	}


	
	/// <summary>
	/// Clamps morale to 0–100 but records the requested change, e.g. 95 + 10 gives 100 with
	/// MoraleChange 10.
	/// </summary>
	public void AdjustMorale(float moraleChange)
	{
		morale += moraleChange;
		if(morale < 0)
		{
			morale = 0;
		}
		if(morale > 100)
		{
			morale = 100;
		}
		MoraleChange = moraleChange;
	}
	
	/// <summary>
	/// Returns -1 for ClubID 159, the value SetClub stores for no club; otherwise returns whole
	/// days since the contract start.
	/// </summary>
	public int GetTimeInJob()
	{
		if(ClubID == (int)Utils.SpecialClubIDs.FreeAgent)
			return -1;
		return (DateManager.GetDate().Subtract(_contractStartDate).Days);
	}
	
	/// <summary>
	/// Must run after loading so the DateTime fields exist. An unparseable ContractStart leaves the
	/// start at DateTime.MinValue. An end year of 0 or less gives a fixed past end, so the
	/// remaining-time methods return 0.
	/// </summary>
	public void InitialiseContract()
	{
		DateTime.TryParse(ContractStart, DataManager.DateCulture,System.Globalization.DateTimeStyles.None,out _contractStartDate);
		
		if(ContractEnd > 0)
		{
			_contractEndDate = new DateTime(ContractEnd,6,30);
		}
		else
		{
			_contractEndDate = new DateTime(2001,6,30);	
		}
	}

	/// <summary>
	/// Updates the runtime dates and their saved forms together and clears the won't-renew flag.
	/// </summary>
	public void SetContract(DateTime startDate, DateTime endDate)
	{
		_contractStartDate = startDate;
		_contractEndDate = endDate;
		
		ContractStart = (_contractStartDate.Month + "/" + _contractStartDate.Day + "/" + _contractStartDate.Year);
		ContractEnd = _contractEndDate.Year;
		_wontRenew = false;
	}

	public void SetWontRenewContract()
	{
		_wontRenew = true;
	}

	public bool GetWontRenewContract()
	{
		return _wontRenew;
	}

	/// <summary>
	/// Restarts the contract today but extends from the old end date, e.g. an end in year N with 2
	/// years added becomes year N+2.
	/// </summary>
	public void ExtendContract(int years)
	{
		_contractStartDate = DateManager.GetDate();
		ContractStart = (_contractStartDate.Month + "/" + _contractStartDate.Day + "/" + _contractStartDate.Year);

		_contractEndDate = _contractEndDate.AddYears(years);
		ContractEnd = _contractEndDate.Year;
		_wontRenew = false;
	}
	
	/// <summary>
	/// Remaining days, clipped at 0 after expiry and 0 for ClubID 159. The next two methods divide
	/// the same count by 7 and by 30 with integer division, e.g. 100 days is 14 weeks or 3 months.
	/// </summary>
	public int GetRemainingContractDays()
	{
		if(ClubID == (int)Utils.SpecialClubIDs.FreeAgent)
			return 0;		
		int diff = _contractEndDate.Subtract(DateManager.GetDate()).Days;
		return Mathf.Max(diff,0);
	}

	public int GetRemainingContract()
	{
		if(ClubID == (int)Utils.SpecialClubIDs.FreeAgent)
			return 0;		
		int diff = _contractEndDate.Subtract(DateManager.GetDate()).Days;
		return Mathf.Max(diff/7,0);
	}

	public int GetRemainingContractMonths()
	{
		if(ClubID == (int)Utils.SpecialClubIDs.FreeAgent)
			return 0;		
		int diff = _contractEndDate.Subtract(DateManager.GetDate()).Days;
		return Mathf.Max(diff/30,0);
	}

	/// <summary>
	/// Example: rating 70 at age 50 gives 100 days. GetContractStatusString reports won't renew
	/// once fewer days than this remain.
	/// </summary>
	public int GetDaysToContractDeadline()
	{
		//Magical formula that determines how many days we wait before starting to offer or leaving a club.
		int daysToContractDeadline = Rating - 20 + GetAge();

		return daysToContractDeadline;
	}
	
	/// <summary>
	/// Moves a negative ClubID one step toward 0 per call; Retire sets -4, so four calls bring it
	/// to 0. Non-negative IDs stay unchanged.
	/// </summary>
	public void IncrementClubID()
	{
		if(ClubID<0)
		{
			ClubID++;
		}
	}

	/// <summary>
	/// From age 65 the chance is (age - 64) × 10 percent against a roll of 0–99: 10% at 65, 60% at
	/// 70, and certain from 74.
	/// </summary>
	public bool RetirementRoll()
	{
		if(GetAge() >= 65)
		{
			int value = UnityEngine.Random.Range(0,100);

			if(value < (GetAge()-64)*10)
				return true;
		}

		return false;
	}

	public void Retire()
	{
		_currentClub = null;
		ClubID = -4;
	}
	
	/// <summary>
	/// Compares day of year to decide whether this year's birthday has passed. An unparseable
	/// DateOfBirth is overwritten with a fixed default before recomputing.
	/// </summary>
	public int GetAge()
	{
		DateTime dob;
		
		if(DateTime.TryParse(DateOfBirth, DataManager.DateCulture, System.Globalization.DateTimeStyles.None, out dob))
		{
			if(DateManager.GetDate().DayOfYear >= dob.DayOfYear)
				return (DateManager.GetDate().Year - dob.Year);
			else
				return (DateManager.GetDate().Year - (dob.Year+1));
		}
		else
		{
			DateOfBirth = "1975-04-30";
			return GetAge();
		}
	}

	/// <summary>
	/// Maps the rating to n = (Rating - 40)/30 on an exponential curve centred at n = 1.4 (rating
	/// 82), worth 37,550 there, then clamps to 200–300,000 and applies the position modifier.
	/// Examples: rating 70 gives 37500 × 2^-4 + 50 ≈ 2,394, and rating 40 gives about 52, which is
	/// raised to 200.
	/// </summary>
	public float GetMinimumWage()
	{
		//Use staff rating to calculate a wage.

		float scRatingNorm = (Rating-40.0f)/30.0f;
		float wage;
		//No wages for a 40 rating, above maximum for a 90 rating, continuous between.
		if(scRatingNorm < 1.4f)
		{
			wage = ( 37500.0f*Mathf.Pow(2.0f,10.0f*(scRatingNorm - 1.4f))) + 50.0f;
		}
		else
		{
			wage = ( 37500.0f*(-Mathf.Pow(2.0f,-10.0f*(scRatingNorm - 1.4f)) + 2.0f)) + 50.0f;
		}

		wage = Mathf.Clamp(wage,200,300000);
		return wage * GetWageModifier(Position);
	}

	/// <summary>
	/// Gives the agent's asking wage and the lowest wage the member accepts. Example at the current
	/// club: wage 10,000, rating 70, club rating 65, board figure 12,000, morale 60. The base is
	/// 10,500 and ratingMod is 1.5; the board push adds 1,000, and scaling by 1 + 0.5/2.8 gives
	/// about 13,554. Demands are 13,554 × 1.5, rounded to 20,300. Morale lets 40% of the 6,746 gap
	/// through, giving 16,252, which is above the floor 20,300 × 0.8 = 16,240 and rounds to
	/// 16,250.
	/// </summary>
	public void GetNewminimumAndAgentDemands(Club biddingClub, out int agentDemands, out int minWage)
	{
		//Work out ratings
		float baseWage;
		if (biddingClub == _currentClub)
		{
			//if current club increase a little
			baseWage = wage * 1.05f;
			baseRatingModifier = 1.20f; //keep rating modifier small for contract extension so it does no become crazy expensive
		}
		else if (_currentClub != null) 
		{
			baseWage = wage;
			baseRatingModifier = 1.20f;
		}
		else
		{
			//For free agent use minimum wage
			//And also decrease the bonus here.
			float ratingDiff = 2.4f - ((Rating - 40.0f) /50.0f);
			baseWage = (GetMinimumWage() * ratingDiff);
			baseRatingModifier = 1.35f;
		}

		//staff rating modifier
		float ratingMod = (Rating - biddingClub.GetClubRating())  * 0.06f;
		ratingMod = Mathf.Clamp(ratingMod, -0.42f ,0.42f);

		//Penalty modifier
		float penaltyDiff = ratingMod/3.0f;
		penaltyDiff = Mathf.Clamp(penaltyDiff, 0.08f, 0.28f);
		
		ratingMod += baseRatingModifier;
		
		if(biddingClub == _currentClub)
		{
			ratingMod = Mathf.Clamp(ratingMod,1.2f,2.5f);
		}
		else
		{
			ratingMod = Mathf.Clamp(ratingMod,1.3f,2.5f);
		}
		
		

		float boardPush; //push wage up based on board finances
		// The wage moves two thirds of the way toward the board's figure; for the current club
		// only upward moves apply.
		if(biddingClub == _currentClub) // if your current club limit effect of board
		{
			boardPush = FinanceController.GetBoardRecommendWageForStaff(this) - baseWage;
			boardPush /= 1.5f;
			if(boardPush < 0)
				boardPush = 0;
		}
		else // free agent go to market rate faster
		{
			boardPush = FinanceController.GetBoardRecommendWageForStaff(this) - baseWage;
			boardPush /= 1.5f;
			
		}

		baseWage += boardPush;
		baseWage *= ((ratingMod -1.0f) / 2.8f) + 1;//slight scale 

		//Agents demand
		agentDemands = (int)(baseWage * ratingMod);
		// Agent demands never fall below 1.3 times the minimum wage.
		agentDemands = RoundWage(Mathf.Max(agentDemands,(int)GetMinimumWage()*1.3f), 100);

		if(biddingClub == _currentClub)
		{
			float moraleDiff	= agentDemands - baseWage;//wage increase from agent
			// At morale 100 the wage ignores the agent; at morale 0 it rises all the way to the
			// demands.
			moraleDiff *= 1.0f - (morale/100.0f); // lowish morale means let the agent demands take effect, highish morale  we don't.
			baseWage += moraleDiff;
		}

		float floorMinimumWage = (int)Mathf.Max(agentDemands * (0.7f + penaltyDiff),GetMinimumWage()*1.1f);
		baseWage = Mathf.Max(baseWage,(int)floorMinimumWage);
		minWage = RoundWage(baseWage, 50);

		return;
	}

	/// <summary>
	/// Rounds to the nearest multiple of roundBy, e.g. 20,330 becomes 20,350 by 50 and 20,300 by 100.
	/// </summary>
	private int RoundWage(float wage,float roundBy)
	{
		wage = (Mathf.Round(wage / roundBy) * roundBy);
		return (int)wage;
	}

	/// <summary>
	/// Three quarters of the wages left on the contract, counted in weeks, adjusted by 2% per
	/// rating point against the bidding club. Example: 52 weeks at 1,000 with the member 10 points
	/// higher gives 39,000 × 1.2 = 46,800.
	/// </summary>
	public int GetCompensationValue(Club biddingClub)
	{
		//Current remaining wages
		int currentWages = GetRemainingContract() * Wage;
		float transfer = currentWages * 0.75f;

		//How attractive this staff member is to us compared to following wages
		float diff = Rating - biddingClub.GetClubRating();
		diff *= 0.02f;
		transfer *= 1 + diff;

		return RoundWage(transfer, 50);
	}
	
	public void SetClub(Club club)
	{
		// LastClub keeps the previous ClubID unless it was 159, the no-club value.
		if(this.ClubID != (int)Utils.SpecialClubIDs.FreeAgent) // do not save if free agent
		LastClub = ClubID;
		if(club == null)
		{
			ClubID = (int)Utils.SpecialClubIDs.FreeAgent;
			Wage = 0;
		}
		else
			ClubID = club.ClubID;
		_currentClub = club;
	}
	
	public Club GetClub()
	{
		return _currentClub;
	}
	
	public static float GetWageModifier(StaffType Position)
	{
		switch(Position)
		{
		case StaffType.Manager:
			return 1;
		case StaffType.AssistantManager:
			return 0.7f;
		case StaffType.Scout:
			return 0.5f;
		case StaffType.Physiotherapist:
			return 0.5f;
		default:
			return 0.6f;
		}
	}

	/// <summary>
	/// The 0–5 level indexes the names directly; GetCoachingStringForLevel below is one-based
	/// instead and returns null for 0 or less.
	/// </summary>
	public static string GetCoachingQualification(int rating)
	{
		return coachingQualifications[GetCoachingLevelFromRating(rating)];
	}

	public static string GetCoachingStringForLevel(int level)
	{
		if(level <= 0)
			return null;

		if(coachingQualifications[level-1] == null)
			return	null;

		return coachingQualifications[level-1];
	}

	public static string GetPhysioQualification(int rating)
	{
		return physioQualifications[GetCoachingLevelFromRating(rating)];
	}

	public static int GetCoachingLevelFromRating(int rating)
	{
		for(int i = 0; i < 6;i++)
		{
			if(rating < coachingLevelLimits[i])
				return i;
		}

		return 5;
	}
	
	/// <summary>
	/// Returns the name one level up, staying on the top name from level 5.
	/// </summary>
	private static string GetNextCoachingQualification(int rating)
	{
		int level = GetCoachingLevelFromRating(rating);
		if(level < 5)
			level++;

		return coachingQualifications[level];
	}
	
	private static string GetNextPhysioQualification(int rating)
	{
		int level = GetCoachingLevelFromRating(rating);
		if(level < 5)
			level++;

		return physioQualifications[level];

	}

	/// <summary>
	/// Coaching roles use the coaching names, physiotherapists and commercial managers use the
	/// physio names, and any other type gets null.
	/// </summary>
	public static string GetNextQualification( Staff staff)
	{
		switch(staff.Position)
		{
		case StaffType.Manager:
		case StaffType.AssistantManager:
		case StaffType.Coach:
		case StaffType.AcademyManager:
		case StaffType.Scout:
			return GetNextCoachingQualification(staff.Rating);

		case StaffType.Physiotherapist:
			return GetNextPhysioQualification(staff.Rating);
			
		case StaffType.CommercialManager:
			return GetNextPhysioQualification(staff.Rating);
		}

		return null;
	}

	/// <summary>
	/// Rating rises by 10, capped at 95, before the morale update runs.
	/// </summary>
	public void IncreaseStaffRatingAfterTraining()
	{
		//here is the key bit for increasing the rating
		Rating = Mathf.Min(95, Rating + 10);

		MoraleManager.UpdateStaffMoraleAfterTrainingComplete(this);

	}

	/// <summary>
	/// True only for a member of the user's club who has not refused renewal, whose club has a
	/// manager and whose morale is at least 20, when GetAtrractivenessWithMorale is at least their
	/// rating.
	/// </summary>
	public bool IsStaffMemberAtractedToNewContract()
	{
		if(DataManager.Instance.CurrentUser == null)
			return false;
		if(_currentClub == null)
			return false; // if this staff member doesn't have any club he probably doesn't need any new job, except if he is a manager and the association forced him someway...
		if(_currentClub != GameManager.Instance.GetMyClub())
			return false;// we want to know if the staff member is attracted by us (the current club) so there is no point to check if it is attracted my our club, it has to be another one
		if(_wontRenew)
			return false; // you don't ask someone to re-new if he won't sign no matter what... it would be really odd...
		Staff manager = _currentClub.GetStaffMember(StaffType.Manager);
		if(manager != null && (morale >= 20.0f) )
		{
			float newTransferAttraction = GetAtrractivenessWithMorale ();
			if( ( this.Rating) <= newTransferAttraction)
				return true;
		}

		return false;
	}
	
	/// <summary>
	/// Computes (user rating + 3 × club rating)/4 + facilities reputation + 3 + (morale - 50) ×
	/// 0.2, or returns 0 when a check fails or the rating exceeds it. Example: user 60, club 70,
	/// facilities 5 and morale 70 give 67.5 + 8 + 4 = 79.5, so rating 78 returns 79.5 and rating 80
	/// returns 0.
	/// </summary>
	public float GetAtrractivenessWithMorale()
	{
		if(DataManager.Instance.CurrentUser == null)
			return 0.0f;
		if(_currentClub == null)
			return 0.0f; // if this staff member doesn't have any club he probably doesn't need any new job, except if he is a manager and the association forced him someway...
		if(_currentClub != GameManager.Instance.GetMyClub())
			return 0.0f;// we want to know if the staff member is attracted by us (the current club) so there is no point to check if it is attracted my our club, it has to be another one
		Staff manager = _currentClub.GetStaffMember(StaffType.Manager);
		if(manager != null && (morale >= 20.0f) )
		{
			float newTransferAttraction = (((DataManager.Instance.CurrentUser.GetRating())) + (_currentClub.GetClubRating()*3));
			newTransferAttraction/=4.0f;
			newTransferAttraction += (_currentClub.GetFacilitiesReputation() + 3);
			newTransferAttraction += (morale-50)*0.2f;
			if( ( this.Rating) <= newTransferAttraction)
				return newTransferAttraction;
		}
		
		return 0.0f;
	}

	/// <summary>
	/// For any club with a manager, computes (user rating + 2 × club rating)/3 + facilities
	/// reputation, with no morale term, and compares it with the member's rating.
	/// </summary>
	public bool IsStaffMemberAtractedToClub(Club interestedClub)
	{
		if(DataManager.Instance.CurrentUser == null || interestedClub == null)
			return false;
		Staff manager = interestedClub.GetStaffMember(StaffType.Manager);
		if(manager != null )
		{
			float newTransferAttraction = (((DataManager.Instance.CurrentUser.GetRating())) + (interestedClub.GetClubRating()*2) );
			newTransferAttraction/=3.0f;
			newTransferAttraction += ( interestedClub.GetFacilitiesReputation());
			
			if( ( this.Rating) <= newTransferAttraction)
				return true;
		}
		
		return false;
	}

	/// <summary>
	/// Checked in order: no club, then won't renew (when flagged or when fewer days remain than
	/// GetDaysToContractDeadline), then under 12 months left, otherwise under contract.
	/// </summary>
	public string GetContractStatusString()
	{
		if(_currentClub == null)
			return I2.Loc.ScriptLocalization.FreeAgent;
		if(GetRemainingContractDays() < GetDaysToContractDeadline() || _wontRenew)
			return I2.Loc.ScriptLocalization.Won_tRenew; 
		if(GetRemainingContractMonths() < 12)
			return I2.Loc.ScriptLocalization.ContractExp; 
		return I2.Loc.ScriptLocalization.Undercontract;
	}

	//Used to be found in the contract view:
	public int GetDefaultSeverence()
	{
		// Remaining weeks times wage. Non-managers get this scaled by morale/100 with a floor of
		// 0.25, e.g. 20 weeks at 2,000 with morale 10 gives 10,000 before Utils.RoundSeverence.
		float moraleMod = Mathf.Max(this.Morale/100.0f,0.25f);
		float severence = (GetRemainingContract() *(float)Wage);
		
		if(Position != StaffType.Manager)
			severence *= moraleMod;
		severence = Utils.RoundSeverence(severence);
		
		return (int)severence;
	}
}
