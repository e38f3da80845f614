using System.Collections.Generic;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 版本查询请求载体
    /// 可继承此对象实现自己的请求载体
    /// </summary>
    public class VersionRequest<T>
    {
        /// <summary>
        /// 各模块最新时间
        /// </summary>
        public List<T> VersionRecords { get; set; }
    }
}
