/*
 * Shows one queued ticker-tape message at a time in a popup. ShowMessage fills the avatar, titles,
 * dismiss button and action buttons from a TickerTapeEntry, and each frame Update reveals one more
 * letter of the text every timeToNextLetter seconds. The entry is kept in thisEntry so that
 * OnAccept and OnDecline, wired to the buttons, can apply the game effect for its panelType. They
 * then either open another panel or move on to the next queued entry. When the next queued entry
 * concerns the same staff member, player or club, the popup stays up and only its text and buttons
 * are replaced. Navigation buttons are disabled on a manager-driven BringIn and re-enabled when
 * the dismiss completes.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using I2.Loc;

//*******************************************************************************
//TICKER TAPE POP UP
//A general popup for all generic text prompts, where the text scrolls across the screen.
//There is a separate list of generic entries and this script will display the ticker tape 1 letter at
//a time. Based on an identifier it will also do certain things when the OK button is hit.
//Quite a lot of logic is based on creating panels, but not immediately displaying them, i.e.
//creating a config screen bring that in and not using the current panel behind, so user experience can be improved.
//*******************************************************************************
public class TickerTapePopUp : BasePanel
{
    /// <summary>
    /// At 0.015 seconds per letter, about 67 letters appear each second. A 100-letter message is
    /// fully shown after 1.5 seconds unless OnClickThrough jumps to the end.
    /// </summary>
    private const float timeToNextLetter = 0.015f;                              //how fast the text is displayed

    
    public  Text                        titleTextTop;                           //the title of the popup
    public  Text                        titleTextBottom;                        //the title of the popup
    public  Text                        messageText;                            //the message displayed
    public  GameObject                  button1;                                //button to dismiss
    public  GameObject                  instQuitBtn;                            //instant quit button
    public  Text                        button1Text;                            //button text
    /// <summary>
    /// Indexed in step with actionBtnsText. SetUpActionBtns and the OnAccept handlers treat the
    /// slot index as the chosen option number, so the two arrays must line up and actionBtnsText
    /// must be at least as long.
    /// </summary>
    public  GameObject[]                actionBtns;                             //buttons for separate actions on a popup
    public  Text[]                      actionBtnsText;                         //buttons for separate actions on a popup
    /// <summary>
    /// Set from the entry's staff, player or board seed in ShowMessage. Speak is turned on when the
    /// tape starts and off once every letter is shown.
    /// </summary>
    public  Avatar                      avatar;                                 //avatar image
    public  StaffSearchDataCard         staffDataCard;                          //to allow user to preview staff without moving from panel
    public  PlayerInfo_Panel            playerDataCard;                         //to allow user to preview first team player without moving from panel
    public  PlayerInfo_Panel            youthPlayerDataCard;                    //to allow user to preview youth player without moving from panel
    public  PlayerInfo_Panel            myPlayerDataCards;                      //special trimmed down versions for my players
    /// <summary>
    /// Seven slots indexed by the integer value of a staff member's Position in OnSelectStaffCard.
    /// A null slot means no card opens for that role at your club, and a Position of 7 or more
    /// would fall outside the array.
    /// </summary>
    public  BasePanel[]                 myClubStaffDataCards = new BasePanel[7] { null, null, null, null, null, null, null }; //special trimmed down versions for my staff

    /// <summary>
    /// Seconds since the tape started. It is reset to zero in StartTickerTape, grown by Update and
    /// set past the end by OnClickThrough. Divided by timeToNextLetter, it gives how many letters
    /// are visible.
    /// </summary>
    private float                       timeOnScreen;                           //how long the letters have been on the screen
    /// <summary>
    /// Null means nothing is drawn. ShowMessage and ShowMessageFromSameAvatar stop early in that
    /// case.
    /// </summary>
    private string                      displayText;                            //the text to display
    /// <summary>
    /// Kept after showing so that OnAccept, OnDecline and CanSamePanelBeUsed know which message the
    /// buttons answer. It is replaced, not cleared, when the next entry arrives.
    /// </summary>
    private TickerTapeEntry             thisEntry;                              //the entry used to bring up this popup
    /// <summary>
    /// True from a successful show until DismissThisPanel. It is read from outside through
    /// IsShowingMsg.
    /// </summary>
    private bool                        showingMsg;

    //****************************************
    //BRING IN
    //****************************************
    public override void BringIn(bool calledByManager = false)
    {
        base.BringIn(calledByManager);
        // Only a manager-driven bring-in locks navigation and restarts the tape. The plain
        // BringIn() call at the end of ShowMessage passes false, so neither happens there. The
        // locked navigation is released in DismissCompleteEvent.
        if (calledByManager)
        {
            PanelManager.Instance.EnableNavButtons(false);
            StartTickerTape();
        }
    }

    //****************************************
    //CALLED BY MANAGER
    //if a ticker tape entry requests this popup, then it will be displayed
    //returns false if no entry text (meaning don't show it)
    //****************************************
    public bool ShowMessage(TickerTapeEntry entry)
    {
        // Advance is halted before the text is checked, so it is halted even when the method
        // returns false and nothing is shown.
        GameManager.Instance.HaltAdvance();

        //get the message
        thisEntry = entry;
        // A null message ends the method without changing the avatar, titles, buttons or
        // showingMsg, and the caller is told not to show the popup. thisEntry and displayText have
        // already been replaced by then.
        displayText = TickerTapeEntry.GetMessage(entry);
        if (displayText == null)
        {
            return false;
        }

        //set avatar up
        if (entry.staff != null)
        {
            // Staff take priority over a player, and a player over a club. An entry with none of
            // the three keeps the avatar and titles left by the previous message.
            avatar.SetFromSeed(entry.staff._avatarID);
            titleTextTop.text = entry.staff.Name;
            titleTextBottom.text = Utils.GetRoleString(entry.staff.Position);
        }
        else if (entry.player != null)
        {
            avatar.SetFromSeed(entry.player._avatarID);
            // Only players also get kit colours, taken from their primary and secondary custom
            // colours.
            avatar.SetPlayerClothes(1, entry.player.GetKitColor(Avatar.CustomColorIDs.Primary), entry.player.GetKitColor(Avatar.CustomColorIDs.Secondary));
            titleTextTop.text = entry.player.PlayerName;
            titleTextBottom.text = entry.player.GetRoleString();
        }
        else if (entry.club != null)
        {
            // A club-only entry speaks as the board. The avatar seed comes from the club, and the
            // titles are the localized chairman and board labels.
            avatar.SetFromSeed(Avatar.GetSeedForBoard(entry.club));
            titleTextTop.text = ScriptLocalization.Chairman;
            titleTextBottom.text = (ScriptLocalization.Board_of_Directors);
        }

        //set up button as a way to dismiss if needed
        if (entry.backBtnText == null)
        {
            // A null backBtnText means no dismiss button. Update then also skips base.Update,
            // since that call depends on button1 being active.
            button1.SetActive(false);
        }
        else
        {
            button1.SetActive(true); 
            button1Text.text = entry.backBtnText;
        }

        //also for instant quit button
        if (instQuitBtn != null)
        {
            // instQuitBtn may be left unassigned on this panel, so it is only toggled when set.
            instQuitBtn.SetActive(entry.showInstQuit);
        }

        //action buttons
        SetUpActionBtns(entry);

        // Set before BringIn, so anything reading IsShowingMsg during the bring-in already sees
        // true.
        showingMsg = true;

        //bring in panel
        BringIn();

        //return true as a message is shown
        return true;
    }

    /// <summary>
    /// Used when the next queued entry has the same staff, player or club as the current one. The
    /// panel stays on screen and keeps its avatar and titles; only the text, dismiss button, quit
    /// button and action buttons are refreshed. A true result means the tape has restarted and the
    /// entry has been taken off the list.
    /// </summary>
    private bool ShowMessageFromSameAvatar(TickerTapeEntry entry)
    {
        GameManager.Instance.HaltAdvance();

        //get the message
        thisEntry = entry;
        // thisEntry and displayText are overwritten before the null check. After a false return
        // they therefore point at the rejected entry, and the follow-up call in OnAccept runs on
        // that entry.
        displayText = TickerTapeEntry.GetMessage(entry);
        if (displayText == null)
        {
            return false;
        }

        //set up button as a way to dismiss if needed
        if (entry.backBtnText == null)
        {
            button1.SetActive(false);
        }
        else
        {
            button1.SetActive(true);
            button1Text.text = entry.backBtnText;
        }

        //also for instant quit button
        if (instQuitBtn != null)
        {
            instQuitBtn.SetActive(entry.showInstQuit);
        }

        //action buttons
        SetUpActionBtns(entry);

        showingMsg = true;

        //bring in panel
        StartTickerTape();

        //return true as a message is shown
        TickerTapeList.RemoveEntry(entry);
        return true;
    }

    //****************************************
    //SET UP ACTION BUTTONS
    //****************************************
    private void SetUpActionBtns(TickerTapeEntry entry)
    {
        // Each case walks every action button slot, picks the option text for that slot and shows
        // the button only when the text is non-null. A slot whose button or text object is
        // unassigned is skipped. The slot index is what OnAccept receives as acceptBtnNumber, so
        // the order of options here must match the order of the handlers there.
        switch (entry.panelType)
        {
            case TickerTapeEntry.TickerTapePanelType.BoardSetPhilosophy:
            case TickerTapeEntry.TickerTapePanelType.BoardSetPhilosophyForCustom:
                for (int btn = 0; btn < actionBtns.Length; ++btn)
                {
                    string btnText = null;
                    // Slot n shows playing style n + 1, so slot 0 is style 1. Any style for which
                    // GetPlayingStyleString returns null hides its button. OnAccept adds the same
                    // 1 before storing the style.
                    btnText = Utils.GetPlayingStyleString(btn + 1);
                    if (actionBtns[btn] != null && actionBtnsText[btn] != null)
                    {
                        if (btnText != null)
                        {
                            actionBtns[btn].SetActive(true);
                            actionBtnsText[btn].text = btnText;
                        }
                        else
                        {
                            actionBtns[btn].SetActive(false);
                        }
                    }
                }
                break;

            case TickerTapeEntry.TickerTapePanelType.ManagerRequestsBonus:
                for (int btn = 0; btn < actionBtns.Length; ++btn)
                {
                    string btnText = null;
                    switch (btn)
                    {
                        case 0: btnText = ScriptLocalization.Nothing; break;
                        // In OnAccept, slots 0, 1 and 2 set a bonus of 0, 0.05 and 0.10.
                        case 1: btnText = "5%"; break;
                        case 2: btnText = "10%"; break;
                        default: btnText = null; break;
                    }
                    if (actionBtns[btn] != null && actionBtnsText[btn] != null)
                    {
                        if (btnText != null)
                        {
                            actionBtns[btn].SetActive(true);
                            actionBtnsText[btn].text = btnText;
                        }
                        else
                        {
                            actionBtns[btn].SetActive(false);
                        }
                    }
                }
                break;

            case TickerTapeEntry.TickerTapePanelType.RateApp:
                for (int btn = 0; btn < actionBtns.Length; ++btn)
                {
                    string btnText = null;
                    switch (btn)
                    {
                        // Slot 0 opens the rating action, slot 1 stores a reminder six months
                        // ahead and slot 2 records that the app was rated, as handled in the
                        // RateApp case of OnAccept.
                        case 0: btnText = ScriptLocalization.RateButton; break;
                        case 1: btnText = ScriptLocalization.RateRemind; break;
                        case 2: btnText = ScriptLocalization.RateDontAskAgain; break;
                        default: btnText = null; break;
                    }
                    if (actionBtns[btn] != null && actionBtnsText[btn] != null)
                    {
                        if (btnText != null)
                        {
                            actionBtns[btn].SetActive(true);
                            actionBtnsText[btn].text = btnText;
                        }
                        else
                        {
                            actionBtns[btn].SetActive(false);
                        }
                    }
                }
                break;

            case TickerTapeEntry.TickerTapePanelType.TalkToBoardIntro:
                for (int btn = 0; btn < actionBtns.Length; ++btn)
                {
                    string btnText = null;
                    switch (btn)
                    {
                        // Slot 0 leads to the TalkToBoardIncreaseFunds choice and slot 1 to the
                        // new contract reply.
                        case 0: btnText = ScriptLocalization.IncreaseFunds; break;
                        case 1: btnText = ScriptLocalization.NewContract; break;
                        default: btnText = null; break;
                    }
                    if (actionBtns[btn] != null && actionBtnsText[btn] != null)
                    {
                        if (btnText != null)
                        {
                            actionBtns[btn].SetActive(true);
                            actionBtnsText[btn].text = btnText;
                        }
                        else
                        {
                            actionBtns[btn].SetActive(false);
                        }
                    }
                }
                break;

            case TickerTapeEntry.TickerTapePanelType.TalkToBoardIncreaseFunds:
                for (int btn = 0; btn < actionBtns.Length; ++btn)
                {
                    string btnText = null;
                    switch (btn)
                    {
                        // Slot 0 asks for all budgets, slot 1 for the wage budget, and slot 2
                        // leads on to TalkToBoardAvailableFundsQ1. OnAccept checks for an existing
                        // request mail before sending each request.
                        case 0: btnText = ScriptLocalization.WageAndAvailableFunds; break;
                        case 1: btnText = ScriptLocalization.Wage_Budget; break;
                        case 2: btnText = ScriptLocalization.Available_Funds; break;
                        default: btnText = null; break;
                    }
                    if (actionBtns[btn] != null && actionBtnsText[btn] != null)
                    {
                        if (btnText != null)
                        {
                            actionBtns[btn].SetActive(true);
                            actionBtnsText[btn].text = btnText;
                        }
                        else
                        {
                            actionBtns[btn].SetActive(false);
                        }
                    }
                }
                break;

            case TickerTapeEntry.TickerTapePanelType.TalkToBoardAvailableFundsQ1:
                for (int btn = 0; btn < actionBtns.Length; ++btn)
                {
                    string btnText = null;
                    switch (btn)
                    {
                        // Slot 0 asks for all budgets and slot 1 for seating capacity funds, each
                        // guarded by its own existing-mail check in OnAccept.
                        case 0: btnText = ScriptLocalization.SquadDevelopment; break;
                        case 1: btnText = ScriptLocalization.IncreaseCapcity; break;
                        default: btnText = null; break;
                    }
                    if (actionBtns[btn] != null && actionBtnsText[btn] != null)
                    {
                        if (btnText != null)
                        {
                            actionBtns[btn].SetActive(true);
                            actionBtnsText[btn].text = btnText;
                        }
                        else
                        {
                            actionBtns[btn].SetActive(false);
                        }
                    }
                }
                break;

            case TickerTapeEntry.TickerTapePanelType.TalkToManagerIntro:
                bool startOfSeason;
                // startOfSeason is false from 1 June up to 15 August and true for the rest of the
                // year. For example, 10 August gives false and hides slots 2 and 3, while 20
                // August gives true and shows the performance and discipline options. The game
                // date from DateManager is used, not the device clock.
                DateTime date = DateManager.GetDate();
                if ((date.Month > 5 && date.Month < 8) ||
                    (date.Month == 8 && date.Day < 16))
                {
                    startOfSeason = false;
                }
                else
                {
                    startOfSeason = true;
                }
                for (int btn = 0; btn < actionBtns.Length; ++btn)
                {
                    string btnText = null;
                    switch (btn)
                    {
                        // In OnAccept, slot 0 opens the force tactics popup, slot 1 raises the
                        // play style question, and slots 2 and 3 lead on to the performance and
                        // discipline talks.
                        case 0: btnText = ScriptLocalization.Suggest_Tactics; break;
                        case 1: btnText = ScriptLocalization.TM_ForcePlaystyle; break;
                        case 2:
                            if (startOfSeason)
                            {
                                btnText = ScriptLocalization.TM_Performance;
                            }
                            else
                            {
                                btnText = null;
                            }
                            break;
                        case 3:
                            if (startOfSeason)
                            {
                                btnText = ScriptLocalization.TM_PoorDiscipline;
                            }
                            else
                            {
                                btnText = null;
                            }
                            break;
                        default: btnText = null; break;
                    }
                    if (actionBtns[btn] != null && actionBtnsText[btn] != null)
                    {
                        if (btnText != null)
                        {
                            actionBtns[btn].SetActive(true);
                            actionBtnsText[btn].text = btnText;
                        }
                        else
                        {
                            actionBtns[btn].SetActive(false);
                        }
                    }
                }
                break;

            case TickerTapeEntry.TickerTapePanelType.TalkToManagerPerformance:
                for (int btn = 0; btn < actionBtns.Length; ++btn)
                {
                    string btnText = null;
                    switch (btn)
                    {
                        // Slot 0 praises and slot 1 demands improvements. OnAccept picks the reply
                        // by comparing the club's current rank with its expected finish.
                        case 0: btnText = ScriptLocalization.TM_PraisePerformance; break;
                        case 1: btnText = ScriptLocalization.TM_DemandImprovements; break;
                        default: btnText = null; break;
                    }
                    if (actionBtns[btn] != null && actionBtnsText[btn] != null)
                    {
                        if (btnText != null)
                        {
                            actionBtns[btn].SetActive(true);
                            actionBtnsText[btn].text = btnText;
                        }
                        else
                        {
                            actionBtns[btn].SetActive(false);
                        }
                    }
                }
                break;

            case TickerTapeEntry.TickerTapePanelType.StaffTrainingComplete:
                for (int btn = 0; btn < actionBtns.Length; ++btn)
                {
                    string btnText = null;
                    switch (btn)
                    {
                        // Slot 0 renews nothing, slot 1 renews for one year at the current wage
                        // and slot 2 for two years at a 20 percent raise. Whichever slot is
                        // chosen, OnAccept raises the staff rating.
                        case 0: btnText = ScriptLocalization.NotNow; break;
                        case 1: btnText = ScriptLocalization._1Year; break;
                        case 2: btnText = ScriptLocalization._2Year; break;
                        default: btnText = null; break;
                    }
                    if (actionBtns[btn] != null && actionBtnsText[btn] != null)
                    {
                        if (btnText != null)
                        {
                            actionBtns[btn].SetActive(true);
                            actionBtnsText[btn].text = btnText;
                        }
                        else
                        {
                            actionBtns[btn].SetActive(false);
                        }
                    }
                }
                break;

            default:
                // Any other panel type shows only slot 0, labelled with advanceBtnText, and hides
                // the rest. Unlike the cases above, no slot is checked for an unassigned button or
                // text here, so every slot in both arrays must be set.
                for (int btn = 0; btn < actionBtns.Length; ++btn)
                {
                    if (btn == 0)
                    {
                        actionBtns[btn].SetActive(true);
                        actionBtnsText[btn].text = entry.advanceBtnText;
                    }
                    else
                    {
                        actionBtns[btn].SetActive(false);
                    }
                }
                break;
        }
    }

    //****************************************
    //START TICKER TAPE
    //****************************************
    private void StartTickerTape()
    {
        // Resetting the clock and redrawing at once starts the message with every letter
        // transparent. The text box therefore has its full-size layout before any letter appears.
        timeOnScreen = 0.0f;
        UpdateDisplayedText();

        // The avatar speaks while letters are appearing. UpdateDisplayedText turns this off when
        // the last letter is reached.
        avatar.Speak(true);
    }

    //****************************************
    //UPDATE
    //****************************************
    public override void Update ()
    {
        // base.Update only runs while the dismiss button is active. Whatever per-frame handling
        // the base panel does is skipped for messages without a back button.
        if (button1.activeSelf)
        {
            base.Update();
        }

        // The tape advances every frame, even after the text is complete. Later calls just redraw
        // the same full string.
        timeOnScreen += Time.deltaTime;
        UpdateDisplayedText();
	}

    //****************************************
    //UPDATE DISPLAYED TEXT
    //****************************************
    private void UpdateDisplayedText()
    {
        // letterPosition is the number of letters shown so far as a fraction; the int casts below
        // floor it. After 0.1 seconds it is about 6.67, so 6 letters show.
        float letterPosition = timeOnScreen / timeToNextLetter;

        if (displayText != null)
        {
            int numOfLetters = displayText.Length;
            // Once the clock passes the last letter, the position is clamped to the length, which
            // keeps both Substring calls in range, and the avatar stops speaking. This clamp and
            // stop repeat on every later frame.
            if (letterPosition > numOfLetters)
            {
                letterPosition = numOfLetters;
                avatar.Speak(false);
            }
            // Letters not yet shown stay in the string but are coloured fully transparent, so the
            // rich text is laid out at its final size from the first frame and lines do not rewrap
            // as letters appear. With a 40-letter message at letterPosition 10, 10 letters use the
            // text colour and the other 30 are invisible.
            int transparentPos = numOfLetters - (int)letterPosition;

            messageText.text = "<color=#" + Utils.ColorToHex(messageText.color) + ">" + displayText.Substring(0, (int)letterPosition)
                              + "</color><color=#00000000>" + displayText.Substring((int)letterPosition, transparentPos) + "</color>";
        }
    }

    //****************************************
    //ON CLICK THROUGH
    //****************************************
    public void OnClickThrough()
    {
        // Sets the clock one letter past the end, so the next UpdateDisplayedText clamps to the
        // full length and stops the avatar. For a 50-letter message this is 51 × 0.015 = 0.765
        // seconds. displayText must be non-null when this is called.
        timeOnScreen = ((displayText.Length + 1) * timeToNextLetter);
    }

    //****************************************
    //CAN SAME PANEL BE USED
    //for msgs with the same person/club, use the same panel
    //****************************************
    public bool CanSamePanelBeUsed(TickerTapeEntry nextEntry)
    {
        // A match on any one of staff ID, player ID or club ID is enough. A null entry on either
        // side means the popup cannot be reused. An entry with both staff and a club matches a
        // queued entry that shares only the club.
        if (nextEntry != null && thisEntry != null)
        {
            if ((nextEntry.staff != null && thisEntry.staff != null && nextEntry.staff.StaffID == thisEntry.staff.StaffID) ||
                (nextEntry.player != null && thisEntry.player != null && nextEntry.player.PlayerID == thisEntry.player.PlayerID) ||
                (nextEntry.club != null && thisEntry.club != null && nextEntry.club.ClubID == thisEntry.club.ClubID))
            {
                return true;
            }
        }

        return false;
    }

    //****************************************
    //ON DECLINE
    //****************************************
    public void OnDecline()
    {
        BasePanel newPanel = null;
        // Each case applies the consequence of saying no to thisEntry. Types not listed need no
        // action and go straight to the queue handling below.
        switch (thisEntry.panelType)
        {
            //NO THANKS
            case TickerTapeEntry.TickerTapePanelType.ManagerStaffNotWanted:
            case TickerTapeEntry.TickerTapePanelType.ManagerStaffNotWanted2:
                // Declining a request to let staff go queues a termination-rejected reply from
                // that staff member with an OK button.
                PanelManager.Instance.ShowTickerTapeMessage(thisEntry.staff, TickerTapeEntry.TickerTapePanelType.ManagerStaffTerminationRejected, null, ScriptLocalization.ButtonOkay);
                break;
            case TickerTapeEntry.TickerTapePanelType.ScoutSearchTooBusy:
                // For this entry type, param1 holds the playing position of the scout search, so
                // declining cancels that search. Accepting it instead pays to speed the search up.
                TransferMarket.CancelScoutSearch((PlayingPosition)thisEntry.param1);
                break;
            case TickerTapeEntry.TickerTapePanelType.ManagerAdoptPlaystyle:
                // A staff ID of -1 is skipped, so no reply is queued for a manager slot with that
                // ID.
                if (thisEntry.staff != null && thisEntry.staff.StaffID != -1)
                {
                    PanelManager.Instance.ShowTickerTapeMessage(thisEntry.staff, TickerTapeEntry.TickerTapePanelType.ManagerAdoptPlaystyleNo, null, ScriptLocalization.ButtonOkay);
                }
                break;
            case TickerTapeEntry.TickerTapePanelType.CoachAdoptPlaystyle:
                PanelManager.Instance.ShowTickerTapeMessage(thisEntry.staff, TickerTapeEntry.TickerTapePanelType.CoachAdoptPlaystyleNo, null, ScriptLocalization.ButtonOkay);
                break;

            case TickerTapeEntry.TickerTapePanelType.EndSeasonExpireNewDeal2Year:
                // Declining either end-of-season offer leaves the club through LeaveClub, which
                // clears your club in GameManager.
                LeaveClub();
                break;

            case TickerTapeEntry.TickerTapePanelType.EndSeasonExpireNewDeal1Year:
                LeaveClub();
                break;

            case TickerTapeEntry.TickerTapePanelType.PlayerUnhappy:
                // Declining an unhappy player's request lowers that player's morale by 10.
                // Accepting transfer lists the player instead.
                MoraleManager.AdjustPlayersMorale(thisEntry.player, -10.0f);
                break;

            //STAFF BEHAVIOUR
            case TickerTapeEntry.TickerTapePanelType.PlayerBehaviour2:
            case TickerTapeEntry.TickerTapePanelType.PlayerBehaviour3:
            case TickerTapeEntry.TickerTapePanelType.PlayerBehaviour6:
            case TickerTapeEntry.TickerTapePanelType.PlayerBehaviour1:
            case TickerTapeEntry.TickerTapePanelType.PlayerBehaviour4:
            case TickerTapeEntry.TickerTapePanelType.PlayerBehaviour5:
                // For these behaviour types, param1 is looked up as a player and param2 is passed
                // to the morale rule. If no player is found, nothing happens.
                Player playerFine = TickerTapeEntry.GetPlayer(thisEntry.param1);
                if (playerFine != null)
                {
                    MoraleManager.OnRejectPlayerFine(playerFine, thisEntry.param2);
                }
                break;

            case TickerTapeEntry.TickerTapePanelType.ManagerWantsImprovedDeal:
                if (thisEntry.staff != null && thisEntry.staff.GetClub() != null)
                {
                    // Random.Range with integers excludes the upper bound, so r runs from 0 to 99
                    // and r < 50 covers half the outcomes. In that half the staff member is fired,
                    // board and fan confidence each drop by 40 percent and a resignation headline
                    // is queued. Otherwise the staff member stays, with morale down by 50.
                    int r = UnityEngine.Random.Range(0, 100);
                    if (r < 50)
                    {
                        thisEntry.staff.GetClub()._staffController.Fire(thisEntry.staff, false, false, false);
                        MoraleManager.AdjustBoardConfidenceInYouByPercentage(-40.0f);
                        MoraleManager.AdjustFansConfidenceInYouByPercentage(-40.0f);
                        Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.ManagerResigns, thisEntry.staff.StaffID);
                    }
                    else
                    {
                        MoraleManager.AdjustSTaffMorale(thisEntry.staff, -50.0f);
                    }
                }
                break;
        }

        //actions to occur after onclick
        if (newPanel != null)
        {
            DismissThisPanel();
            newPanel.BringIn();
        }
        else
        {
            //see if a dialog is waiting
            bool useSamePanel = false;
            // The next queued entry decides how the panel goes away. A different speaker dismisses
            // it and asks the list for the next message; the same speaker keeps the panel and
            // swaps in the new text.
            TickerTapeEntry nextEntry = TickerTapeList.GetNextEntry();
            if (CanSamePanelBeUsed(nextEntry) == true)
            {
                useSamePanel = true;
            }

            if (useSamePanel == false)
            {
                DismissThisPanel();
                TickerTapeList.ShowNextMessage();
            }
            else if (useSamePanel == true)
            {
                // If the same-speaker entry has no text, it is removed so it cannot block the
                // queue, and the panel closes as it would for a different speaker.
                if (ShowMessageFromSameAvatar(nextEntry) == false)
                {
                    TickerTapeList.RemoveEntry(nextEntry);
                    DismissThisPanel();
                    TickerTapeList.ShowNextMessage();
                }
            }
        }

    }

    /// <summary>
    /// Within this class every dismissal goes through here, so showingMsg stays in step with the
    /// panel.
    /// </summary>
    public void DismissThisPanel()
    {
        Dismiss();
        showingMsg = false;
    }

    public override void DismissCompleteEvent()
    {
        // Navigation buttons come back here, matching their disabling in a manager-driven BringIn.
        PanelManager.Instance.EnableNavButtons(true);

        base.DismissCompleteEvent();
    }

    //****************************************
    //ON ACCEPT
    //pass in btn number of action clicked
    //if using paid features, new purchases should be added to end of list so as to
    //not make old messages invalid.
    //****************************************
    public void OnAccept(int acceptBtnNumber)
    {
        //want to go somewhere to view things?
        BasePanel newPanel = null;
        // Each case applies the effect of the chosen button for thisEntry and may set newPanel to
        // a panel to open instead of moving to the next message. acceptBtnNumber is the slot set
        // up in SetUpActionBtns and only matters for types that offer several choices. Types not
        // listed do nothing and fall through to the queue handling at the end.
        switch (thisEntry.panelType)
        {
            case TickerTapeEntry.TickerTapePanelType.ManagersSquadReport:
                newPanel = PanelManager.Instance.GetPanelByName("Manager Recommendations");
                break;

            case TickerTapeEntry.TickerTapePanelType.ScoutRequestInfo:
                newPanel = PanelManager.Instance.GetPanelByName("Transfers Player Search");
                break;

            case TickerTapeEntry.TickerTapePanelType.ManagerMoraleLow:
                // Paid options call PurchaseProduct first. When it fails, the coins panel is
                // chosen so currency can be bought, and no effect is applied.
                if (PurchaseProduct(StoreManager.PurchaseID.ManagerAwayTrip))
                {
                    Club myClub = GameManager.Instance.GetMyClub();
                    if (myClub != null)
                    {
                        // The manager is looked up from your club rather than taken from the
                        // entry. A missing club or manager skips the reply but keeps the purchase.
                        Staff manager = myClub.GetStaffMember(StaffType.Manager);
                        if (manager != null)
                        {
                            PanelManager.Instance.ShowTickerTapeMessage(manager, TickerTapeEntry.TickerTapePanelType.ManagerAwayTrip, null, ScriptLocalization.ButtonOkay, 2);
                        }
                    }
                }
                else
                {
                    newPanel = PanelManager.Instance.GetPurchaseCoinsPanel();
                }
                break;

            //STAFF
            case TickerTapeEntry.TickerTapePanelType.ManagerStaffNotWanted:
            case TickerTapeEntry.TickerTapePanelType.ManagerStaffNotWanted2:
                // Here param1 is read as a staff ID. That staff member is fired, and applicants
                // for the same position are set up in the staff market.
                Staff fireStaff = TickerTapeEntry.GetStaff(thisEntry.param1);
                if (fireStaff != null && fireStaff.GetClub() != null)
                {
                    fireStaff.GetClub()._staffController.Fire(fireStaff, true, false, false);
                    StaffTransferMarket.SetUpStaffApplicants(fireStaff.Position);
                }
                break;

            case TickerTapeEntry.TickerTapePanelType.BoardSetPhilosophy:
                // Slot n stands for playing style n + 1, matching the labels from
                // GetPlayingStyleString(btn + 1). Choosing a style also clears both force-to-match
                // flags, so an earlier yes to ManagerAdoptPlaystyle or CoachAdoptPlaystyle no
                // longer applies.
                acceptBtnNumber += 1;
                DataManager.Instance.CurrentUser.PreferredPlaystyle = (byte)acceptBtnNumber;
                DataManager.Instance.CurrentUser.ForceManagerToMatchYourPlayStyle = 0;
                DataManager.Instance.CurrentUser.ForceCoachToMatchYourPlayStyle = 0;

                Club boardClub = GameManager.Instance.GetMyClub();
                // A custom club takes the chosen style and gets no board reply. Other clubs keep
                // their own style, and the board answers with response 1 when it matches the
                // choice and response 2 when it differs; both replies offer a club overview
                // button.
                if (boardClub.IsCustomClub())
                {
                    boardClub.PlayingStyle = (byte)acceptBtnNumber;
                }
                else
                {
                    if (acceptBtnNumber == boardClub.PlayingStyle)
                    {
                        PanelManager.Instance.ShowTickerTapeMessage(boardClub, TickerTapeEntry.TickerTapePanelType.BoardPhilosopyResponse1, ScriptLocalization.ButtonOkay, ScriptLocalization.Club_Overview);
                    }
                    else
                    {
                        PanelManager.Instance.ShowTickerTapeMessage(boardClub, TickerTapeEntry.TickerTapePanelType.BoardPhilosopyResponse2, ScriptLocalization.ButtonOkay, ScriptLocalization.Club_Overview);
                    }
                }

                //also show message at club
                Staff boardManager = boardClub.GetStaffMember(StaffType.Manager);
                // The manager is only asked when your new style differs from theirs and their ID
                // is not -1. A manager with Personality 5 refuses outright; any other gets a yes
                // or no question, answered in the ManagerAdoptPlaystyle cases of OnAccept and
                // OnDecline.
                if (boardManager != null && boardManager.StaffID != -1)
                {
                    if (DataManager.Instance.CurrentUser.PreferredPlaystyle != boardManager.PreferredPlaystyle)
                    {
                        if (boardManager.Personality != 5)
                        {
                            PanelManager.Instance.ShowTickerTapeMessage(boardManager, TickerTapeEntry.TickerTapePanelType.ManagerAdoptPlaystyle, ScriptLocalization.BtnNo, ScriptLocalization.BtnYes, 3);
                        }
                        else
                        {
                            PanelManager.Instance.ShowTickerTapeMessage(boardManager, TickerTapeEntry.TickerTapePanelType.ManagerWontAdoptPlaystyle, null, ScriptLocalization.ButtonOkay, 3);
                        }
                    }
                }
                break;

            //FITNESS CAMP
            case TickerTapeEntry.TickerTapePanelType.ManagerRequestFitnessCamp:
                if (PurchaseProduct(StoreManager.PurchaseID.FitnessCamp))
                {
                    Club myClub = GameManager.Instance.GetMyClub();
                    if (myClub != null)
                    {
                        Staff manager = myClub.GetStaffMember(StaffType.Manager);
                        if (manager != null)
                        {
                            PanelManager.Instance.ShowTickerTapeMessage(manager, TickerTapeEntry.TickerTapePanelType.ManagerThanksSupport, null, ScriptLocalization.ButtonOkay);
                        }

                        Staff coach = myClub.GetStaffMember(StaffType.Coach);
                        if (coach != null)
                        {
                            PanelManager.Instance.ShowTickerTapeMessage(coach, TickerTapeEntry.TickerTapePanelType.SquadRecovery, null, ScriptLocalization.ButtonOkay, 2);
                        }
                    }
                }
                else
                {
                    newPanel = PanelManager.Instance.GetPurchaseCoinsPanel();
                }

                break;

            //PLAYER REHABBER
            case TickerTapeEntry.TickerTapePanelType.ManagerRequestPlayerRehab:
                // param1 holds the injured player's ID. A missing player ends the case with no
                // purchase and no coins panel.
                Player rehabPlayer = TickerTapeEntry.GetPlayer(thisEntry.param1);
                if (rehabPlayer != null)
                {
                    if (StoreManager.PurchasePlayerRehab(rehabPlayer))
                    {
                        // After a successful rehab purchase, the manager thanks you and the physio
                        // may follow up about the player's return.
                        Staff manager = GameManager.Instance.GetMyClub().GetStaffMember(StaffType.Manager);
                        if (manager != null)
                        {
                            PanelManager.Instance.ShowTickerTapeMessage(manager, TickerTapeEntry.TickerTapePanelType.ManagerThanksSupport, null, ScriptLocalization.ButtonOkay);
                        }

                        Staff physio = GameManager.Instance.GetMyClub().GetStaffMember(StaffType.Physiotherapist);
                        if (physio != null)
                        {
                            if (rehabPlayer.GetEstimatedDaysLeftUntilRecovery() > 2) //don't congratulate for just 2 days missing
                            {
                                PanelManager.Instance.ShowTickerTapeMessage(physio, TickerTapeEntry.TickerTapePanelType.PlayerReturnsRehab, null, ScriptLocalization.ButtonOkay, 2, thisEntry.param1);
                            }
                        }
                    }
                    else
                    {
                        newPanel = PanelManager.Instance.GetPurchaseCoinsPanel();
                    }
                }
                break;

            //COACH
            case TickerTapeEntry.TickerTapePanelType.ManagerRequestSpecialistTraining:
                // Accepting this type has no effect beyond moving on to the next message.
                break;

            //MANAGER
            case TickerTapeEntry.TickerTapePanelType.ManagerPlayerTerminateRequest:
                Club myClubRelease = GameManager.Instance.GetMyClub();
                Player playerDelRelease = TickerTapeEntry.GetPlayer(thisEntry.param1);
                if (myClubRelease != null && playerDelRelease != null )
                {
                    // The release only goes ahead if the remaining transfer budget covers a
                    // positive severance. With a severance of 200000 and 150000 left, the board
                    // refuses by mail and the player stays. With zero severance or enough budget,
                    // the player is released at once and an agreement mail follows.
                    if (myClubRelease._squadController.GetDefaultSeverence(playerDelRelease) > 0 && myClubRelease._financeController.GetRemainingTransferBudget(true) < myClubRelease._squadController.GetDefaultSeverence(playerDelRelease))
                    {        
                        string boardNameTerminateLater = ScriptLocalization.The_Board;
                        MailManager.AddMail(Mail.MailType.TerminateContractBoardRefusal3, boardNameTerminateLater, 3, 0, -1, playerDelRelease);
                    }
                    else
                    {                       
                        myClubRelease._squadController.ReleasePlayer(playerDelRelease, true);
                        string boardNameTerminateNow = ScriptLocalization.The_Board;
                        MailManager.AddMail(Mail.MailType.TerminateContractAgreed, boardNameTerminateNow, 2, 0, -2, playerDelRelease);
                    }
                }
                break;

            case TickerTapeEntry.TickerTapePanelType.ManagerDontSellPlayer:
            case TickerTapeEntry.TickerTapePanelType.ManagerDontSellPlayerRes:
            case TickerTapeEntry.TickerTapePanelType.ManagerPlayerNotInPlans:
                // param1 names the player. OnSelectPlayerCard picks the youth, own-club or
                // other-club card, or returns null when none applies, in which case the queue
                // handling runs instead.
                Player sellPlayer = TickerTapeEntry.GetPlayer(thisEntry.param1);
                newPanel = OnSelectPlayerCard(sellPlayer);
                break;

            //MORALE CAMP
            case TickerTapeEntry.TickerTapePanelType.ManagerRequestMoraleCamp:
                if (PurchaseProduct(StoreManager.PurchaseID.MoraleCamp))
                {
                    // Both replies come from the staff member on the entry itself rather than one
                    // looked up at your club.
                    PanelManager.Instance.ShowTickerTapeMessage(thisEntry.staff, TickerTapeEntry.TickerTapePanelType.ManagerThanksSupport, null, ScriptLocalization.ButtonOkay);
                    PanelManager.Instance.ShowTickerTapeMessage(thisEntry.staff, TickerTapeEntry.TickerTapePanelType.SquadMoraleCamp, null, ScriptLocalization.ButtonOkay, 2);
                }
                else
                {
                    newPanel = PanelManager.Instance.GetPurchaseCoinsPanel();
                }

                break;

            //WAGE BONUS
            case TickerTapeEntry.TickerTapePanelType.ManagerRequestsBonus:
                // The bonus rate and the morale change go together: no bonus costs 0.15 of morale,
                // 5 percent gains 0.02 and 10 percent gains 0.06. A button number outside 0 to 2
                // leaves the bonus unchanged and still passes a change of 0 to the morale update.
                float moraleChange = 0.0f;

                Staff managerAcceptBonus = GameManager.Instance.GetMyClub().GetStaffMember(StaffType.Manager);

                switch (acceptBtnNumber)
                {
                    case 0:
                        DataManager.Instance.CurrentUser.hittingTargetBonus = 0.0f;
                        moraleChange = -0.15f;
                        PanelManager.Instance.ShowTickerTapeMessage(managerAcceptBonus, TickerTapeEntry.TickerTapePanelType.ManagerNotHappyNoBonus, null, ScriptLocalization.ButtonOkay, 0);
                        break;

                    case 1:
                        DataManager.Instance.CurrentUser.hittingTargetBonus = 0.05f;
                        moraleChange = 0.02f;
                        PanelManager.Instance.ShowTickerTapeMessage(managerAcceptBonus, TickerTapeEntry.TickerTapePanelType.ManagerThanksSupport, null, ScriptLocalization.ButtonOkay);
                        break;

                    case 2:
                        DataManager.Instance.CurrentUser.hittingTargetBonus = 0.10f;
                        moraleChange = 0.06f;
                        PanelManager.Instance.ShowTickerTapeMessage(managerAcceptBonus, TickerTapeEntry.TickerTapePanelType.ManagerThanksSupport, null, ScriptLocalization.ButtonOkay);
                        break;
                }

                MoraleManager.UpdateMoraleAfterBonusRequest(moraleChange);

                break;

            //INCREASE WAGE BUDGET
            case TickerTapeEntry.TickerTapePanelType.BoardWageIncreaseOffer:
                string boardName = string.Format(ScriptLocalization.The_Board);

                int increasedWageBudget;
                int increasedTransferBudget;
                // Both new budgets come back through out parameters. The wage figure is then
                // divided by 52 with integer division, so 520000 gives 10000, and 520051 still
                // gives 10000.
                GameManager.Instance.GetMyClub()._financeController.GetNewBudgetsIfWageIncreaseRequestAccepted(out increasedWageBudget, out increasedTransferBudget);

                //this weeks wage = new * 1/52
                int requestedWage = increasedWageBudget / 52;

                // With a current transfer budget of 3000000 and a new one of 2500000, amount is
                // 500000. The change is sent as a mail from the board rather than applied here.
                int amount = GameManager.Instance.GetMyClub()._financeController.TransferBudget - increasedTransferBudget;    //money boards wants transferred to wage budget
                MailManager.AddMail(Mail.MailType.WageBudgetIncreaseRequest, boardName, 7, 0, 0, null, null, GameManager.Instance.GetMyClub(), requestedWage, null, amount);
                break;

            //TRANSFER LIST PLAYER
            case TickerTapeEntry.TickerTapePanelType.PlayerTransferRequest:
                // A player who is already listed is left as they are, so accepting does not list
                // them a second time.
                if (!thisEntry.player.IsTransferListed())
                {
                    thisEntry.player.TransferListPlayer(thisEntry.player.GetGenericPlayerValuation());
                }
                break;

            //COACH TRAINING
            case TickerTapeEntry.TickerTapePanelType.StaffWantsTraining:
                // A successful purchase confirms the training, raises the staff member's morale by
                // 25 capped at 100, and queues the StaffTrainingComplete message, whose buttons
                // are handled further down.
                if (StoreManager.PurchaseStaffTraining(thisEntry.staff))
                {
                    PanelManager.Instance.ShowTickerTapeMessage(thisEntry.staff, TickerTapeEntry.TickerTapePanelType.StaffTrainingConfirm, null, ScriptLocalization.ButtonOkay);
                    thisEntry.staff.Morale = Mathf.Min(100.0f, thisEntry.staff.Morale + 25.0f);

                    //come back in 60 days with upgrade
                    PanelManager.Instance.ShowTickerTapeMessage(thisEntry.staff, TickerTapeEntry.TickerTapePanelType.StaffTrainingComplete, null, ScriptLocalization.ButtonOkay, 60);
                }
                else
                {
                    newPanel = PanelManager.Instance.GetPurchaseCoinsPanel();
                }
                break;

            //SEND TO BOARD
            case TickerTapeEntry.TickerTapePanelType.ManagerTargetsToHard:
            case TickerTapeEntry.TickerTapePanelType.BoardBudgetsSet:
                newPanel = PanelManager.Instance.GetPanelByName("The Board - Main");
                break;

            //STAFF CARD
            case TickerTapeEntry.TickerTapePanelType.ManagersMoodNotHelping:
            case TickerTapeEntry.TickerTapePanelType.PlayerDislikesManager:
            case TickerTapeEntry.TickerTapePanelType.ManagerIntroduction:
                Staff managerCard = GameManager.Instance.GetMyClub().GetStaffMember(StaffType.Manager);
                // For your own staff, OnSelectStaffCard returns the trimmed own-club card. These
                // cases open the card for the role the entry type refers to, or nothing when that
                // role is empty.
                newPanel = OnSelectStaffCard(managerCard);
                break;
            case TickerTapeEntry.TickerTapePanelType.ComManagerIntroduction:
                Staff comCard = GameManager.Instance.GetMyClub().GetStaffMember(StaffType.CommercialManager);
                newPanel = OnSelectStaffCard(comCard);
                break;
            case TickerTapeEntry.TickerTapePanelType.ScoutIntroduction:
                Staff ScoutCard = GameManager.Instance.GetMyClub().GetStaffMember(StaffType.Scout);
                newPanel = OnSelectStaffCard(ScoutCard);
                break;
            case TickerTapeEntry.TickerTapePanelType.PlayerDislikesCoach:
                Staff coachCard = GameManager.Instance.GetMyClub().GetStaffMember(StaffType.Coach);
                newPanel = OnSelectStaffCard(coachCard);
                break;
            case TickerTapeEntry.TickerTapePanelType.ManagerMoanInjuries:
                Staff physioCard = GameManager.Instance.GetMyClub().GetStaffMember(StaffType.Physiotherapist);
                newPanel = OnSelectStaffCard(physioCard);
                break;

            //SQUAD PART OF HOME SCREEN
            case TickerTapeEntry.TickerTapePanelType.SquadMoraleHigh:
            case TickerTapeEntry.TickerTapePanelType.SquadMoraleLow:
                // Types that only point somewhere open a named panel from PanelManager. The
                // handling at the end dismisses this popup before bringing that panel in.
                newPanel = PanelManager.Instance.GetPanelByName("Team Main");
                break;

            //OVERBUDGET
            case TickerTapeEntry.TickerTapePanelType.OverBudget1:
                newPanel = PanelManager.Instance.GetPanelByName("Finances");
                break;

            //YOUTH FANS
            case TickerTapeEntry.TickerTapePanelType.ManagerYouthFacToPoor:
            case TickerTapeEntry.TickerTapePanelType.AcademyFacilitiesPoor:
                newPanel = PanelManager.Instance.GetPanelByName("ConstructionPanel");
                break;

            //TRAINING NOT GOOD ENOUGH
            case TickerTapeEntry.TickerTapePanelType.ManagerTrainingGroundPoor:
            case TickerTapeEntry.TickerTapePanelType.PlayerDoesntLikeTrainingGround:
                newPanel = PanelManager.Instance.GetPanelByName("ConstructionPanel");
                break;

            //MANAGEMENT CHANGE AMENDS
            case TickerTapeEntry.TickerTapePanelType.ManagementChangesNeeded:
                newPanel = PanelManager.Instance.GetPanelByName("Staff Main");
                break;

            //SQUAD QUALITY SHOWS
            case TickerTapeEntry.TickerTapePanelType.ManagerSquadBelow:
            case TickerTapeEntry.TickerTapePanelType.PlayerSquadNotStrongEnough:
                newPanel = PanelManager.Instance.GetPanelByName("Team Main");
                break;

            case TickerTapeEntry.TickerTapePanelType.BoardPhilosopyResponse1:
            case TickerTapeEntry.TickerTapePanelType.BoardPhilosopyResponse2:
                newPanel = PanelManager.Instance.GetPanelByName("Board - Club Overview");
                break;

            case TickerTapeEntry.TickerTapePanelType.Setticketpriceing:
                newPanel = PanelManager.Instance.GetPanelByName("Commercial Overview");
                break;

            case TickerTapeEntry.TickerTapePanelType.BoardUpgradeAdvice:
                newPanel = PanelManager.Instance.GetPanelByName("ConstructionPanel");
                break;

            //BOARD UPGRADE REQ
            case TickerTapeEntry.TickerTapePanelType.ManagerUpgradeRequest:
                newPanel = PanelManager.Instance.GetPanelByName("ConstructionPanel");
                break;

            //PLAYER REPORT ARRIVED
            case TickerTapeEntry.TickerTapePanelType.ScoutPotentialReport:
                newPanel = PanelManager.Instance.GetPanelByName("Team Main");
                break;

            //PLAYER FEUD
            case TickerTapeEntry.TickerTapePanelType.PlayerMoansAboutPlayer:
                newPanel = PanelManager.Instance.GetPanelByName("Team Main");
                break;

            //BOARD UPGRADE REQS
            case TickerTapeEntry.TickerTapePanelType.Boardurgesimprovements:
                newPanel = PanelManager.Instance.GetPanelByName("ConstructionPanel");
                break;

            //MANAGER CONTRACT RUNNING OUT
            case TickerTapeEntry.TickerTapePanelType.ManagerContractUp:
                Staff mCard = GameManager.Instance.GetMyClub().GetStaffMember(StaffType.Manager);
                newPanel = OnSelectStaffCard(mCard);
                break;

            //TRANSFER TARGET REPORT
            case TickerTapeEntry.TickerTapePanelType.ScoutSearchResults:
                newPanel = PanelManager.Instance.GetPanelByName("Transfers Targets");
                break;

            //SPECIAL SEARCHES
            case TickerTapeEntry.TickerTapePanelType.ScoutSearchStart:
            case TickerTapeEntry.TickerTapePanelType.ScoutSearchTooBusy:
                // param1 is the playing position of the search. Paying speeds up that search and
                // the scout confirms with ScoutSearchExternal. Declining ScoutSearchTooBusy
                // cancels the search in OnDecline instead.
                if (StoreManager.PurchaseExpeditedScoutSearch((PlayingPosition)thisEntry.param1))
                {
                    TransferMarket.OptimizeScoutSearch((PlayingPosition)thisEntry.param1);
                    PanelManager.Instance.ShowTickerTapeMessage(thisEntry.staff, TickerTapeEntry.TickerTapePanelType.ScoutSearchExternal, null, ScriptLocalization.ButtonOkay);
                }
                else
                {
                    newPanel = PanelManager.Instance.GetPurchaseCoinsPanel();
                }
                break;

            case TickerTapeEntry.TickerTapePanelType.ManagerAdoptPlaystyle:
                // Setting this flag to 1 lasts until a new board philosophy is chosen, which
                // resets both flags to 0.
                DataManager.Instance.CurrentUser.ForceManagerToMatchYourPlayStyle = 1;
                PanelManager.Instance.ShowTickerTapeMessage(thisEntry.staff, TickerTapeEntry.TickerTapePanelType.ManagerAdoptPlaystyleYes, null, ScriptLocalization.ButtonOkay);
                break;
            case TickerTapeEntry.TickerTapePanelType.CoachAdoptPlaystyle:
                DataManager.Instance.CurrentUser.ForceCoachToMatchYourPlayStyle = 1;
                // Only the coach path adjusts morale for being forced into your style.
                MoraleManager.AdjustMoraleAfterForcingPlayStyle(thisEntry.staff);
                PanelManager.Instance.ShowTickerTapeMessage(thisEntry.staff, TickerTapeEntry.TickerTapePanelType.CoachAdoptPlaystyleYes, null, ScriptLocalization.ButtonOkay);
                break;

            //END OF SEASON RENEGOTIATION
            case TickerTapeEntry.TickerTapePanelType.EndSeasonContractNewDeal:
                // The number passed to ExtendContract is the years added: 1 for the plain new
                // deal, 2 for the two-year deal.
                DataManager.Instance.CurrentUser.ExtendContract(1);
                break;
            case TickerTapeEntry.TickerTapePanelType.EndSeasonContractNewDeal2Year:
                DataManager.Instance.CurrentUser.ExtendContract(2);
                break;
            case TickerTapeEntry.TickerTapePanelType.EndSeasonContractNoDeal:
                // Only a param1 of 1 gets a final-year newspaper headline; other values add
                // nothing.
                if (thisEntry.param1 == 1)
                {
                    Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.ContractNoDealFinalYear);
                }
                break;
            case TickerTapeEntry.TickerTapePanelType.EndSeasonContractDismiss:
                Club endOfSeasonteam = GameManager.Instance.GetMyClub();
                if (endOfSeasonteam != null)
                {
                    // The headline is queued before LeaveClub, while GetMyClub still returns the
                    // club and its ID can be read. The same order is used for the expired contract
                    // below.
                    Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.ContactDismissed, endOfSeasonteam.ClubID);
                }
                LeaveClub();
                break;

            case TickerTapeEntry.TickerTapePanelType.EndSeasonExpireNewDeal2Year:
                DataManager.Instance.CurrentUser.ExtendContract(2);
                Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.ContractTwoYearDeal);
                break;

            case TickerTapeEntry.TickerTapePanelType.EndSeasonExpireNewDeal1Year:
                DataManager.Instance.CurrentUser.ExtendContract(1);
                break;

            case TickerTapeEntry.TickerTapePanelType.EndSeasonExpireDismiss:
                Club lastTeam = GameManager.Instance.GetMyClub();
                if (lastTeam != null)
                {
                    Newspaper.SetPendingNewspaper(Newspaper.NewsPaperHeadline.ContractExpired, lastTeam.ClubID);
                }
                LeaveClub();
                break;

            case TickerTapeEntry.TickerTapePanelType.UpgradeCoachingBadge:
                newPanel = PanelManager.Instance.GetPanelByName("You IAP Pop Up - Upgrade Badge");
                break;

            case TickerTapeEntry.TickerTapePanelType.SquadRehab:
                Staff rehabPhysioCard = GameManager.Instance.GetMyClub().GetStaffMember(StaffType.Physiotherapist);
                newPanel = OnSelectStaffCard(rehabPhysioCard);
                break;

            case TickerTapeEntry.TickerTapePanelType.UpgradeCoachingBadge1:
                DataManager.Instance.CurrentUser.ExtendContract(1);
                break;

            //STAFF TRAINING
            case TickerTapeEntry.TickerTapePanelType.StaffTrainingComplete:
                // The rating rises whichever button is pressed, including slot 0, which renews
                // nothing.
                thisEntry.staff.IncreaseStaffRatingAfterTraining();
                switch (acceptBtnNumber)
                {
                    case 0: //no
                        break;
                    case 1: //1 year
                        int wage1Year = thisEntry.staff.Wage;
                        StaffRenewContractPopUp.AcceptContractOffer(thisEntry.staff, wage1Year, 1);
                        break;
                    case 2: //2 years
                        // Two years costs 20 percent more, rounded to the nearest 50. A wage of
                        // 1230 gives 1476, which is 29.52 fifties; that rounds to 30, giving 1500.
                        // Mathf.Round sends exact halves to the even number.
                        int wage2Year = (int)(UnityEngine.Mathf.Round(thisEntry.staff.Wage * 1.2f / 50.0f) * 50.0f);
                        StaffRenewContractPopUp.AcceptContractOffer(thisEntry.staff, wage2Year, 2);
                        break;
                }
                break;

            case TickerTapeEntry.TickerTapePanelType.AcademyManagerRecommend:
                Player academyPlayer = TickerTapeEntry.GetPlayer(thisEntry.param1);
                if (academyPlayer != null)
                {
                    newPanel = OnSelectYouthPlayerCard(academyPlayer);
                }
                break;

            case TickerTapeEntry.TickerTapePanelType.AcademyManagerRemind:
                Staff academyCard = GameManager.Instance.GetMyClub().GetStaffMember(StaffType.AcademyManager);
                newPanel = OnSelectStaffCard(academyCard);
                break;

            case TickerTapeEntry.TickerTapePanelType.BoardBuyCoins:
                newPanel = PanelManager.Instance.GetPurchaseCoinsPanel();
                break;

            case TickerTapeEntry.TickerTapePanelType.Hints:
                newPanel = PanelManager.Instance.GetHintsAndTipsPanel();
                break;

            case TickerTapeEntry.TickerTapePanelType.BoardInvestmentReq:
                newPanel = PanelManager.Instance.GetPanelByName("Board - IAP Pop Up - Raise Finance");
                break;

            case TickerTapeEntry.TickerTapePanelType.FanBoostRequest:
                if (!PurchaseProduct(StoreManager.PurchaseID.FanbaseIncrease))
                { 
                    newPanel = PanelManager.Instance.GetPurchaseCoinsPanel();
                }
                break;

            case TickerTapeEntry.TickerTapePanelType.LowerPricesRequest:
                // param1 is taken directly as the new gate price.
                DataManager.Instance.CurrentUser.GatePrice = thisEntry.param1;
                break;

            case TickerTapeEntry.TickerTapePanelType.UpgradeFacReq:
                newPanel = PanelManager.Instance.GetPanelByName("ConstructionPanel");
                break;

            case TickerTapeEntry.TickerTapePanelType.PlayerUnhappy:
                // Accepting lists the unhappy player at the generic valuation. Declining in
                // OnDecline costs 10 morale instead.
                if (!thisEntry.player.IsTransferListed())
                {
                    thisEntry.player.TransferListPlayer(thisEntry.player.GetGenericPlayerValuation());
                }
                break;

            case TickerTapeEntry.TickerTapePanelType.PhysioPlayerReturn:
                Staff playerReturnPhysioCard = GameManager.Instance.GetMyClub().GetStaffMember(StaffType.Physiotherapist);
                newPanel = OnSelectStaffCard(playerReturnPhysioCard);
                break;

            case TickerTapeEntry.TickerTapePanelType.RateApp:
                switch (acceptBtnNumber)
                {
                    case 0: OptionsPanel.RateOurApp(); break;
                    // The reminder is six months after the in-game date, with the time of day
                    // dropped. It is stored in PlayerPrefs as DateTime.ToString, whose format
                    // follows the current culture.
                    case 1: DateTime currDate = DateManager.GetDate();
                        DateTime rateAppRemindMeDate = new DateTime(currDate.Year, currDate.Month, currDate.Day);
                        rateAppRemindMeDate = rateAppRemindMeDate.AddMonths(6);
                        PlayerPrefs.SetString("RateAppReminder", rateAppRemindMeDate.ToString());
                        break;
                    // Button 2 records in PlayerPrefs that the app was rated.
                    case 2: PlayerPrefs.SetInt("RatedApp", 1); break;
                }
                break;

            case TickerTapeEntry.TickerTapePanelType.PlayerBehaviour2:
            case TickerTapeEntry.TickerTapePanelType.PlayerBehaviour3:
            case TickerTapeEntry.TickerTapePanelType.PlayerBehaviour6:
            case TickerTapeEntry.TickerTapePanelType.PlayerBehaviour1:
            case TickerTapeEntry.TickerTapePanelType.PlayerBehaviour4:
            case TickerTapeEntry.TickerTapePanelType.PlayerBehaviour5:
                // Accepting a fine applies the morale rule with param2, and the staff member on
                // the entry thanks you. The club then fines one week's wage for behaviours 1, 2
                // and 5, and twice the wage for 3, 4 and 6.
                Player playerFine = TickerTapeEntry.GetPlayer(thisEntry.param1);
                if (playerFine != null)
                {
                    MoraleManager.OnAcceptPlayerFine(playerFine, thisEntry.param2);
                    PanelManager.Instance.ShowTickerTapeMessage(thisEntry.staff, TickerTapeEntry.TickerTapePanelType.ManagerThanksSupport, null, ScriptLocalization.ButtonOkay);

                    Club finingClub = GameManager.Instance.GetMyClub();
                    if (finingClub != null)
                    {
                        if (thisEntry.panelType == TickerTapeEntry.TickerTapePanelType.PlayerBehaviour1 || thisEntry.panelType == TickerTapeEntry.TickerTapePanelType.PlayerBehaviour2 || thisEntry.panelType == TickerTapeEntry.TickerTapePanelType.PlayerBehaviour5)
                        {
                            finingClub._financeController.FinePlayer(playerFine.Wage);
                        }                       
                        else if (thisEntry.panelType == TickerTapeEntry.TickerTapePanelType.PlayerBehaviour3 || thisEntry.panelType == TickerTapeEntry.TickerTapePanelType.PlayerBehaviour4 || thisEntry.panelType == TickerTapeEntry.TickerTapePanelType.PlayerBehaviour6)
                        {
                            finingClub._financeController.FinePlayer(2 * playerFine.Wage);
                        }
                    }

                    // For behaviours 1, 3 and 5 the fined player may react. Random.Range(0, 100)
                    // returns 0 to 99, so > 50 holds for 49 of the 100 values.
                    if (thisEntry.panelType == TickerTapeEntry.TickerTapePanelType.PlayerBehaviour1 || thisEntry.panelType == TickerTapeEntry.TickerTapePanelType.PlayerBehaviour3 || thisEntry.panelType == TickerTapeEntry.TickerTapePanelType.PlayerBehaviour5)
                    {
                        if (UnityEngine.Random.Range(0, 100) > 50)
                        {
                            PanelManager.Instance.ShowTickerTapeMessage(playerFine, TickerTapeEntry.TickerTapePanelType.PlayerFineReaction, null, ScriptLocalization.ButtonOkay);
                        }
                    }
                }
                break;

            //STAFF BEHAVIOUR
            case TickerTapeEntry.TickerTapePanelType.PlayerBehaviour7:
                Player playerFight = TickerTapeEntry.GetPlayer(thisEntry.param1);
                if (playerFight != null)
                {
                    // Behaviour 7 has no fine. Accepting records a bust-up between player and
                    // manager using param2.
                    MoraleManager.OnPlayerManagerBustUp(playerFight, thisEntry.param2);
                }
                break;

            case TickerTapeEntry.TickerTapePanelType.ManagerRequestsSupport:
                // Backing the manager raises the board's confidence in the manager by 5.
                MoraleManager.UpdateBoardConfidenceInManager(5.0f);
                break;

            case TickerTapeEntry.TickerTapePanelType.TalkToBoardIntro:
                switch (acceptBtnNumber)
                {
                    case 0:
                        Club myClub1 = GameManager.Instance.GetMyClub();
                        if (myClub1 != null)
                        {
                            // Follow-up choices such as TalkToBoardIncreaseFunds are queued as new
                            // messages, and their own buttons are handled by the cases below.
                            PanelManager.Instance.ShowTickerTapeMessage(myClub1, TickerTapeEntry.TickerTapePanelType.TalkToBoardIncreaseFunds, null, ScriptLocalization.ButtonOkay, -1, -1, -1, -1, true);
                        }
                        break;
                    case 1:
                        Club myClub2 = GameManager.Instance.GetMyClub();
                        if (myClub2 != null)
                        {
                            PanelManager.Instance.ShowTickerTapeMessage(myClub2, TickerTapeEntry.TickerTapePanelType.TalkToBoardNewContract, null, ScriptLocalization.ButtonOkay);
                        }
                        break;
                }
                break;

            case TickerTapeEntry.TickerTapePanelType.TalkToBoardIncreaseFunds:
                switch (acceptBtnNumber)
                {
                    case 0:
                        Club myClub1 = GameManager.Instance.GetMyClub();
                        if (myClub1 != null)
                        {
                            // An existing request mail of the same kind means the board has
                            // already been asked. Only the already-asked reply is then shown, and
                            // no second request is made.
                            if (MailManager.DoesMailExist(Mail.MailType.AllBudgetsIncreaseRequest))
                            {
                                PanelManager.Instance.ShowTickerTapeMessage(myClub1, TickerTapeEntry.TickerTapePanelType.TalkToBoardIncreaseFundsAlreadyAsked, null, ScriptLocalization.ButtonOkay);
                            }
                            else
                            {
                                PanelManager.Instance.ShowTickerTapeMessage(myClub1, TickerTapeEntry.TickerTapePanelType.TalkToBoardIncreaseFundsReply, null, ScriptLocalization.ButtonOkay);
                                myClub1._financeController.RequestAllBudgetsIncrease();
                            }
                        }
                        break;
                    case 1:
                        Club myClub2 = GameManager.Instance.GetMyClub();
                        if (myClub2 != null)
                        {
                            if (MailManager.DoesMailExist(Mail.MailType.WageBudgetIncreaseRequest))
                            {
                                PanelManager.Instance.ShowTickerTapeMessage(myClub2, TickerTapeEntry.TickerTapePanelType.TalkToBoardIncreaseFundsAlreadyAsked, null, ScriptLocalization.ButtonOkay);
                            }
                            else
                            {
                                PanelManager.Instance.ShowTickerTapeMessage(myClub2, TickerTapeEntry.TickerTapePanelType.TalkToBoardIncreaseFundsReply, null, ScriptLocalization.ButtonOkay);
                                myClub2._financeController.RequestWageBudgetIncrease();
                            }
                        }
                        break;
                    case 2:
                        Club myClub3 = GameManager.Instance.GetMyClub();
                        if (myClub3 != null)
                        {
                            PanelManager.Instance.ShowTickerTapeMessage(myClub3, TickerTapeEntry.TickerTapePanelType.TalkToBoardAvailableFundsQ1, null, ScriptLocalization.ButtonOkay, -1, -1, -1, -1, true);
                        }
                        break;
                }
                break;

            case TickerTapeEntry.TickerTapePanelType.TalkToBoardAvailableFundsQ1:
                switch (acceptBtnNumber)
                {
                    case 0:
                        Club myClub1 = GameManager.Instance.GetMyClub();
                        if (myClub1 != null)
                        {
                            if (MailManager.DoesMailExist(Mail.MailType.AllBudgetsIncreaseRequest))
                            {
                                PanelManager.Instance.ShowTickerTapeMessage(myClub1, TickerTapeEntry.TickerTapePanelType.TalkToBoardIncreaseFundsAlreadyAsked, null, ScriptLocalization.ButtonOkay);
                            }
                            else
                            {
                                PanelManager.Instance.ShowTickerTapeMessage(myClub1, TickerTapeEntry.TickerTapePanelType.TalkToBoardIncreaseFundsReply, null, ScriptLocalization.ButtonOkay);
                                myClub1._financeController.RequestAllBudgetsIncrease();
                            }
                        }
                        break;
                    case 1:
                        Club myClub2 = GameManager.Instance.GetMyClub();
                        if (myClub2 != null)
                        {
                            if (MailManager.DoesMailExist(Mail.MailType.FundsIncreaseCapacity))
                            {
                                PanelManager.Instance.ShowTickerTapeMessage(myClub2, TickerTapeEntry.TickerTapePanelType.TalkToBoardIncreaseFundsAlreadyAsked, null, ScriptLocalization.ButtonOkay);
                            }
                            else
                            {
                                PanelManager.Instance.ShowTickerTapeMessage(myClub2, TickerTapeEntry.TickerTapePanelType.TalkToBoardIncreaseFundsReply, null, ScriptLocalization.ButtonOkay);
                                myClub2._financeController.RequestBudgetIncreaseForSeating();
                            }
                        }
                        break;
                }
                break;

            case TickerTapeEntry.TickerTapePanelType.TalkToManagerIntro:
                switch (acceptBtnNumber)
                {
                    case 0:
                        ForceTacticsPopUp forceTacticsPopUp = PanelManager.Instance.GetForceTacticsPopUp();
                        // The force tactics popup is given the staff member before it is returned
                        // as newPanel and brought in.
                        forceTacticsPopUp.SetStaff(thisEntry.staff);
                        newPanel = forceTacticsPopUp;
                        break;
                    case 1: if (thisEntry.staff != null && thisEntry.staff.StaffID != -1)
                        {
                            // A manager whose style already matches yours says so. Otherwise the
                            // same Personality 5 rule as in BoardSetPhilosophy decides between a
                            // yes or no question and a refusal.
                            if (DataManager.Instance.CurrentUser.PreferredPlaystyle != thisEntry.staff.PreferredPlaystyle)
                            {
                                if (thisEntry.staff.Personality != 5)
                                {
                                    PanelManager.Instance.ShowTickerTapeMessage(thisEntry.staff, TickerTapeEntry.TickerTapePanelType.ManagerAdoptPlaystyle, ScriptLocalization.BtnNo, ScriptLocalization.BtnYes);
                                }
                                else
                                {
                                    PanelManager.Instance.ShowTickerTapeMessage(thisEntry.staff, TickerTapeEntry.TickerTapePanelType.ManagerWontAdoptPlaystyle, null, ScriptLocalization.ButtonOkay);
                                }
                            }
                            else
                            {
                                PanelManager.Instance.ShowTickerTapeMessage(thisEntry.staff, TickerTapeEntry.TickerTapePanelType.TalkToManagerMatchPlaystyle, null, ScriptLocalization.ButtonOkay);
                            }
                        }
                        break;
                    case 2:
                        PanelManager.Instance.ShowTickerTapeMessage(thisEntry.staff, TickerTapeEntry.TickerTapePanelType.TalkToManagerPerformance, null, ScriptLocalization.ButtonOkay);
                        break;
                    case 3:
                        PanelManager.Instance.ShowTickerTapeMessage(thisEntry.staff, TickerTapeEntry.TickerTapePanelType.TalkToManagerDiscipline, null, ScriptLocalization.ButtonOkay);
                        break;
                }
                break;

            case TickerTapeEntry.TickerTapePanelType.TalkToManagerPerformance: {
                Club myClub = GameManager.Instance.GetMyClub();
                if (myClub != null)
                {
                    switch (acceptBtnNumber)
                    {
                        case 0:
                            // A rank number at or below the lower bound counts as meeting
                            // expectations. For example, rank 3 against a bound of 5 gives the
                            // Above replies.
                            if (myClub.GetCurrentRank() <= myClub.GetExpectedFinishLowerBound())
                            {
                                PanelManager.Instance.ShowTickerTapeMessage(thisEntry.staff, TickerTapeEntry.TickerTapePanelType.TalkToManagerPraisePerformanceAbove, null, ScriptLocalization.ButtonOkay);
                                // Each morale change happens only once per flag. After
                                // ManagerPerfomancePraised is set, further praise only shows the
                                // reply. Praise is worth 5 when results meet expectations and 10
                                // when they do not.
                                if (!DataManager.Instance.CurrentUser.ManagerPerfomancePraised)
                                {
                                    MoraleManager.AdjustStaffMoraleByPercentage(myClub, StaffType.Manager, 5.0f);
                                    DataManager.Instance.CurrentUser.ManagerPerfomancePraised = true;
                                }
                            }
                            else
                            {
                                PanelManager.Instance.ShowTickerTapeMessage(thisEntry.staff, TickerTapeEntry.TickerTapePanelType.TalkToManagerPraisePerformanceBelow, null, ScriptLocalization.ButtonOkay);
                                if (!DataManager.Instance.CurrentUser.ManagerPerfomancePraised)
                                {
                                    MoraleManager.AdjustStaffMoraleByPercentage(myClub, StaffType.Manager, 10.0f);
                                    DataManager.Instance.CurrentUser.ManagerPerfomancePraised = true;
                                }
                            }
                            break;

                        case 1:
                            if (myClub.GetCurrentRank() <= myClub.GetExpectedFinishLowerBound())
                            {
                                PanelManager.Instance.ShowTickerTapeMessage(thisEntry.staff, TickerTapeEntry.TickerTapePanelType.TalkToManagerPraiseDemandImprovementsAbove, null, ScriptLocalization.ButtonOkay);
                                if (!DataManager.Instance.CurrentUser.ManagerImprovementDemanded)
                                {
                                    MoraleManager.AdjustStaffMoraleByPercentage(myClub, StaffType.Manager, -5.0f);
                                    DataManager.Instance.CurrentUser.ManagerImprovementDemanded = true;
                                }
                            }
                            else
                            {
                                // The league table is copied into a new list before sorting, so
                                // the league's own list keeps its order. The final order is by
                                // initial wage budget, highest first. expectedFinish is your
                                // club's 1-based place in it, or 0 if your club is not in the
                                // table.
                                List<Club> clubList = new List<Club>(CompetitionManager.GetLeague(myClub.Country, myClub.Tier).GetLeagueTable(false));
                                clubList.Sort(delegate (Club x, Club y)
                                {
                                    return y.GetClubRating().CompareTo(x.GetClubRating());
                                });

                                //same as the expected finish lower bound function
                                int expectedFinish = 0;
                                clubList.Sort(delegate (Club x, Club y)
                                {
                                    return y._financeController.GetInitialWageBudget().CompareTo(x._financeController.GetInitialWageBudget());
                                });

                                for (int i = 0; i < clubList.Count; ++i)
                                {
                                    if (clubList[i] == myClub)
                                    {
                                        expectedFinish = i + 1;
                                        break;
                                    }
                                }
                                
                                // With the fifth highest wage budget, expectedFinish is 5. An
                                // ExpectedRank of 3 is lower than 5 and gets the WageLower reply
                                // with a 10 drop in morale, while 5 or more gets the WageHigher
                                // reply and a 10 rise. ManagerImprovementDemanded limits either
                                // change to once.
                                if (myClub.ExpectedRank < expectedFinish)
                                {
                                    PanelManager.Instance.ShowTickerTapeMessage(thisEntry.staff, TickerTapeEntry.TickerTapePanelType.TalkToManagerPraiseDemandImprovementsBelowWageLower, null, ScriptLocalization.ButtonOkay);
                                    if (!DataManager.Instance.CurrentUser.ManagerImprovementDemanded)
                                    {
                                        MoraleManager.AdjustStaffMoraleByPercentage(myClub, StaffType.Manager, -10.0f);
                                        DataManager.Instance.CurrentUser.ManagerImprovementDemanded = true;
                                    }
                                }
                                else
                                {
                                    PanelManager.Instance.ShowTickerTapeMessage(thisEntry.staff, TickerTapeEntry.TickerTapePanelType.TalkToManagerPraiseDemandImprovementsBelowWageHigher, null, ScriptLocalization.ButtonOkay);
                                    if (!DataManager.Instance.CurrentUser.ManagerImprovementDemanded)
                                    {
                                        MoraleManager.AdjustStaffMoraleByPercentage(myClub, StaffType.Manager, 10.0f);
                                        DataManager.Instance.CurrentUser.ManagerImprovementDemanded = true;
                                    }
                                }
                            }

                            break;
                    }
                }
                break; }

            case TickerTapeEntry.TickerTapePanelType.BoardSacksYou:
                LeaveClub();
                break;

            case TickerTapeEntry.TickerTapePanelType.ManagerWantsImprovedDeal:
                // Accepting meets the manager's demand by setting the wage to param1. Declining
                // risks the resignation handled in OnDecline.
                thisEntry.staff.Wage = thisEntry.param1;
                break;
        }

        //change to another panel
        if (newPanel != null)
        {
            // The coins panel is handled apart from other panels. The popup is only dismissed when
            // the entry itself was the buy-coins offer, so after a failed purchase thisEntry is
            // still set and its buttons still answer.
            if (newPanel == PanelManager.Instance.GetPurchaseCoinsPanel())
            {
                if (thisEntry.panelType == TickerTapeEntry.TickerTapePanelType.BoardBuyCoins)
                {
                    DismissThisPanel();
                }

                PanelManager.Instance.ShowBuyCoinsPanel();
            }
            else
            {
                DismissThisPanel();
                newPanel.BringIn();
            }
        }
        else
        {
            //see if a dialog is waiting
            bool useSamePanel = false;
            // Same queue handling as in OnDecline, except for what happens when the same-speaker
            // entry has no text.
            TickerTapeEntry nextEntry = TickerTapeList.GetNextEntry();
            if (CanSamePanelBeUsed(nextEntry) == true)
            {
                useSamePanel = true;
            }

            if (useSamePanel == false)
            {
                DismissThisPanel();
                TickerTapeList.ShowNextMessage();
            }
            else if (useSamePanel == true)
            {
                if (ShowMessageFromSameAvatar(nextEntry) == false)
                {
                    TickerTapeList.RemoveEntry(nextEntry);
                    // ShowMessageFromSameAvatar has already made the rejected entry thisEntry.
                    // After removing it from the list, this call applies the same button number to
                    // that entry and then checks the queue again.
                    OnAccept(acceptBtnNumber);
                }
            }
        }

    }

    private void LeaveClub()
    {
        // Passing null clears your club in GameManager; every call from this class passes false as
        // the second argument.
        GameManager.Instance.SetClub(null, false);
    }

    //************************************
    //ON SELECT FIRST TEAM PLAYER CARD
    //from a dismissible popup on the game screen
    //************************************
    private BasePanel OnSelectPlayerCard(Player player)
    {
        //youth player?
        if (player != null && player.ClubID == (int)Utils.SpecialClubIDs.Youth)
        {
            // Players whose ClubID is the special youth ID always get the youth card, whichever
            // panel type asked.
            return OnSelectYouthPlayerCard(player);
        }

        //first team player card
        if (player != null && playerDataCard != null)
        {
            //watch out for your players, special easier to read data card!
            Club myClub = GameManager.Instance.GetMyClub();
            // Players at another club get the full data card and your own players the trimmed
            // card; both are filled with SetPlayer before being returned. A null player or an
            // unassigned playerDataCard returns null, and OnAccept then moves on through the
            // queue.
            if (player.GetClub() != myClub)
            {
                playerDataCard.SetPlayer(player);
                return playerDataCard;
            }
            else
            {
                myPlayerDataCards.SetPlayer(player);
                return myPlayerDataCards;
            }
        }

        return null;
    }

    //************************************
    //ON SELECT YOUTH PLAYER CARD
    //from a dismissible popup on the game screen
    //************************************
    private BasePanel OnSelectYouthPlayerCard(Player player)
    {
        if (player != null && youthPlayerDataCard != null)
        {
            // Returns null when the player or the youth card is missing.
            youthPlayerDataCard.SetPlayer(player);
            return youthPlayerDataCard;
        }

        return null;
    }

    //************************************
    //ON SELECT STAFF CARD
    //from a dismissible popup on the game screen
    //************************************
    private BasePanel OnSelectStaffCard(Staff staff)
    {
        if (staff != null)
        {
            Club myClub = GameManager.Instance.GetMyClub();
            // Staff at another club, or any staff while you have no club, use the shared search
            // card filled with SetStaff. Your own staff get the card in myClubStaffDataCards for
            // their Position, returned as it is without being given the staff member.
            if (staff.GetClub() != myClub || myClub == null)
            {
                if (staffDataCard != null)
                {
                    staffDataCard.SetStaff(staff);
                    return staffDataCard;
                }
            }
            else if (myClubStaffDataCards[(int)(staff.Position)] != null)
            {
                return myClubStaffDataCards[(int)(staff.Position)];
            }
        }

        return null;
    }

    public bool IsShowingMsg()
    {
        return showingMsg;
    }

    public bool PurchaseProduct(StoreManager.PurchaseID purchase)
    {
        // Looks up the price data for the product and tries to pay for it in the game currency. A
        // false result makes the callers open the coins panel instead of applying the effect.
        StoreManager.CurrencyPurchase purchaseData = StoreManager.GetPurchaseData(purchase);
        return StoreManager.MakeCurrencyPurchase(purchaseData);
    }
}
