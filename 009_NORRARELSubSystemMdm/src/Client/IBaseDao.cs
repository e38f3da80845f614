namespace NORRAREL.SubSystem.Mdm.Client
{
    /// <summary>
    /// 基础数据DAO接口类
    /// </summary>
    internal interface IBaseDao<in T>
    {
        /// <summary>
        /// 根据对象id查找对象数据（该对象有且仅有一个属性不为空）
        /// </summary>
        int FindById(T t);
    }
}
