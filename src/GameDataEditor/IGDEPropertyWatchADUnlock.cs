using UnityEngine;

namespace GameDataEditor
{
    /// <summary>
    /// 如果已经确定需要backup 或者需要不购买广告直接解锁 则实现该接口
    /// 由 CodeGenerator 工具生成
    /// </summary>
    public interface IGDEPropertyWatchADUnlock
    {
        /// <summary>
        /// True marks the item as unlockable by watching an ad instead of buying.
        /// </summary>
        bool watchADUnlock { get; set; }
    }
}
