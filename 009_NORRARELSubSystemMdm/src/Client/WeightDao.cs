/*
 * Keeps the local table of WeightInfo records: Store replaces synced records by Id inside one
 * transaction, and the readers return the VALID rows, a count of all rows, or the VALID record for
 * one organisation code, logging failures instead of throwing.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.SubSystem.Mdm.Contract;
using SqlSugar;
using NORRAREL.Framework.Core;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public class WeightDao : IWeightDao
    {
        /// <summary>
        /// Upsert by Id: a list of 3 records, 2 of them already stored, gives 2 deletes, 3 inserts
        /// and a return of 3.
        /// </summary>
        public long Store(List<WeightInfo> list)
        {
            try
            {
                var db = SqlSugarClientFactory.DB;

                Action action = () =>
                {
                    var ids = list.Select(s => s.Id).ToList();
                    db.Deleteable<WeightInfo>().In(ids).ExecuteCommand();
                    db.Insertable(list).ExecuteCommand();
                };
                // UseTran rolls both steps back together and reports failure through IsSuccess
                // rather than throwing, so the method then returns 0.
                var result = db.Ado.UseTran(action);
                return (result.IsSuccess) ? list.Count : 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IList<WeightInfo> FindAllWeight()
        {
            try
            {
                return SqlSugarClientFactory.DB.Queryable<WeightInfo>().Where(m => m.Status == "VALID").ToList();
            }
            catch (Exception e)
            {
                Logger.Write("查询派件重量信息失败:" + e);
            }
            return new List<WeightInfo>();
        }

        /// <summary>
        /// 查询派件重量表大小
        /// </summary>
        /// <returns></returns>
        public int FindWeightCount()
        {
            int count = 0;
            try
            {
                return count = SqlSugarClientFactory.DB.Queryable<WeightInfo>().ToList().Count;
            }
            catch (Exception e)
            {
                Logger.Write("查询派件重量信息数量失败:" + e);
            }
            return count;
        }

        public WeightInfo FindWeightByOrgCode(string orgcode)
        {
            using (SqlSugarClient db = SqlSugarClientFactory.DB)
            {
                try
                {
                    // Upper-casing both sides makes "ab01" match a stored "AB01"; the first VALID
                    // match is returned, or null when none exists or the query fails.
                    var info = db.Queryable<WeightInfo>().Where(w => w.Status == "VALID" && w.OrgCode.ToUpper() == orgcode.ToUpper());
                    return info.Any() ? info.First() : null;
                }
                catch (Exception e)
                {
                    Logger.Write(string.Format("查询网点:{0}的派件重量信息数量失败:", orgcode) + e);
                    return null;
                }
            }
        }
    }
}
