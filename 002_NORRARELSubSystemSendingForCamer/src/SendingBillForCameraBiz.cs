/*
 * Keeps shipment sending records in the SubSystemOP.db database through one generic client created
 * in the constructor, which every method shares. Adds replace existing rows with the same waybill
 * number by deleting them before inserting. Batch methods succeed only when the affected row count
 * equals the input count. Marking uploads writes just the result, status and time columns of the
 * given ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SubSystem.Mdm.Client;
using System.Linq.Expressions;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.SendingForCamera
{
    public class SendingBillForCameraBiz
    {
        GenericSqlSugarClient<BillSendingInfo> _sendClient;
        public SendingBillForCameraBiz()
        {
            _sendClient = new GenericSqlSugarClient<BillSendingInfo>("SubSystemOP.db");
        }
        /// <summary>
        /// 添加入库记录
        /// </summary>
        public bool AddSendingBillInfo(BillSendingInfo info)
        {
            // Deleting first keeps one row per waybill number; a new waybill deletes nothing and
            // the insert still runs.
            _sendClient.Delete(s=>s.WaybillNo==info.WaybillNo);
            return (_sendClient.Insert(info)) > 0;
        }
        /// <summary>
        /// 删除送件方式对象
        /// </summary>
        public void DeleteSendingBillByIds(string[] ids)
        {
            _sendClient.DeleteByIds(ids);
        }
        
        /// <summary>
        /// 根据条件获取入库传图片信息
        /// </summary>
        public BillSendingInfo GetSendingBillInfos(Expression<Func<BillSendingInfo, bool>> where)
        {
            return _sendClient.FindByClause(where, "", null);
        }

        /// <summary>
        /// 更新送件方式信息
        /// </summary>
        public void Updata(BillSendingInfo sendInfo)
        {
            _sendClient.Update(sendInfo);
        }


        /// <summary>
        /// 添加入库信息
        /// </summary>
        public bool AddSendingInfos(List<BillSendingInfo> sources)
        {
            // A null or empty list returns false without touching the database.
            if (sources == null || sources.Count < 1)
            {
                return false;
            }
            var billNos = sources.Select(s => s.WaybillNo);
            _sendClient.Delete(d => billNos.Contains(d.WaybillNo));
            long res = _sendClient.InsertObjs(sources);
            return res == sources?.Count;
        }
        /// <summary>
        /// 批量更新上传送件方式信息为已上传
        /// </summary>
        public bool UpdateSendingUploadInfo(List<BillSendingInfo> sources,string msg)
        {
            if (sources == null || sources.Count < 1)
            {
                return false;
            }
            var ids = sources.Select(o => o.Id);
            // Only the three listed columns change, for rows whose Id is in ids.
            long count = _sendClient.Updata(new BillSendingInfo
            {
                UploadResult = msg,
                UploadStatus = 4,
                UploadTime= CoreTime.GetSystemTime
            }, o => new { o.UploadResult, o.UploadStatus, o.UploadTime }, 
            o=>ids.Contains(o.Id));
            // For example, three records where one id is not stored give count 2, so this returns
            // false.
            return count == sources.Count;
        }
    }
}
