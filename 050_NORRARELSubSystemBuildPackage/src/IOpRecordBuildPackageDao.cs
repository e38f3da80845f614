using NORRAREL.SubSystem.Service.Contract.Model;
namespace NORRAREL.SubSystem.BuildPackage
{
    /// <summary>
    /// 建包记录OPRECORD_BUILD_PACKAGE的数据访问对象接口类型
    /// </summary>
    public interface IOpRecordBuildPackageDao
    {
        /// <summary>
        /// 插入建包明细记录
        /// </summary>
        /// <param name="entity">建包明细记录的实体对象</param>
        /// <returns>是否插入成功。要么成功，要么失败。</returns>
        bool InsertPackageDetail(OpRecordBuildPackageDetailInfo entity);

        /// <summary>
        /// 保存建包明细记录
        /// </summary>
        /// <param name="entity">建包明细记录的实体对象</param>
        void UpdatePackageDetail(OpRecordBuildPackageDetailInfo entity);
        /// <summary>
        /// 根据建包明细记录的ID删除建包明细记录
        /// </summary>
        /// <param name="entity">建包明细记录的实体对象</param>
        void DeletePackageDetail(OpRecordBuildPackageDetailInfo entity);

        /// <summary>
        /// 插入建包主记录
        /// </summary>
        /// <param name="entity">建包主记录的实体对象</param>
        /// <returns>是否插入成功。要么成功，要么失败。</returns>
        bool InsertPackage(OpRecordBuildPackageInfo entity);

        /// <summary>
        /// 保存建包主记录
        /// </summary>
        /// <param name="entity">建包主记录的实体对象</param>
        void UpdatePackage(OpRecordBuildPackageInfo entity);

        /// <summary>
        /// 根据建包主记录的ID删除建包主记录
        /// </summary>
        /// <param name="entity">建包主记录的实体对象</param>
        void DeletePackage(OpRecordBuildPackageInfo entity);
    }
}
