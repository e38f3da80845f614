/*
 * Reads and writes NewOpRecordTakingInfo rows in the local SubSystemOP.db database through
 * SqlSugar. Every method opens its own client from SqlSugarClientFactory and disposes it on
 * return, so no connection or transaction spans two calls. Most queries keep to rows with
 * AuxOpCode "NEW", and some also require OpCode "310". Deletion filters on the waybill number
 * alone.
 */
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Model;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Taking
{
    public class OpRecordTakingDao : IOpRecordTakingDao
    {
        public bool Insert(NewOpRecordTakingInfo entity)
        {
            using (SqlSugarClient sqlSugarClientReader = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                return sqlSugarClientReader.Insertable(entity).ExecuteCommand() > 0;
            }
        }

        public void Update(IList<NewOpRecordTakingInfo> entity)
        {
            using (SqlSugarClient sqlSugarClientReader = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Rows are matched by the entity's primary key, and only the four listed columns
                // are written; all other fields of the objects are ignored.
                sqlSugarClientReader.Updateable(entity.ToArray()).UpdateColumns(it => new
                {
                    UploadStatus = it.UploadStatus,
                    UploadTime = it.UploadTime,
                    UploadResult = it.UploadResult,
                    AuxOpCode = it.AuxOpCode
                }).ExecuteCommand();
            }
        }


        public void Update(NewOpRecordTakingInfo entity)
        {
            using (SqlSugarClient sqlSugarClientReader = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Single-record form of the batch update above, writing the same four columns.
                sqlSugarClientReader.Updateable(entity).UpdateColumns(it => new
                {
                    UploadStatus = it.UploadStatus,
                    UploadTime = it.UploadTime,
                    UploadResult = it.UploadResult,
                    AuxOpCode=it.AuxOpCode
                }).ExecuteCommand();
            }
        }

        public bool ExistWaybillNo(string waybillNo)
        {
            using (SqlSugarClient sqlSugarClientReader = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // True when at least one row has this waybill number with AuxOpCode "NEW" and
                // OpCode "310"; rows with other codes do not count.
                var lst = sqlSugarClientReader.Queryable<NewOpRecordTakingInfo>().Where(m => m.AuxOpCode == "NEW" && m.WaybillNo == waybillNo && m.OpCode == "310").ToList();
                if (lst.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public IList<NewOpRecordTakingInfo> OpRecordTakingInfoList(string waybillNo)
        {
            using (SqlSugarClient sqlSugarClientReader = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Unlike ExistWaybillNo, any OpCode matches here; results come back newest
                // CreateTime first.
                return sqlSugarClientReader.Queryable<NewOpRecordTakingInfo>().Where(m => m.AuxOpCode == "NEW" && m.WaybillNo == waybillNo).OrderBy("CreateTime desc").ToList();
            }
        }

        public void Delete(NewOpRecordTakingInfo entity)
        {
            using (SqlSugarClient sqlSugarClientReader = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Deletes every row that shares the entity's waybill number, whatever its
                // AuxOpCode, OpCode or upload status.
                sqlSugarClientReader.Deleteable<NewOpRecordTakingInfo>().Where(m => m.WaybillNo == entity.WaybillNo).ExecuteCommand();
            }
        }


        /// <summary>
        /// 批量插入离线揽收件
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool AddTakingInfoList(IList<NewOpRecordTakingInfo> list)
        {
            using (SqlSugarClient sqlSugarClientReader = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // True only when the affected row count equals the list size; inserting 10 records
                // that report 9 affected rows gives false.
                return sqlSugarClientReader.Insertable(list.ToList()).ExecuteCommand() == list.Count;
            }
        }

        /// <summary>
        /// 根据运单号集合获取上传成功的揽件
        /// </summary>
        /// <param name="waybillNos"></param>
        /// <returns></returns>
        public List<NewOpRecordTakingInfo> GetListByWaybillNos(List<string> waybillNos)
        {
            using (SqlSugarClient sqlSugarClientReader = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // The three Where calls combine with AND: UploadStatus "2", AuxOpCode "NEW",
                // OpCode "310", and a waybill number in the given list, which SqlSugar turns into
                // an IN condition.
                return sqlSugarClientReader.Queryable<NewOpRecordTakingInfo>()
                    .Where(m => m.UploadStatus == "2")
                    .Where(m => m.AuxOpCode == "NEW" && m.OpCode == "310")
                    .Where(m => waybillNos.Contains(m.WaybillNo))
                    .ToList();
            }
        }
    }
}
