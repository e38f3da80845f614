/*
 * Payload for a sort-desk scan whose keys differ from the property names. WaybillNo goes out as
 * waybillCode, ThreeCode as datoubi, and OrgCode and OrgName as branchCode and branchName, so the
 * attributes, not the names, define the wire format.
 */
using System;
using Newtonsoft.Json;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    [Serializable]
    public class SendSortDeskScanRequest
    {
        /// <summary>
        /// JsonIgnore keeps the endpoint address out of the body, so one object can carry both the
        /// target URL and the payload. Without it the URL would be posted as a field.
        /// </summary>
        [JsonIgnore]
        // 接口地址
        public string ApiUrl { get; set; }

        /// <summary>
        /// waybillNo  运单号 string   
        /// </summary>  
        [JsonProperty("waybillCode")]
        public string WaybillNo { get; set; }
        /// <summary>
        /// 三段码
        /// </summary>
        [JsonProperty("datoubi")]
        public string ThreeCode { get; set; }
        /// <summary>
        /// mac
        /// </summary>
        [JsonProperty("mac")]
        public string Mac { get; set; }
        /// <summary>
        /// 所在网点编码
        /// </summary>
        [JsonProperty("branchCode")]
        public string OrgCode { get; set; }
        /// <summary>
        /// 所在网点名称
        /// </summary>
        [JsonProperty("branchName")]
        public string OrgName { get; set; }
        /// <summary>
        /// 解密后的工号
        /// </summary>
        [JsonProperty("operatorCode")]
        public string OperatorCode { get; set; }
        /// <summary>
        /// 解密后的姓名
        /// </summary>
        [JsonProperty("operatorName")]
        public string OperatorName { get; set; }
        /// <summary>
        /// 获取IP
        /// </summary>
        [JsonProperty("ip")]
        public string IP { get; set; }
    }
}
