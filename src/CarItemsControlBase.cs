using EnhancedUI.EnhancedScroller;
using GameDataEditor;
using UnityEngine;

/// <summary>
/// Fills a garage scroller with cells, from data the subclass gives, and jumps it to an item.
/// The data is read on the first FreshView and again on FreshView(true); FreshView() only redraws
/// the visible cells (lock marks after an unlock).
/// </summary>
public abstract class CarItemsControlBase : MonoBehaviour, ScrollerControlBaseDelegate, IEnhancedScrollerDelegate
{
    public EnhancedScroller scroller;
    /// <summary>The template the cells are copied from.</summary>
    public EnhancedScrollerCellView cellViewPrefab;

    public void FreshView(bool reloadData = false)
    {
        // The scroller has no delegate until the first load.
        if (reloadData || scroller.Delegate == null)
        {
            LoadData();
            scroller.Delegate = this;
            scroller.ReloadData();
        }
        else
        {
            scroller.RefreshActive();
        }
    }

    public void JumpTo(int item_i)
    {
        scroller.JumpToDataIndex(item_i);
    }

    protected abstract void LoadData();

    public abstract int GetNumberOfCells(EnhancedScroller enhancedScroller);

    public abstract EnhancedScrollerCellView GetCellView(EnhancedScroller enhancedScroller, int dataIndex, int cellIndex);

    protected CarItemsView GetItemView(EnhancedScroller enhancedScroller, GDEItemData data, CarItemsView.ItemType type)
    {
        CarItemsView view = enhancedScroller.GetCellView(cellViewPrefab) as CarItemsView;
        view.SetData(data, type);
        return view;
    }
}
