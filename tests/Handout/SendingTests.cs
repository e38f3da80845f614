using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using NORRAREL.SubSystem.Sending;
using NORRAREL.SubSystem.Service.Contract.Model;
using NPOI.HSSF.UserModel;
using Xunit;

namespace Tests.Handout
{
    public partial class HandoutTests
    {
        [Fact]
        public void ParcelsAreDownloadedGivenACourierUploadedAndTheFailuresExported()
        {
            // The export target is deleted first, so the read-back at the end can only see a file
            // this run wrote.
            string xls = Path.Combine(Path.GetTempPath(), "handout-failures.xls");
            File.Delete(xls);
            using (var main = ClientSession.Start())
            using (ClientSession.AnswerMessageBoxes())
            {
                fixture.Post("/op/container/inboundUnload", "{\"waybillNo\":\"770000000401\",\"orgCode\":\"210001\"}");
                fixture.Post("/op/container/inboundUnload", "{\"waybillNo\":\"770000000402\",\"orgCode\":\"210001\"}");
                fixture.Post("/op/container/inboundUnload", "{\"waybillNo\":\"770000000009\",\"orgCode\":\"210001\"}");
                var view = ClientSession.Open<FrmSendingImport>(main, "/Sending/FrmSendingImport");
                // After the search, two of the three parcels show in the no-courier count and one
                // in the other count, and only 770000000401 and 770000000402 come back from
                // GetOneKeyBillSending with null and 0.
                ClientSession.Field<SimpleButton>(view, "btnSearch").PerformClick();
                Assert.Equal("2", ClientSession.Field<LabelControl>(view, "lb_NoEmpNum").Text);
                Assert.Equal("1", ClientSession.Field<LabelControl>(view, "lb_WantedNum").Text);
                var biz = new SendingBillBiz();
                Assert.Equal(new[] { "770000000401", "770000000402" }, biz.GetOneKeyBillSending(null, 0).Select(s => s.WaybillNo).OrderBy(w => w));

                using (var noEmp = new FrmNoEmpList())
                {
                    noEmp.Show();
                    var grid = ClientSession.Field<GridView>(noEmp, "gridView1");
                    grid.ClearSelection();
                    // The grid's row order is not relied on: the row holding 770000000401 is
                    // looked up among the two rows, and only that row is ticked.
                    grid.SelectRow(Enumerable.Range(0, 2).Single(i => ((OneKeyBillSendingInfo)grid.GetRow(i)).WaybillNo == "770000000401"));
                    ClientSession.Field<TextEdit>(noEmp, "txtSenderCode").Text = "21000101";
                    ClientSession.Field<TextEdit>(noEmp, "txtSenderName").Text = "张三";
                    ClientSession.Field<SimpleButton>(noEmp, "btnSendSlt").PerformClick();
                    // The reloaded list has no ticked row: a second click hands out nothing.
                    ClientSession.Field<SimpleButton>(noEmp, "btnSendSlt").PerformClick();
                }
                // Asked with this courier code and 2, the lookup returns the single parcel just
                // handed to the courier, still carrying its station code.
                var assigned = biz.GetOneKeyBillSending(new OneKeyBillSendingInfo { EmpCode = "21000101" }, 2).Single();
                Assert.Equal(new[] { "770000000401", "210001" }, new[] { assigned.WaybillNo, assigned.OrgCode });

                using (var toSend = new FrmToBeSendList(new SendDisplay { OrgCode = "210001" }))
                {
                    toSend.Show();
                    var grid = ClientSession.Field<GridView>(toSend, "grvSendInfo");
                    // The focused row is chosen by courier code and then made the only selected
                    // row before btnSelect uploads that courier's parcels.
                    grid.FocusedRowHandle = Enumerable.Range(0, grid.RowCount).Single(i => ((SendDisplay)grid.GetRow(i)).EmpCode == "21000101");
                    grid.ClearSelection();
                    grid.SelectRow(grid.FocusedRowHandle);
                    ClientSession.Field<SimpleButton>(toSend, "btnSelect").PerformClick();
                    Assert.StartsWith("合计批量派件成功1条，派件不成功0条", ClientSession.Field<LabelControl>(toSend, "lblMsg").Text);
                }
                Assert.Contains("770000000401", fixture.Store("/op/handon"));
                Assert.Equal("上传成功", biz.GetOneKeyBillSending(new OneKeyBillSendingInfo { EmpCode = "21000101" }, 2).Single().UploadResult);

                // The other parcel refused by the server, as the batch upload records a refusal.
                var other = biz.GetOneKeyBillSending(null, 0).Single();
                // The record is updated by its Id alone, with status 4 and the error text that the
                // exported row must carry.
                biz.UpdateSendingById(new OneKeyBillSendingInfo { Id = other.Id, UploadStatus = 4, UploadResult = "Code:608,Message:运单号为空" });
                // SaveAs fills in and confirms the export's save dialog from a timer, because the
                // dialog would otherwise wait for input while the export button runs.
                using (ClientSession.SaveAs(ClientSession.Field<SaveFileDialog>(view, "saveFileDialog1"), xls))
                {
                    ClientSession.Field<SimpleButton>(view, "btnExportFail").PerformClick();
                }
                view.Close();
            }
            using (var stream = File.OpenRead(xls))
            {
                var row = new HSSFWorkbook(stream).GetSheetAt(0).GetRow(1);
                // Row 1 is the sheet's second row; cells 0, 5 and 6 must hold the refused waybill,
                // the failure word and the server's message.
                Assert.Equal(new[] { "770000000402", "失败", "Code:608,Message:运单号为空" }, new[] { 0, 5, 6 }.Select(i => row.GetCell(i).StringCellValue));
            }
        }
    }
}
