/*
 * Business layer for outbound-unloading scans between the view's list, the local store and
 * OpRecordContainerUnLoadingService. UploadArrivalDownCarInfo takes up to 50 pending scans from
 * FrmTruckUnLoading.ScanedList: a parcel whose container's main record the server doesn't hold yet
 * goes together with the pending local main record, the others alone; each outcome is stamped on
 * the scan and the batch is written back. A delete removes the local row only after the server's
 * delete succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TruckUnLoading
{
    /// <summary>
    /// Holds no state apart from the shared static DAO; the upload method reads and writes static
    /// fields of FrmTruckUnLoading, so it only finds work once that form has filled ScanedList.
    /// </summary>
    public class OpRecordContainerUnLoadingBiz
    {
        private static readonly IOpRecordContainerUnLoadingDao unLoadingDao = new OpRecordContainerUnLoadingDao();

        public void Insert(OpRecordArrivalDownCarInfo entity)
        {
            unLoadingDao.Insert(entity);
        }

        public bool ExistWaybillNo(string waybillNo)
        {
            return unLoadingDao.ExistWaybillNo(waybillNo);
        }

        /// <summary>
        /// 容器在本地的主记录数
        /// </summary>
        public int CountMainByContainerNo(string containerNo)
        {
            // ArrivalDownCarMainInfo returns a list that is empty when nothing matches, so an
            // unknown container counts 0.
            return unLoadingDao.ArrivalDownCarMainInfo(new OpRecordArrivalDownCarInfo { ContainerNo = containerNo }).Count;
        }

        public IList<OpRecordArrivalDownCarInfo> UploadArrivalDownCarInfo()
        {
            // Status "1" marks a pending scan; at most 50 go per run, taken from the front of the
            // newest-first list. Example: with 70 pending, the 50 newest go now and the other 20
            // on a later run. Scans left at "4" are not picked again here.
            var uploadList = FrmTruckUnLoading.ScanedList?.Where(m => m.UploadStatus == "1").Take(50).ToList();
            // A null list or one with no pending scan is returned as is and nothing is written.
            if (!(uploadList?.Count > 0))
            {
                return uploadList;
            }
            foreach (var info in uploadList)
            {
                BodyResponse<IList<string>> response = null;
                // Stays null on the detail path and when the send throws; only a non-null main row
                // gets updated below.
                OpRecordArrivalDownCarInfo mainInfo = null;
                try
                {
                    if (!info.IsHaveService)
                    {
                        // Main rows at "1" or "4" are resent with the parcel; when the only main
                        // row is at "2", or none exists, mainInfo stays null and is passed on as
                        // null.
                        mainInfo = unLoadingDao.ArrivalDownCarMainInfo(new OpRecordArrivalDownCarInfo { ContainerNo = info.ContainerNo })
                            .FirstOrDefault(m => m.UploadStatus == "1" || m.UploadStatus == "4");
                        response = OpRecordContainerUnLoadingService.AddArrivalDownCarMainInfo(mainInfo, info);
                    }
                    else
                    {
                        response = OpRecordContainerUnLoadingService.AddArrivalDownCarDetailInfo(info);
                    }
                }
                catch (Exception e)
                {
                    // The exception leaves response null, so this scan is marked failed with the
                    // network message below and the loop goes on with the next scan.
                    Logger.Write("上传出港下车数据发生异常:" + e);
                }
                bool success = response != null && response.code == PdaHttpStatus.SERVER_SUCCESS;
                // Any non-success code, or no response at all, yields "4".
                info.UploadStatus = success ? "2" : "4";
                // Example: a response with an error code stores that response's message; no
                // response stores the fixed network text.
                info.UploadResult = response == null ? "您的电脑网络异常，请检查网络并手动上传数据" : success ? "上传成功" : response.message;
                info.UploadTime = CoreTime.GetSystemTime;
                // The main row takes the parcel's outcome and the static flag is set, so scans
                // created from now on carry IsHaveService true and are sent as details only.
                if (success && mainInfo != null)
                {
                    mainInfo.UploadStatus = info.UploadStatus;
                    mainInfo.UploadResult = info.UploadResult;
                    mainInfo.UploadTime = info.UploadTime;
                    unLoadingDao.UpdateMain(mainInfo);
                    FrmTruckUnLoading.isHaveService = true;
                }
            }
            // The whole batch is written back in one call, matched by Id, after all sends; the
            // main row was written separately through UpdateMain.
            unLoadingDao.Update(uploadList);
            return uploadList;
        }

        public BodyResponse<object> CheckOpDownCarOut(string containerNo)
        {
            return OpRecordContainerUnLoadingService.CheckOpDownCarOut(containerNo);
        }

        public BodyResponse<object> CheckOpDownCarInDetail(string containerNo, string waybillNo)
        {
            return OpRecordContainerUnLoadingService.CheckOpDownCarInDetail(containerNo, waybillNo);
        }

        /// <summary>
        /// Server first: the local row is removed, by Id, only when the service reports success;
        /// otherwise it stays and msg holds whatever the service wrote.
        /// </summary>
        public bool DeleteOpRecordArrivalDownCar(OpRecordArrivalDownCarInfo info, ref string msg)
        {
            if (OpRecordContainerUnLoadingService.DeleteOpRecordArrivalDownCar(info, ref msg))
            {
                unLoadingDao.DeleteSingle(info);
                return true;
            }
            return false;
        }
    }
}
