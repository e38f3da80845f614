/*
 * Stores site business rules in the local database and queries them. Store replaces a batch by Id
 * inside one transaction. FindAllOrgBusinessRule lists the VALID rules, and FindOrgBusinessRule
 * combines that filter with a caller-supplied condition. Both finders log and then rethrow
 * failures, unlike the count, which logs and returns 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Core;
using DevExpress.XtraSplashScreen;
using NORRAREL.SubSystem.Mdm.Contract;
using SqlSugar;
using System.Linq.Expressions;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public class OrgBusinessRuleDao: IOrgBusinessRuleDao
    {
        /// <summary>
        ///  保存组织业务数据
        /// </summary>
        /// <param name="list">数据源</param>
        public long Store(List<OrgBusinessRuleInfo> list)
        {
            try
            {
                SqlSugarClient db = SqlSugarClientFactory.DB;
                Action action = () =>
                {
                    // Only stored rules with an Id from the batch are removed, so the insert
                    // replaces exactly those and leaves the rest.
                    List<string> ids = list.Select(s => s.Id).ToList();
                    db.Deleteable<OrgBusinessRuleInfo>().In(ids).ExecuteCommand();
                    db.Insertable<OrgBusinessRuleInfo>(list).ExecuteCommand();
                };
                // Gives the batch size on commit, or 0 when the delete and insert were rolled
                // back.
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
        /// 查询所有组织业务规则
        /// </summary>
        public IList<OrgBusinessRuleInfo> FindAllOrgBusinessRule()
        {
            try
            {
                return SqlSugarClientFactory.DB.Queryable<OrgBusinessRuleInfo>().Where(m => m.Status == "VALID").ToList();
            }
            catch (Exception ex)
            {
                // After logging, the exception is thrown on, so a failed read reaches the caller
                // rather than becoming an empty list.
                Logger.Write("查询组织业务规则信息失败:" + ex);
                throw ex;
            }
        }

        /// <summary>
        /// Returns only rules that are VALID and also satisfy where; the two conditions must both
        /// hold. A caller's condition cannot widen the result to invalid rules. A failure is logged
        /// and rethrown.
        /// </summary>
        public IList<OrgBusinessRuleInfo> FindOrgBusinessRule(Expression<Func<OrgBusinessRuleInfo, bool>> where)
        {
            try
            {
                return SqlSugarClientFactory.DB.Queryable<OrgBusinessRuleInfo>().Where(m => m.Status == "VALID").Where(where).ToList();
            }
            catch (Exception ex)
            {
                Logger.Write("查询组织业务规则信息失败:" + ex);
                throw ex;
            }
        }

        /// <summary>
        /// 查询组织业务规则数据数量
        /// </summary>
        public int FindOrgBusinessRuleCount()
        {
            int count = 0;
            try
            {
                // Loads every rule, any Status, and returns how many there are.
                count = SqlSugarClientFactory.DB.Queryable<OrgBusinessRuleInfo>().ToList().Count; ;
            }
            catch (Exception ex)
            {
                Logger.Write("查询组织业务规则数量失败:" + ex);
            }
            return count;
        }

    }
}
