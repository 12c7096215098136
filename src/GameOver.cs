/*
 * Runs the end-of-level results screen and writes its rewards into saved progress. StartGameOver
 * shows the result rows and counts one medal for each goal met: time, stars and mission count. It
 * then grants the coins, keeps the best medal count and score on the current level, and tries to
 * unlock the next level. DetectRateme is handed to the reward display as a callback. It passes
 * control to the rate-me handler, whose callback ShowMenuButton decides whether the level-select
 * button is forced, shown or hidden.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using milaTor.Widget;
using GameDataEditor;

public class GameOver : MonoBehaviour
{
    public Sprite otherImage;
    public Sprite breakImage;
    
    public Image medal;
    public Sprite[] medalsImage;
    public AdditionResultReward additionResultReward;
   
    void Start()
    {
        
    }
    /// <summary>
    /// nowTime/needTime, nowStar/needStar and otherpoint/needOtherpoint are the three goal pairs,
    /// coins is the payout and scores the raw score. isStunt only picks the mission-row icon.
    /// </summary>
    public void StartGameOver(float nowTime, float needTime, int nowStar, int needStar, int otherpoint, int needOtherpoint, int scores, int coins,bool isStunt=true)
    {
        gameObject.SetActive(true);

        UITween.HideTween("GameRun", true);
        UITween.ShowTween("GameOver", true);
        UITween.SetTweenHide("GameOverButton");

        //递增的奖励信息显示

        //1.初始化
        additionResultReward.Init();

        //2.显示奖励.
        //奖励类型，时间奖励
        additionResultReward.ShowInfo(ResultInfoDetailType.TimeSeperateInfo, nowTime, needTime);
        additionResultReward.ShowInfo(ResultInfoDetailType.StarReward, nowStar, needStar);
        additionResultReward.ShowInfo(ResultInfoDetailType.MissionCountReward, otherpoint, needOtherpoint);
        additionResultReward.ShowInfo(ResultInfoDetailType.TotalReward, coins, 1);
        additionResultReward.ShowInfo(ResultInfoDetailType.Score, scores, 1);

        // Example: time 50 against 60, 3 stars against 5, and 10 points against 8 give two medals,
        // for time and mission.
        int medalRewardCount = 0;
        
        if (nowTime <= needTime)
        {
            medalRewardCount++;
        }

        additionResultReward.SetCheckFlag(ResultInfoDetailType.TimeSeperateInfo, nowTime <= needTime);


        if (nowStar >= needStar)
        {
            medalRewardCount++;
        }
        additionResultReward.SetCheckFlag(ResultInfoDetailType.StarReward, nowStar >= needStar);

        if (otherpoint >= needOtherpoint)
        {
            medalRewardCount++;
        }
        additionResultReward.SetCheckFlag(ResultInfoDetailType.MissionCountReward, otherpoint >= needOtherpoint);
        Main.Sington().ChangeCoin(coins);
        // Only raises the stored count, so a worse replay changes nothing; AddMedal gets the old
        // and new counts before nowMedal is overwritten.
        if (Main.Sington().level.nowMedal < medalRewardCount)
        {
            Main.Sington().AddMedal(Main.Sington().level.nowMedal, medalRewardCount);
            Main.Sington().level.nowMedal = medalRewardCount;
        }

        if (Main.Sington().level.score <= scores)
        {
            Main.Sington().level.score = scores;
        }
        this.CheckUnlockNextLevel();

		// medalRewardCount ranges from 0 to 3, so medalsImage needs at least four sprites.
		additionResultReward.SetIcon (ResultInfoDetailType.TotalReward, medalsImage [medalRewardCount]);
		additionResultReward.SetIcon (ResultInfoDetailType.MissionCountReward, isStunt ? otherImage :  breakImage);

        additionResultReward.Show(coins>0, 0.5f,DetectRateme);
    }
    private void CheckUnlockNextLevel()
    {
        GDELevelDataData nextlevel = Main.GetLevelData(Main.Sington().nowLevel + 1);
        if (nextlevel.IsNullOrEmpty())
        {
            return;
        }
       
        CheckUnlockNextLevel(nextlevel);
    }
    /// <summary>
    /// Unlocks nextlevel when the user counter selected by needMedalType (the total, medal1st,
    /// medal2st or medal3st) is at least needMedal. Example: needMedal 5 with a counter of 6
    /// unlocks. An unknown type never unlocks, and nothing here relocks a level.
    /// </summary>
    public static void CheckUnlockNextLevel(GDELevelDataData nextlevel)
    {
        bool isunlock = false;
        if (nextlevel.needMedalType == "总数")
        {
            if (nextlevel.needMedal <= Main.Sington().GetUserData().totalMedal)
            {
                isunlock = true;
            }
        }
        else if (nextlevel.needMedalType == "金")
        {
            if (nextlevel.needMedal <= Main.Sington().GetUserData().medal1st)
            {
                isunlock = true;
            }
        }
        else if (nextlevel.needMedalType == "银")
        {
            if (nextlevel.needMedal <= Main.Sington().GetUserData().medal2st)
            {
                isunlock = true;
            }
        }
        else if (nextlevel.needMedalType == "铜")
        {
            if (nextlevel.needMedal <= Main.Sington().GetUserData().medal3st)
            {
                isunlock = true;
            }
        }

        if (isunlock)
        {
            nextlevel.isunlock = true;
        }
    }

    public void ShowMedal()
    {
    }

    void DetectRateme()
    {
        RatemeLevelHandler.GetInstance().CompleteLevel(Main.Sington().nowLevel.ToString(),ShowMenuButton);
    }

    /// <summary>
    /// A positive score with an unclaimed reward forces the level-select button. Otherwise it is
    /// shown when a first-purchase tip is due or the reward was already claimed, and hidden in all
    /// other cases.
    /// </summary>
    public void ShowMenuButton()
    {
        GDELevelDataData level = Main.Sington().level;
        if (level.score > 0 &&
            !level.hadRewarded &&
            level.levelRewardItems.Count > 0)
        {
            UITween.SetTweenTarget("ForceLevelSelect");
        }
        else
        {
            if (Garage.NeedFirstPurchaseTip() ||
            (level.hadRewarded && level.levelRewardItems.Count > 0))
                UITween.SetTweenShow("ForceLevelSelect");
            else
                UITween.SetTweenHide("ForceLevelSelect");
        }
        UITween.ShowTween("GameOverButton", true);
    }

    public static string GetTimeText(float value)
    {
        return InGameUI.GetTimeText(value);
    }
}
