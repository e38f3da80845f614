/*
 * 到车解封扫描: the start of the arrival-and-unsealing part (the scan itself: FrmStartCarScanBase).
 * Seals are held until a truck tag is scanned; the tag is stored locally with the seals (once) and
 * put at the top of ScanedList, which the UploadArriveAndSolution worker uploads in the background;
 * ClearArriveAndSolution trims the list. Delete (F2 or the button) deletes the selected tag on the
 * server and locally.
 */
using System.Collections.Generic;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.ArriveAndSolution
{
    [View("/ArriveAndSolution/FrmArriveAndSolution", Title = "到车解封扫描")]
    public class FrmArriveAndSolution : FrmStartCarScanBase
    {
        /// <summary>
        /// 本次扫描的记录，最新的在前；上传线程从中取待上传的
        /// </summary>
        public static IList<StartCarInfo> ScanedList { get; private set; }

        private readonly ArriveAndSolutionBiz arriveAndSolutionBiz = new ArriveAndSolutionBiz();

        public FrmArriveAndSolution() : base("到车解封扫描", true, "160")
        {
        }

        protected override IList<StartCarInfo> ScanList { get => ScanedList; set => ScanedList = value; }

        protected override void StartWorkers()
        {
            StartWorker<UploadArriveAndSolution>(1, DoRefresh);
            StartWorker<ClearArriveAndSolution>(600, DoClear);
        }

        protected override bool ExistTag(string tag) => arriveAndSolutionBiz.ExistWaybillNo(tag);

        protected override StartCarInfo NewInfo(string tag)
        {
            var info = base.NewInfo(tag);
            info.BusinessTypeCode = "到解合一";
            return info;
        }

        protected override void Store(StartCarInfo info) => arriveAndSolutionBiz.Store(info);

        protected override bool Delete(StartCarInfo info, ref string msg)
        {
            info.AuxOpCode = "DELETE";
            if (arriveAndSolutionBiz.DeleteArriveAndSolutionInfo(info, true, ref msg))
            {
                return true;
            }
            info.AuxOpCode = "NEW";
            return false;
        }
    }
}
