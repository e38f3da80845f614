/*
 * Writes, reads and updates error log entries in a separate SubSystemLog.db database opened
 * through SqlSugarClientFactory.GetInstance, not the shared master-data client. The writing
 * methods return 0 on success and -1 on failure rather than a row count, and they log exceptions
 * without rethrowing them. FindList alone lets query exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Mdm.Contract;
using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public class ErrorLogDao : IErrorLogDao
    {
        /// <summary>
        /// 日志持久化
        /// </summary>
        /// <param name="list">日志列表</param>
        /// <returns>持久化结果</returns>
        public int Store(IList<ErrorLogInfo> list)
        {
            try
            {
                SqlSugarClient db = SqlSugarClientFactory.GetInstance("SubSystemLog.db");
                Action action = () =>
                {
                    db.Insertable(list.ToArray()).ExecuteCommand();
                };
                // The batch is inserted inside one transaction, so either every entry is saved or
                // none is; a failed insert is rolled back and reported as -1.
                if (db.Ado.UseTran(action).IsSuccess)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception e)
            {
                Logger.Write("保存错误日志异常:" + e.Message);
                return -1;
            }
        }

        /// <summary>
        /// 日志持久化
        /// </summary>
        /// <param name="item">日志项</param>
        /// <returns>持久化结果</returns>
        public int Store(ErrorLogInfo item)
        {
            try
            {
                // The single-entry overload writes without a transaction, and the affected row
                // count is ignored.
                SqlSugarClientFactory.GetInstance("SubSystemLog.db").Insertable(item).ExecuteCommand();

                return 0;
            }
            catch (Exception e)
            {
                Logger.Write("保存错误日志异常:" + e.Message);
                return -1;
            }
        }

        /// <summary>
        /// 查询本地日志
        /// </summary>
        /// <param name="errorLog">错误日志</param>
        /// <returns>查询结果</returns>
        public IList<ErrorLogInfo> FindList(ErrorLogInfo errorLog)
        {
            var infos = SqlSugarClientFactory.GetInstance("SubSystemLog.db").Queryable<ErrorLogInfo>().Where(p => p.Status == errorLog.Status).ToList();
            // Both branches hand back a list, so callers never receive null; when no entry has a
            // matching Status, the result is an empty list.
            if (infos?.Count > 0)
            {
                return infos;
            }
            return new List<ErrorLogInfo>();
        }

        /// <summary>
        /// 修改错误日志
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public int Update(ErrorLogInfo info)
        {
            try
            {
                // SqlSugar updates the row matched by the entity's mapped primary key; 0 is
                // returned even when no row matched, because the affected count is not checked.
                SqlSugarClientFactory.GetInstance("SubSystemLog.db").Updateable(info).ExecuteCommand();
                return 0;
            }
            catch (Exception ex)
            {
                Logger.Write("修改错误日志异常:" + ex.Message);
                return -1;
            }
        }
    }
}
