/*
 * Reply to a log upload: the base reply fields plus a boolean Data flag, which reads false when
 * the reply omits data.
 */
using Newtonsoft.Json;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// 上传日志返回类
    /// </summary>
    public class UploadLogResponse:JUploadBaseResponse
    {
        [JsonProperty("data")]
        public bool Data { get; set; }

    }
}
