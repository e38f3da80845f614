/*
 * Keeps the local table of dictionary entries: Store replaces entries by Id in one transaction,
 * and the readers return the VALID entries or a count of all rows, logging failures and returning
 * empty results instead of throwing.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.Framework.Core;
using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public class DictDao : IDictDao
    {
        public long Store(List<DictEntityInfo> list)
        {
            try
            {
                SqlSugarClient db = SqlSugarClientFactory.DB;

                Action action = () =>
                {
                    // Deletes and inserts one entry at a time, so when the list holds the same Id
                    // twice, the later entry deletes the earlier one and only the last copy
                    // remains.
                    foreach (var key in list)
                    {
                        db.Deleteable<DictEntityInfo>().In(key.Id).ExecuteCommand();
                        db.Insertable(key).ExecuteCommand();
                    }
                };
                // A failure inside the transaction rolls back every entry and makes the method
                // return 0 rather than throw.
                var result = db.Ado.UseTran(action);
                return (result.IsSuccess) ? list.Count : 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IList<DictEntityInfo> FindAllDict()
        {
            try
            {
                return SqlSugarClientFactory.DB.Queryable<DictEntityInfo>().Where(m => m.Status == "VALID").ToList();
            }
            catch (Exception e)
            {
                Logger.Write("查询数据字典信息失败:" + e);
            }
            return new List<DictEntityInfo>();
        }

        /// <summary>
        /// 查询数据字典表大小
        /// </summary>
        /// <returns></returns>
        public int FindAllDictCount()
        {
            int count = 0;
            try
            {
                return count = SqlSugarClientFactory.DB.Queryable<DictEntityInfo>().ToList().Count;
            }
            catch (Exception e)
            {
                Logger.Write("查询数据字典数量失败:" + e);
            }
            return count;
        }
    }
}
