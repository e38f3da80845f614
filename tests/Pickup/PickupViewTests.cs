using System;
using System.Collections;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.WinForm.Startup;
using Tests.Handout;
using Tests.Trucks;
using Xunit;
using static Tests.Trucks.TruckViewTests;
using static Tests.Pickup.PickupViewTests;

namespace Tests.Pickup
{
    /// <summary>
    /// The pickup views as the main window opens them, signed in against the server stand-in
    /// (the trucks' fixture): a scan with a weight goes through the form's scan box, the row is
    /// stored in SubSystemOP.db, shown and uploaded by the view's worker; a second scan is refused;
    /// Delete removes it on the server and locally.
    /// </summary>
    public partial class PickupViewTests : TruckFixtureTests
    {
        public PickupViewTests(TruckFixture fixture) : base(fixture)
        {
        }

        /// <summary>Answers the message boxes with No (the work-site and scale set-up questions) while the view opens.</summary>
        public static FrmBase Open(FrmMain main, string route)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (box != null) box.DialogResult = DialogResult.No;
            };
            timer.Start();
            main.Show();
            main.OpenView(route);
            var view = ClientSession.Views(main).Last();
            Assert.True(view.GetType().GetCustomAttribute<ViewAttribute>().Route == route, ClientSession.Status(main));
            for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            timer.Stop();
            // The main window's master-data download reports to it from a thread of its own: it ends before the window goes.
            Assert.True(Until(() => ClientSession.Status(main) == "基础资料下载完成"), ClientSession.Status(main));
            return view;
        }

        /// <summary>A static of the view's own type (the main window loads the part by path).</summary>
        public static object Static(Form view, string name) => view.GetType().GetProperty(name).GetValue(null);

        public static void ScanBox(Form form, string code)
        {
            var box = (Control)Field(form, "txtScan");
            box.Text = code;
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
            Application.DoEvents();
        }

        public static string LocalStatus(string table, string id)
        {
            using (var connection = new SQLiteConnection(SqlSugarClientFactory.ConnectionStringBuilder("SubSystemOP.db")))
            using (var command = new SQLiteCommand($"SELECT UploadStatus FROM {table} WHERE Id = @id", connection))
            {
                command.Parameters.AddWithValue("@id", id);
                connection.Open();
                return command.ExecuteScalar()?.ToString();
            }
        }

        /// <summary>Deletes the row of a waybill typed into the scan box, confirming the question.</summary>
        public static void DeleteTyped(Form view, string waybillNo)
        {
            ((Control)Field(view, "txtScan")).Text = waybillNo;
            AnswerYes();
            ((Button)Field(view, "btnDelete")).PerformClick();
        }

        /// <summary>揽发合一 with truck tag C210000001 on line L2100001, the frequency picked from the line's frequency list.</summary>
        public static FrmBase OpenTakingAndLoading(FrmMain main)
        {
            var view = Open(main, "/TruckLoading/FrmNewTakingAndUpTruck");
            Assert.True(Until(() => Static(view, "TakingAndUpTruckInfoList") != null));
            ScanBox(view, "C210000001");
            Assert.Equal("L2100001", ((Control)Field(view, "txtLine")).Text);
            ScanBox(view, "L2100001");
            ((DevExpress.XtraEditors.LookUpEdit)Field(view, "txtLineFreq")).EditValue = "F21000101";
            return view;
        }

        /// <summary>Imports these lines through the dialog the view's 批量 button opens; returns the dialog's message.</summary>
        public static string Import(Form view, string dialogType, params string[] lines)
        {
            string file = Path.GetTempFileName(), result = null;
            File.WriteAllLines(file, lines);
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == dialogType);
                if (dialog == null) return;
                timer.Stop();
                ((Control)Field(dialog, "txtFile")).Text = file;
                ((Button)Field(dialog, "btnImport")).PerformClick();
                result = ((Control)Field(dialog, "lblMsg")).Text;
                dialog.Close();
            };
            timer.Start();
            ((Button)Field(view, "btnImportTaking")).PerformClick();
            timer.Stop();
            File.Delete(file);
            return result;
        }

        [Fact]
        public void TakingStoresUploadsRefusesARepeatAndDeletes()
        {
            const string waybillNo = "770000000011";
            using (var main = new FrmMain())
            {
                var view = Open(main, "/Pickup/FrmTaking");
                Assert.True(Until(() => Static(view, "OpRecordTakingList") != null));
                var list = (IList)Static(view, "OpRecordTakingList");
                // A bad code's message is seen.
                ScanBox(view, "ABC123");
                Assert.Equal("条码错误", Message(view));
                ScanBox(view, "21000101");
                ScanBox(view, "210002");
                ScanBox(view, waybillNo + ",1.5");
                Assert.True(list.Count == 1, Message(view));
                dynamic row = list[0];
                Assert.Equal(1.5, (double)row.WeighWeight);
                Assert.True(Until(() => row.UploadStatus == "2"), (string)row.UploadResult);
                Assert.True(Until(() => LocalStatus("OpRecordTaking", (string)row.Id) == "2"));
                Assert.Contains(waybillNo, fixture.Store("/op/taking"));

                // The server knows it taken here and asks whether to take it again: No.
                using (ClientSession.AnswerMessageBoxes(DialogResult.No))
                {
                    ScanBox(view, waybillNo + ",1.5");
                }
                Assert.Equal(1, list.Count);

                DeleteTyped(view, waybillNo);
                Assert.True(Until(() => list.Count == 0), Message(view));
                Assert.Null(LocalStatus("OpRecordTaking", (string)row.Id));
                Assert.DoesNotContain(waybillNo, fixture.Store("/op/taking"));
                view.Close();
            }
        }

        /// <summary>A scan binding whose owner gives it no place for messages still takes a waybill.</summary>
        [Fact]
        public void AScanBindingWithoutAMessagePlaceTakesAWaybill()
        {
            var scan = new DevExpress.XtraEditors.TextEdit();
            var waybill = new DevExpress.XtraEditors.TextEdit { Name = "txtWaybillNo" };
            bool? passed = null;
            NORRAREL.SubSystem.Common.BaseCommon.GetScanBarCodeTakingType(scan, "条码错误", status => passed = status, waybill);
            scan.Text = "770000000013";
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(scan, new object[] { new KeyEventArgs(Keys.Enter) });
            Assert.Equal("770000000013", waybill.Text);
            Assert.True(passed);
        }

        /// <summary>揽发合一 from the main window.</summary>
        [Fact]
        public void TakingAndLoadingStoresUploadsRefusesARepeatAndDeletes()
        {
            const string waybillNo = "770000000012";
            using (var main = new FrmMain())
            {
                var view = OpenTakingAndLoading(main);
                var list = (IList)Static(view, "TakingAndUpTruckInfoList");
                ScanBox(view, "21000101");
                ScanBox(view, "210002");
                ScanBox(view, waybillNo + ",2.5");
                Assert.True(list.Count == 1, Message(view) + ((Control)Field(view, "txtLineName")).Text + "/" + ((Control)Field(view, "txtNexOrg")).Text);
                dynamic row = list[0];
                Assert.Equal("C210000001", (string)row.ContainerNo);
                Assert.True(Until(() => row.UploadStatus == 2), (string)row.UploadResult);
                Assert.True(Until(() => LocalStatus("OpRecordTakingAndUpTruck", (string)row.Id) == "2"));
                Assert.Contains(waybillNo, fixture.Store("/op/takingAndLoad"));

                // The server knows it taken here and asks whether to take it again: No.
                using (ClientSession.AnswerMessageBoxes(DialogResult.No))
                {
                    ScanBox(view, waybillNo + ",2.5");
                }
                Assert.Equal(1, list.Count);

                DeleteTyped(view, waybillNo);
                Assert.True(Until(() => list.Count == 0), Message(view));
                Assert.Null(LocalStatus("OpRecordTakingAndUpTruck", (string)row.Id));
                Assert.DoesNotContain(waybillNo, fixture.Store("/op/takingAndLoad"));
                view.Close();
            }
        }

        /// <summary>揽发合一: a courier scanned with a weight after a comma and a line scanned in lower case.</summary>
        [Fact]
        public void TakingAndLoadingTakesTheCodesOfCourierAndLineScansWithoutTheirExtras()
        {
            using (var main = new FrmMain())
            {
                var view = OpenTakingAndLoading(main);
                ScanBox(view, "21000101,2.5");
                Assert.Equal("21000101", ((Control)Field(view, "txtEmpCode")).Text);
                ScanBox(view, "l2100001");
                Assert.Equal("L2100001", ((Control)Field(view, "txtLine")).Text);
                view.Close();
            }
        }

        /// <summary>揽收扫描's import dialog.</summary>
        [Fact]
        public void TakingImportsAFileOfWaybillsAndUploadsThem()
        {
            string first = "77" + (DateTime.Now.Ticks / 10 % 10000000000).ToString("D10"), second = (long.Parse(first) + 1).ToString();
            using (var main = new FrmMain())
            {
                var view = Open(main, "/Pickup/FrmTaking");
                string result = Import(view, "FrmTakingImport", first + ",1.2", second);
                Assert.Equal("导入2单，上传成功2单，已上传跳过0单", result);
                Assert.Contains(first, fixture.Store("/op/taking"));
                Assert.Contains(second, fixture.Store("/op/taking"));

                // The imported rows are in the local store: the view's delete takes them off the server.
                DeleteTyped(view, first);
                Assert.True(Until(() => !fixture.Store("/op/taking").Contains(first)), Message(view));
                DeleteTyped(view, second);
                Assert.True(Until(() => !fixture.Store("/op/taking").Contains(second)), Message(view));
                view.Close();
            }
        }
    }
}
