/*
 * Pop-up where the user sets an asking price and transfer-lists one of their players, or offers
 * the player to other clubs. SetPlayer stores the player and an optional starting fee, and a
 * manager-driven BringIn then works out the fee bounds and step from the player's valuation. The
 * fee buttons move the stored fee within those bounds. OnAccept and the displayed text both use
 * the fee rounded to the nearest 50.
 */
using UnityEngine;
using UnityEngine.UI;

public class TransferListPlayerPopUp : BasePanel
{
    public Text playerName;
    public Text recommendAskingPrice;
    public Text offerText;
    public PlayerInfo_Panel playerPanel;
    public NotificationPopUp notification;

    private Player player;
    private int transferFee;
    private int feeIntervals;
    private int minFee;
    private int maxFee;

    /// <summary>
    /// A startValue below zero (the default -1) tells BringIn to start at the valuation.
    /// </summary>
    public void SetPlayer(Player newplayer, int startValue = -1)
    {
        player = newplayer;
        transferFee = startValue;
    }


    public override void BringIn(bool calledByManager)
    {
        base.BringIn(calledByManager);
        if (calledByManager && player != null)
        {
            // For a valuation of 1,000,000 the fee runs from 500,000 to 5,000,000 in steps of
            // 100,000. A start fee given through SetPlayer is not clamped until a button is
            // pressed. A valuation under 10 gives a step of 0, so the buttons have no effect.
            int valuation = player.GetGenericPlayerValuation();
            if (transferFee < 0)
                transferFee = valuation;
            minFee = (int)(valuation * 0.5f);
            maxFee = (int)(valuation * 5f);
            feeIntervals = (int)(valuation * 0.1f);

            if (playerName != null)
            {
                playerName.text = player.PlayerName;
            }
            if (recommendAskingPrice != null)
            {
                recommendAskingPrice.text = string.Format(I2.Loc.ScriptLocalization.OurRecommendenationAmount, Utils.GetFormattedCurrency(valuation));
            }
            UpdateTransferFeeText();
        }
    }

    private void UpdateTransferFeeText()
    {
        offerText.text = Utils.GetFormattedCurrency(GetActualTransferFee());
    }

    private int GetActualTransferFee()
    {
        return RoundTransferFee(transferFee);
    }


    private int RoundTransferFee(float fee)
    {
        // Mathf.Round rounds halves to even, so 1,234,567 becomes 1,234,550, and 25 becomes 0
        // while 75 becomes 100.
        fee = Mathf.Round(fee / 50f) * 50f;
        return (int)fee;
    }

    public void OnIncreaseFee()
    {
        transferFee += feeIntervals;
        if (transferFee > maxFee)
        {
            transferFee =  maxFee;
        }
        UpdateTransferFeeText();
    }

    public void OnDecreaseFee()
    {
        transferFee -= feeIntervals;
        if (transferFee < minFee)
        {
            transferFee = minFee;
        }
        UpdateTransferFeeText();
    }

    public void OnAccept()
    {
        Club club = player.GetClub();
        // A selling club with fewer than 19 squad players sends a TransferListBlocked mail instead
        // of listing the player. The mail still carries the rounded fee.
        if (club != null && club._squadController.GetPlayerCount() < 19)
        {
            string squadBoard = string.Format(I2.Loc.ScriptLocalization.The_Board);
            MailManager.AddMail(Mail.MailType.TransferListBlocked, squadBoard, 14, 0, -1, player, null, GameManager.Instance.GetMyClub(), GetActualTransferFee());
          
        }
        else
        {
            player.TransferListPlayer(GetActualTransferFee());
            string title = string.Format(I2.Loc.ScriptLocalization.The_Board);
           
            if (notification != null)
            {
                notification.SetMessageText(title, string.Format(I2.Loc.ScriptLocalization.PlayerNameTransferListed, player.PlayerName));
                notification.BringIn();
            }
        }

        if (playerPanel != null)
        {
            playerPanel.RefreshPanelInfo();
        }

        Dismiss();
    }

    public void OnOfferToClubs()
    {
        if (player._squadStatus != SquadStatus.FirstString && !player.IsTransferLocked())
        {
            // New buyers are searched only when no TransferOfferReceived1 mail exists for this
            // player, so repeated presses do not start another search; both branches show the same
            // message.
            if (!MailManager.DoesMailForPlayerExist(Mail.MailType.TransferOfferReceived1, player))
            {
                PanelManager.Instance.ShowWarning(string.Format(I2.Loc.ScriptLocalization.The_Board), string.Format(I2.Loc.ScriptLocalization.E_LoanAccepted), Avatar.GetSeedForBoard(GameManager.Instance.GetMyClub()), false, false);
                TransferMarket.FindImmediateBuyersForPlayer(player);
            }
            else
            {
                PanelManager.Instance.ShowWarning(string.Format(I2.Loc.ScriptLocalization.The_Board), string.Format(I2.Loc.ScriptLocalization.E_LoanAccepted), Avatar.GetSeedForBoard(GameManager.Instance.GetMyClub()), false, false);
            }
        }
        else
        {
            // First-string and transfer-locked players cannot be offered out.
            PanelManager.Instance.ShowWarning(string.Format(I2.Loc.ScriptLocalization.The_Board), string.Format(I2.Loc.ScriptLocalization.TransferPlayerBlocked), Avatar.GetSeedForBoard(GameManager.Instance.GetMyClub()), false, false);
        }
        Dismiss();
    }
}
