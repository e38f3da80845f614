/*
 * Holds a destination organisation with a creation time, version and delete flag in
 * auto-properties; with no SugarTable attribute, SqlSugar would use the class name as the table
 * name.
 */
namespace NORRAREL.SubSystem.Mdm.Contract
{
    public class OrgBuildGreenPackageInfo:BaseDownloadInfo
    {
        public override string Id { get; set; }
        /// <summary>
        /// 目的地机构编码
        /// </summary>
        public string DesOrgCode { get; set; }
        /// <summary>
        /// 目的地机构名称
        /// </summary>
        public string DesOrgName { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime { get; set; }

        public long VersionNo { get; set; }

        public string IsDel { get; set; }
    }
}
