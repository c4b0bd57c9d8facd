using UnityEngine;
using UnityEngine.UI;

//*******************************************************************************
//PURCHASE POPUP
//Offers one coin purchase (set before the pop-up is brought in): its name, description, what it
//does and its price. Buying spends the coins; when they are too few the coin store opens.
//*******************************************************************************
public class PurchasePopup : BasePanel
{
    public Text _nameText;
    public Text _descriptionText;
    public Text _infoText;
    public Text _priceText;

    private StoreManager.CurrencyPurchase purchaseData;

    public void SetPurchaseType(StoreManager.PurchaseID purchaseType)
    {
        purchaseData = StoreManager.GetPurchaseData(purchaseType);
    }

    public override void BringIn(bool calledByManager = false)
    {
        base.BringIn(calledByManager);
        if (calledByManager)
        {
            _nameText.text = purchaseData._name;
            _descriptionText.text = purchaseData._description;
            _infoText.text = purchaseData._info;
            _priceText.text = purchaseData.GetPrice().ToString("#,#");
        }
    }

    public void OnPurchase()
    {
        Dismiss();
        if (!StoreManager.MakeCurrencyPurchase(purchaseData) && DataManager.Instance.CurrentUser.GetCoinBalance() < purchaseData.GetPrice())
        {
            Debug.Log("Can't afford");
            PanelManager.Instance.GetPurchaseCoinsPanel().BringIn();
        }
    }

    public void OnCancel()
    {
        Dismiss();
    }
}
