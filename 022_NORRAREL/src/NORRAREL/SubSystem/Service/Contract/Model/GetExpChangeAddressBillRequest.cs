/*
 * Query body that sends one waybill number under the JSON key waybillNo for the address-change
 * lookup.
 */
using System;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    [Serializable]
    public class GetExpChangeAddressBillRequest
    {
        /// <summary>
        /// 运单编号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("waybillNo")]
        public string WaybillNo { get; set; }
    }
}
