/*
 * Creates the local SQLite tables before the main form opens. Entity types are gathered from the
 * loaded assemblies in three ways: by attribute or BaseDownloadInfo base, by fields typed
 * GenericSqlSugarClient<T>, and by such fields inherited from a closed generic base. They are then
 * grouped by target file and table name. Each file gets one connection, and each table gets one
 * CREATE TABLE IF NOT EXISTS whose columns merge those of every class mapped to it. A table that
 * already exists is left unchanged, so a column added to an entity later does not reach it.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;
using SqlSugar;

namespace NORRAREL.WinForm.Startup
{
    /// <summary>
    /// 本地数据库：DB 目录（SqlSugarClientFactory.GetPath）下的 SQLite 文件，表（不存在时）由各部件的实体类建立：标有 SugarTable/SugarColumn 的类、下载的基础资料类（BaseDownloadInfo）及各 Dao 的 GenericSqlSugarClient 所存的类；
    /// 表名取 SugarTable，否则为类名。
    /// 表所在的文件同各 Dao：009 的基础资料在 SubSystem.db，其错误日志在 SubSystemLog.db，其他部件的操作记录在 SubSystemOP.db。
    /// </summary>
    public static class LocalDatabase
    {
        public static void Create(string folder, IEnumerable<Assembly> assemblies)
        {
            Directory.CreateDirectory(folder);
            // Materialised because the type list is enumerated three times below, and Types would
            // otherwise call GetTypes again each time.
            var types = Parts.Types(assemblies).ToList();
            // A field declared in a generic class yields its own open parameter, which is dropped
            // here and resolved per subclass by ClosedClientTypes. Distinct and the grouping key
            // make two classes naming the same table in the same file share one CREATE statement.
            var tables = types
                .Where(t => t.IsClass && (t.GetCustomAttribute<SugarTableAttribute>(false) != null || t.GetProperties().Any(p => p.GetCustomAttribute<SugarColumnAttribute>() != null)
                    || t.IsSubclassOf(typeof(BaseDownloadInfo))))
                .Concat(types.SelectMany(t => t.GetFields(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    .Where(f => f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(GenericSqlSugarClient<>))
                    .Select(f => f.FieldType.GetGenericArguments()[0]).Where(t => !t.IsGenericParameter))
                .Concat(types.SelectMany(ClosedClientTypes).Where(t => !t.IsGenericParameter))
                .Distinct()
                .GroupBy(t => new { File = FileOf(t), Name = t.GetCustomAttribute<SugarTableAttribute>(false)?.TableName ?? t.Name });
            foreach (var file in tables.GroupBy(t => t.Key.File))
            {
                using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(folder, file.Key)))
                {
                    connection.Open();
                    foreach (var table in file)
                    {
                        // Column names merge case-insensitively, as SQLite identifiers do; when
                        // classes disagree, the first class's definition of a column wins.
                        var columns = table.SelectMany(Columns).GroupBy(c => c.Key, StringComparer.OrdinalIgnoreCase).Select(c => c.First().Value);
                        using (var command = new SQLiteCommand($"CREATE TABLE IF NOT EXISTS \"{table.Key.Name}\" ({string.Join(", ", columns)})", connection))
                        {
                            command.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The rows of a generic base class's client field (GenericSqlSugarClient&lt;T&gt;), with T as the class
        /// closes it, e.g. ArriveCarInfo for an uploader deriving GenericUpLoader&lt;ArriveCarInfo&gt;.
        /// </summary>
        private static IEnumerable<Type> ClosedClientTypes(Type type)
        {
            for (var baseType = type.BaseType; baseType != null; baseType = baseType.BaseType)
            {
                if (!baseType.IsGenericType)
                {
                    continue;
                }
                foreach (var field in baseType.GetGenericTypeDefinition().GetFields(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Fields are read from the generic definition, where the row type still
                    // appears as a parameter of that class.
                    var row = field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(GenericSqlSugarClient<>) ? field.FieldType.GetGenericArguments()[0] : null;
                    if (row != null && row.IsGenericParameter)
                    {
                        // GenericParameterPosition indexes the base's actual arguments: for a base
                        // Pair<A, B> whose field uses the second parameter, position 1 picks B's
                        // argument. If the subclass is itself generic, that argument is again a
                        // parameter, and the caller filters it out.
                        yield return baseType.GetGenericArguments()[row.GenericParameterPosition];
                    }
                }
            }
        }

        private static string FileOf(Type entity)
        {
            // Checked before the assembly test, so an ErrorLogInfo class from any assembly, the
            // master-data one included, goes to the log file.
            if (entity.Name == "ErrorLogInfo")
            {
                return "SubSystemLog.db";
            }
            return entity.Assembly.GetName().Name == "NORRAREL.SubSystem.Mdm" ? "SubSystem.db" : AppConst.SubSystemOPDB;
        }

        /// <summary>
        /// 列名与其定义：列名取 SugarColumn 的 ColumnName，IsIgnore 的属性不建列；实体未标主键时 Id 属性的列（不论其列名）为表的主键（SqlSugar 由表读取主键），
        /// 实体标了主键时表上不加约束（版本行都以 Id 0 存入）
        /// </summary>
        private static IEnumerable<KeyValuePair<string, string>> Columns(Type entity)
        {
            // Only public instance properties with both a getter and a setter become columns.
            var properties = entity.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.CanWrite).ToList();
            bool tableKey = !properties.Any(p => p.GetCustomAttribute<SugarColumnAttribute>()?.IsPrimaryKey == true);
            foreach (PropertyInfo property in properties)
            {
                var column = property.GetCustomAttribute<SugarColumnAttribute>();
                if (column != null && column.IsIgnore)
                {
                    continue;
                }
                string name = column?.ColumnName ?? property.Name;
                // For example, an int Id with ColumnName "ID" gives "ID" INTEGER PRIMARY KEY,
                // which SQLite makes the rowid alias.
                string key = tableKey && property.Name == "Id" ? " PRIMARY KEY" : "";
                yield return new KeyValuePair<string, string>(name, $"\"{name}\" {SqliteType(property.PropertyType)}{key}");
            }
        }

        private static string SqliteType(Type type)
        {
            // Nullable types map like their underlying type, and enums by their underlying integer
            // type code, so int? and an enum both give INTEGER; DateTime, Guid and byte[] fall to
            // TEXT.
            switch (Type.GetTypeCode(Nullable.GetUnderlyingType(type) ?? type))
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
    }
}
