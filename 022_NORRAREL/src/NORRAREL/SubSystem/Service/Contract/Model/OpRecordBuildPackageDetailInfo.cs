/*
 * Describes one waybill entry of a package-building operation: who built it, at which site, the
 * weight, the destination and next sites, and any green-bag chip number. It extends
 * UpLoadContainerInfoBase and overrides its CreateUserName and WaybillNo, so base-type code sees
 * these values. Each property carries a DataMember name and a DisplayName caption but no logic, so
 * values pass through as assigned. SwitchFlag starts as "0000" for every new instance.
 */
using System.Runtime.Serialization;
using System.ComponentModel;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Service.Contract.Model 
{
    /// <summary>
    /// 建包操作记录表
    /// </summary>
    public class OpRecordBuildPackageDetailInfo : UpLoadContainerInfoBase
    {
        /// <summary>
        /// Defaults to false, so a detail whose flag is never set is marked as carrying no main
        /// record.
        /// </summary>
        [DataMember(Name = "WithMainRecord")]
        [DisplayName("是否携带主记录")]
        public bool WithMainRecord { get; set; }
        [DataMember(Name = "CreateOrgCode")]
        [DisplayName("创建网点编号")]
        public string CreateOrgCode { get; set; }
        [DataMember(Name = "CreateOrgName")]
        [DisplayName("创建网点名称")]
        public string CreateOrgName { get; set; }
        [DataMember(Name = "CreateTerminal")]
        [DisplayName("创建设备:IP + MAC")]
        public string CreateTerminal { get; set; }
        [DataMember(Name = "CreateUserCode")]
        [DisplayName("建包员工编号")]
        public string CreateUserCode { get; set; }
        [DataMember(Name = "CreateUserName")]
        [DisplayName("建包员工名称")]
        public override string CreateUserName { get; set; }
        [DataMember(Name = "OpOrgType")]
        [DisplayName("操作网点类型")]
        public string OpOrgType { get; set; }
        [DataMember(Name = "SourceOrgCode")]
        [DisplayName("始发网点编号")]
        public string SourceOrgCode { get; set; }
        [DataMember(Name = "OrgCode")]
        [DisplayName("操作网点")]
        public string OrgCode { get; set; }
        [DataMember(Name = "OpCode")]
        [DisplayName("操作码")]
        public string OpCode { get; set; }
        /// <summary>
        /// The caption names New and Delete as the operation types, but the string is not checked
        /// against those values.
        /// </summary>
        [DataMember(Name = "AuxOpCode")]
        [DisplayName("操作类型(New.Delete)")]
        public string AuxOpCode { get; set; }
        /// <summary>
        /// The member name WayBillNo differs in case from the property name WaybillNo, so anything
        /// that matches on the DataMember name must use that spelling.
        /// </summary>
        [DataMember(Name = "WayBillNo")]
        [DisplayName("单号")]
        public override string WaybillNo { get; set; }
        /// <summary>
        /// A double that defaults to 0 when no weight has been assigned.
        /// </summary>
        [DataMember(Name = "Weight")]
        [DisplayName("称入重")]
        public double Weight { get; set; }
        [DataMember(Name = "DestOrgCode")]
        [DisplayName("目的网点编号")]
        public string DestOrgCode { get; set; }
        [DataMember(Name = "DestOrgName")]
        [DisplayName("目的网点名称")]
        public string DestOrgName { get; set; }
        [DataMember(Name = "NextOrgCode")]
        [DisplayName("下一网点编号")]
        public string NextOrgCode { get; set; }
        [DataMember(Name = "NextOrgName")]
        [DisplayName("下一网点名称")]
        public string NextOrgName { get; set; }
        /// <summary>
        /// 环保袋芯片号码
        /// </summary>
        [DataMember(Name = "GreenPkgCardNo")]
        [DisplayName(" 环保袋芯片号码")]
        public string GreenPkgCardNo { get; set; }
        /// <summary>
        /// 环保袋芯片号码更改或删除标识符
        /// </summary>
        [DataMember(Name = "CardNoChangeFlag")]
        [DisplayName("环保袋芯片号码更改或删除标识符")]
        public bool CardNoChangeFlag { get; set; }
        /// <summary>
        /// 组合上传开关标识
        /// </summary>
        [DataMember(Name = "SwitchFlag")]
        [DisplayName("上传开关标识")]
        public string SwitchFlag { get; set; } = "0000";
    }
}
