/*
 * Coordinates pickup scan records between the local database, reached through
 * IPickingForCameraDao, and the remote PickingForCameraService. Scans are saved locally first.
 * UploadPickingInfo later takes up to fifty pending records from the form's in-memory scan list,
 * sends them, and writes their upload fields back to the database. A deletion runs remotely first
 * and touches the local rows only when the remote call succeeds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.PickupForCamera
{
    public  class PickingForCameraBiz
    {
        /// <summary>
        /// Static, so every constructor call replaces the dao that all instances share; it is
        /// assigned only in the constructor.
        /// </summary>
        private static IPickingForCameraDao _pickingForCameraDao;

        public PickingForCameraBiz()
        {
            _pickingForCameraDao = new PickingForCameraDao();
        }


        public void AsyncStore(PickingInfo pickInfo)
        {
            _pickingForCameraDao.Store(pickInfo);
        }
        public void Update(PickingInfo pickInfo)
        {
            _pickingForCameraDao.Update(pickInfo);
        }
      
        /// <summary>
        /// 保存收件信息
        /// </summary>
        /// <param name="pickingInfo"></param>
        public void AddPickingInfoList(List<PickingInfo> pickingInfo)
        {
            //落本地库计时
            var sw = Stopwatch.StartNew();
            // The whole list goes in one insert command, so the logged time covers the full batch.
            _pickingForCameraDao.StoreList(pickingInfo);
            sw.Stop();
            Logger.Write("落本地库："+sw.ElapsedMilliseconds+"毫秒");
        }

        /// <summary>
        /// 判断该单号是否在本地保存过
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        public bool ExistWaybillNo(string waybillNo)
        {
            if (_pickingForCameraDao.ExistWaybillNo(waybillNo))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 根据单号查询已经上传的信息
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        public IList<PickingInfo> PickingInfoList(string waybillNo)
        {
            return _pickingForCameraDao.PickingInfoList(waybillNo);
        }

        public bool Store(PickingInfo pickingInfo)
        {
            return _pickingForCameraDao.Store(pickingInfo);
        }

        /// <summary>
        /// 定时上传
        /// </summary>
        public IList<PickingInfo> UploadPickingInfo()
        {
            // Status 1 marks pending records, and the first 50 in list order are taken; list is
            // null when ScanPickUpList is null.
            var list = FrmPickingForCamera.ScanPickUpList?.Where(m => m.UploadStatus == 1).Take(50).ToList();
            // Upload and local update run only for a non-empty batch. The same objects are then
            // passed to UpdateBatch, which writes their UploadStatus, UploadTime, UploadResult and
            // AuxOpCode columns.
            if (list?.Count > 0)//过滤list集合，获取未上传信息
            {
                //调用网络接口
                PickingForCameraService.UploadPickingInfos(list);
                //更新本地数据库操作结果
                _pickingForCameraDao.UpdateBatch(list);
            }
            // Returns null, an empty list or the batch just sent, so callers need a null check.
            return list;
        }

        /// <summary>
        /// 进行联机校验是揽件运单判断
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <param name="offLineFlag"></param>
        /// <returns></returns>
        public BodyResponse<object> CheckPicking(string waybillNo, bool offLineFlag)
        {
            BodyResponse<object> bodyResponse = null;
            // A null or empty number returns null without a call. When offLineFlag is false, the
            // method also returns null. Only when offLineFlag is true is the service asked.
            if (!string.IsNullOrEmpty(waybillNo))
            {
                if (offLineFlag)
                {
                    bodyResponse = PickingForCameraService.CheckPickingInfo(waybillNo);
                }
                else
                {
                    return null;
                }
            }
            return bodyResponse;
        }

        public bool DeletePickUpInfo(PickingInfo pickingInfo, bool flag, ref string msg)
        {
            // The local rows are deleted only after the service reports success, and msg is passed
            // by reference to that service call.
            if (PickingForCameraService.DeletePickingInfo(pickingInfo, ref msg))
            {
                try
                {
                    // A local failure is logged and returns false, even though the remote delete
                    // has already succeeded.
                    _pickingForCameraDao.Delete(pickingInfo);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Write(ex);
                    return false;
                }
            }
            return false;

        }
    }
}
