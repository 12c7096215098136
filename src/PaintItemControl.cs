/*
 * Fills an EnhancedScroller with the paints of the garage's current car: LoadData takes the list,
 * and the scroller asks for its count and one paint item view per index.
 */
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using GameDataEditor;

/// <summary>The paints of the garage's current car.</summary>
public class PaintItemControl : CarItemsControlBase
{
    List<GDEItemData> paints = new List<GDEItemData>();

    protected override void LoadData()
    {
        // The car's own list is kept, not copied, so later changes to it show in the count.
        paints = Garage.single.GetNowCar().paint_list;
    }

    public override int GetNumberOfCells(EnhancedScroller enhancedScroller)
    {
        return paints.Count;
    }

    public override EnhancedScrollerCellView GetCellView(EnhancedScroller enhancedScroller, int dataIndex, int cellIndex)
    {
        return GetItemView(enhancedScroller, paints[dataIndex], CarItemsView.ItemType.paint);
    }
}
