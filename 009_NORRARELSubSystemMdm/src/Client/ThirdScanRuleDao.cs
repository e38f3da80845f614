/*
 * Keeps third-party barcode scan rules downloaded for the station. Store rewrites rules that share
 * an Id with the download and adds new ones in a single transaction, leaving other stored rules in
 * place. FindThirdScanRole returns VALID rules and FindScanRoleCount counts every stored rule.
 * Read errors are logged and produce an empty list or 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SqlSugar;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    /// <summary>
    /// 第三方条形码扫描规则 dao
    /// </summary>
    public class ThirdScanRuleDao : IThirdScanRuleDao
    {
        /// <summary>
        /// 远程下载的第三方条形码扫描规则数据写入本地数据库
        /// </summary>
        /// <param name="list">条码信息</param>
        /// <returns></returns>
        public long Store(List<ThirdScanRuleInfo> list)
        {
            try
            {
                SqlSugarClient db = SqlSugarClientFactory.DB;
                Action action = () =>
                {
                    List<string> ids = list.Select(s => s.Id).ToList();
                    // Deleting by Id before inserting keeps an Id that appears in both the stored
                    // and the downloaded data from being stored twice. For example, stored X,Y
                    // with a download of Y,Z ends as X,Y,Z and Store returns 2.
                    db.Deleteable<ThirdScanRuleInfo>().In(ids).ExecuteCommand();
                    db.Insertable(list).ExecuteCommand();
                };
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
        /// 查询本地数据库条码信息
        /// </summary>
        /// <returns></returns>
        public IList<ThirdScanRuleInfo> FindThirdScanRole()
        {
            try
            {
                return SqlSugarClientFactory.DB.Queryable<ThirdScanRuleInfo>().Where(m => m.Status == "VALID").ToList();
            }
            catch (Exception ex)
            {
                Logger.Write("查询条码信息失败:" + ex);
            }
            return new List<ThirdScanRuleInfo>();
        }

        /// <summary>
        /// 查询本地条码的数量
        /// </summary>
        /// <returns>条码数量</returns>
        public int FindScanRoleCount()
        {
            int count = 0;
            try
            {
                // Reads the whole table to count it, so non-VALID rules are included.
                return count = SqlSugarClientFactory.DB.Queryable<ThirdScanRuleInfo>().ToList().Count;
            }
            catch (Exception ex)
            {
                Logger.Write("查询条码信息数量失败:" + ex);
            }
            return count;
        }
    }
}
