/*
 * Holds site weight records in the local database. Store replaces a batch by Id within one
 * transaction, FindAllOrgWeight lists the VALID records, and FindWeightCount counts all rows.
 * Reads log errors and fall back to an empty list or 0, while Store rethrows.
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
    public class OrgWeightDao: IOrgWeightDao
    {
        /// <summary>
        ///  保存网点重量数据
        /// </summary>
        /// <param name="list">数据源</param>
        public long Store(List<OrgWeightInfo> list)
        {
            try
            {
                SqlSugarClient db = SqlSugarClientFactory.DB;
                Action action = () =>
                {
                    // Deleting stored rows with the batch's Ids first lets resent weights
                    // overwrite their old rows; records not in the batch remain.
                    List<string> ids = list.Select(s => s.Id).ToList();
                    db.Deleteable<OrgWeightInfo>().In(ids).ExecuteCommand();
                    db.Insertable<OrgWeightInfo>(list).ExecuteCommand();
                };
                // Returns the batch size when the transaction commits, and 0 when it rolls back.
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
        /// 查询所有网点重量
        /// </summary>
        public IList<OrgWeightInfo> FindAllOrgWeight()
        {
            try
            {
                // Rows with other Status values are skipped. A failure is logged and yields an
                // empty list.
                return SqlSugarClientFactory.DB.Queryable<OrgWeightInfo>().Where(m => m.Status == "VALID").ToList();
            }
            catch (Exception ex)
            {
                Logger.Write("查询网点重量信息失败:" + ex);
            }
            return new List<OrgWeightInfo>();
        }
        /// <summary>
        /// 查询网点重量数据数量
        /// </summary>
        public int FindWeightCount()
        {
            int count = 0;
            try
            {
                // Counts every stored row, invalid ones too, by reading them all into memory.
                count = SqlSugarClientFactory.DB.Queryable<OrgWeightInfo>().ToList().Count; ;
            }
            catch (Exception ex)
            {
                Logger.Write("查询网点重量信息数量失败:" + ex);
            }
            return count;
        }

    }
}
