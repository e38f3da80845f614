/*
 * Models the server's JSON answer and builds success or failure answers on the client. Success is
 * judged only by the code string, compared with a BodyResponseCodeFlag value turned into text.
 */
namespace NORRAREL.Framework.Client.Net
{
    /// <summary>
    /// 服务端应答：{"code":"200","message":"...","msg":"...","success":"1","status":200,"time":"...","data":...,"costTime":12}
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

        public int status { get; set; }

        /// <summary>
        /// 服务端时间
        /// </summary>
        public string time { get; set; }

        public T Data { get; set; }

        /// <summary>
        /// 服务端耗时（毫秒）
        /// </summary>
        public long costTime { get; set; }

        /// <summary>
        /// 请求成功：应答码为 200
        /// </summary>
        public bool IsRequestOK => code == BodyResponseCodeFlag.SUCCESS.ToString();

        /// <summary>
        /// Changes only message and code; msg, success and status keep their old values.
        /// </summary>
        public void SetFail(string message, int code)
        {
            this.message = message;
            this.code = code.ToString();
        }

        public static BodyResponse<T> CreateSuccessResp(T data)
        {
            // code becomes "200", so IsRequestOK on the result is true.
            return new BodyResponse<T> { code = BodyResponseCodeFlag.SUCCESS.ToString(), Data = data };
        }

        public static BodyResponse<T> CreateFailedResp(T data)
        {
            // code becomes "500" even though data is still carried.
            return new BodyResponse<T> { code = BodyResponseCodeFlag.SERVER_ERROR.ToString(), Data = data };
        }
    }

    /// <summary>
    /// 应答码
    /// </summary>
    public static class BodyResponseCodeFlag
    {
        /// <summary>
        /// Kept as ints; the answer stores them as text through ToString, so 200 becomes "200".
        /// </summary>
        public const int SUCCESS = 200;
        public const int BAD_REQUEST = 400;
        public const int SERVER_ERROR = 500;
    }
}
