/*
 * Locally stored record of one address-change operation, mapped to the OpRecordChangeAddressBill
 * table with a string Id as primary key. It holds the operating organisation and user, the upload
 * status, result and time, and the parcel's amount, weights, destination and sender and receiver
 * details. Times and UploadStatus are kept as strings, while Amount, WeighWeight and InputWeight
 * are decimals. The two Str properties and UploadStatusName are display-only and marked IsIgnore,
 * so SqlSugar neither reads nor writes them.
 */
using SqlSugar;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// Columns without a SugarColumn attribute take their names from the properties. UploadStatus
    /// is a string here, unlike the int? on the arrival record, so comparisons against status codes
    /// must be done as text.
    /// </summary>
    [SugarTable("OpRecordChangeAddressBill")]
    public class OpRecordChangeAddressBillDO
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public string Id { get; set; }
        /// <summary>
        /// 机构编码
        /// </summary>
        public string OrgCode { get; set; }

        /// <summary>
        /// 机构名称
        /// </summary>
        public string OrgName { get; set; }

        /// <summary>
        /// 机构类型
        /// </summary>
        public string OrgType { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string CreateTime { get; set; }
        /// <summary>
        /// 快递员工号
        /// </summary>
        public string CreateUserCode { get; set; }
        /// <summary>
        /// 快递员名字
        /// </summary>
        public string CreateUserName { get; set; }
        /// <summary>
        /// 状态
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
        /// yyyy-MM-dd HH:mm:ss
        /// </summary>
        public string UploadTime { get; set; }

        /// <summary>
        /// 修改时间
        /// yyyy-MM-dd HH:mm:ss
        /// </summary>
        public string ModifyTime { get; set; }
        /// <summary>
        /// 扩展信息
        /// </summary>
        public string ExtendInfo { get; set; }
        /// <summary>
        /// 设备类型
        /// </summary>
        public string DeviceType { get; set; }

        /// <summary>
        /// 省
        /// </summary>
        public string Province { get; set; }
        /// <summary>
        /// 市
        /// </summary>
        public string City { get; set; }
        /// <summary>
        /// 区
        /// </summary>
        public string Region { get; set; }

        #region 显示字段
        /// <summary>
        /// 上传状态
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string UploadStatusName { get; set; }
        /// <summary>
        /// 体积重量
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string StrWeighWeight
        {
            // Formats WeighWeight with two decimals for display and leaves the text empty when the
            // weight is exactly zero, so a zero weight shows as a blank rather than 0.00.
            get 
            {
                string strTemp = "";
                // Only exact zero is blanked: 0.004 is not zero and yields "0.00", and negative
                // values are formatted as well.
                if (WeighWeight != decimal.Zero)
                {
                    // "f2" rounds to two places using the current culture, so 3.456 becomes
                    // "3.46", and some cultures print a comma as the decimal separator.
                    strTemp = WeighWeight.ToString("f2");
                }
                // Returns an empty string, never null, so bindings need no null check.
                return strTemp;
            }
        }
        /// <summary>
        /// 称重重量
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string StrInputWeight
        {
            // Applies the same rule to InputWeight: 12.5 gives "12.50" and 0 gives an empty
            // string.
            get
            {
                string strTemp = "";
                if (InputWeight != decimal.Zero)
                {
                    strTemp = InputWeight.ToString("f2");
                }
                return strTemp;
            }
        }
        #endregion


        #region 批量
        /// <summary>
        /// 快递合包运单编号
        /// </summary>
        public string WaybillNo { get; set; }
        /// <summary>
        /// 母单号（加盟兼职项）
        /// </summary>
        public string WaybillNoSplit { get; set; }
        /// <summary>
        /// 金额类型
        /// 01：现金 02：转帐 03：净额（替代于保价费）
        /// </summary>
        public string AmountType { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// 目标机构三段码
        /// </summary>
        public string ThreeCode { get; set; }
        /// <summary>
        /// 目的机构编码
        /// </summary>
        public string DestOrgCode { get; set; }
        /// <summary>
        /// 目的机构名称
        /// </summary>
        public string DestOrgName { get; set; }

        /// <summary>
        /// 体积重量
        /// </summary>
        public decimal WeighWeight { get; set; }

        /// <summary>
        /// 称重重量
        /// </summary>
        public decimal InputWeight { get; set; }
        /// <summary>
        /// 收件人详细地址
        /// </summary>	
        public string ReceiverDetailAddress { get; set; }
        /// <summary>
        /// 收货人姓名
        /// </summary>	
        public string Receiver { get; set; }
        /// <summary>
        /// 收货人移动电话
        /// </summary>	
        public string ReceiverTelephone { get; set; }
        /// <summary>
        /// 寄件人详细地址
        /// </summary>	
        public string SenderDetailAddress { get; set; }
        /// <summary>
        /// 寄件人姓名
        /// </summary>
        public string Sender { get; set; }

        /// <summary>
        /// 寄件人电话
        /// </summary>	
        public string SenderTel { get; set; }
        /// <summary>
        /// 操作机构编码
        /// </summary>
        public string OpOrgCode { get; set; }

        /// <summary>
        /// 操作日期
        /// </summary>
        public string OpTime { get; set; }
        #endregion
    }
}
