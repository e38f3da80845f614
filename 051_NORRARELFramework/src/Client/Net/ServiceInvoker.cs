/*
 * Turns calls on a service interface into HTTP posts. Invoke looks up the address by the
 * interface's name, builds a transparent proxy from a RealProxy subclass and passes it to the
 * caller's lambda. Each method call on that proxy is caught by JsonServiceProxy.Invoke, which
 * posts the arguments as a JSON array to the address plus the method name and deserializes the
 * reply into the method's return type. Every failure, including a missing address, reaches the
 * caller as ServiceException carrying errorMessage.
 */
using System;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Newtonsoft.Json;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.Net
{
    /// <summary>
    /// 调用服务接口：地址取自 ServiceConfigs 中以接口名为键的配置，
    /// 每个方法以 JSON 数组提交其参数到 地址/方法名，应答为其返回值的 JSON。
    /// </summary>
    public static class ServiceInvoker
    {
        public static TResult Invoke<TService, TResult>(Func<TService, TResult> call, string errorMessage)
        {
            string address = ServiceConfigs.GetServiceElement(typeof(TService).Name)?.ServiceAddress;
            if (string.IsNullOrWhiteSpace(address))
            {
                // Thrown outside the try, so this exception has no inner exception.
                throw new ServiceException(errorMessage);
            }
            try
            {
                // A new proxy on every Invoke; TService must be an interface or a
                // MarshalByRefObject type for RealProxy to accept it.
                return call((TService)new JsonServiceProxy(typeof(TService), address).GetTransparentProxy());
            }
            catch (Exception ex)
            {
                // Also wraps anything the lambda itself throws, keeping the cause as
                // InnerException.
                throw new ServiceException(errorMessage, ex);
            }
        }

        private class JsonServiceProxy : RealProxy
        {
            private readonly string _address;

            public JsonServiceProxy(Type serviceType, string address) : base(serviceType)
            {
                // Trimming avoids a double slash: "svc/" plus "GetServiceDateTime" becomes
                // "svc/GetServiceDateTime".
                _address = address.TrimEnd('/');
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var method = (System.Reflection.MethodInfo)call.MethodBase;
                // Arguments are sent by position only; a one-argument call posts a one-element
                // array, and a call without arguments posts [].
                string json = NetHelper.PostJson(_address + "/" + method.Name, JsonConvert.SerializeObject(call.Args), CoreManager.AppConst.ReqTimeOutSeconds);
                object result = method.ReturnType == typeof(void) ? null : JsonConvert.DeserializeObject(json, method.ReturnType);
                // Null out-arguments with a count of 0 hand back only the return value.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
