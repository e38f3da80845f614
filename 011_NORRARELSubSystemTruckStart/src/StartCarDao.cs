/*
 * Stores and queries departure scan records in the local SubSystemOP.db database through SqlSugar.
 * Each method opens its own client from SqlSugarClientFactory and disposes it when done, so no
 * connection is held between calls. Updates write only the five upload and deletion columns. Every
 * lookup filters on AuxOpCode NEW.
 */
using System.Collections.Generic;
using System.Linq;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SubSystem.Mdm.Client;

namespace NORRAREL.SubSystem.TruckStart
{
    /// <summary>
    /// 用于SQLite的到件DAO
    /// </summary>
    public class StartCarDao : IStartCarDao
    {
        /// <summary>
        /// Returns true only when the insert reports at least one affected row.
        /// </summary>
        public bool Store(StartCarInfo arriveCarInfo)
        {
            using (var dbClient = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                return dbClient.Insertable<StartCarInfo>(arriveCarInfo).ExecuteCommand() > 0;
            }
        }


        public void Update(IList<StartCarInfo> list)
        {
            using (var dbClient = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Updates every item in one command, matching rows by the entity key. Only the
                // listed columns are written; other fields on the objects are ignored.
                dbClient.Updateable<StartCarInfo>(list.ToArray()).UpdateColumns(it => new
                {
                    UploadStatus = it.UploadStatus,
                    UploadTime = it.UploadTime,
                    UploadResult = it.UploadResult,
                    AuxOpCode = it.AuxOpCode,
                    DeleteTag = it.DeleteTag
                }).ExecuteCommand();
            }
        }

        /// <summary>
        /// Single-record form of Update, writing the same five columns.
        /// </summary>
        public void UpdateSingle(StartCarInfo carInfo)
        {
            using (var dbClient = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                dbClient.Updateable<StartCarInfo>(carInfo).UpdateColumns(it => new
                {
                    UploadStatus = it.UploadStatus,
                    UploadTime = it.UploadTime,
                    UploadResult = it.UploadResult,
                    AuxOpCode = it.AuxOpCode,
                    DeleteTag = it.DeleteTag
                }).ExecuteCommand();
            }
        }

        /// <summary>
        /// 根据waybillNo查找本地数据
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        public StartCarInfo FindStartCarInfobyNo(string waybillNo)
        {
            using (var dbClient = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Returns the first NEW record with OpCode 140 for this waybill, using the same
                // filter as ExistContainerNo.
                return dbClient.Queryable<StartCarInfo>().First(m=>m.AuxOpCode== "NEW" && m.WaybillNo== waybillNo && m.OpCode== "140");
            }
        }

        /// <summary>
        /// 根据containerNo 来判断 在备货完成之前是否删除过
        /// </summary>
        /// <param name="containerNo"></param>
        public bool ExistContainerNo(string containerNo)
        {
            using (var dbClient = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Loads every matching row only to test whether any exists; one match is enough to
                // return true.
                var list = dbClient.Queryable<StartCarInfo>().Where(m=> m.AuxOpCode == "NEW" && m.WaybillNo == containerNo && m.OpCode == "140").ToList();
                if (list.Count > 0)
                {
                    return true;
                }else
                {
                    return false;
                }
            }
        }

        public IList<StartCarInfo> SearchStartCarInfoList(string trim)
        {
            using (var dbClient = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Unlike the other lookups, this ignores OpCode and instead requires UploadStatus
                // 2.
                return dbClient.Queryable<StartCarInfo>().Where(m => m.AuxOpCode == "NEW" && m.WaybillNo == trim && m.UploadStatus == 2).ToList();
            }
        }

    }
}
