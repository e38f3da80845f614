/*
 * Holds a signed-in user's identity and ticket as an IPrincipal, both fixed at construction, plus
 * a rights dictionary that callers may fill or replace later.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.SecurityCenter.Component.RestClientProvider
{
    /// <summary>
    /// 已认证身份信息
    /// </summary>
    public class AuthPrincipal : IPrincipal
    {

         /// <summary>
        /// 票
        /// </summary>
        private string ticket;
         /// <summary>
        /// 权限点
        /// </summary>
        private IList<Guid> privilegeIds;

        /// <summary>
        /// 票
        /// </summary>
        public string Ticket
        {
            get { return ticket; }
        }
        /// <summary>
        /// 权限点
        /// </summary>
        public IList<Guid> PrivilegeIds
        {
            get
            {
                return privilegeIds;
            }
        }

        /// <summary>
        /// Returns false for every role name, so role-based checks made through IPrincipal never
        /// pass for this principal.
        /// </summary>
        public bool IsInRole(string role)
        {
            return false;
        }

        /// <summary>
        /// Backing field for RightDictionary; the constructor leaves it unset, so it stays null
        /// until a caller assigns it.
        /// </summary>
        private IDictionary<string, string> rightDictionary;
        public IDictionary<string, string> RightDictionary
        {
            get { return rightDictionary; }
            set { rightDictionary = value; }
        }
        /// <summary>
        /// 身份信息
        /// </summary>
        private IIdentity identity;

        /// <summary>
        /// 身份信息
        /// </summary>
        public IIdentity Identity
        {
            get { return identity; }
        }

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="identity"></param>
        /// <param name="ticket"></param>
        public AuthPrincipal(AuthUserInfo identity, string ticket)
        {
            // The AuthUserInfo argument is stored as the IIdentity, so Identity returns that same
            // object; identity and ticket have no setters and are set only here.
            this.identity = identity;
            this.ticket = ticket;
        } 
        #endregion
    }
}
