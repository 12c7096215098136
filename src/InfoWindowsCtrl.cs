using GameDataEditor;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The modal dialog on the DialogPanel widget: a text with OK and cancel buttons and, in the
/// unlock form, the unlock panel of an item. Each outcome closes the dialog, then sends its method
/// name (when not empty) to the receiver with SendMessage, so private methods are reached too.
/// The dialog is closed first so that a method opening another dialog keeps it open. Its buttons
/// are wired to OnOk and OnCancel, the unlock panel's to its Unlock.
/// </summary>
public class InfoWindowsCtrl : MonoBehaviour
{
    public Text infoText;
    /// <summary>Hidden in the single-button form.</summary>
    public GameObject cancelButton;
    /// <summary>Pays for the item in the unlock form; hidden in the plain form.</summary>
    public UnlockTypePanel unlockPanel;

    GameObject receiver;
    string okMethod;
    string cancelMethod;
    string unlockSuccessMethod;

    public static void AddInfo(GameObject receiver, string text, string okMethod, bool singleButton, string cancelMethod)
    {
        InfoWindowsCtrl dialog = OpenDialog(receiver, text, okMethod, cancelMethod, string.Empty);
        if (dialog == null)
        {
            return;
        }
        UnlockTypePanel.ToggleOjectActive(dialog.cancelButton, !singleButton);
        UnlockTypePanel.ToggleOjectActive(dialog.unlockPanel, false);
    }

    public static void AddUnlockInfo(GameObject receiver, string text, string okMethod, string cancelMethod, string unlockSuccessMethod, GDEUnLockItemData item)
    {
        InfoWindowsCtrl dialog = OpenDialog(receiver, text, okMethod, cancelMethod, unlockSuccessMethod);
        if (dialog == null)
        {
            return;
        }
        UnlockTypePanel.ToggleOjectActive(dialog.cancelButton, true);
        UnlockTypePanel.ToggleOjectActive(dialog.unlockPanel, true);
        dialog.unlockPanel.SetUnlockType(item, dialog.OnUnlockSuccess, true);
    }

    /// <summary>
    /// Opens the DialogPanel over the current panels and fills it. The panel is reached through
    /// the WidgetManager, so it is found even before it has ever been active.
    /// </summary>
    static InfoWindowsCtrl OpenDialog(GameObject receiver, string text, string okMethod, string cancelMethod, string unlockSuccessMethod)
    {
        GameObject panel = WidgetManager.Instance.Push(WidgetName.DialogPanel, true, false, false, false, true);
        InfoWindowsCtrl dialog = panel == null ? null : panel.GetComponent<InfoWindowsCtrl>();
        if (dialog == null)
        {
            Debug.LogError("No dialog for: " + text);
            return null;
        }
        dialog.receiver = receiver;
        dialog.okMethod = okMethod;
        dialog.cancelMethod = cancelMethod;
        dialog.unlockSuccessMethod = unlockSuccessMethod;
        dialog.infoText.text = text;
        return dialog;
    }

    public void OnOk()
    {
        Close(okMethod);
    }

    public void OnCancel()
    {
        Close(cancelMethod);
    }

    void OnUnlockSuccess()
    {
        Close(unlockSuccessMethod);
    }

    void Close(string method)
    {
        GameObject target = receiver;
        receiver = null;
        WidgetManager.Instance.Push(WidgetName.DialogPanel, false);
        if (target != null && !string.IsNullOrEmpty(method))
        {
            target.SendMessage(method);
        }
    }
}
