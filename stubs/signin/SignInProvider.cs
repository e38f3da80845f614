// The sign-in stand-in: the station's sign-in service can't be had, so this IAuthProvider signs in
// the users listed in SignInUsers.xml next to the program and answers menus and rights from there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using NORRAREL.SecurityCenter.Core;

namespace SignIn.StandIn
{
    public class SignInProvider : IAuthProvider
    {
        private XElement user;
        private AuthUserInfo authUserInfo;

        /// <summary>
        /// The signed-in user; AuthorizeException when no one is signed in.
        /// </summary>
        public AuthUserInfo AuthUserInfo
        {
            get { return authUserInfo ?? throw new AuthorizeException(); }
        }

        public string AuthTicket { get; private set; }

        public string Authenticate(string loginName, string password)
        {
            SignOut();
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SignInUsers.xml");
            user = XDocument.Load(path).Root.Elements("user")
                .FirstOrDefault(u => (string)u.Attribute("loginName") == loginName && (string)u.Attribute("password") == password);
            if (user == null)
            {
                throw new AuthorizeException("用户名或密码错误");
            }
            authUserInfo = new AuthUserInfo
            {
                LoginName = loginName,
                UserCode = (string)user.Attribute("userCode"),
                UserName = (string)user.Attribute("userName"),
                StationId = (string)user.Attribute("stationId"),
                StationCode = (string)user.Attribute("stationCode"),
                StationName = (string)user.Attribute("stationName"),
                StationType = (string)user.Attribute("stationType")
            };
            AuthTicket = Guid.NewGuid().ToString("N");
            AuthManager.PadTicket = AuthTicket;
            AuthManager.DownloadFlag = true;
            return AuthTicket;
        }

        /// <summary>
        /// The station comes from the user's entry.
        /// </summary>
        public string Authenticate(string loginName, string password, string stationId)
        {
            return Authenticate(loginName, password);
        }

        public void SignOut()
        {
            user = null;
            authUserInfo = null;
            AuthTicket = null;
        }

        /// <summary>
        /// The function keys granted to the user under url: its &lt;right url=".." key=".."/&gt; entries.
        /// </summary>
        public IDictionary<string, bool> HasFunctionRight(string url)
        {
            return user.Elements("right").Where(r => string.Equals((string)r.Attribute("url"), url, StringComparison.OrdinalIgnoreCase))
                .ToDictionary(r => (string)r.Attribute("key"), r => true);
        }

        /// <summary>
        /// No menu is restricted here.
        /// </summary>
        public IList<AuthMenuInfo> GetAuthorizedMenu(AuthMenuCriterion criterion)
        {
            return new List<AuthMenuInfo>();
        }
    }
}
