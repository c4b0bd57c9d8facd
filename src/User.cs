using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

//*******************************************************************************
//USER
//The player of the game (the club director): their club, records, coins, preferences and the
//flags that keep the club's messages from repeating (week numbers from DateManager.GetWeek(),
//0 = never shown).
//*******************************************************************************
public class User
{
    public enum GatePriceEnum
    {
        VeryLow = 80,
        Low = 90,
        Medium = 100,
        High = 110,
        VeryHigh = 120
    }

    //A spell at a club: the club and the date it began (month/day/year, DataManager.DateCulture)
    public class ClubRecord
    {
        public int clubID;
        public string startDate;
    }

    //Raised when the coin balance changes
    public event Action BalanceChanged;

    //---- identity and job ----
    public string lastName;
    public int avatar;
    public int clubBadge;
    public int club;                         //ClubID of the user's club
    public int CustomClub;                   //ClubID of the user's custom club
    public Country prefCountry;
    public string lastSaveDate;

    public float reputation;
    public int managerialRating;

    public ClubRecord _currentClubRecords;
    public List<ClubRecord> _playerClubRecords = new List<ClubRecord>();

    public int _promotions;
    public int _relegations;
    public int playerSales;
    public int playerPurchases;

    //competition id -> name the user gave it
    public Dictionary<string, string> CompetitionNameEdits = new Dictionary<string, string>();

    [JsonProperty]
    private int _coinBalance;

    [JsonProperty]
    private List<ConstructionJob> _constructionJobs = new List<ConstructionJob>();

    //---- club settings ----
    public int GatePrice = (int)GatePriceEnum.Medium;   //a GatePriceEnum value
    public int TrainingFocus;                            //a StaffDataCardTrainingFocus.TrainingFocus value
    public byte PreferredPlaystyle;                      //a PlayStyle value
    public int ForceManagerToMatchYourPlayStyle;         //1 = the manager plays the user's style
    public int ForceCoachToMatchYourPlayStyle;           //1 = the coach plays the user's style
    public float hittingTargetBonus;                     //share of the wage bill paid as bonus

    //---- board and fans ----
    public bool HitTargets;
    public bool FinanceSuitableForJobOffers;
    public float FansConfidenceInYou;
    public float FansConfidenceInManager;
    public int DaysOverBudget;
    public int BudgetChangedRequested;                   //month of the last budget request, 0 = none
    public int BudgetChangedPreviously;
    public int NumberWageBudgetRequests;
    public int BillionaireInvestmentsThisSeason;
    public bool ManagerImprovementDemanded;
    public bool ManagerPerfomancePraised;
    public bool RelegationFearsAdmitted;

    //---- pending newspaper ----
    public int PendingNewsPaperHeadline;                 //a Newspaper.NewsPaperHeadline value
    public int PendingNewsIntPaperParam1;
    public int PendingNewsIntPaperParam2;
    public string PendingNewsStringPaperParam1;
    public int PendingNewsDayIdx;

    //---- week a message or headline was last shown ----
    public int BoringFootballHeadline;
    public int CoachDoesntSuitManagerMessageShown;
    public int FacilitiesMessageShown;
    public int FanbaseBoostRequestShown;
    public int LowCoinsMessageShown;
    public int ManagerBemoansInjuriesHeadline;
    public int ManagerFacilitiesMessageShown;
    public int NeedToPlayMoreMessageShown;
    public int OverBudgetMessageShown;
    public int PlayerDoesntLikeCoachMessageShown;
    public int PlayerDoesntLikeTrainingGroundMessageShown;
    public int PlayerLikesCoachMessageShown;
    public int PlayerLikesManagerMessageShown;
    public int PlayerLikesManagerStyleMessageShown;
    public int PlayerSquadNotGoodEnoughMessageShown;
    public int PlayerStyleMessageShown;
    public int PoorStyleNotLongBallDirectHeadline;
    public int PoorStyleNotPassingHeadline;
    public int ScoutReportMessageShown;
    public int TrainingCampMessageShown;
    public int UpgradeCoachingBadgeMsgShown;
    public int UpgradeStadiumFacilitiesRequestShown;

    //---- coins ----
    public int GetCoinBalance()
    {
        return _coinBalance;
    }

    //Coins earned or bought; save writes the game at once so they are kept
    public void AddCoins(int amount, bool save)
    {
        _coinBalance += amount;
        if (BalanceChanged != null)
        {
            BalanceChanged();
        }
        if (save)
        {
            DataManager.Instance.SaveGame();
        }
    }

    //True when the coins were spent, false when the balance is too low
    public bool SpendCoins(int amount)
    {
        if (amount > _coinBalance)
        {
            return false;
        }
        _coinBalance -= amount;
        if (BalanceChanged != null)
        {
            BalanceChanged();
        }
        return true;
    }

    //Records a store purchase (product id) whose reward is still to be given
    public static void AddUnawardedPurchase(string productID)
    {
        string pending = PlayerPrefs.GetString("UnawardedPurchases", string.Empty);
        PlayerPrefs.SetString("UnawardedPurchases", pending.Length > 0 ? pending + "," + productID : productID);
    }

    //A coaching badge (level 1 to 6) caps the rating at 55 to 100
    public void UpgradeToLevel(int level)
    {
        managerialRating = Mathf.Max(managerialRating, Mathf.Min(45 + level * 10, 100));
    }

    public void AdjustReputation(float amount)
    {
        reputation = Mathf.Clamp(reputation + amount, 0f, 100f);
    }

    //The board rewards an investment with a longer contract: two seasons for a billionaire, else one
    public void ExtendContractAfterInvestment(FinanceController.InvestmentType type)
    {
        ExtendContract(type == FinanceController.InvestmentType.Billionaire ? 2 : 1);
    }

    //---- construction ----
    public List<ConstructionJob> GetConstructionJobs()
    {
        return _constructionJobs;
    }

    public void RegisterConstructionJob(ConstructionJob job)
    {
        _constructionJobs.Add(job);
    }

    //---- job ----
    public string contractEnd;               //end of the user's contract (month/day/year)
    public float BoardConfidenceInYou = 50f;

    //The user's standing: the reputation earned, capped by the coaching badge's rating
    public float GetRating()
    {
        return Mathf.Min(reputation, (float)managerialRating);
    }

    //A club takes a director rated no more than 6 below the club (the job button shows the requirement)
    public bool CanApplyForJob(Club club)
    {
        return club != null && GetRating() >= club.GetClubRating() - 6;
    }

    public string GetFormalName()
    {
        return lastName;
    }

    public int GetRemainingContractYears()
    {
        DateTime end;
        if (string.IsNullOrEmpty(contractEnd) || !DateTime.TryParse(contractEnd, DataManager.DateCulture, System.Globalization.DateTimeStyles.None, out end))
        {
            return 0;
        }
        return Mathf.Max(0, (end - DateManager.GetDate()).Days / 365);
    }

    //Days since the user took the current job
    public int GetTimeInCurrentJob()
    {
        DateTime start;
        if (_currentClubRecords == null || !DateTime.TryParse(_currentClubRecords.startDate, out start))
        {
            return 0;
        }
        return (DateManager.GetDate() - start).Days;
    }

    //A contract runs to the end of a season (30 June): extending adds whole seasons
    public void ExtendContract(int years)
    {
        DateTime today = DateManager.GetDate();
        DateTime end;
        if (string.IsNullOrEmpty(contractEnd) || !DateTime.TryParse(contractEnd, DataManager.DateCulture, System.Globalization.DateTimeStyles.None, out end) || end < today)
        {
            end = new DateTime(today.Month > 6 ? today.Year + 1 : today.Year, 6, 30);
        }
        contractEnd = end.AddYears(years).ToString("M/d/yyyy", DataManager.DateCulture);
    }

    public void AdjustBoardConfidenceInYou(float amount)
    {
        BoardConfidenceInYou = Mathf.Clamp(BoardConfidenceInYou + amount, 0f, 100f);
    }

    public void AdjustFansConfidenceInYou(float amount)
    {
        FansConfidenceInYou = Mathf.Clamp(FansConfidenceInYou + amount, 0f, 100f);
    }
}
