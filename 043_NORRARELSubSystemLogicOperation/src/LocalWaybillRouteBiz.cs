/*
 * Forwards local waybill route queries, counts, inserts, updates and deletes to an
 * ILocalWaybillRouteDao, and returns its results unchanged. The class keeps no state: every method
 * asks DaoObjectFactory for a data-access object built from LocalWaybillRouteDao and uses it for
 * that one call only. Nothing is checked here, so null or incomplete entities and criteria reach
 * the data-access layer as they are.
 */
using NORRAREL.Framework.Data.DataAccess;
using NORRAREL.Framework.Data.Model;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SubSystem.Service.Contract.Criterion;

namespace NORRAREL.SubSystem.LogicOperation
{
    /// <summary>
    /// 本地运单路由业务逻辑类
    /// </summary>
    public class LocalWaybillRouteBiz
    {
        /// <summary>
        /// 按条件分页查询业务实体
        /// </summary>
        /// <param name="criterion">查询条件</param>
        /// <returns>所查询的业务实体</returns>
        public PageData<LocalWaybillRouteInfo> FindLocalWaybillRouteData(PageCriterion<LocalWaybillRouteCriterion> criterion)
        {
            ILocalWaybillRouteDao dao = DaoObjectFactory.Instance.CreateDao<ILocalWaybillRouteDao, LocalWaybillRouteDao>();
            // The PageData result is returned exactly as the data-access object built it.
            return dao.FindLocalWaybillRouteData(criterion);
        }
        /// <summary>
        /// 添加业务实体
        /// </summary>
        /// <param name="entity">业务实体</param>
        public void AddLocalWaybillRoute(LocalWaybillRouteInfo entity)
        {
            ILocalWaybillRouteDao dao = DaoObjectFactory.Instance.CreateDao<ILocalWaybillRouteDao, LocalWaybillRouteDao>();
            dao.Insert(entity);
        }

        /// <summary>
        /// 更新业务实体
        /// </summary>
        /// <param name="entity">业务实体</param>
        public void UpdateLocalWaybillRoute(LocalWaybillRouteInfo entity)
        {
            ILocalWaybillRouteDao dao = DaoObjectFactory.Instance.CreateDao<ILocalWaybillRouteDao, LocalWaybillRouteDao>();

            // The whole entity is handed over, and the data-access object decides which of its
            // fields identify the stored record.
            dao.Update(entity);
        }

        /// <summary>
        /// 删除业务实体
        /// </summary>
        /// <param name="entity">业务实体</param>
        public void DeleteLocalWaybillRoute(LocalWaybillRouteInfo entity)
        {
            ILocalWaybillRouteDao dao = DaoObjectFactory.Instance.CreateDao<ILocalWaybillRouteDao, LocalWaybillRouteDao>();
            dao.Delete(entity);
        }

        /// <summary>
        /// 统计数
        /// </summary>
        public int CountLocalWaybillRoute(PageCriterion<LocalWaybillRouteCriterion> criterion)
        {
            // This counts with the same criterion type as the paged query, so one criterion can
            // give both a page and its total.
            return DaoObjectFactory.Instance.CreateDao<ILocalWaybillRouteDao, LocalWaybillRouteDao>().CountData(criterion);
        }
    }
}
