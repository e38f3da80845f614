/*
 * Turns exceptions handled by an Enterprise Library policy into ServiceException. A WCF fault
 * carrying WcfServiceFault becomes a ServiceException whose message combines the remote text and
 * error ID. It keeps the fault as its inner exception and puts the ID in Source. Any other
 * exception becomes a generic communication-error ServiceException.
 */
namespace NORRAREL.Framework.Wcf
{
    using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
    using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
    using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Configuration;
    using System;
    using System.Collections.Specialized;
    using System.ServiceModel;
    using NORRAREL.Framework.Core;

    [ConfigurationElementType(typeof(CustomHandlerData))]
    public class ServiceExceptionHandler : IExceptionHandler
    {
        public ServiceExceptionHandler(NameValueCollection ignore)
        {
        }

        public Exception HandleException(Exception exception, Guid handlingInstanceId)
        {
            FaultException<WcfServiceFault> exception2 = exception as FaultException<WcfServiceFault>;
            if (exception2 != null)
            {
                string message = "远程服务器调用发生了错误:" + exception2.Detail.MessageText + " 远程错误ID:" + exception2.Detail.Id;
                ServiceException exception3 = new ServiceException(message, exception2)
                {
                    Source = string.Concat(new object[] { "远程错误ID:", exception2.Detail.Id })
                };
                return exception3;
            }
            // The original exception is not attached here, so its type and message are not carried
            // forward.
            return new ServiceException("远程服务器通信发生了错误");
        }
    }
}
