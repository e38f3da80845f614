/*
 * Runs the third-party automated pickup view end to end. A Modbus responder script on a
 * pseudo-terminal stands in for the sorter drives, and a loopback TcpListener stands in for the
 * camera engine. The engine's port is put into the cached appSettings. The first test saves camera
 * and sorter settings, scans a courier, a station and a weighed waybill, then checks storage,
 * upload, the drive commands for chute 3, refusal of a repeat and deletion. The second test starts
 * the sorter in its own AppDomain while the responder is paused, then checks that the sort fails
 * and no move is written.
 */
using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.TakingForThirdPart;
using Tests.Handout;
using Tests.Trucks;
using Xunit;

namespace Tests.Pickup
{
    /// <summary>
    /// 第三方自动化揽收 from the main window: the camera engine (a listener of the test's) is joined as the view
    /// loads, the 一分四 sorter drives are the Modbus responder on a pseudo-terminal (stubs/modbus).
    /// </summary>
    public partial class PickupViewTests
    {
        [Fact]
        public void AWaybillIsStoredUploadedSortedToItsChuteRefusedAgainAndDeleted()
        {
            const string waybillNo = "770000000471";
            string settingDoc = Path.Combine(Application.StartupPath, "Config", "SettingDoc.xml");
            // Null when no settings file exists, so the finally block deletes the file instead of
            // restoring it.
            string former = File.Exists(settingDoc) ? File.ReadAllText(settingDoc) : null;
            string images = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // Six GUID characters give each run its own device path. The path is passed to the
            // responder and deleted at the end.
            string tty = "/tmp/tty" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Runs from the repository root, three folders above the base directory, where stubs/
            // lies. Standard output is redirected so the first line can be awaited and every
            // logged command kept.
            var sorter = Process.Start(new ProcessStartInfo("python3", "stubs/modbus/responder.py " + tty)
            {
                WorkingDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", ".."),
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // A concurrent queue, because the reader task fills it on a pool thread while the test
            // thread searches it.
            var commands = new ConcurrentQueue<string>();
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint
            // below.
            var engine = new TcpListener(IPAddress.Loopback, 0);
            engine.Start();
            // The engine's port in the appSettings Mono's ConfigurationManager holds (it reads the file once).
            var system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var appSettings = ((Configuration)system.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system)).AppSettings.Settings;
            // The entry lives in the process-wide cached collection, so the finally block removes
            // it again.
            appSettings.Add("CameraEnginePort", ((IPEndPoint)engine.LocalEndpoint).Port.ToString());
            try
            {
                // Blocks until the responder writes its first line, before the settings point the
                // sorter at its path.
                sorter.StandardOutput.ReadLine();
                // Each later line is a command the responder reports. The loop ends when its
                // output closes at Kill.
                Task.Run(() => { string line; while ((line = sorter.StandardOutput.ReadLine()) != null) commands.Enqueue(line); });
                // The settings 017 saves: where the camera images go, and the sorter on the responder's port with
                // chute 3 for a parcel with no layer announced.
                Directory.CreateDirectory(images);
                Directory.CreateDirectory(Path.GetDirectoryName(settingDoc));
                var cameraSetting = new LoadCameraSetting();
                cameraSetting.InitCameraConfigFile();
                var settings = cameraSetting.LoadCameraConfigFile();
                settings.ImageParam.DisplayType.value = "1";
                settings.ImageParam.BaseImageSavePath.value = images;
                var auto = settings.AutoSetting;
                auto.DeviceType.value = auto.DrumType.value = "2";
                auto.CarComIndex.value = tty;
                auto.RunningTime.value = "50";
                auto.RunningSpeed.value = "1500";
                auto.TimeSpace.value = "10";
                auto.ChannelOne.value = auto.ChannelTwo.value = auto.ChannelThree.value = "1";
                auto.ChannelFour.value = "3";
                cameraSetting.SaveCarmerConfigToFile(settings);

                using (var main = ClientSession.Start())
                {
                    var view = ClientSession.Open<FrmTakingNewForThirdPart>(main, "/Pickup/FrmTakingNewForThirdPart");
                    // Waits until the view has connected to the engine. On failure, the view's
                    // error label becomes the message.
                    Assert.True(TruckViewTests.Until(engine.Pending), ClientSession.Field<LabelControl>(view, "lblShowErrorMsg").Text);
                    using (var link = engine.AcceptTcpClient())
                    {
                        var toEngine = new StreamReader(link.GetStream());
                        // Sends a camera-state message listing one camera. The reply is read
                        // asynchronously so Until can poll without blocking the UI thread.
                        new StreamWriter(link.GetStream()) { AutoFlush = true }.WriteLine(
                            "{\"DataType\":\"CameraState\",\"imageNum\":\"0\",\"cameraState\":{\"camList\":[{\"camNo\":\"DEV0001\",\"camStatus\":\"1\",\"ManufacturerName\":\"HK\"}]}}");
                        var preview = toEngine.ReadLineAsync();
                        Assert.True(TruckViewTests.Until(() => preview.IsCompleted));
                        // The view answers with the window handle of its big picture box as Data.
                        Assert.Equal(ClientSession.Field<PictureBox>(view, "pctbx_imgBigShow").Handle.ToString(), (string)JObject.Parse(preview.Result)["Data"]);
                        Assert.Contains(Directory.GetDirectories(images), d => d.EndsWith("揽收扫描_SaveImage"));

                        // 是否含有一分四 ticked as a click does.
                        var quarterSorting = ClientSession.Field<CheckEdit>(view, "chkIsAuarterSorting").Controls.OfType<CheckBox>().Single();
                        // OnClick is protected, so it is invoked through reflection on the
                        // CheckEdit's inner CheckBox.
                        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(quarterSorting, new object[] { EventArgs.Empty });
                        var scan = ClientSession.Field<TextEdit>(view, "txtScan");
                        ClientSession.Scan(scan, "21000101");
                        ClientSession.Scan(scan, "210002");
                        // The weight after the comma becomes the row's InputWeight of 1.5.
                        ClientSession.Scan(scan, waybillNo + ",1.5");
                        // Assert.Single fails on zero or several rows and returns the one row.
                        var row = Assert.Single(FrmTakingNewForThirdPart.OpRecordTakingForCameraList);
                        Assert.Equal(1.5, row.InputWeight);
                        Assert.True(new OpRecordTakingForThirdPartBiz().ExistWaybillNo(waybillNo));
                        Assert.True(TruckViewTests.Until(() => row.UploadStatus == "2"), row.UploadResult);
                        // Third-party rows are checked in the same OpRecordTaking table as
                        // ordinary pickups.
                        Assert.True(TruckViewTests.Until(() => LocalStatus("OpRecordTaking", row.Id) == "2"));
                        Assert.Contains(waybillNo, fixture.Store("/op/taking"));
                        // Chute 3: drive 1 forward, then drive 3 back (-20000 pulses).
                        Assert.True(TruckViewTests.Until(() => commands.Contains("slave 3 fc 16 @80 = 65535 45536")), string.Join("\n", commands));
                        Assert.Contains("slave 1 fc 16 @80 = 0 20000", commands);

                        using (ClientSession.AnswerMessageBoxes(DialogResult.No))
                        {
                            // The repeat scan is declined through the answer No, so the list still
                            // holds one row.
                            ClientSession.Scan(scan, waybillNo + ",1.5");
                        }
                        Assert.Single(FrmTakingNewForThirdPart.OpRecordTakingForCameraList);

                        // Answers the delete question so the click goes through. The row then
                        // leaves the list, the local store and the server store.
                        using (ClientSession.AnswerMessageBoxes())
                        {
                            scan.Text = waybillNo;
                            ClientSession.Field<SimpleButton>(view, "btnDelete").PerformClick();
                        }
                        Assert.Empty(FrmTakingNewForThirdPart.OpRecordTakingForCameraList);
                        Assert.False(new OpRecordTakingForThirdPartBiz().ExistWaybillNo(waybillNo));
                        Assert.DoesNotContain(waybillNo, fixture.Store("/op/taking"));
                        view.Close();
                    }
                }
            }
            finally
            {
                // Undoes each change in turn: the engine port setting, the listener, the
                // responder, its device path, the settings file and the image folder.
                appSettings.Remove("CameraEnginePort");
                engine.Stop();
                sorter.Kill();
                File.Delete(tty);
                if (former == null) File.Delete(settingDoc); else File.WriteAllText(settingDoc, former);
                Directory.Delete(images, true);
            }
        }

        [Fact]
        public void ADriveThatMissedItsEnableGetsNoMoveAndTheSortFails()
        {
            string tty = "/tmp/tty" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var drives = Process.Start(new ProcessStartInfo("python3", "stubs/modbus/responder.py " + tty)
            {
                WorkingDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", ".."),
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // The sorter in a domain of its own, so that its one motor control starts on this port.
            AppDomain sorter = AppDomain.CreateDomain("sorter", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                drives.StandardOutput.ReadLine();
                // DoCallBack takes a delegate with no arguments, so the port and the responder's
                // process id are handed over as domain data.
                sorter.SetData("port", tty);
                sorter.SetData("drives", drives.Id);
                sorter.DoCallBack(StartWhileTheDrivesDontAnswerThenSort);
                // Reads the result the callback stored in the sorter's domain.
                Assert.False((bool)sorter.GetData("sorted"));
            }
            finally
            {
                // Statics are per AppDomain, so unloading drops the sorter instances created
                // there.
                AppDomain.Unload(sorter);
                drives.Kill();
                File.Delete(tty);
            }
            // After the kill, ReadToEnd returns all remaining responder output. No "@80" line
            // means no write to the move registers.
            Assert.DoesNotContain("@80", drives.StandardOutput.ReadToEnd());
        }

        private static void StartWhileTheDrivesDontAnswerThenSort()
        {
            string drives = AppDomain.CurrentDomain.GetData("drives").ToString();
            // SIGSTOP pauses the responder so Init's requests get no reply. WaitForExit makes sure
            // the signal is sent before Init runs.
            Process.Start("kill", "-STOP " + drives).WaitForExit();
            NORRAREL.ThirdParty.IndustrialControl.SorterAdpter.Instance().Init(new JObject { ["deviceType"] = 1, ["motorCylinder"] = 2,
                ["port"] = (string)AppDomain.CurrentDomain.GetData("port"), ["mortorRunTime"] = "50", ["mortorSpeed"] = "1500" }.ToString());
            // SIGCONT resumes the responder before the sort, so only the enable step went
            // unanswered.
            Process.Start("kill", "-CONT " + drives).WaitForExit();
            System.Threading.Thread.Sleep(500);
            // The sort's result is stored as "sorted" for the test's own domain to read.
            AppDomain.CurrentDomain.SetData("sorted", NORRAREL.ThirdParty.IndustrialControl.ZDSmallBeltControl.Instance().sortingGoods(0, 50, 0));
        }
    }
}
