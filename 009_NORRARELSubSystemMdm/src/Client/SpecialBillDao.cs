/*
 * Keeps the list of waybill numbers exempt from checks in the local database. Store replaces a
 * batch by Id inside one transaction, FindAllSpecialBill lists the VALID entries, and
 * FindSpecialBillCount counts all entries. Reads log errors and return an empty list or 0, while
 * Store rethrows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Core;
using DevExpress.XtraSplashScreen;
using NORRAREL.SubSystem.Mdm.Contract;
using DevExpress.XtraEditors;
using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public class SpecialBillDao: ISpecialBillDao
    {
        /// <summary>
        ///  保存特殊不校验单号数据
        /// </summary>
        /// <param name="list">数据源</param>
        public long Store(List<SpecialBillInfo> list)
        {
            try
            {
                SqlSugarClient db = SqlSugarClientFactory.DB;
                Action action = () =>
                {
                    // Stored entries sharing an Id with the batch are deleted before the insert,
                    // so resent entries replace old ones and all others remain.
                    List<string> ids = list.Select(s => s.Id).ToList();
                    db.Deleteable<SpecialBillInfo>().In(ids).ExecuteCommand();
                    db.Insertable<SpecialBillInfo>(list).ExecuteCommand();
                };
                // The caller gets the batch size after a commit, or 0 when the transaction was
                // rolled back.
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
        /// 查询所有特殊不校验单号
        /// </summary>
        public IList<SpecialBillInfo> FindAllSpecialBill()
        {
            try
            {
                // Entries with any other Status stay stored but are excluded. A failed query is
                // logged and gives an empty list.
                return SqlSugarClientFactory.DB.Queryable<SpecialBillInfo>().Where(m => m.Status == "VALID").ToList();
            }
            catch (Exception ex)
            {
                Logger.Write("查询特殊不校验单号信息失败:" + ex);              
            }
            return new List<SpecialBillInfo>();
        }
        /// <summary>
        /// 查询特殊不校验单号数据数量
        /// </summary>
        public int FindSpecialBillCount()
        {
            int count = 0;
            try
            {
                // Counts all entries, invalid ones included, after reading them into memory.
                count = SqlSugarClientFactory.DB.Queryable<SpecialBillInfo>().ToList().Count; ;
            }
            catch (Exception ex)
            {
                Logger.Write("查询特殊不校验单号数量失败:" + ex);
            }
            return count;
        }

    }
}
