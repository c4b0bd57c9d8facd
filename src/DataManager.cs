using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//DATA MANAGER
//Holds the game's database (clubs, players, staff) and the current user, and reads and writes
//the save files in the save folder (Application.persistentDataPath).
//*******************************************************************************
public class DataManager : MonoBehaviour
{
    public static DataManager Instance = null;

    //Dates are stored as text month/day/year and parsed with this culture
    public static readonly CultureInfo DateCulture = new CultureInfo("en-US");

    public User CurrentUser;

    public List<Club> Clubs = new List<Club>();

    public List<Player> Players = new List<Player>();

    public List<Staff> Staff = new List<Staff>();

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    //The language chosen in the settings (PlayerPrefs "prefLanguage"), else the language so far
    public static void SetupLanguage()
    {
        string language = PlayerPrefs.GetString("prefLanguage", string.Empty);
        if (!string.IsNullOrEmpty(language))
        {
            I2.Loc.LocalizationManager.CurrentLanguageCode = language;
        }
    }

    //---- the database (src/Resources, copied beside the program) ----
    private const string SaveFileName = "SaveGame.json";

    private static string GetResourcePath(string fileName)
    {
        return Path.Combine(AppContext.BaseDirectory, "Resources", fileName);
    }

    //Clubs and staff are JSON; players are binary records (an int count, then each record's
    //length and bytes) read by Player.Deserialize
    public void LoadDatabase()
    {
        Clubs = JsonConvert.DeserializeObject<List<Club>>(File.ReadAllText(GetResourcePath("clubs.json")));
        Staff = JsonConvert.DeserializeObject<List<Staff>>(File.ReadAllText(GetResourcePath("staff.json")));
        Players = new List<Player>();
        using (BinaryReader reader = new BinaryReader(File.OpenRead(GetResourcePath("players.bytes"))))
        {
            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                Player player = new Player();
                player.Deserialize(reader.ReadBytes(reader.ReadInt32()));
                Players.Add(player);
            }
        }
    }

    //A player with no data yet, for the youth academy to fill: the next free id and another
    //player's name (GenerateAsNewPlayer changes its first letter)
    public Player GetEmptyPlayer()
    {
        short id = 0;
        for (int i = 0; i < Players.Count; i++)
        {
            if (Players[i].PlayerID >= id)
            {
                id = (short)(Players[i].PlayerID + 1);
            }
        }
        Player player = new Player();
        player.PlayerID = id;
        player.PlayerName = Players[UnityEngine.Random.Range(0, Players.Count)].PlayerName;
        Players.Add(player);
        return player;
    }

    //---- saves ----
    private class SaveData
    {
        public string date;
        public int myClub = -1;
        public User user;
        public List<Club> clubs;
        public List<Player> players;
        public List<Staff> staff;
        public List<Fixture> fixtures;
        public string competitions;
        public string mail;
        public string tickerTape;
    }

    public bool HasSavedGame()
    {
        return File.Exists(GetDataFilePath(SaveFileName));
    }

    //Writes the whole game to the save folder
    public void SaveGame()
    {
        CurrentUser.lastSaveDate = DateManager.GetDate().ToString("d", DateCulture);
        Club myClub = GameManager.Instance.GetMyClub();
        SaveData data = new SaveData
        {
            date = DateManager.GetDate().ToString("M/d/yyyy", DateCulture),
            myClub = myClub != null ? myClub.ClubID : -1,
            user = CurrentUser,
            clubs = Clubs,
            players = Players,
            staff = Staff,
            fixtures = FixtureManager.GetAllFixtures(),
            competitions = CompetitionManager.Save(),
            mail = MailManager.Save(),
            tickerTape = TickerTapeList.Save()
        };
        WriteDataFile(SaveFileName, JsonConvert.SerializeObject(data), null);
        TransferMarket.Save();
        StaffTransferMarket.Save();
    }

    //Reads the saved game back; returns the user's club (null when out of a job)
    public Club LoadGame()
    {
        SaveData data = JsonConvert.DeserializeObject<SaveData>(ReadTextFile(SaveFileName));
        CurrentUser = data.user;
        Clubs = data.clubs;
        Players = data.players;
        Staff = data.staff;
        DateManager.SetDate(data.date);
        CompetitionManager.InitialiseLeagues();
        CompetitionManager.Load(data.competitions);
        for (int i = 0; i < Clubs.Count; i++)
        {
            Clubs[i].Initialise(false);
        }
        for (int i = 0; i < Clubs.Count; i++)
        {
            Clubs[i].PostInitialisation();
        }
        FixtureManager.SetFixtures(data.fixtures);
        FixtureManager.ReportLoadedFixtures();
        MailManager.Load(data.mail);
        TickerTapeList.Load(data.tickerTape);
        TransferMarket.Load();
        StaffTransferMarket.Load();
        return Clubs.Find(c => c.ClubID == data.myClub);
    }

    private static string GetDataFilePath(string fileName)
    {
        return Path.Combine(Application.persistentDataPath, fileName);
    }

    //Writes a text file to the save folder; the callback tells whether it was written
    public void WriteDataFile(string fileName, string contents, Action<bool> onComplete)
    {
        bool success;
        try
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(GetDataFilePath(fileName), contents);
            success = true;
        }
        catch (IOException e)
        {
            Debug.LogError("Could not write " + fileName + ": " + e.Message);
            success = false;
        }
        catch (UnauthorizedAccessException e)
        {
            Debug.LogError("Could not write " + fileName + ": " + e.Message);
            success = false;
        }

        if (onComplete != null)
        {
            onComplete(success);
        }
    }

    //Tells the callback whether the file exists in the save folder
    public void FileExists(string fileName, Action<bool> onComplete)
    {
        bool exists = File.Exists(GetDataFilePath(fileName));
        if (onComplete != null)
        {
            onComplete(exists);
        }
    }

    //The text of a file in the save folder, null when there is none
    public string ReadTextFile(string fileName)
    {
        string path = GetDataFilePath(fileName);
        if (!File.Exists(path))
        {
            return null;
        }
        return File.ReadAllText(path);
    }
}
