using System.Linq;
using NORRAREL.SubSystem.PickupForCamera;
using Tests.Trucks;
using Xunit;

namespace Tests.Handout
{
    public partial class HandoutTests
    {
        [Fact]
        public void AScannedWaybillIsCheckedStoredUploadedAndDeleted()
        {
            using (var main = ClientSession.Start())
            {
                const string bill = "770000000101";
                // Open finds the view among the main window's pages by type with Single, so
                // exactly one such view must be open.
                var view = ClientSession.Open<FrmPickingForCamera>(main, "/Picking/FrmPickingForCamera");
                ClientSession.Scan(ClientSession.Field<DevExpress.XtraEditors.TextEdit>(view, "txtScan"), bill);
                Assert.Equal("", ClientSession.Field<DevExpress.XtraEditors.LabelControl>(view, "lblShowErrorMsg").Text);
                var info = Assert.Single(FrmPickingForCamera.ScanPickUpList);
                Assert.True(new PickingForCameraBiz().ExistWaybillNo(bill));
                // The upload finishes later than the scan, so Until polls the list entry until its
                // status is 2; if it times out, the entry's upload result is the failure message.
                Assert.True(TruckViewTests.Until(() => info.UploadStatus == 2), info.UploadResult);
                Assert.Contains(bill, fixture.Store("/op/pickup"));

                // Delete reads the number from the scan box, so the number is written there
                // directly instead of through Scan, and no Enter is sent that would start another
                // scan.
                ClientSession.Field<DevExpress.XtraEditors.TextEdit>(view, "txtScan").Text = bill;
                ClientSession.Field<DevExpress.XtraEditors.SimpleButton>(view, "btnDelete").PerformClick();
                Assert.Empty(FrmPickingForCamera.ScanPickUpList);
                Assert.False(new PickingForCameraBiz().ExistWaybillNo(bill));
                Assert.DoesNotContain(bill, fixture.Store("/op/pickup"));
                view.Close();
            }
        }
    }
}
