/*
 * Reply to the sort-desk scan. Success is true only when code is 200, and a reply without a code
 * leaves Code at 0, so Success reads false.
 */
using Newtonsoft.Json;
using System;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    [Serializable]
    public class SendSortDeskScanResponse
    {
        [JsonProperty("code")]
        public int Code { get; set; }
        [JsonProperty("msg")]
        public string Msg { get; set; }

        public bool IsRequestOK { get; set; } = false;

        // 表示操作成功的标志
        public bool Success => Code == 200;
    }
}
