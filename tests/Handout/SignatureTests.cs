using System.Linq;
using DevExpress.XtraEditors;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SubSystem.Signature;
using Tests.Trucks;
using Xunit;

namespace Tests.Handout
{
    public partial class HandoutTests
    {
        /// <summary>The sign-offs recorded in SubSystemOP.db with this upload status.</summary>
        private static int Stored(int uploadStatus)
        {
            // Counts rows in the local operations database directly, so the check does not depend
            // on the view's in-memory list.
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                return db.Queryable<SignatureInfo>().Count(s => s.UploadStatus == uploadStatus);
            }
        }

        [Fact]
        public void ASignOffAndAFailedDeliveryAreCheckedRecordedAndUploaded()
        {
            using (var main = ClientSession.Start())
            {
                var view = ClientSession.Open<FrmSignature>(main, "/Signature/FrmSignature");
                var scan = ClientSession.Field<TextEdit>(view, "txtScanningArea");
                var message = ClientSession.Field<LabelControl>(view, "lblShowErrorMsg");
                ClientSession.Field<TextEdit>(view, "textReceiverSignoff").Text = "张三";
                ClientSession.Scan(scan, "770000000201");
                Assert.Equal("", message.Text);

                // Page index 1 switches the view to the other sign-off kind, so the next scan is
                // recorded and uploaded as the abnormal one.
                ClientSession.Field<DevExpress.XtraBars.Navigation.TabPane>(view, "tabPContainer").SelectedPageIndex = 1;
                ClientSession.Scan(scan, "770000000202");
                Assert.Equal("", message.Text);

                // The scanned list holds the newer entry first: the abnormal sign-off scanned
                // second comes before the normal one.
                Assert.Equal(new[] { "异常签收", "正常签收" }, FrmSignature.ScanedList.Select(s => s.ContactResult));
                Assert.True(TruckViewTests.Until(() => FrmSignature.ScanedList.All(s => s.UploadStatus == 2)), string.Join(";", FrmSignature.ScanedList.Select(s => s.UploadResult)));
                Assert.True(TruckViewTests.Until(() => Stored(2) == 2));
                Assert.Contains("770000000201", fixture.Store("/op/normalSignature"));
                Assert.Contains("770000000202", fixture.Store("/op/abnormalSignature"));

                ClientSession.Field<DevExpress.XtraBars.Navigation.TabPane>(view, "tabPContainer").SelectedPageIndex = 0;
                // The receiver name is entered again on the first page before the repeat scan,
                // which the view then rejects as already signed.
                ClientSession.Field<TextEdit>(view, "textReceiverSignoff").Text = "张三";
                ClientSession.Scan(scan, "770000000201");
                Assert.Contains("已签收", message.Text);
                view.Close();
            }
        }
    }
}
