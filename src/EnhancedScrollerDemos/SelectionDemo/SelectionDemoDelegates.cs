/*
 * Declares callbacks for a change in a selected flag and for a selected cell view.
 */
using EnhancedUI.EnhancedScroller;

namespace EnhancedScrollerDemos.SelectionDemo
{
    public delegate void SelectedChangedDelegate(bool val);
    public delegate void SelectedDelegate(EnhancedScrollerCellView cellView);
}
