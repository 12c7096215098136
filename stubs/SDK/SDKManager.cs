// Stand-in for the ad SDK wrapper (SDKManager): no ad service; interstitials do nothing, a rewarded ad is always ready and completes at once.
public class SDKManager
{
    public enum InterstitialAdsType { InterstitialAd }

    static readonly SDKManager instance = new SDKManager();

    public static SDKManager Instance()
    {
        return instance;
    }

    public void ShowInterstitialAds(InterstitialAdsType type)
    {
    }

    public bool IsRewardAdReady()
    {
        return true;
    }

    public void WatchRewardAd(SDKComponent listener)
    {
        listener.OnRewardAdCompleted();
    }
}
