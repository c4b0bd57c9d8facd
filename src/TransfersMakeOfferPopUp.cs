using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//TRANSFERS MAKE OFFER POP UP
//The user's transfer offer for a player.
//*******************************************************************************
public class TransfersMakeOfferPopUp : BasePanel
{
    // Rounds a fee to the nearest 50, as the transfer pop-ups show fees.
    public static int RoundTransferFee(int fee)
    {
        return (int)(Mathf.Round(fee / 50f) * 50f);
    }
}
