using UnityEngine;

namespace GameDataEditor
{
    /// <summary>
    /// 由 CodeGenerator 工具生成
    /// </summary>
    public interface IGDEPropertyViewPath
    {
        /// <summary>
        /// Each generated data item exposes a view path through this property, readable and
        /// writable.
        /// </summary>
        string viewPath { get; set; }
    }
}
