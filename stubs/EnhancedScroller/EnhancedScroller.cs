// Stand-in for EnhancedScroller (EnhancedUI.EnhancedScroller): a looping, snapping list of recycled cell views over a data count, with no layout or touch input.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
    /// <summary>
    /// What fills a scroller: the number of data items, and a filled cell view for a data index
    /// (usually taken from the scroller's GetCellView so views are recycled).
    /// </summary>
    public interface IEnhancedScrollerDelegate
    {
        int GetNumberOfCells(EnhancedScroller scroller);
        EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex);
    }

    /// <summary>
    /// The list always rests on one data item, the snapped one. The cells around it are active:
    /// cellsBeforeSnap before it and cellsAfterSnap after it, wrapping round the data as a looping
    /// scroller does, so activeCellViews[cellsBeforeSnap] is the snapped item even for short lists.
    /// A drag moves by whole cells, settles on a cell and reports its data index to DragEndEvent.
    /// </summary>
    public class EnhancedScroller : MonoBehaviour
    {
        public IEnhancedScrollerDelegate Delegate { get; set; }

        public int cellsBeforeSnap = 2;
        public int cellsAfterSnap = 3;

        /// <summary>Parent of the cell views; this object when not set.</summary>
        public Transform container;

        /// <summary>The visible cell views in display order.</summary>
        public List<EnhancedScrollerCellView> activeCellViews = new List<EnhancedScrollerCellView>();

        /// <summary>Raised with the data index a drag settled on.</summary>
        public event Action<int> DragEndEvent;

        List<EnhancedScrollerCellView> recycledCellViews = new List<EnhancedScrollerCellView>();
        int numberOfCells;
        int snapDataIndex;

        /// <summary>Asks the delegate for the data count again and rebuilds the active cells.</summary>
        public void ReloadData()
        {
            numberOfCells = Delegate == null ? 0 : Delegate.GetNumberOfCells(this);
            snapDataIndex = WrapDataIndex(snapDataIndex);
            BuildActiveCells();
        }

        /// <summary>Rests the list on dataIndex (wrapped into the data) without raising DragEndEvent.</summary>
        public void JumpToDataIndex(int dataIndex)
        {
            snapDataIndex = WrapDataIndex(dataIndex);
            BuildActiveCells();
        }

        /// <summary>Redraws the active cells from their data.</summary>
        public void RefreshActive()
        {
            for (int i = 0; i < activeCellViews.Count; i++)
            {
                activeCellViews[i].RefreshCellView();
            }
        }

        /// <summary>Brings the nearest cell to the snap point; this list never rests between cells.</summary>
        public void Snap()
        {
        }

        /// <summary>The user's drag over the given number of cells (negative: back), then its end.</summary>
        public void Drag(int cells)
        {
            if (numberOfCells == 0)
            {
                return;
            }
            JumpToDataIndex(snapDataIndex + cells);
            if (DragEndEvent != null)
            {
                DragEndEvent(snapDataIndex);
            }
        }

        /// <summary>A recycled view made from the same prefab (same cellIdentifier), or a new copy of it.</summary>
        public EnhancedScrollerCellView GetCellView(EnhancedScrollerCellView cellPrefab)
        {
            EnhancedScrollerCellView cellView = null;
            for (int i = 0; i < recycledCellViews.Count; i++)
            {
                if (recycledCellViews[i] != null && recycledCellViews[i].cellIdentifier == cellPrefab.cellIdentifier)
                {
                    cellView = recycledCellViews[i];
                    recycledCellViews.RemoveAt(i);
                    break;
                }
            }
            if (cellView == null)
            {
                cellView = Instantiate(cellPrefab);
                cellView.transform.SetParent(container != null ? container : transform);
            }
            return cellView;
        }

        int WrapDataIndex(int dataIndex)
        {
            if (numberOfCells == 0)
            {
                return dataIndex;
            }
            return (dataIndex % numberOfCells + numberOfCells) % numberOfCells;
        }

        void BuildActiveCells()
        {
            for (int i = 0; i < activeCellViews.Count; i++)
            {
                if (activeCellViews[i] != null)
                {
                    activeCellViews[i].gameObject.SetActive(false);
                    recycledCellViews.Add(activeCellViews[i]);
                }
            }
            activeCellViews.Clear();
            if (Delegate == null || numberOfCells == 0)
            {
                return;
            }
            for (int offset = -cellsBeforeSnap; offset <= cellsAfterSnap; offset++)
            {
                EnhancedScrollerCellView cellView = Delegate.GetCellView(this, WrapDataIndex(snapDataIndex + offset), offset + cellsBeforeSnap);
                cellView.gameObject.SetActive(true);
                activeCellViews.Add(cellView);
            }
        }
    }
}
