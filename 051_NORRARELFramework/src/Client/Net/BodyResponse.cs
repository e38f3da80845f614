namespace NORRAREL.Framework.Client.Net
{
    /// <summary>
    /// 服务端应答：{"code":"200","message":"...","msg":"...","success":"1","data":...,"costTime":12}
    /// </summary>
    public class BodyResponse<T>
    {
        /// <summary>
        /// 应答码，"200" 为成功，其余见 PdaHttpStatus
        /// </summary>
        public string code { get; set; }

        public string message { get; set; }

        public string msg { get; set; }

        public string success { get; set; }

        public T Data { get; set; }

        /// <summary>
        /// 服务端耗时（毫秒）
        /// </summary>
        public long costTime { get; set; }

        /// <summary>
        /// 请求成功：应答码为 200
        /// </summary>
        public bool IsRequestOK => code == BodyResponseCodeFlag.SUCCESS;

        public void SetFail(string message, string code)
        {
            this.message = message;
            this.code = code;
        }

        public static BodyResponse<T> CreateSuccessResp(T data)
        {
            return new BodyResponse<T> { code = BodyResponseCodeFlag.SUCCESS, Data = data };
        }

        public static BodyResponse<T> CreateFailedResp(T data)
        {
            return new BodyResponse<T> { code = BodyResponseCodeFlag.SERVER_ERROR, Data = data };
        }
    }

    /// <summary>
    /// 应答码
    /// </summary>
    public static class BodyResponseCodeFlag
    {
        public const string SUCCESS = "200";
        public const string BAD_REQUEST = "400";
        public const string SERVER_ERROR = "500";
    }
}
