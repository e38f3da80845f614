using System.Drawing;
using System.Threading;
using NORRAREL.SubSystem.Common;
using Xunit;

namespace Tests.Common
{
    public class UploadTests
    {
        public class PendingRecord
        {
            public string WaybillNo { get; set; }
            public int UploadStatus { get; set; }
        }

        [Fact]
        public void UploadManagerSendsAPendingRecordAndHandsBackTheServersStatus()
        {
            var done = new ManualResetEventSlim();
            PendingRecord uploaded = null;
            var manager = UploadManager<PendingRecord, PendingRecord>.Instance();
            manager.Start(r => new UploadResult<PendingRecord> { IsSuccess = true, Data = new PendingRecord { WaybillNo = r.WaybillNo, UploadStatus = (int)UploadStatus.UpLoadSuccess } },
                r => { uploaded = r; done.Set(); });
            manager.Add(new PendingRecord { WaybillNo = "1000000001", UploadStatus = (int)UploadStatus.WaitUpLoad });

            Assert.True(done.Wait(10000));
            Assert.Equal("1000000001", uploaded.WaybillNo);
            Assert.Equal((int)UploadStatus.Uploaded, uploaded.UploadStatus);
        }

        [Fact]
        public void GridColoursAnUploadStatusByValueNameOrDescription()
        {
            Assert.Equal(Color.Blue, ControlUtil.GetUploadColor("1"));
            Assert.Equal(Color.Green, ControlUtil.GetUploadColor("Uploaded"));
            Assert.Equal(Color.Red, ControlUtil.GetUploadColor("失败"));
            Assert.Equal(Color.Blue, ControlUtil.GetUploadColor(null));
        }
    }
}
