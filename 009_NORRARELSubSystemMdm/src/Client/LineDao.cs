/*
 * Keeps the local table of LineInfo records: Store replaces synced lines by Id in one transaction,
 * FindLine returns only the VALID lines whose lineStatus is 2 or 4, and FindLineCount counts every
 * stored line.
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
    public class LineDao : ILineDao
    {
        public long Store(List<LineInfo> list)
        {
            try
            {
                var db = SqlSugarClientFactory.DB;

                Action action = () =>
                {
                    var ids = list.Select(s => s.Id).ToList();
                    db.Deleteable<LineInfo>().In(ids).ExecuteCommand();
                    db.Insertable(list).ExecuteCommand();
                };
                var result = db.Ado.UseTran(action);
                // UseTran reports a rollback through IsSuccess, so a failed sync returns 0 instead
                // of the list size.
                return (result.IsSuccess) ? list.Count : 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IList<LineInfo> FindLine()
        {
            try
            {
                // Both conditions must hold, so a VALID line with lineStatus 3 is left out; a
                // failed query is logged and gives an empty list, never null.
                return SqlSugarClientFactory.DB.Queryable<LineInfo>().Where(m => m.status == "VALID" && (m.lineStatus == 2 || m.lineStatus == 4)).ToList();
            }
            catch (Exception e)
            {
                Logger.Write("查询线路信息失败:" + e);
            }
            return new List<LineInfo>();
        }

        /// <summary>
        /// 查询线路表大小
        /// </summary>
        /// <returns></returns>
        public int FindLineCount()
        {
            int count = 0;
            try
            {
                return count = SqlSugarClientFactory.DB.Queryable<LineInfo>().ToList().Count;
            }
            catch (Exception e)
            {
                Logger.Write("查询线路数量失败:" + e);
            }
            return count;
        }
    }
}
