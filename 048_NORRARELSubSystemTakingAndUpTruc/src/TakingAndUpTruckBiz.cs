/*
 * Sits between the loading screen and two back ends: the local store reached through
 * ITakingAndUpTruckDao and the remote TakingAndUpTruckService. Local inserts and lookups go
 * straight to one shared static DAO. Remote calls run only when offLineFlag is true. Deletion goes
 * to the server first and then to the local rows. Upload reads pending records from the form's
 * static list, sends them, and then writes their upload columns back locally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TakingAndUpTruck
{
    public class TakingAndUpTruckBiz
    {
        /// <summary>
        /// A single DAO is shared by every TakingAndUpTruckBiz instance and by the static members.
        /// The static constructor creates it once, so Store works without an instance.
        /// </summary>
        private static ITakingAndUpTruckDao takingAndUpTruckDao;
        static TakingAndUpTruckBiz()
        {
            takingAndUpTruckDao = new TakingAndUpTruckDao();
        }

        /// <summary>
        /// 新增装卸车信息
        /// </summary>
        public void AddTakingAndUpTruckContainer(OpRecordTakingAndUpTruckInfo takingAndUpTruckInfo)
        {
            takingAndUpTruckDao.AddTakingAndUpTruckContainer(takingAndUpTruckInfo);
        }
        /// <summary>
        /// 查询当前装卸车明细界面是否已存在输入的运单号的扫描记录
        /// </summary>
        /// <param name="waybillNo">运单号</param>
        public bool ExistWaybillNo(string waybillNo)
        {
            return takingAndUpTruckDao.ExistWaybillNo(waybillNo);
        }

        /// <summary>
        /// 根据运单号查询装卸车信息记录
        /// </summary>
        /// <param name="waybillNo">运单号</param>
        public IList<OpRecordTakingAndUpTruckInfo> OpRecordTakingAndUpTruckInfoList(string waybillNo)
        {
            return takingAndUpTruckDao.OpRecordTakingAndUpTruckInfoList(waybillNo);
        }

        /// <summary>
        /// 查询操作表是否存在指定单号的禁止装车操作
        /// </summary>
        /// <param name="billNo">装车单号</param>
        public BodyResponse<TakingCheckResult> SearchOpRecordTaking(string billNo, bool offLineFlag)
        {
            // Only a true offLineFlag reaches the service. Otherwise the result is null, so
            // callers must check for null before reading the response.
            if (offLineFlag)
            {
                return TakingAndUpTruckService.SearchOpRecordTaking(billNo);
            }
            return null;

        }
        /// <summary>
        /// 删除装卸车记录
        /// </summary>
        public bool DeleteOpRecordTakingAndUpTruck(OpRecordTakingAndUpTruckInfo takingAndUpTruckInfo, bool offLineFlag, ref string refMessage)
        {
            if (offLineFlag)
            {
                // Local rows are removed only after the service reports success. A false result
                // from the service leaves local data as it was, and refMessage holds whatever the
                // service wrote.
                if (TakingAndUpTruckService.DeleteOpRecordTakingAndUpTruck(takingAndUpTruckInfo, ref refMessage))
                {
                    try
                    {
                        // Deletes every local row that has this record's waybill number. An
                        // exception here is logged and reported as false.
                        takingAndUpTruckDao.Delete(takingAndUpTruckInfo);
                        return true;
                    }
                    catch (Exception exception)
                    {
                        Logger.Write(exception);
                        return false;

                    }
                } 
            }
            else
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// 根据运单号删除装卸车信息
        /// </summary>
        /// <param name="waybillNo">运单号</param>
        public bool DeleteTakingAndUpTruckOnline(string waybillNo,bool offLineFlag,ref string msg)
        {
            // The check short-circuits: with offLineFlag false the service is never called, msg
            // keeps its incoming value and the result is false.
            return offLineFlag && TakingAndUpTruckService.DeleteTakingAndUpTruckOnline(waybillNo,ref msg);

        }
        /// <summary>
        /// 验证该车辆是否可装卸车 
        /// </summary>
        /// <param name="containerNo">车牌号</param>
        public static IDictionary<string, string> CheckInCar(string containerNo)
        {
            // Service exceptions are logged and turned into an empty dictionary, so an empty
            // result covers both a failed call and a call that returned no entries.
            try
            {
                return TakingAndUpTruckService.CheckInCarService(containerNo);
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                return new Dictionary<string, string>();
            }
        }
        /// <summary>
        /// 存入装卸车信息
        /// </summary>
        public static bool Store(OpRecordTakingAndUpTruckInfo carInfo)
        {
            return takingAndUpTruckDao.Store(carInfo);
        }
        /// <summary>
        /// 上传装卸车信息
        /// </summary>
        public virtual IList<OpRecordTakingAndUpTruckInfo> UploadTakingAndUpCarTruck()
        {
            // Reads the form's static in-memory list, not the database. Only records with
            // UploadStatus 1 are taken, at most 50 per call. For example, with 120 such records
            // this call sends the first 50 in list order.
            var sourceList = FrmNewTakingAndUpTruck.TakingAndUpTruckInfoList?.Where(p => p.UploadStatus == 1)
                .Take(50).ToList();
            // An empty selection skips both the service and the local update. A null list also
            // skips them and is returned as null, so callers must handle null.
            if (sourceList?.Count > 0)
            {
                TakingAndUpTruckService.UploadTakingAndUpTruckService(sourceList);
                // Runs after the service call on the same objects, so the UploadStatus,
                // UploadTime, UploadResult and AuxOpCode values they hold at that point are what
                // gets saved locally.
                takingAndUpTruckDao.Update(sourceList);
            }
            return sourceList;
        }
        /// <summary>
        /// 批量插入离线装卸车数据
        /// </summary>
        public bool AddTakingAndUpCarTruckList(List<OpRecordTakingAndUpTruckInfo> sources)
        {
            return takingAndUpTruckDao.AddTakingAndUpCarTruckList(sources);
        }
    }
}
