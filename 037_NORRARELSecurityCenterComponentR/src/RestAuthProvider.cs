/*
 * Keeps the signed-in user's principal and ticket in memory and forwards data requests to an
 * IAuthDataService, which must be assigned before any call. Authenticate clears any earlier
 * session and asks the service to sign in. It then stores the returned tickets, and Auth builds
 * the principal and loads the rights dictionary that HasViewRight and HasFunctionRight consult
 * locally. SignOut drops the principal and ticket. While no principal is held, the local rights
 * checks and AuthUserInfo throw AuthorizeException.
 */
using System;
using System.Collections.Generic;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.SecurityCenter.Component.RestClientProvider
{
    /// <summary>
    /// 使用远程服务获取认证及权限数据
    /// </summary>
    public class RestAuthProvider : IAuthProvider
    {
        string ticket = null;
        public IAuthDataService AuthDataService { get; set; }

        private AuthPrincipal authPrincipal;

        /// <summary>
        /// 当前用户认证主体
        /// </summary>
        public AuthPrincipal AuthPrincipal
        {
            get { return authPrincipal; }
            set { authPrincipal = value; }
        }
        #region IRightProvider 成员

        public IList<AuthMenuInfo> GetAuthorizedMenu(AuthMenuCriterion criterion)
        {
            return AuthDataService.GetAuthorizedMenu(criterion);
        }

        /// <summary>
        /// Rights are keyed by lowercased URL, so "/Order/List" and "/order/list" check the same
        /// entry; a null url throws.
        /// </summary>
        public bool HasViewRight(string url)
        {
            return RightDictionary.ContainsKey(url.ToLower());
        }

        /// <summary>
        /// Function rights use the lowercase key "url@key": url "/Order/List" with key "Edit" looks
        /// up "/order/list@edit".
        /// </summary>
        public bool HasFunctionRight(string url, string key)
        {
            return RightDictionary.ContainsKey(url.ToLower() + "@" + (key.ToLower()));
        }

        /// <summary>
        /// Unlike the two-argument overload, this one asks the remote service instead of the local
        /// dictionary.
        /// </summary>
        public IDictionary<string, bool> HasFunctionRight(string url)
        {
            return AuthDataService.HasFunctionRight(url);
        }

        #endregion

        #region IAuthProvider 成员


        public IDictionary<string, string> GetAllRights()
        {
            return AuthDataService.GetAllRights();
        }

        public IList<AuthApplicationInfo> GetAuthorizedApplication()
        {
            return AuthDataService.GetAuthorizedApplication();
        }

        public IList<AuthApplicationInfo> GetApplication()
        {
            return AuthDataService.GetApplication();
        }

        /// <summary>
        /// The argument is not used; the result matches the parameterless overload.
        /// </summary>
        public IList<AuthApplicationInfo> GetAuthorizedApplication(string authThoke)
        {
            return AuthDataService.GetAuthorizedApplication();
        }

        public string Authenticate(string loginName)
        {
            throw new NotImplementedException();
        }

        public string Authenticate(string loginName, string password)
        {
            // Earlier session state is cleared first, so a failed sign-in, signalled by null from
            // the service, leaves the provider signed out instead of keeping the previous user.
            if (IsAuthenticated)
            {
                this.AuthPrincipal = null;
                ticket = null;
            }

            AuthInfo authInfo = this.AuthDataService.Authenticate(loginName, password);
            if (authInfo == null) return null;

            ticket = authInfo.Ticket;
            // The PDA ticket goes to the static AuthManager, so it is visible beyond this provider
            // instance.
            AuthManager.PadTicket = authInfo.PdaTicket;
            return Auth(authInfo);
        }

        public string Authenticate(string loginName, string password, string stationId)
        {
            if (IsAuthenticated)
            {
                this.AuthPrincipal = null;
                ticket = null;
            }

            AuthInfo authInfo = this.AuthDataService.Authenticate(loginName, password, stationId);
            if (authInfo == null) return null;

            ticket = authInfo.Ticket;
            AuthManager.PadTicket = authInfo.PdaTicket;
            // This overload also passes the service's message and download flag on through
            // AuthManager.
            AuthManager.Msg = authInfo.Msg;
            AuthManager.DownloadFlag = authInfo.DownloadFlag;
            return Auth(authInfo);
        }

        public string Authenticate(string loginId, string loginName, string stationId, string stationName)
        {
            throw new NotImplementedException();
        }

        public string AuthenticateClient(string userCode, string userPwd, AuthMacInfo scMachine)
        {
            throw new NotImplementedException();
        }

        public AuthUserInfo AuthUserInfo
        {
            get
            {
                if (IsAuthenticated)
                {
                    // Returns null if the principal's Identity is not an AuthUserInfo.
                    return authPrincipal.Identity as AuthUserInfo;
                }
                else
                {
                    throw new AuthorizeException();
                }
            }
        }

        public string AuthTicket
        {
            get { return ticket; }
        }

        public void SignOut()
        {
            this.AuthPrincipal = null;
            ticket = null;
        }

        public string CasSignOut()
        {
            throw new NotImplementedException();
        }

        public IAuthDataProvider AuthDataProvider
        {
            get;
            set;
        }
        #endregion

        #region AuthProvider 成员
        private string Auth(AuthInfo authInfo)
        {
            // The principal is stored before the rights are fetched. If GetAllRights throws, the
            // error is logged and sign-in still succeeds, with whatever RightDictionary the
            // principal was constructed with.
            AuthPrincipal temp = new AuthPrincipal(authInfo.AuthUserInfo, authInfo.Ticket);
            this.AuthPrincipal = temp;
            try
            {
                IDictionary<string, string> rights = AuthDataService.GetAllRights();
                temp.RightDictionary = rights;
            }
            catch (Exception e)
            {
                Logger.Write("获取用户权限失败：" + e);
            }
            this.AuthPrincipal = temp;
            // The returned ticket is the one from authInfo, the same value the Authenticate
            // overloads already stored.
            ticket = authInfo.Ticket;
            return ticket;
        }
        public bool IsAuthenticated
        {
            get
            {
                if (authPrincipal == null)
                {
                    return false;
                }

                return true;
            }
        }

        private IDictionary<string, string> RightDictionary
        {
            get
            {
                if (IsAuthenticated)
                {
                    return authPrincipal.RightDictionary;
                }
                else
                {
                    throw new AuthorizeException();
                }
            }
        }

        #endregion
    }
}
