/*
 * Checks that scanner device settings saved to Config/SettingDoc.xml under the application's
 * startup folder load back with the same values, including the order of the camera list, and that
 * loading twice on one loader gives the same cameras. The file is deleted before and after the
 * test, and the Config folder is removed only when the test created it.
 */
using System.IO;
using System.Windows.Forms;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Model;
using Xunit;

namespace Tests.Model
{
    public class CameraSettingsTests
    {
        [Fact]
        public void SavedScannerSettingsLoadBack()
        {
            string folder = Path.Combine(Application.StartupPath, "Config");
            // Records whether the folder was missing, so the finally block deletes only a folder
            // this test made and leaves an existing Config folder and its other files alone.
            bool made = !Directory.Exists(folder);
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "SettingDoc.xml");
            // File.Delete does nothing when the file is absent, so a file left by an earlier run
            // is cleared and InitCameraConfigFile starts with no file.
            File.Delete(file);
            try
            {
                new LoadCameraSetting().InitCameraConfigFile();
                var settings = new ScanDeviceSettings();
                settings.CodeScanSystem.value = "3";
                settings.CrazeScanOutputType.value = "110";
                settings.MacAddr.DeviceNum.value = "2";
                settings.MacAddr.MacAddrInfos.Add(new MacAddrInfo { CameraType = "1", DisplayName = "cam-a", MacAddrHigh = { value = "0x1A" }, MacAddrLow = { value = "0x2B" } });
                // The second camera is given no MAC values. It only has to keep its place, second
                // in the list, after saving and loading.
                settings.MacAddr.MacAddrInfos.Add(new MacAddrInfo { CameraType = "1", DisplayName = "cam-b" });
                settings.WeightParam.ComIndex.value = "3";
                settings.WeightParam.Baudrate.value = "9600";
                settings.AutoSetting.DeviceType.value = "2";
                settings.AutoSetting.ChannelTwo.value = "B";
                new LoadCameraSetting().SaveCarmerConfigToFile(settings);

                // The loader is kept in a variable so that the second load at the end runs on this
                // same object.
                var setting = new LoadCameraSetting();
                var loaded = setting.LoadCameraConfigFile();
                Assert.Equal("3", loaded.CodeScanSystem.value);
                Assert.Equal("110", loaded.CrazeScanOutputType.value);
                Assert.Equal(new[] { "cam-a", "cam-b" }, loaded.MacAddr.MacAddrInfos.ConvertAll(m => m.DisplayName));
                Assert.Equal("0x2B", loaded.MacAddr.MacAddrInfos[0].MacAddrLow.value);
                Assert.Equal("9600", loaded.WeightParam.Baudrate.value);
                Assert.Equal("B", loaded.AutoSetting.ChannelTwo.value);
                // Loaded again on the same object, as 047's view does for every parcel: the same two cameras.
                Assert.Equal(new[] { "cam-a", "cam-b" }, setting.LoadCameraConfigFile().MacAddr.MacAddrInfos.ConvertAll(m => m.DisplayName));
            }
            finally
            {
                File.Delete(file);
                if (made)
                {
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
