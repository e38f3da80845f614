/*
 * Keeps the local table of StationOrgAddInfo records in the same way as the other master-data
 * stores: Store swaps the listed records by Id in one transaction and returns how many were
 * written, or 0 when it rolls back, while the readers return VALID rows or a count of all rows.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.Framework.Core;
using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public class StationOrgAddDao : IStationOrgAddDao
    {
        public long Store(List<StationOrgAddInfo> list)
        {
            try
            {
                var db = SqlSugarClientFactory.DB;

                Action action = () =>
                {
                    // Deleting by the list's Ids before the bulk insert turns the sync into a
                    // replace, so existing records are overwritten instead of duplicated.
                    var ids = list.Select(s => s.Id).ToList();
                    db.Deleteable<StationOrgAddInfo>().In(ids).ExecuteCommand();
                    db.Insertable(list).ExecuteCommand();
                };
                var result = db.Ado.UseTran(action);
                return (result.IsSuccess) ? list.Count : 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IList<StationOrgAddInfo> FindAllStationOrgAdd()
        {
            try
            {
                return SqlSugarClientFactory.DB.Queryable<StationOrgAddInfo>().Where(m => m.Status == "VALID").ToList();
            }
            catch (Exception e)
            {
                Logger.Write("查询网点附属信息失败:" + e);
            }
            return new List<StationOrgAddInfo>();
        }

        /// <summary>
        /// 查询网点附属表大小
        /// </summary>
        /// <returns></returns>
        public int FindStationOrgAddCount()
        {
            int count = 0;
            try
            {
                // Counts rows of every Status and also yields 0 when the query fails, so 0 alone
                // does not prove the table is empty.
                return count = SqlSugarClientFactory.DB.Queryable<StationOrgAddInfo>().ToList().Count;
            }
            catch (Exception e)
            {
                Logger.Write("查询网点附属数量失败:" + e);
            }
            return count;
        }
    }
}
