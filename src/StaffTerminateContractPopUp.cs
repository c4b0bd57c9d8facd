/*
 * Shows a request to end the contract of either a staff member or a player, and turns the board's
 * verdict into a mail. SetStaffType or SetPlayer picks the target and clears the other one.
 * BringIn then fills the labels, the agent avatar and a default severance amount. OnIncrease and
 * OnDecrease step that amount between zero and double the default. OnAccept applies the board's
 * rules, fires or releases the target when they approve, sends the mail, and returns to the home
 * screen with a notification.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

public class StaffTerminateContractPopUp : BasePanel
{
    public Avatar avatar;
    public Text agentName;
    public Text memberName;
    public Text memberWages;
    public Text talkText;
    public Text compensationText;
    public GameObject decreaseBtn;
    public GameObject increaseBtn;
    public NotificationPopUp notification;
    public HomeScreen_Panel homeScreen;
    private Staff staff;
    private Player player;

    /// <summary>
    /// These are the shown severance, its cap and its step. They are set only in BringIn and only
    /// when compensationText is assigned; otherwise they keep their last values.
    /// </summary>
    private int compensationAmount;
    private int maxCompensationAmount;
    private int compensationIncrements;

    /// <summary>
    /// If the club has nobody in that role, both staff and player end up null. BringIn then fills
    /// nothing, and OnAccept only shows the notification.
    /// </summary>
    public void SetStaffType(StaffType newStaffType)
    {
        Club club = GameManager.Instance.GetMyClub();
        staff = club.GetStaffMember(newStaffType);
        player = null;
    }

    public void SetPlayer(Player newplayer)
    {
        staff = null;
        player = newplayer;
    }

    public override void BringIn(bool calledByManager)
    {
        base.BringIn(calledByManager);
        // Only a bring-in called by the manager refreshes the fields, so they show the target set
        // most recently before that call.
        if (calledByManager)
        {
            Club myClub = GameManager.Instance.GetMyClub();
            if (staff != null)
            {
                if (memberName != null)
                {
                    memberName.text = string.Format(ScriptLocalization.ForHeader, staff.Name);
                }

                if (memberWages != null)
                {
                    memberWages.text = string.Format(ScriptLocalization.WageHeader, Utils.GetFormattedCurrency(staff.Wage));
                }

                if (talkText != null)
                {
                    talkText.text = string.Format(ScriptLocalization.TerminateClientContract, staff.GetRemainingContractMonths());
                }

                if (compensationText != null)
                {
                    compensationAmount = myClub._staffController.GetDefaultSeverence(staff);
                    // Example: a default severance of 1000 gives a cap of 2000 and a step of 200.
                    // The int cast truncates, so a default below 5 gives a step of 0.
                    maxCompensationAmount = compensationAmount * 2;
                    // That number is 20% of the compensation to give 5 increments
                    compensationIncrements = (int)(compensationAmount * 0.20f);
                    UpdateCompensationText();
                }

                if (decreaseBtn != null)
                {
                    // Both adjusters are hidden for staff and players alike, so the amount stays
                    // at the default unless something else shows them.
                    decreaseBtn.SetActive(false);
                }

                if (increaseBtn != null)
                {
                    increaseBtn.gameObject.SetActive(false);
                }

                if (avatar != null)
                {
                    avatar.SetFromSeed(Utils.GetAgentAvatar(staff, false));
                }

                if (agentName != null)
                {
                    agentName.text = Utils.GetAgentName(staff, false);
                }
            }
            else if (player != null)
            {
                if (memberName != null)
                {
                    memberName.text = string.Format(ScriptLocalization.ForHeader, player.PlayerName);
                }

                if (memberWages != null)
                {
                    memberWages.text = string.Format(ScriptLocalization.WageHeader, Utils.GetFormattedCurrency(player.Wage));
                }

                if (talkText != null)
                {
                    talkText.text = string.Format(ScriptLocalization.TerminateClientContract, player.GetRemainingContractMonths());
                }

                if (compensationText != null)
                {
                    compensationAmount = myClub._squadController.GetDefaultSeverence(player);
                    maxCompensationAmount = compensationAmount * 2;
                    // That number is 20% of the compensation to give 5 increments
                    compensationIncrements = (int)(compensationAmount * 0.20f);
                    UpdateCompensationText();
                }

                if (decreaseBtn != null)
                {
                    decreaseBtn.SetActive(false);
                }

                if (increaseBtn != null)
                {
                    increaseBtn.gameObject.SetActive(false);
                }

                if (avatar != null)
                {
                    avatar.SetFromSeed(Utils.GetAgentAvatar(player, false));
                }

                if (agentName != null)
                {
                    agentName.text = Utils.GetAgentName(player, false);
                }
            }
        }
    }

    private void UpdateCompensationText()
    {
        compensationText.text = string.Format("{0}", Utils.GetFormattedCurrency(compensationAmount));
    }

    /// <summary>
    /// With a default of 1000 the amount goes 1200, 1400 and so on up to 2000 after five presses,
    /// then stays at 2000.
    /// </summary>
    public void OnIncrease()
    {
        compensationAmount += compensationIncrements;
        if (compensationAmount > maxCompensationAmount)
        {
            compensationAmount = maxCompensationAmount;
        }
        UpdateCompensationText();
    }

    /// <summary>
    /// The amount is clamped at zero, not at the default, so it can drop below what BringIn
    /// computed.
    /// </summary>
    public void OnDecrease()
    {
        compensationAmount -= compensationIncrements;
        if (compensationAmount < 0)
        {
            compensationAmount = 0;
        }
        UpdateCompensationText();
    }

    /// <summary>
    /// The board's checks run in a fixed order and the first match decides. Staff and players
    /// follow different rules.
    /// </summary>
    public void OnAccept()
    {
        Club myClub = GameManager.Instance.GetMyClub();
        if (staff != null)
        {
            Staff manager = myClub.GetStaffMember(StaffType.Manager);
            // A non-manager is refused with Refusal3 when their default severance is positive and
            // larger than the remaining transfer budget; the manager role skips this check.
            // Otherwise the request is refused with Refusal1 when the member is rated at least 2
            // above the current manager, for example a manager at 70 and a member at 72.
            if (staff.Position != StaffType.Manager && myClub._staffController.GetDefaultSeverence(staff) > 0 && myClub._financeController.GetRemainingTransferBudget(true) < myClub._staffController.GetDefaultSeverence(staff))
            {
                string sender = ScriptLocalization.The_Board;
                MailManager.AddMail(Mail.MailType.TerminateContractBoardRefusal3, sender, 3, 0, -1, null, staff, null, 0, null, 0, 0);
            }
            else if (manager != null && staff.Rating >= manager.Rating + 2)
            {
                string sender = ScriptLocalization.The_Board;
                MailManager.AddMail(Mail.MailType.TerminateContractBoardRefusal1, sender, 3, 0, -1, null, staff, null, 0, null, 0, 0);
            }
            else
            {
                // Approval fires the member, then sets up fresh applicants for the role they held,
                // read from staff.Position after the Fire call.
                myClub._staffController.Fire(staff, true, false);
                // Search for new staff
                StaffTransferMarket.SetUpStaffApplicants(staff.Position);
                string sender = ScriptLocalization.The_Board;
                MailManager.AddMail(Mail.MailType.TerminateContractAgreed, sender, 2, 0, -2, null, staff, null, 0, null, 0, 0);
            }
        }
        else if (player != null)
        {
            // A player is refused with Refusal1 if the squad has fewer than 19 players, if the
            // player is first-string, or if they are on loan; for example, an 18-player squad
            // refuses every request. Only after that is the severance compared with the transfer
            // budget.
            if (myClub._squadController.GetPlayerCount() < 19 ||
                player._squadStatus == SquadStatus.FirstString ||
                player.IsOnLoan())
            {
                string sender = ScriptLocalization.The_Board;
                MailManager.AddMail(Mail.MailType.TerminateContractBoardRefusal1, sender, 3, 0, -1, player, null, null, 0, null, 0, 0);
            }
            else if (myClub._squadController.GetDefaultSeverence(player) > 0 && myClub._financeController.GetRemainingTransferBudget(true) < myClub._squadController.GetDefaultSeverence(player))
            {
                string sender = ScriptLocalization.The_Board;
                MailManager.AddMail(Mail.MailType.TerminateContractBoardRefusal3, sender, 3, 0, -1, player, null, null, 0, null, 0, 0);
            }
            else
            {
                myClub._squadController.ReleasePlayer(player, true, null);
                string sender = ScriptLocalization.The_Board;
                MailManager.AddMail(Mail.MailType.TerminateContractAgreed, sender, 2, 0, -2, player, null, null, 0, null, 0, 0);
            }
        }
        // The same notification appears for every outcome, including refusals, because the actual
        // answer arrives as mail. The home screen is brought in first, then the notification.
        notification.SetMessageText(ScriptLocalization.The_Board, ScriptLocalization.ReceivedRequest);
        homeScreen.BringIn();
        notification.BringIn();
    }
}
