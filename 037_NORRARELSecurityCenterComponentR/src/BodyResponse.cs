/*
 * Generic response envelope mapping the JSON fields data, message, status and time; Data is typed
 * by the caller and the other fields stay strings.
 */
using Newtonsoft.Json;
using System;

namespace NORRAREL.SecurityCenter.Component.RestClientProvider
{
    [Serializable]
    public class BodyResponse<T>
    {
        [JsonProperty("data")]
        public T Data { get; set; }
        [JsonProperty("message")]
        public string message { get; set; }
        [JsonProperty("status")]
        public string status { get; set; }
        [JsonProperty("time")]
        public string time { get; set; }
    }
}
