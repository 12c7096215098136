/*
 * Builds the garage-side scenes and the tip prefab in code, so that loading one of the names given
 * in Register runs the matching builder. Each builder makes GameObjects through Build, adds the
 * game's components and fills their fields directly, including links between objects, so each
 * component starts on a hierarchy that is already wired. Small helpers make the parts that repeat:
 * unlock panels, property readouts, tab buttons, item lists, custom-state configs and popups.
 * Grage puts these together into the showroom, its HUD and the widget panels. Register has to run
 * before any of these names is loaded.
 */
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using GameDataEditor;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The garage-side scenes and prefabs: the garage "Grage" with its widget panels, "Loading",
/// "Cover", the paged level list "LevelPageFix", the "LoadingCtrl" wheel and the tip "Garege_Tip1".
/// </summary>
public static class GarageScenes
{
    /// <summary>
    /// Method groups are passed as delegates, so this only records builders and creates nothing;
    /// each scene is built when EngineHost is asked for its name.
    /// </summary>
    public static void Register()
    {
        EngineHost.RegisterScene("Grage", Grage);
        EngineHost.RegisterScene("Loading", Loading);
        EngineHost.RegisterScene("Cover", Cover);
        EngineHost.RegisterScene("LevelPageFix", LevelPageFix);
        EngineHost.RegisterScene("LoadingCtrl", LoadingCtrl);
        // The tip is registered as a prefab rather than a scene, so its builder returns its root
        // object instead of building into the loaded scene.
        EngineHost.RegisterPrefab("Garege_Tip1", Tip);
    }

    /// <summary>The first-purchase tip: a blank panel.</summary>
    static GameObject Tip()
    {
        // The root gets no parent, which leaves its placement to whoever asks for the prefab.
        var tip = Build.Object("Garege_Tip1");
        Build.Image("TipPanel", tip.transform);
        return tip;
    }

    /// <summary>An unlock item's panel, its button (the same object, named after it) wired to Unlock, and its price text.</summary>
    static UnlockTypePanel Unlock(string name, Transform parent, string item, string priceName)
    {
        // The panel's object is named after the panel, so a Find or click by that name reaches the
        // panel, its Unlock button and nothing else.
        var u = Build.Add<UnlockTypePanel>(name, parent);
        // With item null, unLockItem keeps its default value; the engine, nos, car and dialog
        // panels all pass null.
        if (item != null)
        {
            u.unLockItem = GDEDataExtensions.TryGetCustom<GDEUnLockItemData>(item);
        }
        // The price text is added before UpdatePriceTexts runs, so the refresh has a text to write
        // into; swapping these two lines would refresh an empty list.
        u.priceTexts.Add(Build.Text(priceName, u.transform));
        u.UpdatePriceTexts();
        // The Button sits on the panel's own object, so clicking the panel itself calls Unlock.
        u.gameObject.AddComponent<Button>().onClick.AddListener(u.Unlock);
        return u;
    }

    /// <summary>A value with its bar and text (named text), and with next, the preview's (textNext).</summary>
    static PropertyDisplayer Prop(string text, Transform parent, bool next = true, string trail = "")
    {
        // Names come from text: "Speed" gives SpeedProperty holding SpeedBar and the text Speed,
        // and with next also SpeedNextBar and SpeedNext; trail goes into trailStr unchanged.
        var d = Build.Add<PropertyDisplayer>(text + "Property", parent);
        d.trailStr = trail;
        d.current = Build.Bar(Build.Object(text + "Bar", d.transform));
        d.currentInfoText = Build.Text(text, d.transform);
        // When next is false, target and targetInfoText stay unset; the CarIndex, EngineLevel,
        // NosLevel and Medals readouts are built this way.
        if (next)
        {
            d.target = Build.Bar(Build.Object(text + "NextBar", d.transform));
            d.targetInfoText = Build.Text(text + "Next", d.transform);
        }
        return d;
    }

    static ImageSpriteSizeSetter Icon(string name, Transform parent)
    {
        // The size setter goes on the same object as the Image, which is the object Garage gets
        // back.
        return Build.Image(name, parent).gameObject.AddComponent<ImageSpriteSizeSetter>();
    }

    static ThreeStateButton Tab(string name, Transform parent, params UnityAction[] calls)
    {
        var t = Build.Add<ThreeStateButton>(name, parent);
        // The Button is added on the ThreeStateButton's own object and kept in _button, and any
        // calls passed in are wired to it.
        t._button = t.gameObject.AddComponent<Button>();
        foreach (var call in calls)
        {
            t._button.onClick.AddListener(call);
        }
        // Normal starts active and Choosed starts inactive, so a new tab first shows its normal
        // look.
        t.normalLook = Build.Object("Normal", t.transform);
        t.choosedLook = Build.Object("Choosed", t.transform, false);
        return t;
    }

    static CustomTypeConfig Config(GarageState state, ThreeStateButton button, string panelTween)
    {
        // Every config refreshes with the message "FreashPage" and an empty temp message; only the
        // tween id and the state/button pair differ from one to the next.
        return new CustomTypeConfig { customType = state, customButton = button, customPanelTweenId = panelTween, refreshDataMessage = "FreashPage", refreshTempDataMessage = "" };
    }

    /// <summary>A paint or wheel list: a scroller over cells copied from an inactive cell template.</summary>
    static T ItemList<T>(string name, Transform parent) where T : CarItemsControlBase
    {
        // The scroller sits on the list's own object, next to the list component.
        var list = Build.Add<T>(name, parent);
        list.scroller = list.gameObject.AddComponent<EnhancedScroller>();
        // The cell is created inactive because it is a template (cellViewPrefab) and is never
        // shown itself; its identifier is the list name, for example "PaintList".
        var cell = Build.Add<CarItemsView>(name + "Cell", list.transform, false);
        cell.cellIdentifier = name;
        cell.icon = cell.gameObject.AddComponent<Image>();
        // The lock mark is a "locked" text, and only its GameObject is kept, so the cell can show
        // or hide it.
        cell.lockMark = Build.Text("Lock", cell.transform, "locked").gameObject;
        cell.gameObject.AddComponent<Button>().onClick.AddListener(cell.OnClick);
        list.cellViewPrefab = cell;
        return list;
    }

    /// <summary>A panel that a player shuts with its close button (the scene wires the button to SetActive(false)).</summary>
    static GameObject Popup(string name, Transform parent, string text, string close)
    {
        // Popups start inactive; the text name is derived by replacing "Panel", so "DailyPanel"
        // gets "DailyText".
        var panel = Build.Object(name, parent, false);
        Build.Text(name.Replace("Panel", "Text"), panel.transform, text);
        // The lambda captures this panel, so each close button hides only its own popup.
        Build.Button(close, panel.transform, () => panel.SetActive(false));
        return panel;
    }

    /// <summary>The garage: the showroom, its HUD and the custom panels, and the widget panels.</summary>
    static void Grage()
    {
        var garage = Build.Add<Garage>("Garage");
        // Display is the turning stand (AutoRotation), and both bus pivots are its children, so
        // they turn with it.
        garage.busSpace = Build.Object("Display").transform;
        garage.busSpace.gameObject.AddComponent<AutoRotation>();
        garage.busCreatePivot = Build.Object("BusCreatePivot", garage.busSpace).transform;
        garage.busUpgradePivot = Build.Object("BusUpgradePivot", garage.busSpace).transform;
        // The upgrade pivot sits one unit forward of the create pivot, which stays at Display's
        // origin.
        garage.busUpgradePivot.localPosition = new Vector3(0, 0, 1);
        Build.Add<BGMStayCtrl>("BGM");

        var cam = Build.Add<GarageCamera>("GarageCamera");
        cam.gameObject.AddComponent<Camera>();
        var views = Build.Object("CameraViews").transform;
        // There is one camera pivot for each listed GarageState; a state that is missing here has
        // no View entry in GarageCamera.
        var viewPositions = new Dictionary<GarageState, Vector3>
        {
            { GarageState.Overview, new Vector3(0, 2, -6) }, { GarageState.Detail, new Vector3(1, 1, -3) },
            { GarageState.CustomMenu, new Vector3(-2, 2, -5) }, { GarageState.PaintCustom, new Vector3(3, 1.5f, -3) },
            { GarageState.WheelCustom, new Vector3(2.5f, 0.5f, -1) }, { GarageState.UpgradeCustom, new Vector3(0, 2, 4) },
            { GarageState.NosCustom, new Vector3(0, 1.5f, 5) },
        };
        foreach (var v in viewPositions)
        {
            var pivot = Build.Object(v.Key + "View", views).transform;
            pivot.position = v.Value;
            // LookRotation(-position) turns each pivot toward the world origin: Overview at (0, 2,
            // -6) looks along (0, -2, 6), down and forward at the car.
            pivot.rotation = Quaternion.LookRotation(-v.Value);
            cam.views.Add(new GarageCamera.View { state = v.Key, pivot = pivot });
        }
        garage.garageCamera = cam;

        var ui = Build.Object("Canvas").transform;
        // GarageArea is the first child of Canvas, so the panels made after it come later in the
        // hierarchy.
        Build.Button("GarageArea", ui, garage.AreaClickDown);

        // Shown in the overview and the custom states, hidden in the detail view.
        var info = Build.Add<ToggleItem>("CarInfo", ui);
        // The name text is kept in a local because it is used twice: in carNameShowText and in the
        // unlock animation's list.
        var name = Build.Text("CarName", info.transform);
        garage.carNameShowText.Add(name);
        garage.carPageSelect = Build.Add<PageSelect>("CarPager", info.transform);
        garage.carPageSelect.pageText = Build.Text("CarPage", info.transform);
        garage.carIndexProperty.Add(Prop("CarIndex", info.transform, false, "/{0}"));
        garage.speedProperty.Add(Prop("Speed", info.transform));
        garage.nosProperty.Add(Prop("Nos", info.transform));
        garage.stableProperty.Add(Prop("Stable", info.transform));
        garage._UnlockAnimate = Build.Add<UnlockAnimate>("CarChange", info.transform);
        // The change animation acts on the car name and the page text, both made just above.
        garage._UnlockAnimate.list = new[] { name.transform, garage.carPageSelect.pageText.transform };
        garage._UnlockAnimate.tweenList = garage._UnlockAnimate.gameObject.AddComponent<UITweenList>();
        // The flash tween starts at scale 0.8, grows to 1 and hides at 0, and it is added to the
        // tween list that UnlockAnimate holds.
        garage._UnlockAnimate.tweenList.tweens.Add(Build.Tween(Build.Image("CarChangeFlash", info.transform).gameObject, "CarChange", 0.8f));

        // The custom bar: its buttons and one panel a custom state (shown by its tween id).
        var bar = Build.Object("CustomBar", info.transform).transform;
        var paint = Tab("PaintButton", bar);
        var wheel = Tab("WheelButton", bar);
        var engine = Tab("EngineButton", bar);
        var nos = Tab("NosButton", bar);
        // Only MenuButton gets a click call here; the other tabs are linked to their states
        // through customTypeConfigs below.
        var menu = Tab("MenuButton", bar, garage.CustomMenu);
        var back = Tab("BackButton", bar);
        var menuPanel = Build.Object("CustomMenu", bar);
        // The tween id has to equal the customPanelTweenId given in Config below ("CustomMenu",
        // "PaintPanel" and so on); renaming one side alone unlinks the panel from its state.
        Build.Tween(menuPanel, "CustomMenu");
        Build.Text("CustomMenuText", menuPanel.transform, "Customize");

        var paintPanel = Build.Object("PaintPanel", bar);
        Build.Tween(paintPanel, "PaintPanel");
        garage.paintItemControl = ItemList<PaintItemControl>("PaintList", paintPanel.transform);
        var wheelPanel = Build.Object("WheelPanel", bar);
        Build.Tween(wheelPanel, "WheelPanel");
        garage.wheelControl = ItemList<WheelItemControl>("WheelList", wheelPanel.transform);

        var enginePanel = Build.Object("EnginePanel", bar).transform;
        Build.Tween(enginePanel.gameObject, "EnginePanel");
        // The engine panel has its level counter, a speed readout with a preview, two icons and an
        // upgrade unlock panel with no item of its own.
        garage.upgradeProperty.Add(Prop("EngineLevel", enginePanel, false, "/{0}"));
        garage.speedEngineUpgradeProperty.Add(Prop("EngineSpeed", enginePanel));
        garage.nowEngineIcon = Icon("NowEngineIcon", enginePanel);
        garage.nextEngineIcon = Icon("NextEngineIcon", enginePanel);
        garage.upgradePanel = Unlock("UpgradeEngine", enginePanel, null, "EnginePrice");
        garage.upgradeFullAnim = Build.Add<UiAnimation>("UpgradeFull", enginePanel);

        var nosPanel = Build.Object("NosPanel", bar).transform;
        Build.Tween(nosPanel.gameObject, "NosPanel");
        garage.upgradeNosProperty.Add(Prop("NosLevel", nosPanel, false, "/{0}"));
        garage.speedNosUpgradeProperty.Add(Prop("NosSpeed", nosPanel));
        garage.nowNosIcon = Icon("NowNosIcon", nosPanel);
        garage.nextNosIcon = Icon("NextNosIcon", nosPanel);
        garage.nosUpgradePanel = Unlock("UpgradeNos", nosPanel, null, "NosPrice");

        // Six configs: Overview is paired with BackButton and has no panel tween, and each of the
        // others names the panel tween made above.
        garage.customTypeConfigs = Build.List(Config(GarageState.Overview, back, null), Config(GarageState.CustomMenu, menu, "CustomMenu"),
            Config(GarageState.PaintCustom, paint, "PaintPanel"), Config(GarageState.WheelCustom, wheel, "WheelPanel"),
            Config(GarageState.UpgradeCustom, engine, "EnginePanel"), Config(GarageState.NosCustom, nos, "NosPanel"));
        // Only paint, wheel and engine are in this order; CustomMenu and NosCustom are left out.
        garage.onCustomTypeOrder = Build.List(GarageState.PaintCustom, GarageState.WheelCustom, GarageState.UpgradeCustom);

        // The overview's controls: hidden in the detail view and the custom states.
        var nav = Build.Add<ToggleItem>("Nav", ui);
        Build.Button("Left", nav.transform, garage.OnLeft);
        Build.Button("Right", nav.transform, garage.OnRight);
        Build.Button("Play", nav.transform, garage.Play);
        Build.Button("CustomButton", nav.transform, garage.OnCustomClick);
        garage.CarControl = Build.Add<BuyCarControl>("CarList", nav.transform);
        garage.CarControl.scroller = garage.CarControl.gameObject.AddComponent<EnhancedScroller>();
        // The car cell template starts inactive, as in ItemList.
        garage.CarControl.cellViewPrefab = Build.Add<EnhancedScrollerCellView>("CarCell", garage.CarControl.transform, false);
        var carLock = Build.Object("CarLock", nav.transform);
        // The car unlock panel sits inside CarLock, so the "CarLock" tween shows and hides it
        // along with its price.
        Build.Tween(carLock, "CarLock");
        garage.unlockPanel = Unlock("UnlockCar", carLock.transform, null, "CarPrice");
        // The item "unlockAll" is also the one the level select's unlock-all panel uses.
        var unlockAll = Unlock("UnlockAllCars", nav.transform, "unlockAll", "UnlockAllPrice");
        // UnlockAllItems_Cars sits on the unlock panel's object and also points back to that
        // panel.
        garage.unlockAllDatas = unlockAll.gameObject.AddComponent<UnlockAllItems_Cars>();
        garage.unlockAllDatas.unlockTypePanel = unlockAll;
        garage.unlockAllDatas.analyticsKeyWord = "UnlockAllCars";
        var more = Build.Add<MoreGameAnimation>("MoreGame", nav.transform);
        more.hasObject = Build.Object("MoreGames", more.transform);
        more.yoAnimation = more.hasObject.AddComponent<UiAnimation>();
        // The tween on hasObject starts at scale 0.8; noObject is the text used in its place.
        Build.Tween(more.hasObject, "melteviaShake", 0.8f);
        more.noObject = Build.Text("MoreGamesFallback", more.transform, "More games").gameObject;
        more.timeDuration = 5;

        // In detail view both info and nav are hidden; in custom states only nav is, so the
        // CustomBar inside info stays visible.
        garage.hideInDetailStateUI = new[] { info, nav };
        garage.hideInCustomStateUI = new[] { nav };
        // Made after the tweens above (they register in Awake), it shows the custom bar while the overview's controls are hidden.
        var track = ui.gameObject.AddComponent<ActiveTrack>();
        // ActiveTrack watches nav and sets bar to the opposite of nav's active state.
        track.detectItem = nav.gameObject;
        track.inverseActiveItems.Add(bar.gameObject);

        var widgets = Build.Add<WidgetManager>("WidgetManager");
        // All five panels start inactive under Canvas; the manager gets them in this order.
        widgets.panels = Build.List(LevelSelectPanel(ui), ModesSelectPanel(ui), DialogPanel(ui),
            Popup("DailyPanel", ui, "Daily bonus", "DailyClose"), Popup("SpinPrizeWheelPanel", ui, "Spin the prize wheel", "SpinClose"));
    }

    /// <summary>The level select: forty icons made from a template, pager, medal count and the unlock-all-levels offer.</summary>
    static GameObject LevelSelectPanel(Transform ui)
    {
        // The level select starts inactive and is closed by LevelBack below.
        var select = Build.Add<LevelSelect>("LevelSelectPanel", ui, false);
        var p = select.transform;
        select.levelReward = select.gameObject.AddComponent<LevelSelectRewardTypes>();
        select.mapPanel = Build.Add<RectTransform>("Map", p);
        var content = Build.Add<RectTransform>("MapContent", select.mapPanel);
        select.pageSelect = Build.Add<PageSelect>("LevelPager", p);
        // The pager is limited to ten pages, scrolls MapContent and steps it by 1000 in x.
        select.pageSelect.maxPage = 10;
        select.pageSelect.pageText = Build.Text("LevelPage", p);
        select.pageSelect.content = content;
        select.pageSelect.pageStep = new Vector3(1000, 0, 0);
        select.medalInfoProperty = Prop("Medals", p, false, "/{0}");

        // The icon template is an inactive child of MapContent, which is also the maker's
        // container, so the copies are made next to it.
        var icon = Build.Add<LevelIcon>("LevelIcon", content, false);
        icon.nameText = Build.Text("LevelName", icon.transform);
        icon.scoreText = Build.Text("LevelScore", icon.transform);
        icon.medal = Build.Image("Medal", icon.transform);
        icon.lockMark = Build.Text("LevelLock", icon.transform, "locked").gameObject;
        // Every icon carries an unlock panel for the "levelUnlock" item, with its own price text.
        icon.unlockTypePanel = Unlock("UnlockLevel", icon.transform, "levelUnlock", "LevelPrice");
        icon.gameObject.AddComponent<Button>().onClick.AddListener(icon.OnClick);
        select.maker = Build.Add<LevelListMaker>("LevelList", p);
        select.maker.template = icon.gameObject;
        select.maker.container = content;

        var unlockAll = Unlock("UnlockAllLevels", p, "unlockAll", "UnlockAllLevelsPrice");
        select.unlockAllDatas = unlockAll.gameObject.AddComponent<UnlockAllItems_Levels>();
        select.unlockAllDatas.unlockTypePanel = unlockAll;
        select.unlockAllDatas.analyticsKeyWord = "UnlockAllLevels";
        // LevelBack only deactivates the panel; it does not change the scene.
        Build.Button("LevelBack", p, () => select.gameObject.SetActive(false));
        return select.gameObject;
    }

    static GameObject ModesSelectPanel(Transform ui)
    {
        var modes = Build.Add<ModeShow>("ModesSelectPanel", ui, false);
        var p = modes.transform;
        // All four texts share the name "Mode", so they can only be told apart by their place in
        // the array (0 to 3).
        modes.mode = new[]
        {
            Build.Text("Mode", p, "STUNTS MODE").gameObject, Build.Text("Mode", p, "STUNTS Time Trial").gameObject,
            Build.Text("Mode", p, "DESTROYING MODE").gameObject, Build.Text("Mode", p, "DESTROYING Time Trial").gameObject,
        };
        Build.Button("Start", p, modes.StartGame);
        Build.Button("Back", p, modes.Back);
        return modes.gameObject;
    }

    static GameObject DialogPanel(Transform ui)
    {
        // The dialog starts inactive; it is used both here and in LevelPageFix.
        var dialog = Build.Add<InfoWindowsCtrl>("DialogPanel", ui, false);
        var p = dialog.transform;
        dialog.infoText = Build.Text("DialogText", p);
        Build.Button("OK", p, dialog.OnOk);
        // Only the cancel button's GameObject is stored, so the dialog can show or hide it; the OK
        // button is not stored.
        dialog.cancelButton = Build.Button("Cancel", p, dialog.OnCancel).gameObject;
        dialog.unlockPanel = Unlock("Unlock", p, null, "DialogPrice");
        return dialog.gameObject;
    }

    /// <summary>The loading screen: progress text and bars, and its two background groups.</summary>
    static void Loading()
    {
        var loading = Build.Add<global::Loading>("Loading");
        var p = loading.transform;
        // keepTime is 3; the text starts at "0%".
        loading.keepTime = 3;
        loading.LoadingText = Build.Text("LoadingText", p, "0%");
        loading.bgGroupProfession = Build.Object("BgProfession", p);
        // The profession group starts active and the school group inactive, each with its own bar.
        loading.bgGroupSchool = Build.Object("BgSchool", p, false);
        loading.LoadingImageProfession = Build.Image("LoadingBar", loading.bgGroupProfession.transform);
        loading.LoadingImageSchool = Build.Image("LoadingBarSchool", loading.bgGroupSchool.transform);
        // Both bars start empty, so the first frame shows no progress whichever group is shown.
        loading.LoadingImageProfession.fillAmount = loading.LoadingImageSchool.fillAmount = 0;
    }

    /// <summary>The title screen with its music; Play goes to the garage.</summary>
    static void Cover()
    {
        // The music name "Cover" is set on the BGM object made here.
        Build.Add<BGMStayCtrl>("BGM").MusicName = "Cover";
        var ui = Build.Object("Canvas").transform;
        Build.Text("Title", ui, "Car Stunts");
        // Play starts the change to the "Grage" scene, passing 2f.
        Build.Button("Play", ui, () => ChangeScene.StartChange("Grage", 2f));
    }

    /// <summary>The paged level list: LevelBar cards copied from a template, four a page.</summary>
    static void LevelPageFix()
    {
        var ui = Build.Object("Canvas").transform;
        var fix = Build.Add<LevelPageFix>("LevelPage", ui);
        // The card list starts empty; only the template card below is made here.
        fix.levelList = new List<RectTransform>();
        fix.page = Build.Add<RectTransform>("Page", fix.transform);
        fix.pagetext = Build.Text("PageText", fix.transform);
        // The Left and Right buttons each carry a tween whose id equals the button's name.
        Build.Tween(Build.Button("Left", fix.transform, fix.Left).gameObject, "Left");
        Build.Tween(Build.Button("Right", fix.transform, fix.Right).gameObject, "Right");
        Build.Button("Back", fix.transform, fix.Back);

        // The card template starts inactive under Page, and the RectTransform is added before
        // LevelBar.
        var cardObject = Build.Object("LevelBar", fix.page, false);
        cardObject.AddComponent<RectTransform>();
        var card = cardObject.AddComponent<LevelBar>();
        var c = card.transform;
        card.view = Build.Image("View", c);
        card.lockView = Build.Image("LockView", c);
        card.medal = Build.Image("Medal", c);
        card.title = Build.Text("Title", c);
        card.target = Build.Text("Target", c);
        // Four empty medal sprite slots.
        card.medals = new Sprite[4];
        card.unlockPart = Build.Object("UnlockPart", c);
        card.score = Build.Text("Score", card.unlockPart.transform);
        Build.Button("Join", card.unlockPart.transform, card.Join);
        card.lockPart = Build.Object("LockPart", c);
        var lp = card.lockPart.transform;
        card.needMedal = Build.Image("NeedMedal", lp);
        card.textbg = Build.Image("TextBg", lp);
        card.needMadalinfo = Build.Text("NeedMedalInfo", lp);
        // The ad buttons are stored as GameObjects and both start hidden, so each card begins with
        // neither showing.
        card.watchAdUnlockbutton = Build.Button("WatchAd", lp, card.ClickWatchAd).gameObject;
        card.noAdAvailble = Build.Button("NoAd", lp, card.ClickNoAdAvailble).gameObject;
        card.watchAdUnlockbutton.SetActive(false);
        card.noAdAvailble.SetActive(false);
        // levelBarCopy is the template the LevelPageFix component copies.
        fix.levelBarCopy = card.gameObject;

        var widgets = Build.Add<WidgetManager>("WidgetManager");
        // The dialog is the only widget panel in this scene, and it is added to the manager's
        // existing list instead of replacing it.
        widgets.panels.Add(DialogPanel(ui));
    }

    /// <summary>The loading wheel: its text and the turning wheel; it loads the chosen level's scene.</summary>
    static void LoadingCtrl()
    {
        var ctrl = Build.Add<global::LoadingCtrl>("LoadingCtrl");
        // Only the transforms are kept: zi from a "Loading..." text, lun from an Image.
        ctrl.zi = Build.Text("Zi", ctrl.transform, "Loading...").transform;
        ctrl.lun = Build.Image("Lun", ctrl.transform).transform;
    }
}
