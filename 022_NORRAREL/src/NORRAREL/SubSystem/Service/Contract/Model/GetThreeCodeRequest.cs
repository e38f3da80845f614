/*
 * Request body for fetching a three-segment code. The waybill, destination org code and operating
 * org code go out under the keys in the attributes, and an unset property is sent as null under
 * default settings.
 */
using Newtonsoft.Json;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    public class GetThreeCodeRequest
    {
        /// <summary>
        /// 运单号
        /// </summary>
        [JsonProperty("waybillNo")]
        public string WaybillNo { get; set; }
        /// <summary>
        /// 目的地代码
        /// </summary>
        [JsonProperty("destOrgCode")]
        public string DestOrgCode { get; set; }
        /// <summary>
        /// 网点code
        /// </summary>
        [JsonProperty("orgCode")]
        public string OrgCode { get; set; }
    }

}
