using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//PURCHASE POPUP
//Offers one coin purchase (set before the pop-up is brought in).
//*******************************************************************************
public class PurchasePopup : BasePanel
{
    public void SetPurchaseType(StoreManager.PurchaseID purchaseType)
    {
        throw new System.NotImplementedException("issue 8");
    }
}
