/*
 * Hand-out upload record and its per-record result. BillSendingInfo extends UpLoadInfoBase with
 * courier, organisation and device fields. SortDeskBillSendingInfo adds nothing and inherits every
 * member, so it differs only by type. Neither class declares SugarTable or JsonProperty, so names
 * come from the members themselves. UnloadTime and OrgName are marked IsIgnore, which keeps them
 * out of the table while they still serialize.
 */
using Newtonsoft.Json;
using SqlSugar;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// 领件上传
    /// </summary>
    public class SortDeskBillSendingInfo : BillSendingInfo
    {
    }
    /// <summary>
    /// 领件上传
    /// </summary>
    public class BillSendingInfo : UpLoadInfoBase
    {
        /// <summary>
        /// 是否代收
        /// </summary>
        public bool IsDD { get; set; }

        /// <summary>
        /// 辅助工具编号
        /// </summary>
        public string AuxOpCode { get; set; }

        /// <summary>
        /// 创建机构
        /// </summary>
        public string CreateOrgCode { get; set; }

        /// <summary>
        /// 终端类型
        /// </summary>
        public string CreateTerminal { get; set; }

        /// <summary>
        /// 揽件员工号
        /// </summary>
        public string CreateUserCode { get; set; }

        /// <summary>
        /// 快递员姓名
        /// </summary>
        public override string CreateUserName { get; set; }

        /// <summary>
        /// 到站代码
        /// </summary>
        public string Datoubi { get; set; }

        /// <summary>
        /// 快递员工号
        /// </summary>
        public string EmpCode { get; set; }

        /// <summary>
        /// 快递员姓名
        /// </summary>
        public string EmpName { get; set; }

        /// <summary>
        /// 快递员手机
        /// </summary>
        public string EmpPhone { get; set; }

        /// <summary>
        /// 操作编码
        /// </summary>
        public int OpCode { get; set; }

        /// <summary>
        /// 操作机构类型
        /// </summary>
        public string OpOrgType { get; set; }

        /// <summary>
        /// 机构市
        /// </summary>
        public string OrgCityName { get; set; }

        /// <summary>
        /// 机构码
        /// </summary>
        public string OrgCode { get; set; }

        /// <summary>
        /// 机构类型
        /// </summary>
        public string OrgType { get; set; }
        /// <summary>
        /// Overrides the base WaybillNo with no attributes of its own. OpCode in this class is an
        /// int, while the arrival and unloading records hold op codes as strings.
        /// </summary>
        public override string WaybillNo { get; set; }

        #region 新增

        /// <summary>
        /// 客户编码
        /// </summary>
        public string BusinessTypeCode { get; set; }

        /// <summary>
        /// 设备类型
        /// </summary>
        public string DeviceType { get; set; }

        #endregion

        /// <summary>
        /// 配置界面打印时间
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string UnloadTime { get; set; }

        /// <summary>
        /// 机构名（加载界面打印时间）
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string OrgName { get; set; }
    }

    /// <summary>
    /// Outcome of uploading one record, matched back to that record by Id.
    /// </summary>
    public class BillSendingReturn
    {
        public string Id { get; set; }

        /// <summary>
        /// UploadStatus is a non-nullable int here, so a missing status reads as 0; ArriveCarInfo
        /// holds the same value as int?.
        /// </summary>
        public int UploadStatus { get; set; }

        public string UploadResult { get; set; }
    }
}
