using System.Collections.Generic;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 基础数据响应载体
    /// 可继承此对象实现自己的响应载体
    /// </summary>
    public class VersionResponse<T>
    {
        /// <summary>
        /// 各模块最新时间
        /// </summary>
        public List<T> VersionRecords { get; set; }
    }
}
