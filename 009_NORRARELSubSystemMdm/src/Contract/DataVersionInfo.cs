using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 数据版本信息
    /// </summary>
    [SugarTable("dataversion")]
    public class DataVersionInfo
    {
        /// <summary>
        /// 唯一标识
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public int Id { get; set; }

        /// <summary>
        /// 基础数据编码
        /// </summary>
        public string BasicDataType { get; set; }

        /// <summary>
        /// 基础数据名称
        /// </summary>
        public string BasicDataTypeName { get; set; }

        /// <summary>
        /// 所属模块
        /// </summary>
        public string BelongModule { get; set; }

        /// <summary>
        /// 版本号
        /// </summary>
        public long Version { get; set; }

        /// <summary>
        /// 总数
        /// </summary>
        public int Totle { get; set; }

        /// <summary>
        /// 下载时间
        /// </summary>
        public string DownloadTime { get; set; }

        /// <summary>
        /// 网点编码
        /// </summary>
        public string StationCode { get; set; }

    }
}
