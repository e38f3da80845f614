using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SubSystem.Upload;
using NORRAREL.WinForm.Startup;
using Xunit;

namespace Tests.Upload
{
    /// <summary>
    /// 006 上传管理 as the main window opens it: the arrivals waiting in SubSystemOP.db are counted for
    /// the range and uploaded in a batch; the backend stand-in holds them and the rows are marked uploaded.
    /// </summary>
    [Collection("ServiceConfigs")]
    public class UploadViewTests : IDisposable
    {
        private readonly string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ServiceConfigs.FileName);
        private readonly string former;
        private readonly int port;

        public UploadViewTests()
        {
            former = File.Exists(path) ? File.ReadAllText(path) : null;
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            new Thread(() => StubServer.Program.Main(new[] { port.ToString() })) { IsBackground = true }.Start();
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "052_NORRARELWinFormStartup", ServiceConfigs.FileName);
            File.WriteAllText(path, File.ReadAllText(shipped).Replace("127.0.0.1:8099", "127.0.0.1:" + port));
            LocalDatabase.Create(SqlSugarClientFactory.GetPath, Parts.Load());
        }

        public void Dispose()
        {
            AuthManager.SignOut();
            if (former == null) File.Delete(path); else File.WriteAllText(path, former);
        }

        [Fact]
        public void WaitingArrivalsAreCountedAndUploaded()
        {
            using (var login = new FrmLogin())
            {
                login.Login("admin", "123456");
            }
            var db = new GenericSqlSugarClient<ArriveCarInfo>("SubSystemOP.db");
            db.Delete(o => o.UploadStatus == 1 || o.UploadStatus == 2 || o.UploadStatus == 4);
            foreach (var waybill in new[] { "770000000011", "770000000012" })
            {
                db.Insert(new ArriveCarInfo { Id = Guid.NewGuid().ToString(), WaybillNo = waybill, ContainerNo = "C000000011", UploadStatus = 1, CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }, false);
            }

            using (var view = new FrmUpload())
            {
                view.Show();
                Application.DoEvents();
                Field<CheckEdit>(view, "chkArriveCar").Checked = true;
                Field<SimpleButton>(view, "btnSearch").PerformClick();
                var row = ((System.Collections.IList)Field<DevExpress.XtraGrid.GridControl>(view, "grdUploadDatas").DataSource).Cast<UploadInfoBaseData>().Single();
                Assert.Equal("到车", row.TypeName);
                Assert.Equal(2, row.UnUploadTotal);
                Assert.Equal("等待上传", row.Status);

                Field<SimpleButton>(view, "btnStartUpload").PerformClick();
                Assert.Equal(2, row.UploadedNo);
                Assert.Equal(0, row.UnUploadTotal);
                Assert.Equal("上传完成", row.Status);
            }
            Assert.All(db.FindAll(), o => Assert.Equal(2, o.UploadStatus));
            using (var client = new WebClient())
            {
                string store = client.DownloadString("http://127.0.0.1:" + port + "/__store?family=" + Uri.EscapeDataString("/op/truck"));
                Assert.Contains("770000000011", store);
                Assert.Contains("770000000012", store);
            }
        }

        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }
}
