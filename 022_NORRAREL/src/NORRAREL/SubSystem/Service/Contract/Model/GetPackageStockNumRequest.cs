/*
 * Single-field query body that sends the required organisation code under the JSON key orgCode.
 */
using System;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    [Serializable]
    public class GetPackageStockNumRequest
    {
        /// <summary>
        /// 当前机构编码，必传
        /// </summary>
        [Newtonsoft.Json.JsonProperty("orgCode")]
        public string OrgCode { get; set; }
    }
}
