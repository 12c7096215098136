/*
 * Drives one play session. It loads the level's goals and mode and spawns the car and level
 * prefab. Each frame it then picks camera presets, detects a flipped car, scores tilts and drifts,
 * runs the mode timer, refreshes the HUD and culls distant road items. Triggers such as
 * CameraTrigger and FinishDoor reach it through the static single instance. Finish or TimeUp sets
 * the Over state, and two seconds later ShowGameOver freezes time and hands the mode-specific
 * totals to the results screen.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using ExtensityMethodLibrary;
using DG.Tweening;
using System;
using GameDataEditor;
using DarkTonic.MasterAudio;
using System.Security.Cryptography;

public class InGame : MonoBehaviour {
    /// <summary>
    /// Timed modes count time down from needTime and end through TimeUp; the other two count
    /// elapsed time up.
    /// </summary>
    public enum GameMode
    {
        StuntMode, BreakMode, TimeStuntMode, TimeBrakMode
    }

    public enum GameState
    {
        Run,Start, Pause, Over
    }

    public bool isEditorLevel = false;
    public float needTime;
    public int needStar;
    public int needOther;
    public float countDownSoundTimeValue = 5f;
    public string countDownTimeSound = "CountDownTime";
    public AudioSource countDownSoundEffect;

    public GameMode gameMode;
    public GameState gameState;
    public InGameUI ui;
    public CarInput car;
    public SmoothFollow followCamera;
    /// <summary>
    /// Assigned in Awake; the last InGame to wake is the one every caller reaches.
    /// </summary>
    public static InGame single;

    public RoadTrigger nowRoadTrigger;
    public int roadTriggerCount = 0;
    public int score = 0;
    public int destoryPoint = 0;
    public int stuntPoint = 0;
    /// <summary>
    /// Elapsed seconds in untimed modes, remaining seconds in timed modes, where LoadLevelData sets
    /// it to needTime.
    /// </summary>
    public float time=0;
    /// <summary>
    /// Null until SetSavePoint is called, in which case BackSavePoint falls back to the start
    /// point.
    /// </summary>
    private Transform savePoint;
    private bool useOtherCamera = false;
    /// <summary>
    /// Never incremented, so the timed out-of-bounds reset in GameDeal never starts.
    /// </summary>
    private int outSideCount = 0;
    public float outSideTime = 0;
    public int stars=0;
    private float tiltTime = 0;
    private float driftTime = 0;
    /// <summary>
    /// Points per second of tilting or drifting; tiltnos scales the nitro gained per second for
    /// both tilts and drifts in CarDeal.
    /// </summary>
    private float tiltScore = 1000;
    private float tiltnos = 1;
    private float driftScore = 1000;
    private float driftnos = 1;
    private bool driftingHitWall = false;
    /// <summary>
    /// True from the start of a reset until three seconds after BackSavePoint moves the car; while
    /// set, OutSideReset and CheckUpError do nothing.
    /// </summary>
    private bool isReseting = false;
    public GameDataEditor.GDELevelDataData nowLevelData;
    [SerializeField]
    [GameDataEditor.ReadOnly]
    List<GameObject> roadItems;
    public float roadItemsMaxDistance=200f;
    public bool onlyShowModeTipInFirstTargetMode = true;
    /// <summary>
    /// Seconds the car has stayed more than 135 degrees from upright without a break.
    /// </summary>
    public float upErrorDirectionDuration = 0f;
    public float maxErrorUpDirectionDuration = 2f;
    private float inAirTime = 0;

    /// <summary>
    /// Starts a new sound only when none is playing, so the per-frame calls with true don't stack
    /// copies; false stops a playing one.
    /// </summary>
    public void ToggleCountDownEffect(bool flag)
    {
        if (flag)
        {
            if (countDownSoundEffect == null || !countDownSoundEffect.isPlaying)
            {
                countDownSoundEffect = SoundSetting.PlaySoundWithReturn(countDownTimeSound, 1);
            }
        }
        else
        {
            if (countDownSoundEffect != null && countDownSoundEffect.isPlaying)
            {
                countDownSoundEffect.Stop();
            }
        }
    }

    public void CheckCountDownEffect()
    {
        if (gameMode == GameMode.TimeBrakMode ||
            gameMode == GameMode.TimeStuntMode)
        {
            // Example: with countDownSoundTimeValue 5, the sound runs while under 5 seconds remain
            // in Run state, and stops on pause or game over.
            ToggleCountDownEffect(time < countDownSoundTimeValue && gameState == GameState.Run);
        }
    }

    void Awake()
    {
        SDKManager.Instance().ShowInterstitialAds(SDKManager.InterstitialAdsType.InterstitialAd);

        // Set before InitGame so anything InitGame causes can already use InGame.single.
        single = this;
        DOTween.Init();
        InitGame();


        // Collected after InitGame, so items in the freshly instantiated level prefab are
        // included.
        this.roadItems = GameObject.FindGameObjectsWithTag("RoadItem").ToList();
        AnalyticsEvent.LogEvent("Level " + Main.Sington().nowLevel, Application.loadedLevelName, " Count:", 0);
    }

    void Start()
    {
        CheckPushModeTip();
    }

    /// <summary>
    /// With onlyShowModeTipInFirstTargetMode, the mode panel appears only on the first entry into
    /// this level, remembered in PlayerPrefs under the level key. Otherwise it appears every time
    /// and the key is still marked.
    /// </summary>
    public void CheckPushModeTip()
    {
        if (onlyShowModeTipInFirstTargetMode)
        {
            if (PlayerPrefs.GetInt(Main.Sington().level.Key + "Enter", 0) == 0)
            {
                PlayerPrefs.SetInt(Main.Sington().level.Key + "Enter", 1);
                PushModeTip();
            }
        }
        else
        {
            PlayerPrefs.SetInt(Main.Sington().level.Key + "Enter", 1);
            PushModeTip();
        }
    }

    [ContextMenu("PushModeTip")]
    public void PushModeTip()
    {
        milaTor.Widget.WidgetManager.Instance.Push(milaTor.Widget.WidgetName.ModesSelectPanel, true, true);
    }

    [ContextMenu("RoadItemDeal")]
    private void RoadItemDeal()
    {
        
        // Shows items within roadItemsMaxDistance of the car and hides the rest, calling SetActive
        // only on a change. Example: with 200, an item 150 away is shown and one 250 away is
        // hidden.
        for (int i = 0; i < this.roadItems.Count; i++)
        {
            if (this.roadItems[i] == null)
            {
                // Removing shifts later entries down, so the pass stops here; remaining items and
                // any further nulls are handled on later frames.
                this.roadItems.RemoveAt(i);
                break;
            }
            else if (Vector3.Distance(this.roadItems[i].transform.position, this.car.transform.position) < this.roadItemsMaxDistance)
            {
                if (!this.roadItems[i].activeSelf)
                {
                    this.roadItems[i].SetActive(true);
                }
            }
            else//关闭远距离物体;
            {
                if (this.roadItems[i].activeSelf)
                {
                    this.roadItems[i].SetActive(false);
                }
            }
        }
    }

    void InitGame()
    {
        // When isEditorLevel is set, no level data, car or level prefab is loaded, so car must
        // already be assigned because the code below uses it.
        if (!isEditorLevel)
        {
            this.LoadLevelData();

            if (car == null)
            {
                // The car prefab path is built from the selected car name; the sensitivity slider
                // is linked to the new car and restored from PlayerPrefs, with 2 as the default.
                GameObject tCar = (GameObject)Instantiate(Resources.Load("Car/" + Main.Sington().nowCar));
                this.car = tCar.GetComponent<CarInput>();

                this.car.sensitivityBar = ui.sensitivityBar;
                ui.sensitivityBar.value = PlayerPrefs.GetFloat("CtrlSensitivity", 2);
                Debug.Log("nowvalue"+ui.sensitivityBar.value);
            }


            Debug.Log("Level/Level" + Main.Sington().nowLevel);
            GameObject tLevel = (GameObject)Instantiate(Resources.Load("Level/Level" + Main.Sington().nowLevel));

            EasyPrefabNode epn = tLevel.GetComponent<EasyPrefabNode>();            
            if (epn != null)
            {
                epn.LoadAsset();
            }
        }

        // Runs after the level prefab is instantiated, so a StartPoint inside that prefab can be
        // found.
        SetCarToStartPoint();

        followCamera.target = car.transform;

        SetGameMode();
        ui.SetScoreText(score);
        ui.SetStarText(stars);
        ui.SetbreakText(destoryPoint);
        ui.SetStuntText(stuntPoint);

    }



    void LoadCar()
    {
        
    }

    /// <summary>
    /// Reads the record named level plus the level number and shares it through Main.level. Each of
    /// the four levelType strings selects one GameMode, and the two timed ones also start time at
    /// needTime. An unmatched type leaves gameMode as set in the inspector.
    /// </summary>
    void LoadLevelData()
    {
        Main.Sington().level=GDEDataExtensions.TryGetCustom<GDELevelDataData>("level" +Main.Sington().nowLevel);
        nowLevelData = Main.Sington().level;
        this.needTime = nowLevelData.needTime;
        this.needStar = nowLevelData.needProps;
        this.needOther = nowLevelData.needStunt;
        if (nowLevelData.levelType == "路段特技")
        {
            gameMode = GameMode.StuntMode;
        }
        if (nowLevelData.levelType == "路段破坏")
        {
            gameMode = GameMode.BreakMode;
        }
        if (nowLevelData.levelType == "限时特技")
        {
            gameMode = GameMode.TimeStuntMode;
            time = this.needTime;
        }
        if (nowLevelData.levelType == "限时破坏")
        {
            gameMode = GameMode.TimeBrakMode;
            time = this.needTime;
        }

    }

    void SetGameMode()
    {
        switch (gameMode)
        {
            case GameMode.StuntMode:
               ui.ShowStuntMode();
                break;
            case GameMode.TimeStuntMode:
                ui.ShowStuntMode();
                break;
            case GameMode.BreakMode:
                ui.ShowBreakMode();
                break;
            case GameMode.TimeBrakMode:
                ui.ShowBreakMode();
                break;
            default:
                break;
        }
    }

    public void AddStar()
    {
        this.stars++;
        this.ui.ShowInfo("Star\n+1", false);
        this.ui.SetStarText(this.stars, true);
    }

    void SetCarToStartPoint()
    {
		// Does nothing if no object is named StartPoint; linear velocity is cleared but angular
		// velocity is not.
		if (GameObject.Find ("StartPoint")) {
			Transform startpoint = GameObject.Find ("StartPoint").transform;
			car.transform.position = startpoint.transform.position;
			car.transform.forward = startpoint.transform.forward;
			this.car.Rigid.velocity = Vector3.zero;
		}
        
    }

    public void Finish()
    {
        // Guards against a second finish, or a finish after time-up, scheduling another results
        // screen.
        if (this.gameState == GameState.Over)
        {
            return;
        }

        MasterAudio.StopEverything();

        ui.ShowBigInfo("Finish", 1, Color.white, 0);
       
        LANVOZASound.Single().Play2DSound("cheer", 1, 1, 0f);
        LANVOZASound.Single().Play2DSound("Good2", 1, 1, 0f);

        ui.FadeToBlack(1f);

        // The results screen appears two seconds later, during the fade; setting Over right away
        // stops the timer and camera handling in Update.
        Invoke("ShowGameOver", 2f);
        this.gameState = GameState.Over;
    }

    public void TimeUp()
    {
        MasterAudio.StopEverything();

        ui.ShowBigInfo("Time's up", 1, Color.white, 0);
       
        LANVOZASound.Single().Play2DSound("cheer", 1, 1, 0f);
        LANVOZASound.Single().Play2DSound("Good2", 1, 1, 0f);

        ui.FadeToBlack(1f);

        Invoke("ShowGameOver", 2f);
        this.gameState = GameState.Over;
    }

    /// <summary>
    /// Freezes time, stops the car body and camera, then reports totals by mode. Break modes report
    /// destroyed items as the mission count and stunt modes report stunt points. Timed modes pass
    /// needTime as the time, so the time goal always counts as met.
    /// </summary>
    void ShowGameOver()
    {
        TimeManager.scale = 0;

        SDKManager.Instance().ShowInterstitialAds(SDKManager.InterstitialAdsType.InterstitialAd);

        car.Rigid.isKinematic = true;
        followCamera.isFollow = false;
        followCamera.StopShakeCamera();

        ui.FadeFromBlack();

        // Coins are the score times the level's ratio, truncated; for example 12345 at 0.1 pays
        // 1234.
        int scoreReward = (int)(score * nowLevelData.scoreRewardRatio);
        if (gameMode == GameMode.BreakMode)
        {
            ui.gameover.StartGameOver(time, needTime, stars, needStar, destoryPoint, needOther, score, scoreReward,false);
        }
        else if (gameMode == GameMode.TimeBrakMode)
        {
            ui.gameover.StartGameOver(needTime, needTime, stars, needStar, destoryPoint, needOther, score, scoreReward, false);
        }
        else if (gameMode == GameMode.StuntMode)
        {
            ui.gameover.StartGameOver(time, needTime, stars, needStar, stuntPoint, needOther, score, scoreReward);
        }
        else if (gameMode == GameMode.TimeStuntMode)
        {
            ui.gameover.StartGameOver(needTime, needTime, stars, needStar, stuntPoint, needOther, score, scoreReward);
        }
    }

    /// <summary>
    /// 检查，重置赛车的高度方向。
    /// </summary>
    public void CheckUpError()
    {
        if (!this.isReseting)
        {
            // The timer must pass maxErrorUpDirectionDuration (2 s by default) without
            // interruption, because any frame closer to upright resets it to zero.
            if (Vector3.Angle(this.car.transform.up, Vector3.up) > 135)
            {
                this.upErrorDirectionDuration += Time.deltaTime;

                if (this.upErrorDirectionDuration > this.maxErrorUpDirectionDuration)
                {
                    this.ResetUpDirection();
                }
            }
            else
            {
                this.upErrorDirectionDuration = 0;
            }
        }
    }
    /// <summary>
    /// 跑出公路范围，进行重置。
    /// </summary>
    public void AddOutSide()
    {
        OutSideReset();
    }

    public void ReduceOutSide()
    {
        outSideCount--;
        if (outSideCount < 0)
        {
            outSideCount = 0;
        }
    }

    public void ResetGame()
    {
        TimeManager.scale = 1;
        // Time scale is restored before reloading the scene, since pause and results leave it at
        // 0.
        ChangeScene.StartChange(Application.loadedLevelName,2);
    }

    public void PauseGame()
    {
        this.gameState = GameState.Pause;
        followCamera.useTimeScale = false;
        // The current preset is saved in oldIndex so ContinueGame can return to it through
        // SetToOldCamera.
        followCamera.oldIndex = followCamera.nowIndex;
        followCamera.SetCameraIndex("Pause", 1);
        TimeManager.scale = 0;
    }

    public void ContinueGame()
    {
        this.gameState = GameState.Run;
        followCamera.useTimeScale = true;
        followCamera.SetToOldCamera(1);
        TimeManager.scale = 1f;
    }

    public void SetSavePoint(Transform target)
    {
        savePoint = target;
    }

    public void OutSideReset()
    {
        // Ignored while a reset is pending; the car is moved back one second later.
        if (isReseting)
        {
            return;
        }
        isReseting = true;
        Invoke("BackSavePoint", 1);
        ui.ShowBigInfo("Out Of Bounds", 2, Color.red, 0);
    }

    public void AccidanReset()
    {
        // Sets isReseting without checking it, and moves the car back after three seconds.
        isReseting = true;
        Invoke("BackSavePoint", 3);
        ui.ShowBigInfo("Stunt Failure", 4, Color.red, 1);
        LANVOZASound.Single().Play2DSound("NoGood", 1, 1, 0f);
    }

    /// <summary>
    /// Runs from Invoke in the reset methods. isReseting is cleared three seconds after the move,
    /// and velocities are zeroed only on a non-kinematic body. The car needs a FlashEffect
    /// component.
    /// </summary>
    public void BackSavePoint()
    {
        car.GetVehicleController().ClearWheelPars();
        Invoke("SetResetingToFalse", 3);
        ui.FadeFromBlack();
        car.AccidenCancel();
        if (savePoint != null)
        {
            car.transform.position = savePoint.transform.position;
            car.transform.forward = savePoint.transform.forward;
            
            if (!car.Rigid.isKinematic)
            {
                car.Rigid.velocity = Vector3.zero;
                car.Rigid.angularVelocity = Vector3.zero;
            }
        }
        else
        {
            SetCarToStartPoint();
        }
        car.gameObject.GetComponent<FlashEffect>().StartFlash();
    }

    /// <summary>
    ///手动重置车辆方向。
    /// </summary>
    public void ResetUpDirection()
    {
        this.upErrorDirectionDuration = 0;
        this.car.GetVehicleController().ClearWheelPars();
        // Lifts the car 2 units and keeps only its yaw, so a car on its roof ends upright on the
        // same heading.
        this.car.transform.position += Vector3.up * 2;
        this.car.transform.eulerAngles = Vector3.up * this.car.transform.eulerAngles.y;

        if (!this.car.Rigid.isKinematic)
        {
            this.car.Rigid.velocity = Vector3.zero;
            this.car.Rigid.angularVelocity = Vector3.zero;
        }

        this.car.gameObject.GetComponent<FlashEffect>().StartFlash();
    }

    void SetResetingToFalse()
    {
        isReseting = false;
    }

    /// <summary>
    /// Called from CarDeal on the first drifting frame, while driftTime is still 0.
    /// </summary>
    public void StartDriftingDeal()
    {
        driftingHitWall = false;
        ui.ShowInfo("Drift", true);
        driftTime = 0;
    }

    public void DriftingHitWall()
    {
        driftingHitWall = true;
    }

    public bool IsDriftingHitWall()
    {
        return driftingHitWall;
    }

    /// <summary>
    /// A wall hit during the drift forfeits its points. Example: 1.5 s of drifting at 1000 points
    /// per second adds 1500.
    /// </summary>
    public void StopDriftingDeal()
    {
        if (!IsDriftingHitWall())
        {
            ChangeScore(GetDriftScore());
        }
        driftTime = 0;
    }

    public int GetDriftScore()
    {
        return (int)(driftTime * driftScore);
    }

    public bool GetIsTilting()
    {
        if (car.GetIsTilting())
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public void StartTilt(Vector3 trotate, float ty,bool isleft,float distance,float speed)
    {
        // Ignored while already tilting. Only if the car accepts the tilt does this start the
        // balance bar, reset tiltTime and award one stunt point.
        if (GetIsTilting())
        {
            return;
        }

        if (car.StartTilt(trotate, ty, isleft, distance,speed))
        {
            ui.balanceBar.StartTilt(car.balanceHard);
            tiltTime = 0;
            ui.ShowInfo("2 Wheel Driving", false, true);
            ChangeStuntPoint(1);
            LANVOZASound.Single().Play2DSound("Wow", 1, 1, 0f);
        }
    }

    public void StopTilt()
    {
         // Pays tiltTime times tiltScore, for example 2.3 s gives 2300, then zeroes tiltTime so
         // later calls add nothing.
         ChangeScore(GetTiltScore());
         ui.balanceBar.StopTilt();
         tiltTime = 0;
    }

    public int GetTiltScore()
    {
        return (int)(tiltTime * tiltScore);
    }

    public bool IsDrifting()
    {
        return car.GetVehicleController().drifting;
    }

    void CarDeal()
    {
        // A failed balance bar still pays for the time tilted so far. While not tilting and the
        // bar has not failed, StopTilt runs every frame but adds 0 because tiltTime is 0.
        if (car.GetIsTilting())
        {
            car.SetTiltShakeValue(ui.balanceBar.nowPercent);
            tiltTime += Time.deltaTime;
            ChangeNosValue(Time.deltaTime * tiltnos);
            if (ui.balanceBar.isover)
            {
                car.StopTilt();
                StopTilt();
            }
        }
        else
        {
            if (!ui.balanceBar.isover)
            {
                StopTilt();
            }
        }
        if (IsDrifting())
        {
            // driftTime 0 marks the start of a drift; StopDriftingDeal pays out on the first frame
            // after the drift ends.
            if (driftTime == 0)
            {
                StartDriftingDeal();
            }
            driftTime += Time.deltaTime;
            ChangeNosValue(Time.deltaTime * tiltnos);
        }
        else
        {
            if (driftTime > 0)
            {
                StopDriftingDeal();
            }
        }
    }

    void GameDeal()
    {
        if (this.gameState == GameState.Run)
        {
            if (gameMode == GameMode.StuntMode || gameMode == GameMode.BreakMode)
            {
                this.time += Time.deltaTime;
            }
            if (gameMode == GameMode.TimeStuntMode || gameMode == GameMode.TimeBrakMode)
            {
                // Counting down to zero calls TimeUp once, since TimeUp sets Over and this whole
                // branch then stops running.
                if (this.time > 0)
                {
                    this.time -= Time.deltaTime;
                }
                else
                {
                    this.time = 0;
                    if (this.gameState == GameState.Run)
                    {
                        TimeUp();
                    }
                }
            }
            if (outSideCount > 0)
            {
                outSideTime += Time.deltaTime;
                if (outSideTime > 1)
                {
                    outSideTime = 0;
                    OutSideReset();
                }
            }
            else
            {
                outSideTime = 0;
            }
        }
    }

    void UIDeal()
    {
        ui.SetTimeText(time);
        ui.SetNosValue(car.GetNowNosValue());
        float realSpeed = this.car.Rigid.velocity.magnitude;
        // The shown speed is capped at the normal or boost maximum, depending on boost; for
        // example 40 against a cap of 35 shows 35.
        if (!this.car.GetVehicleController().boost && realSpeed > this.car.GetVehicleController().MaxHorizontalVelocity)
        {
            realSpeed = this.car.GetVehicleController().MaxHorizontalVelocity;
        }
        if (this.car.GetVehicleController().boost && realSpeed > this.car.GetVehicleController().boostMaxHorizontalVelocity)
        {
            realSpeed = this.car.GetVehicleController().boostMaxHorizontalVelocity;
        }
        ui.SetSpeedText(realSpeed);

        
    }

    void Update()
    {
		CheckCountDownEffect ();
        // Camera control and flip checks run only in Run state; the other four steps run in every
        // state.
        if (this.gameState == GameState.Run)
        {
            this.CameraCtrl();
            this.CheckUpError();
        }
        this.CarDeal();
        this.GameDeal();
        this.UIDeal();
        this.RoadItemDeal();
    }

    public void ChangeDestoryPoint(int changevalue)
    {
        destoryPoint+=changevalue;
        ui.SetbreakText(destoryPoint,true);
    }

    public void ChangeStuntPoint(int changevalue)
    {
        stuntPoint+=changevalue;
        ui.SetStuntText(stuntPoint, true);
    }

    public void ChangeScore(int changeScore)
    {
        score += changeScore;
        ui.SetScoreText(score);
    }

    public void ChangeNosValue(float value)
    {
        car.ChangeNosNos(value);
    }

    public void DestroyItem(int changeScore, float nosValue, int point, string info, int type=0)
    {
        // An empty info only plays the sound: no score, nitro or break points are given.
        if (info != string.Empty)
        {
            ui.ShowInfo(info + "\n+" + changeScore, false);
            ChangeScore(changeScore);
            ChangeNosValue(nosValue);
            ChangeDestoryPoint(point);
        }
        LANVOZASound.Single().Play2DSound("Destroy", 1, 1, 0f);
    }

    public void DoStunt(int changeScore, float nosValue, int point, string info, int type=0)
    {
        ChangeScore(changeScore);
        ChangeNosValue(nosValue);
        ChangeStuntPoint(point);
        ShowStuntEffect();
        ui.ShowInfo(info + "\n+" + changeScore, false);
        LANVOZASound.Single().Play2DSound("Wow", 1, 1, 0f);
    }

    public void DoFlyStunt(int changeScore, float nosValue, int point, string info, int index, int level=0)
    {
        ChangeScore(changeScore);
        ChangeNosValue(nosValue);
        ChangeStuntPoint(point);
        // index selects the car's flyStunt entry, and the name field is used when nowLanguage is
        // Cn, EnglishName otherwise.
        if (LanguageCtrl.nowLanguage == "Cn")
        {
            ui.ShowInfo(car.cardata.flyStunt[index].name + "\n+" + changeScore, false);
        }
        else
        {
            ui.ShowInfo(car.cardata.flyStunt[index].EnglishName + "\n+" + changeScore, false);
        }
        // Random.Range(0,10) yields 0 to 9, so the Good sound plays on 6 to 9, four times in ten;
        // level picks its name and raises the Stunt sound's third argument by 0.1 per level.
        if (UnityEngine.Random.Range(0,10)>5)
        {
            LANVOZASound.Single().Play2DSound("Good"+level, 1, 1, 0f);
        }

        LANVOZASound.Single().Play2DSound("Stunt", 1, 1+level*0.1f, 0f);
    }

    public CarInput GetCarInput()
    {
        return car;
    }

    public void AddNewRoadTrigger(RoadTrigger tRoadTrigger)
    {
        // nowRoadTrigger holds only the most recently entered trigger, and RemoveRoadTrigger
        // clears it whatever the count.
        nowRoadTrigger = tRoadTrigger;
        roadTriggerCount++;
    }

    public void RemoveRoadTrigger()
    {
        nowRoadTrigger = null;
        roadTriggerCount--;
    }

    /// <summary>
    /// 设置相机为特定类型(通常情况下都在Cameratirgger里面用到).
    /// </summary>
    public void SetCameraIndex(string cname,float speed,bool useother)
    {
        // While useOtherCamera is true, CameraCtrl stops choosing presets, so the trigger's preset
        // stays until released with false.
        useOtherCamera = useother;
        if (useOtherCamera)
        {
            followCamera.SetCameraIndex(cname, speed);
        }
    }

    public void ShowStuntEffect()
    {
        car.GetStuntCtrl().ShowStuntEffect();
    }

    //判读物体是否为汽车的子级，是的话，返回true,否则返回false.
    public bool IsChildOfCar(Transform obj)
    {
        return this.car.transform.HasChildNode(obj);
    }
    /// <summary>
    /// 设置车辆速度.
    /// </summary>
    /// <param name="speed">Speed.</param>
    public void SetCarSpeed(float speed)
    {
        // Keeps the direction and replaces the magnitude; a body at rest has a zero normalized
        // velocity, so it stays at rest.
        this.car.Rigid.velocity = this.car.Rigid.velocity.normalized * speed;
    }

    /// <summary>
    /// 车速过大，进进行削减.
    /// </summary>
    /// <param name="speed">Speed.</param>
    public void SubCarSpeed(float speed)
    {
        if (this.car.Rigid.velocity.magnitude > speed)
        {
            this.SetCarSpeed(speed);
        }
    }

    /// <summary>
    /// 车速值减.
    /// </summary>
    /// <param name="speed">Speed.</param>
    public void ReduceCarSpeed(float speed)
    {
        if (this.car.Rigid.isKinematic)
        {
            return;
        }

        // Example: a speed of 20 reduced by 5 leaves 15 in the same direction, while reducing by
        // 30 stops the car instead of reversing it.
        float r = this.car.Rigid.velocity.magnitude - speed;
        if (r < 0)
        {
            r = 0;
        }
        this.car.Rigid.velocity = r * this.car.Rigid.velocity.normalized;
    }

    
    public void ResetMaxSpeed(float changePercent,float reduceSpeed=0)
    {
        car.GetVehicleController().maxSpeedOffset = changePercent;
        ReduceCarSpeed(reduceSpeed);
    }

    public void SetToDefaultMaxSpeed()
    {
        car.GetVehicleController().maxSpeedOffset = 0;
    }

    public SmoothFollow GetCamera()
    {
        return followCamera;
    }

    public void SetNoUseRotateCamera()
    {
        this.followCamera.SetNoUseRotate();
    }

    public void SetUseRotateCamera()
    {
        this.followCamera.SetUseRotate();
    }

    /// <summary>
    /// Preset priority is InAir after half a second airborne, then CarBoost with shake, then
    /// CarDrifting, else Car0. The early returns keep a lower-priority preset from overwriting a
    /// higher one in the same frame.
    /// </summary>
    void CameraCtrl()
    {        
        if (!useOtherCamera)
        {
            if (car.GetVehicleController().boost)
            {
                followCamera.ShakeCamera();
            }
            else
            {
                followCamera.StopShakeCamera();
            }

            if (!car.IsGround())
            {
                // Short hops under 0.5 s keep the current preset; inAirTime resets on the first
                // grounded frame.
                if (inAirTime > 0.5f)
                {
                    followCamera.SetCameraIndex("InAir",1);
                }
                inAirTime += Time.deltaTime;
                return;
            }
            else
            {
                inAirTime = 0;
            }

            if (car.GetVehicleController().boost)
            {
                followCamera.ShakeCamera();
                followCamera.SetCameraIndex("CarBoost", 1);
                return;
            }
            else
            {
                followCamera.StopShakeCamera();
            }
            if (car.GetVehicleController().drifting)
            {
                followCamera.SetCameraIndex("CarDrifting", 1);
                return;
            }
            followCamera.SetCameraIndex("Car0", 1);
        }
    }
}
