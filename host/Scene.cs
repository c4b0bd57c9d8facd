// The start: builds what the game's scene would hold (one object per manager, the panels with the
// names and MainNav order the code's fixed indices need) and wires the references a scene would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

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
        ("Transfers Player Search", typeof(TransferFilter_Panel)),
        ("Transfer Market", typeof(TransferMarket_Panel)),
        ("Transfers Targets", typeof(TransferMarketShortlist_Panel)),
        ("Staff Search", typeof(StaffTransferFilter_Panel)),      // 15
        ("Editor", typeof(EditorMain)),
        ("Team Main", typeof(BasePanel)),
        ("My Player", typeof(PlayerInfo_Panel)),                  // 18
        ("Staff Main", typeof(BasePanel)),
        ("Board - Club Overview", typeof(BasePanel)),             // 20
        ("Commercial Overview", typeof(BasePanel)),
        ("ConstructionPanel", typeof(BasePanel)),
        ("Manager Recommendations", typeof(BasePanel)),
        ("The Board - Main", typeof(BasePanel)),
        ("Staff Card", typeof(StaffDataCard)),                    // 25
        ("Board Targets", typeof(BasePanel)),
        ("Fans", typeof(BasePanel)),
        ("Facilities", typeof(BasePanel)),
        ("Squad", typeof(BasePanel)),
        ("Youth", typeof(BasePanel)),                             // 30
        ("Injuries", typeof(BasePanel)),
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

    static readonly Type[] Managers =
    {
        typeof(DataManager), typeof(PanelManager), typeof(UIManager), typeof(AvatarManager), typeof(StoreManager),
        typeof(SocialManager), typeof(StatsChangeManager), typeof(SoundManager), typeof(GameManager),
    };

    // The rows the code instantiates: one inactive template each, as a scene's prefabs.
    static readonly Type[] Prefabs =
    {
        typeof(EmailEntry), typeof(CompetitionEntry), typeof(JobButton), typeof(TransferMarketListItem),
        typeof(TransferEntryListItem), typeof(StaffTransferMarket_ListItem),
    };

    // Array fields a scene fills, with their lengths.
    static readonly Dictionary<string, int> ArrayLengths = new Dictionary<string, int>
    {
        ["_countryIcons"] = 6, ["primaryColParts"] = 1, ["secondaryColParts"] = 1, ["CanResignBtns"] = 1,
        ["CantResignBtns"] = 1, ["_searchDisplays"] = 3, ["PrefferedCountryToggles"] = 5, ["LanguageToggles"] = 10,
        ["actionBtns"] = 4, ["actionBtnsText"] = 4, ["_transferActivityButtons"] = 3, ["_clGroups"] = 8,
    };

    static readonly List<GameObject> Built = new List<GameObject>();

    /// <summary>Builds the scene; the game starts on the first frame (GameManager.Start).</summary>
    public static void Build(string saveFolder = null)
    {
        if (saveFolder != null) Application.persistentDataPath = saveFolder;
        PlayerPrefs.Reload();
        EngineLoop.Reset();
        Built.Clear();
        ResetSingletons();

        var prefabRoot = new GameObject("Prefabs");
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
        foreach (var (name, type) in MainNav) mainNav.m_panels.Add(Panel(name, type, canvas));
        foreach (var (name, type) in PopUps) popUps.m_panels.Add(Panel(name, type, canvas));

        var panels = mainNav.m_panels.Concat(popUps.m_panels).ToList();
        BasePanel Named(string n) => panels.First(p => p.gameObject.name == n);
        panelManager.m_purchaseCoinsPanel = Named("Buy Coins");
        panelManager.m_newspapers = new[] { (Newspaper)Named("Newspaper") };
        panelManager.m_notificationPopUp = (NotificationPopUp)Named("Notification");
        panelManager.m_warningPopUp = (NotificationPopUp)Named("Warning");

        Pending.AddRange(Built.SelectMany(g => g.GetComponentsInChildren<MonoBehaviour>()));
        Pending.AddRange(prefabs.Values.SelectMany(p => p.GetComponentsInChildren<MonoBehaviour>()));
        while (Pending.Count > 0)
        {
            var mb = Pending[0];
            Pending.RemoveAt(0);
            Wire(mb, panels, managers, prefabs);
        }
    }

    static readonly List<MonoBehaviour> Pending = new List<MonoBehaviour>();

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
        if (parent == null) Built.Add(go);
        return (MonoBehaviour)go.AddComponent(type);
    }

    // Panels start hidden: BringIn shows them.
    static BasePanel Panel(string name, Type type, GameObject canvas)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        go.transform.SetParent(canvas.transform);
        return (BasePanel)go.AddComponent(type);
    }

    static IEnumerable<FieldInfo> SceneFields(Type type)
    {
        for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) yield return f;
    }

    // What a scene's inspector would hold: other panels and managers by type, rows as prefabs,
    // widgets (avatars, badges, lists) as child objects, and the arrays with their elements.
    static void Wire(MonoBehaviour mb, List<BasePanel> panels, List<MonoBehaviour> managers, Dictionary<Type, MonoBehaviour> prefabs)
    {
        foreach (var f in SceneFields(mb.GetType()))
        {
            var ft = f.FieldType;
            if (ft.IsArray)
            {
                var arr = (Array)f.GetValue(mb);
                if (arr == null && ArrayLengths.TryGetValue(f.Name, out int n)) arr = Array.CreateInstance(ft.GetElementType(), n);
                else if (arr == null) arr = Array.CreateInstance(ft.GetElementType(), 0);
                for (int i = 0; i < arr.Length; i++)
                    if (arr.GetValue(i) == null) arr.SetValue(Make(mb, f.Name + i, ft.GetElementType(), panels, managers, prefabs), i);
                f.SetValue(mb, arr);
            }
            else if (f.GetValue(mb) == null || (f.GetValue(mb) is UnityEngine.Object o && !o))
            {
                var value = Make(mb, f.Name, ft, panels, managers, prefabs, f.Name.StartsWith("my", StringComparison.OrdinalIgnoreCase));
                if (value != null) f.SetValue(mb, value);
            }
        }
    }

    static object Make(MonoBehaviour owner, string name, Type type, List<BasePanel> panels, List<MonoBehaviour> managers,
        Dictionary<Type, MonoBehaviour> prefabs, bool ownClub = false)
    {
        if (type == typeof(Sprite)) return new Sprite { name = name };
        if (!typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject)) return null;
        if (prefabs.TryGetValue(type, out var prefab)) return prefab;
        var manager = managers.FirstOrDefault(m => type.IsInstanceOfType(m));
        if (manager != null) return manager;
        if (typeof(BasePanel).IsAssignableFrom(type))
        {
            var matches = panels.Where(p => type.IsInstanceOfType(p) && p.GetType() != typeof(BasePanel)).ToList();
            if (type == typeof(PlayerInfo_Panel)) return matches[ownClub ? 0 : 1];
            return matches.Count == 1 ? matches[0] : null;
        }
        var child = new GameObject(name);
        child.transform.SetParent(owner.transform);
        if (type == typeof(GameObject)) return child;
        if (type == typeof(Transform) || type == typeof(RectTransform)) return child.transform;
        var component = child.GetComponent(type) ?? child.AddComponent(type);
        if (component is MonoBehaviour widget) Pending.Add(widget);
        return component;
    }
}
