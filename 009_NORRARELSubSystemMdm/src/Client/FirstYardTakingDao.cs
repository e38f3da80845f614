/*
 * Keeps the first-segment layering configuration as a full snapshot: Store deletes every stored
 * row and inserts the downloaded list in one transaction on the shared SqlSugarClientFactory.DB
 * client, and FindAll reads back the rows whose Status is "0", logging failures and returning an
 * empty list instead.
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
    /// 一段码分层配置 dao
    /// </summary>
    public class FirstYardTakingDao : IFirstYardTakingDao
    {
        /// <summary>
        /// 远程下载的一段码分层配置数据写入本地数据库
        /// </summary>
        /// <param name="list">一段码分层配置</param>
        /// <returns></returns>
        public int Store(List<FirstYardTakingInfo> list)
        {
            int count = 0;
            // Null or empty input returns 0 before any delete, so an empty download never clears
            // the table.
            if (list == null || !list.Any())
            {
                return count;
            }
            try
            {
                SqlSugarClient db = SqlSugarClientFactory.DB;
                Action action = () =>
                {
                    //删除本地存储的一段码分层配置
                    db.Deleteable<FirstYardTakingInfo>().ExecuteCommand();
                    db.Insertable(list).ExecuteCommand();
                };
                // A failing delete or insert rolls the transaction back and keeps the old rows.
                // For example, 3 downloaded rows replacing 12 stored ones return 3, and a failed
                // write returns 0.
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
        /// 查询本地数据库一段码分层配置
        /// </summary>
        /// <returns></returns>
        public IList<FirstYardTakingInfo> FindAll()
        {
            List<FirstYardTakingInfo> list = new List<FirstYardTakingInfo>();
            try
            {
                list = SqlSugarClientFactory.DB.Queryable<FirstYardTakingInfo>().Where(m => m.Status == "0").ToList();
            }
            catch (Exception ex)
            {
                Logger.Write("查询一段码分层配置信息失败:" + ex);
            }
            return list;
        }
    }
}
