using System;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 基础数据请求对象
    /// </summary>
    public class BasicDataRequest
    {
        /// <summary>
        /// 初始拉取行数
        /// </summary>
        public int RowNum { get; set; }
        /// <summary>
        /// 网点编码 初始化表注册网点号，版本表为维护该数据的现场网点号
        /// </summary>
        public string OrgCode { get; set; }
        /// <summary>
        /// 当前版本号(初始化)
        /// 最新网点版本号(版本)
        /// </summary>
        public Nullable<long> VersionNo { get; set; }

    }
}
