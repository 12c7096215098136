using UnityEngine;

/// <summary>
/// Per-scene settings for the car's wheels: whether the default surface raises dust and the wheel
/// effect templates (index 0 is the default), which each wheel copies when the car starts.
/// </summary>
public class SceneDate : MonoBehaviour
{
    public static SceneDate single;

    public bool raiseDust;
    public GameObject[] wheelGtoundEffects;

    void Awake()
    {
        single = this;
    }
}
