/*
 * Carries the waybill number and operating org code, sent as waybillNo and orgCode, to look up one
 * return bill.
 */
using Newtonsoft.Json;
using System;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    [Serializable]
    public class GetReturnBillRequest
    {
        /// <summary>
        /// 运单号
        /// </summary>
        [JsonProperty("waybillNo")]
        public string WaybillNo { get; set; }
        [JsonProperty("orgCode")]
        public string OrgCode { get; set; }
    }
}
