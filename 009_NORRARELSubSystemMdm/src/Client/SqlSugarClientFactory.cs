/*
 * Builds SqlSugar clients for the SQLite files in the DB folder next to the executing assembly,
 * and checks, creates and deletes that folder and those files. GetInstance returns a new client on
 * every call, with connections opened and closed per command.
 */
using SqlSugar;
using System;
using System.Collections.Generic;
using NORRAREL.Framework.Utility;
using System.IO;
using System.Reflection;
using System.Data.Common;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public static class SqlSugarClientFactory
    {


        public static SqlSugarClient DB
        {
            get
            {
                return GetInstance("SubSystem.db");
            }
        }

        public static string GetPath
        {
            get
            {
                string assemblyName = System.Reflection.Assembly.GetExecutingAssembly().Location;
                // The assembly's folder with DB and a separator appended; for an assembly at
                // C:\App\Mdm.dll this gives C:\App\DB\, and on Mono /app/DB/.
                return Path.Combine(Path.GetDirectoryName(assemblyName), "DB") + Path.DirectorySeparatorChar;
            }
        }

        public static string ConnectionString
        {
            get
            {
                // Built from the application base directory rather than the assembly folder; the
                // two differ when the assembly is loaded from another folder.
                return "DataSource=" + System.AppDomain.CurrentDomain.BaseDirectory + "DB\\SubSystem.db";
            }
        }

        public static string ConnectionStringBuilder(string fileName)
        {
           return "DataSource=" + SqlSugarClientFactory.GetPath + fileName;
        }

        public static SqlSugarClient GetInstance(string dbName)
        {
            string connectionString = ConnectionStringBuilder(dbName);

            // The int32 type name reported by the SQLite reader is mapped to C# int when rows are
            // read.
            SqlSugarClient sqlSugarClient = new SqlSugarClient(new ConnectionConfig()
            {
                ConfigureExternalServices = new ConfigureExternalServices()
                {
                    AppendDataReaderTypeMappings = new List<KeyValuePair<string, CSharpDataType>>() {
                        new KeyValuePair<string, CSharpDataType>("int32",CSharpDataType.@int),//例如SqliteDataType类型名为Int32的类型转C#类型用int
                    }
                },
                ConnectionString = connectionString,
                DbType = DbType.Sqlite,
                IsAutoCloseConnection = true
            });
            // Every client goes through UtilTool.ChgDbConnWithPwd before it is returned, so all
            // callers get a connection after that step.
            UtilTool.ChgDbConnWithPwd(sqlSugarClient);
            return sqlSugarClient;
        }

        /// <summary>
        /// 是否存在数据库
        /// </summary>
        /// <param name="dbName"></param>
        /// <returns></returns>
        public static bool ExistsDatabase(string dbName)
        {
            return File.Exists(Path.Combine(SqlSugarClientFactory.GetPath, dbName));
        }

        public static void CreateDataBase()
        {
            // Only the folder is created; no database file is made here.
            if (!Directory.Exists(SqlSugarClientFactory.GetPath))
            {
                Directory.CreateDirectory(SqlSugarClientFactory.GetPath);
            }
        }

        public static void DeleteDataBase(string dbName)
        {
            // A file that does not exist is left alone, so deleting twice is harmless.
            if (SqlSugarClientFactory.ExistsDatabase(dbName))
            {
                File.Delete(Path.Combine(SqlSugarClientFactory.GetPath, dbName));
            }
        }
    }
}
