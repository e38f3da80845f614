/*
 * A generic data access base whose store, update, insert, delete and delete-all methods are empty
 * virtual no-ops, so a subclass overrides only what it supports and the rest do nothing. Only
 * Update is public; the other methods and ModuleName are internal, so only this assembly reaches
 * them, and ModuleName starts as null.
 */
namespace NORRAREL.SubSystem.Mdm.Client
{
    /// <summary>
    /// Dao基类
    /// </summary>
    public class BaseDao<T>
    {
        /// <summary>
        /// 数据存储
        /// </summary>
        /// <param name="t"></param>
        internal virtual void Store(T t)
        {
        }

        /// <summary>
        /// 数据更新
        /// </summary>
        /// <param name="t"></param>
        public virtual void Update(T t)
        {
        }

        /// <summary>
        /// 数据插入
        /// </summary>
        /// <param name="t"></param>
        internal virtual void Insert(T t)
        {
        }

        /// <summary>
        /// 数据删除
        /// </summary>
        internal virtual void Delete(T t)
        {
        }


        /// <summary>
        /// 全部数据删除
        /// </summary>
        internal virtual void DeleteAll()
        {
        }
        /// <summary>
        /// 默认模块
        /// </summary>
        internal virtual string ModuleName
        {
            get;set;
        }
    }
}
