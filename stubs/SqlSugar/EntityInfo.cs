// Stand-in for the SqlSugar ORM: how entity classes map to tables, rows are read and values are bound.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace SqlSugar
{
    internal class EntityColumn
    {
        public PropertyInfo Property;
        public string Name;
        public bool IsPrimaryKey;
        public bool IsIdentity;
    }

    /// <summary>Table from SugarTable else the class name; columns from SugarColumn.ColumnName else the property name; IsIgnore skipped.</summary>
    internal class EntityInfo
    {
        private static readonly ConcurrentDictionary<Type, EntityInfo> Cache = new ConcurrentDictionary<Type, EntityInfo>();

        public string TableName;
        public List<EntityColumn> Columns = new List<EntityColumn>();

        public static EntityInfo Get(Type type)
        {
            return Cache.GetOrAdd(type, t =>
            {
                // Table and column names come only from SugarTable and SugarColumn here; SqlSugar
                // also applies the EntityNameService and EntityService callbacks of
                // ConfigureExternalServices, which this stub never consults.
                var info = new EntityInfo { TableName = t.GetCustomAttribute<SugarTableAttribute>()?.TableName ?? t.Name };
                // A property hidden by a derived one of the same name maps once, by the derived one.
                foreach (var p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance).GroupBy(x => x.Name)
                    .Select(g => g.OrderByDescending(x => Depth(x.DeclaringType)).First()))
                {
                    var attr = p.GetCustomAttribute<SugarColumnAttribute>();
                    if (!p.CanRead || !p.CanWrite || p.GetIndexParameters().Length > 0 || (attr != null && attr.IsIgnore)) continue;
                    info.Columns.Add(new EntityColumn
                    {
                        Property = p,
                        Name = string.IsNullOrEmpty(attr?.ColumnName) ? p.Name : attr.ColumnName,
                        IsPrimaryKey = attr != null && attr.IsPrimaryKey,
                        IsIdentity = attr != null && attr.IsIdentity
                    });
                }
                return info;
            });
        }

        private static int Depth(Type type)
        {
            var depth = 0;
            for (; type != null; type = type.BaseType) depth++;
            return depth;
        }

        public EntityColumn Column(MemberInfo member)
        {
            // A public field (LineInfo's status, lineStatus) stands for the column of the property it backs.
            var column = Columns.FirstOrDefault(c => c.Property.Name == member.Name)
                ?? Columns.FirstOrDefault(c => string.Equals(c.Property.Name, member.Name, StringComparison.OrdinalIgnoreCase));
            if (column == null) throw new NotSupportedException(member.Name + " is not a column of " + TableName);
            return column;
        }

        /// <summary>Key columns marked on the entity, else the table's own primary key, else (a table made without
        /// key constraints) the column of the entity's Id property.</summary>
        public List<EntityColumn> PrimaryKeys(AdoProvider ado)
        {
            var marked = Columns.Where(c => c.IsPrimaryKey).ToList();
            if (marked.Count > 0) return marked;
            var names = ado.TablePrimaryKeys(TableName);
            var keys = Columns.Where(c => names.Any(n => string.Equals(n, c.Name, StringComparison.OrdinalIgnoreCase))).ToList();
            if (keys.Count == 0) keys = Columns.Where(c => c.Property.Name == "Id").ToList();
            if (keys.Count == 0) throw new InvalidOperationException("No primary key for " + TableName);
            return keys;
        }

        public static bool IsSimple(Type type)
        {
            var t = Nullable.GetUnderlyingType(type) ?? type;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(Guid) || t == typeof(object);
        }

        public static List<T> ReadAll<T>(IDataReader reader, List<KeyValuePair<string, CSharpDataType>> mappings)
        {
            var list = new List<T>();
            var simple = IsSimple(typeof(T));
            var info = simple ? null : Get(typeof(T));
            var targets = new EntityColumn[reader.FieldCount];
            for (var i = 0; !simple && i < reader.FieldCount; i++)
            {
                var name = reader.GetName(i);
                targets[i] = info.Columns.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase))
                    ?? info.Columns.FirstOrDefault(c => string.Equals(c.Property.Name, name, StringComparison.OrdinalIgnoreCase));
            }
            while (reader.Read())
            {
                if (simple)
                {
                    list.Add((T)ToType(Mapped(reader, 0, mappings), typeof(T)));
                    continue;
                }
                var item = Activator.CreateInstance<T>();
                for (var i = 0; i < targets.Length; i++)
                    if (targets[i] != null)
                        targets[i].Property.SetValue(item, ToType(Mapped(reader, i, mappings), targets[i].Property.PropertyType));
                list.Add(item);
            }
            return list;
        }

        /// <summary>A value of a column whose declared type is in the mappings, read as the mapped C# type.</summary>
        private static object Mapped(IDataReader reader, int i, List<KeyValuePair<string, CSharpDataType>> mappings)
        {
            var value = reader.GetValue(i);
            if (mappings == null || value is DBNull) return value;
            var declared = reader.GetDataTypeName(i);
            // Only a mapping to CSharpDataType.@int changes the value in this stub; a declared
            // type mapped to any other C# type is returned as the reader gave it. SqlSugar reads
            // the column as whatever mapped type is named.
            foreach (var m in mappings)
                if (string.Equals(m.Key, declared, StringComparison.OrdinalIgnoreCase) && m.Value == CSharpDataType.@int)
                    return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            return value;
        }

        public static object ToType(object value, Type type)
        {
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull)
                return type.IsValueType && t == type ? Activator.CreateInstance(type) : null;
            if (t.IsInstanceOfType(value)) return value;
            if (t.IsEnum) return value is string s ? Enum.Parse(t, s, true) : Enum.ToObject(t, Convert.ToInt64(value));
            if (t == typeof(Guid)) return value is byte[] b ? new Guid(b) : Guid.Parse(value.ToString());
            if (t == typeof(bool) && value is string bs) return bs == "1" || string.Equals(bs, "true", StringComparison.OrdinalIgnoreCase);
            if (t == typeof(string)) return value is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(value, CultureInfo.InvariantCulture);
            return Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Named parameter values of one statement.</summary>
    internal static class SqlParameters
    {
        public static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>Values as SQLite stores them: enums as their numbers, null as NULL.</summary>
        public static object ToDbValue(object value)
        {
            if (value == null) return DBNull.Value;
            if (value.GetType().IsEnum) return Convert.ToInt64(value);
            return value;
        }

        public static string Add(List<KeyValuePair<string, object>> parameters, object value)
        {
            var name = "@SugarParam" + parameters.Count;
            parameters.Add(new KeyValuePair<string, object>(name, value));
            return name;
        }

        /// <summary>Parameters given to raw SQL: a dictionary, or an object whose properties name them.</summary>
        public static List<KeyValuePair<string, object>> From(object parameters)
        {
            var list = new List<KeyValuePair<string, object>>();
            if (parameters is IDictionary dict)
                foreach (DictionaryEntry e in dict) list.Add(new KeyValuePair<string, object>(Name(e.Key.ToString()), e.Value));
            else if (parameters != null)
                foreach (var p in parameters.GetType().GetProperties())
                    list.Add(new KeyValuePair<string, object>(Name(p.Name), p.GetValue(parameters)));
            return list;
        }

        private static string Name(string name)
        {
            return name.StartsWith("@") || name.StartsWith(":") || name.StartsWith("$") ? name : "@" + name;
        }
    }
}
