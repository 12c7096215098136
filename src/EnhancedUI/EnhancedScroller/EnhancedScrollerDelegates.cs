/*
 * Declares callback signatures for scroller and cell-view events. Each scroller callback takes the
 * EnhancedScroller first, then its state: the scroll vector and position, a scrolling or tweening
 * flag, or the snapped cell and data indices. Cell callbacks take only the cell view.
 */
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
    public delegate void CellViewVisibilityChangedDelegate(EnhancedScrollerCellView cellView);
    public delegate void CellViewWillRecycleDelegate(EnhancedScrollerCellView cellView);
    public delegate void ScrollerScrolledDelegate(EnhancedScroller scroller, Vector2 val, float scrollPosition);
    public delegate void ScrollerScrollingChangedDelegate(EnhancedScroller scroller, bool scrolling);
    public delegate void ScrollerSnappedDelegate(EnhancedScroller scroller, int cellIndex, int dataIndex);
    public delegate void ScrollerTweeningChangedDelegate(EnhancedScroller scroller, bool tweening);
}
