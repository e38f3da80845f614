/*
 * Holds the encryption-factor rules downloaded for the station. Store replaces matching Ids in one
 * transaction and leaves other stored rules untouched. FindEncryptRule returns rules with Status
 * "VALID" and FindEncryptRuleCount returns the total row count regardless of status. Read failures
 * are logged and yield an empty list or 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SqlSugar;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public class EncryptRuleDao : IEncryptRuleDao
    {
        /// <summary>
        /// 远程下载的加密因子信息数据写入本地数据库
        /// </summary>
        /// <param name="list">加密因子信息</param>
        /// <returns></returns>
        public long Store(List<EncryptRuleInfo> list)
        {
            try
            {
                SqlSugarClient db = SqlSugarClientFactory.DB;
                Action action = () =>
                {
                    IEnumerable<string> ids = list.Select(s => s.Id);
                    db.Deleteable<EncryptRuleInfo>().In(ids).ExecuteCommand();
                    db.Insertable(list).ExecuteCommand();
                };
                // If the delete or insert fails, UseTran rolls back and 0 is returned, so the
                // previous rules stay in effect.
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
        /// 查询本地数据库加密因子信息
        /// </summary>
        /// <returns></returns>
        public IList<EncryptRuleInfo> FindEncryptRule()
        {
            try
            {
                return SqlSugarClientFactory.DB.Queryable<EncryptRuleInfo>().Where(m => m.Status == "VALID").ToList();
            }
            catch (Exception ex)
            {
                Logger.Write("查询加密因子失败:" + ex);
            }
            return new List<EncryptRuleInfo>();
        }

        /// <summary>
        /// 查询本地数据库加密因子的数量
        /// </summary>
        /// <returns>加密因子数量</returns>
        public int FindEncryptRuleCount()
        {
            int count = 0;
            try
            {
                // The count is the length of a full, unfiltered table read, so it includes rules
                // that FindEncryptRule leaves out.
                return count = SqlSugarClientFactory.DB.Queryable<EncryptRuleInfo>().ToList().Count;
            }
            catch (Exception ex)
            {
                Logger.Write("查询加密因子数量失败:" + ex);
            }
            return count;
        }
    }

}
