using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Mdm.Service;
using NORRAREL.WinForm.Startup;
using Xunit;

namespace Tests.Mdm
{
    /// <summary>
    /// Starts the backend stand-in on a free loopback port, signs in through the sign-in stand-in
    /// and lets SqliteBasicDataManager download the master data into a fresh DB\SubSystem.db, once
    /// for the tests of this class.
    /// </summary>
    public class MasterDataDownload : IDisposable
    {
        private readonly string configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ServiceConfigs.FileName);
        private readonly string formerConfig;
        /// <summary>
        /// Set by the DownloadCompleted handler; it stays null if that event never fires.
        /// </summary>
        public bool? Completed;

        public MasterDataDownload()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            new Thread(() => StubServer.Program.Main(new[] { port.ToString() })) { IsBackground = true }.Start();
            for (int i = 0; i < 100 && !Listening(port); i++) Thread.Sleep(100);

            // A null here tells Dispose to delete the configuration file rather than rewrite it.
            formerConfig = File.Exists(configPath) ? File.ReadAllText(configPath) : null;
            string url = $"http://127.0.0.1:{port}";
            File.WriteAllText(configPath, "<serviceConfigs><authProvider type=\"SignIn.StandIn.SignInProvider, SignIn.StandIn\" />" +
                $"<service key=\"loginURL\" address=\"{url}/\" /><service key=\"baseURLForDownload\" address=\"{url}\" /></serviceConfigs>");
            AuthManager.Authenticate("admin", "123456");
            AuthManager.DownloadFlag = true;

            // A fresh SubSystem.db beside the assemblies, made by the client's start from the entity classes.
            SqlSugarClientFactory.DeleteDataBase("SubSystem.db");
            LocalDatabase.Create(SqlSugarClientFactory.GetPath, Parts.Load());
            var manager = new SqliteBasicDataManager();
            manager.DownloadCompleted += (success, ex) => Completed = success;
            manager.DownloadAllByOneVersionRequestNoInThread();
            DataCache.Clear();
            BarcodeHelper.Reset();
        }

        private static bool Listening(int port)
        {
            try { using (new TcpClient("127.0.0.1", port)) return true; }
            catch (SocketException) { return false; }
        }

        public void Dispose()
        {
            AuthManager.DownloadFlag = false;
            if (formerConfig == null) File.Delete(configPath); else File.WriteAllText(configPath, formerConfig);
        }
    }

    /// <summary>
    /// Sharing the ServiceConfigs collection makes xUnit run these tests one after another with the
    /// other classes that rewrite ServiceConfigs.xml.
    /// </summary>
    [Collection("ServiceConfigs")]
    public class MasterDataTests : IClassFixture<MasterDataDownload>
    {
        private readonly MasterDataDownload download;

        public MasterDataTests(MasterDataDownload download)
        {
            this.download = download;
        }

        [Fact]
        public void TheDownloadStoresEachKindWithItsVersion()
        {
            Assert.True(download.Completed);
            Assert.Equal(9, new ScanRuleDao().FindScanRole().Count);
            Assert.Equal("东城网点", OrgDataService.FindOrgName("210001"));
            Assert.Equal("合作方运单", new ThirdScanRuleDao().FindThirdScanRole().Single().ThirdRuleName);
            var versions = new VersionDao().GetAllVersion(new DataVersionInfo { StationCode = AuthManager.AuthUserInfo.StationId });
            Assert.Equal(9, versions.Single(v => v.BasicDataType == "SCAN_RULE").Version);
        }

        [Fact]
        public void ASignInAtAnotherStationClearsTheLocalDataAndDownloadsItAgain()
        {
            // Signing in as op01 moves the session to station 210002; after the download, every
            // stored version belongs to that station and the scan rules are there again.
            AuthManager.Authenticate("op01", "123456");
            new SqliteBasicDataManager().DownloadAllByOneVersionRequestNoInThread();
            var versions = new VersionDao().FindAllVersion();
            Assert.All(versions, v => Assert.Equal("210002", v.StationCode));
            Assert.Equal(9, new ScanRuleDao().FindScanRole().Count);
        }

        [Fact]
        public void BarcodeHelperClassifiesScansByTheStoredRules()
        {
            Assert.Equal(BarCodeType.BillCode, BarcodeHelper.GetBarCodeType("770000000001"));
            Assert.Equal(BarCodeType.Station, BarcodeHelper.GetBarCodeType("210001"));
            Assert.Equal(BarCodeType.Employee, BarcodeHelper.GetBarCodeType("21000101"));
            Assert.Equal(BarCodeType.Bag, BarcodeHelper.GetBarCodeTypeSmall("b123456789"));
            // A thirteen-digit number, one digit longer than the waybill above, is left
            // unclassified.
            Assert.Equal(BarCodeType.UnKnow, BarcodeHelper.GetBarCodeType("7700000000012"));
        }

        [Fact]
        public void WaybillCheckAcceptsANumberOfTheStationsMaterialAndRefusesAnother()
        {
            string msg = null;
            Assert.True(new WaybillCheck().IsNorrarelWaybillNo("770000000001", true, false, "210001", ref msg));
            Assert.Null(msg);
            // The same call refuses a number outside the station's material and fills msg with the
            // refusal text.
            Assert.False(new WaybillCheck().IsNorrarelWaybillNo("990000000001", true, false, "210001", ref msg));
            Assert.Equal("非示例快递有效面单，请重新登陆尊者！", msg);
        }

        [Fact]
        public void TheWeightLimitsAreThoseOfTheStationAsked()
        {
            Assert.Equal("50", OrgWeightService.FindInputMaxWeight("210001"));
            // Only 210001 has weight limits in the downloaded data; 210002 gets null for both
            // lookups.
            Assert.Null(OrgWeightService.FindInputMaxWeight("210002"));
            Assert.NotNull(OrgWeightService.FindPackageWeight("210001"));
            Assert.Null(OrgWeightService.FindPackageWeight("210002"));
        }

        [Fact]
        public void AScanRuleWithoutSeparatorOrSegmentCountIsNoMatch()
        {
            // A rule with ParagraphNum 0 matches nothing, even when its prefix and length fit the
            // scan.
            var rule = new ThirdScanRuleInfo { Prefix = "P", ScanLength = 13, ParagraphNum = 0 };
            Assert.Null(new ScanCodeService().CheckCode("P000000000001", new[] { rule }));
        }

        [Fact]
        public void OfTwoMatchingScanRulesTheOneWithTheLongerPrefixIsChosen()
        {
            var shorter = new ThirdScanRuleInfo { Id = "1", Prefix = "77", ScanLength = 12, ParagraphNum = 1 };
            var longer = new ThirdScanRuleInfo { Id = "2", Prefix = "770", ScanLength = 12, ParagraphNum = 1 };
            // Both rules fit the twelve-digit number, and the one with the three-character prefix
            // is returned.
            Assert.Equal("2", new ScanCodeService().CheckCode("770000000001", new[] { shorter, longer }).ThirdRuleId);
        }

        [Fact]
        public void TheStationsBelowAnUnknownOrganisationCanBeSearched()
        {
            // 999999 is an organisation absent from the data; a first unfiltered call is made, and
            // the filtered list for it comes back empty.
            var source = new SubStationAutoCompleteGetData("999999");
            source.GetDataSource();
            Assert.Empty((System.Collections.IEnumerable)source.GetDataSource("999999"));
        }
    }
}
