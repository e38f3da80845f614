/*
 * Defines the request envelope sent to the update server: a generic payload under "data" plus
 * version, signature, organisation, device and user fields, each bound to a fixed JSON key through
 * JsonProperty.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace NORRAREL.Framework.Client.Update.Upgrade
{
    public class JAppBaseVo<T>
    {
        /// <summary>
        /// The JsonProperty strings, including the "verionCode" and "verionName" spellings below,
        /// are the wire names; C# properties can be renamed freely, but these keys must stay as
        /// written for the server to match them.
        /// </summary>
        [JsonProperty("data")]
        public T Data { get; set; }
        /// <summary>
        /// 版本号（Version_No加固传递参数格式）
        /// </summary>
        [JsonProperty("verionCode")]
        public string VerionCode { get; set; }

        /// <summary>
        /// 版本名称（Version_Name加固传递参数格式）
        /// </summary>
        [JsonProperty("verionName")]
        public string VerionName { get; set; }
        /// <summary>
        /// 签名
        /// </summary>
        [JsonProperty("sign")]
        public string Sign { get; set; }
        /// <summary>
        /// "登录机构编码"
        /// </summary>
        [JsonProperty("orgCode")]
        public string OrgCode { get; set; }
        /// <summary>
        /// "登录机构名称"
        /// </summary>
        [JsonProperty("orgName")]
        public string OrgName { get; set; }
        /// <summary>
        /// 设备编码
        /// </summary>
        [JsonProperty("deviceNo")]
        public string DeviceNo { get; set; }
        /// <summary>
        /// 登录账号
        /// </summary>
        [JsonProperty("userCode")]
        public string UserCode { get; set; }
        /// <summary>
        /// 登录账户名称
        /// </summary>
        [JsonProperty("userName")]
        public string UserName { get; set; }
    }
}
