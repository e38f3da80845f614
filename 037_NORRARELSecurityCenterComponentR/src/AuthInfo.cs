using Newtonsoft.Json;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.SecurityCenter.Component.RestClientProvider
{
    /// <summary>
    /// 认证信息
    /// </summary>
    public class AuthInfo
    {
        /// <summary>
        /// 认证用户信息
        /// </summary>
        [JsonProperty("authUserInfo")]
        public AuthUserInfo AuthUserInfo { get; set; }

        /// <summary>
        /// 统一认证票据
        /// </summary>
        [JsonProperty("ticket")]
        public string Ticket { get; set; }

        /// <summary>
        /// PDA票据
        /// </summary>
        [JsonProperty("pdaTicket")]
        public string PdaTicket { get; set; }

        /// <summary>
        /// 客户端是否允许下载相关资源标志
        /// 1：允许；0：不允许
        /// </summary>
        [JsonProperty("downloadFlag")]
        public bool DownloadFlag { get; set; }

        /// <summary>
        /// 成功或失败信息
        /// </summary>
        [JsonProperty("msg")]
        public string Msg { get; set; }
    }
}
