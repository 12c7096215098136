/*
 * Offers a one-time unlock of every item in a list and hides itself once nothing is left locked.
 * Start wires the panel's prices, analytics key and success callback, and registers for
 * PurchaseRewardEvent under the same name as the method that re-checks visibility. On success,
 * each item is unlocked through SetItemUnlock and the configured messages are posted, followed by
 * PurchaseRewardEvent. Subclasses add extra per-item work, level unlocking and screen refreshes
 * around that base step.
 */
using UnityEngine;
using System.Collections.Generic;
using GameDataEditor;
using UnityEngine.UI;
public class UnlockAllItems_Base<T> :AnalyticsEvent where T:IGDEPropertyIsunlock
{
    public UnlockTypePanel unlockTypePanel;
    public List<string> unlockSuccessMessages = new List<string> { string.Empty };
    public List<T> allDatas=new List<T>();
    public void SetDatas(List<T> list)
    {
        this.allDatas = list;
        FreshState();
    }
    void Start()
    {
        unlockTypePanel.UpdatePriceTexts();
        unlockTypePanel.SetUnlockAnalyticsAction(analyticsKeyWord);
        unlockTypePanel.SetUnlockSuccessCallback(UnlockAllSuccess, null);
        NotificationCenter.DefaultCenter.AddObserver(this, "PurchaseRewardEvent");
    }

    public void PurchaseRewardEvent()
    {
        FreshState();
    }
    [ContextMenu("FreshState")]
    public void FreshState()
    {
        bool isActive = IsInShowCondition();
        // The whole GameObject is shown or hidden from the lock state of the data.
        this.gameObject.SetActive(isActive);
    }
    [ContextMenu("UnlockAllSuccess")]
    public virtual void UnlockAllSuccess()
    {
        for (int i = 0; i < allDatas.Count; i++)
        {
            SetItemUnlock(allDatas[i]);
        }
        for (int i = 0; i < unlockSuccessMessages.Count; i++)
        {
            NotificationCenter.DefaultCenter.PostNotification(this, unlockSuccessMessages[i]);
        }
        // Visibility is refreshed after every item has been unlocked and before
        // PurchaseRewardEvent goes out.
        FreshState();
        NotificationCenter.DefaultCenter.PostNotification(this, "PurchaseRewardEvent");
    }
    public virtual void SetItemUnlock(T data)
    {
        data.isunlock = true;
    }
    public virtual bool IsInShowCondition()
    {
        return HasLockItems(allDatas);
    }
    /// <summary>
    /// True when at least one element is locked; an empty list gives false, so the offer hides.
    /// </summary>
    public static bool HasLockItems<DataType>(List<DataType> list) where DataType : IGDEPropertyIsunlock
    {
        bool result=false;
        for (int i = 0; i < list.Count; i++)
        {
            if (!list[i].isunlock)
            {
                result = true;
            }
        }
        return result;
    }
}
public class UnlockAllItems_LimitGood<T> : UnlockAllItems_Base<T> where T :IGDEPropertyIsunlock,IGDEPropertyUnLockItem
{
    public override void SetItemUnlock(T data)
    {
        base.SetItemUnlock(data);
        // Each item is flagged unlocked first, then also passed to Main.SellUnlockItems.
        Main.SellUnlockItems(data);
    }
}
public class UnlockAllItems_Cars : UnlockAllItems_LimitGood<GDECarData>
{
    public Garage targetGarage;
    public void SetGarage(Garage garage)
    {
        this.targetGarage = garage;
        // The garage's car list becomes the data, and SetDatas recomputes visibility immediately.
        SetDatas(garage.cars);
    }
    public override void UnlockAllSuccess()
    {
        base.UnlockAllSuccess();
        // The garage page is refreshed only after the base has unlocked the cars and posted its
        // notifications.
        targetGarage.FreashPage();
    }
}

public class UnlockAllItems_CarsAndLevels : UnlockAllItems_Cars
{
    public LevelSelect levelSelect;
    public override bool IsInShowCondition()
    {
        // Shown while cars or levels still have something locked; once both sets are fully
        // unlocked the combined offer hides.
        return HasLockItems(allDatas)||HasLockItems(levelSelect.levelDatas);
    }
    public override void UnlockAllSuccess()
    {
        // The levels are unlocked before the base refreshes visibility and broadcasts, so those
        // see them unlocked.
        for (int i = 0; i < levelSelect.levelDatas.Count; i++)
        {
            levelSelect.levelDatas[i].isunlock = true;
        }
        base.UnlockAllSuccess();
        levelSelect.InitLevels();
    }
}

public class UnlockAllItems_Levels : UnlockAllItems_Base<GDELevelDataData>
{
    public LevelSelect levelSelect;
    public override void UnlockAllSuccess()
    {
        base.UnlockAllSuccess();
        // Levels are re-initialized after the base has unlocked every level and refreshed
        // visibility.
        levelSelect.InitLevels();
    }
}
