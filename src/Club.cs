/*
 * Models one football club in the management simulation: its saved identity, stadium, fanbase and
 * expectations, plus the finance, staff and squad controllers that hold the rest of its state.
 * Calendar callbacks drive it over a season: DailyUpdate, WeeklyUpdate, MonthlyUpdate,
 * StartOfSeasonUpdate, EndOfYearUpdate and FinalWeeklyUpdate at season end. League results come in
 * through AddResult and SetCurrentRank. They are judged against ExpectedRank, which is bucketed
 * into ExpectedFinish bands, and the outcome feeds board reviews, reputation, promotion,
 * relegation and fanbase changes. The stadium's build tier and seating tier are packed into one
 * StadiumLevel from 1 to 30, which maps to a capacity table. The Check* methods turn the date and
 * the club's state into ticker-tape messages, newspaper headlines and rewards for the user's club.
 * Their repeat rate is limited by week numbers stored on the current user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using I2.Loc;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using UnityEngine;
/// <summary>
/// Opt-in serialization writes only members marked JsonProperty. The league, controllers other than
/// finance, cached ratings, league info and rank are not written by this serializer, so after
/// deserialization they hold their field initialisers.
/// </summary>
[JsonObject(MemberSerialization.OptIn)]
public class Club
{
  [JsonProperty]
  public FinanceController _financeController = new FinanceController();
  /// <summary>
  /// Per-season tallies for this club. FanDesire reads them for clubs other than the user's, and
  /// GetGamesPlayed reads played. ResetSeasonStats clears them.
  /// </summary>
  [JsonProperty]
  private Club.SeasonStats _seasonStats = new Club.SeasonStats();
  /// <summary>
  /// Set by the first Initialise call so that a repeat call only logs a warning and does not
  /// initialise the controllers twice.
  /// </summary>
  private bool _initialised = false;
  /// <summary>
  /// Not serialized; it is supplied through SetCurrentLeague. FinalWeeklyUpdate falls back to a
  /// flat TV payment when it is null. GetTVRewardMoney, WillBeRelegated and the Check* methods read
  /// it without a null check.
  /// </summary>
  private League _currentLeague;
  public StaffController _staffController = new StaffController();
  public SquadController _squadController = new SquadController();
  /// <summary>
  /// -1 means "not computed yet". GetClubRating fills it lazily and MonthlyUpdate refreshes it, so
  /// between refreshes it can lag behind squad changes.
  /// </summary>
  private int _clubRating = -1;
  /// <summary>
  /// Same -1 lazy-cache pattern as _clubRating, filled from the staff controller by GetStaffRating.
  /// </summary>
  private int _staffRating = -1;
  /// <summary>
  /// Static, so it is shared by every Club. AddResult raises it after each league result, and
  /// HardReset is the only place that clears its subscribers.
  /// </summary>
  public static System.Action LeagueInfoUpdated;
  private LeagueInfo _leagueInfo = new LeagueInfo();
  /// <summary>
  /// Current league position, where 1 is top. It is written only through SetCurrentRank (or
  /// directly, since it is public) and is not serialized.
  /// </summary>
  public int _leagueRank = 1;
  /// <summary>
  /// Upper clamp used by AdjustFanbase. CanIncreaseFanbase uses a lower fixed limit, 450,000 below
  /// this value.
  /// </summary>
  private const int maxFanbase = 4500000;

  [JsonProperty]
  public int ClubID { get; set; }

  [JsonProperty]
  public string ClubName { get; set; }

  [JsonProperty]
  public Country Country { get; set; }

  [JsonProperty]
  public int Tier { get; set; }

  /// <summary>
  /// Copied from Tier when a new game starts and again at the end of FinalWeeklyUpdate, so during
  /// the next season it still holds the tier the club played in the season before.
  /// </summary>
  [JsonProperty]
  public int LastTier { get; private set; }

  [JsonProperty]
  public string Ground { get; set; }

  [JsonProperty]
  public int BoardStyle { get; set; }

  [JsonProperty]
  public byte PlayingStyle { get; set; }

  /// <summary>
  /// Packs two tiers into one number as (stadiumTier - 1) * 5 + seatingTier, valid from 1 to 30.
  /// GetStadiumTier and GetSeatingTier unpack it, and several setters and getters clamp it to 30.
  /// </summary>
  [JsonProperty]
  private int StadiumLevel { get; set; }

  [JsonProperty]
  public int FacilitiesLevel { get; set; }

  [JsonProperty]
  public int TrainingLevel { get; set; }

  [JsonProperty]
  public int YouthLevel { get; set; }

  [JsonProperty]
  public int KitStyle { get; set; }

  [JsonProperty]
  public string Color1 { get; set; }

  [JsonProperty]
  public string Color2 { get; set; }

  [JsonProperty]
  public int Fanbase { get; set; }

  [JsonProperty]
  public int ExpectedRank { get; set; }

  /// <summary>
  /// Snapshot of the league rank, taken by DailyUpdate on Mondays and Thursdays.
  /// </summary>
  [JsonProperty]
  public int _oldRank { get; private set; }

  /// <summary>
  /// Share of the fanbase that wants tickets. For other clubs it is 0.022 scaled by season form: 1
  /// + draws*0.001 + wins*0.004 - losses*0.005, clamped to 0.85..1.05. For example, 10 wins, 3
  /// draws and 5 losses give 1.018, so about 0.0224. The user's club instead uses the gate-price
  /// formula with the user's current gate price.
  /// </summary>
  public float FanDesire
  {
    get
    {
      return (float) this.ClubID != (float) DataManager.Instance.CurrentUser.club ? 0.022f * Mathf.Clamp((float) (1.0 + ((double) this._seasonStats.drawn * 1.0 / 1000.0) + ((double) this._seasonStats.won * 4.0 / 1000.0) + ((double) this._seasonStats.lost * -5.0 / 1000.0)), 0.85f, 1.05f) : this.GetFanDesireForPlayerClub((User.GatePriceEnum) DataManager.Instance.CurrentUser.GatePrice);
    }
  }

  /// <summary>
  /// Picks a base desire that falls as the gate price rises. Any value not listed keeps the 0.022
  /// default. The base is then scaled by 0.7 + 0.005 * FansConfidenceInManager. For example, Medium
  /// (0.02) with confidence 60 gives 0.02 * 1.0 = 0.02, and with confidence 100 it gives 0.024.
  /// </summary>
  public float GetFanDesireForPlayerClub(User.GatePriceEnum withGatePrice)
  {
    float num = 0.022f;
    switch (withGatePrice)
    {
      case User.GatePriceEnum.VeryLow:
        num = 0.0245f;
        break;
      case User.GatePriceEnum.Low:
        num = 0.022f;
        break;
      case User.GatePriceEnum.Medium:
        num = 0.02f;
        break;
      case User.GatePriceEnum.High:
        num = 0.01836f;
        break;
      case User.GatePriceEnum.VeryHigh:
        num = 0.017f;
        break;
    }
    return num * (float) ((double) DataManager.Instance.CurrentUser.FansConfidenceInManager * 0.00499999988824129 + 0.699999988079071);
  }

  /// <summary>
  /// Drops every handler of the static LeagueInfoUpdated event. Because the event is static, its
  /// handlers otherwise outlive any Club instance.
  /// </summary>
  public static void HardReset()
  {
    Club.LeagueInfoUpdated = null;
  }

  /// <summary>
  /// Zeroes the season tallies. A lowestAttendance of 0 is the "no home game yet" marker that
  /// UpdateSeasonStats relies on.
  /// </summary>
  public void ResetSeasonStats()
  {
    this._seasonStats.played = 0;
    this._seasonStats.won = 0;
    this._seasonStats.drawn = 0;
    this._seasonStats.lost = 0;
    this._seasonStats.highestAttendance = 0;
    this._seasonStats.lowestAttendance = 0;
  }

  /// <summary>
  /// result is 1 for a win, 0 for a draw and -1 for a loss. Attendance extremes are tracked only
  /// for home games (hosting).
  /// </summary>
  public void UpdateSeasonStats(int result, int attendance, bool hosting)
  {
    ++this._seasonStats.played;
    if (hosting)
    {
      if (attendance > this._seasonStats.highestAttendance)
        this._seasonStats.highestAttendance = attendance;
      // A stored 0 means no home game has been recorded yet, so the first home attendance always
      // becomes the lowest.
      if (attendance < this._seasonStats.lowestAttendance || this._seasonStats.lowestAttendance == 0)
        this._seasonStats.lowestAttendance = attendance;
    }
    if (result == 1)
      ++this._seasonStats.won;
    else if (result == 0)
      ++this._seasonStats.drawn;
    else
    {
      // Any other result value still counts the game as played but adds to none of won, drawn or
      // lost.
      if (result != -1)
        return;
      ++this._seasonStats.lost;
    }
  }

  public void SetCurrentLeague(League league)
  {
    this._currentLeague = league;
  }

  public void SetCurrentRank(int rank)
  {
    this._leagueRank = rank;
  }

  public int GetCurrentRank()
  {
    return this._leagueRank;
  }

  public Country GetCountry()
  {
    return this.Country;
  }

  public League GetCurrentLeague()
  {
    return this._currentLeague;
  }

  public Staff GetStaffMember(StaffType type)
  {
    return this._staffController.GetStaffMember(type);
  }

  /// <summary>
  /// With no physiotherapist the modifier is a flat 0.7. Otherwise it is 1 + (rating - 60) / 200,
  /// so rating 80 gives 1.1 and rating 40 gives 0.9.
  /// </summary>
  public float GetHealingModifier()
  {
    return this._staffController.GetStaffMember(StaffType.Physiotherapist) == null ? 0.7f : (float) (1.0 + (double) (this._staffController.GetStaffMember(StaffType.Physiotherapist).Rating - 60) / 200.0);
  }

  /// <summary>
  /// Builds a short form string from the last `count` fixtures in the order FixtureManager returns
  /// them. A null winner counts as a draw. Entries are separated by three spaces with none at the
  /// end, and no fixtures gives an empty string.
  /// </summary>
  public string GetMatchHistory(int count)
  {
    List<Fixture> fixturesForClub = FixtureManager.GetLastXFixturesForClub(this.ClubID, count);
    string str = string.Empty;
    for (int index = 0; index < fixturesForClub.Count; ++index)
    {
      Club winner = fixturesForClub[index].GetWinner();
      if (winner == null)
        str += ScriptLocalization.DrawnShort;
      else if (winner == this)
        str += ScriptLocalization.WonShort;
      else
        str += ScriptLocalization.LostShort;
      if (index < fixturesForClub.Count - 1)
        str += "   ";
    }
    return str;
  }

  /// <summary>
  /// Gives each controller a back-reference to this club. For a new game it also derives budgets,
  /// sets LastTier, sets every player's wage to the estimate for this club, sets staff wages and
  /// picks retirees, in that order. StadiumLevel is capped at 30 at the end of the first call
  /// whether or not the game is new.
  /// </summary>
  public void Initialise(bool newGame)
  {
    if (this._initialised)
    {
      Debug.LogWarning("Squad already initialised");
    }
    else
    {
      // The controllers are initialised before the new-game block because CalculateBudgets,
      // GetPlayers, InitialiseWages and DetermineRetirees all run on them.
      this._staffController.Initialise(this);
      this._financeController.Initialise(this);
      this._squadController.Initialise(this);
      if (newGame)
      {
        this._financeController.CalculateBudgets();
        this.LastTier = this.Tier;
        List<Player> players = this._squadController.GetPlayers();
        for (int index = 0; index < players.Count; ++index)
          players[index].Wage = players[index].GetWageEstimateForClub(this);
        this._staffController.InitialiseWages();
        this._squadController.DetermineRetirees();
      }
      this._initialised = true;
      // This early return skips only the StadiumLevel cap; the club is already marked initialised.
      if (this.StadiumLevel <= 30)
        return;
      this.StadiumLevel = 30;
    }
  }

  /// <summary>
  /// Re-registers loans as a separate step from Initialise, so the caller has to invoke it after
  /// initialisation.
  /// </summary>
  public void PostInitialisation()
  {
    this._squadController.ReregisterLoans();
  }

  public LeagueInfo GetLeagueInfo()
  {
    return this._leagueInfo;
  }

  /// <summary>
  /// Adds one league result: 3 points for a win, 1 for a draw, and goal difference recomputed from
  /// the running totals rather than adjusted in place. It then notifies listeners. For the user's
  /// club it may warn that the manager finds the targets too hard at the halfway point of the
  /// season.
  /// </summary>
  public void AddResult(int goalsFor, int goalsAgainst)
  {
    ++this._leagueInfo.played;
    this._leagueInfo.goalsFor += goalsFor;
    this._leagueInfo.goalsAgainst += goalsAgainst;
    if (goalsFor > goalsAgainst)
    {
      ++this._leagueInfo.won;
      this._leagueInfo.points += 3;
    }
    else if (goalsFor == goalsAgainst)
    {
      ++this._leagueInfo.drawn;
      ++this._leagueInfo.points;
    }
    else
      ++this._leagueInfo.lost;
    this._leagueInfo.goalDiff = this._leagueInfo.goalsFor - this._leagueInfo.goalsAgainst;
    // Raised after every field is updated, so listeners see the new points and goal difference.
    if (Club.LeagueInfoUpdated != null)
      Club.LeagueInfoUpdated();
    // Nothing more happens when there is no GameManager instance or when this is not the user's
    // club.
    if (GameManager.Instance == null || this != GameManager.Instance.GetMyClub())
      return;
    League currentLeague = this.GetCurrentLeague();
    // Fires only when played equals half the team count with integer division: 20 teams give 10
    // games and 19 teams give 9.
    if (this._leagueInfo.played != currentLeague.GetTeamCount() / 2)
      return;
    Staff staffMember = this.GetStaffMember(StaffType.Manager);
    // The message needs both a squad rated more than 2 below the manager and a rank more than 3
    // places worse than the target bound. For example, a manager rated 75, a club rating of 70, a
    // target bound of 6 and rank 12 show it. Rank 9 would not.
    if (this.GetClubRating() >= staffMember.Rating - 2 || this.GetCurrentRank() <= this.GetExpectedFinishLowerBound() + 3)
      return;
    PanelManager.Instance.ShowTickerTapeMessage((object) staffMember, TickerTapeEntry.TickerTapePanelType.ManagerTargetsToHard, ScriptLocalization.ButtonOkay, ScriptLocalization.ViewExpectations, 1, -1, -1, -1, false);
  }

  public void ClearLeagueInfo()
  {
    this._leagueInfo.played = 0;
    this._leagueInfo.won = 0;
    this._leagueInfo.drawn = 0;
    this._leagueInfo.lost = 0;
    this._leagueInfo.goalsFor = 0;
    this._leagueInfo.goalsAgainst = 0;
    this._leagueInfo.goalDiff = 0;
    this._leagueInfo.points = 0;
  }

  /// <summary>
  /// Returns the cached rating and computes it only when the sentinel -1 is still present.
  /// </summary>
  public int GetClubRating()
  {
    if (this._clubRating < 0)
      this.UpdateClubRating();
    return this._clubRating;
  }

  public void UpdateClubRating()
  {
    this._clubRating = this._squadController.GetClubRating();
  }

  public int GetStaffRating()
  {
    if (this._staffRating < 0)
      this.UpdateStaffRating();
    return this._staffRating;
  }

  /// <summary>
  /// Recomputes the staff rating from the staff controller. It is only called lazily from
  /// GetStaffRating.
  /// </summary>
  public void UpdateStaffRating()
  {
    this._staffRating = this._staffController.GetStaffRating();
  }

  /// <summary>
  /// Zero or negative means the club is at or above its target bound. For example, rank 3 against
  /// bound 4 gives -1. End-of-season league messages award HitSeasonTarget when this is at most 0.
  /// </summary>
  public int GetRankDifference()
  {
    return this.GetCurrentRank() - this.GetExpectedFinishLowerBound();
  }

  /// <summary>
  /// Averages user rating, twice the club rating and twice the manager rating over 5, then adds the
  /// facilities reputation minus 1.5. For example, 60, 70 and 75 give 350 / 5 = 70, and a
  /// facilities reputation of 3 gives 71.5. Returns 0 with no manager.
  /// </summary>
  public float GetClubAttractiveness()
  {
    Staff staffMember = this.GetStaffMember(StaffType.Manager);
    if (staffMember == null)
      return 0.0f;
    float num = DataManager.Instance.CurrentUser.GetRating() + (float) this.GetClubRating() * 2f + (float) staffMember.Rating * 2f;
    float attractiveness = (float) ((double) num / 5.0 + ((double) this.GetFacilitiesReputation() - 1.5));
    return attractiveness;
  }

  /// <summary>
  /// Every club processes staff actions each day. For the user's club only, DaysOverBudget counts
  /// consecutive days with a negative wage budget (with margin) and resets to 0 as soon as the
  /// budget is back in range.
  /// </summary>
  public void DailyUpdate(DayOfWeek day)
  {
    Club myClub = GameManager.Instance.GetMyClub();
    bool isMyClub = this == myClub;
    this._staffController.ProcessStaffActions(isMyClub);
    if (day == DayOfWeek.Monday || day == DayOfWeek.Thursday)
      this._oldRank = this.GetCurrentRank();
    if (!isMyClub)
      return;
    if (this._financeController.GetRemainingWeeklyWageBudgetWithMargin() < 0)
      ++DataManager.Instance.CurrentUser.DaysOverBudget;
    else if (DataManager.Instance.CurrentUser.DaysOverBudget > 0)
      DataManager.Instance.CurrentUser.DaysOverBudget = 0;
  }

  public void WeeklyUpdate()
  {
    this._financeController.UpdateWeeklyFinances();
  }

  /// <summary>
  /// Pays by finishing position on a linear scale: (teamCount + 1 - rank) * tvMoney / teamCount,
  /// truncated. With 20 teams and a pot of 1,000,000, first place gets 1,000,000 and 20th place
  /// gets 50,000.
  /// </summary>
  private int GetTVRewardMoney(int forRank)
  {
    return (int) ((double) ((int) ((float) this._currentLeague.GetTeamCount() + 1.0 - (double) forRank) * (float) this._financeController._tvMoney) / (double) this._currentLeague.GetTeamCount());
  }

  /// <summary>
  /// Mails the user the whole-league pot (per-club amount times team count), the per-club amount,
  /// and the first-place and last-place shares computed with the same rank formula. It needs
  /// _currentLeague to be set.
  /// </summary>
  public void SendTVMoneyEmail()
  {
    int firstPlaceMoney = this.GetTVRewardMoney(1);
    int lastPlaceMoney = this.GetTVRewardMoney(this._currentLeague.GetTeamCount());
    MailManager.AddMail(Mail.MailType.TVMoney, ScriptLocalization.The_Board, 14, 0, -1, (Player) null, (Staff) null, (Club) null, (int) ((double) this._financeController._tvMoney * (double) this._currentLeague.GetTeamCount()), (Objective) null, (int) this._financeController._tvMoney, firstPlaceMoney, lastPlaceMoney, 0);
  }

  /// <summary>
  /// Season-end sequence for every club. It pays TV money, lets clubs other than the user's spend a
  /// fifth of their spare transfer budget on development, then runs season costs, one weekly
  /// update, tax and staff-search clean-up. For the user's club it runs the board review, then
  /// adjusts financial health, and finally updates reputation and ExpectedRank.
  /// </summary>
  public void FinalWeeklyUpdate()
  {
    // Without a league the club receives the flat per-club TV amount instead of a rank-based
    // share.
    if (this._currentLeague != null)
    {
      int tvRewardMoney = this.GetTVRewardMoney(this.GetCurrentRank());
      this._financeController.ReceiveFunds(tvRewardMoney);
      if (this == GameManager.Instance.GetMyClub())
        MailManager.AddMail(Mail.MailType.TVMoneyAwarded, ScriptLocalization.The_Board, 14, 0, -1, (Player) null, (Staff) null, this, tvRewardMoney, (Objective) null, this.GetCurrentRank(), 0, 0, 0);
    }
    else
      this._financeController.ReceiveFunds((int) this._financeController._tvMoney);
    if (this != GameManager.Instance.GetMyClub() && this._financeController.GetRemainingTransferBudget(false) > 0)
      this._financeController.SpendDevFunds(this._financeController.GetRemainingTransferBudget(false) / 5);
    this._financeController.ProcessEndOfSeasonCosts();
    this.WeeklyUpdate();
    this._financeController.ProcessTax();
    this._staffController.ClearSearchRequests(false);
    if (this == GameManager.Instance.GetMyClub())
      this.EndOfSeasonReview();
    this._financeController.AdjustFinancialHealth();
    if (this == GameManager.Instance.GetMyClub())
    {
      // Reputation moves by 0.15 per place between (ExpectedRank + 1) and the final rank, clamped
      // to ±2. For example, expected 5 and finished 2 gives +0.6, while expected 5 and finished 20
      // gives -2.4, clamped to -2.
      float num = (float) ((double) (this.ExpectedRank + 1 - this.GetCurrentRank()) * 0.150000005960464);
      float repUpdate = Mathf.Clamp(num, -2f, 2f);
      DataManager.Instance.CurrentUser.AdjustReputation(repUpdate);
      // Finishing at or above the expectation moves ExpectedRank toward a better band through
      // GetNextHighestExpectedRank. Finishing below it leaves ExpectedRank unchanged for the
      // user's club.
      if (this.GetCurrentRank() < this.ExpectedRank)
      {
        int nextHighestExpectedRank = this.GetNextHighestExpectedRank();
        if (this.GetCurrentRank() < nextHighestExpectedRank)
          this.ExpectedRank = this.GetCurrentRank();
        else
          this.ExpectedRank = nextHighestExpectedRank;
        this.ExpectedRank = this.GetNextHighestExpectedRank();
      }
      else if (this.GetCurrentRank() == this.ExpectedRank)
        this.ExpectedRank = this.GetNextHighestExpectedRank();
    }
    else
      this.ExpectedRank -= Mathf.CeilToInt((float) (this.ExpectedRank - this.GetCurrentRank()) / 2f);
    this.LastTier = this.Tier;
  }

  /// <summary>
  /// Promotion comes first from the automatic places. Below the top tier it can also come from a
  /// play-off. In Germany this is a two-legged tie won on aggregate by the lower-league side. In
  /// France no play-off is checked. In other countries it is the winner of the round-2 fixture in
  /// the competition named after the country's first letter, for example "S_2_P" for tier 2.
  /// </summary>
  public bool CheckForPromotion()
  {
    // Countries with no modelled leagues never promote.
    if (CompetitionManager.GetLeagueCountForCountry(this.Country) < 1)
      return false;
    int automaticPromotionCount = League.GetAutomaticPromotionCount(this.Country, this.Tier);
    if (automaticPromotionCount > 0 && this.GetCurrentRank() <= automaticPromotionCount)
      return true;
    List<Club> leagueTable = CompetitionManager.GetLeague(this.Country, this.Tier).GetLeagueTable(true);
    if (this.Tier > 1)
    {
      if (this.Country == Country.Germany)
      {
        List<Fixture> competition = FixtureManager.GetAllFixturesForCompetition("G_" + this.Tier + "_P");
        // The first leg's home side scores its aggregate as its home goals plus its away goals in
        // the second leg, where it is the away team. For example, 2–1 and then 1–1 give home 3 and
        // away 2.
        int homeAggregate = competition[0]._homeScore + competition[1]._awayScore;
        int awayAggregate = competition[0]._awayScore + competition[1]._homeScore;
        // Equal aggregates fall into the else branch, which checks whether the first leg's away
        // side is the lower-league club and is this club.
        if (homeAggregate > awayAggregate)
        {
          if (competition[0]._homeTeam.Tier > competition[0]._awayTeam.Tier && competition[0]._homeTeam == this)
            return true;
        }
        else if (competition[0]._awayTeam.Tier > competition[0]._homeTeam.Tier && competition[0]._awayTeam == this)
          return true;
      }
      else if (this.Country != Country.France)
      {
        if (FixtureManager.GetAllFixturesForCompetition(this.Country.ToString()[0].ToString() + "_" + this.Tier + "_P").First<Fixture>(f => f.Round == 2).GetWinner() == this)
          return true;
      }
    }
    return false;
  }

  /// <summary>
  /// Relegated when the rank falls inside the automatic bottom places. With 20 teams and 3
  /// relegated, ranks 18 to 20 qualify. The German top-tier 16th place is also relegated if it
  /// loses the "G_2_P" two-legged play-off to the lower-league side.
  /// </summary>
  private bool CheckForRelegation()
  {
    if (CompetitionManager.GetLeagueCountForCountry(this.Country) < 1)
      return false;
    List<Club> leagueTable = CompetitionManager.GetLeague(this.Country, this.Tier).GetLeagueTable(true);
    if (this.GetCurrentRank() > leagueTable.Count - League.GetAutomaticRelegationCount(this.Country, this.Tier))
      return true;
    // Tier + 1 names the second-tier play-off, which is the same tie that CheckForPromotion reads
    // for the promoted side.
    if (this.Tier == 1 && this.Country == Country.Germany && this.GetCurrentRank() == 16)
    {
      List<Fixture> competition = FixtureManager.GetAllFixturesForCompetition("G_" + (this.Tier + 1) + "_P");
      int homeAggregate = competition[0]._homeScore + competition[1]._awayScore;
      int awayAggregate = competition[0]._awayScore + competition[1]._homeScore;
      if (homeAggregate > awayAggregate)
      {
        if (competition[0]._homeTeam.Tier > competition[0]._awayTeam.Tier && competition[0]._awayTeam == this)
          return true;
      }
      else if (competition[0]._awayTeam.Tier > competition[0]._homeTeam.Tier && competition[0]._homeTeam == this)
        return true;
    }
    return false;
  }

  /// <summary>
  /// Season-end board review for the user's club. It derives whether targets were hit, whether
  /// finances worsened and whether the club was promoted. It then queues an intro, a finance
  /// verdict, a target verdict and a contract outcome, all delayed until 7 June, followed by the
  /// new-season messages. The two flags are written to the user even when the guard fails, in which
  /// case both are false.
  /// </summary>
  private void EndOfSeasonReview()
  {
    bool hitTargets = false;
    bool financesWorsened = false;
    bool financeSuitable = false;
    bool promoted = false;
    if (this == GameManager.Instance.GetMyClub())
    {
      // The delay is the whole number of days from today to 7 June of the current year. For
      // example, 20 May gives 18.
      float days = (float) new DateTime(DateManager.GetDate().Year, 6, 7).Subtract(DateManager.GetDate()).Days;
      int expectedFinishLowerBound = this.GetExpectedFinishLowerBound();
      // Compares the stored financial health with a freshly computed one. A stored value lower
      // than the current one counts as worsened.
      if ((double) this._financeController.FinancialHealth < (double) this._financeController.GetCurrentFinancialHealth())
        financesWorsened = true;
      if (this.GetCurrentRank() <= expectedFinishLowerBound)
        hitTargets = true;
      promoted = this.CheckForPromotion();
      // Promotion counts as hitting the targets even when the rank is worse than the target bound.
      if (promoted && !hitTargets)
        hitTargets = true;
      // A German top-flight side in 16th that is relegated through the play-off is treated as
      // having missed its targets.
      if (this.Country == Country.Germany && this.Tier == 1 && (this.GetCurrentRank() == 16 && this.CheckForRelegation()))
        hitTargets = false;
      PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.EndSeasonReviewIntro, (string) null, ScriptLocalization.ButtonOkay, (int) days, -1, -1, -1, false);
      // Net above the threshold and any positive net both count as finance suitable for job
      // offers. A loss gives one of two messages depending on whether finances also worsened.
      if ((double) this._financeController.GetAnnualNet() > (double) this._financeController.GetThreshold())
      {
        PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.EndSeasonReviewFinance1, (string) null, ScriptLocalization.ButtonOkay, (int) days, -1, -1, -1, false);
        financeSuitable = true;
      }
      else if ((double) this._financeController.GetAnnualNet() > 0.0)
      {
        PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.EndSeasonReviewFinance2, (string) null, ScriptLocalization.ButtonOkay, (int) days, -1, -1, -1, false);
        financeSuitable = true;
      }
      else
      {
        if (!financesWorsened)
          PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.EndSeasonReviewFinance3, (string) null, ScriptLocalization.ButtonOkay, (int) days, -1, -1, -1, false);
        else
          PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.EndSeasonReviewFinance4, (string) null, ScriptLocalization.ButtonOkay, (int) days, -1, -1, -1, false);
        financeSuitable = false;
      }
      // Three target verdicts: hit, within 4 places of the bound, or further away.
      if (hitTargets)
        PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.EndSeasonReviewTarget1, (string) null, ScriptLocalization.ButtonOkay, (int) days, -1, -1, -1, false);
      else if (this.GetCurrentRank() <= expectedFinishLowerBound + 4)
        PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.EndSeasonReviewTarget2, (string) null, ScriptLocalization.ButtonOkay, (int) days, -1, -1, -1, false);
      else
        PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.EndSeasonReviewTarget3, (string) null, ScriptLocalization.ButtonOkay, (int) days, -1, -1, -1, false);
      // A club in the lowest modelled tier that finishes in the relegation places gets the expiry
      // dismissal regardless of contract length.
      if (this.Tier == CompetitionManager.GetLeagueCountForCountry(this.Country) && this.WillBeRelegated())
        PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.EndSeasonExpireDismiss, (string) null, ScriptLocalization.ButtonOkay, (int) days, -1, -1, -1, false);
      else if (!this.IsCustomClub())
      {
        int remainingContractYears = DataManager.Instance.CurrentUser.GetRemainingContractYears();
        // With contract years left, the cases map as follows. Relegation under a harsh board
        // (styles 4 and 5 always, style 2 with 25% and style 3 with 50% chance) means dismissal.
        // First place means a 2-year deal. Hit targets with good finances or a promotion means a
        // new deal. Hit-but-worse and missed-but-stable mean no deal. Missed with worse finances
        // means dismissal.
        if (remainingContractYears > 0)
        {
          // Random.Range(0, 100) returns 0 to 99, so "< 25" is a 25% chance. It is rolled only
          // when the board style matches, because of short-circuit evaluation.
          if (this.WillBeRelegated() && (this.BoardStyle == 4 || this.BoardStyle == 5 || (this.BoardStyle == 2 && UnityEngine.Random.Range(0, 100) < 25 || this.BoardStyle == 3 && UnityEngine.Random.Range(0, 100) < 50)))
            PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.EndSeasonContractDismiss, (string) null, ScriptLocalization.ButtonOkay, (int) days, -1, -1, -1, false);
          else if (this.GetCurrentRank() == 1)
            PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.EndSeasonContractNewDeal2Year, ScriptLocalization.Decline, ScriptLocalization.Accept, (int) days, remainingContractYears, 2, -1, false);
          else if (hitTargets && (!financesWorsened || promoted))
            PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.EndSeasonContractNewDeal, ScriptLocalization.Decline, ScriptLocalization.Accept, (int) days, -1, -1, -1, false);
          else if (hitTargets && financesWorsened || !hitTargets && !financesWorsened)
            PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.EndSeasonContractNoDeal, (string) null, ScriptLocalization.ButtonOkay, (int) days, remainingContractYears, -1, -1, false);
          else if (!hitTargets && (financesWorsened || (double) this._financeController.GetAnnualNet() < 0.0))
            PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.EndSeasonContractDismiss, (string) null, ScriptLocalization.ButtonOkay, (int) days, -1, -1, -1, false);
        }
        else if (this.WillBeRelegated() && (this.BoardStyle == 4 || this.BoardStyle == 5 || (this.BoardStyle == 2 && UnityEngine.Random.Range(0, 100) < 25 || this.BoardStyle == 3 && UnityEngine.Random.Range(0, 100) < 50)))
          PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.EndSeasonExpireDismiss, (string) null, ScriptLocalization.ButtonOkay, (int) days, -1, -1, -1, false);
        else if (this.GetCurrentRank() == 1 || hitTargets && !financesWorsened)
          PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.EndSeasonExpireNewDeal2Year, ScriptLocalization.Decline, ScriptLocalization.Accept, (int) days, remainingContractYears, -1, -1, false);
        else if (hitTargets && financesWorsened || this.GetCurrentRank() < this.ExpectedRank + 3 && (double) this._financeController.GetAnnualNet() > 0.0 && this.BoardStyle != 5)
          PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.EndSeasonExpireNewDeal1Year, ScriptLocalization.Decline, ScriptLocalization.Accept, (int) days, -1, -1, -1, false);
        else
          PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.EndSeasonExpireDismiss, (string) null, ScriptLocalization.ButtonOkay, (int) days, -1, -1, -1, false);
      }
      // The new-season messages are delayed one day beyond the review so that they follow it.
      this.ShowNewSeasonMessages((int) days + 1);
    }
    DataManager.Instance.CurrentUser.HitTargets = hitTargets;
    DataManager.Instance.CurrentUser.FinanceSuitableForJobOffers = financeSuitable;
  }

  /// <summary>
  /// Board reviews of staff run by month and board style. In January every style above 1 triggers
  /// one. In November only style 5 does. In December every style above 2 does, and surplus players
  /// are then force-released. February renegotiates player contracts. The club rating cache is
  /// refreshed every month.
  /// </summary>
  public void MonthlyUpdate()
  {
    switch (DateManager.GetDate().Month)
    {
      case 1:
        if (this.BoardStyle <= 1)
          break;
        this._staffController.StaffReview(3);
        break;
      case 2:
        this._squadController.RenegotiateContracts();
        break;
      case 11:
        if (this.BoardStyle != 5)
          break;
        this._staffController.StaffReview(1);
        break;
      case 12:
        if (this.BoardStyle > 2)
          this._staffController.StaffReview(2);
        this._squadController.ForceReleaseSurplus();
        break;
    }
    this.UpdateClubRating();
  }

  public void EndOfYearUpdate()
  {
    this._squadController.RetrieveLoans();
  }

  /// <summary>
  /// Every club renegotiates staff contracts, resolves player contracts and picks retirees. Clubs
  /// other than the user's then promote youth. Below rating 65 there is a 65% chance of one
  /// promotion. Otherwise one promotion is guaranteed and a second follows with a 50% chance.
  /// </summary>
  public void StartOfSeasonUpdate()
  {
    this._staffController.RenegotiateContracts();
    this._squadController.ResolveContracts();
    this._squadController.DetermineRetirees();
    if (this == GameManager.Instance.GetMyClub())
      return;
    if (this.GetClubRating() < 65)
    {
      if (UnityEngine.Random.Range(0, 100) >= 65)
        return;
      this._squadController.PromoteYouthPlayer(PlayerRole.None);
    }
    else
    {
      this._squadController.PromoteYouthPlayer(PlayerRole.None);
      if (UnityEngine.Random.Range(0, 100) >= 50)
        return;
      this._squadController.PromoteYouthPlayer(PlayerRole.None);
    }
  }

  /// <summary>
  /// True when the club's tier lies beyond the number of modelled leagues for its country. The
  /// expectation methods give such clubs fixed answers.
  /// </summary>
  public bool IsDummy()
  {
    return this.Tier > CompetitionManager.GetLeagueCountForCountry(this.Country);
  }

  public bool CanIncreaseFanbase()
  {
    return (double) this.Fanbase < 4050000.0;
  }

  /// <summary>
  /// Applies a signed change and clamps the result to 50,000..maxFanbase. For example, 4,400,000 +
  /// 200,000 becomes 4,500,000.
  /// </summary>
  public void AdjustFanbase(int amount)
  {
    this.Fanbase += amount;
    this.Fanbase = Mathf.Clamp(this.Fanbase, 50000, Club.maxFanbase);
  }

  /// <summary>
  /// Moves the club up a tier. The user's club gains a promotion count, +2.5 reputation and a
  /// fanbase boost by new tier. Other clubs gain 5% fans. The supplementary payment is cleared,
  /// ExpectedRank is reset from the new league's size and relegation count, and key staff ratings
  /// rise.
  /// </summary>
  public void Promote()
  {
    if (this.Tier == 1)
    {
      UnityEngine.Debug.LogError("cannot promote already in top tier");
    }
    else
    {
      --this.Tier;
      if (GameManager.Instance.GetMyClub() == this)
      {
        ++DataManager.Instance.CurrentUser._promotions;
        DataManager.Instance.CurrentUser.AdjustReputation(2.5f);
        switch (this.Tier)
        {
          case 1:
            // On reaching the top tier, clubs at or above the league's average fanbase gain 10%.
            // Smaller clubs gain 80%, capped at the average. With an average of 1,000,000, a club
            // of 400,000 grows to 720,000, while a club of 600,000 would overshoot and stops at
            // exactly 1,000,000.
            List<Club> leagueTable = CompetitionManager.GetLeague(GameManager.Instance.GetMyClub().Country, 1).GetLeagueTable(false);
            int totalFanbase = 0;
            for (int index = 0; index < leagueTable.Count; ++index)
              totalFanbase += leagueTable[index].Fanbase;
            int averageFanbase = totalFanbase / leagueTable.Count;
            if (this.Fanbase >= averageFanbase)
            {
              this.AdjustFanbase(this.Fanbase / 10);
            }
            else
            {
              int fanbase = this.Fanbase / 10 * 8;
              if (this.Fanbase + fanbase > averageFanbase)
                fanbase = averageFanbase - this.Fanbase;
              this.AdjustFanbase(fanbase);
            }
            break;
          case 2:
            // Integer division comes first, so 123,456 / 10 * 6 gives 74,070. Tiers 3 to 5 use
            // four tenths, and other tiers get no change.
            this.AdjustFanbase(this.Fanbase / 10 * 6);
            break;
          case 3:
            this.AdjustFanbase(this.Fanbase / 10 * 4);
            break;
          case 4:
            this.AdjustFanbase(this.Fanbase / 10 * 4);
            break;
          case 5:
            this.AdjustFanbase(this.Fanbase / 10 * 4);
            break;
        }
      }
      else
        this.AdjustFanbase(this.Fanbase / 20);
      this._financeController.SetSupplementaryPayment(0);
      // New league team count + 1 minus its relegation places. With 20 teams and 3 relegated this
      // gives 18.
      this.ExpectedRank = CompetitionManager.GetLeague(this.Country, this.Tier).GetTeamCount() + 1 - League.GetAutomaticRelegationCount(this.Country, this.Tier);
      this.AdjustStaffRatingsAfterPromotion();
    }
  }

  /// <summary>
  /// Manager, assistant manager and coach each gain 2 rating points, capped at 95. Missing staff
  /// are skipped.
  /// </summary>
  private void AdjustStaffRatingsAfterPromotion()
  {
    Staff manager = this.GetStaffMember(StaffType.Manager);
    if (manager != null)
      manager.Rating = Mathf.Min(manager.Rating + 2, 95);
    Staff assistantManager = this.GetStaffMember(StaffType.AssistantManager);
    if (assistantManager != null)
      assistantManager.Rating = Mathf.Min(assistantManager.Rating + 2, 95);
    Staff coach = this.GetStaffMember(StaffType.Coach);
    if (coach == null)
      return;
    coach.Rating = Mathf.Min(coach.Rating + 2, 95);
  }

  /// <summary>
  /// Moves the club down a tier. Dropping into tier 2 sets a fixed supplementary payment, which
  /// Promote later resets to 0. The user's club loses a relegation count, 0.5 reputation and 40% of
  /// fans (tier 2) or 30% (tiers 3 to 5). Other clubs lose 10%. ExpectedRank becomes 1 for the new
  /// tier.
  /// </summary>
  public void Relegate()
  {
    ++this.Tier;
    if (this.Tier == 2)
      this._financeController.SetSupplementaryPayment(55000000);
    if (GameManager.Instance.GetMyClub() == this)
    {
      ++DataManager.Instance.CurrentUser._relegations;
      DataManager.Instance.CurrentUser.AdjustReputation(-0.5f);
      switch (this.Tier)
      {
        case 1:
          this.AdjustFanbase(-(this.Fanbase / 10) * 6);
          break;
        case 2:
          // The negation is applied before the multiply, so 123,456 gives -12,345 * 4 = -49,380.
          this.AdjustFanbase(-(this.Fanbase / 10) * 4);
          break;
        case 3:
          this.AdjustFanbase(-(this.Fanbase / 10) * 3);
          break;
        case 4:
          this.AdjustFanbase(-(this.Fanbase / 10) * 3);
          break;
        case 5:
          this.AdjustFanbase(-(this.Fanbase / 10) * 3);
          break;
      }
    }
    else
      this.AdjustFanbase(-(this.Fanbase / 10));
    this.ExpectedRank = 1;
    this.AdjustStaffRatingsAfterRelegation();
  }

  /// <summary>
  /// Mirrors the promotion adjustment: -2 rating points, floored at 45, for each staff member
  /// present.
  /// </summary>
  private void AdjustStaffRatingsAfterRelegation()
  {
    Staff manager = this.GetStaffMember(StaffType.Manager);
    if (manager != null)
      manager.Rating = Mathf.Max(manager.Rating - 2, 45);
    Staff assistantManager = this.GetStaffMember(StaffType.AssistantManager);
    if (assistantManager != null)
      assistantManager.Rating = Mathf.Max(assistantManager.Rating - 2, 45);
    Staff coach = this.GetStaffMember(StaffType.Coach);
    if (coach == null)
      return;
    coach.Rating = Mathf.Max(coach.Rating - 2, 45);
  }

  /// <summary>
  /// Same automatic-relegation test as CheckForRelegation, but on the league set by
  /// SetCurrentLeague and without the German play-off case.
  /// </summary>
  public bool WillBeRelegated()
  {
    List<Club> leagueTable = this.GetCurrentLeague().GetLeagueTable(true);
    return this.GetCurrentRank() > leagueTable.Count - League.GetAutomaticRelegationCount(this.Country, this.Tier);
  }

  /// <summary>
  /// Sets the expectation to the last automatic promotion place, for example 2 when two clubs go up
  /// automatically, and applies the investment type used for new jobs with funding.
  /// </summary>
  public void SetUpNewJobWithFunding()
  {
    int count = CompetitionManager.GetLeague(this.Country, this.Tier).GetLeagueTable(false).Count;
    int promotionCount = League.GetAutomaticPromotionCount(this.Country, this.Tier);
    this.ExpectedRank = promotionCount;
    this._financeController.ClubInvestment(FinanceController.InvestmentType.Billionaire);
  }

  /// <summary>
  /// Tier 3 with seating 2 gives (3 - 1) * 5 + 2 = 12. The seating value defaults to 1, the first
  /// seating step of that tier, and the result is capped at 30.
  /// </summary>
  public void SetStadiumTier(int newTier, int seatingLevel = 1)
  {
    this.StadiumLevel = (newTier - 1) * 5 + seatingLevel;
    if (this.StadiumLevel <= 30)
      return;
    this.StadiumLevel = 30;
  }

  /// <summary>
  /// Unpacks the tier from StadiumLevel: level 12 gives 11 / 5 + 1 = 3. The getter also writes the
  /// 30 cap back.
  /// </summary>
  public int GetStadiumTier()
  {
    if (this.StadiumLevel > 30)
      this.StadiumLevel = 30;
    return (this.StadiumLevel - 1) / 5 + 1;
  }

  /// <summary>
  /// Replaces only the seating part: level 12 (tier 3, seating 2) set to seating 5 gives 15.
  /// Seating values 1 to 5 keep the stadium tier unchanged.
  /// </summary>
  public void SetSeatingTier(int seatingLevel = 0)
  {
    this.StadiumLevel = this.StadiumLevel - this.GetSeatingTier() + seatingLevel;
    if (this.StadiumLevel <= 30)
      return;
    this.StadiumLevel = 30;
  }

  public int GetSeatingTier()
  {
    if (this.StadiumLevel > 30)
      this.StadiumLevel = 30;
    // Level 12 gives 11 % 5 + 1 = 2, and level 15 gives 5.
    return (this.StadiumLevel - 1) % 5 + 1;
  }

  public int GetMaxSeatingTier()
  {
    return 5;
  }

  public int GetMaxStadiumTier()
  {
    return 5;
  }

  /// <summary>
  /// When asked to exclude construction reductions and a seating job is running, capacity becomes
  /// four fifths after integer division. For example, 38,000 / 5 * 4 = 30,400.
  /// </summary>
  public int GetCapacity(bool excludeConstructionReductions)
  {
    return excludeConstructionReductions && ConstructionController.JobExists(this.ClubID, ConstructionType.seating) ? 4 * (Club.GetCapacity(this.StadiumLevel) / 5) : Club.GetCapacity(this.StadiumLevel);
  }

  public static int GetCapacity(int stadiumTier, int seatingTier)
  {
    return Club.GetCapacity((stadiumTier - 1) * 5 + seatingTier);
  }

  /// <summary>
  /// Averages stadium tier, facilities, youth and training levels over 6, multiplies by the tier
  /// and adds 5 - tier. With all four at 3, tier 1 gives 2 * 1 + 4 = 6 and tier 3 gives 2 * 3 + 2 =
  /// 8.
  /// </summary>
  public float GetFacilitiesReputation()
  {
    float num = (float) (this.GetStadiumTier() + this.FacilitiesLevel + this.YouthLevel + this.TrainingLevel);
    return (float) ((double) (num / 6f) * (double) this.Tier + (5.0 - (double) this.Tier));
  }

  /// <summary>
  /// Capacity table indexed by packed StadiumLevel. Levels outside 1..30 log an error and give 0.
  /// </summary>
  public static int GetCapacity(int level)
  {
    switch (level)
    {
      case 1:
        return 1000;
      case 2:
        return 2000;
      case 3:
        return 3000;
      case 4:
        return 4000;
      case 5:
        return 5000;
      case 6:
        return 6000;
      case 7:
        return 7500;
      case 8:
        return 9000;
      case 9:
        return 10500;
      case 10:
        return 12000;
      case 11:
        return 13000;
      case 12:
        return 15500;
      case 13:
        return 18000;
      case 14:
        return 20500;
      case 15:
        return 23000;
      case 16:
        return 24000;
      case 17:
        return 27500;
      case 18:
        return 31000;
      case 19:
        return 34500;
      case 20:
        return 38000;
      case 21:
        return 39000;
      case 22:
        return 43500;
      case 23:
        return 48000;
      case 24:
        return 52500;
      case 25:
        return 57000;
      case 26:
        return 58000;
      case 27:
        return 68000;
      case 28:
        return 78000;
      case 29:
        return 88000;
      case 30:
        return 98000;
      default:
        Debug.LogError("Invalid stadium level");
        return 0;
    }
  }

  /// <summary>
  /// Looks one seating step ahead within the current stadium tier. The extra seats are the
  /// difference between table entries, and the cost is fanbase times stadium tier. For example,
  /// 200,000 fans at tier 2 cost 400,000. At the top seating step both outputs are 0.
  /// </summary>
  public bool CanUpgradeSeating(out int extraSeats, out int cost)
  {
    int seatingTier = this.GetSeatingTier();
    if (seatingTier < this.GetMaxSeatingTier())
    {
      extraSeats = Club.GetCapacity(this.GetStadiumTier(), seatingTier + 1) - this.GetCapacity(false);
      cost = this.Fanbase * this.GetStadiumTier();
      return true;
    }
    extraSeats = 0;
    cost = 0;
    return false;
  }

  /// <summary>
  /// Cost scales with the number of seating steps moved. A target below the current seating gives
  /// negative extraSeats while the cost stays positive because of Mathf.Abs.
  /// </summary>
  public void GetSeatingUpgradeDetails(int upgradeToSeatingTier, out int extraSeats, out int cost)
  {
    int seatingTier = this.GetSeatingTier();
    if (seatingTier == upgradeToSeatingTier)
    {
      extraSeats = 0;
      cost = 0;
    }
    else
    {
      extraSeats = Club.GetCapacity(this.GetStadiumTier(), upgradeToSeatingTier) - this.GetCapacity(false);
      cost = this.Fanbase * this.GetStadiumTier() * Mathf.Abs(upgradeToSeatingTier - seatingTier);
    }
  }

  /// <summary>
  /// Same cost formula as GetSeatingUpgradeDetails, without the seat count.
  /// </summary>
  public int GetSeatingUpgradeCost(int upgradeToSeatingTier)
  {
    int seatingTier = this.GetSeatingTier();
    if (seatingTier == upgradeToSeatingTier)
      return 0;
    int num = Club.GetCapacity(this.GetStadiumTier(), upgradeToSeatingTier) - this.GetCapacity(false);
    return this.Fanbase * this.GetStadiumTier() * Mathf.Abs(upgradeToSeatingTier - seatingTier);
  }

  public bool CanUpgradeStadium()
  {
    return this.GetStadiumTier() < this.GetMaxStadiumTier();
  }

  /// <summary>
  /// Returns true as soon as any one upgrade costs strictly less than the remaining transfer
  /// budget. The checks run in order: training ground below stadium tier, academy below training
  /// level, stadium facilities below stadium tier, then the next seating step.
  /// </summary>
  public bool CanAffordUpgrade()
  {
    if (this.TrainingLevel < this.GetStadiumTier())
    {
      int groundUpgradeCost = this.GetTrainingGroundUpgradeCost();
      if (groundUpgradeCost < this._financeController.GetRemainingTransferBudget(true))
        return true;
    }
    if (this.YouthLevel < this.TrainingLevel)
    {
      int academyUpgradeCost = this.GetAcademyUpgradeCost();
      if (academyUpgradeCost < this._financeController.GetRemainingTransferBudget(true))
        return true;
    }
    if (this.FacilitiesLevel < this.GetStadiumTier())
    {
      int facilitiesUpgradeCost = this.GetFacilitiesUpgradeCost();
      if (facilitiesUpgradeCost < this._financeController.GetRemainingTransferBudget(true))
        return true;
    }
    if (this.GetSeatingTier() < this.GetMaxSeatingTier())
    {
      int seatingUpgradeCost = this.GetSeatingUpgradeCost(this.GetSeatingTier() + 1);
      if (seatingUpgradeCost < this._financeController.GetRemainingTransferBudget(true))
        return true;
    }
    return false;
  }

  /// <summary>
  /// Fanbase times FanDesire, truncated. For example, 500,000 * 0.022 = 11,000 tickets.
  /// </summary>
  public int GetTicketDemand()
  {
    return (int) ((double) this.Fanbase * (double) this.FanDesire);
  }

  /// <summary>
  /// Always uses the user-club formula for the given gate price, whichever club this is.
  /// </summary>
  public int GetTicketDemand(User.GatePriceEnum withGatePrice)
  {
    return (int) ((double) this.Fanbase * (double) this.GetFanDesireForPlayerClub(withGatePrice));
  }

  /// <summary>
  /// Tries the integer values 80, 90, 100, 110 and 120, with a step of (120 - 80) / 4 = 10, each
  /// cast to the gate-price enum. It keeps the first value with strictly higher demand, so ties
  /// keep the lower price. When every demand is 0 it returns VeryLow.
  /// </summary>
  public User.GatePriceEnum GetOptimalTicketPrice()
  {
    int lowestPrice = 80;
    int highestPrice = 120;
    int priceStep = (highestPrice - lowestPrice) / 4;
    int highestDemand = 0;
    User.GatePriceEnum gatePriceEnum = User.GatePriceEnum.VeryLow;
    for (int withGatePrice = lowestPrice; withGatePrice <= highestPrice; withGatePrice += priceStep)
    {
      int ticketDemand = this.GetTicketDemand((User.GatePriceEnum) withGatePrice);
      if (ticketDemand > highestDemand)
      {
        highestDemand = ticketDemand;
        gatePriceEnum = (User.GatePriceEnum) withGatePrice;
      }
    }
    return gatePriceEnum;
  }

  public string GetStadiumRatingString(bool includePrefix = true)
  {
    string str;
    // Demand above capacity rates Inadequate, below 90% rates Adequate, and 90% to 100% rates
    // Excellent. For example, 9,500 demand for 10,000 seats rates Excellent.
    if ((double) ((float) this.GetTicketDemand() / (float) this.GetCapacity(false)) > 1.0)
      str = ScriptLocalization.Inadequate;
    else if ((double) ((float) this.GetTicketDemand() / (float) this.GetCapacity(false)) < 0.899999976158142)
      str = ScriptLocalization.Adequate;
    else
      str = ScriptLocalization.Excellent;
    return !includePrefix ? str : string.Format(ScriptLocalization.ClubsStadiumRatedAs, (object) str);
  }

  public string GetStadiumFacilitiesRatingString(bool includePrefix = true)
  {
    string str;
    // Only two outcomes: facilities below the stadium tier are Inadequate, and anything else is
    // Adequate.
    if (this.FacilitiesLevel < this.GetStadiumTier())
      str = ScriptLocalization.Inadequate;
    else
      str = ScriptLocalization.Adequate;
    return !includePrefix ? str : string.Format(ScriptLocalization.FacilitiesAtStadiumRatedAs, (object) str);
  }

  public string GetTrainingGroundRatingString(bool includePrefix = true)
  {
    string str;
    if (this.TrainingLevel < this.GetStadiumTier())
      str = ScriptLocalization.Inadequate;
    else
      str = ScriptLocalization.Adequate;
    return !includePrefix ? str : string.Format(ScriptLocalization.ClubsTrainingGroundRatedAs, (object) str);
  }

  public string GetAcademyRatingString(bool includePrefix = true)
  {
    string str;
    if (this.YouthLevel < this.GetStadiumTier())
      str = ScriptLocalization.Inadequate;
    else
      str = ScriptLocalization.Adequate;
    return !includePrefix ? str : string.Format(ScriptLocalization.ClubsAcademyFacilitiesRatedAs, (object) str);
  }

  /// <summary>
  /// Commercial manager rating / 100 times facilities level times 2.5. For example, rating 80 at
  /// level 3 gives 6.0 per head.
  /// </summary>
  public float GetMatchdayRevenuePerHead(int facilitiesLevel)
  {
    return (float) ((double) ((float) this._staffController.GetStaffMember(StaffType.CommercialManager).Rating / 100f) * (double) facilitiesLevel * 2.5);
  }

  public float GetMatchdayRevenuePerHead()
  {
    return this.GetMatchdayRevenuePerHead(this.FacilitiesLevel);
  }

  public int GetFacilitiesUpgradeCost()
  {
    // Level 2 with 10,000 capacity costs 2 * 50 * 10,000 = 1,000,000.
    return this.FacilitiesLevel * 50 * this.GetCapacity(false);
  }

  public int GetTrainingGroundUpgradeCost()
  {
    // Level 3 with 200,000 fans costs 3 * 0.8 * 200,000 = 480,000.
    return (int) ((float) this.TrainingLevel * 0.8f * (float) this.Fanbase);
  }

  public int GetAcademyUpgradeCost()
  {
    return (int) ((float) this.YouthLevel * 0.9f * (float) this.Fanbase);
  }

  public void SetSponsorsForNewManager()
  {
    this._financeController.SetSponsorsForNewManager();
  }

  /// <summary>
  /// Maps a rank to the first band whose lower bound it does not exceed. The top tier uses Win,
  /// TopFour, QualifyEuropa, MidTable, LowerMid and AvoidRelegation, while lower tiers use
  /// Promotion, Playoffs, UpperMid and the rest. With 20 top-flight teams and 3 relegated, rank 5
  /// is QualifyEuropa, 11 is MidTable, 16 is LowerMid and 17 is AvoidRelegation.
  /// </summary>
  public static ExpectedFinish GetExpectedFinish(int expectedRank, int tier, Country country)
  {
    if (tier > CompetitionManager.GetLeagueCountForCountry(country))
      return ExpectedFinish.UpperMid;
    if (tier == 1)
    {
      if (expectedRank <= Club.GetExpectedFinishLowerBound(ExpectedFinish.Win, tier, country))
        return ExpectedFinish.Win;
      if (expectedRank <= Club.GetExpectedFinishLowerBound(ExpectedFinish.TopFour, tier, country))
        return ExpectedFinish.TopFour;
      if (expectedRank <= Club.GetExpectedFinishLowerBound(ExpectedFinish.QualifyEuropa, tier, country))
        return ExpectedFinish.QualifyEuropa;
      if (expectedRank <= Club.GetExpectedFinishLowerBound(ExpectedFinish.MidTable, tier, country))
        return ExpectedFinish.MidTable;
      return expectedRank <= Club.GetExpectedFinishLowerBound(ExpectedFinish.LowerMid, tier, country) ? ExpectedFinish.LowerMid : ExpectedFinish.AvoidRelegation;
    }
    if (expectedRank <= Club.GetExpectedFinishLowerBound(ExpectedFinish.Promotion, tier, country))
      return ExpectedFinish.Promotion;
    if (expectedRank <= Club.GetExpectedFinishLowerBound(ExpectedFinish.Playoffs, tier, country))
      return ExpectedFinish.Playoffs;
    if (expectedRank <= Club.GetExpectedFinishLowerBound(ExpectedFinish.UpperMid, tier, country))
      return ExpectedFinish.UpperMid;
    if (expectedRank <= Club.GetExpectedFinishLowerBound(ExpectedFinish.MidTable, tier, country))
      return ExpectedFinish.MidTable;
    return expectedRank <= Club.GetExpectedFinishLowerBound(ExpectedFinish.LowerMid, tier, country) ? ExpectedFinish.LowerMid : ExpectedFinish.AvoidRelegation;
  }

  /// <summary>
  /// Lower bound, meaning the worst rank that still meets each band. Team counts come from the
  /// league table. A lower league with 24 teams, 2 promoted and 3 relegated gives 2, 6, 10, 14, 20
  /// and 21. Tiers without a modelled league always give 9.
  /// </summary>
  public static int GetExpectedFinishLowerBound(ExpectedFinish expectedFinish, int tier, Country country)
  {
    if (tier > CompetitionManager.GetLeagueCountForCountry(country))
      return 9;
    if (tier == 1)
    {
      int num1 = CompetitionManager.GetLeague(country, tier).GetLeagueTable(false).Count;
      int relegationCount = League.GetAutomaticRelegationCount(country, tier);
      switch (expectedFinish)
      {
        case ExpectedFinish.Win:
          return 1;
        case ExpectedFinish.TopFour:
          return 4;
        case ExpectedFinish.QualifyEuropa:
          return 6;
        case ExpectedFinish.MidTable:
          return num1 / 2 + 2;
        case ExpectedFinish.LowerMid:
          return num1 - relegationCount - 1;
        default:
          return num1 - relegationCount;
      }
    }
    else
    {
      int promotionCount = League.GetAutomaticPromotionCount(country, tier);
      int num = CompetitionManager.GetLeague(country, tier).GetLeagueTable(false).Count;
      int relegationCount = League.GetAutomaticRelegationCount(country, tier);
      switch (expectedFinish)
      {
        case ExpectedFinish.Promotion:
          return promotionCount;
        case ExpectedFinish.Playoffs:
          return promotionCount + 4;
        case ExpectedFinish.UpperMid:
          return num / 2 - 2;
        case ExpectedFinish.MidTable:
          return num / 2 + 2;
        case ExpectedFinish.LowerMid:
          return num - relegationCount - 1;
        default:
          return num - relegationCount;
      }
    }
  }

  /// <summary>
  /// The rank the club must reach to meet its current expectation band. For example, ExpectedRank 5
  /// in a top flight falls in QualifyEuropa, so 6.
  /// </summary>
  public int GetExpectedFinishLowerBound()
  {
    ExpectedFinish expectedFinish = Club.GetExpectedFinish(this.ExpectedRank, this.Tier, this.Country);
    return Club.GetExpectedFinishLowerBound(expectedFinish, this.Tier, this.Country);
  }

  public ExpectedFinish GetExpectedFinish()
  {
    return Club.GetExpectedFinish(this.ExpectedRank, this.Tier, this.Country);
  }

  /// <summary>
  /// Returns the lower bound of the next better band, and 1 when already in the best band. In a
  /// 20-team top flight with 3 relegated, ExpectedRank 10 gives 6, 14 gives 12 and 17 gives 16. In
  /// a 24-team lower league with 2 promoted, 8 gives 6 and 5 gives 2.
  /// </summary>
  public int GetNextHighestExpectedRank()
  {
    if (this.Tier > CompetitionManager.GetLeagueCountForCountry(this.Country))
      return 1;
    if (this.Tier == 1)
    {
      int num1 = CompetitionManager.GetLeague(this.Country, this.Tier).GetLeagueTable(false).Count;
      int relegationCount = League.GetAutomaticRelegationCount(this.Country, this.Tier);
      if (this.ExpectedRank == 1)
        return 1;
      if (this.ExpectedRank <= 4)
        return 1;
      if (this.ExpectedRank <= 6)
        return 4;
      if (this.ExpectedRank <= num1 / 2 + 2)
        return 6;
      return this.ExpectedRank < num1 - relegationCount ? num1 / 2 + 2 : num1 - relegationCount - 1;
    }
    int promotionCount = League.GetAutomaticPromotionCount(this.Country, this.Tier);
    int num2 = CompetitionManager.GetLeague(this.Country, this.Tier).GetLeagueTable(false).Count;
    int relegationCount1 = League.GetAutomaticRelegationCount(this.Country, this.Tier);
    if (this.ExpectedRank <= promotionCount)
      return 1;
    if (this.ExpectedRank <= promotionCount + 4)
      return promotionCount;
    if (this.ExpectedRank <= num2 / 2 - 2)
      return promotionCount + 4;
    if (this.ExpectedRank <= num2 / 2 + 2)
      return num2 / 2 - 2;
    return this.ExpectedRank < num2 - relegationCount1 ? num2 / 2 + 2 : num2 - relegationCount1 - 1;
  }

  public ExpectedFinish GetNextHighestExpectedFinish()
  {
    return Club.GetExpectedFinish(this.GetNextHighestExpectedRank(), this.Tier, this.Country);
  }

  public string GetExpectedRankString()
  {
    return Club.GetPositionString(this.ExpectedRank);
  }

  /// <summary>
  /// Ranks 10 to 19 all take the "th" suffix, which covers 11, 12 and 13. Other ranks use the last
  /// digit, so 22 takes "nd" and 21 takes "st".
  /// </summary>
  public static string GetPositionString(int pos)
  {
    if (pos > 9 && pos < 20)
      return pos.ToString() + ScriptLocalization.OridnalIndicatorTh;
    switch (pos % 10)
    {
      case 1:
        return pos.ToString() + ScriptLocalization.OridnalIndicatorSt;
      case 2:
        return pos.ToString() + ScriptLocalization.OridnalIndicatorNd;
      case 3:
        return pos.ToString() + ScriptLocalization.OridnalIndicatorRd;
      default:
        return pos.ToString() + ScriptLocalization.OridnalIndicatorTh;
    }
  }

  public string GetCurrentPositionString()
  {
    return Club.GetPositionString(this._leagueRank);
  }

  public string GetExpectedFinishAsString()
  {
    return Utils.GetExpectedFinishAsString(this.GetExpectedFinish());
  }

  public string GetBoardStyleString()
  {
    // Board styles 1 to 5 map to localized labels, and any other value gives null.
    switch (this.BoardStyle)
    {
      case 1:
        return ScriptLocalization.Loyal;
      case 2:
        return ScriptLocalization.Supportive;
      case 3:
        return ScriptLocalization.Expectant;
      case 4:
        return ScriptLocalization.Impatient;
      case 5:
        return ScriptLocalization.Erratic;
      default:
        return (string) null;
    }
  }

  /// <summary>
  /// Date-driven daily messages for the user's club. The first block runs in any period. After the
  /// off-season gate, each check shows its message only when the matching "shown" week on the user
  /// is 0 (never shown) or old enough. The week is stored again each time the message is shown.
  /// </summary>
  public void CheckDailyMessage()
  {
    DateTime date = DateManager.GetDate();
    int week = DateManager.GetWeek();
    if (date.Month == 7 && date.Day == 25)
    {
      Staff staffMember = this.GetStaffMember(StaffType.Manager);
      PanelManager.Instance.ShowTickerTapeMessage((object) staffMember, TickerTapeEntry.TickerTapePanelType.ManagerRequestsBonus, (string) null, ScriptLocalization.ButtonOkay, 0, (int) this.GetExpectedFinish(), -1, -1, false);
      PanelManager.Instance.ShowTickerTapeMessage((object) this.GetStaffMember(StaffType.CommercialManager), TickerTapeEntry.TickerTapePanelType.Setticketpriceing, ScriptLocalization.ButtonOkay, ScriptLocalization.TicketPrice, 0, -1, -1, -1, false);
    }
    // Days 24 to 31 of August contain one or two Tuesdays, so this advice can fire twice.
    if (date.Month == 8 && date.DayOfWeek == DayOfWeek.Tuesday && date.Day > 23)
      PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.BoardUpgradeAdvice, ScriptLocalization.ButtonOkay, ScriptLocalization.SeeFacilities, 0, -1, -1, -1, false);
    else if (date.Month == 6 && date.Day == 14)
    {
      Staff staffMember = this.GetStaffMember(StaffType.Manager);
      // A StaffID of -1 is treated as no manager and skipped, the same as null.
      if (staffMember != null && staffMember.StaffID != -1)
        this._staffController.CheckManagerWantsStaff(staffMember, false);
    }
    if (date.Month == 12 && date.Day == 2)
    {
      // The board is concerned when the rank is more than 3 worse than expected or within the
      // relegation places plus 2 from the bottom. With 20 teams and 3 relegated, that is rank 16
      // or worse. It is satisfied at or below expectation when not 1st, and pleased otherwise.
      if (this.GetCurrentRank() > this.ExpectedRank + 3 || this.GetCurrentRank() > this.GetCurrentLeague().GetTeamCount() - (League.GetAutomaticRelegationCount(this.Country, this.Tier) + 2))
        PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.BoardProgressConcernsDec, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
      else if (this.GetCurrentRank() >= this.ExpectedRank && this.GetCurrentRank() > 1)
        PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.BoardProgressSatisfiedDec, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
      else
        PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.BoardProgressPleasedDec, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
    }
    // Days 8 to 14 contain exactly one Monday, so this January review fires once.
    if (date.Month == 1 && date.DayOfWeek == DayOfWeek.Monday && (date.Day > 7 && date.Day < 15))
    {
      if (this.GetCurrentRank() > this.ExpectedRank + 3 || this.GetCurrentRank() > this.GetCurrentLeague().GetTeamCount() - (League.GetAutomaticRelegationCount(this.Country, this.Tier) + 2))
        PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.BoardProgressConcernsJan, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
      else if (this.GetCurrentRank() >= this.ExpectedRank && this.GetCurrentRank() > 1)
        PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.BoardProgressSatisfiedJan, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
      else
        PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.BoardProgressPleasedJan, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
    }
    // Uses a fixed rank threshold of 19 that does not depend on league size.
    if (date.Month == 1 && date.DayOfWeek == DayOfWeek.Sunday && (date.Day > 7 && date.Day < 15) && this.GetCurrentRank() > 19)
      Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.ManagerAdmitsWeInDogFight, -1, (string) null, -1, 1);
    if (date.Month == 2 && date.DayOfWeek == DayOfWeek.Sunday && (date.Day <= 7 && this.GetCurrentRank() > 19))
      Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.ManagerAdmitsRelegationFears, -1, (string) null, -1, 1);
    if (date.Month == 7 && date.Day == 31)
      PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.Hints, ScriptLocalization.ButtonOkay, ScriptLocalization.ViewHints, 0, -1, -1, -1, false);
    // Days 1 to 7 contain exactly one Monday, so morale checks run once at the start of July and
    // once at the start of January.
    if (date.DayOfWeek == DayOfWeek.Monday && (date.Month == 7 || date.Month == 1) && date.Day < 8)
      MoraleManager.SeasonPlayerMoraleChecks();
    if ((date.Month == 8 || date.Month == 1) && (date.DayOfWeek == DayOfWeek.Monday && date.Day > 11 && date.Day < 19))
    {
      Staff manager = this.GetStaffMember(StaffType.Manager);
      Staff scout = this.GetStaffMember(StaffType.Scout);
      if (manager != null && scout != null && manager.Rating > scout.Rating + 4)
        PanelManager.Instance.ShowTickerTapeMessage((object) manager, TickerTapeEntry.TickerTapePanelType.ScoutNotGoodEnough, (string) null, ScriptLocalization.ButtonOkay, 0, scout.StaffID, -1, -1, false);
    }
    if (date.DayOfWeek == DayOfWeek.Monday && (date.Month == 7 && date.Day > 18 && date.Day < 26 || date.Month == 3 && date.Day > 11 && date.Day < 19))
    {
      Staff manager = this.GetStaffMember(StaffType.Manager);
      Staff commercialManager = this.GetStaffMember(StaffType.CommercialManager);
      if (manager != null && commercialManager != null && manager.Rating > commercialManager.Rating + 4)
        PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.CommercialManNotGoodEnough, (string) null, ScriptLocalization.ButtonOkay, 0, commercialManager.StaffID, -1, -1, false);
    }
    // Everything below is skipped in June and July, and whenever the club has no fixtures left and
    // has not played in the last 7 days.
    if (date.Month == 6 || date.Month == 7 || !FixtureManager.AnyRemainingSeasonFixturesForClub(this.ClubID) && !FixtureManager.MatchPlayedInLastXDaysForClub(7, this.ClubID))
      return;
    // Covers February to May and September to December. The club must be over budget, and this can
    // happen only once while BudgetChangedPreviously stays 0, because the same block sets it to 1.
    if (((date.Month <= 1 ? 0 : (date.Month < 6 ? 1 : 0)) != 0 || date.Month > 8) && (DataManager.Instance.CurrentUser.DaysOverBudget > 0 && DataManager.Instance.CurrentUser.BudgetChangedPreviously == 0))
    {
      this._financeController.ForceWageBudgetIncreaseWhenOverBudget();
      DataManager.Instance.CurrentUser.BudgetChangedRequested = DateManager.GetDate().Month;
      DataManager.Instance.CurrentUser.BudgetChangedPreviously = 1;
      PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.OverBudget2, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
    }
    // Fires on the last day of May, found through DaysInMonth.
    if (date.Month == 5 && date.Day == DateTime.DaysInMonth(date.Year, date.Month))
    {
      Staff staffMember = this.GetStaffMember(StaffType.AcademyManager);
      PanelManager.Instance.ShowTickerTapeMessage((object) staffMember, TickerTapeEntry.TickerTapePanelType.AcademyManagerRemind, ScriptLocalization.ButtonOkay, ScriptLocalization.ViewPlayers, 0, -1, -1, -1, false);
    }
    if (DataManager.Instance.CurrentUser.GetCoinBalance() < 1000 && (DataManager.Instance.CurrentUser.LowCoinsMessageShown == 0 || DataManager.Instance.CurrentUser.LowCoinsMessageShown + 9 <= week))
    {
      PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.BoardBuyCoins, ScriptLocalization.ButtonOkay, ScriptLocalization.View_Coin_Deals, 0, -1, -1, -1, false);
      DataManager.Instance.CurrentUser.LowCoinsMessageShown = week;
    }
    if (date.DayOfWeek == DayOfWeek.Tuesday && DataManager.Instance.CurrentUser.DaysOverBudget > 0 && (DataManager.Instance.CurrentUser.OverBudgetMessageShown == 0 || DataManager.Instance.CurrentUser.OverBudgetMessageShown + 4 <= week))
    {
      PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.OverBudget1, ScriptLocalization.ButtonOkay, ScriptLocalization.Finances, 0, -1, -1, -1, false);
      DataManager.Instance.CurrentUser.OverBudgetMessageShown = week;
    }
    if (DataManager.Instance.CurrentUser.managerialRating + 2 < DataManager.Instance.CurrentUser.reputation && (DataManager.Instance.CurrentUser.UpgradeCoachingBadgeMsgShown == 0 || DataManager.Instance.CurrentUser.UpgradeCoachingBadgeMsgShown + 9 <= week))
    {
      PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.UpgradeCoachingBadge, ScriptLocalization.BtnNo, ScriptLocalization.ShowBadges, 0, -1, -1, -1, false);
      DataManager.Instance.CurrentUser.UpgradeCoachingBadgeMsgShown = week;
    }
    // The investment request needs a balance below 10 times the fanbase in the top tier, or 5
    // times below it. It also needs one of three problems: a negative wage budget with no further
    // increase available, a negative transfer budget with wage room under twice the average wage,
    // or financial health above 3.
    if (date.DayOfWeek == DayOfWeek.Tuesday && (date.Month == 8 && date.Day > 7 && date.Day < 15 || date.Month == 1 && date.Day > 21 && date.Day < 29))
    {
      int num = this.Tier != 1 ? this.Fanbase * 5 : this.Fanbase * 10;
      if (this._financeController.Balance < num && (this._financeController.GetRemainingWageBudget(true) < 0 && (DataManager.Instance.CurrentUser.BudgetChangedRequested > 0 || !this._financeController.CanAffordWageBudgetIncrease()) || (this._financeController.GetRemainingTransferBudget(true) < 0 && this._financeController.GetRemainingWageBudget(true) < this._financeController.GetAveragePlayerWageBill() * 2 || this._financeController.GetCurrentFinancialHealth() > 3)))
        PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.BoardInvestmentReq, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
    }
    if (date.Month == 9 && date.DayOfWeek == DayOfWeek.Tuesday && (date.Day > 11 && date.Day < 19 && this.CanAffordUpgrade()))
      PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.Boardurgesimprovements, ScriptLocalization.ButtonOkay, ScriptLocalization.SeeFacilities, 0, this._financeController.GetRemainingTransferBudget(true), -1, -1, false);
    // Late October Tuesdays. If demand is under 70% of capacity and the gate price is above 80,
    // the commercial manager proposes the demand-maximising price, but only if it differs from the
    // current one.
    if (date.Month == 10 && date.DayOfWeek == DayOfWeek.Tuesday && (date.Day > 24 && (double) ((float) this.GetTicketDemand() / (float) this.GetCapacity(false)) < 0.699999988079071 && DataManager.Instance.CurrentUser.GatePrice > 80))
    {
      Staff staffMember = this.GetStaffMember(StaffType.CommercialManager);
      if (staffMember != null)
      {
        User.GatePriceEnum optimalTicketPrice = this.GetOptimalTicketPrice();
        if ((int) optimalTicketPrice != DataManager.Instance.CurrentUser.GatePrice)
          PanelManager.Instance.ShowTickerTapeMessage((object) staffMember, TickerTapeEntry.TickerTapePanelType.LowerPricesRequest, ScriptLocalization.NotNow, ScriptLocalization.BtnYes, 0, (int) optimalTicketPrice, -1, -1, false);
      }
    }
    // From 15 August through May, at most every 3 weeks. Exactly two days before the next fixture,
    // the average fitness of uninjured first-team players is checked. For example, fitness values
    // of 60, 62 and 70 average 64, which does not fall below 64, so no camp is offered.
    if ((date.Month == 8 && date.Day >= 15 || date.Month > 8 || date.Month < 6) && (DataManager.Instance.CurrentUser.TrainingCampMessageShown == 0 || DataManager.Instance.CurrentUser.TrainingCampMessageShown + 3 <= week))
    {
      Fixture nextFixtureForClub = FixtureManager.GetNextFixtureForClub(this);
      if (nextFixtureForClub != null && (nextFixtureForClub._matchDate - date).Days == 2)
      {
        List<Player> firstStringPlayers = this._squadController.GetFirstStringPlayers();
        Staff staffMember = this.GetStaffMember(StaffType.Manager);
        float averageFitness = 0.0f;
        int fitPlayers = 0;
        for (int index = 0; index < firstStringPlayers.Count; ++index)
        {
          if (!firstStringPlayers[index].IsInjured())
          {
            averageFitness += firstStringPlayers[index].Fitness;
            ++fitPlayers;
          }
        }
        if ((double) (averageFitness /= (float) fitPlayers) < 64.0)
        {
          PanelManager.Instance.ShowTickerTapeMessage((object) staffMember, TickerTapeEntry.TickerTapePanelType.ManagerRequestFitnessCamp, ScriptLocalization.BtnNo, ScriptLocalization.BtnYes, 0, StoreManager.GetBasePrice(StoreManager.PurchaseID.FitnessCamp), -1, -1, false);
          DataManager.Instance.CurrentUser.TrainingCampMessageShown = week;
        }
      }
    }
  }

  /// <summary>
  /// Within a week of the next fixture, the manager picks a training focus. Defending is chosen if
  /// the opponent is rated more than 2 above when away or more than 3 above when at home.
  /// Possession is chosen against playing style 1, and finishing against a side rated more than 2
  /// below. Otherwise the choice depends on recent scoring and venue. For example, rating 70 away
  /// to 73 gives Defending, but at home it does not.
  /// </summary>
  public void CheckTrainingFocus(Fixture nextFixture)
  {
    if (nextFixture == null || (nextFixture._matchDate - DateManager.GetDate()).Days > 7)
      return;
    Staff staffMember = this.GetStaffMember(StaffType.Manager);
    if (staffMember == null)
      return;
    Club opponent;
    if (nextFixture._homeTeam == this)
      opponent = nextFixture._awayTeam;
    else
      opponent = nextFixture._homeTeam;
    StaffDataCardTrainingFocus.TrainingFocus focus;
    if (opponent.GetClubRating() > this.GetClubRating() + 2 && nextFixture._awayTeam == this)
      focus = StaffDataCardTrainingFocus.TrainingFocus.Defending;
    else if (opponent.GetClubRating() > this.GetClubRating() + 3 && nextFixture._homeTeam == this)
      focus = StaffDataCardTrainingFocus.TrainingFocus.Defending;
    else if ((int) opponent.PlayingStyle == 1)
      focus = StaffDataCardTrainingFocus.TrainingFocus.Possession;
    else if (opponent.GetClubRating() < this.GetClubRating() - 2)
      focus = StaffDataCardTrainingFocus.TrainingFocus.Finishing;
    else
    {
      // Scores over exactly four games. If fewer than four fixtures come back, the average stays
      // 0, which counts as under one goal once four games have been played.
      float averageGoals = 0.0f;
      if (this.GetGamesPlayed() >= 4)
      {
        List<Fixture> fixturesForClub = FixtureManager.GetLastXFixturesForClub(this.ClubID, 4);
        if (fixturesForClub.Count >= 4)
        {
          for (int index = 0; index < fixturesForClub.Count; ++index)
          {
            if (fixturesForClub[index]._homeTeam == this)
              averageGoals += (float) fixturesForClub[index]._homeScore;
            else if (fixturesForClub[index]._awayTeam == this)
              averageGoals += (float) fixturesForClub[index]._awayScore;
          }
          averageGoals /= 4f;
        }
      }
      if (this.GetGamesPlayed() >= 4 && (double) averageGoals < 1.0)
        focus = StaffDataCardTrainingFocus.TrainingFocus.Finishing;
      else if (nextFixture._homeTeam == this)
        focus = StaffDataCardTrainingFocus.TrainingFocus.Attacking;
      else
        focus = StaffDataCardTrainingFocus.TrainingFocus.Possession;
    }
    // The choice is stored and announced only when it differs from the user's current focus, so an
    // unchanged focus produces no message.
    if (focus == (StaffDataCardTrainingFocus.TrainingFocus) DataManager.Instance.CurrentUser.TrainingFocus)
      return;
    DataManager.Instance.CurrentUser.TrainingFocus = (int) focus;
    switch (focus)
    {
      case StaffDataCardTrainingFocus.TrainingFocus.Defending:
        PanelManager.Instance.ShowTickerTapeMessage((object) staffMember, TickerTapeEntry.TickerTapePanelType.ManagerWantsFocusDefending, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
        break;
      case StaffDataCardTrainingFocus.TrainingFocus.Possession:
        PanelManager.Instance.ShowTickerTapeMessage((object) staffMember, TickerTapeEntry.TickerTapePanelType.ManagerWantsFocusPossession, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
        break;
      case StaffDataCardTrainingFocus.TrainingFocus.Attacking:
        PanelManager.Instance.ShowTickerTapeMessage((object) staffMember, TickerTapeEntry.TickerTapePanelType.ManagerWantsFocusAttacking, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
        break;
      case StaffDataCardTrainingFocus.TrainingFocus.Finishing:
        PanelManager.Instance.ShowTickerTapeMessage((object) staffMember, TickerTapeEntry.TickerTapePanelType.ManagerWantsFocusFinishing, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
        break;
    }
  }

  /// <summary>
  /// Runs on odd weeks outside June. The checks go in a fixed priority order, and most of them
  /// return right after showing one message, so usually at most one appears. The 50% gates use
  /// Random.Range(0, 100) &gt;= 50.
  /// </summary>
  public void CheckForBiWeeklyFeedbackMessages(bool inTransferWindow)
  {
    int week = DateManager.GetWeek();
    DateTime date = DateManager.GetDate();
    if (week % 2 == 0 || date.Month == 6)
      return;
    int num;
    Staff manager = this.GetStaffMember(StaffType.Manager);
    Staff assistantManager = this.GetStaffMember(StaffType.AssistantManager);
    Staff coach = this.GetStaffMember(StaffType.Coach);
    List<Player> players = this._squadController.GetPlayers();
    List<Player> firstStringPlayers = this._squadController.GetFirstStringPlayers();
    // In the first half of July, a random first-team player reacts when the manager is rated more
    // than 4 above or more than 4 below the club rating.
    if (date.Month == 7 && date.Day < 15)
    {
      if (manager.Rating > this.GetClubRating() + 4 && firstStringPlayers.Count > 0)
      {
        int index = UnityEngine.Random.Range(0, firstStringPlayers.Count);
        PanelManager.Instance.ShowTickerTapeMessage((object) firstStringPlayers[index], TickerTapeEntry.TickerTapePanelType.ImpressedWithManager, (string) null, ScriptLocalization.ButtonOkay, 0, manager.StaffID, -1, -1, false);
        return;
      }
      if (manager.Rating < this.GetClubRating() - 4 && firstStringPlayers.Count > 0)
      {
        int index = UnityEngine.Random.Range(0, firstStringPlayers.Count);
        PanelManager.Instance.ShowTickerTapeMessage((object) firstStringPlayers[index], TickerTapeEntry.TickerTapePanelType.ManagementChangesNeeded, ScriptLocalization.ButtonOkay, ScriptLocalization.Staff, 0, manager.StaffID, -1, -1, false);
        return;
      }
    }
    // Outside May and June, the scout report is shown at most every 13 weeks, with the manager as
    // sender.
    if ((date.Month > 6 || date.Month < 5) && (DataManager.Instance.CurrentUser.ScoutReportMessageShown == 0 || DataManager.Instance.CurrentUser.ScoutReportMessageShown + 13 <= week))
    {
      PanelManager.Instance.ShowTickerTapeMessage((object) manager, TickerTapeEntry.TickerTapePanelType.ScoutPotentialReport, ScriptLocalization.ButtonOkay, ScriptLocalization.Squad, 0, -1, -1, -1, false);
      DataManager.Instance.CurrentUser.ScoutReportMessageShown = week;
      return;
    }
    if (date.Month == 6 || date.Month == 7 && date.Day < 8 || !FixtureManager.AnyRemainingSeasonFixturesForClub(this.ClubID) && !FixtureManager.MatchPlayedInLastXDaysForClub(7, this.ClubID))
      return;
    // From 16 November through May, a player may complain about playing time. A player with no
    // available matches gives NaN or infinity, which fails the "< 0.5" test, so that player is not
    // counted.
    if (date.Month == 11 && date.Day > 15 || date.Month > 11 || date.Month < 6)
    {
      if (DataManager.Instance.CurrentUser.NeedToPlayMoreMessageShown == 0 || DataManager.Instance.CurrentUser.NeedToPlayMoreMessageShown + 3 <= week)
      {
        int num1 = 0;
        for (int index = 0; index < players.Count; ++index)
        {
          if (players[index]._squadStatus == SquadStatus.FirstString || players[index]._squadStatus == SquadStatus.Reserves)
          {
            if (!players[index].IsInjured() && (double) players[index].GetSeasonStats()._matchesPlayed / (double) players[index].GetSeasonStats()._matchesAvailableForSelection < 0.5)
              ++num1;
          }
        }
        // Uniform random pick: the first pass counts eligible players, a random index is drawn,
        // and the second pass stops at that eligible player. This message ends only the loop, so
        // later checks can still show another message.
        if (num1 > 0)
        {
          int num2 = UnityEngine.Random.Range(0, num1);
          int num3 = 0;
          for (int index = 0; index < players.Count; ++index)
          {
            if (players[index]._squadStatus == SquadStatus.FirstString || players[index]._squadStatus == SquadStatus.Reserves)
            {
              if (!players[index].IsInjured() && (double) players[index].GetSeasonStats()._matchesPlayed / (double) players[index].GetSeasonStats()._matchesAvailableForSelection < 0.5)
              {
                if (num2 == num3)
                {
                  PanelManager.Instance.ShowTickerTapeMessage((object) players[index], TickerTapeEntry.TickerTapePanelType.PlayerINeedToPlayMore, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
                  DataManager.Instance.CurrentUser.NeedToPlayMoreMessageShown = week;
                  break;
                }
                ++num3;
              }
            }
          }
        }
      }
    }
    if (!inTransferWindow)
    {
      num = UnityEngine.Random.Range(0, 100);
      if (!ConstructionController.JobExists(this.ClubID, ConstructionType.academy) && this.YouthLevel < this.GetStadiumTier() && (DataManager.Instance.CurrentUser.FacilitiesMessageShown == 0 || DataManager.Instance.CurrentUser.FacilitiesMessageShown + 13 <= week) && num >= 50)
      {
        PanelManager.Instance.ShowTickerTapeMessage((object) this.GetStaffMember(StaffType.AcademyManager), TickerTapeEntry.TickerTapePanelType.AcademyFacilitiesPoor, ScriptLocalization.ButtonOkay, ScriptLocalization.Academy_Facilities, 0, -1, -1, -1, false);
        DataManager.Instance.CurrentUser.FacilitiesMessageShown = week;
        return;
      }
    }
    num = UnityEngine.Random.Range(0, 100);
    // For each style 0 to 4 other than the manager's own, at least half the squad preferring it
    // triggers the message. For example, 12 of 24 players preferring style 2 qualifies.
    if (date.Month != 7 && this._seasonStats.played > 15 && (DataManager.Instance.CurrentUser.PlayerStyleMessageShown == 0 || DataManager.Instance.CurrentUser.PlayerStyleMessageShown + 13 <= week) && num >= 50)
    {
      for (int playStyle = 0; playStyle < 5; ++playStyle)
      {
        int count = 0;
        if (manager.PreferredPlaystyle != playStyle)
        {
          for (int index = 0; index < players.Count; ++index)
          {
            if ((int) players[index].PreferredPlaystyle == playStyle)
              ++count;
          }
        }
        if (count >= players.Count / 2)
        {
          PanelManager.Instance.ShowTickerTapeMessage((object) assistantManager, TickerTapeEntry.TickerTapePanelType.PlayersWantStyleChange, (string) null, ScriptLocalization.ButtonOkay, 0, playStyle, -1, -1, false);
          DataManager.Instance.CurrentUser.PlayerStyleMessageShown = week;
          return;
        }
      }
    }
    if (!inTransferWindow && this.GetCurrentRank() > 4)
    {
      num = UnityEngine.Random.Range(0, 100);
      // The first time, this needs only a style mismatch. After that it also needs 9 weeks and a
      // 50% roll.
      if ((DataManager.Instance.CurrentUser.CoachDoesntSuitManagerMessageShown == 0 || DataManager.Instance.CurrentUser.CoachDoesntSuitManagerMessageShown + 9 <= week && num >= 50) && manager.PreferredPlaystyle != coach.PreferredPlaystyle)
      {
        PanelManager.Instance.ShowTickerTapeMessage((object) assistantManager, TickerTapeEntry.TickerTapePanelType.CoachDoesntSuitManager, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
        DataManager.Instance.CurrentUser.CoachDoesntSuitManagerMessageShown = week;
        return;
      }
    }
    if (DataManager.Instance.CurrentUser.PlayerLikesManagerMessageShown == 0 || DataManager.Instance.CurrentUser.PlayerLikesManagerMessageShown + 7 <= week)
    {
      // Personality is matched by comparing localized strings. If the dislike conditions hold but
      // there are no first-team players, the "likes manager" branch is not tried.
      if (this.GetCurrentRank() > 4 && manager.Rating <= this.GetClubRating() - 2 && Utils.GetPersonalityString(manager.Personality).Equals(ScriptLocalization.Controlling))
      {
        if (firstStringPlayers.Count > 0)
        {
          int index = UnityEngine.Random.Range(0, firstStringPlayers.Count);
          PanelManager.Instance.ShowTickerTapeMessage((object) assistantManager, TickerTapeEntry.TickerTapePanelType.PlayerDislikesManager, ScriptLocalization.ButtonOkay, ScriptLocalization.ManagerProfile, 0, (int) firstStringPlayers[index].PlayerID, -1, -1, false);
          DataManager.Instance.CurrentUser.PlayerLikesManagerMessageShown = week;
          return;
        }
      }
      else if (manager.Rating > this.GetClubRating())
      {
        PlayStyle playStyle = this._squadController.GetSquadsPrefferedPlayStyle();
        if ((int) playStyle == manager.PreferredPlaystyle)
        {
          PanelManager.Instance.ShowTickerTapeMessage((object) assistantManager, TickerTapeEntry.TickerTapePanelType.PlayerLikesManager, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
          DataManager.Instance.CurrentUser.PlayerLikesManagerMessageShown = week;
          return;
        }
      }
    }
    if (this.GetCurrentRank() > 4 && (DataManager.Instance.CurrentUser.PlayerDoesntLikeCoachMessageShown == 0 || DataManager.Instance.CurrentUser.PlayerDoesntLikeCoachMessageShown + 7 <= week))
    {
      int num1 = 0;
      for (int index = 0; index < players.Count; ++index)
      {
        if ((int) players[index].PreferredPlaystyle != coach.PreferredPlaystyle)
          ++num1;
      }
      if (num1 > 0)
      {
        int num2 = UnityEngine.Random.Range(0, num1);
        int num3 = 0;
        for (int index = 0; index < players.Count; ++index)
        {
          if ((int) players[index].PreferredPlaystyle != coach.PreferredPlaystyle)
          {
            if (num2 == num3)
            {
              PanelManager.Instance.ShowTickerTapeMessage((object) assistantManager, TickerTapeEntry.TickerTapePanelType.PlayerDislikesCoach, ScriptLocalization.ButtonOkay, ScriptLocalization.CoachesProfile, 0, (int) players[index].PlayerID, coach.StaffID, -1, false);
              DataManager.Instance.CurrentUser.PlayerDoesntLikeCoachMessageShown = week;
              return;
            }
            ++num3;
          }
        }
      }
    }
    if (DataManager.Instance.CurrentUser.PlayerLikesCoachMessageShown == 0 || DataManager.Instance.CurrentUser.PlayerLikesCoachMessageShown + 7 <= week)
    {
      if (coach.Rating >= this.GetClubRating())
      {
        int num4 = 0;
        for (int index = 0; index < players.Count; ++index)
        {
          if ((int) players[index].PreferredPlaystyle == coach.PreferredPlaystyle)
            ++num4;
        }
        if (num4 > 0)
        {
          int num5 = UnityEngine.Random.Range(0, num4);
          int num6 = 0;
          for (int index = 0; index < players.Count; ++index)
          {
            if ((int) players[index].PreferredPlaystyle == coach.PreferredPlaystyle)
            {
              if (num5 == num6)
              {
                PanelManager.Instance.ShowTickerTapeMessage((object) players[index], TickerTapeEntry.TickerTapePanelType.PlayerLikesCoach, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
                DataManager.Instance.CurrentUser.PlayerLikesCoachMessageShown = week;
                return;
              }
              ++num6;
            }
          }
        }
      }
    }
    if (date.Month != 7 && !inTransferWindow && !ConstructionController.JobExists(this.ClubID, ConstructionType.trainingGround))
    {
      num = UnityEngine.Random.Range(0, 100);
      if (this.TrainingLevel < this.GetStadiumTier() && (DataManager.Instance.CurrentUser.PlayerDoesntLikeTrainingGroundMessageShown == 0 || DataManager.Instance.CurrentUser.PlayerDoesntLikeTrainingGroundMessageShown + 4 <= week) && num >= 50 && firstStringPlayers.Count > 0)
      {
        int index = UnityEngine.Random.Range(0, firstStringPlayers.Count);
        PanelManager.Instance.ShowTickerTapeMessage((object) firstStringPlayers[index], TickerTapeEntry.TickerTapePanelType.PlayerDoesntLikeTrainingGround, ScriptLocalization.ButtonOkay, ScriptLocalization.Training_Ground, 0, -1, -1, -1, false);
        DataManager.Instance.CurrentUser.PlayerDoesntLikeTrainingGroundMessageShown = week;
        return;
      }
    }
    if (!inTransferWindow && (DataManager.Instance.CurrentUser.PlayerLikesManagerStyleMessageShown == 0 || DataManager.Instance.CurrentUser.PlayerLikesManagerStyleMessageShown + 9 <= week) && firstStringPlayers.Count > 0)
    {
      int num1 = 0;
      int num2 = 0;
      for (int index = 0; index < players.Count; ++index)
      {
        if ((int) players[index].PreferredPlaystyle == manager.PreferredPlaystyle)
        {
          ++num1;
          if (firstStringPlayers.Contains(players[index]))
            ++num2;
        }
      }
      // More than 40% of the whole squad must share the manager's style. For example, 11 of 25 is
      // 44%. The pick is then drawn among first-team players with that style.
      if ((float) num1 / (float) players.Count > 0.4f && num2 > 0)
      {
        int num3 = UnityEngine.Random.Range(0, num2);
        int num4 = 0;
        for (int index = 0; index < firstStringPlayers.Count; ++index)
        {
          if ((int) firstStringPlayers[index].PreferredPlaystyle == manager.PreferredPlaystyle)
          {
            if (num3 == num4)
            {
              PanelManager.Instance.ShowTickerTapeMessage((object) firstStringPlayers[index], TickerTapeEntry.TickerTapePanelType.PlayerLikesManagerStyle, (string) null, ScriptLocalization.ButtonOkay, 0, manager.StaffID, -1, -1, false);
              DataManager.Instance.CurrentUser.PlayerLikesManagerStyleMessageShown = week;
              return;
            }
            ++num4;
          }
        }
      }
    }
    // From August to April, with no construction job at all, a facilities reputation under 3
    // prompts a manager upgrade request.
    if (!ConstructionController.AnyJobExists(this.ClubID) && (date.Month > 7 || date.Month < 5) && ((DataManager.Instance.CurrentUser.ManagerFacilitiesMessageShown == 0 || DataManager.Instance.CurrentUser.ManagerFacilitiesMessageShown + 13 <= week) && (double) this.GetFacilitiesReputation() < 3.0))
    {
      PanelManager.Instance.ShowTickerTapeMessage((object) manager, TickerTapeEntry.TickerTapePanelType.ManagerUpgradeRequest, ScriptLocalization.ButtonOkay, ScriptLocalization.Training_Ground, 0, -1, -1, -1, false);
      DataManager.Instance.CurrentUser.ManagerFacilitiesMessageShown = week;
      return;
    }
    // From October to May, with the fanbase under its growth limit and demand under 70% of
    // capacity, the commercial manager offers a fanbase boost priced from the store.
    if (this.CanIncreaseFanbase() && (date.Month <= 5 || date.Month > 9) && (DataManager.Instance.CurrentUser.FanbaseBoostRequestShown == 0 || DataManager.Instance.CurrentUser.FanbaseBoostRequestShown + 13 <= week))
    {
      Staff commercialManager = this.GetStaffMember(StaffType.CommercialManager);
      if (commercialManager != null && (float) this.GetTicketDemand() / (float) this.GetCapacity(false) < 0.699999988079071)
      {
        PanelManager.Instance.ShowTickerTapeMessage((object) commercialManager, TickerTapeEntry.TickerTapePanelType.FanBoostRequest, ScriptLocalization.NotNow, ScriptLocalization.BtnYes, 0, StoreManager.GetBasePrice(StoreManager.PurchaseID.FanbaseIncrease), -1, -1, false);
        DataManager.Instance.CurrentUser.FanbaseBoostRequestShown = week;
        return;
      }
    }
    if (!ConstructionController.JobExists(this.ClubID, ConstructionType.facilities) && this.FacilitiesLevel < this.GetStadiumTier() && (date.Month > 8 || date.Month < 5) && (DataManager.Instance.CurrentUser.UpgradeStadiumFacilitiesRequestShown == 0 || DataManager.Instance.CurrentUser.UpgradeStadiumFacilitiesRequestShown + 13 <= week))
    {
      Staff commercialManager = this.GetStaffMember(StaffType.CommercialManager);
      if (commercialManager != null)
      {
        PanelManager.Instance.ShowTickerTapeMessage((object) commercialManager, TickerTapeEntry.TickerTapePanelType.UpgradeFacReq, ScriptLocalization.NotNow, ScriptLocalization.ViewFacilities, 0, -1, -1, -1, false);
        DataManager.Instance.CurrentUser.UpgradeStadiumFacilitiesRequestShown = week;
        return;
      }
    }
    num = UnityEngine.Random.Range(0, 100);
    // A 10% chance on weeks divisible by 3, with no week throttle. Because only odd weeks reach
    // this method, it fires on weeks 3, 9, 15 and so on, while the academy check below fires on
    // weeks 5, 11 and 17, so the two never share a week.
    if (date.Month != 7 && !ConstructionController.JobExists(this.ClubID, ConstructionType.trainingGround) && (this.TrainingLevel < this.GetStadiumTier() && week % 3 == 0) && num < 10)
    {
      PanelManager.Instance.ShowTickerTapeMessage((object) manager, TickerTapeEntry.TickerTapePanelType.ManagerTrainingGroundPoor, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
      return;
    }
    num = UnityEngine.Random.Range(0, 100);
    if (!ConstructionController.JobExists(this.ClubID, ConstructionType.academy) && this.YouthLevel < this.GetStadiumTier() && ((week + 1) % 3 == 0 && num < 10))
    {
      PanelManager.Instance.ShowTickerTapeMessage((object) manager, TickerTapeEntry.TickerTapePanelType.ManagerYouthFacToPoor, ScriptLocalization.ButtonOkay, ScriptLocalization.Training_Ground, 0, -1, -1, -1, false);
      return;
    }
    // Reached only when nothing above returned. It has no throttle, so it repeats every eligible
    // fortnight while the manager is rated more than 3 above the club.
    if ((double) manager.Rating > (double) this.GetClubRating() + 3.0)
    {
      PanelManager.Instance.ShowTickerTapeMessage((object) manager, TickerTapeEntry.TickerTapePanelType.ManagerSquadBelow, ScriptLocalization.ButtonOkay, ScriptLocalization.Squad, 0, -1, -1, -1, false);
      return;
    }
    if (DataManager.Instance.CurrentUser.PlayerSquadNotGoodEnoughMessageShown == 0 || DataManager.Instance.CurrentUser.PlayerSquadNotGoodEnoughMessageShown + 9 <= week)
    {
      int num1 = 0;
      for (int index = 0; index < players.Count; ++index)
      {
        if ((double) players[index].GetRoundedOverallRating() > (double) this.GetClubRating() + 5.0)
          ++num1;
      }
      if (num1 > 0)
      {
        int num2 = UnityEngine.Random.Range(0, num1);
        int num3 = 0;
        for (int index = 0; index < players.Count; ++index)
        {
          if ((double) players[index].GetRoundedOverallRating() > (double) this.GetClubRating() + 5.0)
          {
            if (num2 == num3)
            {
              PanelManager.Instance.ShowTickerTapeMessage((object) players[index], TickerTapeEntry.TickerTapePanelType.PlayerSquadNotStrongEnough, ScriptLocalization.ButtonOkay, ScriptLocalization.Squad, 0, -1, -1, -1, false);
              DataManager.Instance.CurrentUser.PlayerSquadNotGoodEnoughMessageShown = week;
              return;
            }
            ++num3;
          }
        }
      }
    }
    // In September, December and March, staff types with underlying values 1 to 6 are considered,
    // not 0. One staff member rated more than 5 below the manager, whose remaining contract days
    // are at least the days to the contract deadline, is picked at random to request paid
    // training.
    if (date.Month == 9 || date.Month == 12 || date.Month == 3)
    {
      int num1 = 0;
      for (int index = 1; index < 7; ++index)
      {
        Staff staff = this.GetStaffMember((StaffType) index);
        if ((float) staff.Rating < (float) manager.Rating - 5f && staff.GetRemainingContractDays() >= staff.GetDaysToContractDeadline())
          ++num1;
      }
      if (num1 <= 0)
        return;
      int num2 = UnityEngine.Random.Range(0, num1);
      int num3 = 0;
      for (int index = 1; index < 7; ++index)
      {
        Staff staff = this.GetStaffMember((StaffType) index);
        if ((float) staff.Rating < (float) manager.Rating - 5f && staff.GetRemainingContractDays() >= staff.GetDaysToContractDeadline())
        {
          if (num2 == num3)
          {
            PanelManager.Instance.ShowTickerTapeMessage((object) staff, TickerTapeEntry.TickerTapePanelType.StaffWantsTraining, ScriptLocalization.BtnNo, ScriptLocalization.BtnYes, 0, StoreManager.GetStaffTrainingPrice(staff), -1, -1, false);
            break;
          }
          ++num3;
        }
      }
    }
  }

  /// <summary>
  /// Rolls 0 to 249 and divides by 10, giving 25 equal buckets. Only buckets 0 to 6 produce a
  /// behaviour message, so each has a 4% chance and together they have 28%. Cases 3 and 5 also
  /// lower an uninjured surplus or reserve player's fitness before reporting.
  /// </summary>
  public void CheckForMonthlyMessages()
  {
    Staff staffMember = this.GetStaffMember(StaffType.Manager);
    if (staffMember == null)
      return;
    int num1 = UnityEngine.Random.Range(0, 250);
    switch (num1 / 10)
    {
      case 0:
        List<Player> players1 = this._squadController.GetPlayers();
        int index1 = UnityEngine.Random.Range(0, players1.Count);
        PanelManager.Instance.ShowTickerTapeMessage((object) staffMember, TickerTapeEntry.TickerTapePanelType.PlayerBehaviour1, ScriptLocalization.Decline, ScriptLocalization.AGREE, 0, (int) players1[index1].PlayerID, -30, -1, false);
        break;
      case 1:
        List<Player> players2 = this._squadController.GetPlayers();
        int index2 = UnityEngine.Random.Range(0, players2.Count);
        PanelManager.Instance.ShowTickerTapeMessage((object) staffMember, TickerTapeEntry.TickerTapePanelType.PlayerBehaviour2, ScriptLocalization.Decline, ScriptLocalization.AGREE, 0, (int) players2[index2].PlayerID, -40, -1, false);
        break;
      case 2:
        List<Player> firstStringPlayers = this._squadController.GetFirstStringPlayers();
        int index3 = UnityEngine.Random.Range(0, firstStringPlayers.Count);
        PanelManager.Instance.ShowTickerTapeMessage((object) staffMember, TickerTapeEntry.TickerTapePanelType.PlayerBehaviour3, ScriptLocalization.Decline, ScriptLocalization.AGREE, 0, (int) firstStringPlayers[index3].PlayerID, -40, -1, false);
        break;
      case 3:
        List<Player> playersAndReservePlayers1 = this._squadController.GetSurplusAndReservePlayers();
        if (playersAndReservePlayers1.Count <= 0)
          break;
        int index4 = UnityEngine.Random.Range(0, playersAndReservePlayers1.Count);
        if (!playersAndReservePlayers1[index4].IsInjured())
          playersAndReservePlayers1[index4].DropFitnessAfterBadBehaviour();
        PanelManager.Instance.ShowTickerTapeMessage((object) staffMember, TickerTapeEntry.TickerTapePanelType.PlayerBehaviour4, ScriptLocalization.Decline, ScriptLocalization.AGREE, 0, (int) playersAndReservePlayers1[index4].PlayerID, -30, -1, false);
        break;
      case 4:
        List<Player> firstStringPlayers1 = this._squadController.GetFirstStringPlayers();
        int index5 = UnityEngine.Random.Range(0, firstStringPlayers1.Count);
        PanelManager.Instance.ShowTickerTapeMessage((object) staffMember, TickerTapeEntry.TickerTapePanelType.PlayerBehaviour5, ScriptLocalization.Decline, ScriptLocalization.AGREE, 0, (int) firstStringPlayers1[index5].PlayerID, -30, -1, false);
        break;
      case 5:
        List<Player> playersAndReservePlayers2 = this._squadController.GetSurplusAndReservePlayers();
        if (playersAndReservePlayers2.Count <= 0)
          break;
        int index6 = UnityEngine.Random.Range(0, playersAndReservePlayers2.Count);
        if (!playersAndReservePlayers2[index6].IsInjured())
          playersAndReservePlayers2[index6].DropFitnessAfterBadBehaviour();
        PanelManager.Instance.ShowTickerTapeMessage((object) staffMember, TickerTapeEntry.TickerTapePanelType.PlayerBehaviour6, ScriptLocalization.Decline, ScriptLocalization.AGREE, 0, (int) playersAndReservePlayers2[index6].PlayerID, -30, -1, false);
        break;
      case 6:
        List<Player> firstStringPlayers2 = this._squadController.GetFirstStringPlayers();
        List<Player> playerList = new List<Player>();
        for (int index8 = 0; index8 < firstStringPlayers2.Count; ++index8)
        {
          // Case 6 picks only first-team players whose preferred style differs from the manager's,
          // and skips the message when none exist.
          if ((int) firstStringPlayers2[index8].PreferredPlaystyle != staffMember.PreferredPlaystyle)
            playerList.Add(firstStringPlayers2[index8]);
        }
        if (playerList.Count <= 0)
          break;
        int index7 = UnityEngine.Random.Range(0, playerList.Count);
        PanelManager.Instance.ShowTickerTapeMessage((object) staffMember, TickerTapeEntry.TickerTapePanelType.PlayerBehaviour7, (string) null, ScriptLocalization.ButtonOkay, 0, (int) playerList[index7].PlayerID, -40, -1, false);
        break;
    }
  }

  /// <summary>
  /// Returns 0 if season stats are missing.
  /// </summary>
  public int GetGamesPlayed()
  {
    return this._seasonStats != null ? this._seasonStats.played : 0;
  }

  /// <summary>
  /// Competition-specific reactions after a match. The ranks passed in are league positions for
  /// league fixtures, or 100 minus club rating otherwise, so a lower number always means the
  /// stronger side.
  /// </summary>
  public void CheckForCompetitionMessages(int result, Fixture fixture, int ourRank, Club opponent, int opponentRank)
  {
    if (fixture == null || opponent == null)
      return;
    switch (fixture.CompetitionID)
    {
      case "UEFA_1":
        // After round 6, each of the 8 groups is sorted by points, goal difference and goals
        // scored. Finishing 1st or 2nd qualifies, 3rd gets the "fail but qualify" message, and
        // lower places get the failure message.
        if (fixture.Round == 6)
        {
          for (int index1 = 0; index1 < 8; ++index1)
          {
            List<CompetitionManager.CupEntry> list = CompetitionManager.GetChampionsLeagueGroup(index1 + 1).OrderByDescending<CompetitionManager.CupEntry, int>(c => c._info.points).ThenByDescending<CompetitionManager.CupEntry, int>(c => c._info.goalDiff).ThenByDescending<CompetitionManager.CupEntry, int>(c => c._info.goalsFor).ToList<CompetitionManager.CupEntry>();
            if (list != null && list.Count > 0)
            {
              for (int index2 = 0; index2 < list.Count; ++index2)
              {
                if (list[index2] != null && list[index2]._club == this)
                {
                  if (index2 == 0 || index2 == 1)
                    PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.ChampLeagueKnockOutQual, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
                  else if (index2 == 2)
                    PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.ChampLeagueKnockoutFailUEFAQual, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
                  else
                    PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.ChampLeagueKnockoutFail, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
                }
              }
            }
          }
        }
        else if (CompetitionManager.GetMatchCount(fixture.CompetitionID, fixture.Round) == 2)
        {
          // Replay holds the other leg's GameId. Level aggregates compare away scores. For
          // example, legs of 1–1 and 2–2 give 3–3, and the other leg's away score of 2 beats 1, so
          // this fixture's away side loses. Equal away scores leave no loser.
          if (fixture.Replay >= 0)
          {
            Club loser = null;
            Fixture otherLeg = FixtureManager.GetAllFixturesForCompetition(fixture.CompetitionID).Find(f => f.GameId == fixture.Replay);
            if (otherLeg != null)
            {
              int homeAggregate = fixture._homeScore + otherLeg._awayScore;
              int awayAggregate = fixture._awayScore + otherLeg._homeScore;
              if (homeAggregate > awayAggregate)
                loser = fixture._awayTeam;
              else if (awayAggregate > homeAggregate)
                loser = fixture._homeTeam;
              else if (otherLeg._awayScore > fixture._awayScore)
                loser = fixture._awayTeam;
              else if (fixture._awayScore > otherLeg._awayScore)
                loser = fixture._homeTeam;
              if (loser == this)
                Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.TeamLosesInSemiFinalOfAnyCup, -1, fixture.CompetitionID, -1, 1);
            }
          }
        }
        else if (CompetitionManager.GetMatchCount(fixture.CompetitionID, fixture.Round) == 1)
        {
          if (result == 1)
            Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.TeamWinsCups, this.ClubID, fixture.CompetitionID, -1, 1);
          else if (result == -1)
            Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.CupFinalLoss, opponent.ClubID, fixture.CompetitionID, -1, 1);
        }
        else if (result == -1 && ourRank < opponentRank - 10)
          Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.TeamLosesCupGameToLowRankedTeam, -1, fixture.CompetitionID, -1, 1);
        break;
      case "E_C1":
      case "E_C2":
      case "E_C3":
      case "E_C4":
      case "F_C1":
      case "G_C1":
      case "I_C1":
      case "S_C1":
        // Domestic cup IDs. A loss to a side more than 7 places worse disappoints the board, while
        // a win over one more than 7 better delights it. Finals and semi-finals are detected by a
        // round match count of 1 and 2. A draw with a higher-league side earns a good-result
        // headline.
        if (result == -1)
        {
          if (ourRank < opponentRank - 7)
            PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.BoardDisapointedCupExit, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
          if (CompetitionManager.GetMatchCount(fixture.CompetitionID, fixture.Round) == 1)
            Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.CupFinalLoss, opponent.ClubID, fixture.CompetitionID, -1, 1);
          else if (CompetitionManager.GetMatchCount(fixture.CompetitionID, fixture.Round) == 2)
            Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.TeamLosesInSemiFinalOfAnyCup, -1, fixture.CompetitionID, -1, 1);
          else if (ourRank < opponentRank - 10)
            Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.TeamLosesCupGameToLowRankedTeam, -1, fixture.CompetitionID, -1, 1);
        }
        else if (result == 1)
        {
          if (ourRank > opponentRank + 7)
            PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.BoardDelightedCupWin, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
          if (CompetitionManager.GetMatchCount(fixture.CompetitionID, fixture.Round) == 1)
            Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.TeamWinsCups, this.ClubID, fixture.CompetitionID, -1, 1);
        }
        else if (result == 0 && opponent.Tier < this.Tier)
          Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.GoodCupResult, opponent.ClubID, fixture.CompetitionID, -1, 1);
        break;
      default:
        // Five-character IDs are play-off competitions, for example "G_2_P".
        if (fixture.CompetitionID.Length == 5)
        {
          if (this.Country == Country.Germany)
          {
            List<Fixture> competition = FixtureManager.GetAllFixturesForCompetition(fixture.CompetitionID);
            // The German tie is judged only once both legs are played. club1 is set only when the
            // lower-league side wins on aggregate, so every other outcome produces the final-loss
            // headline.
            if (competition != null && competition.Count == 2 && (competition[0] != null && competition[1] != null) && (competition[0]._played && competition[1]._played))
            {
              Club club1 = null;
              Club club2 = null;
              if (competition[0]._homeScore + competition[1]._awayScore > competition[0]._awayScore + competition[1]._homeScore)
              {
                if (competition[0]._homeTeam.Tier > competition[0]._awayTeam.Tier)
                {
                  club1 = competition[0]._homeTeam;
                  club2 = competition[0]._awayTeam;
                }
              }
              else if (competition[0]._awayTeam.Tier > competition[0]._homeTeam.Tier)
              {
                club1 = competition[0]._awayTeam;
                club2 = competition[0]._homeTeam;
              }
              if (club1 == this)
              {
                Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.TeamPromoted, -1, fixture.CompetitionID, -1, 1);
                RewardsList.NewReward(Reward.RewardType.Promotion, 0);
              }
              else
                Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.CupFinalLoss, opponent.ClubID, fixture.CompetitionID, -1, 1);
            }
          }
          else if (this.Country != Country.France && fixture.Round == 2)
          {
            if (fixture.GetWinner() == this)
            {
              Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.TeamPromoted, -1, fixture.CompetitionID, -1, 1);
              RewardsList.NewReward(Reward.RewardType.Promotion, 0);
            }
            else
              Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.CupFinalLoss, opponent.ClubID, fixture.CompetitionID, -1, 1);
          }
        }
        else if (this._leagueInfo.played == (this._currentLeague.GetTeamCount() - 1) * 2)
        {
          if (this.GetCurrentRank() == 1)
          {
            // First place issues both the league-win and the promotion reward.
            Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.TeamwinsLeague, this.ClubID, fixture.CompetitionID, -1, 1);
            RewardsList.NewReward(Reward.RewardType.WinLeague, 0);
            RewardsList.NewReward(Reward.RewardType.Promotion, 0);
          }
          else
          {
            int automaticPromotionCount = League.GetAutomaticPromotionCount(this.Country, this.Tier);
            int relegationCount = League.GetAutomaticRelegationCount(this.Country, this.Tier);
            int teamCount = this.GetCurrentLeague().GetTeamCount();
            if (automaticPromotionCount > 0 && this.GetCurrentRank() <= automaticPromotionCount)
            {
              Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.TeamPromoted, -1, fixture.CompetitionID, -1, 1);
              RewardsList.NewReward(Reward.RewardType.Promotion, 0);
            }
            else if (DataManager.Instance.CurrentUser.RelegationFearsAdmitted && this.GetCurrentRank() <= teamCount - relegationCount)
              Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.AvoidRelegation, -1, (string) null, -1, 1);
          }
          // Meeting or beating the target bound earns the season-target reward and the
          // end-of-season bonus.
          if (this.GetRankDifference() <= 0)
          {
            RewardsList.NewReward(Reward.RewardType.HitSeasonTarget, 0);
            this._financeController.PayEndOfSeasonRewardBonus();
          }
        }
        break;
    }
  }

  /// <summary>
  /// Post-match reactions for the user's club. It returns early if the club is not in today's
  /// fixture. Three-character competition IDs are league games and use real ranks. Other
  /// competitions use 100 minus club rating, so rating 72 becomes rank 28. After the competition
  /// messages it reports injuries, form and style, and ends with an injury complaint after poor
  /// results against weaker sides.
  /// </summary>
  public void CheckForPostMatchMessages(int result)
  {
    Fixture todaysFixture = GameManager.Instance.GetTodaysFixture();
    MatchStats teamStats1 = todaysFixture.GetTeamStats(true);
    MatchStats teamStats2 = todaysFixture.GetTeamStats(false);
    Staff manager = this.GetStaffMember(StaffType.Manager);
    Staff physio = this.GetStaffMember(StaffType.Physiotherapist);
    if (result == 1)
      RewardsList.NewReward(Reward.RewardType.MatchWin, 0);
    Club opponent;
    if (todaysFixture._homeTeam == this)
      opponent = todaysFixture._awayTeam;
    else if (todaysFixture._awayTeam == this)
      opponent = todaysFixture._homeTeam;
    else
      return;
    int ourRank;
    int opponentRank;
    if (todaysFixture.CompetitionID.Length == 3)
    {
      ourRank = this.GetCurrentRank();
      opponentRank = opponent.GetCurrentRank();
    }
    else
    {
      ourRank = 100 - this.GetClubRating();
      opponentRank = 100 - opponent.GetClubRating();
    }
    this.CheckForCompetitionMessages(result, todaysFixture, ourRank, opponent, opponentRank);
    List<Player> lastStartingEleven = this._squadController.GetLastStartingEleven();
    List<Player> lastStartingSubs = this._squadController.GetLastStartingSubs();
    for (int index = 0; index < lastStartingEleven.Count; ++index)
    {
      // Injuries longer than a day are reported by the physio. First-team players out for more
      // than 30 days also trigger a paid rehab offer from the manager.
      if (lastStartingEleven[index].IsInjured() && (double) lastStartingEleven[index].GetEstimatedDaysLeftUntilRecovery() > 1.0)
      {
        PanelManager.Instance.ShowTickerTapeMessage((object) physio, TickerTapeEntry.TickerTapePanelType.PlayerInjured1, (string) null, ScriptLocalization.ButtonOkay, 1, (int) lastStartingEleven[index].PlayerID, -1, -1, false);
        if (lastStartingEleven[index]._squadStatus == SquadStatus.FirstString && (double) lastStartingEleven[index].GetEstimatedDaysLeftUntilRecovery() > 30.0)
          PanelManager.Instance.ShowTickerTapeMessage((object) manager, TickerTapeEntry.TickerTapePanelType.ManagerRequestPlayerRehab, ScriptLocalization.BtnNo, ScriptLocalization.BtnYes, 3, (int) lastStartingEleven[index].PlayerID, StoreManager.GetPlayerRehabPrice(lastStartingEleven[index]), -1, false);
      }
    }
    List<Player> players = this._squadController.GetPlayers();
    int injuredCount = 0;
    for (int index = 0; index < players.Count; ++index)
    {
      if (players[index].IsInjured())
        ++injuredCount;
    }
    // More than 4 injured players gives an injury headline, at most every 4 weeks.
    if (injuredCount > 4 && (DataManager.Instance.CurrentUser.ManagerBemoansInjuriesHeadline == 0 || DataManager.Instance.CurrentUser.ManagerBemoansInjuriesHeadline + 4 <= DateManager.GetWeek()))
    {
      Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.ManagerBemonasInjuries, -1, (string) null, -1, 1);
      DataManager.Instance.CurrentUser.ManagerBemoansInjuriesHeadline = DateManager.GetWeek();
    }
    for (int index = 0; index < lastStartingSubs.Count; ++index)
    {
      if (lastStartingSubs[index].IsInjured() && (double) lastStartingSubs[index].GetEstimatedDaysLeftUntilRecovery() > 1.0)
      {
        PanelManager.Instance.ShowTickerTapeMessage((object) physio, TickerTapeEntry.TickerTapePanelType.PlayerInjured1, (string) null, ScriptLocalization.ButtonOkay, 1, (int) lastStartingSubs[index].PlayerID, -1, -1, false);
        if (lastStartingSubs[index]._squadStatus == SquadStatus.FirstString && (double) lastStartingSubs[index].GetEstimatedDaysLeftUntilRecovery() > 30.0)
          PanelManager.Instance.ShowTickerTapeMessage((object) manager, TickerTapeEntry.TickerTapePanelType.ManagerRequestPlayerRehab, ScriptLocalization.BtnNo, ScriptLocalization.BtnYes, 3, (int) lastStartingSubs[index].PlayerID, StoreManager.GetPlayerRehabPrice(lastStartingSubs[index]), -1, false);
      }
    }
    // Every 8th game once time in the job exceeds 7, the last 6 fixtures are scored 3 for a win
    // and 1 for a draw. For example, 2 wins, 1 draw and 3 losses give 7. That shows no board
    // message but queues the Points1 press question. Under 5 also adds fan unrest.
    if (this.GetGamesPlayed() > 0 && this.GetGamesPlayed() % 8 == 0 && DataManager.Instance.CurrentUser.GetTimeInCurrentJob() > 7)
    {
      List<Fixture> fixturesForClub = FixtureManager.GetLastXFixturesForClub(this.ClubID, 6);
      if (fixturesForClub.Count >= 6)
      {
        int points = 0;
        for (int index = 0; index < fixturesForClub.Count; ++index)
        {
          if (fixturesForClub[index].GetWinner() == this)
            points += 3;
          else if (fixturesForClub[index].GetWinner() == null)
            ++points;
        }
        if (points < 6)
          PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.BoardConcernedWithForm, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
        else if (points > 11)
          PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.BoardPleasedWithForm, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
        if (points < 5)
          MatchDayPrePressConference.SetPendingPreMatchQuestion(MatchDayPrePressConference.PreConferenceType.Points2, -1);
        else if (points < 8)
          MatchDayPrePressConference.SetPendingPreMatchQuestion(MatchDayPrePressConference.PreConferenceType.Points1, -1);
        if (points < 5)
          Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.FansUnrest, -1, (string) null, -1, 1);
      }
    }
    // After more than 10 games while below expectation, fewer than 8 goals in the last 10 fixtures
    // gives the boring-football headline, at most every 9 weeks.
    if (this.GetGamesPlayed() > 10 && this.GetCurrentRank() > this.ExpectedRank && (DataManager.Instance.CurrentUser.BoringFootballHeadline == 0 || DataManager.Instance.CurrentUser.BoringFootballHeadline + 9 <= DateManager.GetWeek()))
    {
      List<Fixture> fixturesForClub = FixtureManager.GetLastXFixturesForClub(this.ClubID, 10);
      if (fixturesForClub.Count >= 10)
      {
        int goals = 0;
        for (int index = 0; index < fixturesForClub.Count; ++index)
        {
          if (fixturesForClub[index]._homeTeam == this)
            goals += fixturesForClub[index]._homeScore;
          else if (fixturesForClub[index]._awayTeam == this)
            goals += fixturesForClub[index]._awayScore;
        }
        if (goals < 8)
        {
          Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.BoringFootball, -1, (string) null, -1, 1);
          DataManager.Instance.CurrentUser.BoringFootballHeadline = DateManager.GetWeek();
        }
      }
    }
    switch (result)
    {
      case 1:
        // A win with ourRank more than 17 above opponentRank is exceptional. More than 10 above
        // earns praise and returns, which skips the injury complaint. For example, 18 against 5
        // (difference 13) earns praise but not the headline.
        if (ourRank > opponentRank + 17)
          Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.ExceptionalResult, opponent.ClubID, (string) null, -1, 1);
        if (ourRank <= opponentRank + 10)
          break;
        PanelManager.Instance.ShowTickerTapeMessage((object) manager, TickerTapeEntry.TickerTapePanelType.ManagerLadsPerformedWell, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
        return;
      case -1:
        if (ourRank < opponentRank - 17)
          Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.PoorResult1, opponent.ClubID, (string) null, -1, 1);
        DateTime date = DateManager.GetDate();
        int roll = UnityEngine.Random.Range(0, 100);
        // With a 20% roll after July, one of the four highest-rated starters, picked at random,
        // complains about the lowest-rated starter in the ascending Overall sort.
        if (roll < 20 && date.Month > 7)
        {
          int index = UnityEngine.Random.Range(0, 4);
          List<Player> list = Enumerable.ToList<Player>(Enumerable.OrderBy<Player, float>(lastStartingEleven, p => p.Overall));
          PanelManager.Instance.ShowTickerTapeMessage((object) list[list.Count - (index + 1)], TickerTapeEntry.TickerTapePanelType.PlayerMoansAboutPlayer, ScriptLocalization.ButtonOkay, ScriptLocalization.Squad, 0, (int) list[0].PlayerID, -1, -1, false);
          return;
        }
        if (manager != null && (double) manager.Morale < 35.0 && lastStartingEleven != null && lastStartingEleven.Count > 0)
        {
          int index = UnityEngine.Random.Range(0, lastStartingEleven.Count);
          PanelManager.Instance.ShowTickerTapeMessage((object) lastStartingEleven[index], TickerTapeEntry.TickerTapePanelType.ManagersMoodNotHelping, ScriptLocalization.ButtonOkay, ScriptLocalization.ManagerProfile, 2, -1, -1, -1, false);
          return;
        }
        // Losses to sides 8 to 10 places weaker blame performance, and losses to sides more than
        // 10 places weaker blame attitude.
        if (ourRank < opponentRank - 7 && ourRank >= opponentRank - 10)
        {
          PanelManager.Instance.ShowTickerTapeMessage((object) manager, TickerTapeEntry.TickerTapePanelType.ManagerNotHappyWithPerformance, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
          return;
        }
        if (ourRank < opponentRank - 10)
        {
          PanelManager.Instance.ShowTickerTapeMessage((object) manager, TickerTapeEntry.TickerTapePanelType.ManagerNotHappyWithAttitude, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
          return;
        }
        if ((int) this.PlayingStyle == 1 && (manager.GetPreferredPlaystyle(false) == 2 || manager.GetPreferredPlaystyle(false) == 3) && (this.GetCurrentRank() > this.ExpectedRank + 4 && (DataManager.Instance.CurrentUser.PoorStyleNotPassingHeadline == 0 || DataManager.Instance.CurrentUser.PoorStyleNotPassingHeadline + 9 <= DateManager.GetWeek())))
        {
          Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.PoorStyleNotPassing, -1, (string) null, -1, 1);
          DataManager.Instance.CurrentUser.PoorStyleNotPassingHeadline = DateManager.GetWeek();
        }
        if (((int) this.PlayingStyle == 2 || (int) this.PlayingStyle == 3) && (manager.GetPreferredPlaystyle(false) == 1 && this.GetCurrentRank() > this.ExpectedRank + 4 && (DataManager.Instance.CurrentUser.PoorStyleNotLongBallDirectHeadline == 0 || DataManager.Instance.CurrentUser.PoorStyleNotLongBallDirectHeadline + 9 <= DateManager.GetWeek())))
        {
          Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.PoorStyleNotLongBallDirect, -1, (string) null, -1, 1);
          DataManager.Instance.CurrentUser.PoorStyleNotLongBallDirectHeadline = DateManager.GetWeek();
          break;
        }
        break;
    }
    // Only draws and losses against weaker sides reach the injury complaint, which needs more than
    // 3 injured players.
    if (result != 0 && result != -1 || ourRank >= opponentRank)
      return;
    int injuries = 0;
    List<Player> players1 = this._squadController.GetPlayers();
    for (int index = 0; index < players1.Count; ++index)
    {
      if (players1[index].IsInjured())
        ++injuries;
    }
    if (injuries <= 3)
      return;
    PanelManager.Instance.ShowTickerTapeMessage((object) manager, TickerTapeEntry.TickerTapePanelType.ManagerMoanInjuries, ScriptLocalization.ButtonOkay, ScriptLocalization.InjuredList, 0, -1, -1, -1, false);
  }

  /// <summary>
  /// For the user's club, every prospect without an existing loan-enquiry mail gets a search for 3
  /// loan targets.
  /// </summary>
  public void FindLoanTargetsForProspects()
  {
    if (this != GameManager.Instance.GetMyClub())
      return;
    List<Player> prospectPlayers = this._squadController.GetProspectPlayers();
    if (prospectPlayers.Count <= 0)
      return;
    for (int index = 0; index < prospectPlayers.Count; ++index)
    {
      if (!MailManager.DoesMailForPlayerExist(Mail.MailType.LoanEnquiryPlayer, prospectPlayers[index]))
        TransferMarket.FindLoanTargetsForPlayer(prospectPlayers[index], 3);
    }
  }

  /// <summary>
  /// Squads under 20 are skipped. Surplus players who are not on loan and have under 12 months left
  /// are transfer-listed at their minimum fee if needed, and the manager asks to terminate them
  /// with the default severance. The count check runs before each request, so 22 players allow at
  /// most 3 requests.
  /// </summary>
  public void TransferWindowOpenCheckSquad()
  {
    Staff staffMember = this.GetStaffMember(StaffType.Manager);
    List<Player> players = this._squadController.GetPlayers();
    List<Player> firstStringPlayers = this._squadController.GetFirstStringPlayers();
    int terminationRequests = 0;
    if (players.Count < 20)
      return;
    for (int index = 0; index < players.Count; ++index)
    {
      if (!players[index].IsOnLoan() && players[index]._squadStatus == SquadStatus.Surplus && ((double) players[index].GetRemainingContractMonths() < 12.0 && players.Count - terminationRequests >= 20))
      {
        if (!players[index].IsTransferListed())
          players[index].TransferListPlayer(players[index].GetMinTransferFee(true));
        PanelManager.Instance.ShowTickerTapeMessage((object) staffMember, TickerTapeEntry.TickerTapePanelType.ManagerPlayerTerminateRequest, ScriptLocalization.Decline, ScriptLocalization.PROCEED, 0, (int) players[index].PlayerID, this._squadController.GetDefaultSeverence(players[index]), -1, false);
        ++terminationRequests;
      }
    }
  }

  /// <summary>
  /// Queues the new-job sequence. It shows a leave/appointment headline (switching also costs 1
  /// reputation) and staff introductions, then board welcome, targets, budgets and philosophy
  /// messages, with first-job advice only when the user has no club records. Applicant lists are
  /// created for staff types 0 to 6 that are empty or have StaffID -1. In June the fixture and
  /// TV-money mails follow.
  /// </summary>
  public void SetupNewClubMessage(bool switchedFromAnotherClub)
  {
    Staff commercialManager = this.GetStaffMember(StaffType.CommercialManager);
    Staff manager = this.GetStaffMember(StaffType.Manager);
    Staff scout = this.GetStaffMember(StaffType.Scout);
    if (switchedFromAnotherClub)
    {
      if (DataManager.Instance.CurrentUser._playerClubRecords != null && DataManager.Instance.CurrentUser._playerClubRecords.Count > 0 && DataManager.Instance.CurrentUser._playerClubRecords[DataManager.Instance.CurrentUser._playerClubRecords.Count - 1] != null)
      {
        Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.LeaveClubToJoinClub, DataManager.Instance.CurrentUser._playerClubRecords[DataManager.Instance.CurrentUser._playerClubRecords.Count - 1].clubID, (string) null, -1, 1);
        DataManager.Instance.CurrentUser.AdjustReputation(-1f);
      }
    }
    else
      Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.YouAppointed, -1, (string) null, -1, 0);
    PanelManager.Instance.ShowTickerTapeMessage((object) commercialManager, TickerTapeEntry.TickerTapePanelType.ComManagerIntroduction, ScriptLocalization.ButtonOkay, ScriptLocalization.CommercialProfile, 14, -1, -1, -1, false);
    if (manager == null || manager.StaffID == -1)
      PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.NoManagerIntroduction, (string) null, ScriptLocalization.ButtonOkay, 3, -1, -1, -1, false);
    else
      PanelManager.Instance.ShowTickerTapeMessage((object) manager, TickerTapeEntry.TickerTapePanelType.ManagerIntroduction, ScriptLocalization.ButtonOkay, ScriptLocalization.ManagerProfile, 3, -1, -1, -1, false);
    if (this.IsCustomClub())
      PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.CustomClubIntro, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
    else
      PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.BoardWelcome, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
    this.ShowNewSeasonMessages(0);
    if (this.IsCustomClub())
      PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.BoardSetPhilosophyForCustom, (string) null, ScriptLocalization.ButtonOkay, 1, -1, -1, -1, false);
    else
      PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.BoardSetPhilosophy, (string) null, ScriptLocalization.ButtonOkay, 1, (int) this.PlayingStyle, -1, -1, false);
    PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.BoardWelcome1, (string) null, ScriptLocalization.ButtonOkay, 0, -1, -1, -1, false);
    if (DataManager.Instance.CurrentUser._playerClubRecords == null || DataManager.Instance.CurrentUser._playerClubRecords.Count == 0)
      PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.BoardIntroductionadvice, (string) null, ScriptLocalization.ButtonOkay, 4, -1, -1, -1, false);
    for (int index = 0; index < 7; ++index)
    {
      Staff staff = this.GetStaffMember((StaffType) index);
      if (staff == null || staff.StaffID == -1)
        StaffTransferMarket.SetUpStaffApplicants((StaffType) index);
    }
    if (DateManager.GetDate().Month != 6)
      return;
    FixtureManager.SendFixtureEmails();
    this.SendTVMoneyEmail();
  }

  public void ShowNewSeasonMessages(int delay)
  {
    // Both messages use the same delay, so the target and the budgets arrive together.
    PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.BoardTargetSet, (string) null, ScriptLocalization.ButtonOkay, delay, -1, -1, -1, false);
    PanelManager.Instance.ShowTickerTapeMessage((object) this, TickerTapeEntry.TickerTapePanelType.BoardBudgetsSet, ScriptLocalization.ButtonOkay, ScriptLocalization.BoardArea, delay, -1, -1, -1, false);
  }

  public bool IsCustomClub()
  {
    return this.ClubID == DataManager.Instance.CurrentUser.CustomClub;
  }

  /// <summary>
  /// Sums four terms and scales the sum by 1.25 around 50, clamped to 1..100. The terms are (league
  /// average squad rating - club rating) * 5, (2 - expected-finish value % 6) * 5, (average - staff
  /// rating) * 2 and (financial health - 3) * 5. For example, average 70, club 66, finish value 2,
  /// staff 68 and health 3 give (20 + 0 + 4 + 0) * 1.25 + 50 = 80.
  /// </summary>
  public int GetJobDifficulty()
  {
    float num = 0.0f + (float) (((double) this.GetCurrentLeague().GetAverageSquadRating() - (double) this.GetClubRating()) * 5.0) + (float) ((2 - (int) this.GetExpectedFinish() % 6) * 5) + (float) (((double) this.GetCurrentLeague().GetAverageSquadRating() - (double) this.GetStaffRating()) * 2.0) + (float) ((this._financeController.FinancialHealth - 3) * 5);
    float f = (float) ((double) num * 1.25);
    UnityEngine.Debug.Log(this.ClubName + " difficulty: " + (50f + f).ToString());
    return (int) Mathf.Clamp(f + 50f, 1f, 100f);
  }

  /// <summary>
  /// No opt-in attribute here, so Newtonsoft serializes its public fields through the JsonProperty
  /// field on Club. A lowestAttendance of 0 means no home game has been recorded yet.
  /// </summary>
  public class SeasonStats
  {
    public int played;
    public int won;
    public int drawn;
    public int lost;
    public int highestAttendance;
    public int lowestAttendance;
  }
}
