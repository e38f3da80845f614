/*
 * Runs the bagging screens end to end against the fixture's server. Views are opened from the
 * signed-in main window or constructed directly. Fields are filled, and Enter is simulated by
 * invoking their private KeyDown handlers. Outcomes are checked in three places: the view's own
 * lists, SubSystemOP.db through GenericSqlSugarClient, and the server's store through
 * fixture.Store. Bag and waybill numbers come from the clock through Stamp, so repeated runs are
 * unlikely to reuse a number. Upload threads work in the background, so tests poll with DoEvents
 * and Sleep until status 2 appears, and ShowAnswering keeps message boxes from stalling views
 * built directly.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using FrmTakingAndBuild = NORRAREL.SubSystem.TakingAndBuildPackage.FrmTakingAndBuild;
using NORRAREL.SubSystem.BuildGreenPackage;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;
using FrmEditCardNo = NORRAREL.SubSystem.TakingAndBuildGreenPackage.FrmEditCardNo;
using NORRAREL.WinForm.Startup;
using Tests.Pickup;
using Tests.Trucks;
using Xunit;

namespace Tests.Bagging
{
    /// <summary>
    /// The bagging views against the backend stand-in, started once on a free loopback port (the
    /// services read their addresses once), signed in through the sign-in stand-in, with the
    /// client's tables and the master data in the DB folder beside the parts.
    /// </summary>
    [Collection("ServiceConfigs")]
    public class BaggingTests : TruckFixtureTests
    {
        public BaggingTests(TruckFixture fixture) : base(fixture)
        {
        }

        [Fact]
        public void ABagBuiltInTheBaggingViewIsCheckedUploadedAndDeletedAndARepeatedWaybillIsRefused()
        {
            using (var main = new FrmMain())
            {
                var view = PickupViewTests.Open(main, "/Package/BuildPackage");
                // Reads the list box items back as detail records on each call, so every assertion
                // sees the list as it stands after the last action.
                Func<OpRecordBuildPackageDetailInfo[]> details = () => Field<ListBox>(view, "lstDetails").Items.Cast<OpRecordBuildPackageDetailInfo>().ToArray();

                // Stamp(8) and Stamp(10) are the low digits of the current millisecond count,
                // prefixed so each kind of number keeps its own range.
                string bag = "B2" + Stamp(8), waybill = "77" + Stamp(10), greenBag = "B3" + Stamp(8), greenWaybill = "78" + Stamp(10);
                Scan(view, "txtContainerNo", bag);
                Scan(view, "txtWaybillNo", waybill);
                var detail = Assert.Single(details());
                // Right after the scan, the detail already carries status 2, the server store
                // holds the waybill, and the row in SubSystemOP.db carries the same status.
                Assert.Equal(2, detail.UploadStatus);
                Assert.Contains(waybill, fixture.Store("/op/container/addPackage"));
                Assert.Equal(2, new GenericSqlSugarClient<OpRecordBuildPackageDetailInfo>("SubSystemOP.db").FindByClause(d => d.WaybillNo == waybill).UploadStatus);

                // The same waybill again must be refused with a message and leave the list at one
                // entry.
                Scan(view, "txtWaybillNo", waybill);
                Assert.Contains("此件已建包", Field<Label>(view, "lblMsg").Text);
                Assert.Single(details());

                Field<ListBox>(view, "lstDetails").SelectedIndex = 0;
                // Delete works on the selected row. The three assertions after it require the
                // entry to be gone from the list, the server store and the local database.
                Call(view, "btnDelete_Click");
                Assert.Empty(details());
                Assert.DoesNotContain(waybill, fixture.Store("/op/container/addPackage"));
                Assert.Null(new GenericSqlSugarClient<OpRecordBuildPackageDetailInfo>("SubSystemOP.db").FindByClause(d => d.WaybillNo == waybill));

                // A bag scanned with a chip number goes through 001's green-bag service.
                Field<TextBox>(view, "txtCardNo").Text = "970123456789ABCD";
                Scan(view, "txtContainerNo", greenBag);
                Scan(view, "txtWaybillNo", greenWaybill);
                // The chip number typed before the bag scan must be carried onto the detail and
                // into the upload.
                Assert.Equal("970123456789ABCD", Assert.Single(details()).GreenPkgCardNo);
                Assert.Contains("970123456789ABCD", fixture.Store("/op/container/addPackage"));
                Field<ListBox>(view, "lstDetails").SelectedIndex = 0;
                Call(view, "btnDelete_Click");
                Assert.DoesNotContain(greenWaybill, fixture.Store("/op/container/addPackage"));
            }
        }

        [Fact]
        public void TheBaggingViewsChipDialogBindsAndThenDeletesTheBagsChipOnTheServer()
        {
            using (var main = new FrmMain())
            using (var dialog = new System.Windows.Forms.Timer { Interval = 200 })
            {
                var view = PickupViewTests.Open(main, "/Package/BuildPackage");
                // A green bag whose waybill's record carries a chip.
                string bag = "B6" + Stamp(8), bound = null;
                Field<TextBox>(view, "txtCardNo").Text = "970123456789ABC0";
                Scan(view, "txtContainerNo", bag);
                Scan(view, "txtWaybillNo", "79" + Stamp(10));
                dialog.Tick += (s, e) =>
                {
                    var frm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName == "NORRAREL.SubSystem.BuildGreenPackage.FrmEditCardNo");
                    if (frm == null) return;
                    // Stopped first, so no later tick drives the dialog a second time while its
                    // handlers run.
                    dialog.Stop();
                    Field<Control>(frm, "txtCardNo").Text = "970123456789ABCD";
                    Call(frm, "btnEdit_Click");
                    // The store is snapshotted between binding and deleting, because after the
                    // delete the chip is gone again.
                    bound = fixture.Store("/");
                    Call(frm, "btnDelCardNo_Click");
                    frm.Close();
                };
                dialog.Start();
                Call(view, "btnEditCardNo_Click");
                // The snapshot must hold the new chip under the bag number, while the server check
                // after the delete finds no chip for the bag.
                Assert.Equal("970123456789ABCD", (string)JObject.Parse(bound)["/"][bag]["ElecCardNo"]);
                Assert.Null(OpBuildGreenPackageService.CheckPackage(new PackageValidateInput { ContainerNo = bag }).Data.GreenPkgCardNo);
                Assert.Equal("芯片号删除成功", Field<Label>(view, "lblMsg").Text);
            }
        }

        [Fact]
        public void AGreenBagOfTwoWaybillsIsBuiltInItsViewStoredAndUploadedAndARepeatIsRefused()
        {
            string bag = "B5" + Stamp(8);
            // Stamp(3) mod 498 gives 0 to 497, so n runs from 500 to 997. For example, a stamp of
            // 123 gives n = 623, waybills 623 and 624, and 625 for the third scan below; at most n
            // + 2 is 999.
            long n = long.Parse(Stamp(3)) % 498 + 500;
            // D3 pads to three digits, so n = 623 gives 770000000623.
            string[] waybills = { "770000000" + n.ToString("D3"), "770000000" + (n + 1).ToString("D3") };
            using (var main = new FrmMain())
            {
                var view = PickupViewTests.Open(main, "/Package/TakingAndBuildGreenPackage");
                Scan(view, "txtScan", bag);
                Scan(view, "txtScan", "310000");
                Scan(view, "txtScan", "210002");
                Scan(view, "txtScan", "21000101");
                Field<Control>(view, "txtCardNo").Text = "970123456789ABCD";
                foreach (var waybill in waybills)
                {
                    // The weight is set again before every waybill scan, as it is for the repeat
                    // and the next bag below.
                    Field<Control>(view, "txtInputWeigh").Text = "1.5";
                    Scan(view, "txtScan", waybill);
                }
                // SourceList is a static field, read with GetValue(null) through the view's
                // run-time type.
                var list = (System.Collections.Generic.List<OpRecordTakingAndBuildPackage>)view.GetType().GetField("SourceList").GetValue(null);
                Assert.Equal(2, list.Count);

                Field<Control>(view, "txtInputWeigh").Text = "1.5";
                Scan(view, "txtScan", waybills[0]);
                Assert.Contains("此件已建包", Field<Label>(view, "lblMsg").Text);
                // The refused repeat must not add a row.
                Assert.Equal(2, list.Count);

                // The next bag (the seed's, which has no chip) doesn't take the former bag's chip.
                Scan(view, "txtScan", "B210000001");
                Field<Control>(view, "txtInputWeigh").Text = "1.5";
                Scan(view, "txtScan", "770000000" + (n + 2).ToString("D3"));
                // list[0] must be the row just scanned for the seed's bag, and its chip must be
                // empty rather than the former bag's.
                Assert.Equal("", list[0].GreenPkgCardNo);

                // The view's upload thread sends them; the thread then writes the outcome to SubSystemOP.db.
                Func<int?> stored = () => new GenericSqlSugarClient<OpRecordTakingAndBuildPackage>("SubSystemOP.db").FindByClause(d => d.WaybillNo == waybills[1]).UploadStatus;
                // Polls up to 400 times at 50 ms, about 20 seconds, pumping messages on each pass.
                for (int i = 0; i < 400 && stored() != 2; i++) { Application.DoEvents(); Thread.Sleep(50); }
                Assert.Equal(2, stored());
                // The store's JSON is keyed by family and then by waybill. Both waybills must
                // carry the bag and the chip typed before them.
                var uploaded = JObject.Parse(fixture.Store("/op/takingAndPackage"))["/op/takingAndPackage"];
                Assert.All(waybills, w => Assert.Equal("970123456789ABCD", (string)uploaded[w]["GreenPkgCardNo"]));
                Assert.All(waybills, w => Assert.Equal(bag, (string)uploaded[w]["ContainerNo"]));
            }
        }

        [Fact]
        public void AGreenBagsChipNumberIsEditedAndRemovedOnTheServer()
        {
            // Built directly for the seed's bag, so the edit and the removal go to the server
            // without a bagging view.
            using (var frm = new FrmEditCardNo("B210000001", ""))
            {
                Field<Control>(frm, "txtContainerNo").Text = "B210000001";
                Field<Control>(frm, "txtCardNo").Text = "970123456789ABCD";
                Call(frm, "btnEdit_Click");
                Assert.Equal("操作成功", Field<Control>(frm, "lblMsg").Text);
                Assert.Equal("970123456789ABCD", (string)JObject.Parse(fixture.Store("/op/takingAndPackage"))["/op/takingAndPackage"]["B210000001"]["GreenPkgCardNo"]);

                Call(frm, "btnDelCardNo_Click");
                Assert.Equal("操作成功", Field<Control>(frm, "lblMsg").Text);
                // After removal, the server keeps the record under the bag with an empty chip
                // rather than dropping it.
                Assert.Equal("", (string)JObject.Parse(fixture.Store("/op/takingAndPackage"))["/op/takingAndPackage"]["B210000001"]["GreenPkgCardNo"]);
            }
        }

        [Fact]
        public void BagAndWaybillsScannedInTakingAndBuildAreCheckedStoredUploadedAndDeletableAndARepeatIsRefused()
        {
            // A waybill of the seed's number range (770000000001-770000000999), below the green bag test's.
            string bag = "B4" + Stamp(8), waybill = "770000000" + (long.Parse(Stamp(3)) % 499 + 1).ToString("D3");
            // The using disposes the answering timer before the view.
            using (var view = new FrmTakingAndBuild())
            using (ShowAnswering(view))
            {
                ((dynamic)Field<object>(view, "chkCompare")).Checked = true;
                Scan(view, "txtScan", bag);
                Scan(view, "txtScan", "210001");
                Scan(view, "txtScan", "210002");
                ((dynamic)Field<object>(view, "chkLockDesOrg")).Checked = true;
                // dynamic resolves Checked at run time on whatever type the field holds, so the
                // test needs no reference to the check box's type.
                Assert.True(((dynamic)Field<object>(view, "chkLockDesOrg")).Checked);
                Scan(view, "txtScan", "21000101");
                ((dynamic)Field<object>(view, "chkLockEmp")).Checked = true;
                Field<Control>(view, "txtInputWeigh").Text = "1.5";
                Scan(view, "txtScan", waybill);
                var detail = Assert.Single(FrmTakingAndBuild.SourceList);
                Assert.Equal(bag, detail.ContainerNo);
                // The grid's 目的地 column shows the destination, not the unpacking place again.
                Assert.Equal("210002", Field<DevExpress.XtraGrid.Views.Grid.GridView>(view, "grvDataList").GetRowCellValue(0, Field<DevExpress.XtraGrid.Columns.GridColumn>(view, "colDesOrg")));

                // Scanned again before the upload, so only the view's own list can refuse it.
                Field<Control>(view, "txtInputWeigh").Text = "1.5";
                Scan(view, "txtScan", waybill);
                // The repeat must not add a row.
                Assert.Single(FrmTakingAndBuild.SourceList);

                // The view's upload thread sends it.
                for (int i = 0; i < 400 && detail.UploadStatus != 2; i++) { Application.DoEvents(); Thread.Sleep(50); }
                Assert.Equal(2, detail.UploadStatus);
                Assert.Equal(bag, (string)JObject.Parse(fixture.Store("/op/takingAndPackage"))["/op/takingAndPackage"][waybill]["ContainerNo"]);
                // The outcome is stamped on the row before the thread writes it to SubSystemOP.db.
                Func<int?> stored = () => new GenericSqlSugarClient<OpRecordTakingAndBuildPackage>("SubSystemOP.db").FindByClause(d => d.WaybillNo == waybill).UploadStatus;
                // Up to 100 passes at 50 ms, about 5 seconds, for the local write that follows the
                // status change.
                for (int i = 0; i < 100 && stored() != 2; i++) Thread.Sleep(50);
                Assert.Equal(2, stored());

                // With no grid row selected, the delete must act on the waybill typed in txtScan.
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(view, "grvDataList").ClearSelection();
                Field<Control>(view, "txtScan").Text = waybill;
                Call(view, "btnDelete_Click");
                Assert.Empty(FrmTakingAndBuild.SourceList);
                // The ?. keeps the check valid when the family itself is gone from the store.
                Assert.Null(JObject.Parse(fixture.Store("/op/takingAndPackage"))["/op/takingAndPackage"]?[waybill]);
                Assert.Null(new GenericSqlSugarClient<OpRecordTakingAndBuildPackage>("SubSystemOP.db").FindByClause(d => d.WaybillNo == waybill));

                // Back at the bag after another, which the server no longer knows: the place it took stays, and waybills go in again.
                Scan(view, "txtScan", "B7" + Stamp(8));
                Scan(view, "txtScan", bag);
                // txtTagPlaceCode still holds 210001, scanned for this bag at the start.
                Assert.Equal("210001", Field<Control>(view, "txtTagPlaceCode").Text);
                Field<Control>(view, "txtInputWeigh").Text = "1.5";
                Scan(view, "txtScan", waybill);
                // The deleted waybill can be scanned into the bag again.
                Assert.Equal(waybill, Assert.Single(FrmTakingAndBuild.SourceList).WaybillNo);
            }
        }

        [Fact]
        public void AStationCodeTheMasterDataLacksIsTakenAsTheDestinationInTakingAndBuild()
        {
            using (var view = new FrmTakingAndBuild())
            using (ShowAnswering(view))
            {
                Scan(view, "txtScan", "B4" + Stamp(8));
                Scan(view, "txtScan", "210001");
                // Six digits, a station by the scan rules, but one the master data lacks.
                Scan(view, "txtScan", "999999");
                Assert.Equal("999999", Field<Control>(view, "txtDesOrgCode").Text);
            }
        }

        [Fact]
        public void DeletingARowOfAnEarlierBagInTakingAndBuildTakesItOffThatBagAndLeavesTheCurrentBagsTotals()
        {
            string bag = "B4" + Stamp(8), waybill = "770000000" + (long.Parse(Stamp(3)) % 499 + 1).ToString("D3");
            using (var view = new FrmTakingAndBuild())
            using (ShowAnswering(view))
            {
                ((dynamic)Field<object>(view, "chkCompare")).Checked = true;
                foreach (var code in new[] { bag, "210001", "210002", "21000101" }) Scan(view, "txtScan", code);
                Field<Control>(view, "txtInputWeigh").Text = "1.5";
                Scan(view, "txtScan", waybill);
                // Checked by the later assertion on the cached bag weight.
                var detail = Assert.Single(FrmTakingAndBuild.SourceList);
                // Uploaded first, so that the server can delete it.
                for (int i = 0; i < 400 && detail.UploadStatus != 2; i++) { Application.DoEvents(); Thread.Sleep(50); }

                // A new bag first, so the deleted row belongs to an earlier bag than the current
                // one.
                Scan(view, "txtScan", "B7" + Stamp(8));
                Field<Control>(view, "txtScan").Text = waybill;
                Call(view, "btnDelete_Click");
                Assert.Empty(FrmTakingAndBuild.SourceList);
                // The shown totals belong to the current bag, which holds nothing, so they must
                // stay at 0 and 0.00.
                Assert.Equal("0", Field<Control>(view, "lblInnerTotal").Text);
                Assert.Equal("0.00", Field<Control>(view, "lblWeightTotal").Text);
                // packageinfos is keyed by bag number. The entry's type is only reached through
                // reflection, so its InnerTotalWeight is read by name and must be back to 0.0.
                var cached = Field<System.Collections.IDictionary>(view, "packageinfos")[bag];
                Assert.Equal(0.0, cached.GetType().GetProperty("InnerTotalWeight").GetValue(cached));
            }
        }

        // Shows the view and answers its questions as the operator would: while it loads, No (the last
        // button) to setting up a scale that is not connected; then OK or Yes (the first).
        private static IDisposable ShowAnswering(Form view)
        {
            // loaded is captured by the lambda: ticks while Show runs press the last button, and
            // later ticks press the first.
            bool loaded = false;
            var answer = new System.Windows.Forms.Timer { Interval = 200 };
            // Answers only the first open message box per tick, so a chain of boxes is handled one
            // box every 200 ms.
            answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName.Contains("MessageBox"))
                .Select(f => f.Controls.OfType<Button>()).Select(b => loaded ? b.FirstOrDefault() : b.LastOrDefault()).FirstOrDefault()?.PerformClick();
            answer.Start();
            view.Show();
            loaded = true;
            // Returned so that the caller's using stops and disposes the timer.
            return answer;
        }

        /// <summary>
        /// Ticks / 10000 is milliseconds, and the modulus keeps the last digits, padded. Stamp(3)
        /// at 1234567 ms gives "567"; at 1000042 ms it gives "042".
        /// </summary>
        private static string Stamp(int digits) => (DateTime.Now.Ticks / 10000 % (long)Math.Pow(10, digits)).ToString("D" + digits);

        private static void Scan(Form view, string box, string text)
        {
            Field<Control>(view, box).Text = text;
            // Invokes the private KeyDown handler as if Enter were pressed in that box.
            Call(view, box + "_KeyDown", new KeyEventArgs(Keys.Enter));
        }

        private static T Field<T>(object o, string name) where T : class
        {
            // Finds public and non-public instance fields. A wrong name makes GetField return null
            // and GetValue throw.
            var field = o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)field.GetValue(o);
        }

        private static void Call(object o, string name, EventArgs e = null)
        {
            // Only non-public instance methods are found. The object itself is passed as sender,
            // and EventArgs.Empty is used when no args are given.
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { o, e ?? EventArgs.Empty });
        }
    }
}
