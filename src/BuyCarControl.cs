using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using GameDataEditor;

/// <summary>
/// The garage's cars, one cell each: the swipe strip in front of the car models. Its drag ends
/// choose the car.
/// </summary>
public class BuyCarControl : CarItemsControlBase
{
    List<GDECarData> cars = new List<GDECarData>();

    protected override void LoadData()
    {
        cars = Garage.single.cars;
    }

    public override int GetNumberOfCells(EnhancedScroller enhancedScroller)
    {
        return cars.Count;
    }

    public override EnhancedScrollerCellView GetCellView(EnhancedScroller enhancedScroller, int dataIndex, int cellIndex)
    {
        EnhancedScrollerCellView view = enhancedScroller.GetCellView(cellViewPrefab);
        view.gameObject.name = cars[dataIndex].Key;
        return view;
    }
}
