/*
 * Keeps the current login as one static provider. Each Authenticate call creates a fresh provider
 * through the factory, replaces the previous one and returns its result. Members that need a login
 * go through Provider, which throws AuthorizeException until some Authenticate has run, while
 * AuthTicket returns null instead. PadTicket, Msg, DownloadFlag and HeadSwitchDictionary are plain
 * static storage that this class never fills.
 */
using System.Collections.Generic;
using NORRAREL.SecurityCenter.Core.Security;

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 认证管理：通过服务配置指定的认证提供程序登录、注销，并保存当前登录信息
    /// </summary>
    public static class AuthManager
    {
        /// <summary>
        /// Null until the first Authenticate and replaced on each later one; not synchronized
        /// across threads.
        /// </summary>
        private static IAuthProvider provider;

        /// <summary>
        /// PDA票据
        /// </summary>
        public static string PadTicket { get; set; }

        /// <summary>
        /// 登录返回的信息
        /// </summary>
        public static string Msg { get; set; }

        /// <summary>
        /// 是否允许下载相关资源
        /// </summary>
        public static bool DownloadFlag { get; set; }

        /// <summary>
        /// 总部开关
        /// </summary>
        public static IDictionary<string, string> HeadSwitchDictionary { get; set; }

        /// <summary>
        /// 当前登录用户，未登录时抛出 AuthorizeException
        /// </summary>
        public static AuthUserInfo AuthUserInfo
        {
            // Throws AuthorizeException before any Authenticate call.
            get { return Provider.AuthUserInfo; }
        }

        /// <summary>
        /// 统一认证票据，未登录时为 null
        /// </summary>
        public static string AuthTicket
        {
            // Unlike AuthUserInfo, this returns null rather than throwing before login.
            get { return provider?.AuthTicket; }
        }

        public static string Authenticate(string loginName, string password)
        {
            // The provider is stored before the call, so even if authentication fails or throws,
            // the new provider replaces the old login.
            provider = AuthProviderFactory.Create();
            return provider.Authenticate(loginName, password);
        }

        public static string Authenticate(string loginName, string password, string stationId)
        {
            provider = AuthProviderFactory.Create();
            return provider.Authenticate(loginName, password, stationId);
        }

        public static IDictionary<string, bool> HasFunctionRight(string url)
        {
            // Same precondition as AuthUserInfo: it throws before any login.
            return Provider.HasFunctionRight(url);
        }

        private static IAuthProvider Provider
        {
            get
            {
                if (provider == null)
                {
                    throw new AuthorizeException();
                }
                return provider;
            }
        }
    }
}
