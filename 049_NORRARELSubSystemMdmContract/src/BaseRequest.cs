/*
 * Common request header fields: a message number, a response code and a trace value, each starting
 * as an empty string.
 */
using NORRAREL.Framework.Utility;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    public class BaseRequest
    {
        /// <summary>
        /// 报文编号
        /// </summary>
        private string mty = "";
        public string Mty
        {
            get { return mty; }
            set { mty = value; }
        }

        /// <summary>
        /// 响应代码00000:为成功
        /// </summary>
        private string respcode = "";
        public string Respcode
        {
            get { return respcode; }
            set { respcode = value; }
        }

        /// <summary>
        /// Empty rather than null by default, like Mty and Respcode, so a serializer writes "" when
        /// the value is unset.
        /// </summary>
        private string trace = "";
        public string Trace
        {
            get { return trace; }
            set { trace = value; }
        }
    }
}
