using System.Collections.Generic;
using DevExpress.XtraEditors;
using NORRAREL.SubSystem.SendingForCamera;
using NORRAREL.SubSystem.Service.Contract.Model;
using Tests.Trucks;
using Xunit;

namespace Tests.Handout
{
    public partial class HandoutTests
    {
        [Fact]
        public void ACourierAndAWaybillScannedAreCheckedStoredUploadedAndDeleted()
        {
            using (var main = ClientSession.Start())
            using (ClientSession.AnswerMessageBoxes())
            {
                var view = ClientSession.Open<FrmSendingNewForCamera>(main, "/Send/FrmSendingForCamera");
                var scan = ClientSession.Field<TextEdit>(view, "txtScan");
                var message = ClientSession.Field<LabelControl>(view, "lblShowErrorMsg");
                // Scanning a courier code first fills the sender name box, and the waybill scanned
                // next is tied to this courier, as the EmpCode check below shows.
                ClientSession.Scan(scan, "21000101");
                Assert.Equal("张三", ClientSession.Field<TextEdit>(view, "txtSenderName").Text);

                ClientSession.Scan(scan, "770000000301");
                Assert.Equal("", message.Text);
                var info = Assert.Single(ClientSession.Field<List<BillSendingInfo>>(view, "dataSource"));
                Assert.Equal("21000101", info.EmpCode);
                Assert.NotNull(new SendingBillForCameraBiz().GetSendingBillInfos(s => s.WaybillNo == "770000000301"));
                // The view's list entry and the stored database row are awaited separately, each
                // with its own Until poll for status 2.
                Assert.True(TruckViewTests.Until(() => info.UploadStatus == 2), info.UploadResult);
                Assert.Contains("770000000301", fixture.Store("/op/handon"));
                Assert.True(TruckViewTests.Until(() => new SendingBillForCameraBiz().GetSendingBillInfos(s => s.WaybillNo == "770000000301").UploadStatus == 2));

                // The number is put in the scan box without Enter because the delete button acts
                // on what the box holds.
                scan.Text = "770000000301";
                ClientSession.Field<SimpleButton>(view, "btnDelete").PerformClick();
                Assert.Empty(ClientSession.Field<List<BillSendingInfo>>(view, "dataSource"));
                Assert.Null(new SendingBillForCameraBiz().GetSendingBillInfos(s => s.WaybillNo == "770000000301"));
                Assert.DoesNotContain("770000000301", fixture.Store("/op/handon"));
                view.Close();
            }
        }
    }
}
