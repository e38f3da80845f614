/*
 * Stores bagging rules locally and decides which rules apply to a given bag. Every method takes
 * its client from SqlSugarClientFactory.DB inside a using block, so the client is disposed when
 * the call ends. Store replaces the batch by Id in one transaction, and FindAllBagRule lists the
 * VALID rules. IsFilted matches rules on destination and executing organisation, status and
 * package type, and FindBagRuleCount counts all rows. IsFilted and Store pass exceptions on; the
 * others log them and return an empty list or 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Core;
using DevExpress.XtraSplashScreen;
using NORRAREL.SubSystem.Mdm.Contract;
using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Client
{
    /// <summary>
    /// 建包规则数据
    /// </summary>
    public class BagRuleDao: IBagRuleDao
    {
        /// <summary>
        ///  保存建包规则数据
        /// </summary>
        /// <param name="list">数据源</param>
        public long Store(List<BagRuleInfo> list)
        {
            try
            {
                // The transaction runs inside the using block, so it commits or rolls back before
                // the client is disposed.
                using (SqlSugarClient db = SqlSugarClientFactory.DB)
                {
                    Action action = () =>
                    {
                        // Deleting by the incoming Ids first lets the insert replace those rules
                        // without clashing; other rules stay.
                        List<string> ids = list.Select(s => s.Id).ToList();
                        db.Deleteable<BagRuleInfo>().In(ids).ExecuteCommand();
                        db.Insertable<BagRuleInfo>(list).ExecuteCommand();
                    };
                    // Reports the batch size on commit and 0 on rollback.
                    if (db.Ado.UseTran(action).IsSuccess)
                    {
                        return list.Count;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 查询所有建包规则
        /// </summary>
        public IList<BagRuleInfo> FindAllBagRule()
        {
            try
            {
                using (SqlSugarClient db = SqlSugarClientFactory.DB)
                {
                    // The list is fully read before the client is disposed, so the caller gets
                    // materialised rows. Here the Status match is exact, unlike IsFilted.
                    return db.Queryable<BagRuleInfo>().Where(m => m.Status == "VALID").ToList();
                }
            }
            catch (Exception ex)
            {
                Logger.Write("查询建包规则信息失败:" + ex);
            }
            return new List<BagRuleInfo>();
        }

        /// <summary>
        /// 根据入参查询是否满足建包规则
        /// </summary>
        public IList<BagRuleInfo> IsFilted(BagRuleInfo info)
        {
            // This method has no try/catch, so a failing query reaches the caller instead of
            // becoming an empty list.
            using (SqlSugarClient db = SqlSugarClientFactory.DB)
            {
                // Status is upper-cased before the comparison, so "valid" or "Valid" also qualify
                // here.
                var query = db.Queryable<BagRuleInfo>().Where(b => b.DestOrgCode == info.DestOrgCode
                    && b.ExeOrgCode == info.ExeOrgCode && b.Status.ToUpper() == "VALID");
                // SqlSugar's Where adds the condition to the same query object, so the result
                // needs no reassignment. An empty PackageType selects rules whose type is QY or
                // empty, and any non-empty value selects only HK rules. For example, a bag with no
                // package type, destination D and executor E gets the valid QY or untyped rules
                // for D and E.
                if (string.IsNullOrEmpty(info.PackageType))
                    query.Where(b => b.PackageType.ToUpper() == "QY" || string.IsNullOrEmpty(b.PackageType));
                else
                    query.Where(b => b.PackageType.ToUpper() == "HK");

                return query.ToList();
            }
        }

        /// <summary>
        /// 查询建包规则数据数量
        /// </summary>
        public int FindBagRuleCount()
        {
            int count = 0;
            try
            {
                using (SqlSugarClient db = SqlSugarClientFactory.DB)
                {
                    // Counts every stored rule, any Status, by loading them all.
                    count = db.Queryable<BagRuleInfo>().ToList().Count;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("查询建包规则数量失败:" + ex);
            }
            return count;
        }


    }
}
