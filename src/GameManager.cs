using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//GAME MANAGER
//The scene's main manager: holds the user's club and runs the day-by-day game.
//*******************************************************************************
public class GameManager : MonoBehaviour
{
    public static GameManager Instance = null;

    //the club the user currently manages, null while out of a job
    private Club _myClub;

    //the user's name for a new game
    public string _directorName = "Director";
    public HomeScreen_Panel _homeScreen;

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    //Loads the saved game when there is one, else starts a new game, then shows the home screen
    void Start()
    {
        DataManager.SetupLanguage();
        if (DataManager.Instance.HasSavedGame())
        {
            ResetGame();
            _myClub = DataManager.Instance.LoadGame();
            YouthManager.Load();
        }
        else
        {
            NewGame();
        }
        _homeScreen.BringIn();
    }

    private void ResetGame()
    {
        DateManager.HardReset();
        JobManager.HardReset();
        FixtureManager.HardReset();
        TransferMarket.HardReset();
        StaffTransferMarket.HardReset();
        MailManager.HardReset();
        TickerTapeList.HardReset();
        ConstructionController.HardReset();
        RewardsList.HardReset();
        Club.HardReset();
        _myClub = null;
        _advancing = false;
        YouthManager._youthPlayers = new Player[YouthManager._youthPlayers.Length];
    }

    //The database, a user without a club, a June date, the competitions, the first fixtures and
    //the job vacancies
    public void NewGame()
    {
        ResetGame();
        DataManager.Instance.LoadDatabase();
        User user = new User();
        user.lastName = _directorName;
        user.club = -1;
        user.reputation = 50f;
        user.managerialRating = 55;
        user.FansConfidenceInYou = 50f;
        user.FansConfidenceInManager = 50f;
        user.avatar = Avatar.GetRandomSeed(0, 0);
        DataManager.Instance.CurrentUser = user;
        DateManager.SetDate(new System.DateTime(2026, 6, 7));

        CompetitionManager.InitialiseLeagues();
        CompetitionManager.InitialiseCups();
        List<Club> clubs = DataManager.Instance.Clubs;
        for (int i = 0; i < clubs.Count; i++)
        {
            clubs[i].Initialise(true);
        }
        for (int i = 0; i < clubs.Count; i++)
        {
            clubs[i].PostInitialisation();
        }
        FixtureManager.GenerateFixtures(true);
        JobManager.GenerateVacancies(true);
    }

    public Club GetMyClub()
    {
        return _myClub;
    }

    //Appoints the user to a club (null: leaves the current club)
    public void SetClub(Club club, bool flag)
    {
        User user = DataManager.Instance.CurrentUser;
        bool switchedFromAnotherClub = _myClub != null;
        if (switchedFromAnotherClub && user._currentClubRecords != null)
        {
            user._playerClubRecords.Add(user._currentClubRecords);
        }
        user._currentClubRecords = null;
        _myClub = club;
        user.club = club != null ? club.ClubID : -1;
        if (club != null)
        {
            user._currentClubRecords = new User.ClubRecord();
            user._currentClubRecords.clubID = club.ClubID;
            user._currentClubRecords.startDate = DateManager.GetDate().ToShortDateString();
            user.contractEnd = null;
            user.ExtendContract(2);
            club.SetSponsorsForNewManager();
            club.SetupNewClubMessage(switchedFromAnotherClub);
        }
        JobManager.UpdateJobs();
        _homeScreen.BringIn();
        TickerTapeList.ShowNextMessage();
    }

    //The user's club's fixture today (played or not), null when it has none
    public Fixture GetTodaysFixture()
    {
        if (_myClub == null)
        {
            return null;
        }
        return FixtureManager.GetFixturesForDate(DateManager.GetDate()).Find(f => f._homeTeam == _myClub || f._awayTeam == _myClub);
    }

    //Stops the advance of days so the current message can be read
    public void HaltAdvance()
    {
        _advancing = false;
    }

    //The transfer window: from the new season (7 June) to the end of August, and January
    public static bool IsTransferWindowOpen()
    {
        System.DateTime date = DateManager.GetDate();
        return (date.Month == 6 && date.Day >= 7) || date.Month == 7 || date.Month == 8 || date.Month == 1;
    }

    //---- the advance of days ----
    //the match day scene, opened on the user's match days
    public MatchDay_Controller _matchDayPrefab;
    private MatchDay_Controller _matchDay;
    //true while the days advance by themselves, one a frame
    private bool _advancing;

    void Update()
    {
        if (_advancing)
        {
            AdvanceDay();
        }
    }

    //The continue button: a day goes by, then one a frame until something needs the user (a
    //message to read, the user's match day)
    public void Continue()
    {
        _advancing = true;
        AdvanceDay();
    }

    //One day: today's fixtures are played as it ends, then the date moves on (DateManager runs the
    //mail, messages, jobs, markets and construction) and the clubs' and players' day goes by, with
    //the week's business on the weekly process day (the season's final one once its fixtures are
    //over), the month's on the 1st and the new season on 7 June. The user's match day opens the
    //match day; a due message shows.
    public void AdvanceDay()
    {
        CloseMatchDay();
        List<Fixture> fixtures = FixtureManager.GetFixturesForDate(DateManager.GetDate());
        for (int i = 0; i < fixtures.Count; i++)
        {
            if (!fixtures[i]._played && fixtures[i]._homeTeam != null && fixtures[i]._awayTeam != null)
            {
                fixtures[i].Play();
                ReportFixture(fixtures[i]);
            }
        }

        bool windowWasOpen = IsTransferWindowOpen();
        DateManager.AdvanceDate();
        System.DateTime date = DateManager.GetDate();
        if (date.Month == 6 && date.Day == 7)
        {
            StartNewSeason();
        }

        List<Club> clubs = DataManager.Instance.Clubs;
        List<Player> players = DataManager.Instance.Players;
        for (int i = 0; i < clubs.Count; i++)
        {
            clubs[i].DailyUpdate(date.DayOfWeek);
        }
        for (int i = 0; i < players.Count; i++)
        {
            players[i].UpdateRecovery();
            players[i].UpdateFitnessLevel();
        }
        Newspaper.AdvanceDay();

        if (IsTransferWindowOpen())
        {
            TransferMarket.TransferWindowUpdate();
        }
        else
        {
            if (windowWasOpen)
            {
                TransferMarket.ProcessOffers(true);
                TransferMarket.ClearPlayerBids();
                TransferMarket.WipeSearches();
            }
            TransferMarket.OutOfTransferWindowUpdate();
        }
        if (_myClub != null)
        {
            _myClub._squadController.CheckMySquadSizeAndRecallLoanPlayersIfLess18();
        }

        if (DateManager.IsWeeklyProcessDay())
        {
            //the season's fixtures are over: none from today on, the last within the past week
            bool seasonOver = !FixtureManager.AnyRemainingSeasonFixtures() && FixtureManager.GetFixturesFromDate(date.AddDays(-7)).Count > 0;
            for (int i = 0; i < clubs.Count; i++)
            {
                if (seasonOver)
                {
                    clubs[i].FinalWeeklyUpdate();
                }
                else
                {
                    clubs[i].WeeklyUpdate();
                }
                clubs[i]._squadController.CheckForLoanPlayerRecalls();
            }
            if (_myClub != null)
            {
                _myClub.CheckForBiWeeklyFeedbackMessages(IsTransferWindowOpen());
                _myClub.CheckTrainingFocus(FixtureManager.GetNextFixtureForClub(_myClub));
            }
        }

        if (date.Day == 1)
        {
            for (int i = 0; i < clubs.Count; i++)
            {
                clubs[i].MonthlyUpdate();
            }
            if (_myClub != null)
            {
                _myClub.CheckForMonthlyMessages();
            }
            for (int i = 0; i < players.Count; i++)
            {
                players[i].ApplyGrowth();
            }
        }

        Fixture today = GetTodaysFixture();
        if (today != null && !today._played)
        {
            _matchDay = Instantiate(_matchDayPrefab);
            HaltAdvance();
        }

        //the next due message (newspaper, ticker tape, reward) shows; while one is up the days stop
        TickerTapeList.ShowNextMessage();
        if (!PanelManager.Instance.NavButtonsEnabled())
        {
            HaltAdvance();
        }
    }

    //A played fixture goes into its competition, then each club takes its gate and prize money,
    //its record (not for a friendly) and its players' match; the user's club hears about it
    private void ReportFixture(Fixture fixture)
    {
        bool friendly = fixture.CompetitionID == "F";
        CompetitionManager.ReportResult(fixture);
        Club[] sides = { fixture._homeTeam, fixture._awayTeam };
        for (int i = 0; i < sides.Length; i++)
        {
            int result = System.Math.Sign(i == 0 ? fixture._homeScore - fixture._awayScore : fixture._awayScore - fixture._homeScore);
            sides[i]._financeController.AddFixtureRevenue(fixture);
            if (!friendly)
            {
                sides[i].UpdateSeasonStats(result, fixture.GetAttendance(false), i == 0);
            }
            sides[i]._squadController.PostMatchUpdate(friendly);
            if (sides[i] == _myClub)
            {
                sides[i].CheckForPostMatchMessages(result);
            }
        }
    }

    //Leaving the match day: back to the home screen
    private void CloseMatchDay()
    {
        if (_matchDay != null)
        {
            Destroy(_matchDay.gameObject);
            _matchDay = null;
            _homeScreen.BringIn();
        }
    }

    //The new season on 7 June: loans end, the clubs move between tiers and the new competitions,
    //fixtures and their mails are made (FixtureManager.GenerateFixtures), then the clubs' new
    //season, the players' (free agents may retire), the budgets, the season's transfer history, the
    //user's per-season flags, and at the user's club the TV money mail and the youth intake
    private void StartNewSeason()
    {
        List<Club> clubs = DataManager.Instance.Clubs;
        List<Player> players = DataManager.Instance.Players;
        for (int i = 0; i < clubs.Count; i++)
        {
            clubs[i].EndOfYearUpdate();
        }
        FixtureManager.GenerateFixtures(false);
        for (int i = 0; i < clubs.Count; i++)
        {
            clubs[i].StartOfSeasonUpdate();
        }
        for (int i = 0; i < players.Count; i++)
        {
            players[i].NewSeason();
            if (players[i].ClubID == (int)Utils.SpecialClubIDs.FreeAgent)
            {
                players[i].FreeAgentRetirementCheck();
            }
        }
        for (int i = 0; i < clubs.Count; i++)
        {
            clubs[i]._financeController.CalculateBudgets();
        }
        TransferMarket.ClearTransferHistory();

        User user = DataManager.Instance.CurrentUser;
        user.BillionaireInvestmentsThisSeason = 0;
        user.RelegationFearsAdmitted = false;
        user.ManagerImprovementDemanded = false;
        user.ManagerPerfomancePraised = false;
        if (_myClub != null)
        {
            _myClub.SendTVMoneyEmail();
            YouthManager.NewIntake(_myClub);
        }
    }
}