/*
 * Defines the local SqlSugar row for one scanned return waybill in table OpRecordReturnBill. It
 * combines the lookup reply's addresses, destination, collector and charge with the scanning
 * terminal, org and upload bookkeeping. The key holds the waybill number, so a second record for
 * the same waybill collides with the first on the primary key. Weights and amount are decimals
 * here while the JSON replies carry them as strings, so they must be converted when copied in.
 * Every time field is kept as a string. The two Str properties are read-only display helpers and
 * are not stored.
 */
using SqlSugar;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// 退货单扫描记录
    /// </summary>
    [SugarTable("OpRecordReturnBill")]
    public class OpRecordReturnBillDO
    {
        #region model

        /// <summary>
        /// 主键id 使用运单号
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// 运单编号 
        /// </summary>
        public string WaybillNo { get; set; }
        /// <summary>
        /// 始发地三段码 
        /// </summary>
        public string ThreeCode { get; set; }
        /// <summary>
        /// 操作终端 入仓PDA：ST002,入车PDA：ST003,入仓PC版：ST005,入车PC版：ST006,分拣机:ST007
        /// </summary>
        public string CreateTerminal { get; set; }
        /// <summary>
        /// 设备IP 
        /// </summary>
        public string IP { get; set; }
        /// <summary>
        /// mac 地址 
        /// </summary>
        public string MacAddress { get; set; }
        /// <summary>
        /// 网点编号 
        /// </summary>
        public string OrgCode { get; set; }
        /// <summary>
        /// 网点名称 
        /// </summary>
        public string OrgName { get; set; }
        /// <summary>
        /// 网点类型 1-转运中心,2-集散点,3-网点
        /// </summary>
        public string OrgType { get; set; }
        /// <summary>
        /// 创建时间 
        /// </summary>
        public string CreateTime { get; set; }
        /// <summary>
        /// 创建人编号 
        /// </summary>
        public string CreateUserCode { get; set; }
        /// <summary>
        /// 创建人名称 
        /// </summary>
        public string CreateUserName { get; set; }
        /// <summary>
        /// 客户编码 
        /// </summary>
        public string CustomerCode { get; set; }
        /// <summary>
        /// 客户名称 
        /// </summary>
        public string CustomerName { get; set; }
        /// <summary>
        /// 自动识别的目的地转运中心编码 
        /// </summary>
        public string DestOrgCode { get; set; }
        /// <summary>
        /// 自动识别的目的地转运中心名称 
        /// </summary>
        public string DestOrgName { get; set; }
        /// <summary>
        /// 揽件员工工号 
        /// </summary>
        public string EmpCode { get; set; }
        /// <summary>
        /// 揽件员名称 
        /// </summary>
        public string EmpName { get; set; }
        /// <summary>
        /// 原称重重量
        /// </summary>
        public decimal WeighWeight { get; set; }
        /// <summary>
        /// 录入单重 
        /// </summary>
        public decimal InputWeight { get; set; }
        /// <summary>
        /// 收件详细地址 
        /// </summary>
        public string ReceiverDetailAddress { get; set; }
        /// <summary>
        /// 收件人姓名 
        /// </summary>
        public string ReceiverName { get; set; }
        /// <summary>
        /// 收件人电话（手机） 
        /// </summary>
        public string ReceiverTel { get; set; }
        /// <summary>
        ///	寄件详细地址 
        /// </summary>
        public string SenderDetailAddress { get; set; }
        /// <summary>
        /// 寄件人姓名 
        /// </summary>
        public string SenderName { get; set; }
        /// <summary>
        /// 计费方式 
        /// </summary>
        public string AmountType { get; set; }
        /// <summary>
        /// 费用金额 
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// 上传状态 0:未上传,1:上传中,2:上传成功,3:上传失败,4:重传 
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// 备注 
        /// </summary>
        public string Memo { get; set; }
        /// <summary>
        /// 上传状态 
        /// </summary>
        public string UploadStatus { get; set; }
        /// <summary>
        /// 上传结果 
        /// </summary>
        public string UploadResult { get; set; }
        /// <summary>
        /// 上传时间 
        /// </summary>
        public string UploadTime { get; set; }
        /// <summary>
        /// 本地修改时间 
        /// </summary>
        public string ModifyTime { get; set; }
        /// <summary>
        /// 扩展 
        /// </summary>
        public string ExtendInfo { get; set; }
        /// <summary>
        /// 上传状态名称
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string UploadStatusName { get; set; }
        #endregion
        /// <summary>
        /// Marked ignored so SqlSugar expects no column for it. It has no setter, so reading rows
        /// never tries to fill it, and it only formats WeighWeight for display.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string StrWeighWeight
        {
            get {
                // Starts empty so that an unset weight shows as a blank cell rather than 0.00.
                string strWeighWeight = "";
                // Zero is the only value treated as no weight. A negative weight is still
                // formatted, for example -1 gives -1.00.
                if (WeighWeight != 0)
                {
                    // f2 rounds to two decimals with the current culture's separator, so 1.5 gives
                    // 1.50 and 2.456 gives 2.46. A tiny nonzero weight such as 0.004 still shows
                    // as 0.00.
                    strWeighWeight = WeighWeight.ToString("f2");
                }
                return strWeighWeight;
            }
        }
        /// <summary>
        /// Applies the StrWeighWeight rule to InputWeight and is also not a column.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string StrInputWeight
        {
            get
            {
                string strInputWeight = "";
                // Zero gives a blank string, the same as an unset weight, so the display cannot
                // tell an entered zero from no entry.
                if (InputWeight != 0)
                {
                    // Two decimals with the current culture's separator, for example 12 gives
                    // 12.00 and 0.125 gives 0.12 or 0.13, depending on the rounding decimal
                    // applies.
                    strInputWeight = InputWeight.ToString("f2");
                }
                return strInputWeight;
            }
        }
    }
}
