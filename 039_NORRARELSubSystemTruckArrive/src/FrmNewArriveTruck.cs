/*
 * 到车扫描: the start of the arrival part (the scan itself: FrmTruckTagScanBase). A truck tag is
 * stored locally (once) and put at the top of ScanedList, which the UploadArriveCar worker uploads
 * in the background. Delete (F2 or the button) deletes the selected tag on the server and marks it
 * deleted locally.
 */
using System;
using System.Collections.Generic;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Consts;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TruckArrive
{
    [View("/TruckArrive/FrmNewArriveTruck", Title = "到车扫描")]
    public class FrmNewArriveTruck : FrmTruckTagScanBase<ArriveCarInfo>
    {
        /// <summary>
        /// 本次扫描的到车记录，最新的在前；上传线程从中取待上传的
        /// </summary>
        public static IList<ArriveCarInfo> ScanedList { get; private set; }

        private readonly ArriveCarBiz arriveCarBiz = new ArriveCarBiz();

        public FrmNewArriveTruck() : base("到车扫描", false)
        {
        }

        protected override IList<ArriveCarInfo> ScanList { get => ScanedList; set => ScanedList = value; }

        protected override void StartWorkers()
        {
            StartWorker<UploadArriveCar>(1, DoRefresh);
        }

        protected override bool ExistTag(string tag) => arriveCarBiz.ExistContainerNo(tag);

        protected override ArriveCarInfo NewInfo(string tag)
        {
            return new ArriveCarInfo
            {
                Id = Guid.NewGuid().ToString(),
                WaybillNo = tag,
                ContainerNo = tag,
                OpCode = "160",
                AuxOpCode = "NEW",
                UploadStatus = (int)UploadStatus.NotUpload,
                CreateTime = CoreTime.GetSystemTime,
                CreateOrgCode = AuthManager.AuthUserInfo.StationId,
                CreateUserCode = AuthManager.AuthUserInfo.LoginName,
                CreateUserName = AuthManager.AuthUserInfo.UserName,
                OrgCode = AuthManager.AuthUserInfo.StationId,
                OpOrgType = AuthManager.AuthUserInfo.StationType,
                ExpressContentCode = ExpressContentConst.PKG,
                ExpType = "40",
                DeleteTag = 0
            };
        }

        protected override void Store(ArriveCarInfo info) => arriveCarBiz.Stroe(info);

        protected override bool Delete(ArriveCarInfo info, ref string msg) => arriveCarBiz.AsyncDelete(info, ref msg);
    }
}
