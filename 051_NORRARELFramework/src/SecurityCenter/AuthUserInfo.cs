/*
 * Holds the signed-in user's login and station fields and exposes them as an IIdentity, so it can
 * back a .NET principal.
 */
using System.Security.Principal;

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 认证用户信息
    /// </summary>
    public class AuthUserInfo : IIdentity
    {
        public string LoginName { get; set; }

        public string UserCode { get; set; }

        public string UserName { get; set; }

        public string StationId { get; set; }

        public string StationCode { get; set; }

        public string StationName { get; set; }

        /// <summary>
        /// 机构类型，如 BRANCH
        /// </summary>
        public string StationType { get; set; }

        string IIdentity.Name
        {
            get { return LoginName; }
        }

        string IIdentity.AuthenticationType
        {
            get { return "NORRAREL"; }
        }

        bool IIdentity.IsAuthenticated
        {
            // Fixed true: any instance counts as authenticated, whether or not a credential check
            // built it.
            get { return true; }
        }
    }
}
