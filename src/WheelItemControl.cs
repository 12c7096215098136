/*
 * Fills an EnhancedScroller with the wheels of the garage's current car: LoadData takes the list,
 * and the scroller asks for its count and one wheel item view per index.
 */
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using GameDataEditor;

/// <summary>The wheels of the garage's current car.</summary>
public class WheelItemControl : CarItemsControlBase
{
    List<GDEItemData> wheels = new List<GDEItemData>();

    protected override void LoadData()
    {
        // The car's own list is kept, not copied, so later changes to it show in the count.
        wheels = Garage.single.GetNowCar().wheel_list;
    }

    public override int GetNumberOfCells(EnhancedScroller enhancedScroller)
    {
        return wheels.Count;
    }

    public override EnhancedScrollerCellView GetCellView(EnhancedScroller enhancedScroller, int dataIndex, int cellIndex)
    {
        return GetItemView(enhancedScroller, wheels[dataIndex], CarItemsView.ItemType.wheel);
    }
}
