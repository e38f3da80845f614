using System.Collections.Generic;
using NORRAREL.Framework.Data.Model;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SubSystem.Service.Contract.Criterion;
namespace NORRAREL.SubSystem.LogicOperation
{
    /// <summary>
    /// 激活物料数据访问接口
    /// </summary>
    public interface IActivedMaterialDao
    {
      /// <summary>
        /// 查询实体集合
        /// </summary>
        /// <param name="criterion">实体集合查询条件集合</param>
        /// <returns>返回的实体集合</returns>
        PageData<ActivedMaterialInfo> FindActivedMaterialData(PageCriterion<ActivedMaterialCriterion> criterion);
        /// <summary>
        /// 插入对象实体
        /// </summary>
        /// <param name="entity">对象实体</param>
        void Insert(ActivedMaterialInfo entity);

        /// <summary>
        /// 更新对象实体
        /// </summary>
        /// <param name="entity">对象实体</param>
        void Update(ActivedMaterialInfo entity);

        /// <summary>
        /// 删除对象实体
        /// </summary>
        /// <param name="entity">对象实体</param>
        void Delete(ActivedMaterialInfo entity);
        /// <summary>
        /// 根据条件查询记录数
        /// </summary>
        /// <param name="criterion">查询条件</param>
        /// <returns>返回记录数</returns>
        int CountData(PageCriterion<ActivedMaterialCriterion> criterion);

        /// <summary>
        /// 根据提单号查询APP上报物料信息
        /// sno：表示单号
        /// </summary>
        /// <param name="criterion">查询条件集合</param>
        /// <returns>返回的实体集合</returns>
        IList<ActivedMaterialInfo> FindActivedMaterialData(string sno, PageCriterion<ActivedMaterialCriterion> criterion);

        /// <summary>
        /// 统计APP上报的包材数量
        /// </summary>
        /// <param name="sno">单号</param>
        /// <param name="criterion">查询条件</param>
        /// <returns>返回记录数</returns>
        int CountData(string sno, PageCriterion<ActivedMaterialCriterion> criterion);
    }
}
