/*
 * Reads and writes return-label records in the local operations database through SqlSugar. Each
 * method opens its own client from the factory and disposes it when done, so no connection is
 * shared between calls. Reads count only rows whose Status equals the enabled constant as text,
 * while deletes and updates ignore Status.
 */
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.ReturnBillPrinter
{
    /// <summary>
    /// 操作记录--退货面单Dao
    /// </summary>
    public class OpRecordReturnBillDao : IOpRecordReturnBillDao
    {
        #region IOpRecordReturnBillDao 默认实现

        /// <summary>
        /// 添加操作记录
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>true成功 false失败</returns>
        public bool Insert(OpRecordReturnBillDO entity)
        {
            bool result = false;
            // Reports success when at least one row was affected.
            using (var db = SqlSugarClientFactory.GetInstance(AppConst.SubSystemOPDB))
            {
                result = db.Insertable(entity).ExecuteCommand() > 0;
            }
            return result;
        }

        /// <summary>
        /// 批量插入
        /// </summary>
        public bool BatchInsert(IList<OpRecordReturnBillDO> list)
        {
            bool result = false;
            using (var db = SqlSugarClientFactory.GetInstance(AppConst.SubSystemOPDB))
            {
                // True only when the affected row count equals the list size, so a partial insert
                // returns false.
                result = db.Insertable<OpRecordReturnBillDO>(list).ExecuteCommand() == list.Count;
            }
            return result;
        }

        /// <summary>
        /// 批量上传更新状态
        /// </summary>
        public void BatchUpdate(IList<OpRecordReturnBillDO> entity)
        {
            using (var db = SqlSugarClientFactory.GetInstance(AppConst.SubSystemOPDB))
            {
                // Only the four upload columns are written, so other fields on the passed entities
                // cannot overwrite stored data.
                db.Updateable<OpRecordReturnBillDO>(entity.ToArray()).UpdateColumns(it => new
                {
                    UploadStatus = it.UploadStatus,
                    UploadTime = it.UploadTime,
                    UploadResult = it.UploadResult,
                    ModifyTime = it.ModifyTime
                }).ExecuteCommand();
            }
        }

        /// <summary>
        /// 上传更新状态
        /// </summary>
        public void Update(OpRecordReturnBillDO entity)
        {
            using (var db = SqlSugarClientFactory.GetInstance(AppConst.SubSystemOPDB))
            {
                // Same column limit as the batch form, applied to a single record.
                db.Updateable<OpRecordReturnBillDO>(entity).UpdateColumns(it => new
                {
                    UploadStatus = it.UploadStatus,
                    UploadTime = it.UploadTime,
                    UploadResult = it.UploadResult,
                    ModifyTime = it.ModifyTime
                }).ExecuteCommand();
            }
        }

        /// <summary>
        /// 是否存在运单记录
        /// </summary>
        /// <param name="waybillNo">运单号</param>
        public bool ExistWaybillNo(string waybillNo)
        {
            bool result = false;
            using (var db = SqlSugarClientFactory.GetInstance(AppConst.SubSystemOPDB))
            {
                // Rows with the same waybill number but a status other than enabled do not count.
                result = db.Queryable<OpRecordReturnBillDO>()
                    .Where(m => m.WaybillNo == waybillNo && m.Status == AppConst.Enabled.ToString()).Any();
            }
            return result;
        }

        /// <summary>
        /// 获取运单记录
        /// </summary>
        /// <param name="waybillNo">运单号</param>
        public IList<OpRecordReturnBillDO> GetList(string waybillNo)
        {
            using (var db = SqlSugarClientFactory.GetInstance(AppConst.SubSystemOPDB))
            {
                // Returns every enabled row for the waybill number; ToList runs the query before
                // the client is disposed.
                return db.Queryable<OpRecordReturnBillDO>()
                    .Where(m => m.WaybillNo == waybillNo && m.Status == AppConst.Enabled.ToString()).ToList();
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void Delete(OpRecordReturnBillDO entity)
        {
            using (var db = SqlSugarClientFactory.GetInstance(AppConst.SubSystemOPDB))
            {                
                // With an Id, only that row is removed; without one, every row carrying the
                // waybill number is removed, whether it is enabled or not.
                if (!string.IsNullOrEmpty(entity.Id))
                {
                    db.Deleteable<OpRecordReturnBillDO>().Where(m => m.Id == entity.Id).ExecuteCommand(); 
                }
                else
                {
                    db.Deleteable<OpRecordReturnBillDO>().Where(m => m.WaybillNo == entity.WaybillNo).ExecuteCommand();
                }
            }
        }
        #endregion
    }
}
