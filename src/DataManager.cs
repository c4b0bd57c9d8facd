using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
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

    public static void SetupLanguage()
    {
        throw new NotImplementedException("issue 3");
    }

    public void SaveGame()
    {
        throw new NotImplementedException("issue 3");
    }

    public Player GetEmptyPlayer()
    {
        throw new NotImplementedException("issue 3");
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
