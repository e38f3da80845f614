/*
 * Drives the truck-handling WinForms views end to end inside the test process. TruckFixture, made
 * once for each test class that asks for it, picks a free loopback port, runs StubServer on it in
 * a background thread, points ServiceConfigs.xml at that port, signs in and downloads master data.
 * Its Dispose posts a DELETE for each record under the server's /op/ families and puts the config
 * file back. The tests build a form, show it, feed codes to its private key handler by reflection,
 * then poll the form's static scan list and the server's /__store dump until the upload shows. The
 * scan lists are static and the server's store lasts for the whole process, so most tests delete
 * what they added or put back what they changed.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Service;
using NORRAREL.WinForm.Startup;
using Xunit;

namespace Tests.Trucks
{
    /// <summary>
    /// Signs in through the sign-in stand-in against the server stand-in on a free loopback port
    /// (ServiceConfigs.xml written next to the tests, the former one put back), creates the local
    /// databases as the client's sign-in does and downloads the master data.
    /// </summary>
    public class TruckFixture : IDisposable
    {
        /// <summary>
        /// The config file the client reads at start. The constructor overwrites it and Dispose
        /// restores it, so both must use this same path.
        /// </summary>
        private readonly string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ServiceConfigs.FileName);
        /// <summary>
        /// Text of the config file before the fixture ran, or null when there was none. Null makes
        /// Dispose delete the file instead of rewriting it.
        /// </summary>
        private readonly string former;
        /// <summary>
        /// Every URL built here and in the tests uses this port, so it is set before anything talks
        /// to the server.
        /// </summary>
        public readonly int Port;

        /// <summary>
        /// The order of steps matters. The port is fixed before the server starts and before the
        /// config is rewritten, and the config is written before FrmLogin reads it. Any failing
        /// step throws out of the constructor, so every test in the class fails with it.
        /// </summary>
        public TruckFixture()
        {
            // With no sound card, Mono's SoundPlayer spins a pool thread for every prompt, and the
            // views' requests then wait for a free one: build.sh gives ALSA's null device
            // (stubs/sound), and the pool grows at once for the prompts played before.
            ThreadPool.SetMinThreads(64, 64);
            // Binding to port 0 lets the operating system choose a free port. The listener is
            // stopped straight away so the server can bind the same number.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // LocalEndpoint holds the assigned port only once Start has run.
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // As a background thread, the server ends with the test process and does not hold it
            // open.
            new Thread(() => StubServer.Program.Main(new[] { Port.ToString() })) { IsBackground = true }.Start();
            // Read before the overwrite below so Dispose can restore it.
            former = File.Exists(path) ? File.ReadAllText(path) : null;
            File.WriteAllText(path, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "052_NORRARELWinFormStartup", ServiceConfigs.FileName))
                .Replace("127.0.0.1:8099", "127.0.0.1:" + Port));
            // Fresh local databases, made by the sign-in as at the client's start.
            SqlSugarClientFactory.DeleteDataBase("SubSystem.db");
            SqlSugarClientFactory.DeleteDataBase("SubSystemOP.db");
            // The form is never shown; Login is called on it directly. The assertion makes any
            // result but OK fail the fixture, and with it every test that uses the fixture.
            using (var login = new FrmLogin())
            {
                login.Login("admin", "123456");
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
            // Runs before any view opens. Views such as sealing check a scanned next site against
            // this master data.
            new SqliteBasicDataManager().DownloadAllByOneVersionRequestNoInThread();
            // The cache is cleared so views read the freshly downloaded data. The barcode rules
            // are reset too, because the large-item test adds a rule and resets them again when it
            // ends.
            DataCache.Clear();
            BarcodeHelper.Reset();
        }

        /// <summary>
        /// xUnit calls this once, after all tests of the class that holds the fixture have run.
        /// </summary>
        public void Dispose()
        {
            // The server stand-in's store is one per process: what these tests left at the
            // station goes, so later tests count from nothing.
            using (var client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
            {
                // /__store returns a JSON object keyed by family path, and each family is an
                // object keyed by waybill number. Only families whose path starts with /op/ are
                // cleared.
                var families = Newtonsoft.Json.Linq.JObject.Parse(client.DownloadString("http://127.0.0.1:" + Port + "/__store"));
                foreach (var family in families.Properties().Where(f => f.Name.StartsWith("/op/")))
                    foreach (var record in ((Newtonsoft.Json.Linq.JObject)family.Value).Properties())
                    {
                        client.Headers[HttpRequestHeader.ContentType] = "application/json";
                        // Each record is deleted by posting to its own family path with its
                        // waybill number and auxOpCode DELETE. This is the same shape of request
                        // that Post sends.
                        client.UploadString("http://127.0.0.1:" + Port + family.Name, new Newtonsoft.Json.Linq.JObject { ["waybillNo"] = record.Name, ["auxOpCode"] = "DELETE" }.ToString());
                    }
            }
            // Puts the former config file back, or removes the file when the fixture created it.
            if (former == null) File.Delete(path); else File.WriteAllText(path, former);
        }

        /// <summary>
        /// Returns the server's raw JSON for one family. Tests search this text with Contains, so a
        /// code found in any field of any record counts as present.
        /// </summary>
        public string Store(string family)
        {
            // EscapeDataString encodes the slashes of a family such as /op/truck, so the whole
            // path stays one query value.
            using (var client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
                return client.DownloadString("http://127.0.0.1:" + Port + "/__store?family=" + Uri.EscapeDataString(family));
        }

        /// <summary>
        /// Sends raw JSON to a path on the server. Tests use it to seed records that a view will
        /// later look up.
        /// </summary>
        public void Post(string path, string json)
        {
            using (var client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                client.UploadString("http://127.0.0.1:" + Port + path, json);
            }
        }
    }

    /// <summary>
    /// Each view as the main window opens it: scans go through the form's own key handler, the
    /// background worker uploads to the server stand-in, Delete removes the row on the server and
    /// locally.
    /// </summary>
    [Collection("ServiceConfigs")]
    public class TruckViewTests : IClassFixture<TruckFixture>
    {
        private readonly TruckFixture fixture;

        public TruckViewTests(TruckFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Polls the condition up to 300 times, 50 ms apart, which is about 15 seconds in all. It
        /// returns false when time runs out, and the caller's assertion then shows its message.
        /// </summary>
        public static bool Until(Func<bool> condition)
        {
            for (int i = 0; i < 300; i++)
            {
                // Pumps the message loop on every pass. Without this, work queued to the UI thread
                // could not run while the loop blocks that thread.
                Application.DoEvents();
                // Any exception from the condition, such as a failed dynamic member lookup, counts
                // as false, and the polling goes on.
                try { if (condition()) return true; } catch (Exception) { }
                Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>
        /// Walks from the runtime type up through its base types, because GetField with these flags
        /// does not return private fields declared on a base class. The first match wins. It
        /// returns null when no type has the name, and the callers' casts and member reads then
        /// fail on the null.
        /// </summary>
        public static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f.GetValue(o);
            }
            return null;
        }

        /// <summary>
        /// Acts like a scanner: it fills txtScan and calls the handler with Enter directly, without
        /// focus or real key events. The sender passed is null, so the handler must not rely on it.
        /// </summary>
        public static void Scan(Form form, string code)
        {
            ((Control)Field(form, "txtScan")).Text = code;
            // GetMethod with these flags does not search base classes for private methods.
            // txtScan_KeyDown must therefore be declared on the form's own class.
            form.GetType().GetMethod("txtScan_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, new KeyEventArgs(Keys.Enter) });
        }

        /// <summary>
        /// Tests pass this label's text as their assertion message, so a refused scan shows the
        /// view's own reason.
        /// </summary>
        public static string Message(Form form) => ((Control)Field(form, "lblShowErrorMsg")).Text;

        /// <summary>Answers the next message box (the delete confirmation) with Yes.</summary>
        public static void AnswerYes()
        {
            // A WinForms timer ticks on the UI thread whenever messages are pumped. It therefore
            // fires inside the modal message box's own loop, which the delete starts after this
            // returns.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The box is found among the open forms by type name, since it is shown here as an
                // ordinary form.
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (box != null)
                {
                    // The timer is stopped before answering, so it answers only this one box.
                    timer.Stop();
                    // Setting DialogResult on a modal form closes it, and its ShowDialog call
                    // returns that value.
                    box.DialogResult = DialogResult.Yes;
                }
            };
            timer.Start();
        }

        private static void Delete(Form form, DataGridView grid)
        {
            // CurrentCell cannot be set to a hidden column, so the first visible column is chosen.
            // Only row 0 is selected, and the call throws if the grid is empty.
            grid.CurrentCell = grid.Rows[0].Cells[grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index];
            // The view's HotKeyF2 handler is called as its delete key, on the row just made
            // current.
            form.GetType().GetMethod("HotKeyF2", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
        }

        /// <summary>
        /// A tag view: the tag (and seals) go into the list its worker uploads, the server holds
        /// the record under the tag, and Delete takes it off the server and the list.
        /// </summary>
        private void TagViewJob(Form form, string family, string tag, params string[] seals)
        {
            // The using block disposes the form even when an assertion fails, so the view never
            // outlives its test.
            using (form)
            {
                form.Show();
                // Seals come before the tag. The assertion below expects one row in all, however
                // many seals were scanned first.
                foreach (string seal in seals) Scan(form, seal);
                Scan(form, tag);
                // The list is a static property, read with a null target. It outlives the form and
                // is shared by every instance of that view.
                var list = (IList)form.GetType().GetProperty("ScanedList").GetValue(null);
                Assert.True(list.Count == 1, Message(form));
                // dynamic lets the same code read UploadStatus and UploadResult from whichever row
                // type the view keeps.
                dynamic row = list[0];
                // Convert.ToString lets a status held as a number or as a string pass alike. The
                // message is evaluated after Until returns, so it shows the row's final upload
                // result.
                Assert.True(Until(() => Convert.ToString(row.UploadStatus) == "2"), (string)row.UploadResult);
                Assert.Contains(tag, fixture.Store(family));
                foreach (string seal in seals) Assert.Contains(seal, fixture.Store(family));

                // A second scan of the same tag must not add a row.
                Scan(form, tag);
                Assert.Equal(1, list.Count);

                // Delete has to clear the row from both the static list and the server's store.
                Delete(form, (DataGridView)Field(form, "grid"));
                Assert.Empty(list);
                Assert.DoesNotContain(tag, fixture.Store(family));
            }
        }

        [Fact]
        public void DepartureTakesATruckTagAndUploadsIt()
        {
            // Departure and arrival use the same tag under the same family. Each test deletes its
            // record before it ends.
            TagViewJob(new NORRAREL.SubSystem.TruckStart.FrmNewStartTruck(), "/op/truck", "C210000001");
        }

        [Fact]
        public void ArrivalTakesATruckTagAndUploadsIt()
        {
            TagViewJob(new NORRAREL.SubSystem.TruckArrive.FrmNewArriveTruck(), "/op/truck", "C210000001");
        }

        [Fact]
        public void UnsealingTakesSealsAndATruckTagAndUploadsThem()
        {
            TagViewJob(new NORRAREL.SubSystem.SolutionCar.FrmSolutionCar(), "/op/truck", "C210000001", "F210000001", "F210000002");
        }

        [Fact]
        public void ArrivalAndUnsealingTakesSealsAndATruckTagAndUploadsThem()
        {
            // This view keeps its records under its own family, the one the inbound unloading test
            // seeds to make its truck known.
            TagViewJob(new NORRAREL.SubSystem.ArriveAndSolution.FrmArriveAndSolution(), "/op/arriveAndSolution", "C210000001", "F210000001");
        }
    
        /// <summary>
        /// A container view: the bag (or truck tag), then a parcel go into the list its worker uploads with the
        /// container's main record, the server holds the parcel, a second scan of it is refused,
        /// and Delete takes it off the server and the list.
        /// </summary>
        private void ContainerViewJob(Form form, string list, string family, string parcel, string container = "B210000001")
        {
            // The name of the list property differs from view to view, so the caller passes it in.
            // The container defaults to a bag code; inbound unloading passes a truck tag instead.
            using (form)
            {
                form.Show();
                // The container is scanned first. The parcel scan after it makes the single row,
                // and both codes must reach the server's store.
                Scan(form, container);
                Scan(form, parcel);
                var rows = (IList)form.GetType().GetProperty(list).GetValue(null);
                Assert.True(rows.Count == 1, Message(form));
                dynamic row = rows[0];
                Assert.True(Until(() => Convert.ToString(row.UploadStatus) == "2"), (string)row.UploadResult);
                Assert.Contains(parcel, fixture.Store(family));
                Assert.Contains(container, fixture.Store(family));

                // A repeated parcel is refused, so the count stays at one.
                Scan(form, parcel);
                Assert.Equal(1, rows.Count);

                Delete(form, (DataGridView)Field(form, "grid"));
                Assert.Empty(rows);
                Assert.DoesNotContain(parcel, fixture.Store(family));
            }
        }

        [Fact]
        public void InboundUnloadingTakesATruckTagAndItsParcels()
        {
            // A truck the station took through 到车解封扫描 is known to the server.
            fixture.Post("/op/arriveAndSolution", "{\"waybillNo\":\"C210000099\",\"opCode\":\"160\",\"orgCode\":\"210001\"}");
            // The container passed here must be the waybill just seeded, C210000099.
            ContainerViewJob(new NORRAREL.SubSystem.DownCarIn.FrmDownCarIn(), "ScanDownCarInList", "/op/container/inboundUnload", "770000000002", "C210000099");
        }

        [Fact]
        public void InboundUnloadingForTheCameraLineTakesABagAndItsParcels()
        {
            ContainerViewJob(new NORRAREL.SubSystem.DownCarInForCamera.FrmDownCarInForCamera(), "ScanDownCarInList", "/op/container/inboundUnload", "770000000003");
        }

        [Fact]
        public void OutboundUnloadingTakesABagAndItsParcels()
        {
            ContainerViewJob(new NORRAREL.SubSystem.TruckUnLoading.FrmTruckUnLoading(), "ScanedList", "/op/container/outboundUnload", "770000000004");
        }
    
        /// <summary>
        /// Invokes a method by name on the runtime type. A private method must be declared on that
        /// class, and an overloaded name makes GetMethod throw an ambiguity error.
        /// </summary>
        private static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        [Fact]
        public void SealingTakesAPlateASealAndATruckTagAndUploadsThem()
        {
            // Sealing keeps its own list of StartCarInfo rows and is checked both on the server
            // and in the local store.
            using (var form = new NORRAREL.SubSystem.SealCar.FrmSealCar())
            {
                form.Show();
                ((Control)Field(form, "txtPlateNo")).Text = "沪A12345";
                // The plate is typed into its box first. Then the seal and the tag together make
                // one row.
                Scan(form, "F210000003");
                Scan(form, "C210000001");
                var list = NORRAREL.SubSystem.SealCar.FrmSealCar.ScanedList;
                Assert.True(list.Count == 1, Message(form));
                var row = list[0];
                // The row's op code is checked before the upload wait, so a wrong code fails at
                // once.
                Assert.Equal("139", row.OpCode);
                Assert.True(Until(() => row.UploadStatus == 2), row.UploadResult);
                Assert.Contains("F210000003", fixture.Store("/op/truck"));
                // SealCarBiz looks the tag up in the local store. It must hold the tag after
                // upload and lose it after delete.
                Assert.True(new NORRAREL.SubSystem.SealCar.SealCarBiz().ExistWaybillNo("C210000001"));

                ((dynamic)Field(form, "gridView1")).SelectRow(0);
                // AnswerYes is armed before the click, because btnDelete_Click blocks in its
                // confirmation box until the timer answers it.
                AnswerYes();
                Call(form, "btnDelete_Click", null, EventArgs.Empty);
                Assert.True(list.Count == 0, Message(form));
                // Both the server and the local store must drop the tag.
                Assert.DoesNotContain("C210000001", fixture.Store("/op/truck"));
                Assert.False(new NORRAREL.SubSystem.SealCar.SealCarBiz().ExistWaybillNo("C210000001"));
            }
        }

        [Fact]
        public void SealingRefusesANextSiteTheMasterDataLacks()
        {
            // The server names a next site that the station's master data doesn't hold.
            fixture.Post("/op/container/load", "{\"waybillNo\":\"770000000077\",\"containerNo\":\"C210000077\",\"nextOrgCode\":\"999999\"}");
            // The seeded record links C210000077 to a next site missing from master data, so
            // scanning that tag triggers the check.
            using (var form = new NORRAREL.SubSystem.SealCar.FrmSealCar())
            {
                form.Show();
                ((Control)Field(form, "txtPlateNo")).Text = "沪A12345";
                Scan(form, "F210000004");
                Scan(form, "C210000077");
                // The scan is refused before anything is listed, and the label must show the
                // view's exact mismatch text.
                Assert.Empty(NORRAREL.SubSystem.SealCar.FrmSealCar.ScanedList);
                Assert.Equal("网点编号和网点名称不匹配", Message(form));
            }
        }

        [Fact]
        public void SealingThatTheLocalStoreRefusesIsNeitherListedNorCounted()
        {
            // The local table is away, so the insert throws.
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
                db.Ado.GetInt("ALTER TABLE OpDepartCar RENAME TO OpDepartCarAway", null);
            // The finally block renames the table back even when an assertion fails, so later
            // tests and later runs find OpDepartCar again.
            try
            {
                using (var form = new NORRAREL.SubSystem.SealCar.FrmSealCar())
                {
                    form.Show();
                    ((Control)Field(form, "txtPlateNo")).Text = "沪A12345";
                    Scan(form, "F210000005");
                    Scan(form, "C210000001");
                    // A failed local save must show its message instead of failing silently.
                    Assert.Equal("本地保存失败", Message(form));
                    Assert.Empty(NORRAREL.SubSystem.SealCar.FrmSealCar.ScanedList);
                    // The scanned-count label stays at 0, so a refused save is never counted.
                    Assert.Equal("0", ((Control)Field(form, "lblScannedNo")).Text);
                }
            }
            finally
            {
                using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
                    db.Ado.GetInt("ALTER TABLE OpDepartCarAway RENAME TO OpDepartCar", null);
            }
        }

        [Fact]
        public void LoadingTakesATruckTagAndItsParcelsAndUploadsThem()
        {
            // Loading adds lookups to the server: the tag brings its line data, a wanted parcel is
            // held back, and a delete the server refuses is reported.
            using (var form = new NORRAREL.SubSystem.TruckLoading.FrmNewUpTruck())
            {
                form.Show();
                // The tag the server holds brings its line and frequency.
                Scan(form, "C210000001");
                // The expected text comes from what the server holds for this tag, filled in by
                // the tag scan alone.
                Assert.Equal("早班", ((Control)Field(form, "txtLineFreq")).Text);
                Scan(form, "770000000005");
                var list = NORRAREL.SubSystem.TruckLoading.FrmNewUpTruck.ScanUpTruckList;
                Assert.True(list.Count == 1, Message(form));
                var row = list[0];
                Assert.True(Until(() => row.UploadStatus == 2), row.UploadResult);
                // The store text is read once, and both the parcel and its tag must appear in it.
                string store = fixture.Store("/op/container/load");
                Assert.Contains("770000000005", store);
                Assert.Contains("C210000001", store);
                var biz = new NORRAREL.SubSystem.TruckLoading.UpCarBiz();
                // UpCarBiz checks the local store. It must hold the parcel after upload and lose
                // it after delete.
                Assert.True(biz.ExistWaybillNo("770000000005"));

                Scan(form, "770000000005");
                // A repeated parcel is not listed a second time.
                Assert.Equal(1, list.Count);

                ((dynamic)Field(form, "grvUpCarView")).SelectRow(0);
                AnswerYes();
                Call(form, "btnDelete_Click", null, EventArgs.Empty);
                Assert.True(list.Count == 0, Message(form));
                Assert.DoesNotContain("770000000005", fixture.Store("/op/container/load"));
                Assert.False(biz.ExistWaybillNo("770000000005"));
                // A wanted parcel scanned directly is held back (通缉件), as 一键上车 holds it back.
                Scan(form, "770000000009");
                // The held-back parcel adds no row, and the message names it as wanted.
                Assert.Empty(list);
                Assert.Contains("通缉", Message(form));

                // A typed number held nowhere: the server's refusal is what the view shows.
                ((Control)Field(form, "txtScan")).Text = "770000000005";
                // The earlier delete emptied the list, so nothing is selected. The delete then
                // acts on the typed number, and the expected message begins with that number.
                AnswerYes();
                Call(form, "btnDelete_Click", null, EventArgs.Empty);
                Assert.StartsWith("770000000005 删除失败", Message(form));
            }
        }
    
        [Fact]
        public void LoadingAfterARefusedReturnParcelSavesTheNextParcelAsNormal()
        {
            // The refused return parcel must leave nothing behind that changes how the next parcel
            // is saved.
            using (var form = new NORRAREL.SubSystem.TruckLoading.FrmNewUpTruck())
            {
                form.Show();
                Scan(form, "C210000001");
                // A return parcel (R02T) that the server holds back as wanted.
                Scan(form, "R02T770000000009");
                var list = NORRAREL.SubSystem.TruckLoading.FrmNewUpTruck.ScanUpTruckList;
                // The return parcel is refused, so the list stays empty before the plain parcel is
                // scanned.
                Assert.Empty(list);
                Scan(form, "770000000007");
                Assert.True(list.Count == 1, Message(form));
                // The plain parcel is saved with IoType 00, not with any type carried over from
                // the refused return parcel.
                Assert.Equal("00", list[0].IoType);
            }
        }

        [Fact]
        public void LoadingSavesALargeItemSubWaybill()
        {
            // A station whose scan rules hold a CAE waybill rule: its codes are large-item sub waybills.
            BarcodeHelper.BarcodeList.Insert(0, new NORRAREL.SubSystem.Mdm.Contract.ScanRuleInfo { Code = "CODE0001", Prefix = "CAE", ScanLength = 13, CharType = 0, Used = "Y" });
            // Reset in the finally block drops the added rule even when an assertion fails, so
            // other tests see only downloaded rules.
            try
            {
                using (var form = new NORRAREL.SubSystem.TruckLoading.FrmNewUpTruck())
                {
                    form.Show();
                    Scan(form, "C210000001");
                    // CAE7700000001 is 13 characters and starts with CAE, so it matches the rule's
                    // Prefix and ScanLength.
                    Scan(form, "CAE7700000001");
                    var list = NORRAREL.SubSystem.TruckLoading.FrmNewUpTruck.ScanUpTruckList;
                    Assert.True(list.Count == 1, Message(form));
                    Assert.True(Until(() => list[0].UploadStatus == 2), list[0].UploadResult);
                    Assert.Contains("CAE7700000001", fixture.Store("/op/container/load"));
                }
            }
            finally
            {
                BarcodeHelper.Reset();
            }
        }

        [Fact]
        public void OneKeyLoadingLoadsTheStationsParcelsAndExportsTheWantedOnes()
        {
            // Seeds two parcels at the signed-in station, both bound for 310001. Only 770000000006
            // is expected in the load list, and 770000000009 in the wanted export.
            using (var client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                client.UploadString("http://127.0.0.1:" + fixture.Port + "/op/taking", "{\"waybillNo\":\"770000000006\",\"orgCode\":\"" + AuthManager.AuthUserInfo.StationId + "\",\"desOrgCode\":\"310001\"}");
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                client.UploadString("http://127.0.0.1:" + fixture.Port + "/op/taking", "{\"waybillNo\":\"770000000009\",\"orgCode\":\"" + AuthManager.AuthUserInfo.StationId + "\",\"desOrgCode\":\"310001\"}");
            }
            // A fresh temp folder is made the current directory, so the single file found there
            // later is the export. The finally block restores the directory and deletes the
            // folder.
            string folder = Path.Combine(Path.GetTempPath(), "trucks-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string former = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            try
            {
                // These values are set inside the dialog callbacks and checked after the form
                // closes. listed stays null if the import dialog never opened.
                string[] listed = null;
                string loaded = null;
                object wantedDesOrg = null;
                using (var form = new NORRAREL.SubSystem.TruckLoading.FrmNewUpTruck())
                {
                    form.Show();
                    Scan(form, "C210000001");
                    // 一键上车's dialog lists the parcels on its Load; its buttons load them and open the wanted ones.
                    OnOpen<NORRAREL.SubSystem.TruckLoading.FrmLoadingImport>(import =>
                    {
                        // Takes the first cell of each row, which holds the listed waybill
                        // numbers.
                        listed = ((DataGridView)Field(import, "grid")).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
                        ((Button)Field(import, "btnLoad")).PerformClick();
                        // Read after btnLoad's click returns, so it holds the summary of that
                        // load.
                        loaded = ((Control)Field(import, "lblInfo")).Text;
                        // Armed before btnWanted is clicked, because that click opens the wanted
                        // list modally and blocks until it closes.
                        OnOpen<NORRAREL.SubSystem.TruckLoading.FrmWantedList>(wanted =>
                        {
                            var view = (DevExpress.XtraGrid.Views.Grid.GridView)Field(wanted, "gridView1");
                            // The destination column of the first wanted row, checked against
                            // 310001 after the form closes.
                            wantedDesOrg = view.GetRowCellValue(0, (DevExpress.XtraGrid.Columns.GridColumn)Field(wanted, "colDatoubi"));
                            // Answers whatever other modal form the export opens. It clicks a
                            // button whose text contains the English or Chinese word for save, or
                            // else closes the dialog with OK.
                            var timer = new System.Windows.Forms.Timer { Interval = 200 };
                            timer.Tick += (s, e) =>
                            {
                                // f != wanted leaves out the wanted list itself, which is also
                                // modal.
                                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f != wanted);
                                var save = dialog?.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Contains("Save") || b.Text.Contains("保存"));
                                if (save != null) save.PerformClick();
                                else if (dialog != null) dialog.DialogResult = DialogResult.OK;
                            };
                            timer.Start();
                            // Mono's save dialog opens in the folder it last saved to (kept in ~/.mono/mwf_config).
                            typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue", BindingFlags.Static | BindingFlags.Public)
                                .Invoke(null, new object[] { "FileDialog", "LastFolder", folder });
                            // Returns once the save dialog is answered. The timer is then stopped
                            // so it cannot act on a later dialog.
                            Call(wanted, "btn_ExportNoEmp_Click", null, EventArgs.Empty);
                            timer.Stop();
                        });
                        ((Button)Field(import, "btnWanted")).PerformClick();
                    });
                    ((DevExpress.XtraEditors.SimpleButton)Field(form, "btnOneLoad")).PerformClick();
                    // PerformClick returns only after the nested dialogs have closed, so listed is
                    // set by now unless the import dialog never opened.
                    Assert.True(listed != null, Message(form));
                }
                // Only the parcel that is not wanted appears in the load list.
                Assert.Equal(new[] { "770000000006" }, listed);
                Assert.Equal("上车成功 1 件，失败 0 件", loaded);
                Assert.Contains("770000000006", fixture.Store("/op/container/load"));
                // The loaded parcel must be both on the server and in the local store.
                Assert.True(new NORRAREL.SubSystem.TruckLoading.UpCarBiz().ExistWaybillNo("770000000006"));
                Assert.Equal("310001", wantedDesOrg);
                // Single fails if the export wrote no file or more than one.
                string file = Directory.GetFiles(folder).Single();
                using (var stream = File.OpenRead(file))
                {
                    // Read with NPOI's HSSF reader, so the export must be an .xls workbook. Row 0
                    // is the header, and row 1 holds the wanted parcel with its destination in
                    // column 1.
                    var sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(stream).GetSheetAt(0);
                    Assert.Equal("运单号码", sheet.GetRow(0).GetCell(0).StringCellValue);
                    Assert.Equal("770000000009", sheet.GetRow(1).GetCell(0).StringCellValue);
                    Assert.Equal("310001", sheet.GetRow(1).GetCell(1).StringCellValue);
                }
            }
            finally
            {
                // The current directory is restored before the folder is deleted, because the
                // folder cannot be removed while it is still the current directory.
                Environment.CurrentDirectory = former;
                Directory.Delete(folder, true);
            }
        }

        /// <summary>Once a T opens (a modal dialog), acts in it and closes it.</summary>
        private static void OnOpen<T>(Action<T> act) where T : Form
        {
            // Polls every 200 ms on the UI thread, and keeps ticking inside a modal dialog's loop.
            // On the first tick that finds an open T, it stops the timer, runs act, and closes the
            // form even when act throws.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (form == null) return;
                timer.Stop();
                try { act(form); } finally { form.Close(); }
            };
            timer.Start();
        }

        [Fact]
        public void TrimmingTheScanListsKeepsTheNewestRows()
        {
            // Both views get the same main form as FrmMain before DoClear runs.
            using (var main = new FrmMainBase())
            using (var loading = new NORRAREL.SubSystem.TruckLoading.FrmNewUpTruck { FrmMain = main })
            using (var sealing = new NORRAREL.SubSystem.SealCar.FrmSealCar { FrmMain = main })
            {
                // Reading Handle creates the main window's handle, and the assertion confirms that
                // it exists.
                Assert.NotEqual(IntPtr.Zero, main.Handle);
                var loaded = NORRAREL.SubSystem.TruckLoading.FrmNewUpTruck.ScanUpTruckList;
                var sealed_ = NORRAREL.SubSystem.SealCar.FrmSealCar.ScanedList;
                // Past 1000 (loading) and 2000 (sealing) rows, DoClear removes the given number of
                // the oldest rows, which lie at the tail.
                for (int i = 0; i < 2004; i++)
                {
                    // Rows are appended in order, so row i has waybill i. Loading gets 1004 rows
                    // and sealing gets 2004.
                    if (i < 1004) loaded.Add(new NORRAREL.SubSystem.Service.Contract.Model.UpCarInfo { WaybillNo = i.ToString() });
                    sealed_.Add(new NORRAREL.SubSystem.Service.Contract.Model.StartCarInfo { WaybillNo = i.ToString() });
                }
                // Each call removes three rows from the end of its list.
                loading.DoClear(3);
                sealing.DoClear(3);
                // Loading goes from 1004 rows to 1001: rows 1001 to 1003 are removed, leaving
                // waybills 0 to 1000. Sealing goes from 2004 to 2001, leaving waybills 0 to 2000.
                Assert.Equal(Enumerable.Range(0, 1001).Select(i => i.ToString()), loaded.Select(r => r.WaybillNo));
                Assert.Equal(Enumerable.Range(0, 2001).Select(i => i.ToString()), sealed_.Select(r => r.WaybillNo));
            }
        }
    }
}
