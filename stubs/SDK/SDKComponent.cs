// Stand-in for the ad SDK's listener base (SDKComponent): told when a rewarded ad has been watched.
using UnityEngine;

public class SDKComponent : MonoBehaviour
{
    public virtual void OnRewardAdCompleted()
    {
    }
}
