using UnityEngine;

namespace ExtensityMethodLibrary
{
    /// <summary>
    /// Hierarchy helpers.
    /// </summary>
    public static class TransformHierarchyEx
    {
        /// <summary>
        /// True when node is root itself or any transform below it.
        /// </summary>
        public static bool HasChildNode(this Transform root, Transform node)
        {
            while (node != null)
            {
                if (node == root)
                {
                    return true;
                }
                node = node.parent;
            }
            return false;
        }
    }
}
