/*
 * Connects the depot form to the local seal-entry store and to SealCarService. Local writes, reads
 * and existence checks go straight to the data-access object. Upload, check and delete call the
 * remote service first; upload then records the outcome locally, and delete removes local rows
 * only after the remote deletion succeeds.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.SealCar
{
    public class SealCarBiz
    {
        /// <summary>
        /// Static, so every instance shares one data-access object, and each constructor call
        /// replaces it.
        /// </summary>
        private static ISealCarDao sealDao;

        public SealCarBiz()
        {
            sealDao = new SealCarDao();
        }
        /// <summary>
        /// This runs synchronously on the caller's thread and discards the insert result that Store
        /// returns.
        /// </summary>
        public void AsyncStore(StartCarInfo sealInfo)
        {
            sealDao.Store(sealInfo);
        }
        public void Update(StartCarInfo sealInfo)
        {
            sealDao.Update(sealInfo);
        }

        public bool ExistWaybillNo(string waybillNo)
        {
            if (sealDao.ExistWaybillNo(waybillNo))
            {
                return true;
            }
            return false;
        }
        public IList<StartCarInfo> SealCarInfoList(string waybillNo)
        {
            return sealDao.SealCarInfoList(waybillNo);

        }
        public bool Store(StartCarInfo sealInfo)
        {
            return sealDao.Store(sealInfo);

        }

        public IList<StartCarInfo> UploadSealCarInfo()
        {
            // Takes at most 50 entries with UploadStatus 1 from the form's scanned list, in list
            // order; with 120 such entries only the first 50 are sent, and a null list yields
            // null.
            var infos = FrmSealCar.ScanedList?
                .Where(m =>  m.UploadStatus == 1)
                .Take(50).ToList();
            if (infos?.Count > 0)
            {
                SealCarService.UploadSealCarInfos(infos);

                // Writes the upload columns back from the same objects after the service call, so
                // whatever values they hold then are stored.
                sealDao.UpdateBatch(infos);
            }
            return infos;
        }

        /// <summary>
        /// 查询运单是否已经封车
        /// </summary>
        /// <param name="waybillNo">运单号</param>
        /// <param name="offLineFlag"></param>
        /// <returns></returns>
        public BodyResponse<Object> CheckSealCar(string waybillNo, bool offLineFlag)
        {
            // Null is returned when the waybill number is null or empty, and also when offLineFlag
            // is false; only a true flag reaches the service.
            BodyResponse<Object> bodyResponse = null;
            if (!string.IsNullOrEmpty(waybillNo))
            {
                if (offLineFlag)
                {
                    bodyResponse = SealCarService.CheckSealCarInfo(waybillNo);
                }
                else
                {
                    return null;
                }
            }
            return bodyResponse;
        }

        /// <summary>
        /// 删除封车信息
        /// </summary>
        /// <param name="sealInfo">封车信息</param>
        /// <param name="flag"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool DeleteSealCarInfo(StartCarInfo sealInfo, bool flag, ref string msg)
        {

            // A local failure here is logged and reported as false, with msg as the service left
            // it.
            if (SealCarService.DeleteSealCarInfo(sealInfo, ref msg))
            {
                try
                {
                    sealDao.Delete(sealInfo);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Write(ex);
                    return false;
                }
            }
            else
            {
                return false;
            }
  

        }
    }
}
