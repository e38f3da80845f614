/*
 * Holds the server's reply to a batch upload: accepted IDs, rejected IDs, and an error message for
 * each rejected ID.
 */
using System.Collections.Generic;

namespace NORRAREL.SubSystem.Upload.Servers
{
    /// <summary>
    /// 批量上传响应结果
    /// </summary>
    public class BatchResult
    {
        /// <summary>
        /// The collections start empty, so a reply that omits a field gives an empty list rather
        /// than null. A reply that sends an explicit null still sets it to null through the setter.
        /// </summary>
        private List<string> _sucessList = new List<string>();

        /// <summary>
        /// 成功列表
        /// </summary>
        public List<string> SuccessList
        {
            get { return _sucessList; }
            set { _sucessList = value; }
        }

        private List<string> _errorList = new List<string>();

        /// <summary>
        /// 失败列表
        /// </summary>
        public List<string> ErrorList
        {
            get { return _errorList; }
            set { _errorList = value; }
        }

        private Dictionary<string, string> _errorDetails = new Dictionary<string, string>();
        /// <summary>
        /// 错误详情，key是ID，Value是错误消息
        /// </summary>
        public Dictionary<string, string> ErrorDetails
        {
            get { return _errorDetails; }
            set { _errorDetails = value; }
        }
    }
}
