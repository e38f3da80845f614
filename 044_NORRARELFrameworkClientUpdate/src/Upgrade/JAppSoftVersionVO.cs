using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace NORRAREL.Framework.Client.Update.Upgrade
{
    /// <summary>
    /// 后台返回实体
    /// </summary>
    public class JAppSoftVersionVO
    {
        /// <summary>
        /// 系统名称
        /// </summary>
        [JsonProperty("applicationName")]
        public string ApplicationName { get; set; }

        /// <summary>
        /// 系统编码
        /// </summary>
        [JsonProperty("applicationCode")]
        public string ApplicationCode { get; set; }
    }
}
