/*
 * Upload body for an address change. It sends the parsed address, receiver, weight, destination
 * codes and the operator and organisation, all as strings under explicit JSON keys.
 */
namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// Several keys differ from the property names: detail fills ReceiverDetailAddress, contactWay
    /// fills ReceiverTelephone, linkman fills Receiver and desOrgCode fills DestOrgCode. The
    /// organisation fields go out as createOrgCode, createOrgName and opOrgType. Renaming a
    /// property leaves the wire format unchanged, but changing a JsonProperty name changes it.
    /// Unlike the query requests, this type has no [Serializable]. InputWeight is text, so a
    /// decimal weight must be formatted before sending.
    /// </summary>
    public class UploadChangeAddressBillRequest
    {
        /// <summary>
        /// 设备类型
        /// </summary>
        [Newtonsoft.Json.JsonProperty("deviceType")]
        public string DeviceType { get; set; }
        /// <summary>
        /// 运单编号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("waybillNo")]
        public string WaybillNo { get; set; }
        /// <summary>
        /// 称重
        /// </summary>
        [Newtonsoft.Json.JsonProperty("inputWeight")]
        public string InputWeight { get; set; }
        /// <summary>
        /// 省
        /// </summary>
        [Newtonsoft.Json.JsonProperty("province")]
        public string Province { get; set; }

        /// <summary>
        /// 市
        /// </summary>
        [Newtonsoft.Json.JsonProperty("city")]
        public string City { get; set; }
        /// <summary>
        /// 区
        /// </summary>
        [Newtonsoft.Json.JsonProperty("region")]
        public string Region { get; set; }
        /// <summary>
        /// 收件人详细地址
        /// </summary>
        [Newtonsoft.Json.JsonProperty("detail")]
        public string ReceiverDetailAddress { get; set; }
        /// <summary>
        /// 联系人电话
        /// </summary>
        [Newtonsoft.Json.JsonProperty("contactWay")]
        public string ReceiverTelephone { get; set; }
        /// <summary>
        /// 收件人
        /// </summary>
        [Newtonsoft.Json.JsonProperty("linkman")]
        public string Receiver { get; set; }
        /// <summary>
        /// 目标机构三段码
        /// </summary>
        [Newtonsoft.Json.JsonProperty("threeCode")]
        public string ThreeCode { get; set; }
        /// <summary>
        /// 目的机构编码
        /// </summary>
        [Newtonsoft.Json.JsonProperty("desOrgCode")]
        public string DestOrgCode { get; set; }
        /// <summary>
        /// 操作人代码
        /// </summary>
        [Newtonsoft.Json.JsonProperty("createUserCode")]
        public string CreateUserCode { get; set; }
        /// <summary>
        /// 操作人姓名
        /// </summary>
        [Newtonsoft.Json.JsonProperty("createUserName")]
        public string CreateUserName { get; set; }
        /// <summary>
        /// 操作机构编码
        /// </summary>
        [Newtonsoft.Json.JsonProperty("createOrgCode")]
        public string OrgCode { get; set; }
        /// <summary>
        /// 操作机构名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty("createOrgName")]
        public string OrgName { get; set; }
        /// <summary>
        /// 操作机构类型
        /// </summary>
        [Newtonsoft.Json.JsonProperty("opOrgType")]
        public string OrgType { get; set; }
    }
}
