using UnityEngine;

/// <summary>A part of the UI that some garage states hide.</summary>
public class ToggleItem : MonoBehaviour
{
    public static void Toggle(ToggleItem[] items, bool show)
    {
        if (items == null)
        {
            return;
        }
        for (int i = 0; i < items.Length; i++)
        {
            UnlockTypePanel.ToggleOjectActive(items[i], show);
        }
    }
}
