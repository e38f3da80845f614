/*
 * Defines the customer sign-off row in table BizSign. It overrides the base Id and upload result,
 * status and time to map them to underscore-prefixed columns, and normal also goes to one. The
 * other stored properties use their own names as column names. The modify fields, device type,
 * package count, type, remark, delete tag and creator name are marked ignored, so they are never
 * saved. After a read they are null, and PkgQty is 0. No property carries JsonIgnore, so
 * serializing with Newtonsoft includes all of them under their property names, underscore-mapped
 * ones included. All stored values except UploadStatus and normal are strings, times included.
 */
using SqlSugar;
using System;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// 揽件客户签收表
    /// </summary>
    [SugarTable("BizSign")]
    public class SignatureInfo : UpLoadInfoBase
    {
        /// <summary>
        /// 主键
        /// </summary>
        [SugarColumn(IsPrimaryKey = true,ColumnName="_id")]
        public override string Id { get; set; }
        /// <summary>
        /// 辅助操作码
        /// </summary>
        public String AuxOpCode { get; set; }
        /// <summary>
        /// 联系状态
        /// </summary>
        public String Contact { get; set; }
        /// <summary>
        /// 联系结果
        /// </summary>
        public String ContactResult { get; set; }
        /// <summary>
        /// 联系时间（电话拜访时间）
        /// </summary>
        public String ContactTime { get; set; }
        /// <summary>
        /// 录入拜访结果的网点编码(操作网点编码)
        /// </summary>
        public String CreateOrgCode { get; set; }
        /// <summary>
        /// 终端默认值5
        /// </summary>
        public String CreateTerminal { get; set; }
        /// <summary>
        /// 录入拜访结果的快递员编码(操作人工号)
        /// </summary>
        public String CreateUserCode { get; set; }
        /// <summary>
        /// 上门时间
        /// </summary>
        public String DeliveryTime { get; set; }
        /// <summary>
        /// 快递员code(自有)
        /// </summary>
        public String EmpCode { get; set; }
        /// <summary>
        /// 揽件员名称
        /// </summary>
        public String EmpName { get; set; }
        /// <summary>
        /// 操作码
        /// </summary>
        public String OpCode { get; set; }
        /// <summary>
        /// 操作网点类型
        /// </summary>
        public String OpOrgType { get; set; }
        /// <summary>
        /// 揽件网点编号
        /// </summary>
        public String OrgCode { get; set; }
        /// <summary>
        /// 寄件人签收
        /// </summary>
        public String ReceiverSignoff { get; set; }
        /// <summary>
        /// 派送不成功原因编号
        /// </summary>
        public String DeliveryFailReasonCode { get; set; }
        /// <summary>
        /// N显示上门揽件;B市场部揽件;自主揽件传空，不传
        /// </summary>
        public String SignoffTypeCode { get; set; }
        /// <summary>
        /// 上传返回值
        /// </summary>
        [SugarColumn(ColumnName = "_uploadResult")]
        public override string UploadResult { get; set; }
        /// <summary>
        /// 上传状态
        /// </summary>
        [SugarColumn(ColumnName = "_uploadStatus")]
        public override int? UploadStatus { get; set; }
        /// <summary>
        /// 上传时间
        /// </summary>
        [SugarColumn(ColumnName = "_uploadTime")]
        public override string UploadTime { get; set; }
        /// <summary>
        /// 是否失败
        /// </summary>
        [SugarColumn(ColumnName = "_normal")]
        public int? normal { get; set; }
        /// <summary>
        /// 延误原因 
        /// </summary>
        public string DeliveryFailReason { get; set; }
        /// <summary>
        /// 删除标记
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int? DeleteTag { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string ModifyTime { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string ModifyTimeStr { get; set; }
        /// <summary>
        /// 修改人网点
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string ModifyOrgCode { get; set; }
        /// <summary>
        /// 修改人
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string ModifyUserCode { get; set; }
        /// <summary>
        /// 修改人名称
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string ModifyUserName { get; set; }
        /// <summary>
        /// 修改人终端
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string ModifyTerminal { get; set; }
        /// <summary>
        /// 设备类型
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string DeviceType { get; set; }
        /// <summary>
        /// 件数
        /// </summary>
        [SugarColumn(IsIgnore =true)]
        public int PkgQty { get; set; }
        /// <summary>
        /// 结果类型(签收结果通知没用-_-!)
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string ExpType { get; set; }
        /// <summary>
        /// 备注(签收结果通知没用-_-!)
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string Remark { get; set; }
        /// <summary>
        /// Overrides the base CreateUserName only to mark it ignored. The BizSign table has no
        /// column for it, so a name set in memory is not written on save and is null after the
        /// record is read back.
        /// </summary>
        [SugarColumn(IsIgnore =true)]
        public override string CreateUserName { get; set; }
    }
}
