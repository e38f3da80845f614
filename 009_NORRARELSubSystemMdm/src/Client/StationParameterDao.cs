/*
 * Stores the station attachment and supplier parameters downloaded for the station and returns the
 * ones with AuditResult "1" and SupplierStatus "0".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SqlSugar;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public class StationParameterDao : IStationParameterDao
    {
        /// <summary>
        /// 远程下载的网点附属以及供应商数据写入本地数据库
        /// </summary>
        /// <param name="list">网点附属以及供应商信息</param>
        /// <returns></returns>
        public long Store(List<StationParameterInfo> list)
        {
            try
            {
                SqlSugarClient db = SqlSugarClientFactory.DB;
                Action action = () =>
                {
                    // Every stored row is deleted before the insert, which makes the download a
                    // full snapshot. Unlike the sorting-desk store, there is no early return for
                    // null or empty input, and a failed step rolls back so the old rows remain and
                    // 0 is returned.
                    db.Deleteable<StationParameterInfo>().ExecuteCommand();
                    db.Insertable(list).ExecuteCommand();
                };
                if (db.Ado.UseTran(action).IsSuccess)
                {
                    return list.Count;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询本地数据库网点附属以及供应商信息
        /// </summary>
        /// <returns></returns>
        public IList<StationParameterInfo> FindAllStationParameter()
        {
            try
            {
                return SqlSugarClientFactory.DB.Queryable<StationParameterInfo>().Where(m => m.AuditResult == "1" && m.SupplierStatus == "0").ToList();
            }
            catch (Exception ex)
            {
                // Errors are logged and become an empty list.
                Logger.Write("查询网点附属信息失败:" + ex);
            }
            return new List<StationParameterInfo>();
        }
    }
}
