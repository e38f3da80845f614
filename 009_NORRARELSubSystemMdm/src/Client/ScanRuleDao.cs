/*
 * Keeps the local table of ScanRuleInfo records: Store replaces synced rules by Id in one
 * transaction and returns the number written, or 0 on rollback; FindScanRole returns only VALID
 * rules, and FindScanRoleCount counts all rows.
 */
using Newtonsoft.Json;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public class ScanRuleDao : IScanRuleDao
    {
        public long Store(List<ScanRuleInfo> list)
        {
            try
            {
                var db = SqlSugarClientFactory.DB;

                Action action = () =>
                {
                    var ids = list.Select(s => s.Id).ToList();
                    db.Deleteable<ScanRuleInfo>().In(ids).ExecuteCommand();
                    db.Insertable(list).ExecuteCommand();
                };
                var result = db.Ado.UseTran(action);
                return (result.IsSuccess) ? list.Count : 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IList<ScanRuleInfo> FindScanRole()
        {
            try
            {
                // A failed query is logged and answered with an empty list, so callers can iterate
                // the result without a null check.
                return SqlSugarClientFactory.DB.Queryable<ScanRuleInfo>().Where(m => m.Status == "VALID").ToList();
            }
            catch (Exception e)
            {
                Logger.Write("查询条码信息失败:" + e);
            }
            return new List<ScanRuleInfo>();
        }

        public int FindScanRoleCount()
        {
            int count = 0;
            try
            {
                // Counts rules of every Status, so the figure can be larger than FindScanRole's
                // list; 0 also stands for a failed query.
                return count = SqlSugarClientFactory.DB.Queryable<ScanRuleInfo>().ToList().Count;
            }
            catch (Exception e)
            {
                Logger.Write("查询条码数量失败:" + e);
            }
            return count;
        }
    }
}
