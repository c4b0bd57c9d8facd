/*
 * Tracks timed building upgrades for clubs and applies their results when they finish.
 * ConstructionJob holds one saved upgrade: its club, type, target level, length in days and
 * progress. ConstructionController builds jobs with a duration computed per type and registers
 * them with the current user's data. On each update it advances every job, writes the new level
 * onto the owning club and removes finished jobs. The static activeJobs field is reassigned from
 * the user's job list before most uses, and jobs for the player's own club also post confirmation
 * and completion mail.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Linq;
using UnityEngine;
using Loc = I2.Loc;

/// <summary>
/// Only members marked JsonProperty are written and read, so a new field that must survive a save
/// needs the attribute too.
/// </summary>
[JsonObject(MemberSerialization.OptIn)]
public class ConstructionJob
{
    /// <summary>
    /// Duration is in days, and progress always starts at zero; Advance counts it up.
    /// </summary>
    public ConstructionJob(int clubID,ConstructionType type, int duration, int newLevel, bool expedited)
    {
        _clubID = clubID;
        _jobType = type;
        _jobLength = duration;
        _daysPassed = 0;
        _newLevel = newLevel;
        _expedited = expedited;
    }

    [JsonProperty]
    public int _clubID { get; private set; }
    [JsonProperty]
    public ConstructionType _jobType { get; private set; }
    [JsonProperty]
    public int _jobLength { get; private set; }
    [JsonProperty]
    public int _daysPassed { get; private set; }
    [JsonProperty]
    public bool _expedited { get; private set; }

    [JsonProperty]
    public int _newLevel { get; private set; }

    /// <summary>
    /// Days already passed are kept, so only later Advance calls move faster; calling this again
    /// changes nothing.
    /// </summary>
    public void Expedite()
    {
            _expedited = true;
    }

    /// <summary>
    /// Each call moves an expedited stadium job 4 days, any other expedited job 3 days and a normal
    /// job 1 day. It returns true once progress reaches or passes the length, so an expedited job
    /// may overshoot: an expedited 42-day training ground finishes on call 14.
    /// </summary>
    public bool Advance()
    {
        if(_expedited)
        {
            if(_jobType == ConstructionType.stadium)
            {
                _daysPassed += 4;
            }
            else
            {
                _daysPassed += 3;
            }
            
        }
        else
        {
            _daysPassed++;
        }

        if (_daysPassed >= _jobLength)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The result counts remaining Advance calls, not days, so expedited jobs use ceiling division.
    /// For example, an expedited stadium of 329 days with none passed gives (329 + 3) / 4 = 83, and
    /// 83 calls of 4 days reach 332, which is at least 329.
    /// </summary>
    public int GetRemainingJobDuration()
    {
        if (_expedited)
        {
            if (_jobType == ConstructionType.stadium)
            {
                return (_jobLength - _daysPassed + 3) / 4;
            }
            else
            {
                return (_jobLength - _daysPassed + 2) / 3;
            }
        }
        else
        {
            return _jobLength - _daysPassed;
        }
    }
}

public class ConstructionController
{
    /// <summary>
    /// UpdateConstruction and the query methods reassign this from
    /// CurrentUser.GetConstructionJobs(), and HardReset clears whatever list it refers to at that
    /// moment.
    /// </summary>
    static List<ConstructionJob> activeJobs = new List<ConstructionJob>();


    public static void HardReset()
    {
        if(activeJobs != null)
            activeJobs.Clear();
    }

    /// <summary>
    /// upgradeNumber is passed as the seating increase amount, and cost is used only in the
    /// confirmation mail.
    /// </summary>
    public static ConstructionJob BeginNewConstructionJob(Club club,ConstructionType type, int newLevel, int cost, bool expedited = false ,int upgradeNumber =1)
    {
        //Create job with default time
        ConstructionJob job = new ConstructionJob(club.ClubID, type, GetDefaultJobDuration(type, newLevel, expedited, club.GetStadiumTier(), upgradeNumber), newLevel, expedited);


        //Register it to our list of constuction jobs
        DataManager.Instance.CurrentUser.RegisterConstructionJob(job);


        // Confirmation mail is sent only for the player's own club; jobs for other clubs are
        // registered silently.
        if (club == GameManager.Instance.GetMyClub() && GameManager.Instance.GetMyClub() != null)
        {
            switch (type)
            {
                case ConstructionType.stadium:
                    MailManager.AddMail(Mail.MailType.UpgradeStadiumConfirmed, Loc.ScriptLocalization.The_Board, 30, 0, -1, null, null, null, 0, null, 0, 0, 0, 0);
                    break;
                case ConstructionType.seating:
                    // The seating mail carries the capacity the new level will give under the
                    // current stadium tier, the cost, and the present capacity.
                    MailManager.AddMail(Mail.MailType.UpgradeSeatingConfirmed, Loc.ScriptLocalization.The_Board, 30, 0, -1, null, null, null, Club.GetCapacity(club.GetStadiumTier(), newLevel), null, cost, club.GetCapacity(true), 0, 0);
                    break;
                case ConstructionType.facilities:
                    MailManager.AddMail(Mail.MailType.UpgradeFacilitiesConfirmed, Loc.ScriptLocalization.The_Board, 30, 0, -1, null, null, null, cost, null, 0, 0, 0, 0);
                    break;
                case ConstructionType.trainingGround:
                    MailManager.AddMail(Mail.MailType.UpgradeTrainingGConfirmed, Loc.ScriptLocalization.The_Board, 30, 0, -1, null, null, null, cost, null, 0, 0, 0, 0);
                    break;
                case ConstructionType.academy:
                    MailManager.AddMail(Mail.MailType.UpgradeAcademyConfirmed, Loc.ScriptLocalization.The_Board, 30, 0, -1, null, null, null, cost, null, 0, 0, 0, 0);
                    break;
            }
        }

            return job;
    }

    /// <summary>
    /// Stadium with newLevel 2 gives 259 + 140 = 399 days. Seating with stadiumLevel 1 gives 21
    /// days for one increase and 2 × 21 − 14 = 28 for two. Facilities at level 3 gives 189 days. A
    /// type not listed gives 0, which Advance completes on its first call.
    /// </summary>
    public static int GetDefaultJobDuration(ConstructionType type, int newLevel,bool expedited, int stadiumLevel =1, int increaseAmount = 1)
    {
        int duration = 0;
        switch (type)
        {
            case ConstructionType.stadium:
                duration = 259 + (newLevel * 70);
                break;
            case ConstructionType.seating:
                duration = (increaseAmount * (7 + (stadiumLevel * 14))) - ((increaseAmount-1) * 14);
                break;
            case ConstructionType.facilities:
                duration = newLevel * 63;
                break;
            case ConstructionType.trainingGround:
                duration = newLevel * 42;
                break;
            case ConstructionType.academy:
                duration = newLevel * 49;
                break;
        }

        return duration;
    }

    /// <summary>
    /// Only the first job matching both club and type is expedited; if none matches, an error is
    /// logged and nothing changes.
    /// </summary>
    public static void ExpediteConstruction(int clubID, ConstructionType type)
    {
        ConstructionJob job = DataManager.Instance.CurrentUser.GetConstructionJobs().FirstOrDefault(j => j._clubID == clubID && j._jobType == type);
        if (job != null)
        {
            job.Expedite();
        }
        else
        {
            Debug.LogError("Trying to expedite none existant job");
        }
    }

    /// <summary>
    /// If the user has no job list, nothing advances.
    /// </summary>
    public static void UpdateConstruction()
    {
        activeJobs = DataManager.Instance.CurrentUser.GetConstructionJobs();

        if (activeJobs == null)
            return;

        // The loop runs backwards so that RemoveAt on a finished job does not shift jobs that have
        // not yet been visited.
        for (int i = activeJobs.Count - 1; i >= 0; i--)
        {
            if (activeJobs[i].Advance())
            {
                // Resolution starts from the player's club, and looks the club up by ID only when
                // there is no player club.
                Club club = GameManager.Instance.GetMyClub() ?? DataManager.Instance.Clubs.Find(c => c.ClubID == activeJobs[i]._clubID);
                bool myClub = false;
                if (club != null)
                {
                    // A job for another club is resolved by ID, and myClub stays false, so no
                    // mail, ticker or newspaper is produced for it.
                    if (activeJobs[i]._clubID != club.ClubID)
                    {
                        club = DataManager.Instance.Clubs.Find(c => c.ClubID == activeJobs[i]._clubID);
                    }
                    else
                    {
                        myClub = club == GameManager.Instance.GetMyClub();
                    }

                    switch (activeJobs[i]._jobType)
                    {
                        case ConstructionType.stadium:
                            club.SetStadiumTier(activeJobs[i]._newLevel);
                            if (myClub)
                                MailManager.AddMail(Mail.MailType.UpgradeStadiumCompleted, Loc.ScriptLocalization.The_Board, 30, 0, -1, null, null, null, club.GetCapacity(false), null, 0, 0, 0, 0);
                            break;
                        case ConstructionType.seating:
                            club.SetSeatingTier(activeJobs[i]._newLevel);
                            if (myClub)
                                MailManager.AddMail(Mail.MailType.UpgradeSeatingCompleted, Loc.ScriptLocalization.The_Board, 30, 0, -1, null, null, null, club.GetCapacity(false), null, 0, 0, 0, 0);
                            break;
                        case ConstructionType.facilities:
                            club.FacilitiesLevel = activeJobs[i]._newLevel;
                            if (myClub)
                            {
                                MailManager.AddMail(Mail.MailType.UpgradeFacilitiesCompleted, Loc.ScriptLocalization.The_Board, 30, 0, -1, null, null, null, 0, null, 0, 0, 0, 0);
                            }
                            break;
                        case ConstructionType.trainingGround:
                            club.TrainingLevel = activeJobs[i]._newLevel;
                            if (myClub)
                            {
                                MailManager.AddMail(Mail.MailType.UpgradeTrainingGCompleted, Loc.ScriptLocalization.The_Board, 30, 0, -1, null, null, null, 0, null, 0, 0, 0, 0);

                                // A randomly picked first-team player reacts in a ticker message;
                                // Random.Range with ints excludes the upper bound, so the index
                                // stays valid.
                                List<Player> firstTeam = club._squadController.GetFirstStringPlayers();
                                if (firstTeam != null)
                                {
                                    if (firstTeam.Count > 0)
                                    {
                                        int ranNum = Random.Range(0, firstTeam.Count);
                                        PanelManager.Instance.ShowTickerTapeMessage(firstTeam[ranNum], TickerTapeEntry.TickerTapePanelType.PlayerLikeTrainingGround, null, Loc.ScriptLocalization.ButtonOkay);
                                    }
                                }
                                // The newspaper is queued rather than shown at once.
                                Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.NewTrainingGroundOpen);
                            }
                            
                            break;
                        case ConstructionType.academy:
                            club.YouthLevel = activeJobs[i]._newLevel;
                            if (myClub)
                            {
                                MailManager.AddMail(Mail.MailType.UpgradeAcademyCompleted, Loc.ScriptLocalization.The_Board, 30, 0, -1, null, null, null, 0, null, 0, 0, 0, 0);
                                Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.NewAcademyFacilitiesOpen);
                            }
                            break;
                    }
                }
                // The job is removed even when no club was found, so a finished job cannot advance
                // or apply again.
                activeJobs.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// FindAll returns a new list, so changing the result does not add or remove jobs.
    /// </summary>
    public static List<ConstructionJob> GetActiveJobsForClub(int clubID)
    {
        activeJobs = DataManager.Instance.CurrentUser.GetConstructionJobs();
        return activeJobs.FindAll(j => j._clubID == clubID);
    }

    public static bool JobExists(int clubID, ConstructionType type)
    {
        activeJobs = DataManager.Instance.CurrentUser.GetConstructionJobs();
        // This is true when at least one job matches both the club and the type.
        return activeJobs.FirstOrDefault(j => j._clubID == clubID && j._jobType == type) == null ? false : true;
    }

    public static bool AnyJobExists(int clubID)
    {
        activeJobs = DataManager.Instance.CurrentUser.GetConstructionJobs();
        // This is true when the club has any job of any type.
        return activeJobs.FirstOrDefault(j => j._clubID == clubID) == null ? false : true;
    }
}
