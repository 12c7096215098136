// Stand-in for EnhancedScroller (EnhancedUI.EnhancedScroller): the base of the views a scroller shows and recycles.
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
    public class EnhancedScrollerCellView : MonoBehaviour
    {
        /// <summary>Views with the same identifier are recycled for one another.</summary>
        public string cellIdentifier = string.Empty;

        /// <summary>Redraws the view from its data; called by the scroller's RefreshActive.</summary>
        public virtual void RefreshCellView()
        {
        }
    }
}
