/*
 * Tests upload management by writing waiting rows (UploadStatus 1) into SubSystemOP.db tables
 * through GenericSqlSugarClient and uploading them, either by driving FrmUpload and
 * FrmUnUploadDetail through their private controls with ClientSession.Field or by calling
 * BaseUploader subclasses directly. Results are checked in three places: the form's row objects,
 * the rows' UploadStatus in the database, and fixture.Store, which returns as text what the server
 * holds for an API path. The failure tests use reflection to point an uploader's address at a
 * loopback port with no listener. Membership of the "ServiceConfigs" collection keeps these tests
 * from running in parallel with the other tests in that collection.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SubSystem.Upload;
using NORRAREL.SubSystem.Upload.Servers;
using Newtonsoft.Json.Linq;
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
        /// <summary>
        /// Gives access to what the server received through Store.
        /// </summary>
        private readonly TruckFixture fixture;

        public UploadViewTests(TruckFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void WaitingArrivalsAreCountedAndUploaded()
        {
            var db = new GenericSqlSugarClient<ArriveCarInfo>("SubSystemOP.db");
            // Rows with status 1, 2 or 4 left by earlier runs are removed so that the counts below
            // are exact, while rows with any other status are kept.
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
                // Pending window messages are processed so the shown form finishes initialising
                // before its controls are driven.
                Application.DoEvents();
                Field<CheckEdit>(view, "chkArriveCar").Checked = true;
                Field<CheckEdit>(view, "chkInDownCar").Checked = true;
                Field<SimpleButton>(view, "btnSearch").PerformClick();
                // The row objects are kept and checked again after the upload, so the test relies
                // on the view updating these same objects rather than binding new ones.
                var rows = ((System.Collections.IList)Field<DevExpress.XtraGrid.GridControl>(view, "grdUploadDatas").DataSource).Cast<UploadInfoBaseData>().ToList();
                // The 到车 (arrivals) row counts both waiting arrivals. The inbound unload is
                // counted separately in the 进港下车 row.
                var row = rows.Single(o => o.TypeName == "到车");
                Assert.Equal(2, row.UnUploadTotal);
                Assert.Equal("等待上传", row.Status);

                // The assertions follow the click directly, so the whole upload runs within
                // PerformClick.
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
                // The row variable still refers to the arrivals entry, which now reports that
                // nothing is left to upload.
                Assert.Equal("已无需要上传的数据", row.Status);
            }
            // Every arrivals row ends with status 2 once it has been uploaded.
            Assert.All(db.FindAll(), o => Assert.Equal(2, o.UploadStatus));
            // The inbound unload was sent to its own path, apart from the trucks.
            Assert.Contains("770000000013", fixture.Store("/op/container/inboundUnload"));
            string store = fixture.Store("/op/truck");
            Assert.Contains("770000000011", store);
            Assert.Contains("770000000012", store);
        }

        [Fact]
        public void ContainerRecordIsSentAgainAfterItsBatchFailed()
        {
            // A new truck tag's or bag's first batch carries the container's own record (a load of 130, the bag's NEW
            // record, the first piece as 110); while the upload service can't be reached that batch fails, and the
            // retry, with the server still holding no container, sends the record once more.
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Four sources each get one waiting row with its own container number: loads with
            // DeviceType "0" and "1", a taking-and-build record and a build-package detail.
            var loads = new GenericSqlSugarClient<UpCarInfo>("SubSystemOP.db");
            loads.Delete(o => o.UploadStatus == 1 || o.UploadStatus == 2 || o.UploadStatus == 4);
            loads.Insert(new UpCarInfo { Id = Guid.NewGuid().ToString(), WaybillNo = "770000000031", ContainerNo = "C000000031", DeviceType = "0", OpCode = "131", UploadStatus = 1, CreateTime = now }, false);
            loads.Insert(new UpCarInfo { Id = Guid.NewGuid().ToString(), WaybillNo = "770000000032", ContainerNo = "C000000032", DeviceType = "1", OpCode = "131", UploadStatus = 1, CreateTime = now }, false);
            new GenericSqlSugarClient<OpRecordTakingAndBuildPackage>("SubSystemOP.db").Insert(new OpRecordTakingAndBuildPackage { Id = Guid.NewGuid().ToString(), WaybillNo = "770000000033", ContainerNo = "B000000033", UploadStatus = 1, CreateTime = now }, false);
            new GenericSqlSugarClient<OpRecordBuildPackageDetailInfo>("SubSystemOP.db").Insert(new OpRecordBuildPackageDetailInfo { Id = Guid.NewGuid().ToString(), WaybillNo = "770000000034", ContainerNo = "B000000034", UploadStatus = 1, CreateTime = now }, false);
            var uploaders = new BaseUploader[] { new UpInTrackInfoUploader(), new UpTrackInfoUploader(), new TakingAndBuildUploader(), new BuildPackageUploader() };

            // The static _baseUrl is swapped by reflection and restored in the finally block, so
            // later uploads in the process use the real address again.
            var baseUrl = typeof(UploaderHelper).GetField("_baseUrl", BindingFlags.NonPublic | BindingFlags.Static);
            object address = baseUrl.GetValue(null);
            baseUrl.SetValue(null, ClosedAddress());
            try
            {
                foreach (var uploader in uploaders)
                {
                    // The range from yesterday to tomorrow covers rows created now, and InitDate
                    // returns the uploader so Start can be chained.
                    uploader.InitDate(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1)).Start(null);
                    // The single row's batch failed, which gives exactly one error per uploader.
                    Assert.Equal(1, uploader.ErrorNo);
                }
            }
            finally
            {
                baseUrl.SetValue(null, address);
            }
            // A failed row is sent again by a later run (its upload time before the run's start, to the second).
            Thread.Sleep(1100);
            foreach (var uploader in uploaders)
            {
                uploader.InitDate(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1)).Start(null);
                // Each retry uploads its one previously failed row.
                Assert.Equal(1, uploader.UploadedNo);
            }
            // Parses the store for a path, indexes it by path and then by key, and reads the field
            // case-insensitively. A missing level gives null, so the assertions fail on a null
            // value instead of throwing.
            Func<string, string, string, string> stored = (family, key, field) =>
                (string)((JObject)JObject.Parse(fixture.Store(family))[family]?[key])?.GetValue(field, StringComparison.OrdinalIgnoreCase);
            // These stored values show that the container's own record was part of the retried
            // batch.
            Assert.Equal("130", stored("/op/container/load", "C000000031", "OpCode"));
            Assert.Equal("130", stored("/op/container/load", "C000000032", "OpCode"));
            Assert.Equal("110", stored("/op/takingAndPackage", "770000000033", "OpCode"));
            Assert.Equal("NEW", stored("/op/container/addPackage", "B000000034", "AuxOpCode"));
        }

        [Fact]
        public void AContainerCheckThatCannotReachTheServerFailsItsBatch()
        {
            // With the search service unreachable the check throws: the batch fails as an unreachable upload does and the
            // run ends, so 上传管理 gets its buttons back.
            var loads = new GenericSqlSugarClient<UpCarInfo>("SubSystemOP.db");
            loads.Delete(o => o.UploadStatus == 1 || o.UploadStatus == 2 || o.UploadStatus == 4);
            loads.Insert(new UpCarInfo { Id = Guid.NewGuid().ToString(), WaybillNo = "770000000035", ContainerNo = "C000000035", DeviceType = "0", OpCode = "131", UploadStatus = 1, CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }, false);
            var uploader = new UpInTrackInfoUploader();
            // Only this uploader's search address is redirected, and the upload address is left
            // unchanged.
            typeof(UpInTrackInfoUploader).GetField("baseURLForSearch", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(uploader, ClosedAddress());
            uploader.InitDate(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1)).Start(null);
            Assert.Equal(1, uploader.ErrorNo);
            // The status still reaches 上传完成 (upload finished), so the run ended despite the
            // throwing check.
            Assert.Equal("上传完成", uploader.Status);
        }

        private static string ClosedAddress()
        {
            // The port is taken and released at once, so requests sent to it find no listener.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int closed = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return "http://127.0.0.1:" + closed;
        }

        [Fact]
        public void SignDetailListsTheWaitingAndEarlierFailedSignatures()
        {
            var db = new GenericSqlSugarClient<SignatureInfo>("SubSystemOP.db");
            db.Delete(o => o.UploadStatus == 1 || o.UploadStatus == 2 || o.UploadStatus == 4);
            string earlier = DateTime.Now.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss");
            // One row is still waiting and one failed an hour ago with a recorded upload time. The
            // detail view is expected to list both.
            db.Insert(new SignatureInfo { Id = Guid.NewGuid().ToString(), WaybillNo = "770000000021", OpCode = "745", UploadStatus = 1, CreateTime = earlier }, false);
            db.Insert(new SignatureInfo { Id = Guid.NewGuid().ToString(), WaybillNo = "770000000022", OpCode = "746", UploadStatus = 4, CreateTime = earlier, UploadTime = earlier }, false);
            var uploader = new NORRAREL.SubSystem.Upload.Servers.SignUploader().InitDate(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1));

            using (var detail = new FrmUnUploadDetail(uploader))
            {
                // The detail grid is read right after construction, without Show, so the form
                // fills its data source while it is being built.
                var rows = (System.Collections.Generic.IList<UploadBaseInfo>)Field<DataGridView>(detail, "grdDetail").DataSource;
                // The waybills are sorted before comparing because the test does not check the
                // listing order.
                Assert.Equal(new[] { "770000000021", "770000000022" }, rows.Select(o => o.WaybillNo).OrderBy(o => o));
            }
        }
    }
}
