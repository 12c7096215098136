/*
 * Loads every car record from the game data, spawns one display model per car under a shared
 * parent, and keeps only the selected one, indexed by nowCar, visible. FreashPage is the central
 * refresh: it reads the selected GDECarData and updates the camera, scrollers, name texts, lock
 * overlay, unlock and upgrade panels and stat bars. Player input arrives from arrow buttons,
 * scroller drag ends, double clicks, custom-type buttons and NotificationCenter messages. It moves
 * the screen between Overview, Detail and the custom states through ChangeState and ToggleUI.
 * Purchase and upgrade callbacks change the selected car's data and then call FreashPage again.
 * Awake must build cars and carShows before Start refreshes the page, and Update counts down the
 * timers that gate double clicks and tab switches.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections.Generic;
using DarkTonic.MasterAudio;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using EnhancedUI.EnhancedScroller;
using milaTor.Widget;
using System;
using DG.Tweening.Core;
using GameDataEditor;

public class Garage : SDKComponent
{
    /// <summary>
    /// Assigned in Awake, so it points at the most recently awakened Garage.
    /// </summary>
    public static Garage single;
    /// <summary>
    /// Mirrors whether the "CarLock" tween is currently shown, so FreashPage calls ShowTween or
    /// HideTween only when the lock state actually changes.
    /// </summary>
    private bool isnowPageLock = false;

    [Header("Vehicle Index Infos")]
    public PageSelect carPageSelect;

    [Header("Vehicle Unlock And Upgrade Item")]
    public UnlockAnimate _UnlockAnimate;

    public UnlockTypePanel unlockPanel;
    
    public UiAnimation upgradeFullAnim;

    public ImageSpriteSizeSetter nowEngineIcon;
    public ImageSpriteSizeSetter nextEngineIcon;

    public UnlockTypePanel upgradePanel;

    public ImageSpriteSizeSetter nowNosIcon;
    public ImageSpriteSizeSetter nextNosIcon;

    public UnlockTypePanel nosUpgradePanel;

    [Header("Vechile State Infos")]
    public BuyCarControl CarControl;
    public PaintItemControl paintItemControl;
    public WheelItemControl wheelControl;

    /// <summary>
    /// Shown or hidden as a group by ToggleUI when its viewDetial argument is true.
    /// </summary>
    public ToggleItem[] hideInDetailStateUI;
    /// <summary>
    /// Shown or hidden as a group by ToggleUI when its customFlag argument is true.
    /// </summary>
    public ToggleItem[] hideInCustomStateUI;
    /// <summary>
    /// Set through ChangeState, which also moves the camera and custom configs; assigning it
    /// directly skips those steps.
    /// </summary>
    public GarageState currentState;

    public GarageCamera garageCamera;
    /// <summary>
    /// Index shared by cars and carShows, which Awake fills in the same order, so one index names
    /// the same car in both lists.
    /// </summary>
    public int nowCar = 0;

    /// <summary>
    /// Static, so it outlives this component; CheckInitWidget clears it before pushing, making the
    /// request fire once.
    /// </summary>
    public static bool initWidgets = false;
    public WidgetName testInitWidget = WidgetName.LevelSelectPanel;
    public static WidgetName initWidgetType = WidgetName.LevelSelectPanel;

    /// <summary>
    /// Both timers drop by unscaled time every frame and keep going below zero; any value of zero
    /// or less counts as expired.
    /// </summary>
    public float customItemTweeningTimeLeft = 0;
    public float nextClickTimeLeft = 0;

    public Transform busSpace;
    public Transform busCreatePivot;
    public Transform busUpgradePivot;

    public UnlockAllItems_Cars unlockAllDatas;

    /// <summary>
    /// Sentinel far below any valid offset; JumpToTargetCar treats anything under -cars.Count as
    /// unset and falls back to nowCar.
    /// </summary>
    public int targetIndex = -100000;
    public List<GDECarData> cars = new List<GDECarData>();
    public List<CarInput> carShows = new List<CarInput>();
    /// <summary>
    /// OR-ed together by GetCarConstraint and applied to every spawned display car.
    /// </summary>
    public List<RigidbodyConstraints> carShowsConstraints = new List<RigidbodyConstraints>();

    public List<Text> carNameShowText = new List<Text>();
    public List<PropertyDisplayer> carIndexProperty = new List<PropertyDisplayer>();

    public List<UiAnimation> upgradeFullAnimAddition = new List<UiAnimation>();



    [Header("Vehicle Property Infos")]
    public int upgradeMaxLevel = 5;
    public List<PropertyDisplayer> upgradeProperty = new List<PropertyDisplayer>();

    /// <summary>
    /// The speed totals shown against this value are clamped to 20..100 in FreshVehicleInfos.
    /// </summary>
    public int fullSpeedValue = 70;
    public List<PropertyDisplayer> speedProperty = new List<PropertyDisplayer>();
    public List<PropertyDisplayer> speedEngineUpgradeProperty = new List<PropertyDisplayer>();
    public List<PropertyDisplayer> speedNosUpgradeProperty = new List<PropertyDisplayer>();

    public int upgradeMaxNosLevel = 5;
    public List<PropertyDisplayer> upgradeNosProperty = new List<PropertyDisplayer>();

    public int fullNosValue = 60;
    public List<PropertyDisplayer> nosProperty = new List<PropertyDisplayer>();

    public int fullStableValue = 60;
    public List<PropertyDisplayer> stableProperty = new List<PropertyDisplayer>();

    public int fullHandleValue = 60;
    public List<PropertyDisplayer> handleProperty = new List<PropertyDisplayer>();

    public List<PropertyDisplayer> vehicleLevelProperty = new List<PropertyDisplayer>();
    public List<PropertyDisplayer> vehicleLevelStarProperty = new List<PropertyDisplayer>();

    /// <summary>
    /// Priority order that OnCustomClick scans for the first custom type that still has something
    /// locked.
    /// </summary>
    public List<GarageState> onCustomTypeOrder = new List<GarageState>();
    public float customItemTweeningDuration = 0.5f;

    public List<CustomTypeConfig> customTypeConfigs = new List<CustomTypeConfig>();

    public float doubleClickMaxInterval = 0.5f;

    [ContextMenu("TestCheckInitWidget")]
    public void TestCheckInitWidget()
    {
        initWidgets = true;
        initWidgetType = testInitWidget;
        CheckInitWidget();
    }
    /// <summary>
    /// Only ModesSelectPanel and LevelSelectPanel push a widget; any other pending type is cleared
    /// without showing anything.
    /// </summary>
    public void CheckInitWidget()
    {
        if (initWidgets)
        {
            initWidgets = false;
            if (initWidgetType == WidgetName.ModesSelectPanel)
            {
                WidgetManager.Instance.Push(WidgetName.ModesSelectPanel,true,true,false,false,true);
            }
            else if (initWidgetType == WidgetName.LevelSelectPanel)
            {
                WidgetManager.Instance.Push(WidgetName.LevelSelectPanel,true,true,false,false,true);
            }
        }
    }

    /// <summary>
    /// Combines all flags with bitwise OR, e.g. FreezePositionX and FreezeRotationY together freeze
    /// both; an empty list yields 0, meaning no constraint.
    /// </summary>
    public RigidbodyConstraints GetCarConstraint()
    {
        RigidbodyConstraints constraint = 0;

        for (int i = 0; i < carShowsConstraints.Count; i++)
        {
            constraint = constraint | carShowsConstraints[i];
        }
        return constraint;
    }

    public EnhancedScroller buyCarScroller { get { return this.CarControl.scroller; } }
    public EnhancedScroller paintScroller { get { return paintItemControl.scroller; } }
    public EnhancedScroller wheelScroller { get { return wheelControl.scroller; } }

    public CustomTypeConfig GetCustomConfig(GarageState targetCustomType)
    {
        return CustomTypeConfig.GetCustomConfig(customTypeConfigs, targetCustomType);
    }

    /// <summary>
    /// The first click arms the timer and a second click before it expires fires the double click.
    /// Resetting to 0 makes a third click start a new pair. With an interval of 0.5, clicks at 0.0
    /// and 0.3 s fire; clicks at 0.0 and 0.6 s only re-arm.
    /// </summary>
    public void AreaClickDown()
    {
        if (nextClickTimeLeft > 0)
        {
            nextClickTimeLeft = 0;
            OnDoubleClickEvent();
        }
        else
        {
            nextClickTimeLeft = doubleClickMaxInterval;
        }
    }

    /// <summary>
    /// Overview goes to Detail, and Detail returns to Overview through BuyCarClick; other states
    /// ignore the double click.
    /// </summary>
    public void OnDoubleClickEvent()
    {
        if(currentState == GarageState.Overview)
        {
            Detail();
        }
        else if(currentState == GarageState.Detail)
        {
            BuyCarClick();
        }
    }

    /// <summary>
    /// Builds all display cars up front so switching cars only toggles visibility. nowCar becomes
    /// the index of an unlocked car whose key matches the saved current car, and stays 0 when none
    /// matches.
    /// </summary>
    public void Awake()
    {
        single = this;

        TimeManager.scale = 1;

        cars = GDEDataExtensions.GetDataList<GDECarData>();

        for (int i = 0; i < cars.Count; i++)
        {
            // The prefab is looked up under Resources by the car record's Key, so each key needs a
            // matching prefab in the "Car/" folder.
            GameObject car = Instantiate(Resources.Load("Car/" + cars[i].Key), busCreatePivot.position, busCreatePivot.rotation) as GameObject;

            CarInput carInput = car.GetComponent<CarInput>();
            // Stunt and input components are switched off so the model stays a static showcase
            // rather than a drivable car.
            car.GetComponent<StuntCtrl>().enabled = false;
            carInput.enabled = false;

            carInput.Rigid.constraints = GetCarConstraint();

            car.transform.SetParent(this.busSpace);

            carShows.Add(carInput);

            if (cars[i].isunlock && cars[i].Key == Main.Sington().GetUserData().nowcar)
            {
                nowCar = i;
            }
        }
        // Optional reference; without it Awake skips the unlock-all setup, but FreashPage and
        // ChangeCarByStepOffset still read it.
        if (unlockAllDatas)
        {
            unlockAllDatas.targetGarage = this;
            unlockAllDatas.SetDatas(this.cars);
        }

        if (this.carPageSelect != null)
        {
            // One page per car, so page indices line up with nowCar.
            this.carPageSelect.maxPage = this.cars.Count;
        }
    }

    /// <summary>
    /// The lock tween is hidden first so the initial false isnowPageLock matches the screen.
    /// BuyCarClick then forces the Overview state and refreshes again. The notification names match
    /// methods of this class that take a Notification.
    /// </summary>
    void Start()
    {
        UITween.SetTweenHide("CarLock");
        
        FreashPage();
        BuyCarClick();

        NotificationCenter.DefaultCenter.AddObserver(this, "ChangeColor");
        NotificationCenter.DefaultCenter.AddObserver(this, "ChangeWheel");
        NotificationCenter.DefaultCenter.AddObserver(this, "ChangeBoard");
        NotificationCenter.DefaultCenter.AddObserver(this, "FreashPage");

        buyCarScroller.DragEndEvent += BuyCarDragEnd;
        paintScroller.DragEndEvent += PaintDragEnd;
        wheelScroller.DragEndEvent += WheelDragEnd;

        AddCustomButtonEvent(GarageState.PaintCustom, PaintClick);
        AddCustomButtonEvent(GarageState.WheelCustom, WheelClick);
        AddCustomButtonEvent(GarageState.UpgradeCustom, UpgradeClick);
        AddCustomButtonEvent(GarageState.NosCustom,NosClick);
        AddCustomButtonEvent(GarageState.Overview, BuyCarClick);

        // Called by name 0.1 s later to sync the car scroller and page to nowCar through
        // JumpToCar.
        Invoke("JumpToNowCar",0.1f);

        // Runs after the listeners and scrollers are wired, so any dialog pushed here finds the
        // garage ready.
        CheckPushDialog();
    }

    void Update()
    {
        // Unscaled time keeps these timers running even when the time scale is changed.
        this.customItemTweeningTimeLeft -= Time.unscaledDeltaTime;
        this.nextClickTimeLeft -= Time.unscaledDeltaTime;
    }

    /// <summary>
    /// Hooks a custom-type button from customTypeConfigs to a handler; a config without a button
    /// only logs an error.
    /// </summary>
    public void AddCustomButtonEvent(GarageState customState, UnityAction call)
    {
        ThreeStateButton stateButton = GetCustomConfig(customState).customButton;
        if (stateButton != null)
            stateButton._button.onClick.AddListener(call);
        else
            Debug.LogError("Null Custom Button of " + customState);
    }

    /// <summary>
    /// Shows at most one dialog per entry, taking the first true condition in this order: a pending
    /// init widget, the first-purchase tip, a special offer, the lottery wheel, then the daily
    /// bonus.
    /// </summary>
    void CheckPushDialog()
    {
        if (initWidgets)
        {
            CheckInitWidget();
        }
        else if (NeedFirstPurchaseTip())
        {
            ShowGarageTip1();
        }
        else if(SpecialOfferScroll.Instance.inShowingTimer){
            WidgetManager.Instance.Push(WidgetName.CompositeShops,WidgetName.SpecialOfferScroll,true,false,false,false,true);
        }
        else if (DailyLotteryReward.IsLotteryAvailable)
        {
            WidgetManager.Instance.Push(WidgetName.None,WidgetName.SpinPrizeWheelPanel,true,false,false,false,true);
        }
        else if (DailyBonusControl.TodayIsFirstEnterGame())
        {
            TopBarW.instance.OnDailyClick();
        }
    }

    /// <summary>
    /// True until the tip has been shown once, because ShowGarageTip1 raises the stored counter to
    /// at least 1.
    /// </summary>
    public static bool NeedFirstPurchaseTip()
    {
        return PlayerPrefs.GetInt("ShowGarageTip1", 0) < 1 && FirstPurchaseSingleton.instance.CheckButtonState();
    }

    [ContextMenu("ShowGarageTip1")]
    public void ShowGarageTip1()
    {
        Instantiate(Resources.Load("Garege_Tip1"));
        PlayerPrefs.SetInt("ShowGarageTip1", PlayerPrefs.GetInt("ShowGarageTip1", 0) + 1);
    }

    /// <summary>
    /// A locked car opens an unlock dialog and passes it the names of PlayWithoutUnlockCheck and
    /// UnlockSuccessAndPlay, two methods of this class.
    /// </summary>
    public void Play()
    {
        if (GetNowCar().isunlock)
        {
            PlayWithoutUnlockCheck();
        }
        else
        {
            InfoWindowsCtrl.AddUnlockInfo(this.gameObject, "Unlock this vehicle?", string.Empty, "PlayWithoutUnlockCheck", "UnlockSuccessAndPlay", GetNowCar().unLockItem);
        }
    }

    public void UnlockSuccessAndPlay()
    {
        UnlockVehicleSuccess();
        PlayWithoutUnlockCheck();
    }

    /// <summary>
    /// If the car is still locked when this runs, selection snaps back to the saved current car;
    /// otherwise the shown car becomes the saved one. Surface previews are settled before the level
    /// select opens.
    /// </summary>
    void PlayWithoutUnlockCheck()
    {
        if (!GetNowCar().isunlock)
        {
            this.nowCar = cars.GetElementIndex(Main.Sington().GetUserData().nowcar);
            JumpToCar(nowCar);
        }
        else
        {
            Main.Sington().GetUserData().nowcar = GetNowCar().Key;
        }
        this.CheckCarSurface();

        WidgetManager.Instance.Push(WidgetName.LevelSelectPanel,true,true,false,false,true);
    }

    /// <summary>
    /// Jumps only when the index differs, then stores the selected car's key in user data whether
    /// or not a jump happened.
    /// </summary>
    public void ChangeCarByLevelSelect(int index)
    {
        if (index != nowCar)
        {
            nowCar = this.JumpToCar(index);
        }
        Main.Sington().GetUserData().nowcar = GetNowCar().Key;
    }

    /// <summary>
    /// Reads everything from the car at nowCar, so nowCar must be valid before each call.
    /// </summary>
    public void FreashPage()
    {
        this.garageCamera.SetCameraStates(this.GetNowCar().Key);

        this.unlockAllDatas.FreshState();

        if (this.carPageSelect != null)
            this.carPageSelect.SetAndClampNowPageIndex(this.nowCar);

        if (this.carNameShowText.Count > 0)
        {
            string carName = GetNowCar().unLockItem.info;

            for (int i = 0; i < carNameShowText.Count; i++)
            {
                carNameShowText[i].text = carName;
            }
        }

        PropertyDisplayer.SetFullValue(this.carIndexProperty, this.cars.Count);
        // Shown as 1-based, e.g. nowCar 0 of 6 cars fills 1 of 6.
        PropertyDisplayer.Fill(this.carIndexProperty, nowCar + 1);

        this.CarControl.FreshView();
        this.paintItemControl.FreshView();
        this.wheelControl.FreshView();

        // Only the selected car stays active. A car that was hidden is moved to the spawn pivot,
        // while one already showing keeps its position and only has its yaw reset to the pivot's
        // local yaw.
        for (int i = 0; i < carShows.Count; i++)
        {
            if (i == nowCar)
            {
                if (!this.carShows[i].gameObject.activeSelf)
                {
                    ResetCarPosition(this.carShows[i], busCreatePivot);
                }
                else
                {
                    this.carShows[i].transform.localEulerAngles = Vector3.up * this.busCreatePivot.localEulerAngles.y;
                }
            }
            UnlockTypePanel.ToggleOjectActive(carShows[i], i == nowCar);
        }

        this.unlockPanel.SetUnlockData(GetNowCar(), UnlockVehicleSuccess);

        
        if(cars[nowCar].isunlock)
        {
            if(this.isnowPageLock)
            {
                UITween.HideTween("CarLock",true);
                this.isnowPageLock = false;
            }
        }
        else
        {
            if(!this.isnowPageLock)
            {
                UITween.ShowTween("CarLock",true);
                this.isnowPageLock = true;
            }
            // Posted on every refresh of a locked car, not just when the lock overlay first
            // appears.
            NotificationCenter.DefaultCenter.PostNotification(this, "ResetCamera");
        }


        // The last argument says whether another engine level remains, e.g. with maxLevel 5 it is
        // true for nowLevel 0..3 and false at 4.
        this.upgradePanel.SetUnlockType(GetNowCar().upgradeItem, UpgradeVehicleSuccess, GetNowCar().nowLevel < GetNowCar().maxLevel-1);
        // Same test for nitro: with three nitro items, nowNosLevel 2 gives false.
        this.nosUpgradePanel.SetUnlockType(GetNowCar().upgradeItem, UpgradeVehileNosSuccess, GetNowCar().nowNosLevel < GetNowCar().nos_list.Count -1);

        FreshVehicleInfos();
    }

    public void ResetCarPosition(Transform positionPivot)
    {
        ResetCarPosition(this.carShows[nowCar], positionPivot);
    }

    void ResetCarPosition(CarInput target, Transform positionPivot){
        if(positionPivot == null){
            return;
        }

        target.transform.position = positionPivot.position;
        target.transform.rotation = positionPivot.rotation;

    }

    /// <summary>
    /// Fills the level bars, then the stat bars with current and preview values. The current stats
    /// are the base plus the equipped engine and nitro. A base speed of 40 with engine +10 and
    /// nitro +5 shows 55, and a next engine of +15 previews 60. Each total is clamped to 20..100,
    /// so 110 shows as 100 and 10 shows as 20.
    /// </summary>
    void FreshVehicleInfos()
    {
        upgradeMaxLevel = this.GetNowCar().maxLevel;
        PropertyDisplayer.SetFullValue(this.upgradeProperty, upgradeMaxLevel);
        PropertyDisplayer.Fill(this.upgradeProperty, GetNowCar().nowLevel);

        upgradeMaxNosLevel = this.GetNowCar().nos_list.Count;
        PropertyDisplayer.SetFullValue(this.upgradeNosProperty, upgradeMaxNosLevel);
        PropertyDisplayer.Fill(this.upgradeNosProperty, GetNowCar().nowNosLevel);
        

        GDECarData carData = this.cars[this.nowCar];

        GDEItemData nowEngine = carData.nowEngine;
        GDEItemData nowNos = carData.nowNos;
        int totalSpeedValue = Mathf.Clamp((int)(carData.speed + nowEngine.speed + nowNos.speed), 20, 100);
        int totalNosValue = Mathf.Clamp((int)(carData.nos + nowEngine.nos + nowNos.nos), 20, 100);
        int totalStableValue = Mathf.Clamp((int)(carData.stabilize + nowEngine.stabilize + nowNos.stabilize), 20, 100);

        // Next items are read through a clamped index, so at the top level the "next" item is the
        // current one and the preview equals the current value.
        GDEItemData tempEngine = this.GetItemByListIndex(carData.engine_list, carData.nowLevel + 1);
        GDEItemData tempNos = this.GetItemByListIndex(carData.nos_list, carData.nowNosLevel + 1);
        // One preview combines both next items; the two after it change only the engine or only
        // the nitro for their own bars.
        int tempTotalSpeedValue = Mathf.Clamp((int)(carData.speed + tempEngine.speed + tempNos.speed), 20, 100);
        int tempEngineUpgradeTotalSpeedValue = Mathf.Clamp((int)(carData.speed + tempEngine.speed + nowNos.speed), 20, 100);
        int tempNosUpgradeTotalSpeedValue = Mathf.Clamp((int)(carData.speed + nowEngine.speed + tempNos.speed), 20, 100);
        int tempTotalNosValue = Mathf.Clamp((int)(carData.nos + tempEngine.nos + tempNos.nos), 20, 100);
        int tempTotalStableValue = Mathf.Clamp((int)(carData.stabilize + tempEngine.stabilize + tempNos.stabilize), 20, 100);

        PropertyDisplayer.SetFullValue(this.speedProperty, fullSpeedValue);
        PropertyDisplayer.Fill(this.speedProperty, totalSpeedValue, tempTotalSpeedValue);
        PropertyDisplayer.SetFullValue(this.speedEngineUpgradeProperty, fullSpeedValue);
        PropertyDisplayer.Fill(this.speedEngineUpgradeProperty, totalSpeedValue, tempEngineUpgradeTotalSpeedValue);
        PropertyDisplayer.SetFullValue(this.speedNosUpgradeProperty, fullSpeedValue);
        PropertyDisplayer.Fill(this.speedNosUpgradeProperty, totalSpeedValue, tempNosUpgradeTotalSpeedValue);

        PropertyDisplayer.SetFullValue(this.nosProperty, fullNosValue);
        PropertyDisplayer.Fill(this.nosProperty, totalNosValue, tempTotalNosValue);

        PropertyDisplayer.SetFullValue(this.stableProperty, fullStableValue);
        PropertyDisplayer.Fill(this.stableProperty, totalStableValue, tempTotalStableValue);

        // Icons are loaded from the "Icon/" path plus each item's icon name.
        nowEngineIcon.SetSprite(UnlockTypePanel.GetIcon("Icon/" + nowEngine.icon));
        nextEngineIcon.SetSprite(UnlockTypePanel.GetIcon("Icon/" + tempEngine.icon));

        nowNosIcon.SetSprite(UnlockTypePanel.GetIcon("Icon/" + nowNos.icon));
        nextNosIcon.SetSprite(UnlockTypePanel.GetIcon("Icon/" + tempNos.icon));
    }

    /// <summary>
    /// Clamps out-of-range indices to the ends: with 4 items, 6 reads index 3 and -1 reads index 0.
    /// The list must not be empty.
    /// </summary>
    public T GetItemByListIndex<T>(List<T> list, int index)
    {
        return list[Mathf.Clamp(index, 0, list.Count - 1)];
    }

    void OnChooseToGarage(GDECarPartsData data)
    {
        
    }

    /// <summary>
    /// Levels are capped at maxLevel-1, with an error logged on overshoot. The engine item whose
    /// list index equals the new level is unlocked and equipped. The refresh runs before the
    /// full-level animations, and the car is moved to the upgrade pivot last so the refresh cannot
    /// override that position.
    /// </summary>
    void UpgradeVehicleSuccess()
    {
        cars[nowCar].nowLevel++;
        if(cars[nowCar].nowLevel > cars[nowCar].maxLevel - 1)
        {
            Debug.LogError(cars[nowCar].Key + " -> Error Upgrade Level " + Time.time);
            cars[nowCar].nowLevel = cars[nowCar].maxLevel - 1;
        }

        GDEItemData tData = this.GetItemByListIndex(GetNowCar().engine_list, cars[nowCar].nowLevel);
        tData.isunlock = true;
        ChangeEngine(tData, true);

        FreashPage();
        if (cars[nowCar].nowLevel == cars[nowCar].maxLevel - 1)
        {
            if (upgradeFullAnim != null)
            {
                upgradeFullAnim.PlayOnce(false);
            }
            for(int i = 0; i < upgradeFullAnimAddition.Count; i++)
            {
                upgradeFullAnimAddition[i].PlayOnce(false);
            }
        }
        ResetCarPosition(carShows[nowCar], busUpgradePivot);
    }

    /// <summary>
    /// Same flow as the engine upgrade, capped at the last nitro item, without the full-level
    /// animations.
    /// </summary>
    public void UpgradeVehileNosSuccess()
    {
        cars[nowCar].nowNosLevel++;

        if(cars[nowCar].nowNosLevel > cars[nowCar].nos_list.Count - 1)
        {
            Debug.LogError(cars[nowCar].Key + " -> Error Upgrade Level " + Time.time);
            cars[nowCar].nowNosLevel = cars[nowCar].nos_list.Count - 1;
        }

        GDEItemData tData = this.GetItemByListIndex(GetNowCar().nos_list, cars[nowCar].nowNosLevel);
        tData.isunlock = true;
        ChangeNos(tData, true);

        FreashPage();


        ResetCarPosition(carShows[nowCar], busUpgradePivot);
        
    }

    /// <summary>
    /// Marks the car unlocked and refreshes before the sound and the reward notification go out.
    /// </summary>
    void UnlockVehicleSuccess()
    {
        cars[nowCar].isunlock = true;
        FreashPage();
        MasterAudio.PlaySound("Buy");
        NotificationCenter.DefaultCenter.PostNotification(this, "PurchaseRewardEvent");
    }

    public GDECarData GetCarData(string id)
    {
        return this.cars.TryGetCustom(id);
    }

    public GDECarData GetNowCar()
    {
        return cars[nowCar];
    }

    /// <summary>
    /// Any previewed paint or wheel that is still locked is replaced by the equipped one, and its
    /// list scrolls back to it before listeners refresh the model.
    /// </summary>
    public void CheckCarSurface()
    {
        Garage.CheckCarSurface(paintItemControl,     GetNowCar().paint_list, GetNowCar().nowpaint, GetNowCar().temppaint, (x) => { GetNowCar().temppaint = x; });
        Garage.CheckCarSurface(wheelControl,         GetNowCar().wheel_list, GetNowCar().nowwheel, GetNowCar().tempwheel, (x) => { GetNowCar().tempwheel = x; });

        NotificationCenter.DefaultCenter.PostNotification(this, "FreashPartyBusSurface");
    }

    /// <summary>
    /// Acts only when the preview is locked; an unlocked preview is left as chosen.
    /// </summary>
    public static void CheckCarSurface<T, T2>(T2 scroll, List<T> dataList, T nowData, T tempData, DOSetter<T> tempDataSetter)
        where T : IGDEData, IGDEPropertyIsunlock, IGDEPropertyIcon, new()
        where T2 : CarItemsControlBase
    {
        if (!tempData.isunlock)
        {
            tempDataSetter(nowData);
            scroll.JumpTo(dataList.GetElementIndex(nowData));
        }
    }

    public void OnLeft()
    {
        ChangeCarByStepOffset(-1);
    }

    public void OnRight()
    {
        ChangeCarByStepOffset(1);
    }

    /// <summary>
    /// With the unlock-all panel active, stepping past either end opens the unlock-all dialog
    /// instead of wrapping. With 6 cars and nowCar 5, an offset of +1 gives 6, which is past the
    /// end. Otherwise JumpToCar wraps 6 to 0.
    /// </summary>
    public void ChangeCarByStepOffset(int indexOffset)
    {
        targetIndex = nowCar + indexOffset;

        if(unlockAllDatas.gameObject.activeSelf)
        {
            if( ( indexOffset == 1 ) && ( targetIndex > cars.Count - 1) 
                || (indexOffset == -1) && (targetIndex < 0))
            {
                ShowUnlockAllTruckDialog();
                return;
            }
        }
        JumpToTargetCar();
    }

    public void ShowUnlockAllTruckDialog()
    {
        // Both dialog callbacks named here end in JumpToTargetCar, which uses the targetIndex
        // stored by ChangeCarByStepOffset.
        InfoWindowsCtrl.AddUnlockInfo(this.gameObject, "unlockallcar", string.Empty, "JumpToTargetCar", "DialogUnlockAllCarSuccess", this.unlockAllDatas.unlockTypePanel.unLockItem);
    }

    public void DialogUnlockAllCarSuccess()
    {
        this.unlockAllDatas.UnlockAllSuccess();
        JumpToTargetCar();
    }

    /// <summary>
    /// Replaces the unset sentinel with the current car so JumpToCar receives a value it can wrap.
    /// </summary>
    public void JumpToTargetCar()
    {
        if (targetIndex < -cars.Count)
        {
            targetIndex = this.nowCar;
        }

        JumpToCar(targetIndex);
    }

    private void JumpToNowCar()
    {
        this.JumpToCar(nowCar);
    }

    /// <summary>
    /// Wraps by one lap in either direction: with 6 cars, -1 becomes 5 and 6 becomes 0. Values
    /// below -Count would stay negative, which is why JumpToTargetCar screens them first.
    /// </summary>
    private int JumpToCar(int targetCarIndex)
    {
        targetCarIndex = (targetCarIndex + this.cars.Count) % this.cars.Count;

        CarControl.JumpTo(targetCarIndex);

        BuyCarDragEnd(targetCarIndex);

        return targetCarIndex;
    }

    /// <summary>
    /// Sets the selection before refreshing; the paint and wheel lists are refreshed again with
    /// true after the page refresh.
    /// </summary>
    public void BuyCarDragEnd(int i)
    {
        nowCar = i;

        FreashPage();
        paintItemControl.FreshView(true);
        wheelControl.FreshView(true);

        if (_UnlockAnimate != null)
            _UnlockAnimate.shake();
    }

    public void PaintDragEnd(int i)
    {
        CheckItemClick(cars[nowCar].paint_list[i], this.paintScroller, CarItemsView.ItemType.paint);
    }

    public void WheelDragEnd(int i)
    {
        CheckItemClick(cars[nowCar].wheel_list[i], this.wheelScroller, CarItemsView.ItemType.wheel);
    }

    /// <summary>
    /// Looks for the snapped item among active cell views 3 and then 2, and clicks the first whose
    /// key matches. If neither matches, nothing happens. The scroller needs at least four active
    /// cell views.
    /// </summary>
    static void CheckItemClick(GDEItemData _data, EnhancedScroller scroller, CarItemsView.ItemType targetType)
    {
        CarItemsView view = scroller.activeCellViews[3] as CarItemsView;
        if (view._data.Key == _data.Key)
        {
            view.type = targetType;
            view.OnClick();
            return;
        }

        view = scroller.activeCellViews[2] as CarItemsView;
        if (view._data.Key == _data.Key)
        {
            view.type = targetType;
            view.OnClick();
            return;
        }
    }


    /// <summary>
    /// Unlocks the previewed paint, refreshes the list, then equips it. Because it is unlocked,
    /// ChangeCustomData sets it as the current paint.
    /// </summary>
    public void UnlockTempColorAndFreshView()
    {
        UnlockTempDataAndFreshView(paintItemControl, GetNowCar().temppaint);
        ChangeColor(this.GetNowCar().temppaint);
        WatchAdToUnlockItem.CloseInfo();
    }

    public void UnlockTempWheelAndFreshView()
    {
        UnlockTempDataAndFreshView(wheelControl, GetNowCar().tempwheel);
        ChangeWheel(this.GetNowCar().tempwheel, true);
        WatchAdToUnlockItem.CloseInfo();
    }

    /// <summary>
    /// Unlocks the given item before refreshing the list, so the refreshed view shows it as
    /// unlocked.
    /// </summary>
    public void UnlockTempDataAndFreshView<T,T2>(T2 scroller, T tempData) where T : IGDEData,IGDEPropertyIsunlock,IGDEPropertyIcon,new() where T2 : ScrollerControlBaseDelegate
    {
        tempData.isunlock = true;
        scroller.FreshView();
    }

    /// <summary>
    /// The sender must be a CarItemsView; its item is the one applied.
    /// </summary>
    void ChangeColor(NotificationCenter.Notification note)
    {
        ChangeColor((note.sender as CarItemsView)._data);
    }

    /// <summary>
    /// The data change runs before the body refresh, so the model shows the item the setters just
    /// stored.
    /// </summary>
    void ChangeColor(GDEItemData targetData)
    {
        this.ChangeCustomData(targetData, GarageState.PaintCustom, GetNowCar().nowpaint, (x) => { GetNowCar().nowpaint = x; }, (x) => { GetNowCar().temppaint = x; });
        this.carShows[nowCar].FreshBody(targetData);
    }

    void ChangeWheel(NotificationCenter.Notification note)
    {
        ChangeWheel((note.sender as CarItemsView)._data, true);
    }

    /// <summary>
    /// Defaults to moving the car back to the upgrade pivot after the wheel swap.
    /// </summary>
    void ChangeWheel(GDEItemData targetData, bool resetCarPosition = true)
    {
        this.ChangeCustomData(targetData, GarageState.WheelCustom, GetNowCar().nowwheel, (x) => { GetNowCar().nowwheel = x; }, (x) => { GetNowCar().tempwheel = x; });
        carShows[nowCar].FreshWheel(targetData);
        if (resetCarPosition)
        {
            ResetCarPosition(carShows[nowCar], this.busUpgradePivot);
        }
    }

    void ChangeEngine(NotificationCenter.Notification note)
    {
        ChangeEngine((note.sender as CarItemsView)._data, true);
    }

    void ChangeEngine(GDEItemData targetData, bool resetCarPosition = true)
    {
        this.ChangeCustomData(targetData, GarageState.UpgradeCustom, GetNowCar().nowEngine, (x) => { GetNowCar().nowEngine = x; }, (x) => { GetNowCar().tempEngine = x; });
        if (resetCarPosition)
        {
            ResetCarPosition(carShows[nowCar], this.busUpgradePivot);
        }
    }

    void ChangeNos(NotificationCenter.Notification note)
    {
        ChangeNos((note.sender as CarItemsView)._data, true);
    }

    void ChangeNos(GDEItemData targetData, bool resetCarPosition = true)
    {
        this.ChangeCustomData(targetData, GarageState.NosCustom, GetNowCar().nowNos, (x) => { GetNowCar().nowNos = x; }, (x) => { GetNowCar().tempNos = x; });
        if (resetCarPosition)
        {
            ResetCarPosition(carShows[nowCar], this.busUpgradePivot);
        }
    }

    /// <summary>
    /// Fills in the sound, messages and extra effect from this custom type's config, then delegates
    /// to the static overload.
    /// </summary>
    public void ChangeCustomData<T>(T targetData, GarageState targetCustomType, T nowData, DOSetter<T> nowDataSetter, DOSetter<T> tempDataSetter) where T : IGDEData, IGDEPropertyIsunlock,IGDEPropertyIcon, new()
    {
        CustomTypeConfig config = GetCustomConfig(targetCustomType);
        ChangeCustomData(this, nowData, nowDataSetter, tempDataSetter, targetData, config.changeDataSoundEffect, config.refreshDataMessage, config.refreshTempDataMessage, config.additionEffectAction);
    }

    /// <summary>
    /// The target always becomes the preview. It is equipped only when unlocked; otherwise only the
    /// preview message is posted. The sound and extra effect fire only when the target is a
    /// different object from the data equipped before the call.
    /// </summary>
    public static void ChangeCustomData<T>(Component aSender, T nowData, DOSetter<T> nowDataSetter, DOSetter<T> tempDataSetter, T targetData, string soundEffect, string refreshMesshage, string refreshTempMessage, UnityEvent additionEffectAction) where T : IGDEData, IGDEPropertyIsunlock
    {
        if (((object)nowData != (object)targetData) && !string.IsNullOrEmpty(soundEffect))
        {
            MasterAudio.PlaySound(soundEffect);
        }
        if (tempDataSetter != null)
        {
            tempDataSetter(targetData);
        }
        if (targetData.isunlock)
        {
            nowDataSetter(targetData);
            NotificationCenter.DefaultCenter.PostNotification(aSender, refreshMesshage);
        }
        else
        {
            NotificationCenter.DefaultCenter.PostNotification(aSender, refreshTempMessage);
        }
        if (((object)nowData != (object)targetData) && (additionEffectAction != null))
        {
            additionEffectAction.Invoke();
        }
    }

    /// <summary>
    /// Opens the first type in onCustomTypeOrder that still has a locked item or level, or the
    /// custom menu when none qualifies.
    /// </summary>
    public void OnCustomClick()
    {
        GarageState customType = GarageState.CustomMenu;

        for (int i = 0; i < this.onCustomTypeOrder.Count; i++)
        {
            if (DetectHasLockItemCustomType(this.onCustomTypeOrder[i]))
            {
                customType = this.onCustomTypeOrder[i];
                break;
            }
        }
        InvokeCustomEvent(customType);
    }

    /// <summary>
    /// Paint and wheel count as having something left when any item in their list is locked.
    /// </summary>
    public bool DetectHasLockItemCustomType(GarageState customType)
    {
        if (customType == GarageState.PaintCustom)
        {
            if (this.GetLockItemIndex(GetNowCar().paint_list) != -1)
                return true;
        }
        else if (customType == GarageState.WheelCustom)
        {
            if (this.GetLockItemIndex(GetNowCar().wheel_list) != -1)
                return true;
        }
        else if (customType == GarageState.UpgradeCustom)
        {
            // Upgrade counts as having something left while nowLevel is below the last level,
            // maxLevel-1. Types not listed here log an error and return false.
            if (this.GetNowCar().nowLevel < this.GetNowCar().maxLevel - 1)
                return true;
        }

        Debug.LogError("DetectHasLockItemCustomType //TODO " + customType, this.gameObject);
        return false;
    }

    /// <summary>
    /// Opens the custom screen for a type; BoardCustom only logs an error.
    /// </summary>
    void InvokeCustomEvent(GarageState customType)
    {
        if (customType == GarageState.PaintCustom)
        {
            PaintClick();
        }
        else if (customType == GarageState.WheelCustom)
        {
            WheelClick();
        }
        else if (customType == GarageState.UpgradeCustom)
        {
            UpgradeClick();
        }
        else if (customType == GarageState.CustomMenu)
        {
            CustomMenu();
        }
        else if (customType == GarageState.BoardCustom)
        {
            Debug.LogError("InvokeCustomEvent //TODO " + customType, this.gameObject);
        }
    }


    /// <summary>
    /// Returns the first locked item's index, or -1 when every item is unlocked or the list is
    /// empty.
    /// </summary>
    public int GetLockItemIndex<T>(List<T> itemList) where T : IGDEPropertyIsunlock
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            if (!itemList[i].isunlock)
                return i;
        }

        return -1;
    }

    /// <summary>
    /// Re-shows the UI hidden by the state being left: the detail group after Detail, the custom
    /// group after any custom state. Nothing is toggled when already in Overview.
    /// </summary>
    public void BuyCarClick()
    {
        if (currentState != GarageState.Overview)
        {
            if (this.currentState == GarageState.Detail)
            {
                ToggleUI(true, true, false);
            }
            else
            {
                ToggleUI(true, false, true);
            }
        }


        WatchAdToUnlockItem.CloseInfo();

        ChangeState(GarageState.Overview);

        FreashPage();
    }

    public void Detail()
    {
        ChangeState(GarageState.Detail);
        ToggleUI(false, true, false);
    }

    /// <summary>
    /// Falls back to the first paint when the equipped one is not in the list.
    /// </summary>
    public int GetNowPaintNumber()
    {
        int paintNumber = GetNowCar().paint_list.GetElementIndex(GetNowCar().nowpaint);
        return paintNumber == -1 ? 0 : paintNumber;
    }

    /// <summary>
    /// Opens on the first locked paint to point at what can still be bought, else on the equipped
    /// paint.
    /// </summary>
    public void PaintClick()
    {
        int _number = GetLockItemIndex(GetNowCar().paint_list);
        if (_number == -1)
        {
            _number = GetNowPaintNumber();
        }

        OnCustom(GarageState.PaintCustom, paintItemControl, _number);
    }

    public int GetNowWheelNumber()
    {
        int _number = GetNowCar().wheel_list.GetElementIndex(GetNowCar().nowwheel);
        return _number == -1 ? 0 : _number;
    }

    public void WheelClick()
    {
        int _number = GetLockItemIndex(GetNowCar().wheel_list);
        if (_number == -1)
        {
            _number = GetNowWheelNumber();
        }

        OnCustom(GarageState.WheelCustom, wheelControl, _number);
    }

    /// <summary>
    /// Upgrade and nitro have no item list, so OnCustom gets no list and no index to scroll to.
    /// </summary>
    public void UpgradeClick()
    {
        OnCustom(GarageState.UpgradeCustom, null, -1);
    }

    public void NosClick()
    {
        OnCustom(GarageState.NosCustom, null, -1);
    }

    /// <summary>
    /// Leaving paint or wheel with a locked preview while a reward ad is ready opens a dialog
    /// naming CustomMenuWithoutUnlockCheck and the matching unlock method. Otherwise the menu opens
    /// directly.
    /// </summary>
    public void CustomMenu()
    {
        if (currentState == GarageState.PaintCustom && !GetNowCar().temppaint.isunlock && SDKManager.Instance().IsRewardAdReady())
        {
            InfoWindowsCtrl.AddUnlockInfo(this.gameObject, "Give up customizing your vehicle?", "CustomMenuWithoutUnlockCheck", string.Empty, "UnlockTempColorAndFreshView", GetNowCar().temppaint.unLockItem);
        }
        else if (currentState == GarageState.WheelCustom && !GetNowCar().tempwheel.isunlock && SDKManager.Instance().IsRewardAdReady())
        {
            InfoWindowsCtrl.AddUnlockInfo(this.gameObject, "Give up customizing your vehicle?", "CustomMenuWithoutUnlockCheck", string.Empty, "UnlockTempWheelAndFreshView", GetNowCar().tempwheel.unLockItem);
        }
        else
        {
            CustomMenuWithoutUnlockCheck();
        }
    }

    /// <summary>
    /// A locked preview is reverted to the equipped item and its list scrolled back before
    /// switching to the menu.
    /// </summary>
    public void CustomMenuWithoutUnlockCheck()
    {
        if (currentState == GarageState.PaintCustom && !GetNowCar().temppaint.isunlock)
        {
            ChangeColor(GetNowCar().nowpaint);
            ListControlJump(paintItemControl, GetNowPaintNumber());
        }
        else if (currentState == GarageState.WheelCustom && !GetNowCar().tempwheel.isunlock)
        {
            ChangeWheel(GetNowCar().nowwheel, true);
            ListControlJump(wheelControl, GetNowWheelNumber());
        }

        OnCustom(GarageState.CustomMenu, null, -1);
    }

    /// <summary>
    /// Ignored while the previous switch is still tweening: with a duration of 0.5, a second tab
    /// click within 0.5 s does nothing.
    /// </summary>
    void OnCustom(GarageState targetState, CarItemsControlBase listControl, int _number)
    {
        if (customItemTweeningTimeLeft > 0)
            return;

        ChangeState(targetState);

        ToggleUI(false, false, true);

        customItemTweeningTimeLeft = customItemTweeningDuration;

        ListControlJump(listControl, _number);
    }

    /// <summary>
    /// Jumps, then refreshes the active cells and snaps so the list settles on the item; a null
    /// list is skipped.
    /// </summary>
    void ListControlJump(CarItemsControlBase listControl, int _number)
    {
        if (listControl != null)
        {
            listControl.JumpTo(_number);
            listControl.scroller.RefreshActive();
            listControl.scroller.Snap();
        }
    }

    /// <summary>
    /// Closes any ad-unlock prompt, switches the configs and tweens the camera, in that order, on
    /// every state change.
    /// </summary>
    public void ChangeState(GarageState targetState)
    {
        currentState = targetState;
        WatchAdToUnlockItem.CloseInfo();

        CustomTypeConfig.ChangeToState(customTypeConfigs, targetState);

        garageCamera.TweenTo(targetState);
    }

    /// <summary>
    /// flag is the visibility applied; the other two arguments pick which groups it applies to.
    /// </summary>
    public void ToggleUI(bool flag, bool viewDetial, bool customFlag)
    {
        if (viewDetial)
        {
            ToggleItem.Toggle(hideInDetailStateUI, flag);
        }
        if (customFlag)
        {
            ToggleItem.Toggle(hideInCustomStateUI, flag);
        }
    }
}
