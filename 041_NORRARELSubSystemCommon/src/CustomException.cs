/*
 * Two exception types. ArgumentNullOrEmptyException takes paramName before message, the reverse of
 * ArgumentException, and passes them on in base order, with empty strings when none are given.
 * NorrarelException adds a string Code.
 */
using System;

namespace NORRAREL.SubSystem.Common
{
    /// <summary>
    /// 分拣系统自定义异常
    /// </summary>
    public class ArgumentNullOrEmptyException : ArgumentException
    {
        /// <summary>
        /// 无参构造方法
        /// </summary>
        public ArgumentNullOrEmptyException()
            : this("", "")
        {}
        /// <summary>
        /// 有参构造方法
        /// </summary>
        public ArgumentNullOrEmptyException(string paramName, string message)
            : base(message, paramName)
        {}
    }
    /// <summary>
    /// 异常类
    /// </summary>
    public class NorrarelException : Exception
    {
        /// <summary>
        /// Set only by the constructor, so handlers can tell errors apart by more than the message
        /// text.
        /// </summary>
        public string Code { get; private set; }

        public NorrarelException(string code, string message)
            : base(message)
        {
            this.Code = code;
        }
    }
}
