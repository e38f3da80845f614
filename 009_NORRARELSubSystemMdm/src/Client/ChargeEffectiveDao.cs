/*
 * Holds billing time limit records in the local database. Store swaps in a batch by Id inside one
 * transaction, FindAllChargeEffective lists the VALID records, and FindChargeEffectiveCount counts
 * all stored rows. The two reads log failures and fall back to an empty list or 0, whereas Store
 * rethrows.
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
    public class ChargeEffectiveDao : IChargeEffectiveDao
    {
        /// <summary>
        ///  保存计费时效数据
        /// </summary>
        /// <param name="list">数据源</param>
        public long Store(List<ChargeEffectiveInfo> list)
        {
            try
            {
                SqlSugarClient db = SqlSugarClientFactory.DB;
                Action action = () =>
                {
                    // Removing stored rows that share an Id with the batch before inserting means
                    // a resent record overwrites its old copy. Records absent from the batch are
                    // kept.
                    List<string> ids = list.Select(s => s.Id).ToList();
                    db.Deleteable<ChargeEffectiveInfo>().In(ids).ExecuteCommand();
                    db.Insertable<ChargeEffectiveInfo>(list).ExecuteCommand();
                };
                // A commit yields the batch size. Any exception inside the action rolls back both
                // the delete and the insert, and yields 0.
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
        /// 查询所有计费时效数据
        /// </summary>
        public IList<ChargeEffectiveInfo> FindAllChargeEffective()
        {
            try
            {
                // Only Status "VALID" rows are returned. An error is logged and leaves the caller
                // with an empty list.
                return SqlSugarClientFactory.DB.Queryable<ChargeEffectiveInfo>().Where(m => m.Status == "VALID").ToList();
            }
            catch (Exception ex)
            {
                Logger.Write("查询计费时效信息失败:" + ex);
            }
            return new List<ChargeEffectiveInfo>();
        }
        /// <summary>
        /// 查询计费时效数据数量
        /// </summary>
        public int FindChargeEffectiveCount()
        {
            int count = 0;
            try
            {
                // Counts every row, whatever its Status, after loading them all into memory.
                count = SqlSugarClientFactory.DB.Queryable<ChargeEffectiveInfo>().ToList().Count; ;
            }
            catch (Exception ex)
            {
                Logger.Write("查询计费时效数量失败:" + ex);
            }
            return count;
        }
       
    }
}
