/*
 * Request body that sends a free-text address under the JSON key detailAddress for parsing.
 */
using System;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    [Serializable]
    public class SmartParseAddressRequest
    {
        /// <summary>
        /// 地址
        /// </summary>
        [Newtonsoft.Json.JsonProperty("detailAddress")]
        public string DetailAddress { get; set; }
    }
}
