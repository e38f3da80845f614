/*
 * Remote data contract the auth provider delegates to: sign-in with or without a station id,
 * menus, per-URL function rights, applications and the full rights dictionary.
 */
using System.Collections.Generic;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.SecurityCenter.Component.RestClientProvider
{
    public interface IAuthDataService
    {
        AuthInfo Authenticate(string loginName, string password);

        AuthInfo Authenticate(string loginName, string password, string stationId);

        IList<AuthMenuInfo> GetAuthorizedMenu(AuthMenuCriterion criterion);

        IDictionary<string, bool> HasFunctionRight(string url);

        IList<AuthApplicationInfo> GetAuthorizedApplication();

        IList<AuthApplicationInfo> GetApplication();

        IDictionary<string, string> GetAllRights();

    }
}
