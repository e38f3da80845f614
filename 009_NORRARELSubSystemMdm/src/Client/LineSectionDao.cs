/*
 * Keeps downloaded line-section records in the shared local database. Store deletes stored rows
 * that share an Id with the download and inserts the full list in one transaction, returning the
 * list size, or 0 when the transaction fails. FindLineSection returns VALID rows and
 * FindLineSectionCount counts all rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SqlSugar;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public class LineSectionDao : ILineSectionDao
    {
        /// <summary>
        /// 远程下载的线段信息数据写入本地数据库
        /// </summary>
        /// <param name="list">线段信息</param>
        /// <returns></returns>
        public long Store(List<LineSectionInfo> list)
        {
            try
            {
                SqlSugarClient db = SqlSugarClientFactory.DB;
                Action action = () =>
                {
                    List<string> ids = list.Select(s => s.Id).ToList();
                    db.Deleteable<LineSectionInfo>().In(ids).ExecuteCommand();
                    db.Insertable(list).ExecuteCommand();
                };
                // Any failure inside the delete or insert rolls both back and comes out as 0, so
                // earlier line sections are kept intact.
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
        /// 查询本地数据库线段信息
        /// </summary>
        /// <returns></returns>
        public IList<LineSectionInfo> FindLineSection()
        {
            try
            {
                return SqlSugarClientFactory.DB.Queryable<LineSectionInfo>().Where(m => m.Status == "VALID").ToList();
            }
            catch (Exception ex)
            {
                Logger.Write("查询线段信息失败:" + ex);
            }
            return new List<LineSectionInfo>();
        }

        /// <summary>
        /// 查询本地数据库线段的数量
        /// </summary>
        /// <returns>线段表的数量</returns>
        public int FindLineSectionCount()
        {
            int count = 0;
            try
            {
                // Counts by loading the whole table, including non-VALID rows, so the result may
                // exceed the length of FindLineSection's list; errors are logged and give 0.
                return count = SqlSugarClientFactory.DB.Queryable<LineSectionInfo>().ToList().Count;
            }
            catch (Exception ex)
            {
                Logger.Write("查询线段数量失败:" + ex);
            }
            return count;
        }
    }
}
