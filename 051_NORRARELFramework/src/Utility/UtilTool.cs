using SqlSugar;

namespace NORRAREL.Framework.Utility
{
    public static class UtilTool
    {
        /// <summary>
        /// 数据库连接加密码。The product's database password is not in its sources, and the SQLite
        /// library here (Debian's libsqlite3) has no codec to open an encrypted file, so the databases
        /// are plain SQLite files and the client keeps the connection SqlSugarClientFactory built.
        /// </summary>
        public static void ChgDbConnWithPwd(SqlSugarClient sqlSugarClient)
        {
        }
    }
}
