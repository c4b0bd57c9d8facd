/*
 * Turns a UI Button into a launcher for one store purchase popup. The _purchaseType chosen in the
 * inspector is translated to a StoreManager.PurchaseID in two places. In Start it fills the
 * optional description and price labels from StoreManager.GetPurchaseData. On click, BringInPopup
 * tells the shared PurchasePopup which purchase to show and then brings it in. The click listener
 * is attached in Start, so the button does nothing until Start has run.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// RequireComponent makes Unity add a Button whenever this component is added, so GetComponent in
/// Start normally finds one; the if check there still guards against it being absent.
/// </summary>
[RequireComponent(typeof(Button))]
public class PurchasePopup_Button : MonoBehaviour
{

    /// <summary>
    /// Shared popup that BringInPopup configures and then shows; it is not null-checked, so it must
    /// be assigned on any button that can be clicked.
    /// </summary>
    public PurchasePopup 	    _purchasePanel;
    /// <summary>
    /// Chosen in the inspector, this single value selects both the purchase data that labels the
    /// button and the purchase the popup is switched to.
    /// </summary>
    public PopupTypes 		    _purchaseType;

    /// <summary>
    /// Both labels are optional; Start writes only to the ones that are assigned, so a button
    /// without text still works as a launcher.
    /// </summary>
    public Text                 _descriptionText;
    public Text                 _price;

    /// <summary>
    /// Button-side names, mapped one to one onto StoreManager.PurchaseID in the two switches, with
    /// SquadRehab mapped to SquadRehabilitation. A value needs a case in both Start and
    /// BringInPopup. Without one its button gets no label text and opens the popup with whatever
    /// purchase type the popup was last given.
    /// </summary>
    public enum PopupTypes
    {
        FitnessCamp,
        MoraleCamp,
        LuxuryRetreat,
        SquadRehab,
        PRCampaign,
        FanbaseIncrease,
        BillionaireInvestment,
        LocalInvestment,
        GlobalInvestment,
        SupportersInvestment,
        CelebrityInvestment,
        ManagerAwayTrip
    }

    void Start()
    {
        //Grab this objects button component and assign the purchase to the onClick event
        Button ourButton = GetComponent<Button>();
        if (ourButton)
        {
            ourButton.onClick.AddListener(BringInPopup);
        }

        //So based on the type set the actual data.
        switch (_purchaseType)
        {
            case PopupTypes.FanbaseIncrease:
                // temp is declared in this first case and reused by the later cases, because every
                // section of a switch shares one scope.
                StoreManager.CurrencyPurchase temp = StoreManager.GetPurchaseData(StoreManager.PurchaseID.FanbaseIncrease);
                if (_descriptionText != null)
                {
                    _descriptionText.text = temp._description;
                }
                if (_price != null)
                {
                    // The "#,#" pattern adds group separators for the current culture, so 12500
                    // shows as "12,500" in an English culture; a price of 0 prints as empty text
                    // under this pattern.
                    _price.text = temp.GetPrice().ToString("#,#");
                }
                break;
            case PopupTypes.FitnessCamp:
                temp = StoreManager.GetPurchaseData(StoreManager.PurchaseID.FitnessCamp);
                if (_descriptionText != null)
                {
                    _descriptionText.text = temp._description;
                }
                if (_price != null)
                {
                    _price.text = temp.GetPrice().ToString("#,#");
                }
                break;
            case PopupTypes.MoraleCamp:
                temp = StoreManager.GetPurchaseData(StoreManager.PurchaseID.MoraleCamp);
                if (_descriptionText != null)
                {
                    _descriptionText.text = temp._description;
                }
                if (_price != null)
                {
                    _price.text = temp.GetPrice().ToString("#,#");
                }
                break;
            case PopupTypes.LuxuryRetreat:
                temp = StoreManager.GetPurchaseData(StoreManager.PurchaseID.LuxuryRetreat);
                if (_descriptionText != null)
                {
                    _descriptionText.text = temp._description;
                }
                if (_price != null)
                {
                    _price.text = temp.GetPrice().ToString("#,#");
                }
                break;
            case PopupTypes.SquadRehab:
                temp = StoreManager.GetPurchaseData(StoreManager.PurchaseID.SquadRehabilitation);
                if (_descriptionText != null)
                {
                    _descriptionText.text = temp._description;
                }
                if (_price != null)
                {
                    _price.text = temp.GetPrice().ToString("#,#");
                }
                break;
            case PopupTypes.BillionaireInvestment:
                temp = StoreManager.GetPurchaseData(StoreManager.PurchaseID.BillionaireInvestment);
                if (_descriptionText != null)
                {
                    _descriptionText.text = temp._description;
                }
                if (_price != null)
                {
                    _price.text = temp.GetPrice().ToString("#,#");
                }
                break;
            case PopupTypes.GlobalInvestment:
                temp = StoreManager.GetPurchaseData(StoreManager.PurchaseID.GlobalInvestment);
                if (_descriptionText != null)
                {
                    _descriptionText.text = temp._description;
                }
                if (_price != null)
                {
                    _price.text = temp.GetPrice().ToString("#,#");
                }
                break;
            case PopupTypes.LocalInvestment:
                temp = StoreManager.GetPurchaseData(StoreManager.PurchaseID.LocalInvestment);
                if (_descriptionText != null)
                {
                    _descriptionText.text = temp._description;
                }
                if (_price != null)
                {
                    _price.text = temp.GetPrice().ToString("#,#");
                }
                break;
            case PopupTypes.SupportersInvestment:
                temp = StoreManager.GetPurchaseData(StoreManager.PurchaseID.SupportersInvestment);
                if (_descriptionText != null)
                {
                    _descriptionText.text = temp._description;
                }
                if (_price != null)
                {
                    _price.text = temp.GetPrice().ToString("#,#");
                }
                break;
            case PopupTypes.CelebrityInvestment:
                temp = StoreManager.GetPurchaseData(StoreManager.PurchaseID.CelebrityInvestment);
                if (_descriptionText != null)
                {
                    _descriptionText.text = temp._description;
                }
                if (_price != null)
                {
                    _price.text = temp.GetPrice().ToString("#,#");
                }
                break;
            case PopupTypes.ManagerAwayTrip:
                temp = StoreManager.GetPurchaseData(StoreManager.PurchaseID.ManagerAwayTrip);
                if (_descriptionText != null)
                {
                    _descriptionText.text = temp._description;
                }
                if (_price != null)
                {
                    _price.text = temp.GetPrice().ToString("#,#");
                }
                break;
        }
    }

    /// <summary>
    /// Runs on click. The purchase type must be set before BringIn so the popup shows this button's
    /// purchase rather than the one another button set earlier.
    /// </summary>
    private void BringInPopup()
    {
        //Depending on the type, set the corresponding purchase type, then show the thingo
        switch (_purchaseType)
        {
            case PopupTypes.FanbaseIncrease:
                _purchasePanel.SetPurchaseType(StoreManager.PurchaseID.FanbaseIncrease);
                break;
            case PopupTypes.FitnessCamp:
                _purchasePanel.SetPurchaseType(StoreManager.PurchaseID.FitnessCamp);
                break;
            case PopupTypes.MoraleCamp:
                _purchasePanel.SetPurchaseType(StoreManager.PurchaseID.MoraleCamp);
                break;
            case PopupTypes.LuxuryRetreat:
                _purchasePanel.SetPurchaseType(StoreManager.PurchaseID.LuxuryRetreat);
                break;
            case PopupTypes.SquadRehab:
                _purchasePanel.SetPurchaseType(StoreManager.PurchaseID.SquadRehabilitation);
                break;
            case PopupTypes.BillionaireInvestment:
                _purchasePanel.SetPurchaseType(StoreManager.PurchaseID.BillionaireInvestment);
                break;
            case PopupTypes.GlobalInvestment:
                _purchasePanel.SetPurchaseType(StoreManager.PurchaseID.GlobalInvestment);
                break;
            case PopupTypes.LocalInvestment:
                _purchasePanel.SetPurchaseType(StoreManager.PurchaseID.LocalInvestment);
                break;
            case PopupTypes.SupportersInvestment:
                _purchasePanel.SetPurchaseType(StoreManager.PurchaseID.SupportersInvestment);
                break;
            case PopupTypes.CelebrityInvestment:
                _purchasePanel.SetPurchaseType(StoreManager.PurchaseID.CelebrityInvestment);
                break;
            case PopupTypes.ManagerAwayTrip:
                _purchasePanel.SetPurchaseType(StoreManager.PurchaseID.ManagerAwayTrip);
                break;
        }
        _purchasePanel.BringIn();
    }
}
