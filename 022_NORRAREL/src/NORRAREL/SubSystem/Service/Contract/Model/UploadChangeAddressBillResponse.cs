/*
 * Reply to an address-change upload. It echoes the waybill and its split number, the new province,
 * city, region and detail address, the receiver and sender, weight, operating organisation and
 * time, and the amount type and amount, all as strings.
 */
namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// The keys province, city and region fill ProvinceName, CityName and RegionName. detail fills
    /// ReceiverDetailAddress, contactWay fills ReceiverTel, senderTel fills SenderTelephone and
    /// desOrgCode fills DestOrgCode. It reads the same address key names that the upload request
    /// writes, whereas the lookup response uses receiverDetailAddress instead of detail. Amount and
    /// InputWeight stay text and need parsing before they go into the decimal fields of
    /// OpRecordChangeAddressBillDO.
    /// </summary>
    public class UploadChangeAddressBillResponse
    {
        /// <summary>
        /// 省
        /// </summary>
        [Newtonsoft.Json.JsonProperty("province")]
        public string ProvinceName { get; set; }

        /// <summary>
        /// 市
        /// </summary>
        [Newtonsoft.Json.JsonProperty("city")]
        public string CityName { get; set; }
        /// <summary>
        /// 区
        /// </summary>
        [Newtonsoft.Json.JsonProperty("region")]
        public string RegionName { get; set; }
        /// <summary>
        /// 目的机构编码
        /// </summary>
        [Newtonsoft.Json.JsonProperty("desOrgCode")]
        public string DestOrgCode { get; set; }
        /// <summary>
        /// 目标机构三段码
        /// </summary>
        [Newtonsoft.Json.JsonProperty("threeCode")]
        public string ThreeCode { get; set; }
        /// <summary>
        /// 收件人详细地址
        /// </summary>
        [Newtonsoft.Json.JsonProperty("detail")]
        public string ReceiverDetailAddress { get; set; }
        /// <summary>
        /// 联系人电话
        /// </summary>
        [Newtonsoft.Json.JsonProperty("contactWay")]
        public string ReceiverTel { get; set; }
        /// <summary>
        /// 收件人
        /// </summary>
        [Newtonsoft.Json.JsonProperty("linkman")]
        public string Receiver { get; set; }
        /// <summary>
        /// 称重重量
        /// </summary>
        [Newtonsoft.Json.JsonProperty("inputWeight")]
        public string InputWeight { get; set; }
        /// <summary>
        /// 发件人姓名
        /// </summary>
        [Newtonsoft.Json.JsonProperty("sender")]
        public string Sender { get; set; }
        /// <summary>
        /// 发件人详细地址
        /// </summary>
        [Newtonsoft.Json.JsonProperty("senderDetailAddress")]
        public string SenderDetailAddress { get; set; }
        /// <summary>
        /// 运单号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("waybillNo")]
        public string WaybillNo { get; set; }
        /// <summary>
        /// 母单号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("waybillNoSplit")]
        public string WaybillNoSplit { get; set; }
        /// <summary>
        /// 操作机构编码
        /// </summary>
        [Newtonsoft.Json.JsonProperty("opOrgCode")]
        public string OpOrgCode { get; set; }
        /// <summary>
        /// 操作日期
        /// </summary>
        [Newtonsoft.Json.JsonProperty("opTime")]
        public string OpTime { get; set; }
        /// <summary>
        /// 金额类型
        /// 01：现金 02：转帐 03：净额（替代于保价费）
        /// </summary>
        [Newtonsoft.Json.JsonProperty("amountType")]
        public string AmountType { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        [Newtonsoft.Json.JsonProperty("amount")]
        public string Amount { get; set; }

        /// <summary>
        /// 发件人电话
        /// </summary>
        [Newtonsoft.Json.JsonProperty("senderTel")]
        public string SenderTelephone { get; set; }
    }
}
