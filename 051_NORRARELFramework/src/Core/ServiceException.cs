/*
 * Exception that ServiceInvoker throws for a missing service address or a failed call, with the
 * cause as InnerException in the second case.
 */
using System;

namespace NORRAREL.Framework.Core
{
    /// <summary>
    /// 服务调用异常
    /// </summary>
    [Serializable]
    public class ServiceException : Exception
    {
        public ServiceException(string message) : base(message)
        {
        }

        public ServiceException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
