/*
 * Creates data access objects by instantiating the implementation type and returning it as its
 * interface.
 */
namespace NORRAREL.Framework.Data.DataAccess
{
    /// <summary>
    /// 数据访问对象工厂
    /// </summary>
    public class DaoObjectFactory
    {
        public static readonly DaoObjectFactory Instance = new DaoObjectFactory();

        private DaoObjectFactory()
        {
        }

        /// <summary>
        /// 创建实现 TDao 接口的数据访问对象
        /// </summary>
        public TDao CreateDao<TDao, TImpl>() where TImpl : TDao, new()
        {
            // Creates a new object on each call; nothing is cached.
            return new TImpl();
        }
    }
}
