/*
 * Parsed-address result. It holds province, city and region names, the destination organisation
 * code and three-segment code, the detail address, weight, receiver, receiver phone, sender
 * address and waybill. All are strings under explicit JSON keys.
 */
using System;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// Its keys differ from the sibling responses: the destination code comes from destOrgCode
    /// rather than desOrgCode, and the phone from receiverPhone rather than contactWay. If one of
    /// these types reads the other's body, those fields stay null.
    /// </summary>
    [Serializable]
    public class SmartParseAddressResponse
    {
        /// <summary>
        /// 省名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty("provinceName")]
        public string ProvinceName { get; set; }
        /// <summary>
        /// 市名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cityName")]
        public string CityName { get; set; }
        /// <summary>
        /// 区名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty("regionName")]
        public string RegionName { get; set; }
        /// <summary>
        /// 目的机构编码
        /// </summary>
        [Newtonsoft.Json.JsonProperty("destOrgCode")]
        public string DestOrgCode { get; set; }
        /// <summary>
        /// 目的机构三段码
        /// </summary>
        [Newtonsoft.Json.JsonProperty("threeCode")]
        public string ThreeCode { get; set; }
        /// <summary>
        /// 详细地址
        /// </summary>
        [Newtonsoft.Json.JsonProperty("detailAddress")]
        public string DetailAddress { get; set; }
        /// <summary>
        /// 称重重量
        /// </summary>
        [Newtonsoft.Json.JsonProperty("inputWeight")]
        public string InputWeight { get; set; }
        /// <summary>
        /// 收件人姓名
        /// </summary>
        [Newtonsoft.Json.JsonProperty("receiver")]
        public string Receiver { get; set; }
        /// <summary>
        /// 收件人电话
        /// </summary>
        [Newtonsoft.Json.JsonProperty("receiverPhone")]
        public string ReceiverPhone { get; set; }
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
    }
}
