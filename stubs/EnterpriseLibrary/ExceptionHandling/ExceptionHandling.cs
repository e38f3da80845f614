/*
 * Stand-in for Enterprise Library exception handling, with the types 014's ServiceExceptionHandler
 * uses: IExceptionHandler, which a handler in an exception policy implements (it returns the
 * exception to throw in place of the one handled), and CustomHandlerData, the configuration
 * element of a handler class that the configuration names by type and that is built with the
 * element's attributes (a NameValueCollection) as its constructor argument.
 */
using System;

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
    public interface IExceptionHandler
    {
        Exception HandleException(Exception exception, Guid handlingInstanceId);
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Configuration
{
    public class CustomHandlerData
    {
    }
}
