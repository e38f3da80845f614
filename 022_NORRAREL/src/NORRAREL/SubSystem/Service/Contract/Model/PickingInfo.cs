/*
 * Maps a pickup scan record to the OpRecordPicking table through SqlSugar and extends
 * UpLoadInfoBase. No property carries SugarColumn, so each maps to a column of the same name. The
 * class adds customer, employee, org and device codes as plain auto-properties. CreateUserName
 * overrides the base member, so base-type code reads and writes this auto-property.
 */
using SqlSugar;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// The explicit table name ties these rows to OpRecordPicking regardless of the class name
    /// PickingInfo.
    /// </summary>
    [SugarTable("OpRecordPicking")]
    public class PickingInfo : UpLoadInfoBase
    {
        /// <summary>
        /// 客户代码
        /// </summary>
        public string CustomerCode { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerName { get; set; }
        /// <summary>
        /// 员工代码
        /// </summary>
        public string EmpCode { get; set; }
        /// <summary>
        /// 员工名称
        /// </summary>
        public string EmpName { get; set; }
        /// <summary>
        /// 协单编号
        /// </summary>
        public string AuxOpCode { get; set; }
        /// <summary>
        /// 创建部门编码
        /// </summary>
        public string CreateOrgCode { get; set; }
        /// <summary>
        /// 创建设备编码
        /// </summary>
        public string CreateTerminal { get; set; }
        /// <summary>
        /// 创建人编码
        /// </summary>
        public string CreateUserCode { get; set; }
        /// <summary>
        /// 创建人姓名
        /// </summary>
        public override string CreateUserName { get; set; }
        /// <summary>
        /// 部门类型
        /// </summary>
        public string OpOrgType { get; set; }
        /// <summary>
        /// 最后一部门编码
        /// </summary>
        public string SourceOrgCode { get; set; }
        /// <summary>
        /// 起始部门编码
        /// </summary>
        public string OrgCode { get; set; }
        /// <summary>
        /// 目的部门编码
        /// </summary>
        public string DesOrgCode { get; set; }
        /// <summary>
        /// 业务单号
        /// </summary>
        public string OpCode { get; set; }
        /// <summary>
        /// 业务类型
        /// </summary>
        public string BusinessTypeCode { get; set; }
        /// <summary>
        /// 设备种类
        /// </summary>
        public string DeviceType { get; set; }
    }
}
