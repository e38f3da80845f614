/*
 * 出港下车扫描: the start of the outbound-unloading part (the scan itself: FrmContainerScanBase).
 * Parcels go into ScanedList, which the UploadOutDownCarThread worker uploads in the background;
 * ClearOutDownCarThread trims the list. Delete (F2 or the button) deletes the selected parcel on
 * the server and locally.
 */
using System;
using System.Collections.Generic;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Consts;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TruckUnLoading
{
    /// <summary>
    /// Supplies FrmContainerScanBase with its list, server checks, local store and record shape;
    /// the base drives the scan and calls these overrides.
    /// </summary>
    [View("/TruckUnLoading/FrmTruckUnLoading", Title = "出港下车扫描")]
    public class FrmTruckUnLoading : FrmContainerScanBase<OpRecordArrivalDownCarInfo>
    {
        /// <summary>
        /// 本次扫描的下车记录，最新的在前；上传线程从中取待上传的
        /// </summary>
        public static IList<OpRecordArrivalDownCarInfo> ScanedList { get; private set; }

        /// <summary>
        /// 服务器已有当前容器的主记录（上传线程在主记录上传成功后置位）
        /// </summary>
        public static bool isHaveService;

        /// <summary>
        /// One instance per form, but its DAO is static, so all instances share it.
        /// </summary>
        private readonly OpRecordContainerUnLoadingBiz unLoadingBiz = new OpRecordContainerUnLoadingBiz();

        public FrmTruckUnLoading() : base("出港下车扫描", "已出港下车扫描")
        {
        }

        /// <summary>
        /// Backs the base's list with the static ScanedList, so the upload worker, which reads
        /// FrmTruckUnLoading.ScanedList, sees the same records the form shows.
        /// </summary>
        protected override IList<OpRecordArrivalDownCarInfo> ScanList { get => ScanedList; set => ScanedList = value; }

        /// <summary>
        /// Maps to the static flag that OpRecordContainerUnLoadingBiz sets after a main record
        /// upload succeeds, so the base sees that change.
        /// </summary>
        protected override bool HaveService { get => isHaveService; set => isHaveService = value; }

        /// <summary>
        /// The upload worker gets DoRefresh as its callback, the trimming worker DoClear.
        /// </summary>
        protected override void StartWorkers()
        {
            StartWorker<UploadOutDownCarThread>(1, DoRefresh);
            StartWorker<ClearOutDownCarThread>(600, DoClear);
        }

        protected override BodyResponse<object> CheckContainer(string containerNo) => unLoadingBiz.CheckOpDownCarOut(containerNo);

        /// <summary>
        /// containerNo is the base's current container, not a parameter, so a waybill is checked
        /// against the container scanned last.
        /// </summary>
        protected override BodyResponse<object> CheckWaybill(string waybillNo) => unLoadingBiz.CheckOpDownCarInDetail(containerNo, waybillNo);

        protected override bool ExistWaybillNo(string waybillNo) => unLoadingBiz.ExistWaybillNo(waybillNo);

        /// <summary>
        /// Counts the local NEW main rows of the current container.
        /// </summary>
        protected override int CountMain() => unLoadingBiz.CountMainByContainerNo(containerNo);

        protected override void Store(OpRecordArrivalDownCarInfo info) => unLoadingBiz.Insert(info);

        /// <summary>
        /// Builds a pending scan for the current container; the OpCode decides whether the DAO's
        /// lookups treat it as the main row (170) or a parcel (171).
        /// </summary>
        protected override OpRecordArrivalDownCarInfo NewInfo(string opCode)
        {
            // IsHaveService copies the static flag at creation: a scan made before the main
            // record's upload succeeds keeps false and is later sent together with the main
            // record, while later scans go as details only. Id is a new GUID because the DAO
            // updates and deletes by Id.
            return new OpRecordArrivalDownCarInfo
            {
                Id = Guid.NewGuid().ToString(),
                ContainerNo = containerNo,
                OpCode = opCode,
                AuxOpCode = "NEW",
                UploadStatus = ((int)UploadStatus.NotUpload).ToString(),
                CreateTime = CoreTime.GetSystemTime,
                CreateOrgCode = AuthManager.AuthUserInfo.StationId,
                CreateUserCode = AuthManager.AuthUserInfo.LoginName,
                CreateUserName = AuthManager.AuthUserInfo.UserName,
                OrgCode = AuthManager.AuthUserInfo.StationId,
                SourceOrgCode = AuthManager.AuthUserInfo.StationId,
                OpOrgType = AuthManager.AuthUserInfo.StationType,
                ExpressContentCode = ExpressContentConst.PKG,
                IsHaveService = isHaveService
            };
        }

        protected override bool Delete(OpRecordArrivalDownCarInfo info, ref string msg)
        {
            // The record carries DELETE while the server delete runs.
            info.AuxOpCode = "DELETE";
            if (unLoadingBiz.DeleteOpRecordArrivalDownCar(info, ref msg))
            {
                // By now the Biz has already removed the local row by Id.
                return true;
            }
            // On failure the mark is undone, so the DAO's NEW-only lookups still find the row, and
            // the upload write-back, which includes AuxOpCode, cannot store DELETE for a row that
            // was kept.
            info.AuxOpCode = "NEW";
            return false;
        }
    }
}
