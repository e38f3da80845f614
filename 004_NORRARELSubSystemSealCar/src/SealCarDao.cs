/*
 * Reads and writes seal entries in the local SubSystemOP.db database through SqlSugar, taking a
 * client from the factory for each call and disposing it when the call ends. Lookups filter on
 * OpCode "139" and mostly on AuxOpCode "NEW" as well, so rows with other codes never show up in
 * them, while Delete matches on waybill and OpCode only.
 */
using SqlSugar;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.SealCar
{
    public class SealCarDao : ISealCarDao
    {
        /// <summary>
        /// Returns true when at least one row was inserted.
        /// </summary>
        public bool Store(StartCarInfo startCarInfo)
        {
            using (SqlSugarClient sqlSugar = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                return sqlSugar.Insertable(startCarInfo).ExecuteCommand() > 0;
            }
        }

        /// <summary>
        /// Only UploadStatus is read from the argument; every other field of startCarInfo is
        /// ignored.
        /// </summary>
        public IList<StartCarInfo> FindList(StartCarInfo startCarInfo)
        {
            using (SqlSugarClient sqlSugar = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                return sqlSugar.Queryable<StartCarInfo>()
                    .Where(m => m.UploadStatus == startCarInfo.UploadStatus && m.AuxOpCode == "NEW"&&m.OpCode=="139")
                    .ToList();
            }
        }

        public bool ExistWaybillNo(string waybillNo)
        {
            using (SqlSugarClient sqlSugar = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // All matching rows are loaded and then counted, so the result is true from a
                // single match upward.
                if (sqlSugar.Queryable<StartCarInfo>()
                    .Where(m => m.AuxOpCode == "NEW" && m.WaybillNo == waybillNo && m.OpCode == "139").ToList().Count > 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 批量修改封车任务
        /// </summary>
        /// <param name="list"></param>
        public void UpdateBatch(IList<StartCarInfo> list)
        {
            // Rows are matched by the entities' primary key, and only UploadStatus, UploadTime,
            // UploadResult and AuxOpCode are written; other changed fields are not saved.
            using (SqlSugarClient sqlSugar = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                sqlSugar.Updateable(list.ToArray()).UpdateColumns(it => new
                {
                    it.UploadStatus,
                    it.UploadTime,
                    it.UploadResult,
                    it.AuxOpCode
                }).ExecuteCommand();
            }
        }

        /// <summary>
        /// 修改封车任务
        /// </summary>
        /// <param name="info"></param>
        public void Update(StartCarInfo info)
        {
            // Same four-column update as UpdateBatch, applied to a single entry.
            using (SqlSugarClient sqlSugar = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                sqlSugar.Updateable(info).UpdateColumns(it => new
                {
                    it.UploadStatus,
                    it.UploadTime,
                    it.UploadResult,
                    it.AuxOpCode
                }).ExecuteCommand();
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="startCarInfo"></param>
        public void Delete(StartCarInfo startCarInfo)
        {
            using (SqlSugarClient sqlSugar = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Removes every row for the waybill with OpCode 139, whatever its AuxOpCode or
                // UploadStatus, so several stored scans of one waybill are all deleted together.
                sqlSugar.Deleteable<StartCarInfo>().Where(m => m.WaybillNo == startCarInfo.WaybillNo&&m.OpCode == "139").ExecuteCommand();
            }
        }

        public IList<StartCarInfo> SealCarInfoList(string waybillNo)
        {
            using (SqlSugarClient sqlSugar = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Only entries with UploadStatus 2 are listed, newest CreateTime first.
                return sqlSugar.Queryable<StartCarInfo>().Where(m => m.AuxOpCode == "NEW" && m.WaybillNo == waybillNo && m.UploadStatus==2&&m.OpCode == "139").OrderBy("CreateTime desc").ToList();
            }
        }

        /// <summary>
        /// 查询最后一条添加的数据
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        public StartCarInfo FindSealCarInfobyNo(string waybillNo)
        {
            using (SqlSugarClient sqlSugar = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Matches are ordered newest CreateTime first before First, so the row returned is
                // the most recently added match.
                return sqlSugar.Queryable<StartCarInfo>().Where(m => m.AuxOpCode == "NEW" && m.WaybillNo == waybillNo && m.OpCode == "139").OrderBy("CreateTime desc").First();
            }
        }
    }

}
