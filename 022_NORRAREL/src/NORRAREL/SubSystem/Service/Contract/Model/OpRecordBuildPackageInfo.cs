/*
 * Summarizes one built package: its key, whether it is usable, the package label number, the
 * destination site and the build time.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// 建包操作记录表
    /// </summary>
    public class OpRecordBuildPackageInfo
    {
        [DataMember(Name = "Id")]
        [DisplayName("主键")]
        public string Id { get; set; }

        [DataMember(Name = "IsActivate")]
        [DisplayName("是否可用")]
        public bool IsActivate { get; set; }

        [DataMember(Name = "PackageNo")]
        [DisplayName("包签号")]
        public string PackageNo { get; set; }
        [DataMember(Name = "DestOrgCode")]
        [DisplayName("目的网点编码")]
        public string DestOrgCode { get; set; }
        [DataMember(Name = "DestOrgName")]
        [DisplayName("目的网点名称")]
        public string DestOrgName { get; set; }
        /// <summary>
        /// Build time is kept as a string, so its format is whatever the producer supplied; no date
        /// parsing happens here.
        /// </summary>
        [DataMember(Name = "CreateTime")]
        [DisplayName("建包时间")]
        public string CreateTime { get; set; }
    }
}
