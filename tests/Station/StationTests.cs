/*
 * Exercises the sorting station program: a full parcel pass through MainForm against StubServer on
 * a free port, the config dialog's round trip, the offline probe, the U-key test post, stopping
 * the result loop, belt commands over TCP, attendance checks, and picture compression and camera
 * image conversion. Several tests build MainForm with GetUninitializedObject, skipping its
 * constructor, and set through Field only the private fields the called method uses. Until polls a
 * condition every 100 ms for about 20 seconds, ignoring exceptions thrown while state isn't ready
 * yet. Store reads what the stub server kept for an endpoint family. Tests that change the current
 * directory or static config restore it in finally.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using BarcodeScaner;
using LogisticsBaseCSharp;
using Xunit;

namespace Tests.Station
{
    /// <summary>
    /// The sorting station's per-parcel work. The camera SDK refuses to run without its licence
    /// dongle, so these tests begin behind that check: they run what Start runs after the SDK has
    /// started, then hand MainForm the SDK's two callbacks of one parcel, as the SDK would.
    /// </summary>
    public class StationTests
    {
        /// <summary>
        /// The waybill code every callback of the parcel test carries.
        /// </summary>
        private const string Bill = "770000000001";

        [Fact]
        public void ParcelIsAdmittedSortedShownRecordedAndUploaded()
        {
            // The stub server runs on a background thread, so it doesn't keep the process alive.
            int port = FreePort();
            new Thread(() => StubServer.Program.Main(new[] { port.ToString() })) { IsBackground = true }.Start();
            // The form reads Cfg and the Mvp properties relative to the current directory, so they
            // are copied into a private work folder.
            string work = Path.Combine(Path.GetTempPath(), "station-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(work, "Cfg"));
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Cfg")))
                File.Copy(f, Path.Combine(work, "Cfg", Path.GetFileName(f)));
            foreach (string f in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "Mvp*.properties"))
                File.Copy(f, Path.Combine(work, Path.GetFileName(f)));
            string cfg = Path.Combine(work, "Cfg", "DWSCfg.ini");
            // Points the config's addresses at the stub's port, disables the belt controller and
            // enables the sorting server.
            File.WriteAllText(cfg, File.ReadAllText(cfg).Replace("127.0.0.1:8099", "127.0.0.1:" + port)
                .Replace("<LangDongController beltType=\"0\" enable=\"1\"", "<LangDongController beltType=\"0\" enable=\"0\"")
                .Replace("<SortingServerInfo enable=\"0\"", "<SortingServerInfo enable=\"1\""));
            string oldDir = Environment.CurrentDirectory;
            Environment.CurrentDirectory = work;
            MainForm form = null;
            List<Thread> loops = new List<Thread>();
            var shown = new ManualResetEventSlim();
            // WinForms needs an STA thread with its own message loop; the test thread calls the
            // callbacks directly.
            var ui = new Thread(() =>
            {
                form = new MainForm();
                form.Shown += (s, e) => shown.Set();
                Application.Run(form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            try
            {
                // Waits up to 30 s for the form to be shown before the loops start.
                Assert.True(shown.Wait(30000));
                loops = BehindTheDongle(form);

                // The first callback (outputResult 0) carries the code only; the second
                // (outputResult 1) carries 1234 g and 300 by 200 by 100 mm.
                form.BarcodeInfoCallBack(null, Callback(0, 0, 0, 0, 0));
                form.BarcodeInfoCallBack(null, Callback(1, 1234, 300, 200, 100));

                // The chain is checked in order: admittance, chute A01, grid row, CSV line,
                // upload, and the uploadInfo row marked.
                Assert.True(Until(() => Store(port, "/api/goods/admittance").Contains(Bill)), "admittance asked");
                Assert.True(Until(() => GlobalInfo.CurrentSortCode == "A01"), "chute chosen: " + GlobalInfo.CurrentSortCode);
                // The grid's binding list is read through a private field of the form.
                var grid = (IEnumerable)Field(form, "_dgvBindingData");
                Assert.True(Until(() => grid.Cast<CommonStruct.DgvBindingData>().Any(r => r.Barcode == Bill && r.SortCode == "A01")), "row in the grid");
                Assert.True(Until(() => Directory.GetFiles(Path.Combine(work, "Record", "AllData")).Any(f => File.ReadAllText(f).Contains(Bill))), "row in the CSV");
                Assert.True(Until(() => Store(port, "/api/goods/uploadDWS").Contains(Bill)), "measurement uploaded");
                // isUpload is compared as text, so a value of 1 stored as any type passes.
                Assert.True(Until(() => "1" == Convert.ToString(SQLiteHelper.GetSingle("select isUpload from uploadInfo where code = @code", new System.Data.SQLite.SQLiteParameter("@code", Bill)))), "uploadInfo row marked");
            }
            finally
            {
                // Clearing the flag lets the loops end; false boxes to a non-null object, so Field
                // writes it.
                Field(form, "_runningStatus", false);
                // loops[0] is the writeExcel loop.
                loops[0].Join(5000);
                Environment.CurrentDirectory = oldDir;
            }
        }

        [Fact]
        public void CfgDialogWritesItsChoicesToDWSCfgAndOpensWithThem()
        {
            // A temp copy of the shipped config, so the dialog's writes don't touch the original.
            string cfg = Path.Combine(Path.GetTempPath(), "dwscfg-" + Guid.NewGuid().ToString("N") + ".ini");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Cfg", "DWSCfg.ini"), cfg);
            string oldPath = ConfigController.DWSCfgPath;
            // DWSCfgPath is static, so it is put back in finally for other tests.
            ConfigController.DWSCfgPath = cfg;
            try
            {
                using (var dialog = new FrmCfg())
                {
                    // Values read from the shipped file: upload enabled and logger index 1.
                    Assert.True(dialog.IsUploadInfoSer);
                    Assert.Equal(1, dialog.logger);
                    ((CheckBox)Field(dialog, "chkUpload")).Checked = false;
                    ((CheckBox)Field(dialog, "chkOffline")).Checked = true;
                    ((CheckBox)Field(dialog, "chkSorting")).Checked = true;
                    ((ComboBox)Field(dialog, "cmbLogger")).SelectedItem = "DEBUG";
                    ((TextBox)Field(dialog, "txtHuiLiu")).Text = "R09";
                    // Button.PerformClick does nothing unless the button can be selected, which
                    // needs the dialog shown.
                    dialog.Show();
                    ((Button)dialog.AcceptButton).PerformClick();
                    // Choosing DEBUG sets the logger index to 2.
                    Assert.Equal(2, dialog.logger);
                }
                Cfgs saved = ConfigController.DWSCfg;
                // The saved config keeps these choices as strings, "0" and "1" for flags.
                Assert.Equal(new[] { "0", "1", "1", "DEBUG", "R09" }, new[] { saved.UploadInfo.Enable, saved.ControlInfo.IsOfflineMode, saved.SortingServerInfo.Enable, saved.LogInfo.rootLogger, saved.SortingServerInfo.HuiLiuSortCode });
                // A new dialog reads the same choices back from the file.
                using (var reopened = new FrmCfg())
                    Assert.Equal(new object[] { false, true, true, 2, "R09" }, new object[] { reopened.IsUploadInfoSer, reopened.IsOfflineMode, reopened.IsSortingServer, reopened.logger, reopened.huiliuSortcode });
            }
            finally
            {
                ConfigController.DWSCfgPath = oldPath;
                File.Delete(cfg);
            }
        }

        [Fact]
        public void OfflineProbeFindsTheServerReachable()
        {
            int port = FreePort();
            new Thread(() => StubServer.Program.Main(new[] { port.ToString() })) { IsBackground = true }.Start();
            // An uninitialized form whose constructor never ran; SuppressFinalize keeps its
            // finalizer from running on that state.
            var form = (MainForm)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MainForm));
            GC.SuppressFinalize(form);
            // The probe uses only this SDK field, pointed at the stub server.
            Field(form, "_checkOfflineSDK", new HttpClient.DWSSDK("http://127.0.0.1:" + port, "station", "station", "P01", "0", false));
            try
            {
                // Polls because the stub server may not be listening yet when the first probe
                // runs.
                Assert.True(Until(() => (bool)form.GetType().GetMethod("CheckOfflineModeOnce", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null)));
            }
            finally
            {
                // IsUnblockedSer is static, so it is set back to true for tests that run later.
                GlobalInfo.IsUnblockedSer = true;
            }
        }

        [Fact]
        public void KeyUInTheBarcodeBoxPostsTheTestRecordToTheConfiguredServer()
        {
            int port = FreePort();
            new Thread(() => StubServer.Program.Main(new[] { port.ToString() })) { IsBackground = true }.Start();
            // Waits until the stub server answers before the post is made.
            Assert.True(Until(() => Store(port, "/cz/kd") != null));
            // The station's program reads HttpClient.baseURL from its config file: a domain of its own reads this one.
            string config = Path.Combine(Path.GetTempPath(), "station-" + Guid.NewGuid().ToString("N") + ".config");
            File.WriteAllText(config, "<configuration><appSettings><add key=\"HttpClient.baseURL\" value=\"http://127.0.0.1:" + port + "\" /></appSettings></configuration>");
            // A separate AppDomain gets its own config file, so HttpClient.baseURL there names the
            // stub port.
            AppDomain station = AppDomain.CreateDomain("station", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                // DoCallBack runs the static PressU inside that domain; a static method has no
                // target object to marshal.
                station.DoCallBack(PressU);
            }
            finally
            {
                // Unloading the domain also drops the form built inside it.
                AppDomain.Unload(station);
                File.Delete(config);
            }
            // The stored body must contain this exact text.
            Assert.Contains("54687974", Store(port, "/cz/kd"));
        }

        [Fact]
        public void StopReturnsAfterAbortingTheResultLoop()
        {
            // An uninitialized form whose resultProcessThread sleeps forever.
            var form = (MainForm)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MainForm));
            GC.SuppressFinalize(form);
            var loop = new Thread(() => Thread.Sleep(Timeout.Infinite)) { IsBackground = true };
            loop.Start();
            Field(form, "resultProcessThread", loop);
            // Stop runs on its own thread, ignoring any exception, so a hang shows as a failed
            // join instead of a stuck test.
            var stop = new Thread(() => { try { Call(form, "Stop"); } catch (Exception) { } }) { IsBackground = true };
            stop.Start();
            // Passes only if Stop returns within 5 s.
            Assert.True(stop.Join(5000), "Stop returned");
        }

        [Fact]
        public void ABeltAskedToStopAndThenRunIsLeftRunning()
        {
            // Port 0 lets the system choose a free loopback port for the belt's listener.
            var belt = new TcpListener(IPAddress.Loopback, 0);
            belt.Start();
            var runStop = new System.Collections.Concurrent.ConcurrentQueue<int>();
            new Thread(() =>
            {
                using (var link = belt.AcceptTcpClient())
                {
                    // Register 6 of the belt: 0 runs it, 1 stops it. Each write is answered with its echo.
                    var stream = link.GetStream();
                    // Requests arrive as 12-byte frames; partial reads are added up until a whole
                    // frame is in.
                    var frame = new byte[12];
                    for (int got = 0, r; (r = stream.Read(frame, got, 12 - got)) > 0; )
                        if ((got += r) == 12)
                        {
                            // Only frames with 6 at offsets 7 and 9 are recorded, with the value
                            // byte from offset 11.
                            if (frame[7] == 6 && frame[9] == 6) runStop.Enqueue(frame[11]);
                            // Echoing each frame is the answer the control waits for.
                            stream.Write(frame, 0, 12);
                            got = 0;
                        }
                }
            }) { IsBackground = true }.Start();
            var control = new AuxiliaryPlugin.CommBeltControlRuite();
            Assert.True(control.Open("127.0.0.1", ((IPEndPoint)belt.LocalEndpoint).Port));
            try
            {
                // A stop with argument 0 followed at once by a run.
                control.StopBelt(0);
                control.RunBelt();
                Assert.True(Until(() => runStop.Count > 0));
                // Waits a further 500 ms, so a late stop frame would be recorded too.
                Thread.Sleep(500);
                // The belt must have been sent only the run value 0.
                Assert.Equal(new[] { 0 }, runStop);
            }
            finally
            {
                control.Close();
                belt.Stop();
            }
        }

        [Fact]
        public void AnAttendanceCodeIsRefusedWhenTheServerAnswersWithoutData()
        {
            int port = FreePort();
            // Answers exactly one request: status 0 with null data and an error code.
            var server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            new Thread(() =>
            {
                var context = server.GetContext();
                byte[] reply = System.Text.Encoding.UTF8.GetBytes("{\"status\":0,\"data\":null,\"errorCode\":\"E01\",\"errorInfo\":\"服务暂不可用\",\"attachInfo\":\"\"}");
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            }) { IsBackground = true }.Start();
            try
            {
                string transData = "";
                // A reply without data makes check return EC_NOT_PASS.
                Assert.Equal(HttpClient.DWSSDK.EC_NOT_PASS, new HttpClient.DWSSDK("http://127.0.0.1:" + port, "station", "station", "P01", "0").check("21000101", "SCAN_CODE", "P01", ref transData));
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void APictureOverOneMegabyteIsCompressedUnderIt()
        {
            string work = Path.Combine(Path.GetTempPath(), "station-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(work, "Cfg"));
            string photo = Path.Combine(work, "photo.bmp");
            // 800 by 600 pixels at 3 bytes gives a stride of 2400 and 1,440,000 bytes of pixel
            // data; the BMP is stored uncompressed, so the file is about 1.44 million bytes.
            using (var bitmap = new System.Drawing.Bitmap(800, 600, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
            {
                var bits = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, 800, 600), System.Drawing.Imaging.ImageLockMode.WriteOnly, bitmap.PixelFormat);
                byte[] noise = new byte[bits.Stride * 600];
                // Seed 1 makes the noise the same in every run.
                new Random(1).NextBytes(noise);
                Marshal.Copy(noise, 0, bits.Scan0, noise.Length);
                bitmap.UnlockBits(bits);
                bitmap.Save(photo, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            string oldDir = Environment.CurrentDirectory;
            // limitPic runs with the work folder as current directory; finally restores it before
            // deleting the folder.
            Environment.CurrentDirectory = work;
            try
            {
                // The uncompressed file starts above the limit of 1.
                Assert.True(ImageTools.lengthOfFile(photo) > 1);
                string compressed = ImageTools.limitPic(photo);
                // The returned path names the compressed file, shown in the message if the assert
                // fails.
                Assert.True(ImageTools.lengthOfFile(compressed) <= 1, compressed);
            }
            finally
            {
                Environment.CurrentDirectory = oldDir;
                Directory.Delete(work, true);
            }
        }

        /// <summary>U typed in the 条码 box, Enter for the test post's prompt.</summary>
        private static void PressU()
        {
            // Only the key handler runs, on a form whose constructor never ran.
            var form = (MainForm)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MainForm));
            GC.SuppressFinalize(form);
            // The newline answers the handler's console prompt, so the call doesn't block.
            Console.SetIn(new StringReader(Environment.NewLine));
            form.GetType().GetMethod("tbBarcode_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, new KeyEventArgs(Keys.U) });
        }

        [Fact]
        public void ACameraImageFiveDotsWideKeepsEachRowInPlace()
        {
            // Two rows of five one-byte pixels: 10 in the first row, 200 in the second.
            byte[] pixels = { 10, 10, 10, 10, 10, 200, 200, 200, 200, 200 };
            // Five isn't a multiple of 4, while GDI+ bitmap rows are padded to 4-byte strides, so
            // the second row reads 200 only if each row is copied to its own place.
            var image = new LogisticsAPIStruct.VslbImage { ImageData = Marshal.AllocHGlobal(pixels.Length), dataSize = pixels.Length, width = 5, height = 2 };
            Marshal.Copy(pixels, 0, image.ImageData, pixels.Length);
            var result = LogisticsAPIStruct.VslbRunResult.GetInstance();
            result.image = Native(image);
            using (var bitmap = new LogisticsCodeEventArgs("camera1", result).OriginalImage)
                for (int x = 0; x < 5; x++)
                {
                    Assert.Equal(10, bitmap.GetPixel(x, 0).R);
                    Assert.Equal(200, bitmap.GetPixel(x, 1).R);
                }
        }

        /// <summary>What Start does once the camera SDK runs: the upload client and the worker loops.</summary>
        private static List<Thread> BehindTheDongle(MainForm form)
        {
            // Loads DWSCfg into _config, whose values build the SDK clients below.
            Call(form, "InitializeCfgSystem");
            Cfgs config = (Cfgs)Field(form, "_config");
            // Barcodes in this list are treated as no code.
            Field(form, "_bestForbiddenBarcodeL", new List<string> { "noread", "" });
            // Set before the loops start, so they don't end at once.
            Field(form, "_runningStatus", true);
            Field(form, "_bestUploadSDK", new HttpClient.DWSSDK(config.UploadInfo.BaseUrl, config.UploadInfo.Key, config.UploadInfo.Secret,
                config.UploadInfo.PipeLine, config.UploadInfo.SortingMode, GlobalInfo.IsKuaiYunMode));
            Field(form, "_sortingServerSDK", new HttpClient.DWSSDK(config.SortingServerInfo.BaseUrl, config.SortingServerInfo.Key, config.SortingServerInfo.Secret));
            GlobalInfo.IsEnableSortCode = true;
            // The three private loop methods each run on their own background thread, returned in
            // this order.
            var loops = new[] { "writeExcel", "bestUploadWV", "ResultProcess" }.Select(loop => new Thread(() => Call(form, loop)) { IsBackground = true }).ToList();
            loops.ForEach(t => t.Start());
            return loops;
        }

        /// <summary>One SDK result: the codes, and for the second callback the weight (g) and volume (mm).</summary>
        private static LogisticsCodeEventArgs Callback(int outputResult, int weight, double length, double width, double height)
        {
            var codes = LogisticsAPIStruct.VslbStringArray.Getinstance();
            // The code's UTF-8 bytes go into the fixed buffer, and strNum says one code is
            // present.
            System.Text.Encoding.UTF8.GetBytes(Bill).CopyTo(codes.szStr, 0);
            codes.strNum = 1;
            var volume = new LogisticsAPIStruct.VslbVolumeInfo { length = length, width = width, height = height, volume = length * width * height };
            var result = LogisticsAPIStruct.VslbRunResult.GetInstance();
            result.codes = Native(codes);
            // A zero-filled result area array, so reading it finds no areas.
            result.resultAreas = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(LogisticsAPIStruct.VslbRectAreaArray)));
            for (int i = 0; i < Marshal.SizeOf(typeof(LogisticsAPIStruct.VslbRectAreaArray)); i++) Marshal.WriteByte(result.resultAreas, i, 0);
            // Volume is present only for the measuring callback; otherwise a null pointer.
            result.volumeInfo = outputResult == 1 ? Native(volume) : IntPtr.Zero;
            result.steadyWeight = weight;
            result.outputResult = outputResult;
            // Ticks are 100 ns, so dividing by 10,000 gives milliseconds.
            result.codeTimeStamp = DateTime.Now.Ticks / 10000;
            return new LogisticsCodeEventArgs("camera1", result);
        }

        private static IntPtr Native(object value)
        {
            // Copies the struct into newly allocated unmanaged memory and returns the pointer the
            // SDK structs hold.
            IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(value));
            Marshal.StructureToPtr(value, p, false);
            return p;
        }

        private static string Store(int port, string family)
        {
            using (var client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
                return client.DownloadString("http://127.0.0.1:" + port + "/__store?family=" + Uri.EscapeDataString(family));
        }

        private static bool Until(Func<bool> condition)
        {
            // 200 tries 100 ms apart, about 20 seconds, before giving up.
            for (int i = 0; i < 200; i++)
            {
                // An exception counts as not yet, so conditions can touch state that isn't ready.
                try { if (condition()) return true; } catch (Exception) { }
                Thread.Sleep(100);
            }
            return false;
        }

        private static object Field(object o, string name, object value = null)
        {
            FieldInfo f = o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            // Null means read only; a null can't be written.
            if (value != null) f.SetValue(o, value);
            return f.GetValue(o);
        }

        private static void Call(object o, string name)
        {
            // Calls a non-public parameterless instance method.
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, null);
        }

        private static int FreePort()
        {
            // Port 0 lets the system pick; the listener stops before returning, so the server can
            // bind that port.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
