/*
 * Business layer for third-party pickups, most of which forwards directly to the local store or
 * the service. UploadTakingInfo works on the static
 * FrmTakingNewForThirdPart.OpRecordTakingForCameraList, which it shares with the form. Deletion
 * asks the server first and touches the local store only after the server reports success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TakingForThirdPart
{
    /// <summary>
    /// 第三方揽收业务：本地存取走 IOpRecordTakingForThirdPartDao，校验、上传与删除走 OpRecordTakingForThirdPartService
    /// </summary>
    public class OpRecordTakingForThirdPartBiz
    {
        private readonly IOpRecordTakingForThirdPartDao recordTakingDao = new OpRecordTakingForThirdPartDao();

        public bool AddOpRecordTaking(NewOpRecordTakingInfo entity)
        {
            return recordTakingDao.Insert(entity);
        }

        public bool AddTakingInfoList(IList<NewOpRecordTakingInfo> list)
        {
            return recordTakingDao.AddTakingInfoList(list);
        }

        public bool ExistWaybillNo(string waybillNo)
        {
            return recordTakingDao.ExistWaybillNo(waybillNo);
        }

        public IList<NewOpRecordTakingInfo> OpRecordTakingInfoList(string waybillNo)
        {
            return recordTakingDao.OpRecordTakingInfoList(waybillNo);
        }

        public BodyResponse<TakingCheckResult> SearchOpRecordTaking(string billNo)
        {
            return OpRecordTakingForThirdPartService.SearchOpRecordTaking(billNo);
        }

        /// <summary>
        /// 上传待上传的揽件（每次至多 50 条），并把上传结果写回本地库
        /// </summary>
        public IList<NewOpRecordTakingInfo> UploadTakingInfo()
        {
            // Pending records are those with UploadStatus "1", and at most 50 are taken per call.
            // A null shared list makes the method return null.
            var lst = FrmTakingNewForThirdPart.OpRecordTakingForCameraList?.Where(m => m.UploadStatus == "1").Take(50).ToList();
            if (lst?.Count > 0)
            {
                OpRecordTakingForThirdPartService.UploadTakingInfos(lst);
                // The same objects passed to the upload call are then written to the local store.
                recordTakingDao.Update(lst);
            }
            return lst;
        }

        /// <summary>
        /// 删除揽件：服务端删除成功后删除本地记录
        /// </summary>
        public bool DeleteOpRecordTaking(NewOpRecordTakingInfo takingInfo, bool offLineFlag, ref string refMessage)
        {
            // When offLineFlag is false, the method returns false without contacting the server. A
            // local delete that fails after a server success is logged and reported as false.
            if (!offLineFlag || !OpRecordTakingForThirdPartService.DeleteOpRecordTaking(takingInfo, ref refMessage))
                return false;
            try
            {
                recordTakingDao.Delete(takingInfo);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                return false;
            }
        }

        /// <summary>
        /// 删除线上揽件
        /// </summary>
        public bool DeleteTakingOnline(string waybillNo, bool offLineFlag, ref string msg)
        {
            // The same flag gate applies, and only the server is asked to delete, because this
            // waybill has no local record.
            return offLineFlag && OpRecordTakingForThirdPartService.DeleteTakingOnline(waybillNo, ref msg);
        }
    }
}
