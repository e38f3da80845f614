/*
 * Carries the waybill number for an express-return lookup, serialized as waybillNo.
 */
using System;
using Newtonsoft.Json;
namespace NORRAREL.SubSystem.Service.Contract.Model
{
    [Serializable]
    public class GetExpReturnRequest
    {
        [JsonProperty("waybillNo")]
        public string WaybillNo { get; set; }
    }

}
