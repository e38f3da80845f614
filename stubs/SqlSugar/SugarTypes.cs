// Stand-in for the SqlSugar ORM: its mapping attributes and connection settings, only the members the parts use.
using System;
using System.Collections.Generic;

namespace SqlSugar
{
    /// <summary>Table an entity class is stored in; without it the class name is the table name.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class SugarTableAttribute : Attribute
    {
        public SugarTableAttribute(string tableName) { TableName = tableName; }
        public string TableName { get; set; }
    }

    /// <summary>How a property maps to a column; without ColumnName the property name is the column name.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SugarColumnAttribute : Attribute
    {
        public string ColumnName { get; set; }
        public bool IsPrimaryKey { get; set; }
        public bool IsIdentity { get; set; }
        public bool IsIgnore { get; set; }
    }

    public enum DbType
    {
        Sqlite
    }

    /// <summary>C# type a column of a given declared type name is read as.</summary>
    public enum CSharpDataType
    {
        @int
    }

    public class ConfigureExternalServices
    {
        /// <summary>Declared column type names (as SQLite reports them) and the C# type their values are read as.</summary>
        public List<KeyValuePair<string, CSharpDataType>> AppendDataReaderTypeMappings { get; set; }
    }

    public class ConnectionConfig
    {
        public string ConnectionString { get; set; }
        public DbType DbType { get; set; }
        /// <summary>Closes the connection after each command that runs outside a transaction.</summary>
        public bool IsAutoCloseConnection { get; set; }
        public ConfigureExternalServices ConfigureExternalServices { get; set; }
    }

    public class DbResult<T>
    {
        public bool IsSuccess { get; set; }
        public Exception ErrorException { get; set; }
        public string ErrorMessage { get; set; }
        public T Data { get; set; }
    }
}
