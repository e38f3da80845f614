using System;
using System.Collections;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.WinForm.Startup;
using Tests.Trucks;
using Xunit;
using static Tests.Trucks.TruckViewTests;

namespace Tests.Pickup
{
    /// <summary>
    /// 支付宝打印 (034) from the main window: a personalised code bound to a material at the server
    /// stand-in prints its label through the cloud-print plugin stand-in, and the row is stored and uploaded;
    /// a blank code gets its waybill number from the binding and its label is printed locally.
    /// </summary>
    public partial class PickupViewTests
    {
        [Fact]
        public void APersonalisedCodeIsBoundPrintedToTheCloudPrinterStoredAndUploaded()
        {
            const string waybillNo = "770000000051";
            string folder = Path.Combine(Path.GetTempPath(), "cloudprint-" + Guid.NewGuid().ToString("N"));
            // The plugin listens where 041's CloudPrinterHelper looks for it: port 13528 on this machine.
            var plugin = StartStandIn("stubs/cloudprint/plugin.py 13528 " + folder);
            try
            {
                using (var main = new FrmMain())
                {
                    var view = Open(main, "/Printer/FrmTaking");
                    Assert.True(Until(() => Static(view, "OpRecordTakingList") != null));
                    var list = (IList)Static(view, "OpRecordTakingList");
                    var material = (Control)Field(view, "txtMaterialName");
                    material.Text = "ZFB001";
                    typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(material, new object[] { EventArgs.Empty });
                    Assert.Equal("支付宝个性码信封", material.Text);
                    ((Control)Field(view, "txtInputWeight")).Text = "1.5";
                    ScanBox(view, "21000101");
                    ScanBox(view, waybillNo);

                    Assert.True(Until(() => Directory.Exists(folder) && Directory.GetFiles(folder, "*_" + waybillNo + ".json").Any()), Message(view));
                    string label = File.ReadAllText(Directory.GetFiles(folder).Single());
                    Assert.Contains("encryptedData", label);
                    Assert.True(Until(() => list.Count == 1), Message(view));
                    dynamic row = list[0];
                    Assert.Equal("210002", (string)row.DesOrgCode);
                    Assert.True(Until(() => LocalStatus("OpRecordTaking", (string)row.Id) == "2"), (string)row.UploadResult);
                    Assert.Contains(waybillNo, fixture.Store("/op/taking"));
                    view.Close();
                }
            }
            finally
            {
                plugin.Kill();
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ABlankCodeGetsItsWaybillFromTheServerAndPrintsOnThePrinter()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ipp-" + Guid.NewGuid().ToString("N"));
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // Mono prints through CUPS: the printer stand-in is the CUPS server.
            var printer = StartStandIn($"stubs/printer/ipp.py {port} {folder}");
            Environment.SetEnvironmentVariable("CUPS_SERVER", "127.0.0.1:" + port);
            try
            {
                using (var main = new FrmMain())
                {
                    var view = Open(main, "/Printer/FrmTaking");
                    Assert.True(Until(() => Static(view, "OpRecordTakingList") != null));
                    var list = (IList)Static(view, "OpRecordTakingList");
                    ((DevExpress.XtraEditors.LookUpEdit)Field(view, "lueCodeFlag")).EditValue = "XKM";
                    var material = (Control)Field(view, "txtMaterialName");
                    material.Text = "ZFB101";
                    typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(material, new object[] { EventArgs.Empty });
                    ((DevExpress.XtraEditors.LookUpEdit)Field(view, "lueProv")).EditValue = "上海";
                    ((Control)Field(view, "txtInputWeight")).Text = "1.5";
                    ScanBox(view, "21000101");
                    ScanBox(view, "8800000000000001");
                    Assert.True(Until(() => list.Count == 1), Message(view));
                    Assert.StartsWith("779", (string)((dynamic)list[0]).WaybillNo);
                    // 034 prints the label itself (PrintManager) on the printer stand-in: a page in its folder.
                    Assert.True(Until(() => Directory.Exists(folder) && Directory.GetFiles(folder).Any()), Message(view));
                    // Once the printer has written the page, its bar code reads as the waybill number.
                    while (!printer.StandardOutput.ReadLine().StartsWith("printed")) { }
                    using (var page = new System.Drawing.Bitmap(Directory.GetFiles(folder).Single()))
                        Assert.Contains((string)((dynamic)list[0]).WaybillNo, new ZXing.BarcodeReader().DecodeMultiple(page)?.Select(r => r.Text) ?? new string[0]);
                    view.Close();
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("CUPS_SERVER", null);
                printer.Kill();
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        /// <summary>A stand-in script of stubs/, started from the repository, once it says it listens.</summary>
        public static Process StartStandIn(string arguments)
        {
            var process = Process.Start(new ProcessStartInfo("python3", "-u " + arguments)
            {
                WorkingDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", ".."),
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            process.StandardOutput.ReadLine();
            return process;
        }

        /// <summary>揽发合一's import dialog, opened by its 批量揽发 button once the truck tag, line, frequency and next station are given.</summary>
        [Fact]
        public void TakingAndLoadingImportsAFileOnTheTruckTagAndUploadsIt()
        {
            using (var main = new FrmMain())
            {
                var view = OpenTakingAndLoading(main);
                string result = Import(view, "FrmTakingAndUpTruckImport", "770000000061,3.2", "770000000062");
                Assert.True("导入2单，上传成功2单" == result, result + Message(view));
                string store = fixture.Store("/op/takingAndLoad");
                Assert.Contains("770000000061", store);
                Assert.Contains("C210000001", store);
                using (var connection = new SQLiteConnection(SqlSugarClientFactory.ConnectionStringBuilder("SubSystemOP.db")))
                using (var command = new SQLiteCommand("SELECT UploadStatus FROM OpRecordTakingAndUpTruck WHERE WaybillNo = '770000000062'", connection))
                {
                    connection.Open();
                    Assert.Equal("2", command.ExecuteScalar()?.ToString());
                }
                view.Close();
            }
        }

        /// <summary>揽收扫描 weighs with the serial scale stand-in: a waybill scanned alone takes the scale's stable weight.</summary>
        [Fact]
        public void AWaybillScannedAloneTakesTheScalesWeight()
        {
            string tty = "/tmp/tty" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string settings = Path.Combine(Application.StartupPath, "Config", "Setting.xml");
            string former = File.ReadAllText(settings);
            var scale = StartStandIn($"stubs/scale/scale.py {tty} 0012.50");
            try
            {
                File.WriteAllText(settings, System.Text.RegularExpressions.Regex.Replace(former, "<PortName>.*</PortName>", $"<PortName>{tty}</PortName>"));
                // The scale's settings are read again at the next use.
                ElectrictWeightHelper.Instance.Reset();
                using (var main = new FrmMain())
                {
                    var view = Open(main, "/Pickup/FrmTaking");
                    Assert.True(Until(() => Static(view, "OpRecordTakingList") != null));
                    Assert.True(Until(() => ElectrictWeightHelper.Instance.GetStableWeight() == 12.5));
                    var list = (IList)Static(view, "OpRecordTakingList");
                    ScanBox(view, "21000101");
                    ScanBox(view, "210002");
                    ScanBox(view, "770000000071");
                    Assert.True(list.Count == 1, Message(view));
                    Assert.Equal(12.5, (double)((dynamic)list[0]).WeighWeight);
                    // A second weighing view (揽发合一) binds the scale too; 揽收扫描's 称入重 still follows it.
                    OpenTakingAndLoading(main);
                    // Saved scale settings: the boxes follow the scale again without a scan.
                    ElectrictWeightHelper.Instance.Reset();
                    scale.StandardInput.WriteLine("0003.20");
                    Assert.True(Until(() => ((Control)Field(view, "txtWeighWeight")).Text == "3.2"));
                    view.Close();
                }
            }
            finally
            {
                ElectrictWeightHelper.Instance.Reset();
                File.WriteAllText(settings, former);
                scale.Kill();
            }
        }
    }
}
