using System;
using System.Collections.Generic;
using GameDataEditor;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The price and unlock button of one unlock item (a car, an upgrade, a level, an offer). The
/// button pays as the item's unlock type says: "Coin" takes the item's coin price when the player
/// has enough coins (otherwise a dialog says so and nothing changes), "WatchAd" plays a rewarded ad
/// and unlocks when it completes. Then the success callback runs. The button does nothing while the
/// panel is not available or the item is no longer on sale. The unlock button is wired to Unlock.
/// </summary>
public class UnlockTypePanel : SDKComponent
{
    public GDEUnLockItemData unLockItem;
    public List<Text> priceTexts = new List<Text>();

    bool available = true;
    Action onSuccess;
    string analyticsAction = string.Empty;

    /// <summary>These set the active state only when it differs; null targets are skipped.</summary>
    public static void ToggleOjectActive(GameObject target, bool active)
    {
        if (target != null && target.activeSelf != active)
        {
            target.SetActive(active);
        }
    }

    public static void ToggleOjectActive(List<GameObject> targets, bool active)
    {
        for (int i = 0; i < targets.Count; i++)
        {
            ToggleOjectActive(targets[i], active);
        }
    }

    public static void ToggleOjectActive(Component target, bool active)
    {
        if (target != null)
        {
            ToggleOjectActive(target.gameObject, active);
        }
    }

    public static Sprite GetIcon(string path)
    {
        return Resources.Load<Sprite>(path);
    }

    /// <summary>A car's unlock: available while the car is locked.</summary>
    public void SetUnlockData(GDECarData car, Action onSuccess)
    {
        SetUnlockType(car.unLockItem, onSuccess, !car.isunlock);
    }

    public void SetUnlockType(GDEUnLockItemData item, Action onSuccess, bool available)
    {
        this.unLockItem = item;
        this.onSuccess = onSuccess;
        this.available = available;
        UpdatePriceTexts();
    }

    public void UpdatePriceTexts()
    {
        if (unLockItem == null)
        {
            return;
        }
        string price = IsWatchAd() ? "Watch Ad" : unLockItem.coin.ToString();
        for (int i = 0; i < priceTexts.Count; i++)
        {
            priceTexts[i].text = price;
        }
    }

    /// <summary>The name logged with each unlock.</summary>
    public void SetUnlockAnalyticsAction(string action)
    {
        analyticsAction = action;
    }

    public void SetUnlockSuccessCallback(Action onSuccess, Action onFail)
    {
        this.onSuccess = onSuccess;
    }

    public void Unlock()
    {
        if (!available || unLockItem == null || !unLockItem.available)
        {
            return;
        }
        if (IsWatchAd())
        {
            SDKManager.Instance().WatchRewardAd(this);
        }
        else if (unLockItem.unlockType != null && unLockItem.unlockType.Key == "Coin")
        {
            PayCoins();
        }
        else
        {
            Debug.LogError("Unknown unlock type of " + unLockItem.Key);
        }
    }

    void PayCoins()
    {
        int price = unLockItem.coin;
        if (Main.Sington().GetUserData().coin < price)
        {
            InfoWindowsCtrl.AddInfo(gameObject, "Not enough coins!", string.Empty, true, string.Empty);
            return;
        }
        Main.Sington().ChangeCoin(-price);
        UnlockSuccess();
    }

    public override void OnRewardAdCompleted()
    {
        UnlockSuccess();
    }

    void UnlockSuccess()
    {
        AnalyticsEvent.LogEvent("Unlock", analyticsAction, unLockItem.Key, unLockItem.coin);
        if (onSuccess != null)
        {
            onSuccess();
        }
    }

    bool IsWatchAd()
    {
        return unLockItem.unlockType != null && unLockItem.unlockType.Key == "WatchAd";
    }
}
