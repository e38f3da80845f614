/*
 * Probes whether the configured login address answers at all, returning false when no address is
 * configured.
 */
using System.Net;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.Net
{
    public static class RestHttpTemplate
    {
        /// <summary>
        /// 登录服务（loginURL）是否可连通：有任何 HTTP 应答即为连通
        /// </summary>
        public static bool TryConnectLogin()
        {
            string url = ServiceConfigs.GetServiceElement("loginURL")?.ServiceAddress;
            if (string.IsNullOrWhiteSpace(url))
            {
                return false;
            }
            try
            {
                var request = WebRequest.Create(url);
                // This probe has its own 5-second limit, separate from the request timeouts used
                // elsewhere.
                request.Timeout = 5000;
                request.GetResponse().Close();
                return true;
            }
            catch (WebException ex)
            {
                ex.Response?.Close();
                // An HTTP error status still counts as reachable because a Response came back; DNS
                // failures, refused connections and timeouts have none and give false.
                return ex.Response != null;
            }
        }
    }
}
