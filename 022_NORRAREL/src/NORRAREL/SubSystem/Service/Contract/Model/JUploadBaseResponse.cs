/*
 * JSON shape of the service's basic reply. Success is an int rather than a bool, and msg and
 * message map to separate properties, so either may be null while the other holds the text.
 */
using Newtonsoft.Json;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// 基础返回类
    /// </summary>
    public class JUploadBaseResponse
    {
        [JsonProperty("success")]
        public int Success { get; set; }

        [JsonProperty("msg")]
        public string Msg { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }
    }
}
