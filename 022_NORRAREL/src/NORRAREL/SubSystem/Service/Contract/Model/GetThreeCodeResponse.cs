/*
 * Reply to the three-segment code lookup. The address keys are sendDetailAddress and
 * receiveDetailAddress, not the sender/receiver forms used by the return replies, so renaming
 * either key would leave that value null.
 */
using Newtonsoft.Json;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    public class GetThreeCodeResponse
    {
        /// <summary>
        /// 始发地三段码
        /// </summary>
        [JsonProperty("threeCode")]
        public string ThreeCode { get; set; }
        /// <summary>
        /// 寄件人详细地址
        /// </summary>
        [JsonProperty("sendDetailAddress")]
        public string SendDetailAddress { get; set; }
        /// <summary>
        /// 收件人详细地址
        /// </summary>
        [JsonProperty("receiveDetailAddress")]
        public string ReceiveDetailAddress {get;set;}
    }
}
