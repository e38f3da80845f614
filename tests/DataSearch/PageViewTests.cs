using System;
using System.Net;
using System.Threading;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.DataSearch;
using NORRAREL.SubSystem.HomePage;
using Tests.Trucks;
using Xunit;

namespace Tests.DataSearch
{
    /// <summary>
    /// 046's home page and 015's three operation-data pages, opened after sign-in as the main window opens them: each builds
    /// its page URL from indexURL and the signed-in user, and the backend stand-in answers with the page
    /// for that station and user.
    /// </summary>
    [Collection("ServiceConfigs")]
    public class PageViewTests : TruckFixtureTests
    {
        public PageViewTests(TruckFixture fixture) : base(fixture)
        {
        }

        [Fact]
        public void EachPageShowsWhatTheServerBuildsForTheSignedInStation()
        {
            foreach (var view in new FrmBase[] { new FrmHomeIndex(), new FrmMyOPDataSearch(), new FrmOrgOPDataSearch(), new FrmEmpOPDataSearch() })
            {
                using (view)
                {
                    Assert.StartsWith("http://127.0.0.1:" + fixture.Port + "/appManager/pc/", view.PageUrl);
                    Assert.Contains("pcBaseVoStr=", view.PageUrl);
                    string page = WebUtility.HtmlDecode(Download(view.PageUrl));
                    Assert.Contains(AuthManager.AuthUserInfo.StationName, page);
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
