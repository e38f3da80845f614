/*
 * 解封车扫描: the start of the unsealing part (the scan itself: FrmStartCarScanBase). Seals are held
 * until a truck tag is scanned; the tag is checked with the server (SolutionCarBiz.CheckSolutionCar),
 * stored locally with the seals and put at the top of ScanedList, which the UploadSolutionCar worker
 * uploads in the background; ClearSolutionCar trims the list. Delete (F2 or the button) deletes the
 * selected tag on the server and locally.
 */
using System.Collections.Generic;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.SolutionCar
{
    [View("/SolutionCar/FrmSolutionCar", Title = "解封车扫描")]
    public class FrmSolutionCar : FrmStartCarScanBase
    {
        /// <summary>
        /// 本次扫描的记录，最新的在前；上传线程从中取待上传的
        /// </summary>
        public static IList<StartCarInfo> ScanedList { get; private set; }

        private readonly SolutionCarBiz solutionCarBiz = new SolutionCarBiz();

        public FrmSolutionCar() : base("解封车扫描", true, "169")
        {
        }

        protected override IList<StartCarInfo> ScanList { get => ScanedList; set => ScanedList = value; }

        protected override void StartWorkers()
        {
            StartWorker<UploadSolutionCar>(1, DoRefresh);
            StartWorker<ClearSolutionCar>(600, DoClear);
        }

        protected override bool ExistTag(string tag) => solutionCarBiz.ExistWaybillNo(tag);

        protected override string Check(string tag)
        {
            var check = solutionCarBiz.CheckSolutionCar(tag, true);
            return check != null && check.code != PdaHttpStatus.SERVER_SUCCESS ? check.message ?? string.Empty : null;
        }

        protected override void Store(StartCarInfo info) => solutionCarBiz.Store(info);

        protected override bool Delete(StartCarInfo info, ref string msg)
        {
            info.AuxOpCode = "DELETE";
            if (solutionCarBiz.DeleteSolutionCarInfo(info, true, ref msg))
            {
                return true;
            }
            info.AuxOpCode = "NEW";
            return false;
        }
    }
}
