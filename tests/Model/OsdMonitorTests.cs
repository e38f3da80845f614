/*
 * Checks that logging in to the monitor camera and sending a waybill writes an overlay line to the
 * file named by OSD_CAMERA_FILE. The line holds the signed-in user's text, the op code and the
 * waybill number. The constructor keeps the former ServiceConfigs file, and Dispose puts it back
 * or deletes it. Dispose also clears the cached camera settings and deletes the overlay file.
 */
using System;
using System.IO;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Model;
using NORRAREL.SubSystem.OsdMonitor;
using Xunit;

namespace Tests.Model
{
    /// <summary>
    /// xUnit never runs tests in the same collection in parallel, so tests that rewrite the same
    /// service config file stay apart.
    /// </summary>
    [Collection("ServiceConfigs")]
    public class OsdMonitorTests : IDisposable
    {
        private readonly string configs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ServiceConfigs.FileName);
        private readonly string former;
        /// <summary>
        /// A fresh GUID gives each test instance its own overlay file.
        /// </summary>
        private readonly string cameraFile = Path.Combine(Path.GetTempPath(), "osd-" + Guid.NewGuid().ToString("N") + ".txt");

        public OsdMonitorTests()
        {
            former = File.Exists(configs) ? File.ReadAllText(configs) : null;
        }

        public void Dispose()
        {
            DataCache.ClearCurrentKey("MonitorCamera");
            if (former == null) File.Delete(configs); else File.WriteAllText(configs, former);
            File.Delete(cameraFile);
        }

        [Fact]
        public void LogsInToTheCameraAndOverlaysUserOpCodeAndWaybill()
        {
            // The written config names the sign-in provider type, so Authenticate below signs in
            // through it.
            File.WriteAllText(configs, "<serviceConfigs><authProvider type=\"SignIn.StandIn.SignInProvider, SignIn.StandIn\" /></serviceConfigs>");
            AuthManager.Authenticate("admin", "123456");
            Environment.SetEnvironmentVariable("OSD_CAMERA_FILE", cameraFile);
            DataCache.SetData("MonitorCamera", new MonitorCameraSettings { CameraType = "HKWS", Ip = "127.0.0.1", Port = "8000", User = "admin", Pwd = "pw", IsOpenCamera = "YES" });

            string msg = "";
            Assert.True(MonitorCameraExp.IsLoginCamera(true, ref msg), msg);
            Assert.True(new MonitorCameraExp().SendInfoToCamera("YT1234567890", "171", ref msg));

            // User text, op code 171 and waybill number are joined with no separators after the
            // type word and "text".
            Assert.Contains("Hkws text 管理员171YT1234567890", File.ReadAllLines(cameraFile));
        }
    }
}
