/*
 * Opens the base-setting form directly and drives its settings control through reflection. It
 * saves on several pages, then checks what comes back in the form, in the config files, and in the
 * server's store, read over HTTP from the fixture's port. The constructor keeps Setting.xml and
 * SettingDoc.xml, and Dispose writes them back or deletes them, so every test leaves the files as
 * it found them. A 100 ms timer closes any modal dialog other than the form with OK. The scale
 * test starts a Python script with a device path and a reading, and kills it at the end.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NORRAREL.SubSystem.BaseSetting;
using Tests.Trucks;
using Xunit;

namespace Tests.BaseSetting
{
    /// <summary>
    /// 017 基础设置 as the main window opens it, signed in, against the backend stand-in: settings saved
    /// on a page come back when the view is opened again (Config\Setting.xml), the scanner cameras found
    /// are saved (Config\SettingDoc.xml) and applied for at the server, and the scale test shows the
    /// weight the scale stand-in sends. Message boxes are answered as they open.
    /// </summary>
    [Collection("ServiceConfigs")]
    public class BaseSettingTests : IClassFixture<TruckFixture>, IDisposable
    {
        private readonly string settingFile = Path.Combine(Application.StartupPath, "Config", "Setting.xml");
        private readonly string formerSetting;
        private readonly string settingDocFile = Path.Combine(Application.StartupPath, "Config", "SettingDoc.xml");
        private readonly string formerSettingDoc;
        private readonly int port;
        private readonly System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 100 };

        public BaseSettingTests(TruckFixture fixture)
        {
            port = fixture.Port;
            // null records that the file did not exist, so Dispose deletes it instead of writing
            // it back.
            formerSetting = File.Exists(settingFile) ? File.ReadAllText(settingFile) : null;
            formerSettingDoc = File.Exists(settingDocFile) ? File.ReadAllText(settingDocFile) : null;
            answer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                    if (form.Modal && !(form is FrmBaseSetting)) { form.DialogResult = DialogResult.OK; return; }
            };
            answer.Start();
        }

        public void Dispose()
        {
            answer.Dispose();
            if (formerSetting == null) File.Delete(settingFile); else File.WriteAllText(settingFile, formerSetting);
            if (formerSettingDoc == null) File.Delete(settingDocFile); else File.WriteAllText(settingDocFile, formerSettingDoc);
        }

        [Fact]
        public void SavedSoundsAndWorkSiteAreReadBackWhenTheViewOpensAgain()
        {
            using (var view = new FrmBaseSetting())
            {
                view.Show();
                var control = Field<UcBaseSettings>(view, "ucBaseSettings1");
                // The navigation index picks the page whose controls are set next, and each page
                // is saved with its own button.
                control.SetSelectNavigatIndex(1);
                Field<RadioGroup>(control, "rgpSoundType").SelectedIndex = 2;
                Field<SimpleButton>(control, "btn_Cf_Save").PerformClick();
                control.SetSelectNavigatIndex(5);
                Field<ButtonEdit>(control, "bteActionSiteName").Text = "一号台";
                Field<MemoEdit>(control, "meditSiteDesc").Text = "入口";
                Field<SimpleButton>(control, "btnSaveActionSite").PerformClick();
            }
            // Opened with 5, which the tabPane1 check below requires to be the page selected on
            // load.
            using (var view = new FrmBaseSetting(5, null))
            {
                view.Show();
                var control = Field<UcBaseSettings>(view, "ucBaseSettings1");
                Assert.Equal(2, Field<RadioGroup>(control, "rgpSoundType").SelectedIndex);
                // Nothing is typed into be_Cf_1; its file must follow from the sound type saved
                // earlier.
                Assert.EndsWith("kid1.wav", Field<ButtonEdit>(control, "be_Cf_1").Text);
                Assert.Equal("一号台", Field<ButtonEdit>(control, "bteActionSiteName").Text);
                Assert.Equal("入口", Field<MemoEdit>(control, "meditSiteDesc").Text);
                Assert.Equal(5, Field<DevExpress.XtraBars.Navigation.TabPane>(control, "tabPane1").SelectedPageIndex);
            }
            // The work site must reach both the settings file and the server, whose /__store dump
            // must contain it.
            Assert.Contains("一号台", File.ReadAllText(settingFile));
            using (var client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
                Assert.Contains("一号台", client.DownloadString("http://127.0.0.1:" + port + "/__store"));
        }

        [Fact]
        public void TheFoundScannerCamerasAreAppliedForAtTheServer()
        {
            using (var view = new FrmBaseSetting())
            {
                view.Show();
                var control = Field<UcBaseSettings>(view, "ucBaseSettings1");
                control.SetSelectNavigatIndex(3);
                Field<SimpleButton>(control, "dtnLoadCarmer").PerformClick();
                var found = Field<CheckedListBox>(control, "ckbl_Camera");
                // Exactly these two cameras are expected, in this order.
                Assert.Equal(new[] { "Line1(SN0001)", "Line2(SN0002)" }, found.Items.Cast<string>());
                // Saved after each choice, the file names the cameras chosen.
                Field<ComboBoxEdit>(control, "cbxCarmerPort").Text = "COM3";
                // Each camera is selected, checked and saved in turn, so the file must end up
                // naming both.
                for (int i = 0; i < found.Items.Count; i++)
                {
                    found.SelectedIndex = i;
                    found.SetItemChecked(i, true);
                    Field<SimpleButton>(control, "btnSaveCarmer").PerformClick();
                }
                Assert.Equal(new[] { "Line1(SN0001)", "Line2(SN0002)" }, new NORRAREL.SubSystem.Common.LoadCameraSetting().LoadCameraConfigFile().MacAddr.MacAddrInfos.Select(m => m.DisplayName));
                control.SetSelectNavigatIndex(4);
                // The first click must report the application as filed; the second must report it
                // as under review.
                Field<SimpleButton>(control, "btnSetUp").PerformClick();
                Assert.Equal("申请成功，待审核！", Field<LabelControl>(control, "lblSetUpStatus").Text);
                Field<SimpleButton>(control, "btnSetUp").PerformClick();
                Assert.Equal("审核中", Field<LabelControl>(control, "lblSetUpStatus").Text);
            }
            using (var client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
            {
                // family narrows the store dump to one endpoint's records.
                string store = client.DownloadString("http://127.0.0.1:" + port + "/__store?family=" + Uri.EscapeDataString("/autoDevice/scanDeviceUpload"));
                Assert.Contains("SN0001", store);
                Assert.Contains("SN0002", store);
            }
        }

        [Fact]
        public void TheScaleTestShowsTheWeightTheScaleSends()
        {
            // A short name: the port box shows it whole (a scrolled combo text can hang Mono's X11 driver).
            string tty = "/tmp/tty" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var scale = Process.Start(new ProcessStartInfo("python3", $"stubs/scale/scale.py {tty} 0012.50")
            {
                WorkingDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", ".."),
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            try
            {
                // Blocks until the script writes its first line, so the device path is in place
                // before the port is chosen.
                scale.StandardOutput.ReadLine();
                using (var view = new FrmBaseSetting())
                {
                    view.Show();
                    var control = Field<UcBaseSettings>(view, "ucBaseSettings1");
                    var portName = Field<ComboBoxEdit>(control, "comboBox_PortName");
                    // The path is added to the items so that it can be selected.
                    portName.Properties.Items.Add(tty);
                    portName.SelectedItem = tty;
                    Field<SimpleButton>(control, "btn_TestConnect").PerformClick();
                    var weight = Field<ComboBoxEdit>(control, "comboBox_Weight");
                    var watch = Stopwatch.StartNew();
                    // Waits up to 5 seconds, pumping messages so the reading can reach the combo
                    // box.
                    while (weight.Text == "" && watch.ElapsedMilliseconds < 5000)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    // The reading 0012.50 must show as 12.5. On failure, the form's message memo
                    // is reported.
                    Assert.True("12.5" == weight.Text, Field<MemoEdit>(control, "memoEditMsg").Text);
                }
            }
            finally
            {
                // Killed even when the test fails, so the process does not outlive it.
                scale.Kill();
            }
        }

        [Fact]
        public void TheThirdPartyFormShowsTheStoredScalePortAndRetentionDays()
        {
            var setting = new NORRAREL.SubSystem.Common.LoadCameraSetting();
            // Creates the config file first, so there is something to load and change.
            setting.InitCameraConfigFile();
            var stored = setting.LoadCameraConfigFile();
            stored.WeightParam.ComIndex.value = "3";
            stored.ImageParam.SaveImgDay.value = "45";
            stored.ImageParam.DisplayType.value = "1";
            // Saves port index 3, 45 days and display type 1. The form below must show COM3 and
            // 45天.
            setting.SaveCarmerConfigToFile(stored);
            using (var view = new FrmThirdPartBaseSetting())
            {
                Assert.Equal("COM3", Field<ComboBoxEdit>(view, "comboBox_PortName").EditValue);
                Assert.Equal("45天", Field<LookUpEdit>(view, "lue_Thirdpart_SaveDays").Text);
            }
        }

        /// <summary>
        /// Only non-public instance fields are found here, unlike the bagging tests' helper.
        /// </summary>
        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }
}
