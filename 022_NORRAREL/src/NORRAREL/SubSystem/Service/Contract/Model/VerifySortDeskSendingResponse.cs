/*
 * Verification reply with the three-segment code and the employee codes under empCodes. When that
 * key is absent or null, EmployeeCodeList stays null rather than empty, so callers must check it
 * before iterating.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    [Serializable]
    public class VerifySortDeskSendingResponse
    {
        /// <summary>
        /// 三段码
        /// </summary>
        [JsonProperty("threeCode")]
        public string ThreeCode { get; set; }
        /// <summary>
        /// 员工工号
        /// </summary>
        [JsonProperty("empCodes")]
        public List<string> EmployeeCodeList { get; set; }
    }
}
