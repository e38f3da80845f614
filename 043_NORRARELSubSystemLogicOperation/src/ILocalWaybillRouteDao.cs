using NORRAREL.Framework.Data.Model;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SubSystem.Service.Contract.Criterion;

namespace NORRAREL.SubSystem.LogicOperation
{
    /// <summary>
    /// 本地运单路由数据访问接口
    /// </summary>
    public interface ILocalWaybillRouteDao
    {
        /// <summary>
        /// 查询实体集合
        /// </summary>
        /// <param name="criterion">实体集合查询条件集合</param>
        /// <returns>返回的实体集合</returns>
        PageData<LocalWaybillRouteInfo> FindLocalWaybillRouteData(PageCriterion<LocalWaybillRouteCriterion> criterion);
        /// <summary>
        /// 插入对象实体
        /// </summary>
        /// <param name="entity">对象实体</param>
        void Insert(LocalWaybillRouteInfo entity);

        /// <summary>
        /// 更新对象实体
        /// </summary>
        /// <param name="entity">对象实体</param>
        void Update(LocalWaybillRouteInfo entity);

        /// <summary>
        /// 删除对象实体
        /// </summary>
        /// <param name="entity">对象实体</param>
        void Delete(LocalWaybillRouteInfo entity);
        /// <summary>
        /// 根据条件查询记录数
        /// </summary>
        /// <param name="criterion">查询条件</param>
        /// <returns>返回记录数</returns>
        int CountData(PageCriterion<LocalWaybillRouteCriterion> criterion);
    }
}
