/*
 * Fills one player's details card from the player given by SetPlayer or named by the
 * "PopulatePlayerDetailsFields" message. The card redraws when the manager brings it in, when that
 * message arrives, when a player is renamed, and after a shortlist toggle. RefreshPanelInfo
 * decides which buttons to show: the user's own players get transfer list, release and physio, and
 * other players get offer and shortlist. A player that IsLoanedOutFromThisClub reports, or any
 * player while the user has no club, gets neither set. The button handlers pass the stored player
 * on to their pop-ups.
 */
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//PLAYER INFO PANEL
//A player's details card (group "MainNav" panel 18 for own players, 34 for other players, and
//trimmed-down copies on pop-ups). Callers hand it the player with SetPlayer before bringing it in.
//Own players can be transfer listed, released or sent to the physio; other players can be
//shortlisted or made an offer for. Any player can be renamed.
//*******************************************************************************
public class PlayerInfo_Panel : BasePanel
{
    public Avatar avatar;
    public Text playerName;
    public Text playerAge;
    public Text playerPosition;
    public Text playerRating;
    public Text playerRole;
    public Text playerStyle;
    public Text clubName;
    public Text contractStatus;
    public Text contractExpiry;
    public Text playerWage;
    public Text playerValue;
    public Text squadStatus;
    public Text morale;
    public Text fitness;
    public Text injury;
    public Text shortlistedBy;

    // own players
    public GameObject transferListBtn;
    public GameObject terminateContractBtn;
    public GameObject physioBtn;
    // other players
    public GameObject makeOfferBtn;
    public GameObject shortlistBtn;
    public Text shortlistBtnText;

    public TransferListPlayerPopUp transferListPopUp;
    public StaffTerminateContractPopUp terminateContractPopUp;
    public TransfersMakeOfferPopUp makeOfferPopUp;
    public PhysioPopUp physioPopUp;

    /// <summary>
    /// Null until SetPlayer runs or the message finds a player; while null, RefreshPanelInfo draws
    /// nothing.
    /// </summary>
    private Player _player;

    public override void Awake()
    {
        base.Awake();
        // PlayerInfoBarItem rows bring the card in, then name the player by this message
        Messenger.AddListener<string>("PopulatePlayerDetailsFields", OnPopulatePlayerDetailsFields);
        // Redraws after a rename; OnDestroy removes this handler from the static event.
        TextEntryPopUp.OnPlayerNameChanged += RefreshPanelInfo;
    }

    void OnDestroy()
    {
        TextEntryPopUp.OnPlayerNameChanged -= RefreshPanelInfo;
    }

    public void SetPlayer(Player player)
    {
        // Only stores the player; the fields change at the next manager bring-in or refresh.
        _player = player;
    }

    public override void BringIn(bool calledByManager = false)
    {
        base.BringIn(calledByManager);
        // Only a manager-driven bring-in redraws; a plain BringIn() shows whatever was drawn last.
        if (calledByManager)
        {
            RefreshPanelInfo();
        }
    }

    private void OnPopulatePlayerDetailsFields(string playerID)
    {
        // this == null holds for a destroyed Unity object, so a message reaching a destroyed card
        // returns here; an inactive card ignores it too.
        if (this == null || !IsActive())
        {
            return;
        }
        // The message carries the ID as a string, so IDs are compared as text; with no match the
        // player becomes null and the refresh then draws nothing.
        SetPlayer(DataManager.Instance.Players.Find(p => p.PlayerID.ToString() == playerID));
        RefreshPanelInfo();
    }

    // Redraws the shown player's details (after a change such as a transfer listing).
    public void RefreshPanelInfo()
    {
        if (_player == null)
        {
            return;
        }
        Club myClub = GameManager.Instance.GetMyClub();
        bool ownPlayer = myClub != null && _player.GetClub() == myClub;
        // Other-club player: the user has a club, the player is not its own, and is not one this
        // club has loaned out.
        bool otherPlayer = myClub != null && !ownPlayer && !myClub._squadController.IsLoanedOutFromThisClub(_player);

        avatar.SetFromSeed(_player._avatarID);
        avatar.SetPlayerClothes(_player.GetKitStyle(), _player.GetKitColor(Avatar.CustomColorIDs.Primary), _player.GetKitColor(Avatar.CustomColorIDs.Secondary));
        playerName.text = _player.PlayerName;
        playerAge.text = _player.GetAge().ToString();
        playerPosition.text = Player.GetExactRoleString(_player.Position);
        playerRating.text = _player.GetRoundedOverallRating().ToString();
        playerRole.text = _player.GetRoleString();
        playerStyle.text = Utils.GetPlayingStyleString(_player.PreferredPlaystyle);
        clubName.text = _player.GetClub() == null ? ScriptLocalization.FreeAgent : _player.GetClub().ClubName;
        contractStatus.text = _player.GetContractStatusString();
        contractExpiry.text = _player.GetContractExpiryYearString();
        playerWage.text = Utils.GetFormattedCurrency(_player.Wage);
        // A transfer-listed player shows his listed price, any other his generic valuation.
        playerValue.text = Utils.GetFormattedCurrency(_player.IsTransferListed() ? _player.GetListedValue() : _player.GetGenericPlayerValuation());
        squadStatus.text = _player.GetSquadStatusString();
        morale.text = Mathf.RoundToInt(_player.Morale).ToString();
        fitness.text = Mathf.RoundToInt(_player.Fitness).ToString();
        // Blank when fit, else "injury name - estimated days left".
        injury.text = _player.IsInjured() ? InjuryData.GetInjuryName(_player._injuryIndex) + " - " + _player.GetEstimatedDaysLeftUntilRecoveryString() : string.Empty;

        StaffType listedBy = TransferMarket.GetShortlistedBy(_player);
        if (!TransferMarket.IsShortlisted(_player))
        {
            shortlistedBy.text = string.Empty;
        }
        else if (listedBy == StaffType.Max)
        {
            shortlistedBy.text = ScriptLocalization.You;
        }
        else
        {
            shortlistedBy.text = Utils.GetRoleString(listedBy);
        }

        // Hidden once the player is listed or while he is on loan.
        transferListBtn.SetActive(ownPlayer && !_player.IsTransferListed() && !_player.IsOnLoan());
        terminateContractBtn.SetActive(ownPlayer);
        physioBtn.SetActive(ownPlayer && _player.IsInjured());
        makeOfferBtn.SetActive(otherPlayer);
        shortlistBtn.SetActive(otherPlayer);
        // The label follows the shortlist state, so the one button both adds and removes.
        shortlistBtnText.text = TransferMarket.IsShortlisted(_player) ? ScriptLocalization.RemoveFromShortlist : ScriptLocalization.Shortlist_Player;
    }

    public void OnRename()
    {
        // The card redraws after the rename through the OnPlayerNameChanged handler set in Awake.
        PanelManager.Instance.ShowTextEntryPopUp(_player);
    }

    public void OnTransferList()
    {
        transferListPopUp.SetPlayer(_player);
        transferListPopUp.BringIn(false);
    }

    public void OnTerminateContract()
    {
        terminateContractPopUp.SetPlayer(_player);
        terminateContractPopUp.BringIn(false);
    }

    public void OnPhysio()
    {
        // The physio pop-up takes the player and opens itself.
        physioPopUp.ShowInjuredPlayer(_player);
    }

    public void OnMakeOffer()
    {
        makeOfferPopUp.SetPlayer(_player);
        makeOfferPopUp.BringIn();
    }

    public void OnShortlist()
    {
        if (TransferMarket.IsShortlisted(_player))
        {
            TransferMarket.RemoveShortlistedPlayer(_player);
        }
        else
        {
            // Max records the user as the one who shortlisted him.
            TransferMarket.AddShortlistedPlayer(_player, StaffType.Max);
        }
        // Redraws so the button label and shortlisted-by text follow the change.
        RefreshPanelInfo();
    }
}
