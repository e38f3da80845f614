/*
 * Drives the return-slip, change-of-address and bag-label forms through their private handlers by
 * reflection, with TruckFixture's local HTTP server supplying waybill records and keeping what the
 * forms upload. Each test seeds data by posting to the server's /op/taking endpoint and opens a
 * form with Open. It then feeds scans and clicks through Scan and Call, and checks fields, the
 * preview window that Previewed counts, and the page files that Printed finds newly written in the
 * print folder. A timer started in the constructor closes message boxes and accepts modal query
 * dialogs, so handlers that show them don't block the test thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.PackageBillPrinter;
using NORRAREL.SubSystem.ReturnBillPrinter;
using NORRAREL.SubSystem.Service.Contract.Model;
using Tests.Trucks;
using Xunit;
using static Tests.Trucks.TruckViewTests;

namespace Tests.Printing
{
    /// <summary>
    /// 025 退回件打印 and 更址件打印, 021 包签打印 as the main window opens them: scans and clicks go
    /// through the forms' own handlers, records reach the server stand-in, and the slips and labels
    /// land as pages in the print folder.
    /// </summary>
    [Collection("ServiceConfigs")]
    public class PrintingViewTests : IClassFixture<TruckFixture>, IDisposable
    {
        /// <summary>
        /// Shared by every test of the class; gives the local server's port, and Store returns what
        /// the server kept for one endpoint path.
        /// </summary>
        private readonly TruckFixture fixture;
        /// <summary>
        /// A Forms timer ticks only while the UI thread pumps messages, as inside a modal dialog's
        /// loop or Application.DoEvents, which is exactly when a handler is blocked on a box.
        /// </summary>
        private readonly System.Windows.Forms.Timer dismiss = new System.Windows.Forms.Timer { Interval = 200 };

        public PrintingViewTests(TruckFixture fixture)
        {
            this.fixture = fixture;
            // Message boxes (no printer, no scale) are closed as they come.
            dismiss.Tick += (s, e) =>
            {
                // Matching on the type name catches message boxes whatever their concrete class;
                // ToList copies the set first because Close changes Application.OpenForms while it
                // is enumerated.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    box.Close();
                // The history's query dialog is answered with its own range (the last week).
                foreach (var dialog in Application.OpenForms.OfType<FrmQueryCondition>().Where(f => f.Modal).ToList())
                    dialog.DialogResult = DialogResult.OK;
            };
            // Runs for the whole life of the test class instance.
            dismiss.Start();
        }

        /// <summary>
        /// Disposing the timer stops its ticks, so it doesn't close forms belonging to later test
        /// classes.
        /// </summary>
        public void Dispose() => dismiss.Dispose();

        [Fact]
        public void ReturnSlipGoesBackToTheTakingStationAndIsPreviewedPrintedAndReprinted()
        {
            // Seeds a taking record so that scanning this waybill on the return form finds its
            // taking station 210002 and operator.
            using (var client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
                client.UploadString("http://127.0.0.1:" + fixture.Port + "/op/taking", "{\"waybillNo\":\"770000000031\",\"orgCode\":\"210002\",\"empCode\":\"21000101\",\"empName\":\"张三\",\"customerName\":\"K00000001\"}");
            using (var view = Open(new FrmReturnBillPrinter()))
            {
                Scan(view, "770000000031");
                // An empty error label means the scan was accepted.
                Assert.Equal("", Text(view, "lblShowErrorMsg"));
                Assert.Equal("210002", Text(view, "txtDesOrgCode"));
                // The routing code follows from the org code: 210002 gives 210-002.
                Assert.Equal("210-002", Text(view, "txt3SegCode"));
                Control(view, "txtInputWeight").Text = "1.5";
                // With rgPrintType at its default index, the preview is the single report with one
                // page.
                Assert.Equal(("ReturnBillReport", 1), Previewed(() => Call(view, "btnSave2Preview_Click")));
                // Index 1 switches the next print to the multi report.
                Field<RadioGroup>(view, "rgPrintType").SelectedIndex = 1;
                var pages = Printed(() => Call(view, "btnSave2Print_Click"));
                Assert.Equal(new[] { "ReturnBillMultiReport" }, pages);
                // A successful print clears the waybill box for the next parcel.
                Assert.Equal("", Text(view, "txtWaybillNo"));

                // A reprint by waybill number uses the report chosen by rgPrintType at that
                // moment; index 0 gives the single report.
                Field<RadioGroup>(view, "rgPrintType").SelectedIndex = 0;
                Control(view, "txtPrintWayBillNo").Text = "770000000031";
                pages = Printed(() => Call(view, "txtPrintWayBillNo_KeyDown", null, new KeyEventArgs(Keys.Enter)));
                Assert.Equal(new[] { "ReturnBillReport" }, pages);
            }
            // Checked after the form is closed; the typed weight 1.5 is sent with two decimals as
            // "1.50".
            var held = fixture.Store("/newReturnAndforward/uploadExpReturn");
            Assert.Contains("\"destOrgCode\":\"210002\"", held);
            Assert.Contains("\"threeCode\":\"210-002\"", held);
            Assert.Contains("\"inputWeight\":\"1.50\"", held);
        }

        [Fact]
        public void ABranchScannedAfterTheWaybillGetsItsOwnRoutingCode()
        {
            // This record carries only the waybill and taking station.
            using (var client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
                client.UploadString("http://127.0.0.1:" + fixture.Port + "/op/taking", "{\"waybillNo\":\"770000000032\",\"orgCode\":\"210002\"}");
            using (var view = Open(new FrmReturnBillPrinter()))
            {
                Scan(view, "770000000032");
                Assert.Equal("210-002", Text(view, "txt3SegCode"));
                // An org code scanned after the waybill replaces both the destination and the
                // routing code derived from it.
                Scan(view, "210001");
                Assert.Equal("210001", Text(view, "txtDesOrgCode"));
                Assert.Equal("210-001", Text(view, "txt3SegCode"));
            }
        }

        [Fact]
        public void ChangeOfAddressSlipIsParsedSavedPreviewedPrintedAndReprinted()
        {
            // The sender address is stored with the record, so the reprint can show it.
            using (var client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
                client.UploadString("http://127.0.0.1:" + fixture.Port + "/op/taking", "{\"waybillNo\":\"770000000032\",\"orgCode\":\"210002\",\"senderDetailAddress\":\"上海市黄浦区东城路2号\"}");
            using (var view = Open(new ChangeAddressBillPrinter()))
            {
                // A province picked from the 省 list with the mouse (Mono's ListBox raises that Click with EventArgs.Empty).
                var province = Field<NORRAREL.SubSystem.Common.UserControl.CustomCheckedListBoxControlExt>(view, "ucProvince");
                // The picker's inner list is reached by field name, since the test clicks the list
                // itself rather than the picker.
                var list = Field<ListBoxControl>(province, "listData1");
                list.SelectedIndex = 0;
                // OnClick is protected on Control, so reflection raises the same Click the mouse
                // would.
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
                Assert.Equal("北京市", province.Text);

                // Name, phone and address in one line, separated by spaces, as
                // btnResolveAddress_Click splits them.
                Control(view, "txtNewDetailAddress").Text = "李四 13800000000 北京市朝阳区东城路1号";
                Call(view, "btnResolveAddress_Click");
                Assert.Equal("李四", Text(view, "txtReceiver"));
                Assert.Equal("13800000000", Text(view, "txtReceiverPhone"));
                // The detail box keeps only the street part once province, city and district are
                // taken out.
                Assert.Equal("东城路1号", Text(view, "txtDetailAddress"));
                // The district's city and province from 041's area table.
                Assert.Equal(new[] { "北京市", "北京市", "朝阳区" }, new[] { "ucProvince", "ucCity", "ucDistrict" }.Select(n => Field<NORRAREL.SubSystem.Common.UserControl.CustomCheckedListBoxControlExt>(view, n).Text));
                // The destination's org code is kept in the box's Tag, while its Text shows
                // something else.
                Assert.Equal("210-001", Text(view, "txt3SegCode"));
                Assert.Equal("210001", Control(view, "txtDesOrgCode").Tag);

                // The waybill is scanned after the address has been resolved.
                Scan(view, "770000000032");
                Assert.Equal("", Text(view, "lblShowErrorMsg"));
                Control(view, "txtInputWeight").Text = "2";
                // The single report again previews as one page.
                Assert.Equal(("ChangeAddressBillReport", 1), Previewed(() => Call(view, "btnSave2Preview_Click")));
                var pages = Printed(() => Call(view, "btnSave2Print_Click"));
                Assert.Equal(new[] { "ChangeAddressBillReport" }, pages);

                // On this form index 1 also selects the multi report for the reprint.
                Field<RadioGroup>(view, "rgPrintType").SelectedIndex = 1;
                Control(view, "txtPrintWayBillNo").Text = "770000000032";
                pages = Printed(() => Call(view, "txtPrintWayBillNo_KeyDown", null, new KeyEventArgs(Keys.Enter)));
                Assert.Equal(new[] { "ChangeAddressBillMultiReport" }, pages);
                // The reprint's 寄件地址 row (report units 252 to 270, 2 pixels each) shows the address after its caption.
                using (var page = new System.Drawing.Bitmap(Directory.GetFiles(PrinterStandIn.PrintFolder).Max()))
                    Assert.True(Enumerable.Range(160, 200).Any(x => Enumerable.Range(504, 36).Any(y => page.GetPixel(x, y).R < 128)), "the reprint has no sender address");
            }
            // The forwarding upload holds the waybill and the resolved receiver as linkman.
            var held = fixture.Store("/external/forWardUpload");
            Assert.Contains("770000000032", held);
            Assert.Contains("\"linkman\":\"李四\"", held);
        }

        /// <summary>041's plain pick list: after a row is picked, other typed text searches again.</summary>
        [Fact]
        public void APickedRowGivesWayToANewSearchWhenOtherTextIsTyped()
        {
            // Two rows, so a filter that works leaves exactly one.
            var table = new System.Data.DataTable();
            table.Columns.Add("Code");
            table.Columns.Add("Name");
            table.Rows.Add("110000", "北京市");
            table.Rows.Add("310000", "上海市");
            using (var form = new Form())
            {
                // FilterMember makes typed text filter the list on the Name column, while
                // EditValue takes the Code column.
                var pick = new NORRAREL.SubSystem.Common.UserControl.CustomCheckedListBoxControl { DataSource = table, DisplayMember = "Name", ValueMember = "Code", FilterMember = "Name" };
                form.Controls.Add(pick);
                form.Show();
                var input = Field<PopupContainerEdit>(pick, "pcEdit");
                var list = Field<ListBoxControl>(pick, "listData1");
                // Typing 北 narrows the list so that row 0 is 北京市.
                input.Text = "北";
                list.SelectedIndex = 0;
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
                // The pick stores the ValueMember, so EditValue is the code 110000 rather than the
                // name.
                Assert.Equal("110000", pick.EditValue);
                // New text after a pick must filter again and not keep the picked row.
                input.Text = "上";
                Assert.Equal(new[] { "上海市" }, list.Items.Cast<object>().Select(list.GetItemText));
            }
        }

        [Fact]
        public void OwedBagLabelsAreListedPreviewedPrintedAndShownInTheHistory()
        {
            using (var view = Open(new FrmPackageBillPrinter()))
            {
                // The owed-label query runs on a background worker, so its result arrives later.
                Call(view, "btnQuery_Click");
                var grid = Field<DevExpress.XtraGrid.Views.Grid.GridView>(view, "grvPackage");
                // Polls until the grid holds the single owed package row.
                Assert.True(Until(() => (grid.DataSource as List<PackageNotPrintNumInfo>)?.Count == 1));
                var row = ((List<PackageNotPrintNumInfo>)grid.DataSource).Single();
                Assert.Equal("华南包", row.PackageShowName);
                Assert.Equal(5, row.NotPrintNum);
                // Only checked rows are previewed and printed.
                row.CheckState = true;
                // The count is typed into the grid's own editor, as at the station.
                var cells = Field<DevExpress.XtraGrid.GridControl>(view, "gcPackageList").Controls.OfType<DataGridView>().First();
                cells.CurrentCell = cells.Rows[0].Cells["egPrintNum"];
                cells.BeginEdit(true);
                // A count of 250 leaves NotPrintNum at 0, while 2 sets it to 2.
                cells.Controls.OfType<MemoEdit>().Single().EditValue = "250";
                Assert.Equal(0, row.NotPrintNum);
                cells.Controls.OfType<MemoEdit>().Single().EditValue = "2";
                Assert.Equal(2, row.NotPrintNum);

                // Two labels to print give a preview of two pages.
                Assert.Equal(("PackageBillReport", 2), Previewed(() => Call(view, "btnPreview_Click")));

                var pages = Printed(() => Call(view, "btnPrint_Click"));
                // One page file per label, both of the bag report.
                Assert.Equal(new[] { "PackageBillReport", "PackageBillReport" }, pages);

                // A BackgroundWorker that is still busy throws on a new RunWorkerAsync, so the
                // next query waits for it to finish.
                Assert.True(Until(() => !Field<System.ComponentModel.BackgroundWorker>(view, "queryWorker").IsBusy));
                Call(view, "btnQueryPrinted_Click");
                var history = Field<DevExpress.XtraGrid.GridControl>(view, "gcOpList");
                // The history query also runs on the worker, so the test polls for its four rows.
                Assert.True(Until(() => (history.DataSource as List<PackageHavePrintInfo>)?.Count == 4));
                // Each printed label has a waybill number of B followed by nine digits.
                Assert.All((List<PackageHavePrintInfo>)history.DataSource, h => Assert.Matches("^B\\d{9}$", h.WaybillNo));

                // A printer that fails shows its error, and 打印 can be pressed again.
                Directory.Move(PrinterStandIn.PrintFolder, PrinterStandIn.PrintFolder + ".held");
                File.WriteAllText(PrinterStandIn.PrintFolder, "");
                try
                {
                    Call(view, "btnPrint_Click");
                    // After the failure the print button is enabled again, so 打印 can be pressed.
                    Assert.True(Field<SimpleButton>(view, "btnPrint").Enabled);
                }
                finally
                {
                    // Restored in finally so that later tests find the print folder in place.
                    File.Delete(PrinterStandIn.PrintFolder);
                    Directory.Move(PrinterStandIn.PrintFolder + ".held", PrinterStandIn.PrintFolder);
                }
            }
            // The stored print record names the package with a -1 suffix.
            Assert.Contains("\"packageName\":\"华南包-1\"", fixture.Store("/bagPrint/print"));
        }

        [Fact]
        public void PrintedCountsAreAskedForInThePendingPagersSize()
        {
            // A second timer is needed for the printed-count dialog, which the shared timer does
            // not answer.
            using (var answer = new System.Windows.Forms.Timer { Interval = 200 })
            using (var view = Open(new FrmPackageBillPrinter()))
            {
                // The printed-count dialog is answered with its own range.
                answer.Tick += (s, e) => Application.OpenForms.OfType<FrmQueryNumCondition>().Where(f => f.Modal).ToList().ForEach(f => f.DialogResult = DialogResult.OK);
                answer.Start();
                // The pager event with page 1 and size 50 sets the page size that the next query
                // asks for.
                Call(view, "UcPagerPackage_myPagerEvents", 1L, 50L);
                Assert.True(Until(() => !Field<System.ComponentModel.BackgroundWorker>(view, "queryWorker").IsBusy));
                Call(view, "btnQueryPrintedNum_Click");
                Assert.True(Until(() => !Field<System.ComponentModel.BackgroundWorker>(view, "queryWorker").IsBusy));
                // The request as the service logs it.
                var log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log");
                // The last timing line of the printed-count query carries the request JSON, which
                // must ask for 50 rows.
                Assert.Contains("\"rows\":50,", File.ReadLines(log).Last(l => l.Contains("查询包签打印数量列表耗时")));
            }
        }

        private static T Open<T>(T view) where T : Form
        {
            // Shows the form and pumps messages ten times, 50 ms apart, so Load handlers and
            // posted work run before the test touches controls.
            view.Show();
            for (int i = 0; i < 10; i++) { Application.DoEvents(); Thread.Sleep(50); }
            return view;
        }

        /// <summary>The report names of the pages the action prints.</summary>
        private static string[] Printed(Action action)
        {
            // Files already present are remembered; if the folder doesn't exist yet, nothing
            // counts as present.
            var before = Directory.Exists(PrinterStandIn.PrintFolder) ? Directory.GetFiles(PrinterStandIn.PrintFolder) : new string[0];
            action();
            // The new files are sorted by name, and the report name is the third
            // underscore-separated part: a_b_PackageBillReport_c.png gives PackageBillReport.
            return Directory.GetFiles(PrinterStandIn.PrintFolder).Except(before).OrderBy(f => f)
                .Select(f => Path.GetFileNameWithoutExtension(f).Split('_')[2]).ToArray();
        }

        /// <summary>The report and the number of pages of the preview window the action opens, which is closed again.</summary>
        private static (string, int) Previewed(Action action)
        {
            // The action must leave its preview window open, because it is looked up after the
            // action returns.
            action();
            // Takes the most recently opened form whose type is named PreviewForm.
            var preview = Application.OpenForms.Cast<Form>().Last(f => f.GetType().Name == "PreviewForm");
            // Each page is one PictureBox in the window's single FlowLayoutPanel.
            var pages = preview.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<PictureBox>().Count();
            preview.Close();
            // The window is closed before its title is read; removing the caption prefix leaves
            // the report name.
            return (preview.Text.Replace("打印预览 - ", ""), pages);
        }


        /// <summary>
        /// Puts the code in the scan box and raises Enter on it, as a scanner would.
        /// </summary>
        private static void Scan(Form view, string code)
        {
            Control(view, "txtScan").Text = code;
            Call(view, "txtScan_KeyDown", null, new KeyEventArgs(Keys.Enter));
        }

        /// <summary>
        /// With no arguments the handler gets (null, EventArgs.Empty), which fits a (sender, e)
        /// signature; only non-public instance methods are found, and an overloaded name throws
        /// AmbiguousMatchException.
        /// </summary>
        private static void Call(Form view, string method, params object[] args) =>
            view.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);

        /// <summary>
        /// Finds only fields declared on the runtime type itself, because private fields of base
        /// classes are not returned.
        /// </summary>
        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        /// <summary>
        /// Reads a private control field of the form.
        /// </summary>
        private static Control Control(Form view, string name) => Field<Control>(view, name);

        private static string Text(Form view, string name) => Control(view, name).Text;
    }
}
