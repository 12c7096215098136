/*
 * Drives a wheeled Rigidbody from the public throttle, steering, ebreak, boost and drifting
 * fields; input axis names are only checked during Initialize. Start runs Initialize, which trims
 * the wheel list, validates the setup, clones ground particle effects under each wheel collider
 * and adds two looping audio sources. Each Update adds direct steering yaw, leans the chassis,
 * pushes torque, brake, steer angle and friction into every WheelCollider, rotates the car in the
 * air, places the wheel visuals while reading ground contact, and sums per-ground speed offsets.
 * FixedUpdate caps horizontal speed and keeps a floor speed while drifting.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using GameDataEditor;

/// <summary>
///     Controls a wheeled vehicle.
/// </summary>
[System.Serializable]
[RequireComponent(typeof(Rigidbody))]
public class VehicleController : MonoBehaviour
{
    /// <summary>
    ///     List of wheel data.
    /// </summary>
    [SerializeField]
    public List<WheelControl> Wheels = new List<WheelControl>();

    /// <summary>
    ///     Name of the input axis controlling vertical forces (forward motor power, backwards motor power).
    /// </summary>
    [SerializeField]
    public string ThrottleAxisName = "Vertical";

    /// <summary>
    ///     Name of the input axis controlling horizontal forces in relation to the moving direction when on the ground
    ///     (steering).
    /// </summary>
    [SerializeField]
    public string SteeringAxisName = "Horizontal";

    /// <summary>
    ///     Name of the input button controlling forces moving the car backwards (brakes and keeping the car still).
    /// </summary>
    [SerializeField]
    public string EBrakeButtonName = "Jump";

    /// <summary>
    ///     Everywhere: How many wheels does this vehicle have?
    /// </summary>
    [SerializeField]
    public int NumWheels = 0;

    /// <summary>
    ///     Everywhere: How powerful is the brake?
    /// </summary>
    [SerializeField]
    public float EBrakePower = 0.0f;

    /// <summary>
    ///     Everywhere: How powerful is the downward force?
    /// </summary>
    [SerializeField]
    public float downForce = 0.0f;
    /// <summary>
    ///     Everywhere: How is the centre of mass offset?
    /// </summary>
    [SerializeField]
    private Vector3 _CenterOfMass = Vector3.zero;
    /// <summary>
    /// When set, this transform's position overrides _CenterOfMass each time CenterOfMass is read.
    /// </summary>
    [SerializeField]
    public Transform CenterCom = null;

    /// <summary>
    ///     In-air control: Does this vehicle have in-air control?
    /// </summary>
    [SerializeField]
    public bool HasInAirControl = false;

    /// <summary>
    ///     In-air control: How fast does this vehicle rotate horizontally?
    /// </summary>
    [SerializeField]
    public float InAirYawSpeed = 0.0f;

    /// <summary>
    ///     In-air control: How fast does this vehicle rotate vertically?
    /// </summary>
    [SerializeField]
    public float InAirPitchSpeed = 0.0f;

    /// <summary>
    ///     In-air control: How fast does this vehicle bank from left to right?
    /// </summary>
    [SerializeField]
    public float InAirRollSpeed = 0.0f;

    /// <summary>
    ///     Max horizontal speed: Does this vehicle have a maximum horizontal speed?
    /// </summary>
    [SerializeField]
    public bool LimitHorizontalVelocity = false;

    /// <summary>
    ///     Max horizontal speed: What is the maximum horizontal speed?
    /// </summary>
    [SerializeField]
    public float MaxHorizontalVelocity = 0.0f;

    /// <summary>
    /// Copied into each wheel's boostTorque during Initialize, so later edits here do not reach the
    /// wheels.
    /// </summary>
    public float boostTorque = 35;

    /// <summary>
    /// Speed cap used while boost is set, scaled by maxSpeedOffset in the same way as
    /// MaxHorizontalVelocity.
    /// </summary>
    public float boostMaxHorizontalVelocity = 30;

    private float horizontalLean = 0;
    private float verticalLean = 0;
    /// <summary>
    /// Recounted from zero on every OnGround call.
    /// </summary>
    public int hitGroundWheelCount = 0;

    /// <summary>
    /// Each grounded wheel overwrites this in AlignWheel, so it reflects the last grounded wheel in
    /// list order.
    /// </summary>
    private bool playDrifSound = false;
    public bool isGround = false;
    private float carBodyRotateBySpeed = 0;


    public GameObject chassis;

    private Rigidbody _Rigid = null;

    /// <summary>
    /// +1 when local forward velocity is zero or positive, otherwise -1; it mirrors steering yaw
    /// and lean when reversing.
    /// </summary>
    [ReadOnly] [SerializeField] public int velocityForwardSign = 0; 


    public Vector3 localAngularVelocity;

    /// <summary>
    /// Sum of the changePercent of the ground under each wheel, rebuilt every Update, e.g. four
    /// wheels on ground of -0.1 give -0.4, which turns a cap of 20 into 12.
    /// </summary>
    public float maxSpeedOffset;

    public AudioClip motoSound;
    public AudioClip driftSound;

    public bool additionYRotaionSpeed = true;
    /// <summary>
    /// Yaw rate set directly while steering at or below hightSpeedsteerAngleforSpeed;
    /// hightSpeedYRotateSpeed applies above it.
    /// </summary>
    public float lowSpeedYRotateSpeed = 2.0f;
    public float hightSpeedYRotateSpeed = 1.0f;
    public float hightSpeedsteerAngle = 10;
    /// <summary>
    /// Speed threshold between low-speed and high-speed handling; FixedUpdate compares horizontal
    /// speed against it, Update the full velocity.
    /// </summary>
    public float hightSpeedsteerAngleforSpeed = 20;

    /// <summary>
    /// Upper bound on the drift floor speed.
    /// </summary>
    public float maxDriftingLowSpeed = 15;
    /// <summary>
    /// Seconds left before returning grip may end a drift; StartDrifting sets 3 and Update counts
    /// it down.
    /// </summary>
    public float driftingKeepTime = 0;
    public bool drifting = false;

    public bool boost = false;
    /// <summary>
    /// Sideways friction stiffness given to every wheel while drifting.
    /// </summary>
    public float driftingStiffness = 0.005f;

    /// <summary>
    /// Follows horizontal speed, capped, until a drift starts, then holds that value as the floor
    /// speed during the drift.
    /// </summary>
    public float driftingLowSpeed = 10;
    /// <summary>
    /// Multiplies EBrakePower on wheels that have HasEBrake.
    /// </summary>
    public float ebreak = 0;

    /// <summary>
    /// Wheel motor torque uses -throttle, and the engine volume and pitch also read -throttle.
    /// </summary>
    [SerializeField]
    public float throttle = 0;
    [SerializeField]
    public float steering = 0;

    /// <summary>
    /// While set, steering wheels aim at repairDirnomal after the normal steer angle is written.
    /// </summary>
    public bool isRepairDirection = false;
    public Vector3 repairDirnomal;

    private AudioSource motoAudio;
    private AudioSource driftAudio;

    /// <summary>
    /// Horizontal velocity written by FixedUpdate and read by SoundCtrl; it is only refreshed when
    /// LimitHorizontalVelocity is on.
    /// </summary>
    private Vector3 currentVelocity;

    /// <summary>
    /// Set in FixedUpdate and read by WheelUpdate to choose between high-speed and normal steer
    /// angles.
    /// </summary>
    private bool isHighSpeed = false;

    /// <summary>
    /// step1 to step6 each switch off one stage of Update, numbered in the order they run.
    /// </summary>
    public bool step1 = true;
    public bool step2 = true;
    public bool step3 = true;
    public bool step4 = true;
    public bool step5 = true;
    public bool step6 = true;

    /// <summary>
    /// With CenterCom set, the getter converts its world position into this object's local space
    /// and stores it, replacing any value given to the setter.
    /// </summary>
    public Vector3 CenterOfMass
    {
        get
        {
            if (CenterCom != null)
            {
                _CenterOfMass = transform.InverseTransformPoint(CenterCom.position);
            }
            return _CenterOfMass;
        }
        set { _CenterOfMass = value; }
    }

    /// <summary>
    /// Looks up the Rigidbody on first use and caches it.
    /// </summary>
    public Rigidbody Rigid
    {
        get
        {
            if (_Rigid == null)
            {
                _Rigid = GetComponent<Rigidbody>();
            }
            return _Rigid;
        }
    }

    public bool IsInitialized { get; private set; }

    [SerializeField]
    [ReadOnly]
    private Vector3 localVelocity = Vector3.zero;

    /// <summary>
    /// The center of mass is applied even when initialization failed.
    /// </summary>
    void Start()
    {
        Initialize();

        if (!IsInitialized)
        {
            Debug.LogError(string.Format("VehicleController: There were problems initializing {0}. This class will not run.", gameObject.name));
        }

        Rigid.centerOfMass = CenterOfMass;
    }

    /// <summary>
    /// Passing false uses a fixed local point half a unit above the origin instead of CenterOfMass.
    /// </summary>
    public void SetCenterOfMass(bool useCenterOfMass = true)
    {
        if (useCenterOfMass)
        {
            Rigid.centerOfMass = CenterOfMass;
        }
        else
        {
            Rigid.centerOfMass = new Vector3(0, 0.5f, 0);
        }
    }

    /// <summary>
    /// Changes only the normal torque; while boost is set, each wheel's boostTorque is used
    /// instead.
    /// </summary>
    public void ChangeTorque(float value)
    {
        for (int i = 0; i < Wheels.Count; i++)
        {
            Wheels[i].Torque = value;
        }
    }

    /// <summary>
    /// Horizontal speed cap currently in force. It moves toward the target cap by at most 30 units
    /// per second, so entering or leaving boost eases the cap rather than snapping it.
    /// </summary>
    private float speedSave = 0;

    /// <summary>
    /// 清除车轮特效
    /// </summary>
    public void ClearWheelPars()
    {
        for (int i = 0; i < Wheels.Count; i++)
        {
            if (Wheels[i].wheelGtoundEffect != null)
            {
                Wheels[i].wheelGtoundEffect.enableEmission = false;
            }
        }
    }

    /// <summary>
    ///     Physics update loop.
    /// </summary>
    private void FixedUpdate()
    {
        // Setting velocity on a kinematic body has no effect, so all speed limiting is skipped.
        if (!IsInitialized || Rigid.isKinematic)
        {
            return;
        }

        if (LimitHorizontalVelocity)
        {
            // Check if the vehicle is traveling faster than its maximum horizontal speed.
            currentVelocity = Rigid.velocity;
            currentVelocity.y = 0;
            if (!drifting)
            {
                // Outside a drift the floor tracks current speed, so when a drift starts it holds
                // the entry speed, capped at maxDriftingLowSpeed.
                driftingLowSpeed = currentVelocity.magnitude;
                if(driftingLowSpeed > maxDriftingLowSpeed)
                {
                    driftingLowSpeed = maxDriftingLowSpeed;
                }
            }
            if (currentVelocity.magnitude > hightSpeedsteerAngleforSpeed)
            {
                isHighSpeed = true;
            }
            else
            {
                isHighSpeed = false;
            }

            if (!boost)
            {
                // e.g. MaxHorizontalVelocity 20 and maxSpeedOffset -0.4 give a target of 20 + (-8)
                // = 12; with a fixed step of 0.02, the cap moves 0.6 per call.
                speedSave = Mathf.MoveTowards(speedSave, MaxHorizontalVelocity + maxSpeedOffset * MaxHorizontalVelocity, 30 * Time.deltaTime);
            }
            else
            {
                speedSave = Mathf.MoveTowards(speedSave, boostMaxHorizontalVelocity + maxSpeedOffset * boostMaxHorizontalVelocity, 30 * Time.deltaTime);
            }

            // Squared magnitudes avoid a square root; going over the cap sets horizontal speed to
            // exactly speedSave while keeping vertical speed.
            if (currentVelocity.sqrMagnitude > speedSave* speedSave)
            {
                currentVelocity.Normalize();
                currentVelocity *= speedSave;

                currentVelocity.y = Rigid.velocity.y;
                Rigid.velocity = currentVelocity;
            }
            else
            {
                if (drifting)
                {
                    if(currentVelocity.magnitude< driftingLowSpeed)
                    {
                        // Puts horizontal speed back up to the floor in its current direction; a
                        // zero horizontal velocity normalizes to zero and stays still.
                        Rigid.velocity = currentVelocity.normalized* driftingLowSpeed + Vector3.up * Rigid.velocity.y;
                    }
                }

                carBodyRotateBySpeed = throttle * 10f * (1 - currentVelocity.sqrMagnitude / (speedSave * speedSave));
            }
        }


    }

    /// <summary>
    ///     Normal update loop.
    /// </summary>
    private void Update()
    {
        if (!IsInitialized)
        {
            return;
        }

        // Velocity in the car's local frame, where z is forward speed.
        localVelocity = transform.InverseTransformVector(Rigid.velocity);
        velocityForwardSign = localVelocity.z >= 0 ? 1 : -1;//当前速度关系于当前前进方向

        localAngularVelocity = transform.InverseTransformVector (Rigid.angularVelocity);

        if (step1)
        {
            // Writing the yaw rate directly makes the turn respond without waiting on tire forces;
            // it is skipped while drifting so the slide is left to physics.
            if (additionYRotaionSpeed && steering != 0 && !drifting)
            {
                if (Rigid.velocity.magnitude > hightSpeedsteerAngleforSpeed)
                {
                    if (hightSpeedYRotateSpeed != 0 && !Rigid.isKinematic)
                    {

                        // e.g. steering 0.5 while reversing (sign -1) with a rate of 1 gives a
                        // local yaw of -0.5 rad/s, so the nose swings the mirrored way, as a
                        // reversing car does.
                        localAngularVelocity.y = steering * velocityForwardSign * hightSpeedYRotateSpeed;// 某方向受力值加上指定值        设置 hightSpeedYRotateSpeed 对 Y轴进行偏移，移出边界    突然转变方向
                        Rigid.angularVelocity = transform.TransformVector(localAngularVelocity);
                    }
                }
                else
                {
                    if (lowSpeedYRotateSpeed != 0 && !Rigid.isKinematic)
                    {
                        localAngularVelocity.y = steering * velocityForwardSign * lowSpeedYRotateSpeed;
                        Rigid.angularVelocity = transform.TransformVector(localAngularVelocity);
                    }
                }
            }
        }

        // Update the chassis.
        if (step2)
            Chassis();

        // Update the wheels.
        if (step3)
            for (int i = 0; i < Wheels.Count; i++)
            {
                WheelUpdate(Wheels[i]);
            }

        // Uses the wheel ground flags AlignWheel wrote in the previous frame, or each collider's
        // live flag, because this frame's alignment runs later.
        isGround = OnGround();
        
        // Rotates the transform directly, so it works alongside the body's angular velocity rather
        // than through it.
        if(step4)
        if (HasInAirControl && !isGround)//整体旋转
        {
            // Pitch.
            transform.Rotate(Vector3.right, throttle * InAirPitchSpeed * Time.deltaTime, Space.Self);
            // Yaw.
            transform.Rotate(Vector3.up, steering* velocityForwardSign * InAirYawSpeed * Time.deltaTime, Space.Self);
            // Roll.
            transform.Rotate(Vector3.forward, steering * InAirRollSpeed * Time.deltaTime, Space.Self);
        }

        // Runs after WheelUpdate, so the visuals use this frame's steer angle and rpm.
        if (step5)
            // Align the visual wheels with the wheel colliders.
            for (int i = 0; i < Wheels.Count; i++)
            {
                AlignWheel(Wheels[i]);
            }

        if (step6)
        {
            // Reset before summing; wheels with no known ground add nothing.
            maxSpeedOffset = 0;
            for (int i = 0; i < Wheels.Count; i++)
            {
                if (Wheels[i].nowGround != null)
                {
                    maxSpeedOffset += Wheels[i].nowGround.changePercent;
                }
            }
        }

        // SoundCtrl compares isGround with a fresh OnGround that sees this frame's alignment, and
        // uses the difference to detect landing.
        SoundCtrl();

        // A drift cannot continue in the air.
        if (!isGround)
        {
            drifting = false;
        }

        if (driftingKeepTime > 0)
        {
            driftingKeepTime -= Time.deltaTime;
        }
    }

    /// <summary>
    ///     Aligns a wheel visual with a wheel collider.
    /// </summary>
    private void AlignWheel(WheelControl wheel)
    {
        if (wheel.Transform == null)
        {
            return;
        }

        wheel.isGrounded = wheel.Collider.GetGroundHit(out wheelHit);

        // Find a suppose location for the wheel.
        wheelDistance = maxWheelDistance = wheel.Collider.suspensionDistance + wheel.Collider.radius;
        colliderCenterPoint = wheel.Collider.transform.TransformPoint(wheel.Collider.center);

        // The ray is cast only when the collider reports contact, and it is limited to suspension
        // travel plus radius; a miss leaves the wheel at full extension.
        if (wheel.isGrounded && Physics.Raycast(colliderCenterPoint, -wheel.Collider.transform.up, out raycastHit, maxWheelDistance, -21249))
        {
            wheelDistance = raycastHit.distance; //抓到地面时当前 车轮与地面 距离
        }

        // The effect set changes only when the ground object changes, so SetPar is not called
        // every frame; a collider with another tag drops back to the defaults.
        if (wheelHit.collider != null)
        {
            if(wheelHit.collider.gameObject.tag== "Ground")
            {
                if (wheel.nowGround == null)
                {
                    wheel.nowGround = wheelHit.collider.gameObject.GetComponent<Ground>();
                    wheel.SetPar(wheel.nowGround.parName, wheel.nowGround.raiseDust);
                }
                else if (wheel.nowGround.gameObject != wheelHit.collider.gameObject)
                {
                    wheel.nowGround = wheelHit.collider.gameObject.GetComponent<Ground>();
                    wheel.SetPar(wheel.nowGround.parName, wheel.nowGround.raiseDust);
                }
            }
            else
            {
                wheel.nowGround = null;
                wheel.ResetToNomarl();
            }
        }

        // rpm × 360 degrees ÷ 60 seconds equals rpm × 6 degrees per second, e.g. 100 rpm turns the
        // wheel 600 degrees per second.
        wheel.Rotation += wheel.Collider.rpm * Time.deltaTime * 6;

        wheelLocalPositionSave = wheel.Transform.localPosition;
        // The wheel centre sits one radius above the hit along the collider's down axis, e.g. a
        // hit 0.8 away with radius 0.35 puts it 0.45 below the collider centre.
        wheeltargetPositionSave = colliderCenterPoint - wheel.Collider.transform.up * (wheelDistance - wheel.Collider.radius);

        wheel.Transform.position = wheeltargetPositionSave;

        // The spin about local x and the steer about local y are combined on top of the collider's
        // own rotation.
        wheel.Transform.rotation = wheel.Collider.transform.rotation * Quaternion.Euler(wheel.Rotation, wheel.Collider.steerAngle, 0);

        if (wheel.isGrounded)//贴地状态下，会拖出粒子化痕迹
        {
            // A sideways slip above 2 counts as skidding. The effect is placed at the contact
            // point facing against the slip, and the drift sound is requested.
            if (Mathf.Abs(wheelHit.sidewaysSlip) > 2.0f)
            {
                if (wheel.wheelGtoundEffect != null)
                {
                    wheel.wheelGtoundEffect.enableEmission = true;
                    wheel.wheelGtoundEffect.transform.position = wheelHit.point;
                    wheel.wheelGtoundEffect.transform.forward = -wheelHit.sidewaysDir;
                }
                playDrifSound = true;
            }
            else
            {
                // The drift ends once grip returns and the keep timer, counted down in Update, has
                // run out.
                if (driftingKeepTime <= 0)
                {
                    drifting = false;
                }

                // On dusty ground, forward slip above 0.2 (wheelspin or hard braking) emits from
                // the contact point facing backward.
                if (wheel.raiseDust)
                {
                    if (Mathf.Abs(wheelHit.forwardSlip) > 0.2f)
                    {
                        wheel.wheelGtoundEffect.enableEmission = true;
                        wheel.wheelGtoundEffect.transform.position = wheelHit.point;
                        wheel.wheelGtoundEffect.transform.forward = -wheelHit.forwardDir;
                    }
                    else
                    {
                        wheel.wheelGtoundEffect.enableEmission = false;
                    }
                }
                else if (wheel.wheelGtoundEffect != null)
                {
                    wheel.wheelGtoundEffect.enableEmission = false;
                }

                playDrifSound = false;
            }
        }
        else if (wheel.wheelGtoundEffect != null)
        {
            wheel.wheelGtoundEffect.enableEmission = false;
        }
    }

    /// <summary>
    ///     Initializes the vehicle.
    /// </summary>
    private void Initialize()
    {
        // Starts out true; each failed check below sets it false without stopping the remaining
        // checks, so every problem gets logged.
        IsInitialized = true;

        // Sets the cap at full normal speed so the first FixedUpdate does not ease up from zero.
        speedSave = MaxHorizontalVelocity;

        // Check the number of wheels specified and the number of wheel data.
        if (NumWheels < Wheels.Count)
        {
            Wheels.RemoveRange(NumWheels, Wheels.Count - NumWheels);
            Wheels.TrimExcess();
        }

        // Set up the input axes.
        bool hasThrottle = !string.IsNullOrEmpty(ThrottleAxisName);
        bool hasSteering = !string.IsNullOrEmpty(SteeringAxisName);
        bool hasBrakes = !string.IsNullOrEmpty(EBrakeButtonName);

        bool hasTorqueWheels = false;
        bool hasSteeringWheels = false;
        // True when any in-air speed is non-zero; compared with HasInAirControl below only to log
        // warnings.
        bool hasInAirControl = InAirYawSpeed != 0 || InAirPitchSpeed != 0 || InAirRollSpeed != 0;

        // A child named Body becomes the chassis that Chassis() leans.
        if (transform.FindChild("Body"))
        {
            chassis = transform.FindChild("Body").gameObject;
        }

        if (hasThrottle)
        {
            // Input.GetAxis throws for names missing from the input settings; the value it returns
            // is ignored.
            try
            {
                Input.GetAxis(ThrottleAxisName);
            }
            catch
            {
                Debug.LogError(string.Format("VehicleController: {0}'s throttle axis ({1}) is not a valid axis name.", gameObject.name, ThrottleAxisName));
                IsInitialized = false;
            }
        }

        if (hasSteering)
        {
            try
            {
                Input.GetAxis(SteeringAxisName);
            }
            catch
            {
                Debug.LogError(string.Format("VehicleController: {0}'s steering axis ({1}) is not a valid axis name.", gameObject.name, SteeringAxisName));
                IsInitialized = false;
            }
        }

        if (hasBrakes)
        {
            try
            {
                Input.GetAxis(EBrakeButtonName);
            }
            catch
            {
                Debug.LogError(string.Format("VehicleController: {0}'s e-brake button ({1}) is not a valid button name.", gameObject.name, EBrakeButtonName));
                IsInitialized = false;
            }
        }

        // Check each wheel.
        for (int i = 0; i < Wheels.Count; i++)
        {
            WheelControl Wheel = Wheels[i];

            if (Wheel.HasTorque)
            {
                if (Wheel.Torque != 0)
                {
                    hasTorqueWheels = true;
                }
                else
                {
                    Debug.LogWarning(string.Format("VehicleController: {0}'s wheel #{1} is set to have torque but no torque value.", gameObject.name, i + 1));
                }
            }
            if (Wheel.HasSteering)
            {
                if (Wheel.SteerAngle != 0)
                {
                    // Only wheels with a non-zero SteerAngle receive the high-speed angle.
                    Wheel.hightSpeedSteerAngle = hightSpeedsteerAngle;
                    hasSteeringWheels = true;
                }
                else
                {
                    Debug.LogWarning(string.Format("VehicleController: {0}'s wheel #{1} is set to have steering but no steer angle.", gameObject.name, i + 1));
                }
            }
            if (Wheel.Transform == null)
            {
                Debug.LogWarning(string.Format("VehicleController: {0}'s wheel #{1} does not have an object.", gameObject.name, i + 1));
            }
            if (Wheel.Collider == null)
            {
                Debug.LogError(string.Format("VehicleController: {0}'s wheel #{1} does not have a wheel collider.", gameObject.name, i + 1));
                IsInitialized = false;
            }
            else if (SceneDate.single)
            {
                ParticleSystem[] wheelGtoundEffects = new ParticleSystem[SceneDate.single.wheelGtoundEffects.Length];
                for (int p = 0; p < SceneDate.single.wheelGtoundEffects.Length; p++)
                {
                    creatObj = GameObject.Instantiate(SceneDate.single.wheelGtoundEffects[p]);
                    creatObj.name = SceneDate.single.wheelGtoundEffects[p].name;
                    creatObj.transform.parent = Wheel.Collider.gameObject.transform;
                    creatObj.transform.localEulerAngles = Vector3.zero;
                    creatObj.transform.localPosition = Vector3.zero;
                    wheelGtoundEffects[p] = creatObj.GetComponent<ParticleSystem>();
                    wheelGtoundEffects[p].Play();
                    wheelGtoundEffects[p].enableEmission = false;
                }
                Wheel.wheelGtoundEffectList = wheelGtoundEffects;
                Wheel.ResetToNomarl();
                Wheel.oldWheelFrictionCurve = Wheel.Collider.sidewaysFriction;
                Wheel.boostTorque = boostTorque;
            }

        }

        // Check if all the wheels were okay and there's a throttle axis.
        if (hasThrottle && !hasTorqueWheels)
        {
            Debug.LogWarning(string.Format("VehicleController: {0} has a throttle axis but no wheels with torque.", gameObject.name));
        }
        if (!hasThrottle && hasTorqueWheels)
        {
            Debug.LogWarning(string.Format("VehicleController: {0} has wheels with torque but no throttle axis.", gameObject.name));
        }
        if (hasSteering && !hasSteeringWheels)
        {
            Debug.LogWarning(string.Format("VehicleController: {0} has a steering axis but no wheels with steering angles.", gameObject.name));
        }
        if (!hasSteering && hasSteeringWheels)
        {
            Debug.LogWarning(string.Format("VehicleController: {0} has wheels with steering angles but no steering axis.", gameObject.name));
        }

        if (hasBrakes && EBrakePower == 0)
        {
            Debug.LogWarning(string.Format("VehicleController: {0} has an e-brake button but no e-brake power.", gameObject.name));
        }
        if (!hasBrakes && EBrakePower != 0)
        {
            Debug.LogWarning(string.Format("VehicleController: {0} has e-brake power but no e-brake button.", gameObject.name));
        }

        if (HasInAirControl && !hasInAirControl)
        {
            Debug.LogWarning(string.Format("VehicleController: {0} has in-air control but has no in-air speeds.", gameObject.name));
        }
        if (!HasInAirControl && hasInAirControl)
        {
            Debug.LogWarning(string.Format("VehicleController: {0} has in-air speeds but does not have in-air control.", gameObject.name));
        }

        if (LimitHorizontalVelocity && MaxHorizontalVelocity == 0)
        {
            Debug.LogWarning(string.Format("VehicleController: {0} has a maximum horizontal velocity of 0.", gameObject.name));
        }

        // Both sources start silent and looping; SoundCtrl fades them in and out each frame.
        motoAudio = gameObject.AddComponent<AudioSource>();
        motoAudio.clip = motoSound;
        motoAudio.minDistance = 4.27f;
        motoAudio.loop = true;
        motoAudio.volume = 0;
        motoAudio.Play();
        SoundSetting.AdditionSoundAudio(motoAudio, true);

        driftAudio = gameObject.AddComponent<AudioSource>();
        driftAudio.clip = driftSound;
        driftAudio.minDistance = 4.27f;
        driftAudio.loop = true;
        driftAudio.volume = 0;
        driftAudio.Play();
        SoundSetting.AdditionSoundAudio(driftAudio, true);
    }

    /// <summary>
    ///     Return if the vehicle is on the ground.
    /// </summary>
    public bool OnGround()
    {
        // Counts every grounded wheel and returns true if there is at least one; an empty wheel
        // list returns false.
        hitGroundWheelCount = 0;
        for (int i = 0; i < Wheels.Count; i++)
        {
            if (Wheels[i].isGrounded)
            {
                hitGroundWheelCount++;
            }
        }
        if (hitGroundWheelCount > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Holds the drift for at least 3 seconds even if grip returns; leaving the ground or
    /// StopDrifting ends it sooner.
    /// </summary>
    public void StartDrifting()
    {
        drifting = true;
        driftingKeepTime = 3.0f;
    }

    public void StopDrifting()
    {
        drifting = false;
    }

    public void StartRepairDirection(Vector3 dir)
    {
        repairDirnomal = dir;
        isRepairDirection = true;
    }

    public void StopRepairDirection()
    {
        isRepairDirection = false;
    }

    /// <summary>
    /// The facing and the target are flattened to x,z, and Vector2.Angle gives an unsigned 0 to 180
    /// degrees, capped at maxAngle.
    /// </summary>
    private void RepairDirection(WheelControl wheel,Vector3 dir,float maxAngle)
    {
        //计算车头朝向和目标方向的角度差，带符号，大小不超过max_angle
        Vector2 src = new Vector2(transform.forward.x, transform.forward.z);
        Vector2 target = new Vector2(dir.x, dir.z);

        var angle = Vector2.Angle(src,target);
        if (angle > maxAngle)
            angle = maxAngle;
        // The sign of the 2D cross product gives the side, e.g. facing (0,1) with target (1,0)
        // gives 0·0 − 1·1 = −1, so the angle stays positive and steers toward +x.
        if (src.x * target.y - src.y * target.x > 0)//叉乘
            angle = -angle;

        // Only wheels with a positive SteerAngle take the correction; the rest are straightened.
        if (wheel.SteerAngle > 0)
        {
            wheel.Collider.steerAngle = angle;
        }
        else
        {
            wheel.Collider.steerAngle = 0;
        }
    }

    private void WheelUpdate(WheelControl wheel)
    {
        if (!boost)
        {
            // Torque is recomputed every frame from throttle, so zero throttle means no drive.
            wheel.Collider.motorTorque = wheel.Torque * -throttle;
        }
        else
        {
            wheel.Collider.motorTorque = wheel.boostTorque * -throttle;
        }
 

        if (wheel.HasEBrake)
        {
            // Written every frame, so the brake releases as soon as ebreak returns to 0.
            wheel.Collider.brakeTorque = EBrakePower * ebreak;
        }
        if (wheel.HasSteering)
        {
            // While drifting, the full SteerAngle is used even at high speed.
            if (isHighSpeed&&!drifting)
            {
                wheel.Collider.steerAngle = wheel.hightSpeedSteerAngle * steering;
                if (isRepairDirection)
                {
                    RepairDirection(wheel, repairDirnomal, wheel.hightSpeedSteerAngle);
                }
            }
            else
            {
                wheel.Collider.steerAngle = wheel.SteerAngle * steering;
                if (isRepairDirection)
                {
                    RepairDirection(wheel, repairDirnomal, wheel.SteerAngle);
                }
            }
        }

        // WheelFrictionCurve is a struct, so it is copied, changed and assigned back. Outside a
        // drift, the curve saved in Initialize is restored every frame.
        wheelfrictionCurve = wheel.Collider.sidewaysFriction;
        if (drifting)
        {
            wheelfrictionCurve.stiffness = driftingStiffness;

            wheel.Collider.sidewaysFriction = wheelfrictionCurve;
        }
        else
        {
            wheel.Collider.sidewaysFriction = wheel.oldWheelFrictionCurve;
        }
    }

    private void SoundCtrl()
    {
        // Volume eases toward -throttle but never drops below 0.25, so the idle stays audible.
        motoAudio.volume = Mathf.Lerp(motoAudio.volume, Mathf.Clamp(-throttle, 0.25f, 1), Time.deltaTime * 5);

        // Zeroes y on the shared field; when the speed limit is off, currentVelocity keeps its
        // last value.
        currentVelocity.y = 0;
        if (currentVelocity.magnitude > 5)
        {
            if (!boost)
            {
                // Pitch rises with speed relative to the normal cap, e.g. 10 of 20 gives 1.6; Lerp
                // clamps its t, so speeds above the cap stay at 2.2, or 2.5 while boosting.
                motoAudio.pitch = Mathf.Lerp(motoAudio.pitch, Mathf.Lerp(1, 2.2f, currentVelocity.magnitude / MaxHorizontalVelocity), Time.deltaTime * 5);
            }
            else
            {
                motoAudio.pitch = Mathf.Lerp(motoAudio.pitch, Mathf.Lerp(1, 2.5f, currentVelocity.magnitude / MaxHorizontalVelocity), Time.deltaTime * 5);
            }
        }
        else
        {
            // Below 5 units per second, pitch follows the throttle, e.g. -throttle 0.75 gives 1.5,
            // clamped to between 1 and 2.
            motoAudio.pitch = Mathf.Lerp(motoAudio.pitch, Mathf.Clamp(-throttle * 2, 1, 2), Time.deltaTime * 5);
        }
        if (drifting || playDrifSound)
        {
            if (isGround)
            {
                driftAudio.volume = Mathf.Lerp(driftAudio.volume, 1, Time.deltaTime * 5);
            }
            else
            {
                driftAudio.volume = Mathf.Lerp(driftAudio.volume, 0, Time.deltaTime * 5);
            }
        }
        else
        {
            driftAudio.volume = Mathf.Lerp(driftAudio.volume, 0, Time.deltaTime * 5);
        }
        if (!isGround && OnGround())
        {
            // The impact volume grows with fall speed, e.g. 4 m/s downward gives 0.2, capped at
            // 0.3.
            LANVOZASound.Single().PlaySound("hitGround", transform.position, transform, Mathf.Clamp(-Rigid.velocity.y / 20, 0, 0.3f), 1, 0);
        }
    }

    private void Chassis()
    {
        if (chassis != null)
        {
            // Leans follow the local angular velocity, e.g. a pitch rate of 2 targets 8 degrees.
            // Clamping to ±30 and ±10 keeps the body from tipping far, and the current local yaw
            // is kept.
            verticalLean = Mathf.Clamp(Mathf.Lerp(verticalLean, localAngularVelocity.x * 4, Time.deltaTime * 10), -30, 30);
            horizontalLean = Mathf.Clamp(Mathf.Lerp(horizontalLean, localAngularVelocity.y * 6 * velocityForwardSign, Time.deltaTime * 5), -10, 10);
            Quaternion quat = Quaternion.Euler(verticalLean, chassis.transform.localEulerAngles.y, horizontalLean);
            chassis.transform.localRotation = quat;
        }
    }

    /// <summary>
    /// These scratch values are shared by every instance and overwritten on each use; they only
    /// hold meaning inside the call that just wrote them.
    /// </summary>
    private static Vector3 colliderCenterPoint;
    private static RaycastHit raycastHit;
    private static float maxWheelDistance;
    private static float wheelDistance;

    private static Vector3 wheelLocalPositionSave;
    private static Vector3 wheeltargetPositionSave;
    private static WheelHit wheelHit;
    private static GameObject creatObj;
    private static WheelFrictionCurve wheelfrictionCurve;
    private static int index;
    private static int wheelHitGroundCount;

}
