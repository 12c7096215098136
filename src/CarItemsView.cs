using EnhancedUI.EnhancedScroller;
using GameDataEditor;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A paint or wheel cell: the item's icon and lock mark, named after the item's key. A click tells
/// the garage through the notification ChangeColor (paint) or ChangeWheel (wheel), sent by this view.
/// Its button is wired to OnClick.
/// </summary>
public class CarItemsView : EnhancedScrollerCellView
{
    public enum ItemType { paint, wheel }

    public GDEItemData _data;
    public ItemType type;

    public Image icon;
    public GameObject lockMark;

    public void SetData(GDEItemData data, ItemType itemType)
    {
        _data = data;
        type = itemType;
        RefreshCellView();
    }

    public override void RefreshCellView()
    {
        gameObject.name = _data.Key;
        if (icon != null)
        {
            icon.sprite = UnlockTypePanel.GetIcon("Icon/" + _data.icon);
        }
        UnlockTypePanel.ToggleOjectActive(lockMark, !_data.isunlock);
    }

    public void OnClick()
    {
        NotificationCenter.DefaultCenter.PostNotification(this, type == ItemType.paint ? "ChangeColor" : "ChangeWheel");
    }
}
