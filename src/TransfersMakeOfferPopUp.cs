/*
 * Shows one offer at a time for the player given by SetPlayer, which has to be called before the
 * manager brings the panel in. BringIn picks the fee or wage stage. Each stage start sets the
 * shared offer, its range, its step and the negotiatingWages flag through SetOfferRange. The
 * increase and decrease buttons move that offer, and OnSubmitOffer sends its rounded value to
 * OfferFee or OfferWages. An agreed fee moves the same pop-up on to wages, and a signed player
 * closes it.
 */
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//TRANSFERS MAKE OFFER POP UP
//The user's transfer offer for a player. A player with a club first needs a fee his club accepts
//(at least GetMinFeeThatTheClubWillAccept, three bids at most, within the transfer funds, which
//then withhold it); a free agent, or a player whose fee was agreed, is offered wages: the agent
//takes at least the minimum of GetNewMinimumAndAgentDemands from a club the player is attracted to,
//and the player signs (SquadController.Hire, paying the fee from the withheld funds).
//*******************************************************************************
public class TransfersMakeOfferPopUp : BasePanel
{
    /// <summary>
    /// At three bids counted by GetNumPlayerBids, fee offers are refused, and so are wage offers to
    /// a free agent.
    /// </summary>
    private const int maxBids = 3;

    public Avatar avatar;
    public Text playerName;
    public Text clubName;
    public Text askingText;
    public Text offerText;
    public Text budgetText;
    public Text responseText;
    public GameObject feeStage;
    public GameObject wageStage;
    public NotificationPopUp notification;

    private Player player;
    private bool negotiatingWages;
    /// <summary>
    /// The offer is kept unrounded between minOffer and maxOffer; only the shown and submitted
    /// amounts go through RoundTransferFee.
    /// </summary>
    private int offer;
    private int offerIntervals;
    private int minOffer;
    private int maxOffer;
    private int minWage;

    // Rounds a fee to the nearest 50, as the transfer pop-ups show fees.
    public static int RoundTransferFee(int fee)
    {
        // E.g. 1,234 / 50 = 24.68 rounds to 25, giving 1,250; Mathf.Round takes halves to even, so
        // 1,225 gives 24, then 1,200.
        return (int)(Mathf.Round(fee / 50f) * 50f);
    }

    public void SetPlayer(Player newPlayer)
    {
        player = newPlayer;
    }

    public override void BringIn(bool calledByManager = false)
    {
        base.BringIn(calledByManager);
        if (calledByManager && player != null)
        {
            avatar.SetFromSeed(player._avatarID);
            playerName.text = player.PlayerName;
            clubName.text = player.GetClub() == null ? ScriptLocalization.FreeAgent : player.GetClub().ClubName;
            responseText.text = string.Empty;
            // A free agent, or a player whose club accepted a bid, goes straight to wages; any
            // other player needs a fee first.
            if (player.GetClub() == null || TransferMarket.HasHadBidAccepted(player))
            {
                StartWageStage();
            }
            else
            {
                StartFeeStage();
            }
        }
    }

    private void StartFeeStage()
    {
        Club myClub = GameManager.Instance.GetMyClub();
        // E.g. a value of 1,000,000 allows offers from 500,000 to 5,000,000 in steps of 100,000.
        int valuation = player.IsTransferListed() ? player.GetListedValue() : player.GetGenericPlayerValuation();
        negotiatingWages = false;
        SetOfferRange(valuation, 0.5f, 5f);
        askingText.text = Utils.GetFormattedCurrency(valuation);
        budgetText.text = Utils.GetFormattedCurrency(myClub._financeController.GetRemainingTransferBudget(true));
        feeStage.SetActive(true);
        wageStage.SetActive(false);
    }

    private void StartWageStage()
    {
        Club myClub = GameManager.Instance.GetMyClub();
        int agentDemands;
        player.GetNewMinimumAndAgentDemands(myClub, out agentDemands, out minWage);
        negotiatingWages = true;
        // E.g. demands of 20,000 allow offers from 10,000 to 40,000 in steps of 2,000.
        SetOfferRange(agentDemands, 0.5f, 2f);
        askingText.text = Utils.GetFormattedCurrency(agentDemands);
        budgetText.text = Utils.GetFormattedCurrency(myClub._financeController.GetRemainingWageBudget(true));
        feeStage.SetActive(false);
        wageStage.SetActive(true);
    }

    private void SetOfferRange(int start, float min, float max)
    {
        offer = start;
        minOffer = (int)(start * min);
        maxOffer = (int)(start * max);
        // The step is a tenth of the start, truncated; a start below 10 gives a step of 0, so the
        // buttons cannot move the offer.
        offerIntervals = (int)(start * 0.1f);
        UpdateOfferText();
    }

    private void UpdateOfferText()
    {
        offerText.text = Utils.GetFormattedCurrency(RoundTransferFee(offer));
    }

    public void OnIncrease()
    {
        offer = Mathf.Min(offer + offerIntervals, maxOffer);
        UpdateOfferText();
    }

    public void OnDecrease()
    {
        offer = Mathf.Max(offer - offerIntervals, minOffer);
        UpdateOfferText();
    }

    public void OnSubmitOffer()
    {
        if (negotiatingWages)
        {
            OfferWages(RoundTransferFee(offer));
        }
        else
        {
            OfferFee(RoundTransferFee(offer));
        }
    }

    private void OfferFee(int fee)
    {
        Club myClub = GameManager.Instance.GetMyClub();
        // The first check that holds gives the answer; these refusals come before any
        // TransferMarket call and make none.
        if (player.IsOnLoan())
        {
            responseText.text = ScriptLocalization.WarningNoBidsOnLoan;
        }
        else if (player.IsTransferLocked())
        {
            responseText.text = ScriptLocalization.NotAcceptingOffersForPlayerNow;
        }
        else if (TransferMarket.GetNumPlayerBids(player) >= maxBids)
        {
            responseText.text = ScriptLocalization.NotAcceptingOffersFromYouAtThisTime;
        }
        else if (fee > myClub._financeController.GetRemainingTransferBudget(true))
        {
            responseText.text = ScriptLocalization.OverBudget1;
        }
        else if (fee < player.GetMinFeeThatTheClubWillAccept())
        {
            // A bid below the club's minimum is still passed to TransferMarket before the refusal
            // is shown.
            TransferMarket.PlayerTransferBidMade(player, fee, false, true);
            responseText.text = ScriptLocalization.SorryOfferTooLow;
        }
        else
        {
            TransferMarket.PlayerTransferBidMade(player, fee, true, true);
            // The fee is withheld now; the wage stage then resets the offer range, and the
            // FeeAgreed message stays on screen.
            myClub._financeController.WitholdTransferFunds(fee);
            StartWageStage();
            responseText.text = ScriptLocalization.FeeAgreed;
        }
    }

    private void OfferWages(int wage)
    {
        Club myClub = GameManager.Instance.GetMyClub();
        if (player.GetClub() == null && TransferMarket.GetNumPlayerBids(player) >= maxBids)
        {
            responseText.text = ScriptLocalization.NotAcceptingOffersFromYouAtThisTime;
            return;
        }
        if (wage > myClub._financeController.GetRemainingWageBudget(true))
        {
            responseText.text = ScriptLocalization.OverBudget2;
            return;
        }

        bool interested = player.IsPlayerAttractedToClub(myClub);
        // The proposal is recorded before the decision, flagged when the player is not attracted
        // to the club.
        TransferMarket.PlayerWagesProposed(player, !interested);
        if (!interested || wage < minWage)
        {
            TransferMarket.PlayerWagesRejected(player);
            // An unattracted player gives the club-size refusal whatever the wage; an attracted
            // one refuses only a wage below minWage.
            responseText.text = interested ? ScriptLocalization.ThanksOfferRejected : ScriptLocalization.NoInterestInJoiningClubOfYourSize;
            return;
        }

        // Hire takes the last bid amount as the fee, so the bid is cleared only after Hire has
        // read it.
        myClub._squadController.Hire(player, wage, TransferMarket.GetLastPlayerBidAmount(player));
        TransferMarket.ClearPlayerBid(player);
        Dismiss();
        notification.SetMessageText(string.Format(ScriptLocalization.EH_TransferCompleted__0_, player.PlayerName), ScriptLocalization.E_YourTransferCompleted);
        notification.BringIn();
    }
}
