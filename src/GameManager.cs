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
        MailManager.HardReset();
        TickerTapeList.HardReset();
        ConstructionController.HardReset();
        RewardsList.HardReset();
        Club.HardReset();
        _myClub = null;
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
            user._currentClubRecords.startDate = DateManager.GetDate().ToString("M/d/yyyy", DataManager.DateCulture);
            user.contractEnd = null;
            user.ExtendContract(2);
            club.SetSponsorsForNewManager();
            club.SetupNewClubMessage(switchedFromAnotherClub);
        }
        JobManager.UpdateJobs();
        _homeScreen.BringIn();
        TickerTapeList.ShowNextMessage();
    }

    public Fixture GetTodaysFixture()
    {
        throw new System.NotImplementedException("issue 4");
    }

    //Stops the advance of days so the current message can be read
    public void HaltAdvance()
    {
        throw new System.NotImplementedException("issue 4");
    }

    public static bool IsTransferWindowOpen()
    {
        throw new System.NotImplementedException("issue 4");
    }
}
