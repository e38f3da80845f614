using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.AliPayPrinter;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;
using Xunit;
using static Tests.Trucks.TruckViewTests;

namespace Tests.AliPayPrinter
{
    public class AliPayPrinterTests
    {
        [Fact]
        public void TheClearThreadTrimsTheOldestRowsFromTheTail()
        {
            using (var main = new FrmMainBase())
            using (var form = new FrmPrinterNew { FrmMain = main })
            {
                main.CreateControl();
                var handle = main.Handle;
                FrmPrinterNew.OpRecordTakingList = Enumerable.Range(0, 1005).Select(i => new NewOpRecordTakingInfo { WaybillNo = i.ToString() }).ToList();

                typeof(FrmPrinterNew).GetMethod("DoClear", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { 3 });

                Assert.Equal(Enumerable.Range(0, 1002).Select(i => i.ToString()), FrmPrinterNew.OpRecordTakingList.Select(r => r.WaybillNo));
            }
        }

        [Fact]
        public void AMaterialIdTypedInOtherCaseFillsTheIdAndName()
        {
            using (var main = new FrmMainBase())
            using (var form = new FrmPrinterNew { FrmMain = main })
            {
                AliPayMaterialDataService.Instance.SetMaterialSource(new Dictionary<string, Dictionary<string, string>> { { "GXM", new Dictionary<string, string> { { "ZFB001", "支付宝个性码信封" } } } });
                AliPayMaterialDataService.Instance.MaterialType = "GXM";
                var name = (Control)Field(form, "txtMaterialName");
                name.Text = " zfb001";

                typeof(FrmPrinterNew).GetMethod("txtMaterialName_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { name, EventArgs.Empty });

                Assert.Equal("ZFB001", ((Control)Field(form, "txtMaterialId")).Text);
                Assert.Equal("支付宝个性码信封", name.Text);
            }
        }

        [Fact]
        public void TheUploadRefreshWaitsForASaveInsertingIntoTheList()
        {
            using (var main = new FrmMainBase())
            using (var form = new FrmPrinterNew { FrmMain = main })
            {
                main.CreateControl();
                var handle = main.Handle;
                FrmPrinterNew.OpRecordTakingList = Enumerable.Range(0, 1000).Select(i => new NewOpRecordTakingInfo { Id = i.ToString(), WaybillNo = i.ToString() }).ToList();
                var uploaded = Enumerable.Range(0, 10).Select(i => new NewOpRecordTakingInfo { Id = i.ToString(), UploadStatus = "2" }).ToList();
                // A save inserts on another thread under the form's lock, as AddTaking does.
                var syncObj = typeof(FrmPrinterNew).GetField("syncObj", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                var saving = new Thread(() =>
                {
                    for (int i = 0; i < 20000; i++)
                        lock (syncObj) FrmPrinterNew.OpRecordTakingList.Insert(0, new NewOpRecordTakingInfo { Id = "new" + i });
                });
                saving.Start();
                var refresh = typeof(FrmPrinterNew).GetMethod("DoRefresh", BindingFlags.Instance | BindingFlags.NonPublic);
                while (saving.IsAlive)
                    refresh.Invoke(form, new object[] { uploaded });
                saving.Join();

                Assert.All(FrmPrinterNew.OpRecordTakingList.Where(r => r.Id.Length == 1), r => Assert.Equal("2", r.UploadStatus));
            }
        }
    }
}
