/*
 * Calls the security service's REST endpoints under one base address: it signs a user in with a
 * password, the local time, the client version and the network-card MAC, and it fetches menus,
 * applications and function rights. Every call posts a string dictionary through RestHttpHelper
 * and treats the reply as successful only when its message is exactly "success". Sign-in throws on
 * any other message, while the lookup methods return null. The lookup methods send
 * AuthManager.AuthTicket with the request, so they rely on a ticket already held there;
 * Authenticate sends none.
 */
using System;
using System.Collections.Generic;
using NORRAREL.SecurityCenter.Core;
using Newtonsoft.Json;

namespace NORRAREL.SecurityCenter.Component.RestClientProvider
{
    /// <summary>
    /// 认证服务组件REST提供程序
    /// </summary>
    public class RestAuthDataService : IAuthDataService
    {
        private readonly string address;
        public RestAuthDataService()
        {
            // Read once from the "loginURL" service element at construction; each method appends
            // its own "/v1/Auth/..." path to this base.
            address = ServiceConfigs.GetServiceElement("loginURL").ServiceAddress;
        }
        public AuthInfo Authenticate(string loginName, string password)
        {

            var parameters = new Dictionary<string, string>();
            parameters.Add("loginName", loginName);
            parameters.Add("password", password);
            // Client clock in 24-hour year-month-day form with milliseconds, sent as text;
            // DateTime.Now uses the machine's local zone, not UTC.
            parameters.Add("localTime",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            parameters.Add("versionNo", GetVersionHelper.GetVersionNo());
            parameters.Add("macAddress", ComputerHelper.GetNetCardMac());
            var result = RestHttpHelper.SendPost<BodyResponse<AuthInfo>>(parameters,
                                            address + "/v1/Auth/AuthenticateBypwd");
            // The comparison is ordinal and case-sensitive, so any other text, even "Success",
            // raises an Exception whose message is the server's own text.
            if (result.message == "success")
            {
                return result.Data;
            }
            else
            {
                throw new Exception(result.message);
            }
        }

        /// <summary>
        /// Same request and endpoint as the two-argument overload, with stationId added as one more
        /// field.
        /// </summary>
        public AuthInfo Authenticate(string loginName, string password, string stationId)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("loginName", loginName);
            parameters.Add("password", password);
            parameters.Add("localTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            parameters.Add("versionNo", GetVersionHelper.GetVersionNo());
            parameters.Add("macAddress", ComputerHelper.GetNetCardMac());
            parameters.Add("stationId", stationId);
            var result = RestHttpHelper.SendPost<BodyResponse<AuthInfo>>(parameters,
                                            address + "/v1/Auth/AuthenticateBypwd");
            if (result.message == "success")
            {
                return result.Data;
            }
            else
            {
                throw new Exception(result.message);
            }
        }

        public IList<AuthMenuInfo> GetAuthorizedMenu(AuthMenuCriterion criterion)
        {
            var parameters = new Dictionary<string, string>();
            parameters.Add("appId", criterion.ApplicationId.ToString());

            var result = RestHttpHelper.SendPost<BodyResponse<PageData<AuthMenuInfo>>>(parameters,
                                            address + "/v1/Auth/GetAuthorizedMenu", AuthManager.AuthTicket);
            // Null stands for both a failed call and a missing Data payload, so callers cannot
            // tell the two apart.
            if (result.message == "success" && result.Data != null)
            {
                return result.Data.items;
            }
            else
            {
                return null;
            }
        }


        public IDictionary<string, bool> HasFunctionRight(string url)
        {
            var parameters = new Dictionary<string, string>();
            IDictionary<string, bool> dictionary = new Dictionary<string, bool>();
            parameters.Add("url", url);
            var result = RestHttpHelper.SendPost<BodyResponse<PageData<Object>>>(parameters,
                                            address + "/v1/Auth/HasFunctionRight", AuthManager.AuthTicket);
            if (result.message == "success" && result.Data != null && result.Data.items != null)
            {
                // Items arrive untyped, so each one is read dynamically by its "key" and "right"
                // fields.
                foreach (dynamic right in result.Data.items)
                {
                    string key = right["key"].ToString();
                    string value = right["right"].ToString();
                    // The right text must be accepted by bool.Parse, and a key repeated in the
                    // reply makes Dictionary.Add throw.
                    dictionary.Add(key, bool.Parse(value));
                }

                return dictionary;
            }
            else
            {
                return null;
            }
        }

        public IList<AuthApplicationInfo> GetAuthorizedApplication()
        {
            var parameters = new Dictionary<string, string>();

            // Posts an empty body, so the applications returned depend on the ticket alone.
            var result = RestHttpHelper.SendPost<BodyResponse<PageData<AuthApplicationInfo>>>(parameters,
                                            address + "/v1/Auth/GetAuthorizedApplication", AuthManager.AuthTicket);
            if (result.message == "success" && result.Data != null)
            {
                return result.Data.items;
            }
            else
            {
                return null;
            }
        }

        public IList<AuthApplicationInfo> GetApplication()
        {
            throw new NotImplementedException();
        }

        public IDictionary<string, string> GetAllRights()
        {
            var parameters = new Dictionary<string, string>();
            IDictionary<string, string> dictionary = new Dictionary<string, string>();
            var result = RestHttpHelper.SendPost<BodyResponse<PageData<Object>>>(parameters,
                                            address + "/v1/Auth/GetAllRights", AuthManager.AuthTicket);
            // Success here also needs Data and its items to be present; otherwise the method
            // returns null.
            if (result.message == "success" && result.Data!=null &&result.Data.items!=null)
            {
                foreach (dynamic right in result.Data.items)
                {
                    object key = right["key"].ToString();
                    object url = right["url"].ToString();
                    // Maps each right's key to its url; a key repeated in the reply makes Add
                    // throw.
                    dictionary.Add(Convert.ToString(key), Convert.ToString(url));
                }

                return dictionary;
            }
            else
            {
                return null;
            }
        }
    }
}
