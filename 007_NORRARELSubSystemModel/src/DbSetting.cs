/*
 * Holds database connection settings: host, port and credentials for a networked server, or a
 * folder and file name for SQLite. DbType and P2P are integer codes whose meaning is set by the
 * code that reads them, and Port is a string that callers convert.
 */
namespace NORRAREL.SubSystem.Model
{
    /// <summary>
    /// 数据库连接配置
    /// </summary>
    public class DbSetting
    {
        /// <summary>
        /// 数据库名称
        /// </summary>
        public string DbName { get; set; }

        /// <summary>
        /// 数据库访问ip
        /// </summary>
        public string Host { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 用户密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 端口
        /// </summary>
        public string Port { get; set; }

        /// <summary>
        /// 数据库名
        /// </summary>
        public string Database { get; set; }

        /// <summary>
        /// 数据库类型
        /// </summary>
        public int DbType { get; set; }

        /// <summary>
        /// 是否点对点部署
        /// </summary>
        public int P2P { get; set; }

        /// <summary>
        /// sqlite数据库路径
        /// </summary>
        public string SqlitePath { get; set; }

        /// <summary>
        /// sqlite数据库名称
        /// </summary>
        public string SqliteFileName { get; set; }

        /// <summary>
        /// Null until assigned, like every string field here.
        /// </summary>
        public string OrginzeCode { get; set; }
    }
}
