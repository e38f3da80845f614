/*
 * Reads and writes local waybill route rows in the local operations database through SqlSugar, and
 * each call opens its own client and disposes it. The two query methods share FindAll, which loads
 * the whole table and then filters it in memory with DaoCriterion. The paged query slices that
 * filtered list, while the count query only counts it. Update and Delete pick rows by the entity's
 * Id alone.
 */
using System.Collections.Generic;
using NORRAREL.Framework.Data.Model;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Criterion;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.LogicOperation
{
    /// <summary>
    /// 本地运单路由数据访问：本地操作库 SubSystemOP.db 的 LocalWaybillRouteInfo 表，以 Id 识别记录
    /// </summary>
    public partial class LocalWaybillRouteDao
    {
        private const string DbName = "SubSystemOP.db";

        /// <summary>
        /// ToList runs before the criterion is applied, so every row of the table is read on each
        /// call, whatever the filter.
        /// </summary>
        private static List<LocalWaybillRouteInfo> FindAll(PageCriterion<LocalWaybillRouteCriterion> criterion)
        {
            using (var db = SqlSugarClientFactory.GetInstance(DbName))
            {
                return DaoCriterion.Filter(db.Queryable<LocalWaybillRouteInfo>().ToList(), criterion);
            }
        }

        public PageData<LocalWaybillRouteInfo> FindLocalWaybillRouteData(PageCriterion<LocalWaybillRouteCriterion> criterion)
        {
            var rows = FindAll(criterion);
            // TotalCount is taken from the filtered list before DaoCriterion.Page slices it, so it
            // reports every match rather than the size of this page.
            return new PageData<LocalWaybillRouteInfo> { Data = DaoCriterion.Page(rows, criterion), TotalCount = rows.Count };
        }

        public int CountData(PageCriterion<LocalWaybillRouteCriterion> criterion)
        {
            // This repeats the same full read and in-memory filter as the paged query.
            return FindAll(criterion).Count;
        }

        public void Insert(LocalWaybillRouteInfo entity)
        {
            using (var db = SqlSugarClientFactory.GetInstance(DbName))
            {
                db.Insertable(entity).ExecuteCommand();
            }
        }

        public void Update(LocalWaybillRouteInfo entity)
        {
            using (var db = SqlSugarClientFactory.GetInstance(DbName))
            {
                // Every column of the entity is written to the rows whose Id equals entity.Id, and
                // when no row has that Id nothing changes.
                db.Updateable(entity).Where(m => m.Id == entity.Id).ExecuteCommand();
            }
        }

        public void Delete(LocalWaybillRouteInfo entity)
        {
            using (var db = SqlSugarClientFactory.GetInstance(DbName))
            {
                // Only entity.Id is used to pick rows and the entity's other fields are ignored.
                db.Deleteable<LocalWaybillRouteInfo>(m => m.Id == entity.Id).ExecuteCommand();
            }
        }
    }
}
