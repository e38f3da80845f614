/*
 * Connects the departure-scan form to the local record store and the remote service. Saving,
 * updating and lookups go straight to the DAO. Upload takes pending rows from the form's in-memory
 * scan list, sends them to the service, and then writes their upload fields back to the local
 * store. Deletion checks with the server first and removes local rows only after the server
 * reports success. The DAO is held in a static field that each constructor call replaces, so all
 * instances share the most recent one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.Framework.Client.Net;

namespace NORRAREL.SubSystem.SolutionCar
{
    public class SolutionCarBiz
    {
        static ISolutionCarDao soluDao;
        public SolutionCarBiz()
        {
            soluDao = new SolutionCarDao();
        }

        public void AsyncStroe(StartCarInfo soluInfo, Action callBack)
        {
            // Store and the callback run on a background task, so any UI work in the callback must
            // be marshalled. If Store throws, the callback is skipped.
            Task.Factory.StartNew(() =>
            {
                soluDao.Store(soluInfo);

                if (callBack != null)
                {
                    callBack();
                }
            });
        }

        public void Update(StartCarInfo soluInfo)
        {
            soluDao.Update(soluInfo);
        }

        public bool ExistWaybillNo(string waybillNo)
        {
            if (soluDao.ExistWaybillNo(waybillNo))
            {
                return true;
            }

            return false;
        }


        public IList<StartCarInfo> SolutionCarInfoList(string waybillNo)
        {
            return soluDao.SolutionCarInfoList(waybillNo);
        }

        public bool Store(StartCarInfo soluInfo)
        {
            return soluDao.Store(soluInfo);
        }


        public IList<StartCarInfo> UploadSolutionCarInfo()
        {
            // Only rows with UploadStatus 1 are taken, at most 50 per call. The result is null
            // when ScanedList is null.
            var list = FrmSolutionCar.ScanedList?.Where(m => m.UploadStatus == 1).Take(50).ToList();
            if (list?.Count > 0)
            {
                SolutionCarService.UploadSolutionCarInfos(list);
                // Persists the four upload columns with whatever values the items hold after the
                // service call.
                soluDao.UpdateBatch(list);
            }
            return list;
        }
        public BodyResponse<object> CheckSolutionCar(string waybillNo, bool offLineFlag)
        {
            BodyResponse<object> response = null;
            if (!string.IsNullOrEmpty(waybillNo))
            {
                // Both an empty waybill number and a false flag give a null response.
                if (offLineFlag)
                {
                    response = SolutionCarService.CheckSolutionCarInfo(waybillNo);
                }
                else
                {
                    return null;
                }
            }
            return response;
        }

        public bool DeleteSolutionCarInfo(StartCarInfo sealInfo, bool flag, ref string msg)
        {
            // The service sets msg. Local rows are deleted only after the server reports success,
            // and a local failure is logged and returns false.
            if (SolutionCarService.DeleteSolutionCarInfo(sealInfo, ref msg))
            {
                try
                {
                    soluDao.Delete(sealInfo);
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
