/*
 * Coordinates pickup scan records between the local store behind IOpRecordTakingDao and the remote
 * OpRecordTakingService. Local inserts and lookups go straight to the DAO. Uploads, remote deletes
 * and online searches call the service first and touch the local store only after that call. Each
 * remote operation is gated by an offLineFlag argument: when it is false, the method returns false
 * or null without contacting anything. Uploads read pending records from the static
 * FrmTakingNew.OpRecordTakingList, not from the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Model;
using NORRAREL.SubSystem.Service.Contract;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.Framework.Client.Net;
// 揽收服务：揽收扫描的校验、上传、删除、在线删除、可发量校验与异常上报，与第三方自动化揽收走同一组接口
// （/check/taking、/op/taking、/op/delTaking），即 047 的 OpRecordTakingForThirdPartService。
using OpRecordTakingService = NORRAREL.SubSystem.TakingForThirdPart.OpRecordTakingForThirdPartService;

namespace NORRAREL.SubSystem.Taking
{
    public class OpRecordTakingBiz
    {
        /// <summary>
        /// Shared by all instances; every constructor call replaces it with a new
        /// OpRecordTakingDao.
        /// </summary>
        private static IOpRecordTakingDao recordTakingDao;

        public OpRecordTakingBiz()
        {
            recordTakingDao = new OpRecordTakingDao();
        }

        public bool AddOpRecordTaking(NewOpRecordTakingInfo entity)
        {
            return recordTakingDao.Insert(entity);
        }

        public bool ExistWaybillNo(string waybillNo)
        {
            return recordTakingDao.ExistWaybillNo(waybillNo);
        }
        public IList<NewOpRecordTakingInfo> OpRecordTakingInfoList(string waybillNo)
        {
            return recordTakingDao.OpRecordTakingInfoList(waybillNo);
        }

        /// <summary>
        /// 批量上传目的地揽件信息
        /// </summary>
        /// <returns></returns>
        public IList<NewOpRecordTakingInfo> UploadTakingInfo()
        {
            // Takes at most the first 50 records whose UploadStatus is "1", in list order. With
            // 120 such records, 50 go now and 70 wait for later calls. If the form's list is null,
            // lst is null and is returned as is.
            var lst = FrmTakingNew.OpRecordTakingList?.Where(m => m.UploadStatus == "1").Take(50).ToList();
            if (lst?.Count > 0)
            {
                OpRecordTakingService.UploadTakingInfos(lst);
                // Stores only UploadStatus, UploadTime, UploadResult and AuxOpCode from the same
                // objects handed to the service, so whatever those fields hold after the service
                // call is what gets written.
                recordTakingDao.Update(lst);
            }

            return lst;
        }
        /// <summary>
        /// 删除离线件
        /// </summary>
        /// <param name="takingInfo"></param>
        /// <param name="offLineFlag"></param>
        /// <param name="refMessage"></param>
        /// <returns></returns>
        public bool DeleteOpRecordTaking(NewOpRecordTakingInfo takingInfo, bool offLineFlag, ref string refMessage)
        {
            //删除离线物流轨迹的物品信息
            if (offLineFlag)
            {
                // Local rows are removed only after the service reports success; a false result
                // falls through to the final return false.
                if (OpRecordTakingService.DeleteOpRecordTaking(takingInfo, ref refMessage))
                {
                    try
                    {
                        // Removes every local row with this waybill number. If that throws, the
                        // error is logged and false is returned, although the service deletion has
                        // already gone through.
                        recordTakingDao.Delete(takingInfo);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Framework.Core.Logger.Write(ex);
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

        public BodyResponse<TakingCheckResult> SearchOpRecordTaking(string billNo, bool offLineFlag)
        {
            if (offLineFlag)
            {
                return OpRecordTakingService.SearchOpRecordTaking(billNo);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 删除线上揽件
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <param name="offLineFlag"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool DeleteTakingOnline(string waybillNo, bool offLineFlag, ref string msg)
        {
            if (offLineFlag)
            {
                return OpRecordTakingService.DeleteTakingOnline(waybillNo, ref msg);
            }
            return false;
        }

        /// <summary>
        /// 批量插入离线揽件
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool AddTakingInfoList(List<NewOpRecordTakingInfo> list)
        {
            return recordTakingDao.AddTakingInfoList(list);
        }


        /// <summary>
        /// 根据运单号集合获取上传成功的揽件
        /// </summary>
        /// <param name="waybillNos"></param>
        /// <returns></returns>
        public List<NewOpRecordTakingInfo> GetListByWaybillNos(List<string> waybillNos)
        {
            var list = new List<NewOpRecordTakingInfo>();
            // Null or empty input returns an empty list without opening the database.
            if (waybillNos == null || !waybillNos.Any())
                return list;
            try
            {
                list = recordTakingDao.GetListByWaybillNos(waybillNos);
            }
            catch (Exception e1)
            {
                // Any query failure is written to the console and then passed on to the caller.
                Console.WriteLine(e1);
                throw;
                           
            }
           
            return list;
        }
        /// <summary>
        /// 判断上传中心库返回信息中是否是上传超过额度
        /// </summary>
        public bool CheckIsOverMaxUploadTimes(string errMsg)
        {
            var flag = false;
            if (string.IsNullOrWhiteSpace(errMsg))
            {
                return flag;
            }

            // Only this exact prefix counts: "Code:645,Message:quota" gives true, while
            // "Code:500,Message:..." or a null or blank message gives false.
            if (!errMsg.StartsWith("Code:645,Message:"))
            {
                return flag;
            }

            flag = true;
            return flag;
        }
    }
}
