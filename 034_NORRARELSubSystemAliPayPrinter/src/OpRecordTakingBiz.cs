/*
 * Wraps the local sign-off record store and the remote sign-off service behind one set of calls
 * for the print screen. Local reads and writes go straight to the shared data access object, while
 * delete and search calls reach the remote service only when offLineFlag is true. Upload takes at
 * most fifty pending records from the list held by FrmPrinterNew, sends them, and then writes
 * their upload fields back to the local database. A Biz instance must be created before any call,
 * because its constructor is what sets the shared data access object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.Framework.Client.Net;
using Newtonsoft.Json;

namespace NORRAREL.SubSystem.AliPayPrinter
{
    /// <summary>
    /// 中心签收记录签收
    /// </summary>
    public class OpRecordTakingBiz
    {
        /// <summary>
        /// Static, so every instance uses the same object, and each new instance replaces it.
        /// </summary>
        private static IOpRecordTakingDao recordTakingDao;

        public OpRecordTakingBiz()
        {
             recordTakingDao = new OpRecordTakingDao();
        }
        #region 签收记录
        /// <summary>
        ///  新增一条签收记录
        /// </summary>
        /// <param name="entity"></param>
        public bool AddOpRecordTaking(NewOpRecordTakingInfo entity)
        {
            return recordTakingDao.Insert(entity);
        }
        /// <summary>
        /// 运单号是否存在
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        public bool ExistWaybillNo(string waybillNo)
        {
            return recordTakingDao.ExistWaybillNo(waybillNo);
        }
        /// <summary>
        /// 查询本地签收记录
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        public IList<NewOpRecordTakingInfo> OpRecordTakingInfoList(string waybillNo)
        {
            return recordTakingDao.OpRecordTakingInfoList(waybillNo);
        }
        #endregion
        #region 上传签收记录
        /// <summary>
        /// 上传签收记录
        /// </summary>
        /// <returns></returns>
        public IList<NewOpRecordTakingInfo> UploadTakingInfo()
        {
            // The filter compares against the enum's number as a string, because UploadStatus is
            // stored as text; for example a value of 0 becomes "0". If the source list is null,
            // list is null and null is returned.
            IList<NewOpRecordTakingInfo> list = FrmPrinterNew.OpRecordTakingList?.Where(m => m.UploadStatus == ((int)UploadStatus.ToUpLoad).ToString()).Take(50).ToList();
            // An empty batch skips both the service call and the database write and is returned as
            // is.
            if (list?.Count > 0)
            {
                OpRecordPrintTakingService.UploadTakingInfos(list);
                // Runs after the service call and writes the status, time, result and AuxOpCode of
                // these same objects back to the local rows.
                recordTakingDao.Update(list);
            }

            return list;
        }
        #endregion
        #region 删除签收记录
        /// <summary>
        /// 删除签收记录
        /// </summary>
        /// <returns></returns>
        public bool DeleteOpRecordTaking(NewOpRecordTakingInfo takingInfo, bool offLineFlag, ref string refMessage)
        {
            // Short-circuit: when offLineFlag is false the service is never called and nothing is
            // deleted. When the remote delete fails, the local row is kept.
            if (offLineFlag && OpRecordPrintTakingService.DeleteOpRecordTaking(takingInfo, ref refMessage))
            {
                try
                {
                    // Deletes every local row with this waybill number, not just this one record.
                    recordTakingDao.Delete(takingInfo);
                    return true;
                }
                catch (Exception ex)
                {
                    // The remote delete has already succeeded at this point, so a false result
                    // here means only the local copy remains.
                    Logger.Write(ex);
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// 查询签收记录
        /// </summary>
        /// <returns></returns>
        public BodyResponse<object> SearchOpRecordTaking(string billNo, bool offLineFlag)
        {
            if (offLineFlag)
            {
                return OpRecordPrintTakingService.SearchOpRecordTaking(billNo);
            }
            return null;
        }
        /// <summary>
        /// 删除签收记录（使用运单号）
        /// </summary>
        /// <returns></returns>
        public bool DeleteTakingOnline(string waybillNo, bool offLineFlag, ref string msg)
        {
            if (offLineFlag)
            {
                return OpRecordPrintTakingService.DeleteTakingOnline(waybillNo, ref msg);
            }
            return false;
        }
        #endregion

        #region 初始化签收记录数据库
        /// <summary>
        /// 初始化签收记录数据库
        /// </summary>
        /// <param name="list"></param>
        public bool AddTakingInfoList(List<NewOpRecordTakingInfo> list)
        {
            
           // Returns true only when every record in the list was inserted.
           return recordTakingDao.AddTakingInfoList(list);
           
        }
        #endregion
    }
}
