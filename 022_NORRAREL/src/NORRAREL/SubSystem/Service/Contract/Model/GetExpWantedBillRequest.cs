/*
 * Query body that sends one waybill number under the JSON key waybillNo.
 */
using System;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    [Serializable]
    public class GetExpWantedBillRequest
    {
        /// <summary>
        /// 运单编号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("waybillNo")]
        public string WaybillNo { get; set; }
    }
}
