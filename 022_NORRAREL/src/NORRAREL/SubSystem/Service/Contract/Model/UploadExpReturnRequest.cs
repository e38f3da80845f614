/*
 * Upload body for a scanned return waybill, with every key set by its JsonProperty attribute. It
 * mirrors most of the local return record but sends no amount, amount type, customer code,
 * collector code, IP or MAC, and it adds deviceType. InputWeight is a string here while the local
 * record holds a decimal, so the weight must be formatted when the body is built. Formatting it
 * the way StrInputWeight does sends an empty string for a zero weight.
 */
using Newtonsoft.Json;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// Properties the caller leaves unset are serialized as null under default Newtonsoft settings,
    /// not omitted. The receiving service therefore sees every key, such as createTime or
    /// threeCode, even when it has no value. CreateTime is a plain string, so its format is
    /// whatever the caller puts in. Changing a JsonProperty name changes the wire key, while
    /// renaming the C# property alone does not.
    /// </summary>
    public class UploadExpReturnRequest
    {
        /// <summary>
        /// 终端类型
        /// </summary>
        [JsonProperty("createTerminal")]
        public string CreateTerminal { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }
        /// <summary>
        /// 操作人工号
        /// </summary>
        [JsonProperty("createUserCode")]
        public string CreateUserCode { get; set; }
        /// <summary>
        /// 操作人名称
        /// </summary>
        [JsonProperty("createUserName")]
        public string CreateUserName { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        [JsonProperty("customerName")]
        public string CustomerName { get; set; }
        /// <summary>
        /// 目的地转运中心编码
        /// </summary>
        [JsonProperty("destOrgCode")]
        public string DestOrgCode { get; set; }
        /// <summary>
        /// 目的地转运中心名称
        /// </summary>
        [JsonProperty("destOrgName")]
        public string DestOrgName { get; set; }
        /// <summary>
        /// 快递员名称
        /// </summary>
        [JsonProperty("empName")]
        public string EmpName { get; set; }
        /// <summary>
        /// 录入单重
        /// </summary>
        [JsonProperty("inputWeight")]
        public string InputWeight { get; set; }
        /// <summary>
        /// 操作网点编码
        /// </summary>
        [JsonProperty("orgCode")]
        public string OrgCode { get; set; }
        /// <summary>
        /// 操作网点名称
        /// </summary>
        [JsonProperty("orgName")]
        public string OrgName { get; set; }
        /// <summary>
        /// 操作网点类型
        /// </summary>
        [JsonProperty("orgType")]
        public string OrgType { get; set; }
        /// <summary>
        /// 收件人地址
        /// </summary>
        [JsonProperty("receiverDetailAddress")]
        public string ReceiverDetailAddress { get; set; }
        /// <summary>
        /// 收件人姓名
        /// </summary>
        [JsonProperty("receiverName")]
        public string ReceiverName { get; set; }
        /// <summary>
        /// 收件人电话
        /// </summary>
        [JsonProperty("receiverTel")]
        public string ReceiverTel { get; set; }
        /// <summary>
        /// 寄件人地址
        /// </summary>
        [JsonProperty("senderDetailAddress")]
        public string SenderDetailAddress { get; set; }
        /// <summary>
        /// 寄件人姓名
        /// </summary>
        [JsonProperty("senderName")]
        public string SenderName { get; set; }
        /// <summary>
        /// 始发12位三段码
        /// </summary>
        [JsonProperty("threeCode")]
        public string ThreeCode { get; set; }
        /// <summary>
        /// 快递运单号
        /// </summary>
        [JsonProperty("waybillNo")]
        public string WaybillNo { get; set; }
        /// <summary>
        /// 设备类型
        /// </summary>
        [JsonProperty("deviceType")]
        public string DeviceType { get; set; }
    }
}
