/*
 * Update modes; Normal is zero and so the enum's default.
 */
namespace JointItems
{
    /// <summary>
    /// 更新方式
    /// </summary>
    public enum UpdateType
    {
        Normal,
        IgnoreTimeScale,
        Fixed,
    }
}
