using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.WinForm.Startup
{
    /// <summary>
    /// 本地数据库：程序目录 DB 下的 SQLite 文件，表由各部件中标有 SugarTable 的实体类建立（不存在时）。
    /// 表所在的文件同各 Dao：009 的基础资料在 SubSystem.db，其错误日志在 SubSystemLog.db，其他部件的操作记录在 SubSystemOP.db。
    /// </summary>
    public static class LocalDatabase
    {
        public static string Folder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB");

        public static void Create(string folder, IEnumerable<Assembly> assemblies)
        {
            Directory.CreateDirectory(folder);
            var tables = Parts.Types(assemblies)
                .Select(t => new { Type = t, Table = Attribute(t, "SugarTableAttribute") })
                .Where(t => t.Table != null)
                .GroupBy(t => new { File = FileOf(t.Type), Name = (string)t.Table.ConstructorArguments[0].Value });
            foreach (var file in tables.GroupBy(t => t.Key.File))
            {
                using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(folder, file.Key)))
                {
                    connection.Open();
                    foreach (var table in file)
                    {
                        var columns = table.SelectMany(t => Columns(t.Type)).GroupBy(c => c.Key, StringComparer.OrdinalIgnoreCase).Select(c => c.First().Value);
                        using (var command = new SQLiteCommand($"CREATE TABLE IF NOT EXISTS \"{table.Key.Name}\" ({string.Join(", ", columns)})", connection))
                        {
                            command.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        private static string FileOf(Type entity)
        {
            if (entity.Name == "ErrorLogInfo")
            {
                return "SubSystemLog.db";
            }
            return entity.Assembly.GetName().Name == "NORRAREL.SubSystem.Mdm" ? "SubSystem.db" : AppConst.SubSystemOPDB;
        }

        /// <summary>
        /// 列名与其定义：SugarColumn 的 ColumnName、IsPrimaryKey，IsIgnore 的属性不建列
        /// </summary>
        private static IEnumerable<KeyValuePair<string, string>> Columns(Type entity)
        {
            foreach (PropertyInfo property in entity.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.CanWrite))
            {
                var column = Attribute(property, "SugarColumnAttribute")?.NamedArguments.ToDictionary(a => a.MemberName, a => a.TypedValue.Value)
                    ?? new Dictionary<string, object>();
                if (column.TryGetValue("IsIgnore", out object ignore) && (bool)ignore)
                {
                    continue;
                }
                string name = column.TryGetValue("ColumnName", out object columnName) ? (string)columnName : property.Name;
                bool key = column.TryGetValue("IsPrimaryKey", out object isKey) && (bool)isKey;
                yield return new KeyValuePair<string, string>(name, $"\"{name}\" {SqliteType(property.PropertyType)}{(key ? " PRIMARY KEY" : "")}");
            }
        }

        private static string SqliteType(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean:
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                    return "INTEGER";
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return "REAL";
                default:
                    return "TEXT";
            }
        }

        private static CustomAttributeData Attribute(MemberInfo member, string name)
        {
            return member.GetCustomAttributesData().FirstOrDefault(a => a.AttributeType.Name == name);
        }
    }
}
