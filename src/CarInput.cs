/*
 * Drives a VehicleController from player input and applies the car's stats, stunts, nitro and
 * special movement. Awake caches the VehicleController and StuntCtrl and finds the NosEffect
 * particle child. LoadData then reads the record named carName, clamps the combined stats and
 * writes speed, torque, stability, nitro and stunt settings into both components. Each Update
 * turns keyboard, button or tilt input into steering and throttle, corrects velocity, handles
 * landings and direction repair on the ground, moves the car along a tilt ramp and drains nitro
 * while boosting. FixedUpdate and OnCollisionEnter add accident spin, down-force, speed caps and
 * drift stops.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// Unity adds a VehicleController when this component is added, so carControl and Awake always find
/// one on the same GameObject.
/// </summary>
[RequireComponent(typeof(VehicleController))]
public class CarInput : MonoBehaviour {
    public bool testByPhone = false;
    public bool useGSensor = false;
    public bool openRepairDirection = true;
    public float repairDirectionDeadZone = 0.1f;
    /// <summary>
    /// Seconds of grounded time without steering past repairDirectionDeadZone before direction
    /// repair may start; Update counts nowSelfCtrlKeepTime down from this value and resets it on
    /// any larger steering input.
    /// </summary>
    public float selfCtrlKeepTime = 1;
    public float nowSelfCtrlKeepTime = 0;
    /// <summary>
    /// Pivots the car is reparented under while tilting; StartTilt detaches the chosen one from the
    /// car and StopTilt puts both back under it.
    /// </summary>
    public Transform tiltL;
    public Transform tiltR;
    public Material bodyMaterial;
    public Material wheelMaterial;

    private float tiltSpeed;
    private float tiltDistance;
    private float nowTiltDistance;
    private bool isTiltLeft = false;
    private bool Tilting = false;
    private Vector3 tiltRotate;
    private float tiltYPosition;

    [Header("当前氮气值:")]
    public float nowNos = 5;
    [Header("最大氮气值:")]
    public float maxNos = 10;

    /// <summary>
    /// Degrees of each shake swing FreashShake applies to the tilt pivot; StartTilt resets it to 5
    /// and SetTiltShakeValue raises it.
    /// </summary>
    private float tiltShakeValue = 5f;

    /// <summary>
    /// Static multiplier on every torque LoadData passes to the VehicleController, shared by all
    /// instances.
    /// </summary>
    public static float torqueRatioUpgradeFromUnity4 = 100;


    /// <summary>
    /// Fetches the VehicleController on first use, so it works even if called before Awake.
    /// </summary>
    public VehicleController carControl
    {
        get
        {
            if (car == null)
            {
                car = GetComponent<VehicleController>();
            }
            return car;
        }
    }

    public Rigidbody Rigid
    {
        get
        {
            return carControl.Rigid;
        }
    }

    /// <summary>
    /// Steering value written to car.steering; in the button path it eases toward target, and
    /// during a stunt CarDeal turns it into sideways speed.
    /// </summary>
    public float value = 0;

    public float changeSpeed = 3f;

    public AnimationCurve curve;

    /// <summary>
    /// When assigned, InputDeal copies its value into changeSpeed every frame.
    /// </summary>
    public Slider sensitivityBar;

    public bool additionSteerVelocity = true;
    /// <summary>
    /// Resources subfolder prefixed to paint and wheel texture names in FreshBody and FreshWheel.
    /// </summary>
    private static string texFolder = "CarTexture/";
    private static string mainTexProperty = "_MainTex";
    private static string normalTexProperty = "_BumpMap";

    void Awake()
    {
        if (car == null)
        {
            car = GetComponent<VehicleController>();
        }
        if (stuntCtrl == null)
        {
            stuntCtrl = GetComponent<StuntCtrl>();
        }

        // Runs after car and stuntCtrl are cached, because LoadData writes into both.
        GetTransFromObjs();
        LoadData();
        // An unparented helper object; CarDeal copies the car's pose into it each frame to convert
        // velocity between world and local space.
        GameObject followTarget = new GameObject();
        followTransfrom = followTarget.transform;
    }

    /// <summary>
    /// Every stat below sums the base record with the current engine level, nitro part and wheel
    /// entries, then clamps to 20..100, which bounds every value derived from it.
    /// </summary>
    void LoadData()
    {
        GDEDataExtensions.TryGetCustom(carName, out cardata);

        float speedBase = cardata.speed + cardata.engine_list[cardata.nowLevel].speed + cardata.nowNos.speed + cardata.nowwheel.speed;
        if (speedBase < 20)
        {
            speedBase = 20;
        }
        if (speedBase > 100)
        {
            speedBase = 100;
        }

        // Example: speedBase 60 gives MaxHorizontalVelocity 60/5+25 = 37, steering speed 25.9, and
        // torque (12+15)*100 = 2700 with the default ratio.
        car.MaxHorizontalVelocity = speedBase / 5 + 25;
        car.hightSpeedsteerAngleforSpeed = car.MaxHorizontalVelocity * 0.7f;
        car.ChangeTorque((speedBase / 5 + 15) * torqueRatioUpgradeFromUnity4);
        float stabilize = cardata.stabilize + cardata.engine_list[cardata.nowLevel].stabilize + cardata.nowNos.stabilize + cardata.nowwheel.stabilize;
        if (stabilize < 20)
        {
            stabilize = 20;
        }
        if (stabilize > 100)
        {
            stabilize = 100;
        }
        // Stability 50 gives balanceHard 0.15 and angularDrag 5; the same clamped value later
        // shortens each stunt's keep time.
        balanceHard = 0.1f + stabilize / 1000;
        car.Rigid.angularDrag = stabilize / 10;
        float nos = cardata.nos + cardata.engine_list[cardata.nowLevel].nos + cardata.nowNos.nos + cardata.nowwheel.nos;
        if (nos < 20)
        {
            nos = 20;
        }
        if (nos > 100)
        {
            nos = 100;
        }

        // Nitro stat 40 gives maxNos 7 seconds and a starting nowNos of 2.1.
        maxNos = 3 + nos / 10;
        nowNos = maxNos * 0.3f;

        // Boost torque is normal torque times 1.4 to 1.8; with speedBase 60 and nos 40 it is
        // 27*1.5*100 = 4050, and the boost speed cap is 37+10+8 = 55.
        car.boostTorque = (speedBase / 5 + 15) * (1.3f + nos / 200) * torqueRatioUpgradeFromUnity4;
        car.boostMaxHorizontalVelocity = car.MaxHorizontalVelocity + 10 + nos / 5;

        // Copies four stunt slots, so flyStunt must hold at least four entries.
        stuntCtrl.stunt0 = cardata.flyStunt[0].name;
        stuntCtrl.stunt1 = cardata.flyStunt[1].name;
        stuntCtrl.stunt2 = cardata.flyStunt[2].name;
        stuntCtrl.stunt3 = cardata.flyStunt[3].name;

        stuntCtrl.addNos0 = cardata.flyStunt[0].nosadd;
        stuntCtrl.addNos1 = cardata.flyStunt[1].nosadd;
        stuntCtrl.addNos2 = cardata.flyStunt[2].nosadd;
        stuntCtrl.addNos3 = cardata.flyStunt[3].nosadd;

        // Higher stability shortens stunts: stabilize 100 cuts each keepTime by 40 percent,
        // stabilize 20 by 8 percent.
        stuntCtrl.stunt0Time = cardata.flyStunt[0].keepTime * (1 - stabilize / 250);
        stuntCtrl.stunt1Time = cardata.flyStunt[1].keepTime * (1 - stabilize / 250);
        stuntCtrl.stunt2Time = cardata.flyStunt[2].keepTime * (1 - stabilize / 250);
        stuntCtrl.stunt3Time = cardata.flyStunt[3].keepTime * (1 - stabilize / 250);

        stuntCtrl.score0 = cardata.flyStunt[0].score;
        stuntCtrl.score1 = cardata.flyStunt[1].score;
        stuntCtrl.score2 = cardata.flyStunt[2].score;
        stuntCtrl.score3 = cardata.flyStunt[3].score;



        FreshBody(cardata.nowpaint);
        FreshWheel(cardata.nowwheel);
    }

    /// <summary>
    /// Loads the paint's main texture from Resources into bodyMaterial; the normal map is replaced
    /// only when the paint names one, otherwise the material keeps its current normal map.
    /// </summary>
    public void FreshBody(GameDataEditor.GDEItemData paintData)
    {
        if (bodyMaterial == null)
        {
            Debug.LogError(name + " --》 Null bodyMaterial " + Time.time, gameObject);
            return;
        }
        var texture = (Texture)Resources.Load(texFolder + paintData.resouce);
        bodyMaterial.SetTexture(mainTexProperty, texture);


        if (!string.IsNullOrEmpty(paintData.resouceNormalMap))
        {
            texture = (Texture)Resources.Load(texFolder + paintData.resouceNormalMap);
            bodyMaterial.SetTexture(normalTexProperty, texture);
        }
    }

    /// <summary>
    /// Same as FreshBody, for wheelMaterial and the wheel entry.
    /// </summary>
    public void FreshWheel(GameDataEditor.GDEItemData wheelData)
    {
        if (wheelMaterial == null)
        {
            Debug.LogError(name + " --》 Null wheelMaterial " + Time.time, gameObject);
            return;
        }
        var texture = (Texture)Resources.Load(texFolder + wheelData.resouce);
        wheelMaterial.SetTexture(mainTexProperty, texture);

        if (!string.IsNullOrEmpty(wheelData.resouceNormalMap))
        {
            texture = (Texture)Resources.Load(texFolder + wheelData.resouceNormalMap);
            wheelMaterial.SetTexture(normalTexProperty, texture);
        }
    }

    /// <summary>
    /// Scans this object and its active children by name; if several are named NosEffect the last
    /// one found wins, and a missing one is only logged.
    /// </summary>
    void GetTransFromObjs()
    {
        var objs = transform.GetComponentsInChildren<Transform>();
        for (int i = 0; i < objs.Length; i++)
        {
            if (objs[i].name == "NosEffect")
            {
                nosEffect = objs[i].GetComponent<ParticleSystem>();
            }
        }
        if (nosEffect == null)
        {
            Debug.Log("no NosEffect");
        }


    }

    void ResetKeepSlefKeeptime()
    {
        nowSelfCtrlKeepTime = selfCtrlKeepTime;
    }



    /// <summary>
    /// Returns false with no state change when the car's z roll doesn't suit the side: left needs z
    /// within 20..90 degrees, right needs z within 270..340. Otherwise the chosen pivot is
    /// detached, the car parented under it, physics made kinematic, and the pivot tweened to a z of
    /// 50 or -50 before the shake loop starts.
    /// </summary>
    public bool StartTilt(Vector3 trotate, float ty, bool tisLeft, float distance, float speed)
    {
        if (transform.eulerAngles.z < 20 || transform.eulerAngles.z > 90)
        {
            if (tisLeft)
            {
                return false;
            }
        }
        if (transform.eulerAngles.z > 340 || transform.eulerAngles.z < 270)
        {
            if (!tisLeft)
            {
                return false;
            }
        }
        tiltSpeed = speed;
        isTiltLeft = tisLeft;
        Tilting = true;
        nowTiltDistance = 0;
        tiltDistance = distance;
        tiltRotate = trotate;
        tiltYPosition = ty;
        SetKinematic();

        Vector3 tmpRotation = trotate;
        tiltShakeValue = 5;
        if (isTiltLeft)
        {
            // Saved so StopTilt can restore the pivot's place once it is a child of the car again.
            oldTileLocalPosiiton = tiltL.localPosition;
            tiltL.parent = null;
            transform.parent = tiltL;
            tmpRotation.z = 50;
            tiltL.DORotate(tmpRotation, 0.5f).SetEase(Ease.OutBack).OnComplete(FreashShake);

        }
        else
        {
            oldTileLocalPosiiton = tiltR.localPosition;
            tiltR.parent = null;
            transform.parent = tiltR;
            tmpRotation.z = -50;

            tiltR.DORotate(tmpRotation, 0.5f).SetEase(Ease.OutBack).OnComplete(FreashShake);
        }
        return true;
    }

    public bool GetIsTilting()
    {
        return Tilting;
    }

    /// <summary>
    /// Value 0 gives 5 degrees, 1 gives 10; FreashShake reads it at the start of each shake cycle.
    /// </summary>
    public void SetTiltShakeValue(float value)
    {
        tiltShakeValue = 5 + 5 * value;
    }

    /// <summary>
    /// Reverses StartTilt: unparents the car, reattaches both pivots, restores the moved pivot's
    /// position, kills their tweens so the shake loop ends, restores physics and launches the car
    /// forward at tiltSpeed.
    /// </summary>
    public void StopTilt()
    {
        Tilting = false;
        transform.parent = null;
        tiltL.parent = transform;
        tiltR.parent = transform;
        if (isTiltLeft)
        {
            tiltL.localPosition = oldTileLocalPosiiton;
        }
        else
        {
            tiltR.localPosition = oldTileLocalPosiiton;
        }
        tiltL.DOKill();
        tiltR.DOKill();
        SetNoKinematic();
        car.Rigid.velocity = transform.forward * tiltSpeed;

    }

    /// <summary>
    /// Swings the active pivot out and back (two yoyo loops of 0.5 s) and calls itself on
    /// completion, so shaking repeats until StopTilt kills the tweens.
    /// </summary>
    void FreashShake()
    {
        if (isTiltLeft)
        {
            tiltL.DORotate(new Vector3(0, 0, -tiltShakeValue), 0.5f, RotateMode.LocalAxisAdd).SetLoops(2, LoopType.Yoyo).OnComplete(FreashShake).SetEase(Ease.InOutSine);
        }
        else
        {
            tiltR.DORotate(new Vector3(0, 0, -tiltShakeValue), 0.5f, RotateMode.LocalAxisAdd).SetLoops(2, LoopType.Yoyo).OnComplete(FreashShake).SetEase(Ease.InOutSine);
        }
    }

    /// <summary>
    /// Kinematic mode leaves motion to the tilt tweens and the translation in Update; in-air
    /// control is turned off with it.
    /// </summary>
    public void SetKinematic()
    {
        car.Rigid.isKinematic = true;
        car.HasInAirControl = false;
    }
    public void SetNoKinematic()
    {
        car.Rigid.isKinematic = false;
        car.HasInAirControl = true;
    }

    public bool IsGround()
    {
        return car.isGround;
    }

    bool isInAccident = false;

    public bool isForceStraight = false;

    /// <summary>
    /// Lowers the center of mass, flags the accident and sets the spin to 10 rad/s about world z;
    /// FixedUpdate keeps adding roll torque until AccidenCancel or a road contact clears the flag.
    /// </summary>
    public void AddAccident()
    {
        car.SetCenterOfMass(false);
        isInAccident = true;
        Debug.Log(car.Rigid.maxAngularVelocity);
        car.Rigid.angularVelocity = new Vector3(0, 0, 10);
        InGame.single.AccidanReset();
    }

    public void AccidenCancel()
    {
        car.SetCenterOfMass(true);
        isInAccident = false;
    }

    /// <summary>
    /// Forces are applied in the physics step; during an accident a constant 40000 torque about the
    /// car's forward axis keeps it rolling.
    /// </summary>
    void FixedUpdate()
    {
        if (isInAccident)
        {
            car.Rigid.AddTorque(transform.forward * 40000);
        }
        else
        {
            // Presses the car down with a force only when grounded and not tilting.
            if (car.isGround && !Tilting && Mathf.Abs(car.downForce) > 0)
            {
                car.Rigid.AddForce(-transform.up * car.downForce);
            }
        }
    }

    public VehicleController GetVehicleController()
    {
        return car;
    }
    public StuntCtrl GetStuntCtrl()
    {
        return stuntCtrl;
    }


    /// <summary>
    /// Does nothing while a Garage instance exists; input is written to the car before CarDeal
    /// rewrites velocity from the new steering.
    /// </summary>
    void Update()
    {
        if (Garage.single != null)
        {
            return;
        }
        InputDeal();
        CarDeal();
        if (IsGround())
        {
            // Touching ground mid-stunt: a bad landing cancels the stunt and starts an accident,
            // otherwise the stunt is finished.
            if (stuntCtrl.IsBadLand())
            {
                stuntCtrl.CancelStunt();
                if (!isInAccident)
                {
                    AddAccident();
                }

            }
            else
            {
                if (stuntCtrl.isStunting)
                {
                    stuntCtrl.StuntOverNow();
                }
            }

            // The keep timer counts down only while grounded and is clamped at exactly 0, the
            // value the repair check below tests.
            if (nowSelfCtrlKeepTime <= 0)
            {
                nowSelfCtrlKeepTime = 0;
            }
            else
            {
                nowSelfCtrlKeepTime -= Time.deltaTime;
            }
            if (Mathf.Abs(car.steering) > repairDirectionDeadZone)
            {
                ResetKeepSlefKeeptime();
            }
            if (openRepairDirection && nowSelfCtrlKeepTime == 0)
            {
                // Repair turns the car toward the current road trigger's forward when the player
                // isn't steering: with the G-sensor that means steering under the dead zone,
                // otherwise a button target of 0. Steering input stops it; while the timer runs or
                // the option is off, only the repair flag is cleared.
                if (Mathf.Abs(car.steering) < repairDirectionDeadZone && useGSensor || target == 0 && !useGSensor)
                {
                    if (InGame.single.nowRoadTrigger != null)
                    {
                        car.StartRepairDirection(InGame.single.nowRoadTrigger.transform.forward);
                    }
                }
                else
                {
                    car.StopRepairDirection();
                }
            }
            else
            {
                car.isRepairDirection = false;
            }



        }

        // The pivot eases toward height tiltYPosition and moves forward at tiltSpeed; once
        // travelled distance passes tiltDistance, StopTilt runs. Throttle -1 is the pressed state,
        // matching OnThrottleDown and the negated Vertical axis.
        if (Tilting)
        {
            if (isTiltLeft)
            {
                tiltL.LerpPosition(TansfromEx.GetPositionByChangeY(tiltL, tiltYPosition), 3 * Time.deltaTime);
                tiltL.Translate(0, 0, tiltSpeed * Time.deltaTime);
                nowTiltDistance += tiltSpeed * Time.deltaTime;
            }
            else
            {
                tiltR.LerpPosition(TansfromEx.GetPositionByChangeY(tiltR, tiltYPosition), 3 * Time.deltaTime);
                tiltR.Translate(0, 0, tiltSpeed * Time.deltaTime);
                nowTiltDistance += tiltSpeed * Time.deltaTime;
            }
            if (nowTiltDistance > tiltDistance)
            {
                StopTilt();
            }

            InGame.single.GetCarInput().GetVehicleController().throttle = -1;
        }

        // Nitro drains one unit per second while boosting; when it drops below zero it is clamped
        // and the boost stopped.
        if (nowNos > 0)
        {
            if (car.boost)
            {
                nowNos -= Time.deltaTime;
                if (nowNos < 0)
                {
                    nowNos = 0;
                    StopBoost();
                }
            }

        }
    }

    /// <summary>
    /// maxNos is at least 5 after LoadData, so the ratio has no zero divisor then.
    /// </summary>
    public float GetNowNosValue()
    {
        return nowNos / maxNos;
    }

    /// <summary>
    /// Adds or removes nitro, clamped to 0..maxNos.
    /// </summary>
    public void ChangeNosNos(float value)
    {
        nowNos += value;
        if (nowNos > maxNos)
        {
            nowNos = maxNos;
        }
        if (nowNos < 0)
        {
            nowNos = 0;
        }
    }


    /// <summary>
    /// Refuses with an empty tank; otherwise plays the Nos sound and particles and holds full
    /// throttle. Needs nosEffect found in Awake.
    /// </summary>
    void StartBoost()
    {
        if (nowNos <= 0)
        {
            return;
        }
        LANVOZASound.Single().Play2DSound("Nos");
        nosEffect.Play();
        car.boost = true;
        car.throttle = -1;
    }

    /// <summary>
    /// Fades the Nos sound over 0.5 s and sets throttle to 0, which also drops any throttle the
    /// player was holding.
    /// </summary>
    void StopBoost()
    {
        SoundSetting.FadeOutAllOfSound("Nos", 0.5f);

        car.boost = false;
        nosEffect.Stop();
        car.throttle = 0;
    }

    /// <summary>
    /// For 0.5 s after a wall hit, non-kinematic cars keep only yaw spin and lose vertical speed.
    /// </summary>
    void CarDeal()
    {
        if (fixRoationTime > 0)
        {
            fixRoationTime -= Time.deltaTime;
            if (!car.Rigid.isKinematic)
            {
                car.Rigid.angularVelocity = new Vector3(0, car.Rigid.angularVelocity.y, 0);
                car.Rigid.velocity = new Vector3(car.Rigid.velocity.x, 0, car.Rigid.velocity.z);
            }

        }

        // Sideways velocity is rewritten from steering. On the road the helper frame copies the
        // car's pose and SetRZ(0) is applied, then local x becomes steering*0.01 times the travel
        // direction, e.g. 0.01 for full steer forward. In a stunt only position is copied, and
        // local x becomes value*10.
        if (additionSteerVelocity)
        {
            if (!stuntCtrl.isStunting)
            {
                followTransfrom.position = transform.position;
                followTransfrom.rotation = transform.rotation;
                followTransfrom.SetRZ(0);
                Vector3 localVelocity = followTransfrom.InverseTransformVector(car.Rigid.velocity);
                int direction = localVelocity.z >= 0 ? 1 : -1;
                localVelocity.x = car.steering * 0.01f * direction;
                localVelocity = followTransfrom.TransformVector(localVelocity);
                if (!car.Rigid.isKinematic)
                {
                    car.Rigid.velocity = localVelocity;
                }
            }
            else
            {
                followTransfrom.position = transform.position;
                Vector3 localVelocity = followTransfrom.InverseTransformVector(car.Rigid.velocity);
                int direction = localVelocity.z >= 0 ? 1 : -1;
                localVelocity.x = value * direction * 10;
                localVelocity = followTransfrom.TransformVector(localVelocity);
                car.Rigid.velocity = localVelocity;
            }



        }
    }

    /// <summary>
    /// Set by LoadData from stability, within 0.12..0.2.
    /// </summary>
    public float balanceHard;

    /// <summary>
    /// While stopped, throttle -1 and centered steering are forced and all other input is skipped.
    /// </summary>
    void InputDeal()
    {
        if (isStop)
        {
            car.throttle = -1;
            car.steering = 0;
            return;
        }
        if (sensitivityBar != null)
        {
            changeSpeed = sensitivityBar.value;
        }
        // In the editor, unless testByPhone, the keyboard drives everything: axes for steering and
        // throttle, F for the hand brake, B for boost, 1 to 4 for stunts and Z for an accident.
        if (LANVOZA.IsInEditor() && !testByPhone)
        {
            value = Input.GetAxis("Horizontal");

            if (isForceStraight)
            {
                value = 0;
            }
            car.steering = value;

            car.throttle = -Input.GetAxis("Vertical");
            if (Input.GetKeyDown(KeyCode.F))
            {
                BreakDown();
            }
            if (Input.GetKeyUp(KeyCode.F))
            {
                BreakUp();
            }
            if (Input.GetKeyDown(KeyCode.B))
            {
                StartBoost();
            }
            if (Input.GetKeyUp(KeyCode.B))
            {
                StopBoost();
            }

            if (Input.GetKeyDown(KeyCode.Alpha1))
            {
                stuntCtrl.StartStunt(0);
            }
            if (Input.GetKeyDown(KeyCode.Alpha2))
            {
                stuntCtrl.StartStunt(1);
            }
            if (Input.GetKeyDown(KeyCode.Alpha3))
            {
                stuntCtrl.StartStunt(2);
            }
            if (Input.GetKeyDown(KeyCode.Alpha4))
            {
                stuntCtrl.StartStunt(3);
            }


            if (Input.GetKeyDown(KeyCode.Z))
            {
                AddAccident();
            }
        }
        else
        {

            // Button path: value moves toward target at changeSpeed per second and snaps to 0
            // while still on the far side of a new target, e.g. value -0.6, target 1, speed 3, dt
            // 0.02 gives -0.54 then 0. The target set from the held flags below applies next
            // frame; holding both keeps the last one.
            value = Mathf.MoveTowards(value, target, changeSpeed * Time.deltaTime);
            if (value < 0 && target == 1)
            {
                value = 0;
            }
            if (value > 0 && target == -1)
            {
                value = 0;
            }
            if (!up && !down)
            {
                target = 0f;
            }
            if (!up && down)
            {
                target = -1f;
            }
            if (up && !down)
            {
                target = 1f;
            }

            // Tilt control replaces the eased value with accelerometer x doubled, unclamped.
            if (ControlTypes.nowControlType == ControlTypes.Type.Tilt)
            {
                value = Input.acceleration.x * 2f;
            }
            if (isForceStraight)
            {
                value = 0;
            }
            car.steering = value;
        }
        // While the brake is held, the e-brake engages only between 0.3 and 0.5 s after the press;
        // outside that window throttle is set to 1.
        if (isbreakDown)
        {
            breakDownTime += Time.deltaTime;
            if (breakDownTime < 0.5f && breakDownTime > 0.3f)
            {
                car.ebreak = 1;
                car.drifting = false;
            }
            else
            {
                car.ebreak = 0;
                car.throttle = 1;
            }


        }
    }

    public void StopCar()
    {
        isStop = true;
    }


    public void OnThrottleDown()
    {
        car.throttle = -1;
    }
    public void OnThrottleUp()
    {
        car.throttle = 0;
    }

    /// <summary>
    /// Restarts the brake timer and begins a drift if the throttle magnitude exceeds 0.5.
    /// </summary>
    public void BreakDown()
    {
        isbreakDown = true;
        breakDownTime = 0;
        if (Mathf.Abs(car.throttle) > 0.5f)
        {
            StartDrifting();
        }

    }

    public void StartDrifting()
    {
        car.StartDrifting();
    }
    public void StopDrifting()
    {

        car.StopDrifting();
    }

    public void BreakUp()
    {
        isbreakDown = false;
        car.ebreak = 0;
    }

    public void BoostDown()
    {
        StartBoost();


    }

    public void BoostUp()
    {

        StopBoost();

    }


    private float target = 0;
    private float breakDownTime = 0;
    private bool isbreakDown = false;

    /// <summary>
    /// Pressing a button sets target at once and its held flag; releasing only clears the flag, and
    /// InputDeal derives target from the flags afterwards.
    /// </summary>
    public void OnUpUp()
    {
        up = false;
    }
    public void OnUpDown()
    {
        target = 1;
        up = true;
    }
    public void OnDownUp()
    {
        down = false;
    }
    public void OnDownDown()
    {
        target = -1;
        down = true;
    }
    private bool up = false;
    private bool down = false;

    /// <summary>
    /// Destroys each wheel collider's GameObject, this component, the VehicleController and its
    /// Rigidbody; Unity defers destruction to the end of the frame, so car still resolves for the
    /// last call.
    /// </summary>
    public void DestoryAll()
    {
        for (int i = 0; i < car.Wheels.Count; i++)
        {
            Destroy(car.Wheels[i].Collider.gameObject);
        }
        Destroy(this);
        Destroy(car);
        Destroy(car.Rigid);
    }

    /// <summary>
    /// Ignored outside a running InGame; layers are compared by name for the other collider and the
    /// first contact's own collider.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if (!InGame.single)
        {
            return;
        }

        if (collision.contacts.Length > 0)
        {
            string otherLayerName = LayerMask.LayerToName(collision.collider.gameObject.layer);
            string thisLayerName = LayerMask.LayerToName(collision.contacts[0].thisCollider.gameObject.layer);
            // The car body touching the road plays the hit sound, stops drifting and reports to
            // InGame.DriftingHitWall.
            if (thisLayerName == "CarCollider" && otherLayerName == "Road")
            {
                LANVOZASound.Single().PlaySound("carbodyHit", transform.position, transform);
                StopDrifting();
                InGame.single.DriftingHitWall();
            }

            // A wall contact caps forward local speed at 5 (20 becomes 5, reverse speed untouched)
            // and starts the 0.5 s rotation fix in CarDeal.
            if (otherLayerName == "Wall")
            {

                Vector3 localVelocity = transform.InverseTransformVector(car.Rigid.velocity);
                if (localVelocity.z > 5)
                {
                    localVelocity.z = 5;
                }
                localVelocity = transform.TransformVector(localVelocity);
                car.Rigid.velocity = localVelocity;
                LANVOZASound.Single().PlaySound("carbodyHit", transform.position, transform);
                fixRoationTime = 0.5f;
                InGame.single.DriftingHitWall();
                StopDrifting();
            }
            // Mid-stunt, a body-on-road contact cancels the stunt and starts an accident, or ends
            // one already running; outside a stunt it ends any accident.
            if (otherLayerName == "Road" && thisLayerName == "CarCollider")
            {
                if (stuntCtrl.isStunting)
                {
                    stuntCtrl.CancelStunt();
                    if (!isInAccident)
                    {
                        AddAccident();
                    }
                    else
                    {
                        isInAccident = false;
                    }
                }
                else
                {
                    if (isInAccident)
                    {
                        isInAccident = false;
                    }
                }

            }


        }

    }

    float fixRoationTime = 0;

    [SerializeField]
    private VehicleController car;

    [SerializeField]
    private StuntCtrl stuntCtrl;

    /// <summary>
    /// Filled by LoadData from the record named carName.
    /// </summary>
    public GameDataEditor.GDECarData cardata;

    public string carName = "car1";

    /// <summary>
    /// Set by StopCar; nothing in this class clears it.
    /// </summary>
    public bool isStop = false;
    public Transform followTransfrom;

    Vector3 oldTileLocalPosiiton;
    ParticleSystem nosEffect;
}
