using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SubSystem.Upload;
using Tests.Trucks;
using Xunit;
using static Tests.Handout.ClientSession;

namespace Tests.Upload
{
    /// <summary>
    /// 006 上传管理 as the main window opens it: the arrivals and inbound unloads waiting in SubSystemOP.db are counted for
    /// the range and uploaded in batches; the backend stand-in holds them and the rows are marked uploaded.
    /// </summary>
    [Collection("ServiceConfigs")]
    public class UploadViewTests : IClassFixture<TruckFixture>
    {
        private readonly TruckFixture fixture;

        public UploadViewTests(TruckFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void WaitingArrivalsAreCountedAndUploaded()
        {
            var db = new GenericSqlSugarClient<ArriveCarInfo>("SubSystemOP.db");
            db.Delete(o => o.UploadStatus == 1 || o.UploadStatus == 2 || o.UploadStatus == 4);
            foreach (var waybill in new[] { "770000000011", "770000000012" })
            {
                db.Insert(new ArriveCarInfo { Id = Guid.NewGuid().ToString(), WaybillNo = waybill, ContainerNo = "C000000011", UploadStatus = 1, CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }, false);
            }
            var unloads = new GenericSqlSugarClient<DownCarInInfo>("SubSystemOP.db");
            unloads.Delete(o => o.UploadStatus == 1 || o.UploadStatus == 2 || o.UploadStatus == 4);
            unloads.Insert(new DownCarInInfo { Id = Guid.NewGuid().ToString(), WaybillNo = "770000000013", ContainerNo = "C000000011", UploadStatus = 1, CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }, false);

            using (var view = new FrmUpload())
            {
                view.Show();
                Application.DoEvents();
                Field<CheckEdit>(view, "chkArriveCar").Checked = true;
                Field<CheckEdit>(view, "chkInDownCar").Checked = true;
                Field<SimpleButton>(view, "btnSearch").PerformClick();
                var rows = ((System.Collections.IList)Field<DevExpress.XtraGrid.GridControl>(view, "grdUploadDatas").DataSource).Cast<UploadInfoBaseData>().ToList();
                var row = rows.Single(o => o.TypeName == "到车");
                Assert.Equal(2, row.UnUploadTotal);
                Assert.Equal("等待上传", row.Status);

                Field<SimpleButton>(view, "btnStartUpload").PerformClick();
                Assert.Equal(2, row.UploadedNo);
                Assert.Equal(0, row.UnUploadTotal);
                Assert.Equal("上传完成", row.Status);
                Assert.Equal(1, rows.Single(o => o.TypeName == "进港下车").UploadedNo);
                // 查询 once more, from the last row, for a shorter list: the view empties the list the grid
                // shows before it binds the new one.
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(view, "grvUploadInfo").FocusedRowHandle = 1;
                Field<CheckEdit>(view, "chkInDownCar").Checked = false;
                Field<SimpleButton>(view, "btnSearch").PerformClick();
                Assert.Equal("已无需要上传的数据", row.Status);
            }
            Assert.All(db.FindAll(), o => Assert.Equal(2, o.UploadStatus));
            Assert.Contains("770000000013", fixture.Store("/op/container/inboundUnload"));
            string store = fixture.Store("/op/truck");
            Assert.Contains("770000000011", store);
            Assert.Contains("770000000012", store);
        }

        [Fact]
        public void SignDetailListsTheWaitingAndEarlierFailedSignatures()
        {
            var db = new GenericSqlSugarClient<SignatureInfo>("SubSystemOP.db");
            db.Delete(o => o.UploadStatus == 1 || o.UploadStatus == 2 || o.UploadStatus == 4);
            string earlier = DateTime.Now.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss");
            db.Insert(new SignatureInfo { Id = Guid.NewGuid().ToString(), WaybillNo = "770000000021", OpCode = "745", UploadStatus = 1, CreateTime = earlier }, false);
            db.Insert(new SignatureInfo { Id = Guid.NewGuid().ToString(), WaybillNo = "770000000022", OpCode = "746", UploadStatus = 4, CreateTime = earlier, UploadTime = earlier }, false);
            var uploader = new NORRAREL.SubSystem.Upload.Servers.SignUploader().InitDate(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1));

            using (var detail = new FrmUnUploadDetail(uploader))
            {
                var rows = (System.Collections.Generic.IList<UploadBaseInfo>)Field<DataGridView>(detail, "grdDetail").DataSource;
                Assert.Equal(new[] { "770000000021", "770000000022" }, rows.Select(o => o.WaybillNo).OrderBy(o => o));
            }
        }
    }
}
