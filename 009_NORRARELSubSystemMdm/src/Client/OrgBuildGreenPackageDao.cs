/*
 * Manages the build-package basket configuration in the shared local database. Unlike the snapshot
 * stores, Store only appends the downloaded list in a transaction and never removes earlier rows.
 * Clearing is a separate Delete call, so replacing the configuration requires calling Delete first
 * and then Store. FindAll returns rows with IsDel "0".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SqlSugar;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    /// <summary>
    /// 建包筐配置 dao
    /// </summary>
    public class OrgBuildGreenPackageDao : IOrgBuildGreenPackageDao
    {
        /// <summary>
        /// 远程下载的建包配置数据写入本地数据库
        /// </summary>
        /// <param name="list">建包配置</param>
        /// <returns></returns>
        public int Store(List<OrgBuildGreenPackageInfo> list)
        {
            int count = 0;
            // Empty or null input returns 0 without opening a transaction.
            if (list == null || !list.Any())
            {
                return count;
            }
            try
            {
                SqlSugarClient db = SqlSugarClientFactory.DB;
                Action action = () =>
                {
                    db.Insertable(list).ExecuteCommand();
                };
                // A failed insert rolls back the whole batch, so count stays 0; a successful
                // insert of 4 rows returns 4.
                if (db.Ado.UseTran(action).IsSuccess)
                {
                    count = list.Count;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return count;
        }

        /// <summary>
        /// 查询建包配置信息
        /// </summary>
        /// <returns></returns>
        public IList<OrgBuildGreenPackageInfo> FindAll()
        {
            List<OrgBuildGreenPackageInfo> list = new List<OrgBuildGreenPackageInfo>();
            try
            {
                list = SqlSugarClientFactory.DB.Queryable<OrgBuildGreenPackageInfo>()
                    .Where(m => m.IsDel == "0").ToList();
            }
            catch (Exception ex)
            {
                Logger.Write("查询特殊配置信息失败:" + ex);
            }
            return list;
        }

        /// <summary>
        /// 清除建包信息
        /// </summary>
        /// <returns></returns>
        public long Delete()
        {
            try
            {
                // Removes every row regardless of IsDel and returns the affected row count widened
                // to long; errors are rethrown to the caller.
                return SqlSugarClientFactory.DB.Deleteable<OrgBuildGreenPackageInfo>().ExecuteCommand();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
