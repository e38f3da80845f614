/*
 * Maps a parcel-pickup record to the SqlSugar table OpRecordTaking, with each column named
 * explicitly by SugarColumn except IsAlipay, which maps by its property name. Id, WaybillNo,
 * CreateTime, CreateUserName and the three upload fields override members of UpLoadInfoStrBase, so
 * code that handles records through that base type uses these properties. DesOrgName and BarCode
 * are marked IsIgnore, so they are neither saved nor loaded and stay null on records read back.
 * Weights, dimensions, fee and PkgQty are value types that start at 0, so an unset value cannot be
 * told from a real zero. SwitchFlag starts as "0000" on every new instance unless overwritten.
 */
using SqlSugar;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// 收件
    /// </summary>
    [SugarTable("OpRecordTaking")]
    public class NewOpRecordTakingInfo : UpLoadInfoStrBase
    {
        #region 属性

        /// <summary>
        /// 操作状态
        /// </summary>
        [SugarColumn(ColumnName = "Status")]
        public string Status { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [SugarColumn(ColumnName = "Memo")]
        public string Memo { get; set; }

        /// <summary>
        /// 辅助操作码
        /// </summary>
        [SugarColumn(ColumnName = "AuxOpCode")]
        public string AuxOpCode { get; set; }

        /// <summary>
        /// 业务类型编码
        /// </summary>
        [SugarColumn(ColumnName = "BusinessTypeCode")]
        public string BusinessTypeCode { get => businessTypeCode; set => businessTypeCode = value; }
        /// <summary>
        /// 设备类型
        /// </summary>
        [SugarColumn(ColumnName = "DeviceType")]
        public string DeviceType { get; set; }
        /// <summary>
        /// 创建网点编码
        /// </summary>
        [SugarColumn(ColumnName = "CreateOrgCode")]
        public string CreateOrgCode { get; set; }

        /// <summary>
        /// 创建设备:IP+MAC
        /// </summary>
        [SugarColumn(ColumnName = "CreateTerminal")]
        public string CreateTerminal { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [SugarColumn(ColumnName = "CreateTime")]
        public override string CreateTime { get; set; }

        /// <summary>
        /// 创建员工编号
        /// </summary>
        [SugarColumn(ColumnName = "CreateUserCode")]
        public string CreateUserCode { get; set; }

        /// <summary>
        /// 创建员工名称
        /// </summary>
        [SugarColumn(ColumnName = "CreateUserName")]
        public override string CreateUserName { get; set; }

        /// <summary>
        /// 客户编号
        /// </summary>
        [SugarColumn(ColumnName = "CustomerCode")]
        public string CustomerCode { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        [SugarColumn(ColumnName = "CustomerName")]
        public string CustomerName { get; set; }

        /// <summary>
        /// 目的网点编号
        /// </summary>
        [SugarColumn(ColumnName = "DesOrgCode")]
        public string DesOrgCode { get; set; }

        /// <summary>
        /// 目的网点名称
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string DesOrgName { get; set; }

        /// <summary>
        /// 快递员编码
        /// </summary>
        [SugarColumn(ColumnName = "EmpCode")]
        public string EmpCode { get; set; }

        /// <summary>
        /// 快递员名称
        /// </summary>
        [SugarColumn(ColumnName = "EmpName")]
        public string EmpName { get; set; }

        /// <summary>
        /// 快件产品类型编码
        /// </summary>
        [SugarColumn(ColumnName = "ExpressContentCode")]
        public string ExpressContentCode { get; set; }

        /// <summary>
        /// 快递类型
        /// </summary>
        [SugarColumn(ColumnName = "ExpType")]
        public string ExpType { get; set; }

        /// <summary>
        /// 费用
        /// </summary>
        [SugarColumn(ColumnName = "FeeAmt")]
        public double FeeAmt { get; set; }

        /// <summary>
        /// 站点触发频次
        /// </summary>
        [SugarColumn(ColumnName = "FrequencyNo")]
        public string FrequencyNo { get; set; }

        /// <summary>
        /// 主键
        /// </summary>
        [SugarColumn(ColumnName = "Id")]
        public override string Id { get; set; }

        /// <summary>
        /// 输入重量
        /// </summary>
        [SugarColumn(ColumnName = "InputWeight")]
        public double InputWeight { get; set; }

        /// <summary>
        /// 操作码
        /// </summary>
        [SugarColumn(ColumnName = "OpCode")]
        public string OpCode { get; set; }

        /// <summary>
        /// 操作网点类型
        /// </summary>
        [SugarColumn(ColumnName = "OpOrgType")]
        public string OpOrgType { get; set; }

        /// <summary>
        /// 操作网点编号
        /// </summary>
        [SugarColumn(ColumnName = "OrgCode")]
        public string OrgCode { get; set; }

        /// <summary>
        /// 支付方式
        /// </summary>
        [SugarColumn(ColumnName = "PayType")]
        public string PayType { get; set; }

        /// <summary>
        /// 包裹高度
        /// </summary>
        [SugarColumn(ColumnName = "PkgHeight")]
        public double PkgHeight { get; set; }

        /// <summary>
        /// 长度
        /// </summary>
        [SugarColumn(ColumnName = "PkgLength")]
        public double PkgLength { get; set; }

        /// <summary>
        /// 包装数量
        /// </summary>
        [SugarColumn(ColumnName = "PkgQty")]
        public int PkgQty { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        [SugarColumn(ColumnName = "PkgWidth")]
        public double PkgWidth { get; set; }

        /// <summary>
        /// 回单单号
        /// </summary>
        [SugarColumn(ColumnName = "ReturnWaybillNo")]
        public string ReturnWaybillNo { get; set; }

        /// <summary>
        /// 始发网点编号
        /// </summary>
        [SugarColumn(ColumnName = "SourceOrgCode")]
        public string SourceOrgCode { get; set; }

        /// <summary>
        /// 上传结果
        /// </summary>
        [SugarColumn(ColumnName = "UploadResult")]
        public override string UploadResult { get; set; }

        /// <summary>
        /// 上传状态
        /// </summary>
        [SugarColumn(ColumnName = "UploadStatus")]
        public override string UploadStatus { get; set; }

        /// <summary>
        /// 上传时间
        /// </summary>
        [SugarColumn(ColumnName = "UploadTime")]
        public override string UploadTime { get; set; }

        /// <summary>
        /// 体积重量
        /// </summary>
        [SugarColumn(ColumnName = "VolumeWeight")]
        public double VolumeWeight { get; set; }

        /// <summary>
        /// 组合开关标识
        /// </summary>
        [SugarColumn(ColumnName = "SwitchFlag")]
        public string SwitchFlag { get; set; } = "0000";

        /// <summary>
        /// 单号
        /// </summary>
        [SugarColumn(ColumnName = "WaybillNo")]
        public override string WaybillNo { get; set; }

        /// <summary>
        /// 称量重量
        /// </summary>
        [SugarColumn(ColumnName = "WeighWeight")]
        public double WeighWeight { get; set; }
        /// <summary>
        /// 是否是支付宝小程序：true=支付宝小程序，false=网点触摸屏
        /// </summary>
        public bool IsAlipay { get; set; }
        /// <summary>
        /// 包装条码集合
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string BarCode { get; set; }
        /// <summary>
        /// This public field is the storage behind BusinessTypeCode, so assigning either one
        /// changes both, and every new record starts with the business type "Exp". The field
        /// carries no SugarColumn attribute; the BusinessTypeCode property is the member mapped to
        /// the BusinessTypeCode column. Assigning null through either name replaces the default,
        /// and nothing restores it.
        /// </summary>
        public string businessTypeCode = "Exp";
        #endregion
    }
}
