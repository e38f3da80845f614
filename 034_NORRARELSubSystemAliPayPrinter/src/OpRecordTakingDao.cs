/*
 * Runs the local database work for sign-off records against the SubSystemOP.db store through
 * SqlSugar. Every method opens its own client and disposes of it, so no connection or transaction
 * spans two calls. Lookups only see rows whose AuxOpCode is "NEW". The update methods write only
 * the four upload-related columns, so the other stored fields keep their inserted values.
 */
using System.Collections.Generic;
using System.Linq;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.Framework.Core;

namespace NORRAREL.SubSystem.AliPayPrinter
{
    /// <summary>
    ///  中心签收数据操作
    /// </summary>
    public class OpRecordTakingDao : IOpRecordTakingDao
    {
        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="entity"></param>
        public bool Insert(NewOpRecordTakingInfo entity)
        {
            using (var dao = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                var result = dao.Insertable<NewOpRecordTakingInfo>(entity)
                    .ExecuteCommand();
                // True when at least one row was inserted.
                return result > 0;
            }

        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity"></param>
        public void Update(IList<NewOpRecordTakingInfo> entity)
        {
            using (var dao = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
               // Writes the whole batch in one command but changes only the listed columns; all
               // other columns of each row are left as they are.
               dao.Updateable<NewOpRecordTakingInfo>(entity.ToArray())
                    .UpdateColumns(it => new
                    {
                        UploadStatus = it.UploadStatus,
                        UploadTime = it.UploadTime,
                        UploadResult = it.UploadResult,
                        AuxOpCode = it.AuxOpCode
                    })
                    .ExecuteCommand();
                
            }
          

        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity"></param>
        public void Update(NewOpRecordTakingInfo entity)
        {
            using (var dao = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Single-record form of the batch update above, limited to the same four columns.
                dao.Updateable<NewOpRecordTakingInfo>(entity)
                     .UpdateColumns(it => new
                     {
                         UploadStatus = it.UploadStatus,
                         UploadTime = it.UploadTime,
                         UploadResult = it.UploadResult,
                         AuxOpCode = it.AuxOpCode
                     })
                     .ExecuteCommand();
            }
        }
        /// <summary>
        /// 存在运单号
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        public bool ExistWaybillNo(string waybillNo)
        {
            using (var dao = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Matches only rows with AuxOpCode "NEW" and OpCode "310". It loads every matching
                // row just to test whether the count is above zero.
                IList<NewOpRecordTakingInfo> list = dao.Queryable<NewOpRecordTakingInfo>().Where(m => m.AuxOpCode == "NEW" && m.WaybillNo == waybillNo && m.OpCode == "310").ToList();
                if (list.Count > 0)
                {
                    return true;
                }
                return false;
            }
            
        }
        /// <summary>
        /// 查询本地签收记录
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        public IList<NewOpRecordTakingInfo> OpRecordTakingInfoList(string waybillNo)
        {
            using (var dao = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Newest first by CreateTime. Unlike ExistWaybillNo, this does not filter on
                // OpCode.
                return dao.Queryable<NewOpRecordTakingInfo>().Where(m => m.AuxOpCode == "NEW" && m.WaybillNo == waybillNo).OrderBy("CreateTime desc").ToList();
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public void Delete(NewOpRecordTakingInfo entity)
        {
            using (var dao = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Matches on WaybillNo alone, so every row for that waybill is removed, whatever
                // its status or OpCode. This holds even when the other fields of entity differ.
                dao.Deleteable<NewOpRecordTakingInfo>().Where(m => m.WaybillNo == entity.WaybillNo).ExecuteCommand();
            }
        }
        /// <summary>
        /// 初始化签收记录数据库
        /// </summary>
        /// <param name="list"></param>
        public bool AddTakingInfoList(IList<NewOpRecordTakingInfo> list)
        {
            using (var dao = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {

                // One insert for the whole list.
                var result = dao.Insertable<NewOpRecordTakingInfo>((object)list)
                   .ExecuteCommand();
                // The insert counts as a success only when the affected rows equal the list size;
                // for example 50 records with 49 rows written returns false.
                return result == list.Count;
            }
           
        }
    }
}
