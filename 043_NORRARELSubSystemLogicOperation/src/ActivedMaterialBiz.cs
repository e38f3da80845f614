/*
 * Passes activated material queries, counts and writes straight to an IActivedMaterialDao from
 * DaoObjectFactory, and adds no checks or changes of its own. The class has no fields, so every
 * method asks the factory for a data-access object on each call, and calls can come in any order.
 * Two overloads take a waybill number sno along with the paging criterion, to select material
 * reported from the app for that waybill. The matching CountData overload takes the same pair, so
 * one set of arguments gives both a list and its total.
 */
using System.Collections.Generic;
using NORRAREL.Framework.Data.DataAccess;
using NORRAREL.Framework.Data.Model;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SubSystem.Service.Contract.Criterion;


namespace NORRAREL.SubSystem.LogicOperation
{
    /// <summary>
    /// 激活物料业务逻辑类
    /// </summary>
    public class ActivedMaterialBiz
    {
        /// <summary>
        /// 按条件分页查询业务实体
        /// </summary>
        /// <param name="criterion">查询条件</param>
        /// <returns>所查询的业务实体</returns>
        public PageData<ActivedMaterialInfo> FindActivedMaterialData(PageCriterion<ActivedMaterialCriterion> criterion)
        {
            // The factory is given both the interface and the concrete ActivedMaterialDao type to
            // build.
            IActivedMaterialDao dao = DaoObjectFactory.Instance.CreateDao<IActivedMaterialDao, ActivedMaterialDao>();
            return dao.FindActivedMaterialData(criterion);
        }
        /// <summary>
        /// 添加业务实体
        /// </summary>
        /// <param name="entity">业务实体</param>
        public void AddActivedMaterial(ActivedMaterialInfo entity)
        {
            IActivedMaterialDao dao = DaoObjectFactory.Instance.CreateDao<IActivedMaterialDao, ActivedMaterialDao>();
            // The entity is passed on as given, and nothing here checks it for null.
            dao.Insert(entity);
        }

        /// <summary>
        /// 更新业务实体
        /// </summary>
        /// <param name="entity">业务实体</param>
        public void UpdateActivedMaterial(ActivedMaterialInfo entity)
        {
            IActivedMaterialDao dao = DaoObjectFactory.Instance.CreateDao<IActivedMaterialDao, ActivedMaterialDao>();

            dao.Update(entity);
        }

        /// <summary>
        /// 删除业务实体
        /// </summary>
        /// <param name="entity">业务实体</param>
        public void DeleteActivedMaterial(ActivedMaterialInfo entity)
        {
            IActivedMaterialDao dao = DaoObjectFactory.Instance.CreateDao<IActivedMaterialDao, ActivedMaterialDao>();
            dao.Delete(entity);
        }

        /// <summary>
        /// 统计数
        /// </summary>
        public int CountActivedMaterial(PageCriterion<ActivedMaterialCriterion> criterion)
        {
            // This takes the same criterion type as the paged query, so one criterion object can
            // give both a page and its total.
            return DaoObjectFactory.Instance.CreateDao<IActivedMaterialDao,ActivedMaterialDao>().CountData(criterion);

        }

        /// <summary>
        /// 查询APP上报物料信息
        /// sno：表示单号
        /// </summary>
        /// <param name="criterion">查询条件</param>
        /// <returns>所查询的物料信息集合</returns>
        public IList<ActivedMaterialInfo> FindActivedMaterialData(string sno,PageCriterion<ActivedMaterialCriterion> criterion)
        {
            // This overload returns a plain list rather than PageData.
            return DaoObjectFactory.Instance.CreateDao<IActivedMaterialDao, ActivedMaterialDao>().FindActivedMaterialData(sno, criterion);
        }

        /// <summary>
        /// 统计APP上报的包材数量
        /// </summary>
        /// <param name="sno">单号</param>
        /// <param name="criterion">查询条件</param>
        /// <returns>返回记录数</returns>
        public int CountData(string sno, PageCriterion<ActivedMaterialCriterion> criterion)
        {
            return DaoObjectFactory.Instance.CreateDao<IActivedMaterialDao, ActivedMaterialDao>().CountData(sno, criterion);
        }

    }
}
