using GameDataEditor;
using UnityEngine;

/// <summary>
/// The rewards for finishing levels: a level with a score pays its levelRewardItems (their coins)
/// once, then is marked hadRewarded.
/// </summary>
public class LevelSelectRewardTypes : MonoBehaviour
{
    public LevelSelect levelSelect;

    public static void CheckRewardItems(GDELevelDataData level)
    {
        if (level.score <= 0 || level.hadRewarded || level.levelRewardItems.Count == 0)
        {
            return;
        }
        for (int i = 0; i < level.levelRewardItems.Count; i++)
        {
            Main.Sington().ChangeCoin(level.levelRewardItems[i].coin);
        }
        level.hadRewarded = true;
    }

    /// <summary>
    /// Places the map on the current level.
    /// </summary>
    public void DetectLevelFinishReward()
    {
        levelSelect.DelayFreshMapPosition();
    }
}
