/*
 * Local data access for arrival scans through SqlSugar. Each method gets its own client for
 * "SubSystemOP.db" from SqlSugarClientFactory and disposes it when its using block ends, so no
 * connection is shared between calls. Lookups match only records with AuxOpCode "NEW".
 */
namespace NORRAREL.SubSystem.TruckArrive
{
    using SqlSugar;
    using System.Collections.Generic;
    using System.Linq;
    using NORRAREL.SubSystem.Mdm.Client;
    using NORRAREL.SubSystem.Service.Contract.Model;

    /// <summary>
    /// 到车PDA扫描数据库实现类
    /// </summary>
    public class ArriveCarDao : IArriveCarDao
    {
        public bool Store(ArriveCarInfo arriveCarInfo)
        {
            using (var client = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // ExecuteCommand returns the number of affected rows, so true means at least one
                // row was inserted.
                return client.Insertable(arriveCarInfo).ExecuteCommand() > 0;
            }
        }

        public void Update(IList<ArriveCarInfo> list)
        {
            using (var client = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // UpdateColumns restricts the write to the five upload and delete columns, so
                // WaybillNo, OpCode and the other fields keep their stored values.
                client.Updateable(list.ToArray())
                    .UpdateColumns(it => new { it.UploadStatus, it.UploadTime, it.UploadResult, it.AuxOpCode, it.DeleteTag })
                    .ExecuteCommand();
            }
        }

        public void UpdateSingle(ArriveCarInfo info)
        {
            using (var client = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                client.Updateable(info)
                   .UpdateColumns(it => new { it.UploadStatus, it.UploadTime, it.UploadResult, it.AuxOpCode, it.DeleteTag })
                   .ExecuteCommand();
            }
        }

        public bool ExistContainerNo(string waybillNo)
        {
            using (var client = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // All matching rows are loaded and then counted, so one or more duplicates gives
                // true.
                var list = client.Queryable<ArriveCarInfo>().Where(m => m.AuxOpCode == "NEW" && m.WaybillNo == waybillNo && m.OpCode == "160").ToList();
                if (list.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 删除后的查询
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        IList<ArriveCarInfo> IArriveCarDao.ArriveCarInfoList(string waybillNo)
        {
            // This is an explicit interface implementation, so it can be called only through
            // IArriveCarDao, which is how ArriveCarBiz reaches it.
            using (var client = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // It uses the same filter as ExistContainerNo but returns the rows instead of a
                // bool.
                return client.Queryable<ArriveCarInfo>().Where(m => m.AuxOpCode == "NEW" && m.WaybillNo == waybillNo && m.OpCode == "160").ToList();
            }
        }

        public ArriveCarInfo FindArriveCarInfobyNo(string waybillNo)
        {
            using (var client = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Unlike the queries above, this one does not filter on OpCode and returns a
                // single row.
                return client.Queryable<ArriveCarInfo>().First(m => m.AuxOpCode == "NEW" && m.WaybillNo == waybillNo);
            }
        }
    }
}
