using UnityEngine;

/// <summary>
/// A drivable surface, on a collider tagged "Ground". The car's wheels read it when they touch it.
/// </summary>
public class Ground : MonoBehaviour
{
    /// <summary>
    /// Name of the wheel effect (an entry of SceneDate.wheelGtoundEffects) shown on this surface;
    /// an unknown name falls back to the scene's default effect.
    /// </summary>
    public string parName;
    public bool raiseDust;
    /// <summary>
    /// Added, per wheel on this surface, to the car's maximum speed as a fraction of it: 0.1 on
    /// each of four wheels gives +40%; negative values slow the car.
    /// </summary>
    public float changePercent;
}
