/*
 * Declares the authentication contract the client codes against, covering sign-in with or without
 * a station, the current user and ticket, sign-out, and URL-right and menu queries;
 * IAuthDataProvider declares no members.
 */
using System.Collections.Generic;

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 认证提供程序
    /// </summary>
    public interface IAuthProvider
    {
        string Authenticate(string loginName, string password);

        string Authenticate(string loginName, string password, string stationId);

        AuthUserInfo AuthUserInfo { get; }

        string AuthTicket { get; }

        void SignOut();

        IDictionary<string, bool> HasFunctionRight(string url);

        IList<AuthMenuInfo> GetAuthorizedMenu(AuthMenuCriterion criterion);
    }

    /// <summary>
    /// 认证数据提供程序
    /// </summary>
    public interface IAuthDataProvider
    {
    }
}
