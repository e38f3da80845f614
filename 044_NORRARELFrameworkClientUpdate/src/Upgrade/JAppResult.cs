/*
 * Response envelope from the update server; Success is an int and Code a string, unlike the bool
 * IsOK and int Code of AppExecuteResult.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace NORRAREL.Framework.Client.Update.Upgrade
{
    public class JAppResult<T>
    {
        [JsonProperty("success")]
        public int Success { get; set; }

        [JsonProperty("data")]
        public T Data { get; set; }

        [JsonProperty("msg")]
        public string Msg { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }
    }
}
