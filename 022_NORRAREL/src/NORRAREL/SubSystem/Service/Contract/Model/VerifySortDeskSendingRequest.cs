/*
 * Request for checking a sort-desk dispatch. Under default settings both flags are always sent, so
 * cpRuleOpen goes out false and aiCupBoard true unless the caller changes them.
 */
using Newtonsoft.Json;
using System;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    [Serializable]
    public class VerifySortDeskSendingRequest
    {
        /// <summary>
        /// 是否支持超远校验
        /// </summary>
        [JsonProperty("cpRuleOpen")]
        public bool CpRuleOpen { get; set; }
        /// <summary>
        /// 运单号
        /// </summary>
        [JsonProperty("waybillNo")]
        public string WaybillNo { get; set; }
        /// <summary>
        /// 操作网点编码
        /// </summary>
        [JsonProperty("orgCode")]
        public string OrgCode { get; set; }

        /// <summary>
        /// 是否需要获取员工所在AI智能柜绑定的员工集合
        /// </summary>
        [JsonProperty("aiCupBoard")]
        public bool AiCupBoard { get; set; } = true;
    }
}
