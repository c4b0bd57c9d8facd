// The start: builds what the game's scene would hold (one object per manager, the panels with the
// names and MainNav order the code's fixed indices need) and wires the references a scene would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the objects, panels and references a loaded scene would have. Build resets the old state,
/// creates the managers, the panels and inactive row templates, fills every reference field through
/// Wire and Make, and finally wakes the panels.
/// </summary>
public static class Scene
{
    // MainNav: the code opens panels 7, 18, 33, 34 and 40 by index.
    static readonly (string name, Type type)[] MainNav =
    {
        ("Home", typeof(HomeScreen_Panel)),                       // 0
        ("Jobs", typeof(JobsPanel)),
        ("Mailbox", typeof(MailBox_Panel)),
        ("Competitions", typeof(CompetitionDisplay_Panel)),
        ("Finances", typeof(FinancesPanel)),
        ("Financial Breakdown", typeof(FinancialBreakdown_Panel)),
        ("Options", typeof(OptionsPanel)),
        ("Mail", typeof(MailDisplay_Panel)),                      // 7
        ("Settings", typeof(SettingsPanel)),
        ("Scouts", typeof(ScoutPanel)),
        ("Scout Search", typeof(ScoutSearch_Panel)),              // 10
        ("Transfers", typeof(TransferMarketMain_Panel)),
        ("Unused 12", typeof(BasePanel)),
        ("Transfer Market", typeof(TransferMarket_Panel)),
        ("Transfers Targets", typeof(TransferMarketShortlist_Panel)),
        ("Staff Search", typeof(StaffTransferFilter_Panel)),      // 15
        ("Editor", typeof(EditorMain)),
        ("Team Main", typeof(BasePanel)),
        ("My Player", typeof(PlayerInfo_Panel)),                  // 18
        ("Staff Main", typeof(BasePanel)),
        ("Board - Club Overview", typeof(BasePanel)),             // 20
        ("Commercial Overview", typeof(MatchdayRevenuePanel)),
        ("ConstructionPanel", typeof(BasePanel)),
        ("Manager Recommendations", typeof(BasePanel)),
        ("The Board - Main", typeof(BasePanel)),
        ("Staff Card", typeof(StaffDataCard)),                    // 25
        ("Board Targets", typeof(BasePanel)),
        ("Fans", typeof(BasePanel)),
        ("Facilities", typeof(BasePanel)),
        ("Squad", typeof(SquadDisplayPanel)),
        ("Youth", typeof(YouthPanel)),                            // 30
        ("Injuries", typeof(InjuriesPanel)),
        ("Calendar", typeof(BasePanel)),
        ("Staff Market", typeof(StaffTransferMarket_Panel)),      // 33
        ("Player", typeof(PlayerInfo_Panel)),                     // 34
        ("League Tables", typeof(BasePanel)),                     // 35
        ("Store", typeof(BasePanel)),
        ("Investments", typeof(BasePanel)),
        ("Match Day", typeof(BasePanel)),
        ("Press", typeof(BasePanel)),
        ("Staff Search Card", typeof(StaffSearchDataCard)),       // 40
    };

    /// <summary>
    /// Entries that are plain BasePanel are never handed out by type in Make. The two
    /// NotificationPopUp entries and the two TransferFilter_Panel entries are told apart only by
    /// name.
    /// </summary>
    static readonly (string name, Type type)[] PopUps =
    {
        ("Ticker Tape", typeof(TickerTapePopUp)),
        ("Newspaper", typeof(Newspaper)),
        ("Rewards", typeof(RewardsPopUp)),
        ("Notification", typeof(NotificationPopUp)),
        ("Warning", typeof(NotificationPopUp)),
        ("Resign", typeof(ResignPopup)),
        ("Interview", typeof(InterviewPanel)),
        ("Physio", typeof(PhysioPopUp)),
        ("Not Enough Funds", typeof(NotEnoughFundsPopUp)),
        ("Scout Speed Up", typeof(ScoutSpeedupPurchase_Popup)),
        ("Ticket Price", typeof(SetTicketPricePopUp)),
        ("Question", typeof(SimpleQuestionPopUp)),
        ("Specialist Training", typeof(SpecialistTrainingPopUp)),
        ("Sponsorship", typeof(SponsorshipContractPopUp)),
        ("Terminate Contract", typeof(StaffTerminateContractPopUp)),
        ("Staff Training", typeof(StaffTrainingPopUp)),
        ("Text Entry", typeof(TextEntryPopUp)),
        // the filters open over the list they refine (TransferFilter_Panel finds it with FindObjectOfType)
        ("Transfers Player Search", typeof(TransferFilter_Panel)),
        ("Transfers Targets Filter", typeof(TransferFilter_Panel)),
        ("Transfer List", typeof(TransferListPlayerPopUp)),
        ("Make Offer", typeof(TransfersMakeOfferPopUp)),
        ("Force Tactics", typeof(ForceTacticsPopUp)),
        ("Renew Contract", typeof(StaffRenewContractPopUp)),
        ("Purchase", typeof(PurchasePopup)),
        ("Hints And Tips", typeof(HintsAndTipsPanel)),
        ("Buy Coins", typeof(BasePanel)),
        ("Board - IAP Pop Up - Raise Finance", typeof(BasePanel)),
        ("You IAP Pop Up - Upgrade Badge", typeof(BasePanel)),
    };

    /// <summary>
    /// One object each at the root. Make hands each manager to any field whose type it fits.
    /// </summary>
    static readonly Type[] Managers =
    {
        typeof(DataManager), typeof(PanelManager), typeof(UIManager), typeof(AvatarManager), typeof(StoreManager),
        typeof(SocialManager), typeof(StatsChangeManager), typeof(SoundManager), typeof(GameManager),
    };

    // The rows the code instantiates: one inactive template each, as a scene's prefabs.
    static readonly Type[] Prefabs =
    {
        typeof(EmailEntry), typeof(CompetitionEntry), typeof(JobButton), typeof(TransferMarketListItem),
        typeof(TransferEntryListItem), typeof(StaffTransferMarket_ListItem), typeof(MatchDay_Controller),
        typeof(SquadDisplayPanel_Entry), typeof(InjuredPlayerBtn), typeof(YouthPlayerBtn),
    };

    // The row prefab of each panel's ManagedScrollList.
    static readonly Dictionary<Type, Type> ListRows = new Dictionary<Type, Type>
    {
        [typeof(TransferMarket_Panel)] = typeof(TransferMarketListItem), [typeof(TransferMarketShortlist_Panel)] = typeof(TransferMarketListItem),
        [typeof(TransferMarketMain_Panel)] = typeof(TransferEntryListItem), [typeof(StaffTransferMarket_Panel)] = typeof(StaffTransferMarket_ListItem),
        [typeof(StaffDataCard)] = typeof(StaffTransferMarket_ListItem),
    };

    // Array fields a scene fills, with their lengths.
    static readonly Dictionary<string, int> ArrayLengths = new Dictionary<string, int>
    {
        ["_countryIcons"] = 6, ["primaryColParts"] = 1, ["secondaryColParts"] = 1, ["CanResignBtns"] = 1,
        ["CantResignBtns"] = 1, ["_searchDisplays"] = 3, ["PrefferedCountryToggles"] = 5, ["LanguageToggles"] = 10,
        ["actionBtns"] = 4, ["actionBtnsText"] = 4, ["_transferActivityButtons"] = 3, ["_clGroups"] = 8,
    };

    /// <summary>
    /// The root objects of this build. Their MonoBehaviours are the first ones queued for wiring.
    /// </summary>
    static readonly List<GameObject> Built = new List<GameObject>();

    /// <summary>Builds the scene; the game starts on the first frame (GameManager.Start).</summary>
    public static void Build(string saveFolder = null)
    {
        // Without a folder, the path set by an earlier Build stays in place.
        if (saveFolder != null) Application.persistentDataPath = saveFolder;
        PlayerPrefs.Reload();
        EngineLoop.Reset();
        Built.Clear();
        // The singletons are cleared before the new managers are added. AvatarManager.Awake, for
        // one, keeps an Instance that is already set, so it would keep the old object.
        ResetSingletons();

        var prefabRoot = new GameObject("Prefabs");
        // The template root is inactive, so the row templates never show. It is not in Built; the
        // templates are queued on their own.
        prefabRoot.SetActive(false);
        var prefabs = Prefabs.ToDictionary(t => t, t => Add(new GameObject(t.Name), t, prefabRoot.transform));

        var managers = Managers.Select(t => Add(new GameObject(t.Name), t, null)).ToList();
        var canvas = new GameObject("Canvas");
        Built.Add(canvas);
        var panelManager = (PanelManager)managers.First(m => m is PanelManager);
        var mainNav = new PanelManager.PanelGroup { m_name = "MainNav" };
        var popUps = new PanelManager.PanelGroup { m_name = "PopUps" };
        panelManager.m_panelGroups.Add(mainNav);
        panelManager.m_panelGroups.Add(popUps);
        // Panels are added in array order, which gives the indices MainNav's fixed numbers refer
        // to. The MainNav group comes first and the PopUps group second.
        foreach (var (name, type) in MainNav) mainNav.m_panels.Add(Panel(name, type, canvas));
        foreach (var (name, type) in PopUps) popUps.m_panels.Add(Panel(name, type, canvas));

        var panels = mainNav.m_panels.Concat(popUps.m_panels).ToList();
        // First throws when no panel has the name.
        BasePanel Named(string n) => panels.First(p => p.gameObject.name == n);
        // These fields cannot be chosen by type: Buy Coins is a plain BasePanel, and there are two
        // NotificationPopUps.
        panelManager.m_purchaseCoinsPanel = Named("Buy Coins");
        panelManager.m_newspapers = new[] { (Newspaper)Named("Newspaper") };
        panelManager.m_notificationPopUp = (NotificationPopUp)Named("Notification");
        panelManager.m_warningPopUp = (NotificationPopUp)Named("Warning");
        ((StaffTerminateContractPopUp)Named("Terminate Contract")).notification = panelManager.m_notificationPopUp;
        // The store rows are made before the queue is filled, so their components are wired too.
        StoreRows(Named);

        Pending.AddRange(Built.SelectMany(g => g.GetComponentsInChildren<MonoBehaviour>()));
        Pending.AddRange(prefabs.Values.SelectMany(p => p.GetComponentsInChildren<MonoBehaviour>()));
        // The settings panel shows the device's locale; its audio label follows the language's font.
        var settings = (SettingsPanel)Named("Settings");
        var locale = new GameObject("Locale");
        locale.transform.SetParent(settings.transform);
        locale.AddComponent<Text>();
        locale.AddComponent<PreciseLocaleText>();
        Pending.Add(settings.audioText.gameObject.AddComponent<FontUtility>());
        // The queue is emptied from the front. Make appends each widget it creates, so nested
        // widgets are wired in turn until none are added.
        while (Pending.Count > 0)
        {
            var mb = Pending[0];
            Pending.RemoveAt(0);
            Wire(mb, panels, managers, prefabs);
        }
        // The market's filter sorts; the shortlist's picks who shortlisted.
        Unwire(Named("Transfers Player Search"), "_shortlistedBy");
        // Unwiring comes after the wiring loop, because Wire refills any field that is null.
        Unwire(Named("Transfers Targets Filter"), "_sortOrder", "_interestedInClub");
        var scouts = (ScoutPanel)Named("Scouts");
        // Both fields are set by name. The filters are distinct types that Make would match; the
        // shortlist and the search are each handed over once set.
        scouts._shortlistPanel = Named("Transfers Targets");
        scouts._searchPanel = Named("Scout Search");
        // The match day opens its pre-match screen.
        ((MatchDay_Controller)prefabs[typeof(MatchDay_Controller)]).PrematchPanel = Named("Match Day");
        // The competitions panel's table and groups sit in the holders it shows and hides.
        var competitions = (CompetitionDisplay_Panel)Named("Competitions");
        // _leagueDisplay is not public, so it is read through reflection.
        var table = (Component)typeof(CompetitionDisplay_Panel).GetField("_leagueDisplay", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(competitions);
        // Reparenting into the holder means that showing or hiding the holder also shows or hides
        // the table and the groups.
        table.transform.SetParent(competitions._leagueDisplayHolder.transform);
        foreach (var group in competitions._clGroups) group.transform.SetParent(competitions._clGroupsHolder.transform);
        // A scene's panels load active and are then hidden: each has woken before the first command.
        foreach (var panel in panels) EngineLoop.Awaken(panel.gameObject);
    }

    /// <summary>
    /// Filled by Build and added to by Make. Wire pops each entry from it once.
    /// </summary>
    static readonly List<MonoBehaviour> Pending = new List<MonoBehaviour>();

    /// <summary>
    /// Each named field must be a non-public instance field that holds a component. Its whole
    /// object is destroyed and the field is cleared.
    /// </summary>
    static void Unwire(Component c, params string[] fields)
    {
        foreach (var name in fields)
        {
            var f = c.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            UnityEngine.Object.Destroy(((Component)f.GetValue(c)).gameObject);
            f.SetValue(c, null);
        }
    }

    // The store's rows: coin items and investments open the purchase pop-up, the PR campaign and the
    // construction screen's stadium upgrade and expedite buy at once; the coin balances.
    static void StoreRows(Func<string, BasePanel> named)
    {
        // Each button's object is named after its type, for example FitnessCamp under Store. The
        // Raise Finance pop-up reuses the list of investments.
        var items = new[] { PurchasePopup_Button.PopupTypes.FitnessCamp, PurchasePopup_Button.PopupTypes.MoraleCamp,
            PurchasePopup_Button.PopupTypes.LuxuryRetreat, PurchasePopup_Button.PopupTypes.SquadRehab, PurchasePopup_Button.PopupTypes.FanbaseIncrease,
            PurchasePopup_Button.PopupTypes.ManagerAwayTrip };
        var investments = new[] { PurchasePopup_Button.PopupTypes.BillionaireInvestment, PurchasePopup_Button.PopupTypes.LocalInvestment,
            PurchasePopup_Button.PopupTypes.GlobalInvestment, PurchasePopup_Button.PopupTypes.SupportersInvestment,
            PurchasePopup_Button.PopupTypes.CelebrityInvestment };
        foreach (var (panel, types) in new[] { ("Store", items), ("Investments", investments), ("Board - IAP Pop Up - Raise Finance", investments) })
            foreach (var type in types) Child<PurchasePopup_Button>(named(panel), type.ToString())._purchaseType = type;
        // PurchaseButton goes onto a new Button object named after its id, for example
        // StadiumUpgrade under ConstructionPanel.
        foreach (var (panel, id) in new[] { ("Store", StoreManager.PurchaseID.PRCampaign),
                     ("ConstructionPanel", StoreManager.PurchaseID.StadiumUpgrade), ("ConstructionPanel", StoreManager.PurchaseID.StadiumExpedite) })
            Child<Button>(named(panel), id.ToString()).gameObject.AddComponent<PurchaseButton>()._purchaseID = id;
        // The CurrencyDisplay is not kept: only the object, named Coins, is needed.
        foreach (var panel in new[] { "Store", "Investments", "Buy Coins" }) Child<CurrencyDisplay>(named(panel), "Coins");
    }

    static T Child<T>(BasePanel panel, string name) where T : Component
    {
        var go = new GameObject(name);
        go.transform.SetParent(panel.transform);
        return go.AddComponent<T>();
    }

    static void ResetSingletons()
    {
        GameManager.Instance = null; DataManager.Instance = null; PanelManager.Instance = null;
        UIManager.Instance = null; AvatarManager.Instance = null; StatsChangeManager.Instance = null;
        foreach (var t in new[] { typeof(StoreManager), typeof(SocialManager), typeof(SoundManager) })
        {
            const BindingFlags statics = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            (t.GetField("Instance", statics) ?? t.GetField("instance", statics))?.SetValue(null, null);
            t.GetProperty("Instance", statics)?.GetSetMethod(true)?.Invoke(null, new object[] { null });
        }
    }

    static MonoBehaviour Add(GameObject go, Type type, Transform parent)
    {
        go.transform.SetParent(parent);
        // Only objects without a parent are roots, so only they go into Built.
        if (parent == null) Built.Add(go);
        return (MonoBehaviour)go.AddComponent(type);
    }

    // Panels start hidden: BringIn shows them.
    static BasePanel Panel(string name, Type type, GameObject canvas)
    {
        var go = new GameObject(name);
        // The object is made inactive before the component is added, so it does not wake on
        // AddComponent. Build wakes each panel at the end.
        go.SetActive(false);
        go.transform.SetParent(canvas.transform);
        return (BasePanel)go.AddComponent(type);
    }

    // What a scene's inspector would hold: other panels and managers by type, rows as prefabs,
    // widgets (avatars, badges, lists) as child objects, and the arrays with their elements.
    static void Wire(MonoBehaviour mb, List<BasePanel> panels, List<MonoBehaviour> managers, Dictionary<Type, MonoBehaviour> prefabs)
    {
        foreach (var f in EngineLoop.SceneFields(mb.GetType()))
        {
            var ft = f.FieldType;
            if (ft.IsArray)
            {
                var arr = (Array)f.GetValue(mb);
                // A null array is sized from ArrayLengths by field name, or left empty. For
                // example, _countryIcons becomes 6 elements, named _countryIcons0 to
                // _countryIcons5.
                if (arr == null && ArrayLengths.TryGetValue(f.Name, out int n)) arr = Array.CreateInstance(ft.GetElementType(), n);
                else if (arr == null) arr = Array.CreateInstance(ft.GetElementType(), 0);
                for (int i = 0; i < arr.Length; i++)
                    if (arr.GetValue(i) == null) arr.SetValue(Make(mb, f.Name + i, ft.GetElementType(), panels, managers, prefabs), i);
                f.SetValue(mb, arr);
            }
            else if (f.GetValue(mb) == null || (f.GetValue(mb) is UnityEngine.Object o && !o))
            {
                // Fields whose names start with "my" (any case), and all fields of
                // TransferListPlayerPopUp, ask for the club's own player screen; this matters only
                // for PlayerInfo_Panel.
                var value = Make(mb, f.Name, ft, panels, managers, prefabs, f.Name.StartsWith("my", StringComparison.OrdinalIgnoreCase) || mb is TransferListPlayerPopUp);
                // When Make returns null, the field keeps its current value.
                if (value != null) f.SetValue(mb, value);
            }
        }
        // Labels are nested only after the fields are filled, since this needs both the text and
        // the button objects.
        NestButtonTexts(mb);
    }

    // A button's label lies inside the button: a Text field named like a GameObject field plus
    // "Text" (button1 / button1Text, actionBtns[i] / actionBtnsText[i]) is moved under it.
    static void NestButtonTexts(MonoBehaviour mb)
    {
        var fields = EngineLoop.SceneFields(mb.GetType()).ToList();
        foreach (var f in fields.Where(f => f.Name.EndsWith("Text")))
        {
            // Strips the four letters "Text": button1Text looks for button1. A field named just
            // Text looks for an empty name and finds none.
            var button = fields.FirstOrDefault(b => b.Name == f.Name.Substring(0, f.Name.Length - 4));
            if (button == null) continue;
            // Only a text still directly under the owner, as Make placed it, is moved, so labels
            // placed elsewhere stay where they are.
            if (f.GetValue(mb) is Text text && button.GetValue(mb) is GameObject go && text.transform.parent == mb.transform)
                text.transform.SetParent(go.transform);
            else if (f.GetValue(mb) is Text[] texts && button.GetValue(mb) is GameObject[] gos)
                for (int i = 0; i < Math.Min(texts.Length, gos.Length); i++)
                    if (texts[i] != null && gos[i] != null && texts[i].transform.parent == mb.transform) texts[i].transform.SetParent(gos[i].transform);
        }
    }

    static object Make(MonoBehaviour owner, string name, Type type, List<BasePanel> panels, List<MonoBehaviour> managers,
        Dictionary<Type, MonoBehaviour> prefabs, bool ownClub = false)
    {
        // Art is a new, empty object named after the field.
        if (type == typeof(Sprite)) return new Sprite { name = name };
        if (type == typeof(Font)) return new Font { name = name };
        // Any other type that is neither a component nor a GameObject gets null, leaving the field
        // as it is.
        if (!typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject)) return null;
        if (prefabs.TryGetValue(type, out var prefab)) return prefab;
        // The owner must be a list widget whose parent is a panel in ListRows; otherwise this
        // throws. For example, the list under TransferMarket_Panel gets the TransferMarketListItem
        // template.
        if (type == typeof(ManagedScrollItem)) return prefabs[ListRows[owner.transform.parent.GetComponent<BasePanel>().GetType()]];
        // The first manager whose type fits.
        var manager = managers.FirstOrDefault(m => type.IsInstanceOfType(m));
        if (manager != null) return manager;
        if (typeof(BasePanel).IsAssignableFrom(type))
        {
            // Plain BasePanel entries are left out.
            var matches = panels.Where(p => type.IsInstanceOfType(p) && p.GetType() != typeof(BasePanel)).ToList();
            // Matches keep MainNav order, so My Player (18) comes before Player (34); ownClub
            // picks My Player.
            if (type == typeof(PlayerInfo_Panel)) return matches[ownClub ? 0 : 1];
            if (type == typeof(NotificationPopUp)) return matches.First(p => p.gameObject.name == "Notification");
            // With several matches, as for TransferFilter_Panel, or with none, the field is left
            // unwired.
            return matches.Count == 1 ? matches[0] : null;
        }
        // Anything else becomes a new child object of the owner, named after the field.
        var child = new GameObject(name);
        child.transform.SetParent(owner.transform);
        if (type == typeof(GameObject)) return child;
        if (type == typeof(Transform) || type == typeof(RectTransform)) return child.transform;
        // GetComponent comes first, for a type the new object already carries.
        var component = child.GetComponent(type) ?? child.AddComponent(type);
        // The widget is queued so that its own fields are wired by the loop in Build.
        if (component is MonoBehaviour widget) Pending.Add(widget);
        return component;
    }
}
