/*
 * Keeps employee master data in the local database and reads it back for offline work. Store
 * replaces an incoming batch inside one transaction: it deletes stored rows with the same Id, then
 * inserts the whole list, so a failed batch leaves the table as it was. FindAllUser returns only
 * valid, active and used employees, and FindSenderUser narrows that set in memory to the given
 * organisations. Every query goes through SqlSugarClientFactory.DB. Read failures are logged and
 * become null, an empty list or 0, while Store and Delete pass exceptions to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Core;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using NORRAREL.SubSystem.Mdm.Contract;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Client
{
    /// <summary>
    /// 员工数据操作
    /// </summary>
    public class EmployeeDao : IEmployeeDao
    {
        /// <summary>
        ///  保存员工数据
        /// </summary>
        /// <param name="list">数据源</param>
        public long Store(List<EmployeeInfo> list)
        {
            try
            {
                // The delete and the insert below both run on this one client, so they share the
                // transaction that UseTran opens.
                SqlSugarClient db = SqlSugarClientFactory.DB;
                Action action = () =>
                {
                    // Only rows whose key is among the incoming Ids are removed. Stored employees
                    // missing from the batch stay as they were, and resent ones are replaced
                    // rather than duplicated.
                    List<string> ids = list.Select(s => s.Id).ToList();
                    db.Deleteable<EmployeeInfo>().In(ids).ExecuteCommand();
                    db.Insertable<EmployeeInfo>(list).ExecuteCommand();
                };
                // UseTran commits when the action finishes and rolls back when it throws, and it
                // reports the outcome through IsSuccess. The method then returns the batch size,
                // not a row count from the database, or 0 after a rollback.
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
        /// 根据用工号查询员工数据
        /// </summary>
        /// <param name="userCode">用工号</param>
        public EmployeeInfo FindUserByCode(string userCode)
        {
            try
            {
                // Single yields null when no row has this code and fails when several do. That
                // failure is logged below, so both cases reach the caller as null.
                return SqlSugarClientFactory.DB.Queryable<EmployeeInfo>().Where(p => p.Code == userCode).Single();
            }
            catch (Exception ex)
            {
                Logger.Write("根据UserId查询员工信息失败:" + ex);
            }
            return null;
        }
        /// <summary>
        /// 查询所有员工数据
        /// </summary>
        public IList<EmployeeInfo> FindAllUser()
        {
            try
            {
                // All three conditions must hold. An error is logged and becomes an empty list, so
                // callers cannot tell a failure from having no employees.
                return SqlSugarClientFactory.DB.Queryable<EmployeeInfo>().Where(m => m.Status == "VALID" && m.InService == "ACTIVE" && m.Used == "Y").ToList();
            }
            catch (Exception ex)
            {
                Logger.Write("查询员工信息失败:" + ex);
            }
            return new List<EmployeeInfo>();
        }
        /// <summary>
        /// 查询所属网点的员工数据
        /// </summary>
        public IList<EmployeeInfo> FindSenderUser(string[] stationArgs)
        {
            try
            {
                // Filters in memory the result of FindAllUser, which already swallows its own
                // errors. An employee is kept when BelongOrg equals one of stationArgs; for
                // example, {"A01","B02"} keeps only staff of those two organisations.
                return FindAllUser().Where(it => stationArgs.Contains(it.BelongOrg)).ToList();
            }
            catch (Exception ex)
            {
                Logger.Write("查询员工信息失败:" + ex);
            }
            return new List<EmployeeInfo>();
        }
        /// <summary>
        /// 删除全部员工数据
        /// </summary>
        public long Delete()
        {
            try
            {
                // No condition is added, so the command targets every employee row. The result is
                // the row count the command reports.
                return SqlSugarClientFactory.DB.Deleteable<EmployeeInfo>().ExecuteCommand();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// 查询所有员工数据数量
        /// </summary>
        public int FindAllUserCount()
        {
            int count = 0;
            try
            {
                // Counts every stored row by loading them all, including invalid, inactive or
                // unused ones. With 10 rows of which 3 are invalid, this returns 10 while
                // FindAllUser lists at most 7.
                count = SqlSugarClientFactory.DB.Queryable<EmployeeInfo>().ToList().Count; ;
            }
            catch (Exception ex)
            {
                Logger.Write("查询员工数量失败:" + ex);
            }
            return count;
        }

      
    }
}
