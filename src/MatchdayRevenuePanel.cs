using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//MATCHDAY REVENUE PANEL
//Shows the club's match day revenue: the ticket price set, the demand for tickets at that price,
//the stadium's capacity and this season's takings per game; refreshed when the ticket price changes.
//*******************************************************************************
public class MatchdayRevenuePanel : BasePanel
{
    public Text _ticketPriceText;
    public Text _ticketDemandText;
    public Text _capacityText;
    public Text _gateReceiptsText;
    public Text _merchandiseText;
    public Text _averageTicketPriceText;

    public SetTicketPricePopUp _ticketPricePopUp;

    public override void BringIn(bool calledByManager = false)
    {
        base.BringIn(calledByManager);
        if (calledByManager)
        {
            UpdateText();
        }
    }

    public void UpdateText()
    {
        Club club = GameManager.Instance.GetMyClub();
        if (club == null)
        {
            return;
        }

        User.GatePriceEnum gatePrice = (User.GatePriceEnum)DataManager.Instance.CurrentUser.GatePrice;
        _ticketPriceText.text = Utils.GetFormattedCurrency((int)FinanceController.GetActualTicketPrice(gatePrice));
        _ticketDemandText.text = club.GetTicketDemand(gatePrice).ToString("#,0");
        _capacityText.text = club.GetCapacity(false).ToString("#,0");
        _gateReceiptsText.text = Utils.GetFormattedCurrency((int)club._financeController.GetGateReceiptsPerGame());
        _merchandiseText.text = Utils.GetFormattedCurrency((int)club._financeController.GetMerchRevenuePerGame());
        _averageTicketPriceText.text = Utils.GetFormattedCurrency((int)club._financeController.GetAverageTicketPrice());
    }

    public void OnSetTicketPrice()
    {
        _ticketPricePopUp.BringIn(false);
    }
}
