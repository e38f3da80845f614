/*
 * Stores site link records in the local database. Store replaces the incoming batch by Id within
 * one transaction, FindAllWebSiteRelationBinding lists the VALID links, and
 * FindWebSiteRelationBindingCount counts all stored links. The reads log failures and return an
 * empty list or 0; Store passes exceptions to its caller.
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
    public class WebSiteRelationBindingDao: IWebSiteRelationBindingDao
    {
        /// <summary>
        ///  保存网点关系绑定数据
        /// </summary>
        /// <param name="list">数据源</param>
        public long Store(List<WebSiteRelationBindingInfo> list)
        {
            try
            {
                SqlSugarClient db = SqlSugarClientFactory.DB;
                Action action = () =>
                {
                    // The delete covers only Ids present in the batch, so links not resent keep
                    // their stored rows while resent ones are overwritten.
                    List<string> ids = list.Select(s => s.Id).ToList();
                    db.Deleteable<WebSiteRelationBindingInfo>().In(ids).ExecuteCommand();
                    db.Insertable<WebSiteRelationBindingInfo>(list).ExecuteCommand();
                };
                // A successful transaction returns the number of links handed in; a rollback
                // inside UseTran returns 0.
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
        /// 查询所有网点关系绑定数据
        /// </summary>
        public IList<WebSiteRelationBindingInfo> FindAllWebSiteRelationBinding()
        {
            try
            {
                // Filters on Status "VALID" only. An error is logged and results in an empty list,
                // which looks the same as having no links.
                return SqlSugarClientFactory.DB.Queryable<WebSiteRelationBindingInfo>().Where(m => m.Status == "VALID").ToList();
            }
            catch (Exception ex)
            {
                Logger.Write("查询网点关系绑定信息失败:" + ex);
            }
            return new List<WebSiteRelationBindingInfo>();
        }
        /// <summary>
        /// 查询网点关系绑定数据数量
        /// </summary>
        public int FindWebSiteRelationBindingCount()
        {
            int count = 0;
            try
            {
                // Every link is loaded and counted regardless of Status, so this may exceed the
                // valid list's length.
                count = SqlSugarClientFactory.DB.Queryable<WebSiteRelationBindingInfo>().ToList().Count; ;
            }
            catch (Exception ex)
            {
                Logger.Write("查询网点关系绑定数量失败:" + ex);
            }
            return count;
        }
    }
}
