/*
 * Options for whether a connected item follows rotation, directly or inverted.
 */
namespace JointItems
{
    /// <summary>
    /// 跟随Item选项
    /// </summary>
    public enum ConnectItemRotaitonOption
    {
        None = 0,
        SameRotation = 1,
        InverseRotation = -1,
    }
}
