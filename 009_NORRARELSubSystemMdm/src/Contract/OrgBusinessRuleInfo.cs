/*
 * Represents one organisation business rule in the orgbusinessrule table, keyed by Id, with all
 * values held as string auto-properties.
 */
using SqlSugar;
using System;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 机构业务规则实体类
    /// </summary>
    [SugarTable("orgbusinessrule")]
    public class OrgBusinessRuleInfo:BaseDownloadInfo
    {
        [SugarColumn(IsPrimaryKey = true)]
        public override string Id { get; set; }
        public string Code { get; set; }
        public string FeedBackType { get; set; }
        public string Keys { get; set; }
        public string Name { get; set; }
        public string Status { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }
        /// <summary>
        /// A string here, unlike the long VersionNo of most download records.
        /// </summary>
        public string VersionNo { get; set; }

    }
}
