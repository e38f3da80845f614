/*
 * Maintains the local copy of problem subcategories. Store merges the download by Id inside one
 * transaction and returns its size, or 0 if the transaction rolled back. FindSmallProblem lists
 * Status "VALID" entries and FindSmallProblemCount returns the unfiltered row count.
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
    /// 问题小类 dao
    /// </summary>
    public class SmallProblemDao : ISmallProblemDao
    {
        /// <summary>
        /// 远程下载的问题小类数据写入本地数据库
        /// </summary>
        /// <param name="list">问题小类</param>
        /// <returns></returns>
        public long Store(List<SmallProblemInfo> list)
        {
            try
            {
                SqlSugarClient db = SqlSugarClientFactory.DB;
                Action action = () =>
                {
                    List<string> ids = list.Select(s => s.Id).ToList();
                    // Only Ids contained in the download are deleted, so subcategories missing
                    // from it stay stored and are still returned if their Status is VALID.
                    db.Deleteable<SmallProblemInfo>().In(ids).ExecuteCommand();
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
        /// 查询本地数据库问题小类
        /// </summary>
        /// <returns></returns>
        public IList<SmallProblemInfo> FindSmallProblem()
        {
            try
            {
                return SqlSugarClientFactory.DB.Queryable<SmallProblemInfo>().Where(m => m.Status == "VALID").ToList();
            }
            catch (Exception ex)
            {
                Logger.Write("查询问题小类失败:" + ex);
            }
            return new List<SmallProblemInfo>();
        }

        /// <summary>
        /// 查询本地问题小类的数量
        /// </summary>
        /// <returns>问题小类数量</returns>
        public int FindSmallProblemCount()
        {
            int count = 0;
            try
            {
                // The count includes every status and is taken from a fully loaded list. For
                // example, 10 stored rows with 7 VALID give 10 here and 7 from FindSmallProblem.
                // Errors give 0.
                return count = SqlSugarClientFactory.DB.Queryable<SmallProblemInfo>().ToList().Count;
            }
            catch (Exception ex)
            {
                Logger.Write("查询问题小类数量失败:" + ex);
            }
            return count;
        }
    }

}
