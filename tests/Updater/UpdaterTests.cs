using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Threading;
using NORRAREL.Framework.Client.Update;
using NORRAREL.Framework.Client.Update.Upgrade;
using Xunit;

namespace Tests.Updater
{
    public class UpdaterTests
    {
        [Fact]
        public void ConfigReadsTheEmbeddedUpdaterIni()
        {
            Assert.Equal("NORRAREL.WinForm.Startup.exe", Config.Instance.AppName);
            Assert.Equal("update.xml", Config.Instance.UpdateConfigFileName);
            Assert.Equal(30000, Config.Instance.DownloadTimout);
            Assert.True(File.Exists(Path.Combine(FileHelper.BaseDirectory, "updater.ini")));
        }

        [Fact]
        public void OldStyleUpdateDownloadsOnlyChangedFilesCopiesThemAndStartsTheClient()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            File.WriteAllText(Path.Combine(folder, "UpdaterTest.new.txt"), "new");
            File.WriteAllText(Path.Combine(FileHelper.BaseDirectory, "UpdaterTest.same.txt"), "same");
            File.Delete(Path.Combine(FileHelper.BaseDirectory, "UpdaterTest.new.txt"));
            File.WriteAllText(Path.Combine(folder, "update.xml"), "<UpdateInfo version=\"1.0.1\"><files>"
                + "<file path=\"UpdaterTest.new.txt\" hashcode=\"" + Md5("new") + "\"/>"
                + "<file path=\"UpdaterTest.same.txt\" hashcode=\"" + Md5("same") + "\"/></files></UpdateInfo>");
            var requested = new List<string>();
            using (var server = new HttpListener())
            {
                Config.Instance.DownloadUrl = Serve(server, folder, requested) + "download";
                var helper = new FileDownHepler();
                bool started = false;
                helper.StartMainPrcess += () => started = true;

                helper.SysytemAutoUpdate();

                Assert.True(started);
                Assert.Equal(new[] { "update.xml", "UpdaterTest.new.txt" }, requested);
                Assert.Equal("new", File.ReadAllText(Path.Combine(FileHelper.BaseDirectory, "UpdaterTest.new.txt")));
            }
        }

        [Fact]
        public void VersionCheckStopsAtTheHiddenDesKeySoTheOldStyleUpdateRuns()
        {
            AppExecuteResult<JSoftInfoDTO> result = VerUpgradeService.SafeCheckUpdateVersion();

            Assert.False(result.IsOK);
            Assert.Null(result.ReturnObject);
            Assert.IsType<FormatException>(result.InnerException);
        }

        [Fact]
        public void FinishedUpgradeIsRecordedAsTheLocalVersion()
        {
            VerUpgradeService.SetUpgradeStatus(true, new JSoftInfoDTO { SoftwareVersion = "2.0.0", SoftwareVersionNo = "20" });

            LocalVersionInfo local = VerUpgradeService.GetLocalVersion().ReturnObject;
            Assert.Equal("20", local.VerionCode);
            Assert.Equal("2.0.0", local.Version);
            Assert.True(local.IsUpgraded);
        }

        [Fact]
        public void UpdaterRunByTheShellSetsTheShellsEventWhenDone()
        {
            var shellEvent = new ManualResetEvent(false);
            AppDomain.CurrentDomain.SetData("ManualResetEvent_72EDDEE99604", shellEvent);
            try
            {
                bool ran = false;
                new ShellLoader(new ShellStartInfo { MainAppExePath = "x.exe", MainStartSign = "UpdaterTest", Timeout = 1 })
                    .Start(args => ran = true, null);
                Assert.True(ran);
                Assert.True(shellEvent.WaitOne(0));
            }
            finally
            {
                AppDomain.CurrentDomain.SetData("ManualResetEvent_72EDDEE99604", null);
            }
        }

        private static string Md5(string text)
        {
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(text))).Replace("-", "");
        }

        /// <summary>Serves the files of a folder for "?path=name" on a free loopback port and records each path asked for.</summary>
        private static string Serve(HttpListener server, string folder, List<string> requested)
        {
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string prefix = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            server.Prefixes.Add(prefix);
            server.Start();
            new Thread(() =>
            {
                while (server.IsListening)
                {
                    HttpListenerContext context;
                    try { context = server.GetContext(); } catch (Exception) { return; }
                    string path = context.Request.QueryString["path"] ?? "";
                    requested.Add(path);
                    byte[] body = File.Exists(Path.Combine(folder, path)) ? File.ReadAllBytes(Path.Combine(folder, path)) : new byte[0];
                    context.Response.StatusCode = body.Length > 0 ? 200 : 404;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return prefix;
        }
    }
}
