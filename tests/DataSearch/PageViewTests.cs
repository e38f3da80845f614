using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.DataSearch;
using NORRAREL.SubSystem.HomePage;
using NORRAREL.WinForm.Startup;
using Xunit;

namespace Tests.DataSearch
{
    /// <summary>
    /// 046's home page and 015's three operation-data pages, opened after sign-in as the main window opens them: each builds
    /// its page URL from indexURL and the signed-in user, and the backend stand-in answers with the page
    /// for that station and user.
    /// </summary>
    [Collection("ServiceConfigs")]
    public class PageViewTests : IDisposable
    {
        private readonly string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ServiceConfigs.FileName);
        private readonly string former;
        private readonly int port;

        public PageViewTests()
        {
            former = File.Exists(path) ? File.ReadAllText(path) : null;
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            new Thread(() => StubServer.Program.Main(new[] { port.ToString() })) { IsBackground = true }.Start();
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "052_NORRARELWinFormStartup", ServiceConfigs.FileName);
            File.WriteAllText(path, File.ReadAllText(shipped).Replace("127.0.0.1:8099", "127.0.0.1:" + port));
        }

        public void Dispose()
        {
            AuthManager.SignOut();
            if (former == null) File.Delete(path); else File.WriteAllText(path, former);
        }

        [Fact]
        public void EachPageShowsWhatTheServerBuildsForTheSignedInStation()
        {
            using (var login = new FrmLogin())
            {
                login.Login("admin", "123456");
            }
            foreach (var view in new FrmBase[] { new FrmHomeIndex(), new FrmMyOPDataSearch(), new FrmOrgOPDataSearch(), new FrmEmpOPDataSearch() })
            {
                using (view)
                {
                    Assert.StartsWith("http://127.0.0.1:" + port + "/appManager/pc/", view.PageUrl);
                    Assert.Contains("pcBaseVoStr=", view.PageUrl);
                    string page = WebUtility.HtmlDecode(Download(view.PageUrl));
                    Assert.Contains(AuthManager.AuthUserInfo.StationName, page);
                    Assert.Contains("共0条", page);
                }
            }
        }

        private static string Download(string url)
        {
            for (int i = 0; ; i++)
            {
                try
                {
                    using (var client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
                        return client.DownloadString(url);
                }
                catch (WebException) when (i < 50)
                {
                    Thread.Sleep(100);
                }
            }
        }
    }
}
