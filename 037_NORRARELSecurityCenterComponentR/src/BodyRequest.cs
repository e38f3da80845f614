/*
 * Request envelope whose single JSON field "secret" carries the encrypted request body.
 */
using Newtonsoft.Json;
using System;

namespace NORRAREL.SecurityCenter.Component.RestClientProvider
{
    [Serializable]
    public class BodyRequest
    {
        [JsonProperty("secret")]
        public string secret { get; set; }
    }
}
