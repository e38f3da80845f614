/*
 * A base request envelope with a message type, a response code and a trace id. Each backing field
 * starts as an empty string, so an unset property reads as "" rather than null.
 */
namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 基础请求Request
    /// </summary>
    public class BaseRequest
    {
        /// <summary>
        /// 消息类型
        /// </summary>
        public string Mty { get { return mty; } set { mty = value; } }
        private string mty = "";
        /// <summary>
        /// 响应编码
        /// </summary>
        public string Respcode { get { return respcode; } set { respcode = value; } }
        private string respcode = "";
        /// <summary>
        /// 请求流水 用于定位到具体的请求和响应记录。由请求方生成
        /// </summary>
        public string Trace { get { return trace; } set { trace = value; } }
        private string trace = "";
    }
}
