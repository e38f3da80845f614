/*
 * Keeps route frequency records in the local database. Store replaces the incoming batch by Id
 * inside one transaction, FindlineFrequency lists the VALID records, and FindLineFrequencyCount
 * counts every stored row. Reads log their errors and return an empty list or 0, while Store lets
 * exceptions reach its caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Core;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using NORRAREL.SubSystem.Mdm.Contract;
using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public class lineFrequencyDao: IlineFrequencyDao
    {           
        /// <summary>
        ///  保存线路频次数据
        /// </summary>
        /// <param name="list">数据源</param>
        public long Store(List<LineFrequencyInfo> list)
        {
            try
            {
                SqlSugarClient db = SqlSugarClientFactory.DB;
                Action action = () =>
                {
                    // The delete is keyed on the incoming Ids only, so it clears exactly the rows
                    // the insert is about to write back and leaves all others in place.
                    List<string> ids = list.Select(s => s.Id).ToList();
                    db.Deleteable<LineFrequencyInfo>().In(ids).ExecuteCommand();
                    db.Insertable<LineFrequencyInfo>(list).ExecuteCommand();
                };
                // Returns the number of records handed in once the transaction commits, or 0 when
                // UseTran rolled it back.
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
        /// 查询所有线路频次数据
        /// </summary>
        public IList<LineFrequencyInfo> FindlineFrequency()
        {
            try
            {
                // Rows with any other Status stay stored but are never listed. A failed query is
                // logged and yields an empty list.
                return SqlSugarClientFactory.DB.Queryable<LineFrequencyInfo>().Where(m => m.Status == "VALID").ToList();
            }
            catch (Exception ex)
            {
                Logger.Write("查询线路频次信息失败:" + ex);
            }
            return new List<LineFrequencyInfo>();
        }
        /// <summary>
        /// 查询线路频次数据数量
        /// </summary>
        public int FindLineFrequencyCount()
        {
            int count = 0;
            try
            {
                // All rows are read into memory to be counted, invalid ones included, so this can
                // be larger than what FindlineFrequency returns.
                count = SqlSugarClientFactory.DB.Queryable<LineFrequencyInfo>().ToList().Count; ;
            }
            catch (Exception ex)
            {
                Logger.Write("查询线路频次数量失败:" + ex);
            }
            return count;
        }

    }
}
