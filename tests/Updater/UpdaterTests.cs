/*
 * Runs the client updater against a real local HTTP server and checks which files reach
 * FileHelper.BaseDirectory and which events FileDownHepler raises. ServeUpdateFolder finds a free
 * loopback port, runs StubServer.Program.Main on a background thread to serve a temp folder, waits
 * until the port accepts connections and then points Config.Instance.DownloadUrl at it, so it must
 * run before SysytemAutoUpdate. Two more tests cover the version check's returned failure and
 * ShellLoader signalling an event it receives through AppDomain data.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using NORRAREL.Framework.Client.Update;
using NORRAREL.Framework.Client.Update.Upgrade;
using Xunit;

namespace Tests.Updater
{
    public class UpdaterTests
    {
        [Fact]
        public void OldStyleUpdateDownloadsOnlyChangedFilesCopiesThemAndStartsTheClient()
        {
            // The backend stand-in's update service, on a free loopback port, offers a folder's files with the update.xml it makes of them.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            File.WriteAllText(Path.Combine(folder, "UpdaterTest.new.txt"), "new");
            File.WriteAllText(Path.Combine(folder, "UpdaterTest.same.txt"), "same");
            // The local copy already matches the served content and has its write time pinned to
            // 2000-01-01 UTC, so any download or copy over it would change that time and fail the
            // last assertion.
            string same = Path.Combine(FileHelper.BaseDirectory, "UpdaterTest.same.txt");
            File.WriteAllText(same, "same");
            var written = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            File.SetLastWriteTimeUtc(same, written);
            // Removing any copy left by an earlier run means the file can only appear through this
            // update.
            File.Delete(Path.Combine(FileHelper.BaseDirectory, "UpdaterTest.new.txt"));
            ServeUpdateFolder(folder);
            var helper = new FileDownHepler();
            bool started = false;
            // The handler only records that the event was raised.
            helper.StartMainPrcess += () => started = true;

            // The assertions follow this call directly, so the test expects downloads, copies and
            // events to be finished when it returns.
            helper.SysytemAutoUpdate();

            Assert.True(started);
            Assert.Equal("new", File.ReadAllText(Path.Combine(FileHelper.BaseDirectory, "UpdaterTest.new.txt")));
            // The unchanged file was neither downloaded nor copied over.
            Assert.Equal(written, File.GetLastWriteTimeUtc(same));
        }

        [Fact]
        public void OldStyleUpdateWithAFailedDownloadCopiesNothingAndReportsNoSuccess()
        {
            // The folder's update.xml lists two files, one of which the folder lacks, so its download fails.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            File.WriteAllText(Path.Combine(folder, "UpdaterTest.partial.txt"), "new");
            File.WriteAllText(Path.Combine(folder, "update.xml"), "<UpdateInfo version=\"2\"><files>" +
                "<file ver=\"2\" path=\"UpdaterTest.partial.txt\" hashcode=\"0\" size=\"3\"/><file ver=\"2\" path=\"UpdaterTest.missing.txt\" hashcode=\"0\" size=\"3\"/></files></UpdateInfo>");
            File.Delete(Path.Combine(FileHelper.BaseDirectory, "UpdaterTest.partial.txt"));
            ServeUpdateFolder(folder);
            var helper = new FileDownHepler();
            // The value is nullable so that not being raised is told apart from being raised with
            // false: Assert.False on a null bool? fails, so the test also proves the event fired.
            bool? completed = null;
            helper.DownloadCompletedEvent += ok => completed = ok;

            helper.SysytemAutoUpdate();

            Assert.False(completed);
            // The file that did download is not copied either, because the other file in the same
            // update failed.
            Assert.False(File.Exists(Path.Combine(FileHelper.BaseDirectory, "UpdaterTest.partial.txt")));
        }

        [Fact]
        public void VersionCheckStopsAtTheHiddenDesKeySoTheOldStyleUpdateRuns()
        {
            AppExecuteResult<JSoftInfoDTO> result = VerUpgradeService.SafeCheckUpdateVersion();

            // The failure comes back inside the result rather than as a thrown exception: IsOK is
            // false, ReturnObject is null and the FormatException is kept as InnerException.
            Assert.False(result.IsOK);
            Assert.Null(result.ReturnObject);
            Assert.IsType<FormatException>(result.InnerException);
        }

        [Fact]
        public void UpdaterRunByTheShellSetsTheShellsEventWhenDone()
        {
            var shellEvent = new ManualResetEvent(false);
            // The event is handed over only through AppDomain data under this exact key, and the
            // WaitOne check below depends on the loader finding it there.
            AppDomain.CurrentDomain.SetData("ManualResetEvent_72EDDEE99604", shellEvent);
            try
            {
                bool ran = false;
                new ShellLoader(new ShellStartInfo { MainAppExePath = "x.exe", MainStartSign = "UpdaterTest", Timeout = 1 })
                    .Start(args => ran = true, null);
                Assert.True(ran);
                // WaitOne(0) reads the event's state without blocking.
                Assert.True(shellEvent.WaitOne(0));
            }
            finally
            {
                // The entry is cleared even if an assertion fails, so later code in the same
                // AppDomain cannot find this event.
                AppDomain.CurrentDomain.SetData("ManualResetEvent_72EDDEE99604", null);
            }
        }

        /// <summary>Points the updater at the backend stand-in's update service, on a free loopback port, serving the folder.</summary>
        private static void ServeUpdateFolder(string folder)
        {
            // Binding to port 0 lets the OS choose a free port, and stopping the listener releases
            // that port so the server thread can bind it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // A background thread does not keep the test process alive once the tests end.
            new Thread(() => StubServer.Program.Main(new[] { port.ToString(), folder })) { IsBackground = true }.Start();
            // Connects repeatedly for up to 10 seconds until the server listens, and fails the
            // test if it never does.
            Assert.True(SpinWait.SpinUntil(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } }, 10000));
            // Config.Instance is shared, so every later update in the process downloads from this
            // address.
            Config.Instance.DownloadUrl = "http://127.0.0.1:" + port + "/update/download";
        }
    }
}
