/*
 * Drives the printer-taking view through reflection. One test opens the view from the signed-in
 * main window, drops its SQLite table in the middle of a scan, and checks that the error reaches a
 * message box. Three others call the form's private DoClear, txtMaterialName_Leave and DoRefresh
 * directly on a form attached to a bare FrmMainBase. OpRecordTakingList is static and shared by
 * every form, so the two list tests assign it before calling in. The upload test also takes the
 * form's static syncObj so it can race inserts against refreshes.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.AliPayPrinter;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.WinForm.Startup;
using Tests.Pickup;
using Tests.Trucks;
using Xunit;
using static Tests.Trucks.TruckViewTests;

namespace Tests.AliPayPrinter
{
    /// <summary>支付宝打印 as the main window opens it, signed in against the server stand-in (the trucks' fixture).</summary>
    public class AliPayPrinterViewTests : TruckFixtureTests
    {
        public AliPayPrinterViewTests(TruckFixture fixture) : base(fixture)
        {
        }

        [Fact]
        public void AFailureToStoreASavedCodeIsShown()
        {
            var shown = new List<string>();
            // A WinForms timer ticks through the UI thread's message loop. Boxes are therefore
            // collected and closed only while that loop runs, and a modal box left open would hold
            // up the scan that raised it.
            var dismiss = new System.Windows.Forms.Timer { Interval = 200 };
            dismiss.Tick += (s, e) =>
            {
                // ToList copies the matches first, because closing a box changes
                // Application.OpenForms while it is being enumerated.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // The text comes from the box's private msgbox_text field. If that field is
                    // renamed, GetField returns null and this line throws.
                    shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    box.Close();
                }
            };
            // A separate connection to the same database file the view writes to, so the test can
            // change the schema underneath the view.
            using (var connection = new SQLiteConnection(SqlSugarClientFactory.ConnectionStringBuilder("SubSystemOP.db")))
            using (var main = new FrmMain())
            {
                var view = PickupViewTests.Open(main, "/Printer/FrmTaking");
                // A blank code (新空码) for 湖北省 with its material, a weight and the courier.
                ((LookUpEdit)Field(view, "lueCodeFlag")).EditValue = "XKM";
                ((LookUpEdit)Field(view, "lueProv")).EditValue = "湖北省";
                ((Control)Field(view, "txtMaterialName")).Text = "支付宝新空码面单";
                ((Control)Field(view, "txtMaterialId")).Text = "ZFB101";
                ((Control)Field(view, "txtInputWeight")).Text = "1";
                // This scan goes in while the table still exists; only the waybill scan below has
                // to save a row.
                PickupViewTests.ScanBox(view, "21000101");
                // The local store fails: its table is gone.
                connection.Open();
                // The table's CREATE statement is kept from sqlite_master before the drop, so the
                // finally block can rebuild the table, empty, for later tests.
                var create = new SQLiteCommand("SELECT sql FROM sqlite_master WHERE name = 'OpRecordTaking'", connection).ExecuteScalar().ToString();
                new SQLiteCommand("DROP TABLE OpRecordTaking", connection).ExecuteNonQuery();
                try
                {
                    // Started just before the failing scan, so only boxes shown from here on are
                    // recorded.
                    dismiss.Start();
                    PickupViewTests.ScanBox(view, "8800000000000001");
                    // The failure message must name the missing table. On a timeout, the assertion
                    // reports the view's message and every box text seen, joined by '|'.
                    Assert.True(Until(() => shown.Any(m => m.Contains("OpRecordTaking"))), Message(view) + string.Join("|", shown));
                }
                finally
                {
                    dismiss.Dispose();
                    // Runs even when the assertion fails, because the database file is shared with
                    // the other tests.
                    new SQLiteCommand(create, connection).ExecuteNonQuery();
                }
                view.Close();
            }
        }
    }

    /// <summary>
    /// Calls private FrmPrinterNew members directly, with no server, on a form whose FrmMain is a
    /// FrmMainBase that is never shown.
    /// </summary>
    public class AliPayPrinterTests
    {
        [Fact]
        public void TheClearThreadTrimsTheOldestRowsFromTheTail()
        {
            using (var main = new FrmMainBase())
            using (var form = new FrmPrinterNew { FrmMain = main })
            {
                // A control has no window handle until it is created or Handle is read; both are
                // done here so the main window has one before the private methods run.
                main.CreateControl();
                var handle = main.Handle;
                FrmPrinterNew.OpRecordTakingList = Enumerable.Range(0, 1005).Select(i => new NewOpRecordTakingInfo { WaybillNo = i.ToString() }).ToList();

                // DoClear gets 3 on a list of 1005 rows, and 1002 rows must remain. Rows "0" to
                // "1001" stay in order, so the three removed are "1002" to "1004" at the tail.
                typeof(FrmPrinterNew).GetMethod("DoClear", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { 3 });

                Assert.Equal(Enumerable.Range(0, 1002).Select(i => i.ToString()), FrmPrinterNew.OpRecordTakingList.Select(r => r.WaybillNo));
            }
        }

        [Fact]
        public void AMaterialIdTypedInOtherCaseFillsTheIdAndName()
        {
            using (var main = new FrmMainBase())
            using (var form = new FrmPrinterNew { FrmMain = main })
            {
                // The source is keyed by material type and then by id. Setting MaterialType to GXM
                // selects the inner table that holds ZFB001.
                AliPayMaterialDataService.Instance.SetMaterialSource(new Dictionary<string, Dictionary<string, string>> { { "GXM", new Dictionary<string, string> { { "ZFB001", "支付宝个性码信封" } } } });
                AliPayMaterialDataService.Instance.MaterialType = "GXM";
                var name = (Control)Field(form, "txtMaterialName");
                // A leading space and lower case: the expectations below require the handler to
                // still find ZFB001 and write back both the stored id and its name.
                name.Text = " zfb001";

                typeof(FrmPrinterNew).GetMethod("txtMaterialName_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { name, EventArgs.Empty });

                Assert.Equal("ZFB001", ((Control)Field(form, "txtMaterialId")).Text);
                Assert.Equal("支付宝个性码信封", name.Text);
            }
        }

        [Fact]
        public void TheUploadRefreshWaitsForASaveInsertingIntoTheList()
        {
            using (var main = new FrmMainBase())
            using (var form = new FrmPrinterNew { FrmMain = main })
            {
                main.CreateControl();
                var handle = main.Handle;
                FrmPrinterNew.OpRecordTakingList = Enumerable.Range(0, 1000).Select(i => new NewOpRecordTakingInfo { Id = i.ToString(), WaybillNo = i.ToString() }).ToList();
                var uploaded = Enumerable.Range(0, 10).Select(i => new NewOpRecordTakingInfo { Id = i.ToString(), UploadStatus = "2" }).ToList();
                // A save inserts on another thread under the form's lock, as AddTaking does.
                var syncObj = typeof(FrmPrinterNew).GetField("syncObj", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                // Inserts 20,000 rows at the head under syncObj. The original rows keep moving
                // further down while DoRefresh runs.
                var saving = new Thread(() =>
                {
                    for (int i = 0; i < 20000; i++)
                        lock (syncObj) FrmPrinterNew.OpRecordTakingList.Insert(0, new NewOpRecordTakingInfo { Id = "new" + i });
                });
                saving.Start();
                var refresh = typeof(FrmPrinterNew).GetMethod("DoRefresh", BindingFlags.Instance | BindingFlags.NonPublic);
                // Refreshes run back to back for as long as the inserting thread is alive, so
                // calls overlap the inserts.
                while (saving.IsAlive)
                    refresh.Invoke(form, new object[] { uploaded });
                saving.Join();

                // Only rows with a one-character Id ("0" to "9") were in the uploaded set. Each
                // must end with status 2 even though the inserts pushed it down by up to 20,000
                // places.
                Assert.All(FrmPrinterNew.OpRecordTakingList.Where(r => r.Id.Length == 1), r => Assert.Equal("2", r.UploadStatus));
            }
        }
    }
}
