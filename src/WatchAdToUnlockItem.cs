using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The "watch an ad to unlock" bubble beside a locked item. Each bubble is known from the first
/// time it is active; CloseInfo hides every one that is open.
/// </summary>
public class WatchAdToUnlockItem : MonoBehaviour
{
    static List<WatchAdToUnlockItem> bubbles = new List<WatchAdToUnlockItem>();

    void Awake()
    {
        bubbles.Add(this);
    }

    public static void CloseInfo()
    {
        bubbles.RemoveAll(bubble => bubble == null);
        for (int i = 0; i < bubbles.Count; i++)
        {
            UnlockTypePanel.ToggleOjectActive(bubbles[i], false);
        }
    }
}
