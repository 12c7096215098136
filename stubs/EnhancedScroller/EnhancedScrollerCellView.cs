// Stand-in for EnhancedScroller (EnhancedUI.EnhancedScroller): the base of the views a scroller shows and recycles.
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
    public class EnhancedScrollerCellView : MonoBehaviour
    {
        /// <summary>Views with the same identifier are recycled for one another.</summary>
        public string cellIdentifier = string.Empty;

        /// <summary>Position among the scroller's active cells.</summary>
        public int cellIndex;

        /// <summary>Index of the shown item in the data.</summary>
        public int dataIndex;

        /// <summary>Redraws the view from its data; called by the scroller's RefreshActive.</summary>
        public virtual void RefreshCellView()
        {
        }
    }
}
