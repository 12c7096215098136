using GameDataEditor;
using UnityEngine;

/// <summary>
///     Holds data about a car wheel.
/// </summary>
[System.Serializable]
public class WheelControl
{
    [SerializeField]
    public bool raiseDust = false;
    [SerializeField]
    public Ground nowGround = null;
    [SerializeField]
    public WheelCollider Collider = null;
    [SerializeField] [ReadOnly] private bool _isGrounded;

    [SerializeField]
    public ParticleSystem wheelGtoundEffect = null;

    [SerializeField]
    public ParticleSystem[] wheelGtoundEffectList;

    [SerializeField]
    public WheelFrictionCurve oldWheelFrictionCurve;

    [SerializeField]
    public float boostTorque = 0;

    [SerializeField]
    public Transform Transform = null;

    [SerializeField]
    public float Rotation = 0.0f;

    [SerializeField]
    public float SteerAngle = 0.0f;//水平最大转弯

    public float hightSpeedSteerAngle = 0.0f;//至高速转弯幅度
    /// <summary>
    ///     How much power is this wheel exerting?
    /// </summary>
    [SerializeField]
    public float Torque = 0.0f;

    /// <summary>
    ///     Does this wheel turn to the left or right?
    /// </summary>
    [SerializeField]
    public bool HasSteering = false;

    /// <summary>
    ///     Does this wheel move the car?
    /// </summary>
    [SerializeField]
    public bool HasTorque = false;

    /// <summary>
    ///     Does this wheel have brakes?
    /// </summary>
    [SerializeField]
    public bool HasEBrake = false;

    public float oldLocalWheelPositionY = 0;

    public bool isGrounded
    {
        // Grounded if either the last AlignWheel result or the collider itself reports contact.
        get { return _isGrounded || Collider.isGrounded; }
        set { _isGrounded = value; }
    }

    /// <summary>
    /// Picks the effect whose object name matches parName; with no match, falls back to the default
    /// effect.
    /// </summary>
    public void SetPar(string parName, bool isRaiseDust=false)
    {
        for (int i =0; i < wheelGtoundEffectList.Length; i++)
        {
            if (wheelGtoundEffectList[i] != null && wheelGtoundEffectList[i].name == parName)
            {
                wheelGtoundEffect = wheelGtoundEffectList[i];
                raiseDust = isRaiseDust;
                return;
            }
        }
        ResetToNomarl();
    }

    public void ResetToNomarl()
    {
        // Dust for the default effect follows the scene setting, not the last ground's flag.
        raiseDust = SceneDate.single.raiseDust;
        // Already on the default effect, so the emission reset is skipped.
        if (wheelGtoundEffect == wheelGtoundEffectList[0])
            return;
        for (int i = 0; i < wheelGtoundEffectList.Length; i++)
        {
            if (wheelGtoundEffectList[i] != null)
            {
                wheelGtoundEffectList[i].enableEmission = false;
            }
        }
        // Index 0 is always the default effect, so the list must not be empty here.
        wheelGtoundEffect = wheelGtoundEffectList[0];
    }
}
