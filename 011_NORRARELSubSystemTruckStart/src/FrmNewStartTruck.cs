/*
 * 发车扫描: the start of the departure part (the scan itself: FrmStartCarScanBase). A truck tag is
 * checked with the server (StartCarBiz.CheckTruck), stored locally with its next station and put at
 * the top of ScanedList, which the UploadStartCarThread worker uploads in the background;
 * ClearStartTruck trims the list. Delete (F2 or the button) deletes the selected tag on the server
 * and marks it deleted locally.
 */
using System.Collections.Generic;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TruckStart
{
    [View("/TruckStart/FrmNewStartTruck", Title = "发车扫描")]
    public class FrmNewStartTruck : FrmStartCarScanBase
    {
        /// <summary>
        /// 本次扫描的发车记录，最新的在前；上传线程从中取待上传的
        /// </summary>
        public static IList<StartCarInfo> ScanedList { get; private set; }

        private readonly StartCarBiz startCarBiz = new StartCarBiz();

        /// <summary>
        /// 校验通过的车签的下一站
        /// </summary>
        private string nextOrgCode;

        public FrmNewStartTruck() : base("发车扫描", false, "140")
        {
        }

        protected override IList<StartCarInfo> ScanList { get => ScanedList; set => ScanedList = value; }

        protected override void StartWorkers()
        {
            StartWorker<UploadStartCarThread>(1, DoRefresh);
            StartWorker<ClearStartTruck>(600, DoClear);
        }

        protected override bool ExistTag(string tag) => startCarBiz.ExistContainerNo(tag);

        protected override string Check(string tag)
        {
            IDictionary<string, string> truck = startCarBiz.CheckTruck(tag, out string msg, true);
            if (!string.IsNullOrEmpty(msg))
            {
                return msg;
            }
            truck.TryGetValue("nextOrgCode", out nextOrgCode);
            return null;
        }

        protected override StartCarInfo NewInfo(string tag)
        {
            var info = base.NewInfo(tag);
            info.NextOrgCode = nextOrgCode;
            return info;
        }

        protected override void Store(StartCarInfo info) => startCarBiz.Stroe(info);

        protected override bool Delete(StartCarInfo info, ref string msg) => startCarBiz.DeleteStartCarInfo(info, true, ref msg);
    }
}
