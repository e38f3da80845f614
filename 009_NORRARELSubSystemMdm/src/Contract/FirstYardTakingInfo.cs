/*
 * Represents one ferry pickup configuration: who set it up and in which organisation, the
 * first-level hub, floors, packing organisations, status and version. Every value is an
 * auto-property string except VersionNo, and no SqlSugar attribute is set on the class. Floors
 * stays one string that this class never splits.
 */
namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 一站式摆渡取件配置实体
    /// </summary>
    public class FirstYardTakingInfo : BaseDownloadInfo
    {
        /// <summary>
        /// 主键
        /// </summary>
        public override string Id { get; set; }
        /// <summary>
        /// 初始化人员编码
        /// </summary>
        public string CreateCode { get; set; }
        /// <summary>
        /// 初始化人员名字
        /// </summary>
        public string CreateName { get; set; }
        /// <summary>
        /// 初始化处理机构编码
        /// </summary>
        public string CreateOrgCode { get; set; }
        /// <summary>
        /// 初始化时间
        /// </summary>
        public string CreateTime { get; set; }
        /// <summary>
        /// 所属一级分拨编码
        /// </summary>
        public string FirstCode { get; set; }
        /// <summary>
        /// 所属一级分拨名字
        /// </summary>
        public string FirstName { get; set; }
        /// <summary>
        /// 配置楼层 用逗号分割
        /// </summary>
        public string Floors { get; set; }
        /// <summary>
        /// 打包机构名字
        /// </summary>
        public string PackageName { get; set; }
        /// <summary>
        /// 打包机构编码
        /// </summary>
        public string UnpackOrgCode { get; set; }
        /// <summary>
        /// 打包机构名字
        /// </summary>
        public string UnpackOrgName { get; set; }

        /// <summary>
        /// Status is text; no value is checked here.
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// The only non-string value, a long that reads 0 until set.
        /// </summary>
        public long VersionNo { get; set; }
    }
}
