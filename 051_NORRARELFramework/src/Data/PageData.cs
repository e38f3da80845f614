using System.Collections.Generic;

namespace NORRAREL.Framework.Data.Model
{
    /// <summary>
    /// 分页查询结果
    /// </summary>
    public class PageData<T>
    {
        /// <summary>
        /// 当前页的数据
        /// </summary>
        public IList<T> Data { get; set; }

        /// <summary>
        /// 符合条件的总记录数
        /// </summary>
        public int TotalCount { get; set; }
    }

    /// <summary>
    /// 分页查询条件
    /// </summary>
    public class PageCriterion<T>
    {
        /// <summary>
        /// 查询条件：设了值的属性参与过滤
        /// </summary>
        public T Criterion { get; set; }

        /// <summary>
        /// 页码，从1开始
        /// </summary>
        public int PageIndex { get; set; } = 1;

        /// <summary>
        /// 每页记录数，0表示不分页
        /// </summary>
        public int PageSize { get; set; }
    }
}
