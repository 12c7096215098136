namespace JointItems
{
    /// <summary>
    /// 操作数轴
    /// </summary>
    public enum JointActionAxis
    {
        /// <summary>
        /// Members are numbered 0, 1, 2 by default, matching the component order of a Vector3.
        /// </summary>
        X,
        Y,
        Z,
    }
}
