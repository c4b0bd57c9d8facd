/*
 * Keeps a fixed board of eight job vacancies in static state shared by every caller. GetJobs fills
 * gaps on demand, and UpdateJobs counts each offer down, clears expired ones and any at the user's
 * current club, refills empty slots and then notifies JobsUpdated listeners. GenerateVacancies
 * does the filling: it filters and ranks candidate clubs, skips a closed part of the calendar, and
 * gives each newly filled slot an expiry seven lower than the one before it. HardReset clears the
 * slots, the listeners and the last index together.
 */
using UnityEngine;
using System.Collections.Generic;
using Facebook.Unity;
using System;
using System.Linq;

public class JobManager 
{
    public static Action JobsUpdated;
    private const int EXPIRY_INTERVAL = 7;

    /// <summary>
    /// Indices 0–7 are hard-coded in GenerateVacancies and UpdateJobs, so the length must stay 8.
    /// </summary>
    private static Job[] _currentJobs = new Job[8];
    /// <summary>
    /// Slot most recently filled by GenerateVacancies, which is not necessarily the highest filled
    /// slot.
    /// </summary>
    private static int s_latestJob = 0;

    public static void HardReset()
    {
        _currentJobs = new Job[8];
        JobsUpdated = null;

        s_latestJob = 0;
    }

    public static int GetLastJobIndex()
    {
        return s_latestJob;
    }

    /// <summary>
    /// Any empty slot triggers a refill before returning; the live array is returned, so callers
    /// see later changes and can alter the board.
    /// </summary>
    public static Job[] GetJobs()
    {
        for(int i = 0; i < _currentJobs.Length; i++)
        {
            if(_currentJobs[i] == null)
            {
                GenerateVacancies(false);
                break;
            }
        }

        return _currentJobs;
    }

    public static void GenerateVacancies(bool seasonStart)
    {
        User me = DataManager.Instance.CurrentUser;
        Club myClub = null;
        if(GameManager.Instance != null)
        {
            myClub = GameManager.Instance.GetMyClub();
        }

        // Candidates exclude the user's club, clubs whose tier exceeds their country's league
        // count, clubs the user can't apply to and clubs already on the board, which prevents
        // duplicates. Sorting by lowest tier number, then rating high to low, makes the small
        // random ranges below pick from the top of this list.
        var clubs = DataManager.Instance.Clubs
                                    .FindAll(c => c != myClub && c.Tier <= CompetitionManager.GetLeagueCountForCountry(c.Country) && me.CanApplyForJob(c)
                                            && _currentJobs.FirstOrDefault(j => j != null && j._clubID == c.ClubID) == null && c.ClubID != me.club)
                                    .OrderBy(c => c.Tier)
                                    .ThenByDescending(c => c.GetClubRating()).ToList();
        // The first slot filled in a call gets 56 and each later one 7 less, so four fills give
        // 56, 49, 42 and 35.
        int expiry = 56;

        DateTime date = DateManager.GetDate();

        // no vacancies from February until the first days of June
        if ((date.Month > 1 && date.Month < 6) || (date.Month == 6 && date.Day < EXPIRY_INTERVAL))
        {
            // Returning here leaves empty slots as they are, so GetJobs and UpdateJobs call back
            // in on every call until the window opens.
            return;
        }

        // no top 10 vacancies in December and January
        if (date.Month == 1 || date.Month == 12)
        {
            clubs = clubs.FindAll(c => c.GetCurrentRank() > 10);
        }

        // drop any vacancy at the user's own club
        for (int i = 0; i < _currentJobs.Length; i++)
        {
            if (_currentJobs[i] != null && _currentJobs[i]._clubID == me.club)
            {
                _currentJobs[i] = null;
            }
        }


        // warn when there are not enough clubs to fill the vacancies
        if (clubs.Count < 8)
        {
            Debug.LogError("Not enough clubs to generate vacancies");
        }

        var ourCountryClubsWithRating = clubs.FindAll(c => c.Country == me.prefCountry).OrderByDescending(c => c.GetClubRating()).ToList();

        int randIndex = 0;

        // first 6 jobs prefer clubs in the user's own country
        for (int i = 0; i < 6; i++)
        {
            // Once the own-country pool is used up, slots 0–1 draw from the first 6 of the overall
            // ranking and slots 2–5 from the first 20.
            if (ourCountryClubsWithRating.Count == 0)
            {
                // no clubs left in the user's country
                if (i < 2)
                {
                    randIndex = UnityEngine.Random.Range(0, Mathf.Min(6, clubs.Count));
                }
                else
                {
                    randIndex = UnityEngine.Random.Range(0, Mathf.Min(20, clubs.Count));
                }

                if (_currentJobs[i] == null && clubs.Count > 0)
                {
                    _currentJobs[i] = new Job(clubs[randIndex], expiry);
                    s_latestJob = i;
                    expiry -= EXPIRY_INTERVAL;
                    clubs.RemoveAt(randIndex);
                }
            }
            else
            {
                // Draws among the top 20 own-country clubs by rating; removing the pick from both
                // lists stops it being offered again in slots 6 and 7.
                randIndex = UnityEngine.Random.Range(0, Mathf.Min(20, ourCountryClubsWithRating.Count));

                if (_currentJobs[i] == null)
                {
                    _currentJobs[i] = new Job(ourCountryClubsWithRating[randIndex], expiry);
                    s_latestJob = i;
                    expiry -= EXPIRY_INTERVAL;
                    clubs.Remove(ourCountryClubsWithRating[randIndex]);
                    ourCountryClubsWithRating.RemoveAt(randIndex);
                }
            }
        }

        // last 2 jobs come from the remaining clubs
        randIndex = UnityEngine.Random.Range(0, Mathf.Min(8, clubs.Count));
        // Slot 6 draws from the first 8 remaining candidates and slot 7 from the first 6; the
        // count check skips a slot when no candidates are left.
        if (_currentJobs[6] == null && clubs.Count > 0)
        {
            _currentJobs[6] = new Job(clubs[randIndex], expiry);
            s_latestJob = 6;
            expiry -= EXPIRY_INTERVAL;
            clubs.RemoveAt(randIndex);
        }

        randIndex = UnityEngine.Random.Range(0, Mathf.Min(6, clubs.Count));
        if (_currentJobs[7] == null && clubs.Count > 0)
        {
            _currentJobs[7] = new Job(clubs[randIndex], expiry);
            s_latestJob = 7;
            expiry -= EXPIRY_INTERVAL;
            clubs.RemoveAt(randIndex);
        }

    }

    public void Load()
    {

    }

    public void Save()
    {

    }

    public static void UpdateJobs()
    {
        bool updated = false;
        for(int i = 0; i < 8; i++)
        {
            if(_currentJobs[i] != null)
            {
                // The decrement comes before the check, so a job with expiry 1 is removed on this
                // call.
                _currentJobs[i]._expiry--;

                // drop expired jobs and the job at the user's current club
                if(_currentJobs[i]._expiry <= 0 || _currentJobs[i]._clubID == DataManager.Instance.CurrentUser.club)
                {
                    _currentJobs[i] = null;
                    updated = true;
                }
            }
            else
            {
                // An empty slot also counts as a change, so a refill runs on every call while any
                // slot stays empty, for example during the closed months.
                updated = true;
            }
        }

        if(updated)
        {
            GenerateVacancies(false);
        }

        // Listeners are notified on every call, whether or not the board changed.
        if (JobsUpdated != null)
        {
            JobsUpdated();
        }
    }
}

/// <summary>
/// One vacancy: _clubID is copied from the club for matching, and the constructor reads
/// club.ClubID, so the club passed in must not be null.
/// </summary>
public class Job
{
    public Club _club;
    public int _clubID = -1;
    public int _expiry = 56;

    public Job(Club club, int exp)
    {
        _clubID = club.ClubID;
        _club = club;
        _expiry = exp;
    }
}
