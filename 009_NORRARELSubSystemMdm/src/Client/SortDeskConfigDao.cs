/*
 * Stores downloaded sorting-desk configuration in the shared local database and reads back rows
 * whose Status is "0". Store skips null or empty input, then deletes rows that share an Id with
 * the download and inserts the list within one transaction.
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
    /// 分拣台配置 dao
    /// </summary>
    public class SortDeskConfigDao : ISortDeskConfigDao
    {
        /// <summary>
        /// 远程下载的分拣台配置数据写入本地数据库
        /// </summary>
        /// <param name="list">分拣台配置</param>
        /// <returns></returns>
        public long Store(List<SortDeskConfigInfo> list)
        {
            int count = 0;
            if (list == null || !list.Any())
            {
                return count;
            }
            try
            {
                SqlSugarClient db = SqlSugarClientFactory.DB;
                Action action = () =>
                {
                    List<string> ids = list.Select(s => s.Id).ToList();
                    db.Deleteable<SortDeskConfigInfo>().In(ids).ExecuteCommand();
                    db.Insertable(list).ExecuteCommand();
                };
                // The int count is widened to the long return type and holds the list size only
                // when the transaction commits. For example, 6 committed rows return 6, and a
                // rollback returns 0.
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
        /// 查询本地数据库分拣台配置
        /// </summary>
        /// <returns></returns>
        public IList<SortDeskConfigInfo> FindAll()
        {
            List<SortDeskConfigInfo> list = null;
            try
            {
                list = SqlSugarClientFactory.DB.Queryable<SortDeskConfigInfo>().Where(m => m.Status == "0").ToList();
            }
            catch (Exception ex)
            {
                // The list starts as null and is replaced by an empty one here, so callers always
                // get a list even when the query throws.
                list = new List<SortDeskConfigInfo>();
                Logger.Write("查询特殊配置信息失败:" + ex);
            }
            return list;
        }
    }
}
