/*
 * Shows a skip button only while a rewarded ad is ready; once the ad completes, it stops all
 * audio, unlocks the next level and advances to it.
 */
using DarkTonic.MasterAudio;

using DG.Tweening;

using UnityEngine;

public class SkipLevelButton:SDKComponent
{
    void Update()
    {
        if(SDKManager.Instance().IsRewardAdReady())
        {
            transform.localScale = Vector3.one;
        }
        else
        {
            // Scaling to zero rather than deactivating keeps Update running, so the button
            // reappears once an ad is ready.
            transform.localScale = Vector3.zero;
        }        
    }
    
	public void OnClick()
    {
        SDKManager.Instance().WatchRewardAd(this);
    }

    public override void OnRewardAdCompleted()
    {
        SkipLevelSuccess();
    }

    public void SkipLevelSuccess()
    {
        MasterAudio.StopEverything();
        
        var nextLevel = Main.GetLevelData(Main.Sington().nowLevel + 1);
        nextLevel.isunlock = true;

        InGame.single.ui.NextLevel();
    }    
}
