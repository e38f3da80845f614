/*
 * Defines the fields shared by every scan record: waybill and freight details, operation and route
 * codes, create and modify audit fields, and upload status. Most properties carry SqlSugar column
 * attributes that name their table column, so a derived entity inherits the whole column set;
 * OpOrgType, DataId, the two sound flags and ExpCheckResults carry none. Times are long values,
 * and codes are either int (OpCode, RouteCode) or string (AuxOpCode, AuxRouteCode), so a new
 * record holds 0 in the numeric ones. The transfer and trace statuses start at "0" and "1", and
 * the check-result list starts empty.
 */
using SqlSugar;
using System;
using System.Collections.Generic;

namespace NORRAREL.SubSystem.Model
{
    /// <summary>
    /// Abstract, so only subclasses are instantiated. ExpCheckResults is never null on a new
    /// object, so callers can add to it directly, but assigning null would undo that. PkgQty and
    /// FeeAmt start at zero, so a zero can mean either unset or a real zero.
    /// </summary>
    public abstract class BaseScanEntity
   {
        /// <summary>
        /// 运单号  新增  如果是获取条码：收件    运单，如果是实际业务条码：先获取运单号
        /// </summary>
        [SugarColumn(ColumnName ="WAYBILL_NO")]
        public string WaybillNo { get; set; }

        /// <summary>
        /// 运单类型
        /// </summary>
        [SugarColumn(ColumnName ="EXP_TYPE")]
        public string ExpType { get; set; }

        /// <summary>
        /// 件数
        /// </summary>
        [SugarColumn(ColumnName = "PKG_QTY")]
        public int PkgQty { get; set; }

        /// <summary>
        /// 运费是否付
        /// </summary>
        [SugarColumn(ColumnName ="FEE_FLAG")]
        public string FeeFlag { get; set; }

        /// <summary>
        /// 运费金额
        /// </summary>
        [SugarColumn(ColumnName ="FEE_AMT")]
        public decimal FeeAmt { get; set; }

        /// <summary>
        /// 机构代码
        /// </summary>
        [SugarColumn(ColumnName = "ORG_CODE")]
        public string OrgCode { get; set; }

        /// <summary>
        /// 托盘包号
        /// </summary>
        [SugarColumn(ColumnName = "FREQUENCY_NO")]
        public  String FrequencyNo { get; set; }

        /// <summary>
        /// 操作类型 对应配置表基础配置大项编码
        /// </summary>
        [SugarColumn(ColumnName = "OP_CODE")]
        public int OpCode { get; set; }

        /// <summary>
        /// 操作类型对应机构类型
        /// </summary>
        public string OpOrgType { get; set; }

        /// <summary>
        /// 副操作码对应基础配置配置小项
        /// </summary>
        [SugarColumn(ColumnName = "AUX_OP_CODE")]
        public string AuxOpCode { get; set; }

        /// <summary>
        /// 路由码 装车扫描或称重 为行包直发，发件扫描为网点 的全网码
        /// </summary>
        [SugarColumn(ColumnName = "ROUTE_CODE")]
        public int RouteCode { get; set; }

        /// <summary>
        /// 副路由码  装车扫描或称重 为行包直发，发件扫描为网点 的全网码
        /// </summary>
        [SugarColumn(ColumnName = "AUX_ROUTE_CODE")]
        public string AuxRouteCode { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [SugarColumn(ColumnName ="STATUS")]
        public string Status { get; set; }

        /// <summary>
        /// 上传时间
        /// </summary>
        [SugarColumn(ColumnName ="UPLOAD_TIME")]
        public long UploadTime { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [SugarColumn(ColumnName = "CREATE_TIME")]
        public long CreateTime { get; set; }

        /// <summary>
        /// 操作员代码
        /// </summary>
        [SugarColumn(ColumnName = "CREATE_USER_CODE")]
        public string CreateUserCode { get; set; }

        /// <summary>
        /// 操作员名称
        /// </summary>
        [SugarColumn(ColumnName = "CREATE_USER_NAME")]
        public string CreateUserName { get; set; }

        /// <summary>
        /// 操作部门代码
        /// </summary>
        [SugarColumn(ColumnName = "CREATE_ORG_CODE")]
        public string CreateOrgCode { get; set; }

        /// <summary>
        /// 操作终端
        /// </summary>
        [SugarColumn(ColumnName = "CREATE_TERMINAL")]
        public string CreateTerminal { get; set; }

        /// <summary>
        /// 设备类型
        /// </summary>
        [SugarColumn(ColumnName = "DEVICE_TYPE")]
        public string DeviceType { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [SugarColumn(ColumnName = "REMARK")]
        public string Remark { get; set; }

        /// <summary>
        /// 关联码
        /// </summary>
        [SugarColumn(ColumnName = "REF_ID")]
        public string RefId { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        [SugarColumn(ColumnName = "MODIFY_TIME")]
        public long ModifyTime { get; set; }

        /// <summary>
        /// 操作员代码
        /// </summary>
        [SugarColumn(ColumnName = "MODIFY_USER_CODE")]
        public string ModifyUserCode { get; set; }

        /// <summary>
        /// 操作员名称
        /// </summary>
        [SugarColumn(ColumnName ="MODIFY_USER_NAME")]
        public string ModifyUserName { get; set; }

        /// <summary>
        /// 操作部门代码
        /// </summary>
        [SugarColumn(ColumnName = "MODIFY_ORG_CODE")]
        public string ModifyOrgCode  { get; set; }

        /// <summary>
        /// 操作终端
        /// </summary>
        [SugarColumn(ColumnName = "MODIFY_TERMINAL")]
        public string ModifyTerminal { get; set; }

        /// <summary>
        /// 登记编号
        /// </summary>
        public Int32 DataId { get; set; }

        /// <summary>
        /// 声音提示
        /// </summary>
        public bool SoundsFloorFlag { get; set; }

        /// <summary>
        /// 声音提示
        /// </summary>
        public bool SoundsFloorFlg { get; set; }

        #region 自定义字段
        /// <summary>
        /// 传件到信息平台状态0：未开始1：传送中2：传送成功3：传送失败
        /// </summary>
        [SugarColumn(ColumnName = "TRANSFER_STATUS")]
        public string TransferStatus { get; set; } = "0";

        /// <summary>
        /// 传件状态1：新增2：修改3：添加路由4：添加machinestation5：过称
        /// </summary>
        [SugarColumn(ColumnName ="TRACE_STATUS")]
        public string TraceStatus { get; set; } = "1";

        /// <summary>
        /// 交接单异常检查结果
        /// </summary>
        public List<ExpCheckResult> ExpCheckResults { get; set; } = new List<ExpCheckResult>();
        #endregion
    }
}
