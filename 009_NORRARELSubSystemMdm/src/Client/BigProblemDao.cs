/*
 * Maintains the local copy of problem main categories in the shared database. Store runs a
 * delete-by-Id plus an insert as one transaction, FindBigProblem returns Status "VALID" rows, and
 * FindBigProblemCount counts all rows. Query failures are logged rather than thrown, while Store
 * rethrows exceptions raised outside the transaction.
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
    /// 问题大类 dao
    /// </summary>
    public class BigProblemDao : IBigProblemDao
    {
        /// <summary>
        /// 远程下载的问题大类数据写入本地数据库
        /// </summary>
        /// <param name="list">问题大类</param>
        /// <returns></returns>
        public long Store(List<BigProblemInfo> list)
        {
            try
            {
                SqlSugarClient db = SqlSugarClientFactory.DB;
                Action action = () =>
                {
                    List<string> ids = list.Select(s => s.Id).ToList();
                    db.Deleteable<BigProblemInfo>().In(ids).ExecuteCommand();
                    db.Insertable(list).ExecuteCommand();
                };
                // A failure in either step rolls both back, so categories never end up deleted
                // without their replacements. For example, a download of 4 categories returns 4 on
                // commit and 0 on rollback.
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
        /// 查询本地数据库问题大类
        /// </summary>
        /// <returns></returns>
        public IList<BigProblemInfo> FindBigProblem()
        {
            try
            {
                return SqlSugarClientFactory.DB.Queryable<BigProblemInfo>().Where(m => m.Status == "VALID").ToList();
            }
            catch (Exception ex)
            {
                Logger.Write("查询问题大类失败:" + ex);
            }
            return new List<BigProblemInfo>();
        }

        /// <summary>
        /// 查询本地问题大类的数量
        /// </summary>
        /// <returns>问题大类数量</returns>
        public int FindBigProblemCount()
        {
            int count = 0;
            try
            {
                // Loads the full table to count it, so the result includes non-VALID categories
                // that FindBigProblem skips.
                return count = SqlSugarClientFactory.DB.Queryable<BigProblemInfo>().ToList().Count;
            }
            catch (Exception ex)
            {
                Logger.Write("查询问题大类数量失败:" + ex);
            }
            return count;
        }
    }
}
