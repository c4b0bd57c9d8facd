/*
 * Connects the game to Unity Purchasing for real-money products and also prices and applies
 * in-game actions that cost coins. Awake builds a store configuration from the default product
 * catalog and starts initialization. The store later calls OnInitialized, which stores the
 * controller and refreshes every registered button. InitiatePurchase locks UI input and remembers
 * the calling button; the store then answers through ProcessPurchase or OnPurchaseFailed, which
 * grant coins or levels, unlock input and notify that button. The static helpers work only on
 * coins: each one charges the current user through SpendCoins and applies its effect only when
 * that call returns true.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;


// Deriving the Store class from IStoreListener enables it to receive messages from Unity Purchasing.
public class StoreManager : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Keys for the coin-priced actions, used by the switches in GetPurchaseData, GetBasePrice and
    /// MakeCurrencyPurchase. PlayerRehab has the value 0, so a default-constructed CurrencyPurchase
    /// has that type.
    /// </summary>
    public enum PurchaseID
    {
        PlayerRehab,
        BoostReputation,
        FitnessCamp,
        MoraleCamp,
        LuxuryRetreat,
        SquadRehabilitation,
        TrainStaff,
        MoraleBoost,
        PotentialReport,
        SpeedUpScout,
        PRCampaign,
        BillionaireInvestment,
        LocalInvestment,
        GlobalInvestment,
        SupportersInvestment,
        CelebrityInvestment,
        FanbaseIncrease,
        StadiumUpgrade,
        StadiumExpedite,
        ConstructionExpedite,
        PlayerTraining,
        ManagerAwayTrip
    }

    /// <summary>
    /// Value type that carries one coin purchase's type, display text and price into
    /// MakeCurrencyPurchase. Because it is a struct, calling SetPrice on a copy leaves the
    /// original's price unchanged.
    /// </summary>
    public struct CurrencyPurchase
    {
        public PurchaseID _type;
        public string _name;
        public string _description;
        public string _info;
        /// <summary>
        /// Kept private so the price is read through GetPrice, which is what MakeCurrencyPurchase
        /// charges for most types.
        /// </summary>
        private int _basePrice;

        public CurrencyPurchase(PurchaseID type, string name, string description, string info, int price)
        {
            _type = type;
            _name = name;
            _description = description;
            _info = info;
            _basePrice = price;
        }

        public void SetPrice(int price)
        {
            _basePrice = price;
        }

        public int GetPrice()
        {
            return _basePrice;
        }

        public bool IsAvailable()
        {
            return true;
        }
    }

    /// <summary>
    /// Single live StoreManager; Awake sets it and destroys any later duplicate.
    /// </summary>
    private static StoreManager instance;

    /// <summary>
    /// Loaded in Awake and read by the catalog lookups and by RestorePurchases, which therefore
    /// work before the store has finished initializing.
    /// </summary>
    private ProductCatalog catalog;
    /// <summary>
    /// Null until OnInitialized runs; InitiatePurchase and GetProduct use this to tell whether the
    /// store is ready.
    /// </summary>
    protected IStoreController controller;
    protected IExtensionProvider extensions;
    /// <summary>
    /// Button that started the purchase in progress. Only one is held, so a second InitiatePurchase
    /// before a callback replaces it; both callbacks clear it after notifying.
    /// </summary>
    private IAPButton purchaseOrigin;
    /// <summary>
    /// Buttons that registered through AddButton, refreshed by OnInitialized once product data is
    /// available.
    /// </summary>
    private List<IAPButton> activeButtons = new List<IAPButton>();

    /// <summary>
    /// Runs once per object. The first instance survives scene loads and starts store
    /// initialization; later copies are destroyed before reaching the initialization code, so
    /// Initialize is not called twice from here.
    /// </summary>
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
            return;
        }

        // Every product in the default catalog is registered with the builder, so the catalog is
        // the only source of what the store knows about.
        catalog = ProductCatalog.LoadDefaultCatalog();
        StandardPurchasingModule module = StandardPurchasingModule.Instance();
        // Sets how the fake store used outside real app stores presents purchase prompts.
        module.useFakeStoreUIMode = FakeStoreUIMode.StandardUser;
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(module);
        foreach (var product in catalog.allProducts)
        {
            // When the catalog gives store-specific IDs, each is mapped to its store so one
            // product ID can stand for different IDs on different stores; otherwise the product ID
            // alone is registered.
            if (product.allStoreIDs.Count > 0)
            {
                var ids = new IDs();
                foreach (var storeID in product.allStoreIDs)
                {
                    ids.Add(storeID.id, storeID.store);
                }

                builder.AddProduct(product.id, product.type, ids);
            }
            else
            {
                builder.AddProduct(product.id, product.type);
            }
        }

        // Initialization is asynchronous: the result arrives later through OnInitialized or
        // OnInitializeFailed, not when this call returns.
        UnityPurchasing.Initialize(this, builder);
    }

    /// <summary>
    /// Null before the first Awake has run, so callers that run earlier get nothing.
    /// </summary>
    public static StoreManager Instance
    {
        get { return instance; }
    }

    public IStoreController StoreController
    {
        get { return controller; }
    }

    public IExtensionProvider ExtensionProvider
    {
        get { return extensions; }
    }

    /// <summary>
    /// Linear scan of the loaded catalog; returns false for an ID not in it, whether or not the
    /// store has initialized.
    /// </summary>
    public bool HasProductInCatalog(string productID)
    {
        foreach (var product in catalog.allProducts)
        {
            if (product.id == productID)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns the live Product once the store is ready. Before that it repeats the configuration
    /// built in Awake, starts initialization again and returns null, so callers must handle a null
    /// result.
    /// </summary>
    public Product GetProduct(string productID)
    {
        if (controller != null)
        {
            // Returns the product with the given ID from the controller's collection.
            return controller.products.WithID(productID);
        }

        StandardPurchasingModule module = StandardPurchasingModule.Instance();
        module.useFakeStoreUIMode = FakeStoreUIMode.StandardUser;
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(module);
        foreach (var product in catalog.allProducts)
        {
            if (product.allStoreIDs.Count > 0)
            {
                var ids = new IDs();
                foreach (var storeID in product.allStoreIDs)
                {
                    ids.Add(storeID.id, storeID.store);
                }

                builder.AddProduct(product.id, product.type, ids);
            }
            else
            {
                builder.AddProduct(product.id, product.type);
            }
        }

        UnityPurchasing.Initialize(this, builder);
        // Null signals that no product data is available yet.
        return null;
    }

    /// <summary>
    /// FirstOrDefault returns null when no catalog item has this ID.
    /// </summary>
    public ProductCatalogItem GetCatalogItem(string productID)
    {
        return catalog.allProducts.FirstOrDefault(p => p.id == productID);
    }

    /// <summary>
    /// A List allows the same button to be added twice; RemoveButton then removes only one
    /// occurrence.
    /// </summary>
    public void AddButton(IAPButton button)
    {
        activeButtons.Add(button);
    }

    public void RemoveButton(IAPButton button)
    {
        activeButtons.Remove(button);
    }

    /// <summary>
    /// Starts a real-money purchase. If the store is not initialized it only logs an error: input
    /// is not locked and no origin is recorded.
    /// </summary>
    public void InitiatePurchase(string productID, IAPButton callingButton = null)
    {
        if (controller == null)
        {
            Debug.LogError("Purchase failed because Purchasing was not initialized correctly");
            return;
        }

        // Input stays locked until ProcessPurchase or OnPurchaseFailed calls UnlockInput.
        UIManager.Instance.LockInput();
        // Stored before the store call so whichever callback arrives can notify this button; a
        // null button just means no button is notified.
        purchaseOrigin = callingButton;
        controller.InitiatePurchase(productID);
    }

    /// <summary>
    /// Called by Unity Purchasing after a successful Initialize; from here InitiatePurchase and
    /// GetProduct work against the live store.
    /// </summary>
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        this.controller = controller;
        this.extensions = extensions;

        // Buttons created before initialization can now update their text from product data.
        foreach (var button in activeButtons)
        {
            button.UpdateText();
        }
    }

    /// <summary>
    /// Only logs the reason; controller stays null, so later InitiatePurchase calls fail with a
    /// logged error.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.LogError(string.Format("Purchasing failed to initialize. Reason: {0}", error.ToString()));
    }

    /// <summary>
    /// Reapplies level upgrades for non-consumable catalog products whose store Product has a
    /// receipt. It uses the same ID-to-level mapping as ProcessPurchase. Consumables, products
    /// without a receipt and IDs outside the switch are skipped.
    /// </summary>
    public void RestorePurchases()
    {
        foreach (var product in catalog.allProducts)
        {
            if (product != null && product.type == ProductType.NonConsumable)
            {
                // Null while the store is not initialized, in which case the product is skipped.
                var oProduct = GetProduct(product.id);
                if (oProduct != null && oProduct.hasReceipt)
                {
                    switch (product.id)
                    {
                        case "Uefa2":
                            DataManager.Instance.CurrentUser.UpgradeToLevel(2);
                            break;
                        case "UefaB":
                            DataManager.Instance.CurrentUser.UpgradeToLevel(3);
                            break;
                        case "UEfaA":
                        case "UEfaAD":
                            DataManager.Instance.CurrentUser.UpgradeToLevel(4);
                            break;
                        case "UefaPro":
                        case "UefaProD":
                            DataManager.Instance.CurrentUser.UpgradeToLevel(5);
                            break;
                        case "UefaProCon":
                        case "UefaProConD":
                            DataManager.Instance.CurrentUser.UpgradeToLevel(6);
                            break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Called by Unity Purchasing for each completed transaction. It grants the reward matching the
    /// product ID to the current user, unlocks input and forwards the event to the originating
    /// button. Returning Complete tells the store the transaction is finished, so it is not
    /// delivered again.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        Debug.Log(e.purchasedProduct.definition.id);
        // With no current user nothing can be granted yet, so the product ID is recorded through
        // User.AddUnawardedPurchase and the transaction is still reported as Complete. This path
        // returns before UnlockInput and before notifying or clearing purchaseOrigin.
        if (DataManager.Instance.CurrentUser == null)
        {
            Debug.Log("Null user");
            User.AddUnawardedPurchase(e.purchasedProduct.definition.id);
            return PurchaseProcessingResult.Complete;
        }

        // Coin packs add a fixed amount and the level products call UpgradeToLevel; an ID with no
        // case grants nothing, yet the method still unlocks input and returns Complete.
        switch (e.purchasedProduct.definition.id)
        {
            case "CoinPack1":
                DataManager.Instance.CurrentUser.AddCoins(5000, true);
                break;
            case "CoinPack2":
                DataManager.Instance.CurrentUser.AddCoins(8000, true);
                break;
            case "CoinPack3":
                DataManager.Instance.CurrentUser.AddCoins(15000, true);
                break;
            case "CoinPack4":
                DataManager.Instance.CurrentUser.AddCoins(40000, true);
                break;
            case "CoinPack5":
                DataManager.Instance.CurrentUser.AddCoins(100000, true);
                break;
            case "Uefa2":
                DataManager.Instance.CurrentUser.UpgradeToLevel(2);
                break;
            case "UefaB":
                DataManager.Instance.CurrentUser.UpgradeToLevel(3);
                break;
            case "UEfaA":
            case "UEfaAD":
                DataManager.Instance.CurrentUser.UpgradeToLevel(4);
                break;
            case "UefaPro":
            case "UefaProD":
                DataManager.Instance.CurrentUser.UpgradeToLevel(5);
                break;
            case "UefaProCon":
            case "UefaProConD":
                DataManager.Instance.CurrentUser.UpgradeToLevel(6);
                break;
        }

        // Runs for every delivered purchase, including those not started through InitiatePurchase,
        // in which case purchaseOrigin is usually null and no button is notified.
        UIManager.Instance.UnlockInput();
        if (purchaseOrigin != null)
        {
            purchaseOrigin.ProcessPurchase(e);
            // Cleared so a later purchase from another source is not reported to this button.
            purchaseOrigin = null;
        }

        return PurchaseProcessingResult.Complete;
    }

    /// <summary>
    /// The button is notified before input is unlocked. purchaseOrigin is cleared here too, so a
    /// failed attempt does not leak into the next purchase.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
    {
        if (purchaseOrigin != null)
        {
            purchaseOrigin.OnPurchaseFailed(product, reason);
            purchaseOrigin = null;
        }

        UIManager.Instance.UnlockInput();
    }

    /// <summary>
    /// Builds the purchase description shown for a given action. Several types get empty strings
    /// for name, description and info; the rest get localized text. Every type gets its price from
    /// GetBasePrice.
    /// </summary>
    public static CurrencyPurchase GetPurchaseData(PurchaseID pID)
    {
        // A new struct starts with a zero price; SetPrice below replaces it.
        CurrencyPurchase p = new CurrencyPurchase();
        p._type = pID;

        switch (pID)
        {
            case PurchaseID.PlayerRehab:
                p._name = string.Empty;
                p._description = string.Empty;
                p._info = string.Empty;
                break;
            case PurchaseID.BoostReputation:
                p._name = string.Empty;
                p._description = string.Empty;
                p._info = string.Empty;
                break;
            case PurchaseID.FitnessCamp:
                p._name = I2.Loc.ScriptLocalization.PurchaseFitnessCampName;
                p._description = I2.Loc.ScriptLocalization.PurchaseFitnessCampDescription;
                p._info = I2.Loc.ScriptLocalization.PurchaseFitnessCampInfo;
                break;
            case PurchaseID.MoraleCamp:
                p._name = I2.Loc.ScriptLocalization.PurchaseMoraleCampName;
                p._description = I2.Loc.ScriptLocalization.PurchaseMoraleCampDescription;
                p._info = I2.Loc.ScriptLocalization.PurchaseMoraleCampInfo;
                break;
            case PurchaseID.LuxuryRetreat:
                p._name = I2.Loc.ScriptLocalization.PurchaseLuxuryRetreatName;
                p._description = I2.Loc.ScriptLocalization.PurchaseLuxuryRetreatDescription;
                p._info = I2.Loc.ScriptLocalization.PurchaseLuxuryRetreatInfo;
                break;
            case PurchaseID.SquadRehabilitation:
                p._name = I2.Loc.ScriptLocalization.PurchaseSquadRehabilitationName;
                p._description = I2.Loc.ScriptLocalization.PurchaseSquadRehabilitationDescription;
                p._info = I2.Loc.ScriptLocalization.PurchaseSquadRehabilitationInfo;
                break;
            case PurchaseID.TrainStaff:
                p._name = string.Empty;
                p._description = string.Empty;
                p._info = string.Empty;
                break;
            case PurchaseID.MoraleBoost:
                p._name = string.Empty;
                p._description = string.Empty;
                p._info = string.Empty;
                break;
            case PurchaseID.PotentialReport:
                p._name = string.Empty;
                p._description = string.Empty;
                p._info = string.Empty;
                break;
            case PurchaseID.SpeedUpScout:
                p._name = string.Empty;
                p._description = string.Empty;
                p._info = string.Empty;
                break;
            case PurchaseID.PRCampaign:
                p._name = I2.Loc.ScriptLocalization.PurchasePRCampaignName;
                p._description = I2.Loc.ScriptLocalization.PurchasePRCampaignDescription;
                p._info = I2.Loc.ScriptLocalization.PurchasePRCampaignInfo;
                break;
            case PurchaseID.BillionaireInvestment:
                p._name = I2.Loc.ScriptLocalization.PurchaseBillionaireInvestmentName;
                p._description = I2.Loc.ScriptLocalization.PurchaseBillionaireInvestmentDescription;
                p._info = I2.Loc.ScriptLocalization.PurchaseBillionaireInvestmentInfo;
                break;
            case PurchaseID.LocalInvestment:
                p._name = I2.Loc.ScriptLocalization.PurchaseLocalInvestmentName;
                p._description = I2.Loc.ScriptLocalization.PurchaseLocalInvestmentDescription;
                p._info = I2.Loc.ScriptLocalization.PurchaseLocalInvestmentInfo;
                break;
            case PurchaseID.GlobalInvestment:
                p._name = I2.Loc.ScriptLocalization.PurchaseGlobalInvestmentName;
                p._description = I2.Loc.ScriptLocalization.PurchaseGlobalInvestmentDescription;
                p._info = I2.Loc.ScriptLocalization.PurchaseGlobalInvestmentInfo;
                break;
            case PurchaseID.SupportersInvestment:
                p._name = I2.Loc.ScriptLocalization.PurchaseSupportersInvestmentName;
                p._description = I2.Loc.ScriptLocalization.PurchaseSupportersInvestmentDescription;
                p._info = I2.Loc.ScriptLocalization.PurchaseSupportersInvestmentInfo;
                break;
            case PurchaseID.CelebrityInvestment:
                p._name = I2.Loc.ScriptLocalization.PurchaseCelebrityInvestmentName;
                p._description = I2.Loc.ScriptLocalization.PurchaseCelebrityInvestmentDescription;
                p._info = I2.Loc.ScriptLocalization.PurchaseCelebrityInvestmentInfo;
                break;
            case PurchaseID.FanbaseIncrease:
                p._name = I2.Loc.ScriptLocalization.PurchaseFanbaseIncreaseName;
                p._description = I2.Loc.ScriptLocalization.PurchaseFanbaseIncreaseDescription;
                p._info = I2.Loc.ScriptLocalization.PurchaseFanbaseIncreaseInfo;
                break;
            case PurchaseID.StadiumUpgrade:
                p._name = string.Empty;
                p._description = string.Empty;
                p._info = string.Empty;
                break;
            case PurchaseID.StadiumExpedite:
                p._name = string.Empty;
                p._description = string.Empty;
                p._info = string.Empty;
                break;
            case PurchaseID.ConstructionExpedite:
                p._name = string.Empty;
                p._description = string.Empty;
                p._info = string.Empty;
                break;
            case PurchaseID.PlayerTraining:
                p._name = string.Empty;
                p._description = string.Empty;
                p._info = string.Empty;
                break;
            case PurchaseID.ManagerAwayTrip:
                p._name = I2.Loc.ScriptLocalization.PurchaseManagerAwayTripName;
                p._description = I2.Loc.ScriptLocalization.PurchaseManagerAwayTripDescription;
                // The info text is a format string whose placeholder is filled with the manager
                // morale string returned by MoraleManager.
                p._info = string.Format(I2.Loc.ScriptLocalization.PurchaseManagerAwayTripInfo, MoraleManager.GetManagerMoraleStringAfterSendManagerAway());
                break;
        }

        // Reads the current user for BillionaireInvestment, so that type needs a current user at
        // this point.
        p.SetPrice(GetBasePrice(pID));
        return p;
    }

    /// <summary>
    /// Coin price for each action. Most are constants; BillionaireInvestment grows with this
    /// season's count, for example two earlier investments give 20000 + 10000 × 2 = 40000.
    /// </summary>
    public static int GetBasePrice(PurchaseID pID)
    {
        switch (pID)
        {
            case PurchaseID.PlayerRehab:
                return 25;
            case PurchaseID.BoostReputation:
                return 5000;
            case PurchaseID.FitnessCamp:
                return 2500;
            case PurchaseID.MoraleCamp:
                return 2500;
            case PurchaseID.LuxuryRetreat:
                return 5000;
            case PurchaseID.SquadRehabilitation:
                return 5000;
            case PurchaseID.TrainStaff:
                return 8000;
            case PurchaseID.MoraleBoost:
                return 250;
            case PurchaseID.PotentialReport:
                return 1500;
            case PurchaseID.SpeedUpScout:
                return 500;
            case PurchaseID.PRCampaign:
                return 3000;
            case PurchaseID.BillionaireInvestment:
                // Dereferences CurrentUser, so this case needs a current user; no other case reads
                // it.
                return 20000 + (10000 * DataManager.Instance.CurrentUser.BillionaireInvestmentsThisSeason);
            case PurchaseID.LocalInvestment:
                return 8000;
            case PurchaseID.GlobalInvestment:
                return 12000;
            case PurchaseID.SupportersInvestment:
                return 7500;
            case PurchaseID.CelebrityInvestment:
                return 6500;
            case PurchaseID.FanbaseIncrease:
                return 7500;
            case PurchaseID.StadiumUpgrade:
                return 15000;
            case PurchaseID.StadiumExpedite:
                return 27;
            case PurchaseID.ConstructionExpedite:
                return 20;
            case PurchaseID.PlayerTraining:
                return 1500;
            case PurchaseID.ManagerAwayTrip:
                return 1000;
        }

        // Reached only for an integer cast to PurchaseID that matches no case, giving a price of
        // 0.
        return 0;
    }

    /// <summary>
    /// Scales the TrainStaff base price of 8000 by the staff position: Manager 8000 × 2 = 16000,
    /// AssistantManager (int)(8000 × 1.5) = 12000, Coach (int)(8000 × 1.25) = 10000, and any other
    /// position 8000. A null staff costs 0.
    /// </summary>
    public static int GetStaffTrainingPrice(Staff staff)
    {
        if (staff == null) return 0;

        switch (staff.Position)
        {
            case StaffType.Manager:
                return GetBasePrice(PurchaseID.TrainStaff) * 2;
            case StaffType.AssistantManager:
                // The float product is truncated to an int, so any fractional part is dropped.
                return (int)(GetBasePrice(PurchaseID.TrainStaff) * 1.5f);
            case StaffType.Coach:
                return (int)(GetBasePrice(PurchaseID.TrainStaff) * 1.25f);
            default:
                return GetBasePrice(PurchaseID.TrainStaff);
        }
    }

    /// <summary>
    /// Price scales with recovery time: at 25 coins per day, 4 estimated days cost 100, and 0 days
    /// cost 0. A null player throws.
    /// </summary>
    public static int GetPlayerRehabPrice(Player player)
    {
        return GetBasePrice(PurchaseID.PlayerRehab) * player.GetEstimatedDaysLeftUntilRecovery();
    }

    /// <summary>
    /// Applies only to an injured player with fitness below 60; otherwise it returns false without
    /// charging. When SpendCoins succeeds the remaining recovery days are halved.
    /// </summary>
    public static bool PurchasePlayerRehab(Player player)
    {
        var user = DataManager.Instance.CurrentUser;
        if (player.IsInjured() && player.Fitness < 60f)
        {
            if (user.SpendCoins(GetPlayerRehabPrice(player)))
            {
                player.HalfDaysToRecovery();
                return true;
            }
            return false;
        }

        return false;
    }

    /// <summary>
    /// Charges the SpeedUpScout price, then passes the position to
    /// TransferMarket.OptimizeScoutSearch.
    /// </summary>
    public static bool PurchaseExpeditedScoutSearch(PlayingPosition position)
    {
        var user = DataManager.Instance.CurrentUser;

        if (user.SpendCoins(GetBasePrice(PurchaseID.SpeedUpScout)))
        {
            TransferMarket.OptimizeScoutSearch(position);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Only charges the price from GetStaffTrainingPrice and reports whether SpendCoins succeeded;
    /// nothing on the staff object is changed here.
    /// </summary>
    public static bool PurchaseStaffTraining(Staff staff)
    {
        var user = DataManager.Instance.CurrentUser;

        if (user.SpendCoins(GetStaffTrainingPrice(staff)))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// On a successful charge the staff member's morale is adjusted by 20 through AdjustMorale.
    /// </summary>
    public static bool PurchaseStaffMoraleBoost(Staff staff)
    {
        var user = DataManager.Instance.CurrentUser;

        if (user.SpendCoins(GetBasePrice(PurchaseID.MoraleBoost)))
        {
            staff.AdjustMorale(20f);
            return true;
        }

        return false;
    }

    /// <summary>
    /// The caller supplies the cost, so the ConstructionExpedite base price is not consulted here.
    /// </summary>
    public static bool PurchaseExpeditedConstruction(ConstructionJob job, int cost)
    {
        var user = DataManager.Instance.CurrentUser;

        if (user.SpendCoins(cost))
        {
            job.Expedite();
            return true;
        }

        return false;
    }

    /// <summary>
    /// On a successful charge the player is marked through PotentialScouted.
    /// </summary>
    public static bool PurchasePotentialReport(Player player)
    {
        var user = DataManager.Instance.CurrentUser;
        if (user.SpendCoins(GetBasePrice(PurchaseID.PotentialReport)))
        {
            player.PotentialScouted();
            return true;
        }

        return false;
    }

    /// <summary>
    /// Charges the StadiumUpgrade price, then starts a stadium construction job one tier above the
    /// club's current stadium tier.
    /// </summary>
    public static bool PurchaseStadiumUpgrade()
    {
        var user = DataManager.Instance.CurrentUser;

        if (user.SpendCoins(GetBasePrice(PurchaseID.StadiumUpgrade)))
        {
            Club club = GameManager.Instance.GetMyClub();
            ConstructionController.BeginNewConstructionJob(club, ConstructionType.stadium, club.GetStadiumTier() + 1, 0, false, 1);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Applies a CurrencyPurchase built by GetPurchaseData. Most cases charge the price stored in
    /// the struct and apply their effect only when SpendCoins returns true, so a failed charge
    /// changes nothing. Types with no case, such as PlayerRehab or TrainStaff, return false without
    /// charging.
    /// </summary>
    public static bool MakeCurrencyPurchase(CurrencyPurchase purchase)
    {
        var user = DataManager.Instance.CurrentUser;

        switch (purchase._type)
        {
            // Raises the user's reputation by 5 through AdjustReputation.
            case PurchaseID.BoostReputation:
                if (user.SpendCoins(purchase.GetPrice()))
                {
                    DataManager.Instance.CurrentUser.AdjustReputation(5f);
                    return true;
                }
                return false;
            case PurchaseID.FitnessCamp:
                if (user.SpendCoins(purchase.GetPrice()))
                {
                    var club = GameManager.Instance.GetMyClub();
                    club._squadController.SendPlayersToFitnessCamp();
                    return true;
                }
                return false;
            case PurchaseID.MoraleCamp:
                if (user.SpendCoins(purchase.GetPrice()))
                {
                    MoraleManager.SendStaffAndPlayersOnMoraleCamp();
                    return true;
                }
                return false;
            // One charge applies three effects: boosted squad fitness, maximum squad morale and
            // maximum staff morale.
            case PurchaseID.LuxuryRetreat:
                if (user.SpendCoins(purchase.GetPrice()))
                {
                    Club club = GameManager.Instance.GetMyClub();
                    club._squadController.BoostSquadFitness();
                    club._squadController.MaxSquadMorale();
                    club._staffController.MaxStaffMorale();
                    return true;
                }
                return false;
            // Checks for injured players before charging, so an empty injury list costs nothing.
            // This case charges GetBasePrice rather than the struct's price.
            case PurchaseID.SquadRehabilitation:
                Club clubB = GameManager.Instance.GetMyClub();
                List<Player> injuredPlayers = clubB._squadController.GetInjuredPlayers();
                if (injuredPlayers.Count > 0)
                {
                    if (user.SpendCoins(GetBasePrice(PurchaseID.SquadRehabilitation)))
                    {
                        for (int i = 0; i < injuredPlayers.Count; i++)
                        {
                            // Only players still injured and below 60 fitness have their recovery
                            // days halved; the others in the list are left as they are, and the
                            // price has already been charged at this point.
                            if (injuredPlayers[i].IsInjured() && injuredPlayers[i].Fitness < 60f)
                            {
                                injuredPlayers[i].HalfDaysToRecovery();
                            }
                        }
                        return true;
                    }
                    return false;
                }
                else
                {
                    Debug.Log("Purchase failed no injured players");
                    return false;
                }
            // Adjusts both board and fan confidence by 20.
            case PurchaseID.PRCampaign:
                if (user.SpendCoins(purchase.GetPrice()))
                {
                    DataManager.Instance.CurrentUser.AdjustBoardConfidenceInYou(20f);
                    DataManager.Instance.CurrentUser.AdjustFansConfidenceInYou(20f);
                    return true;
                }
                return false;
            // The struct's price was computed from the season count when GetPurchaseData ran, so a
            // struct built earlier charges that earlier price.
            case PurchaseID.BillionaireInvestment:
                if (user.SpendCoins(purchase.GetPrice()))
                {
                    Club club = GameManager.Instance.GetMyClub();
                    club._financeController.ClubInvestment(FinanceController.InvestmentType.Billionaire);
                    return true;
                }
                return false;
            case PurchaseID.LocalInvestment:
                if (user.SpendCoins(purchase.GetPrice()))
                {
                    Club club = GameManager.Instance.GetMyClub();
                    club._financeController.ClubInvestment(FinanceController.InvestmentType.Local);
                    return true;
                }
                return false;
            case PurchaseID.GlobalInvestment:
                if (user.SpendCoins(purchase.GetPrice()))
                {
                    Club club = GameManager.Instance.GetMyClub();
                    club._financeController.ClubInvestment(FinanceController.InvestmentType.Global);
                    return true;
                }
                return false;
            case PurchaseID.SupportersInvestment:
                if (user.SpendCoins(purchase.GetPrice()))
                {
                    Club club = GameManager.Instance.GetMyClub();
                    club._financeController.ClubInvestment(FinanceController.InvestmentType.Supporters);
                    return true;
                }
                return false;
            case PurchaseID.CelebrityInvestment:
                if (user.SpendCoins(purchase.GetPrice()))
                {
                    Club club = GameManager.Instance.GetMyClub();
                    club._financeController.ClubInvestment(FinanceController.InvestmentType.Celebrity);
                    return true;
                }
                return false;
            // Fails without charging when there is no club or CanIncreaseFanbase returns false.
            // The gain is the fanbase divided by 20 in integer arithmetic, so 12345 gains 617 and
            // a fanbase below 20 gains 0.
            case PurchaseID.FanbaseIncrease:
                Club myClub = GameManager.Instance.GetMyClub();
                if (myClub != null)
                {
                    if (myClub.CanIncreaseFanbase())
                    {
                        if (user.SpendCoins(purchase.GetPrice()))
                        {
                            myClub.AdjustFanbase(myClub.Fanbase / 20);
                            return true;
                        }
                    }
                }
                return false;
            // Same effect as PurchaseStadiumUpgrade, but it charges the price stored in the
            // struct.
            case PurchaseID.StadiumUpgrade:
                if (user.SpendCoins(purchase.GetPrice()))
                {
                    Club club = GameManager.Instance.GetMyClub();
                    ConstructionController.BeginNewConstructionJob(club, ConstructionType.stadium, club.GetStadiumTier() + 1, 0, false, 1);
                    return true;
                }
                return false;
            // Expedites the stadium job by club ID; the price charged is the struct's price, not a
            // cost passed in as in PurchaseExpeditedConstruction.
            case PurchaseID.StadiumExpedite:
                if (user.SpendCoins(purchase.GetPrice()))
                {
                    Club club = GameManager.Instance.GetMyClub();
                    ConstructionController.ExpediteConstruction(club.ClubID, ConstructionType.stadium);
                    return true;
                }
                return false;
            case PurchaseID.ManagerAwayTrip:
                if (user.SpendCoins(purchase.GetPrice()))
                {
                    MoraleManager.SendManagerAway();
                    return true;
                }
                return false;
            default:
                return false;
        }
    }
}
