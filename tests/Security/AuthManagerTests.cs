using System;
using System.IO;
using NORRAREL.SecurityCenter.Core;
using Xunit;

namespace Tests.Security
{
    [CollectionDefinition("ServiceConfigs", DisableParallelization = true)]
    public class ServiceConfigsCollection
    {
    }

    /// <summary>
    /// Each test writes its own ServiceConfigs.xml next to the tests and puts the former one back.
    /// </summary>
    [Collection("ServiceConfigs")]
    public class AuthManagerTests : IDisposable
    {
        private readonly string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ServiceConfigs.FileName);
        private readonly string former;

        public AuthManagerTests()
        {
            former = File.Exists(path) ? File.ReadAllText(path) : null;
        }

        public void Dispose()
        {
            AuthManager.SignOut();
            if (former == null) File.Delete(path); else File.WriteAllText(path, former);
        }

        private void WriteConfigs(string authProvider)
        {
            File.WriteAllText(path, "<serviceConfigs>" + authProvider +
                "<service key=\"loginURL\" address=\"http://127.0.0.1:9/sc\" /></serviceConfigs>");
        }

        [Fact]
        public void SignInThroughTheRestProviderStopsWhereItEncryptsWithTheHiddenKey()
        {
            WriteConfigs("<authProvider type=\"NORRAREL.SecurityCenter.Component.RestClientProvider.RestAuthProvider, NORRAREL.SecurityCenter.Component.RestClientProvider\">" +
                "<property name=\"AuthDataService\" type=\"NORRAREL.SecurityCenter.Component.RestClientProvider.RestAuthDataService, NORRAREL.SecurityCenter.Component.RestClientProvider\" />" +
                "</authProvider>");

            var ex = Assert.Throws<Exception>(() => AuthManager.Authenticate("admin", "123456", "100001"));
            Assert.Equal("您的网络异常，请重新登录尊者或者重新启动电脑。", ex.Message);
            Assert.Throws<AuthorizeException>(() => AuthManager.AuthUserInfo);
        }

        [Fact]
        public void SignsInAListedUserThroughTheSignInStandInAndRefusesAWrongPassword()
        {
            WriteConfigs("<authProvider type=\"SignIn.StandIn.SignInProvider, SignIn.StandIn\" />");

            Assert.Throws<AuthorizeException>(() => AuthManager.Authenticate("admin", "wrong"));
            Assert.Throws<AuthorizeException>(() => AuthManager.AuthUserInfo);

            string ticket = AuthManager.Authenticate("admin", "123456");
            Assert.False(string.IsNullOrEmpty(ticket));
            Assert.Equal(ticket, AuthManager.AuthTicket);
            Assert.Equal("210001", AuthManager.AuthUserInfo.StationId);
            Assert.Equal("STATION", AuthManager.AuthUserInfo.StationType);
            Assert.Equal("10001", AuthManager.AuthUserInfo.UserCode);

            AuthManager.SignOut();
            Assert.Null(AuthManager.AuthTicket);
            Assert.Throws<AuthorizeException>(() => AuthManager.AuthUserInfo);
        }

        [Fact]
        public void AMissingServiceKeyGivesNull()
        {
            WriteConfigs("");
            Assert.Null(ServiceConfigs.GetServiceElement("indexURL"));
            Assert.Equal("http://127.0.0.1:9/sc", ServiceConfigs.GetServiceElement("loginURL").ServiceAddress);
        }
    }
}
