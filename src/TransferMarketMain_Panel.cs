/*
 * Home screen of the transfer market: lists every transfer history entry, totals the fees the
 * user's club paid and received, and turns the activity buttons on or off by date. Each
 * manager-driven BringIn first raises OnReturnToTransferMarketHome, which TransferMarket_Panel
 * uses to drop an active name search. It then fills the list and sets the buttons. Returning to
 * the game's home screen empties the history list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TransferMarketMain_Panel : BasePanel
{
    public ManagedScrollList transferHistory;
    public Text feesPaid;
    public Text feesRecieved;

    public Button[] _transferActivityButtons;
    public GameObject _unavailableDisplay;
    /// <summary>
    /// Static event, so any listener can subscribe before this panel exists.
    /// </summary>
    public static System.Action OnReturnToTransferMarketHome;
    public override void Awake()
    {
        base.Awake();
        HomeScreen_Panel.OnReturnHome += ClearOnReturnHome;
    }

    private void OnDestroy()
    {
        HomeScreen_Panel.OnReturnHome -= ClearOnReturnHome;
    }

    public override void BringIn(bool calledByManager)
    {
        base.BringIn(calledByManager);
        if (calledByManager)
        {
            if (OnReturnToTransferMarketHome != null)
            {
                OnReturnToTransferMarketHome();
            }
            PopulateTransfers();

            // From 7 June to the end of June all activity buttons are disabled and the unavailable
            // notice is shown; any other date turns them back on.
            if (DateManager.GetDate().Month == 6 && DateManager.GetDate().Day >= 7)
            {
                for (int i = 0; i < _transferActivityButtons.Length; i++)
                {
                    _transferActivityButtons[i].interactable = false;
                }
                _unavailableDisplay.SetActive(true);
            }
            else
            {
                for (int i = 0; i < _transferActivityButtons.Length; i++)
                {
                    _transferActivityButtons[i].interactable = true;
                }
                _unavailableDisplay.SetActive(false);
            }
        }
    }

    private void PopulateTransfers()
    {
        Club myclub = GameManager.Instance.GetMyClub();
        List<TransferHistory> transferEntries = TransferMarket.GetTransferHistory();
        int fees_out = 0;
        int fees_inc = 0;
        if (transferEntries != null)
        {
            for (int i = 0; i < transferEntries.Count; i++)
            {
                // Each entry counts at most once: a sale by the user's club is checked first and
                // adds its fee to received. A purchase adds to paid only when the fee is positive,
                // so loans (negative fees) and free moves are skipped.
                if (transferEntries[i].from!= null && transferEntries[i].from.ClubID == myclub.ClubID)
                {
                    fees_inc += transferEntries[i].fee;
                }
                else if (transferEntries[i].to!= null && transferEntries[i].to.ClubID == myclub.ClubID && transferEntries[i].fee > 0)
                {
                    fees_out += transferEntries[i].fee;
                }
            }
            // The whole history goes to the list, not just the user's club's transfers.
            transferHistory.SetListData(transferEntries);
        }

        feesPaid.text = Utils.GetFormattedCurrency(fees_out);
        feesRecieved.text = Utils.GetFormattedCurrency(fees_inc);

    }

    public override void DismissCompleteEvent()
    {
        base.DismissCompleteEvent();
    }

    private void ClearOnReturnHome()
    {
        transferHistory.ClearList(true);
    }
}
