/*
 * Sets up the level map. InitLevels loads level records when none are assigned, hands them to the
 * unlock-all panel, creates icons through maker when none exist, and refreshes each icon with its
 * record. Before that refresh, a locked level whose previous level is unlocked and scored goes to
 * GameOver.CheckUnlockNextLevel. It then lets the reward component check finish rewards, or else
 * scrolls the map to the current level. Finally it fills the medal display and shows a
 * watch-to-unlock option only on a locked level whose previous level is unlocked.
 */
using UnityEngine;
using System.Collections.Generic;
using GameDataEditor;
using UnityEngine.UI;
using System;
using PromotSystem;
using milaTor.Widget;

public class LevelSelect : MonoBehaviour
{
  public List<LevelIcon> levels = new List<LevelIcon>();
  public List<GDELevelDataData> levelDatas = new List<GDELevelDataData> ();
  public LevelSelectRewardTypes levelReward;
  public PageSelect pageSelect;
  public UnlockAllItems_Levels unlockAllDatas;
  public LevelListMaker maker;
  public RectTransform mapPanel;
  public Sprite[] wetherSprites;
  public Image wetherImage;
  public PropertyDisplayer medalInfoProperty;

  void Start()
  {
    InitLevels();
    NotificationCenter.DefaultCenter.AddObserver(this, "FreshTaskText");
  }

  [ContextMenu("InitLevels")]
  public void InitLevels()
  {
    // Records load only when the inspector list is empty; each key from GetKeysList is fetched
    // through GDEDataExtensions.TryGetCustom.
    if (levelDatas.Count == 0)
    {
      var allKeys = new List<string>();
      var tmpList = GDEDataExtensions.GetKeysList<GDELevelDataData>();
      foreach (var key in tmpList)
      {
        GDELevelDataData levelData;
        Main.Sington().GetGameDate().TryGetCustom(key, out levelData);
        allKeys.Add(key);
      }
      levelDatas.Clear();
      for (int i = 0; i < allKeys.Count; i++)
      {
        levelDatas.Add(GDEDataExtensions.TryGetCustom<GDELevelDataData>(allKeys[i]));
      }
    }
    if (unlockAllDatas)
    {
      unlockAllDatas.levelSelect = this;
      unlockAllDatas.SetDatas(levelDatas);
    }
    if (levels.Count == 0)
    {
      List<GameObject> gos = maker.MakeList(levelDatas.Count);
      for (int i = 0; i < gos.Count; i++)
      {
        levels.Add(gos[i].GetComponent<LevelIcon>());
      }
    }
    // levels and levelDatas are paired by index, so levelDatas needs at least as many entries as
    // levels.
    for (int i = 0; i < levels.Count; i++)
    {
      GDELevelDataData data = levelDatas[i];
      LevelSelectRewardTypes.CheckRewardItems(data);
      if (i != 0 && levelDatas[i - 1].isunlock && !data.isunlock && levelDatas[i - 1].score > 0)
      {
        GameOver.CheckUnlockNextLevel(data);
      }
      LevelIcon item = levels[i];
      item.FreshData(data);
      item.unlockTypePanel.SetUnlockAnalyticsAction(levels[i].data.name);
      // The lambda captures the loop-local item, so each callback unlocks its own icon.
      item.unlockTypePanel.SetUnlockSuccessCallback(() => UnlockLevel(item), null);
    }
    if(levelReward != null)
    {
      levelReward.levelSelect = this;
      levelReward.DetectLevelFinishReward();
    }
    else
    {
      FreshMapPosition();
    }
    // Full value is three medals per level, so 10 levels give 30.
    medalInfoProperty.fullValue = levels.Count * 3;
    medalInfoProperty.Fill(Main.Sington().GetUserData().totalMedal);
    FreshWatchUnlockItem();
  }

  public void UnlockLevel(LevelIcon item)
  {
    item.data.isunlock = true;
    item.FreshData(item.data);
    FreshWatchUnlockItem();
  }
  public void FreshWatchUnlockItem()
  {
    for (int i = 0; i < levels.Count; i++)
    {
      UnlockTypePanel.ToggleOjectActive(levels[i].unlockTypePanel, i != 0 && !levels[i].data.isunlock && levels[i - 1].data.isunlock);
    }
  }
  public void SetTargetPage(LevelIcon evt)
  {
    Debug.Log("SetTargetPage:" + evt.gameObject.name + " -> level key " + evt.data.Key + " -> " + Time.time,
      evt.gameObject);
    // The page index is the icon's position divided by icons per page; with 6 per page, icon 13
    // lands on page 2.
    pageSelect.SetAndClampNowPageIndex(levels.IndexOf(evt) / maker.GetPageCountPer());
  }

  public void OnPlay()
  {
  }

  public void DelayFreshMapPosition()
  {
    // Runs FreshMapPosition half a second later through Invoke by method name.
    Invoke("FreshMapPosition", 0.5f);
  }

  [ContextMenu("FreshMapPosition")]
  public void FreshMapPosition()
  {
    int nowLevel = Main.Sington().GetUserData().nowlevel;
    int index = nowLevel - 1;
    // If the current level is scored and the next is unlocked but unscored, the map targets the
    // next level, otherwise the current one; nowlevel is 1-based and must be at least 1.
    if (levels[index].data.score > 0 && index < levels.Count-1 && levels[index+1].data.isunlock && levels[index+1].data.score == 0)
    {
      SetTargetPage(levels[index + 1]);
    }
    else
    {
      SetTargetPage(levels[index]);
    }
  }
  public void FreshMapPositionOver()
  {
  }
}
