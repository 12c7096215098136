using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A button with a normal and a chosen look (each a child object shown in its state); the third
/// state, disabled, is the Button's own.
/// </summary>
public class ThreeStateButton : MonoBehaviour
{
    public Button _button;
    public GameObject normalLook;
    public GameObject choosedLook;

    public static void SetChoosed(List<ThreeStateButton> buttons, bool choosed)
    {
        for (int i = 0; i < buttons.Count; i++)
        {
            UnlockTypePanel.ToggleOjectActive(buttons[i].normalLook, !choosed);
            UnlockTypePanel.ToggleOjectActive(buttons[i].choosedLook, choosed);
        }
    }
}
