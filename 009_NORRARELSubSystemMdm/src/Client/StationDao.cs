/*
 * Keeps the local table of StationInfo records: Store replaces synced stations by Id in one
 * transaction, and the readers return all VALID stations, the VALID stations under one parent, or
 * a count of every row. Read failures are logged and give an empty list or 0 rather than an
 * exception.
 */
using Newtonsoft.Json;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public class StationDao : IStationDao
    {
        public long Store(List<StationInfo> list)
        {
            try
            {
                var db = SqlSugarClientFactory.DB;

                Action action = () =>
                {
                    // Deleting the listed Ids first lets the following insert overwrite records
                    // already stored, so a re-synced station is replaced, not duplicated.
                    var ids = list.Select(s => s.Id).ToList();
                    db.Deleteable<StationInfo>().In(ids).ExecuteCommand();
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

        public IList<StationInfo> FindAllStation()
        {
            try
            {
                return SqlSugarClientFactory.DB.Queryable<StationInfo>().Where(m => m.Status == "VALID").ToList();
            }
            catch (Exception e)
            {
                Logger.Write("查询网点信息失败:" + e);
            }
            return new List<StationInfo>();
        }

        /// <summary>
        /// 根据二级网点编码查询下属有效网点
        /// </summary>
        /// <param name="parentId">二级网点编码</param>
        /// <returns></returns>
        public IList<StationInfo> FindStationCodeByParentId(string parentId)
        {
            try
            {
                // Returns whole StationInfo records, not just codes; ParentOrgId is compared with
                // parentId as given, without the upper-casing WeightDao applies to codes, and
                // stations that are not VALID are skipped.
                return SqlSugarClientFactory.DB.Queryable<StationInfo>().Where(m => m.Status == "VALID"&& m.ParentOrgId== parentId).ToList(); ;
            }
            catch (Exception e)
            {
                Logger.Write("查询网点信息失败:" + e);
            }
            return new List<StationInfo>();
        }

        /// <summary>
        /// 查询网点表大小
        /// </summary>
        /// <returns></returns>
        public int FindStationCount()
        {
            int count = 0;
            try
            {
                return count = SqlSugarClientFactory.DB.Queryable<StationInfo>().ToList().Count;
            }
            catch (Exception e)
            {
                Logger.Write("查询网点数量失败:" + e);
            }
            return count;
        }

    }
}
