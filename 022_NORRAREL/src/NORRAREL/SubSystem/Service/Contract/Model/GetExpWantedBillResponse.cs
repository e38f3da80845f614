/*
 * Result of the wanted-bill lookup: receiver address, name and phone, destination organisation
 * code, and province, city and region. All are strings read from explicit JSON keys.
 */
using System;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// As in the address-change response, linkman maps to Receiver, contactWay to ReceiverTelephone
    /// and desOrgCode to DestOrgCode. The bodies must therefore use these key names, not the
    /// property names.
    /// </summary>
    [Serializable]
    public class GetExpWantedBillResponse
    {
        /// <summary>
        /// 收件人详细地址
        /// </summary>
        [Newtonsoft.Json.JsonProperty("receiverDetailAddress")]
        public string ReceiverDetailAddress { get; set; }

        /// <summary>
        /// 收件人姓名
        /// </summary>
        [Newtonsoft.Json.JsonProperty("linkman")]
        public string Receiver { get; set; }
        /// <summary>
        /// 收件人电话
        /// </summary>
        [Newtonsoft.Json.JsonProperty("contactWay")]
        public string ReceiverTelephone { get; set; }

        /// <summary>
        /// 目的机构编码
        /// </summary>
        [Newtonsoft.Json.JsonProperty("desOrgCode")]
        public string DestOrgCode { get; set; }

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
        
    }
}
