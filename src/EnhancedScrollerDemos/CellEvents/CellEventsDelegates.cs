/*
 * Declares callback signatures for cell buttons that report either an integer or a text value.
 */
namespace EnhancedScrollerDemos.CellEvents
{
    public delegate void CellButtonIntegerClickedDelegate(int value);
    public delegate void CellButtonTextClickedDelegate(string value);
}
