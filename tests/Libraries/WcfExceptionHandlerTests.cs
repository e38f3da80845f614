/*
 * Checks how ServiceExceptionHandler reshapes exceptions. A fault carrying a WcfServiceFault
 * becomes a ServiceException with the fault text and id. A timeout becomes a generic communication
 * error without the original.
 */
using System;
using System.ServiceModel;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Wcf;
using Xunit;

namespace Tests.Libraries
{
    public class WcfExceptionHandlerTests
    {
        [Fact]
        public void ShapesARemoteFaultAndHidesOtherErrors()
        {
            var handler = new ServiceExceptionHandler(null);
            var id = Guid.NewGuid();
            var fault = new FaultException<WcfServiceFault>(new WcfServiceFault { MessageText = "库存不足", Id = id });

            var shaped = Assert.IsType<ServiceException>(handler.HandleException(fault, Guid.NewGuid()));
            Assert.Equal("远程服务器调用发生了错误:库存不足 远程错误ID:" + id, shaped.Message);
            Assert.Equal("远程错误ID:" + id, shaped.Source);
            Assert.Same(fault, shaped.InnerException);

            // The timeout's own message is not passed on.
            var other = handler.HandleException(new TimeoutException("t"), Guid.NewGuid());
            Assert.Equal("远程服务器通信发生了错误", other.Message);
            Assert.Null(other.InnerException);
        }
    }
}
