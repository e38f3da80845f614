/*
 * 进港下车扫描: the start of the inbound-unloading part (the scan itself: FrmContainerScanBase,
 * FrmDownCarInBase). Parcels go into ScanDownCarInList, which the UploadDownCarIn worker uploads in
 * the background; ClearDownCarIn trims the list. Delete (F2 or the button) deletes the selected
 * parcel on the server and locally.
 */
using System.Collections.Generic;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.DownCarIn
{
    [View("/DownCarIn/FrmDownCarIn", Title = "进港下车扫描")]
    public class FrmDownCarIn : FrmDownCarInBase
    {
        /// <summary>
        /// 本次扫描的下车记录，最新的在前；上传线程从中取待上传的
        /// </summary>
        public static IList<DownCarInInfo> ScanDownCarInList { get; private set; }

        /// <summary>
        /// 服务器已有当前容器的主记录（上传线程在主记录上传成功后置位）
        /// </summary>
        public static bool isHaveService;

        private readonly DownCarInBiz downCarInBiz = new DownCarInBiz();

        public FrmDownCarIn() : base("进港下车扫描")
        {
        }

        protected override IList<DownCarInInfo> ScanList { get => ScanDownCarInList; set => ScanDownCarInList = value; }

        protected override bool HaveService { get => isHaveService; set => isHaveService = value; }

        protected override void StartWorkers()
        {
            StartWorker<UploadDownCarIn>(1, DoRefresh);
            StartWorker<ClearDownCarIn>(600, DoClear);
        }

        protected override BodyResponse<object> CheckContainer(string containerNo) => downCarInBiz.CheckDownCarIn(containerNo, true);

        protected override BodyResponse<object> CheckWaybill(string waybillNo) => downCarInBiz.CheckDownCarInDetail(containerNo, waybillNo, null, true);

        protected override bool ExistWaybillNo(string waybillNo) => downCarInBiz.ExistWaybillNo(waybillNo);

        protected override int CountMain() => downCarInBiz.CountDataDownCarByNo(containerNo);

        protected override void Store(DownCarInInfo info) => downCarInBiz.AddDownCarContainer(info);

        protected override bool DeleteDownCarInDetail(DownCarInInfo info, ref string msg) => downCarInBiz.DeleteDownCarInDetail(info, ref msg, true);
    }
}
