// Stand-in for the SqlSugar ORM: the client and its Ado provider, on SQLite through System.Data.SQLite.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq.Expressions;

namespace SqlSugar
{
    public class SqlSugarClient : IDisposable
    {
        public SqlSugarClient(ConnectionConfig config)
        {
            Ado = new AdoProvider(config);
        }

        public AdoProvider Ado { get; private set; }

        public SugarQueryable<T> Queryable<T>() where T : class, new()
        {
            return new SugarQueryable<T>(Ado, EntityInfo.Get(typeof(T)));
        }

        /// <summary>A query over the rows of raw SQL; like the others, it runs only when read.</summary>
        public SugarQueryable<T> SqlQueryable<T>(string sql) where T : class, new()
        {
            return new SugarQueryable<T>(Ado, EntityInfo.Get(typeof(T))) { From = "(" + sql + ")" };
        }

        public Insertable<T> Insertable<T>(T insertObj) where T : class, new()
        {
            return new Insertable<T>(Ado, new List<T> { insertObj });
        }

        public Insertable<T> Insertable<T>(T[] insertObjs) where T : class, new()
        {
            return new Insertable<T>(Ado, new List<T>(insertObjs));
        }

        public Insertable<T> Insertable<T>(List<T> insertObjs) where T : class, new()
        {
            return new Insertable<T>(Ado, insertObjs);
        }

        /// <summary>Inserts an object given untyped: one T or a sequence of T.</summary>
        public Insertable<T> Insertable<T>(object insertObj) where T : class, new()
        {
            var list = new List<T>();
            if (insertObj is IEnumerable items)
                foreach (var item in items) list.Add((T)item);
            else
                list.Add((T)insertObj);
            return new Insertable<T>(Ado, list);
        }

        public Updateable<T> Updateable<T>(T updateObj) where T : class, new()
        {
            return new Updateable<T>(Ado, new List<T> { updateObj });
        }

        public Updateable<T> Updateable<T>(T[] updateObjs) where T : class, new()
        {
            return new Updateable<T>(Ado, new List<T>(updateObjs));
        }

        public Updateable<T> Updateable<T>(List<T> updateObjs) where T : class, new()
        {
            return new Updateable<T>(Ado, updateObjs);
        }

        /// <summary>Deletes every row unless In or Where narrows it.</summary>
        public Deleteable<T> Deleteable<T>() where T : class, new()
        {
            return new Deleteable<T>(Ado);
        }

        /// <summary>Deletes the row with the entity's primary key.</summary>
        public Deleteable<T> Deleteable<T>(T deleteObj) where T : class, new()
        {
            return new Deleteable<T>(Ado).ByEntity(deleteObj);
        }

        public Deleteable<T> Deleteable<T>(Expression<Func<T, bool>> expression) where T : class, new()
        {
            return new Deleteable<T>(Ado).Where(expression);
        }

        /// <summary>Deletes the rows with the given primary key value(s).</summary>
        public Deleteable<T> Deleteable<T>(object primaryKeyValue) where T : class, new()
        {
            return new Deleteable<T>(Ado).In(primaryKeyValue);
        }

        public void Dispose()
        {
            Ado.Close();
        }
    }

    /// <summary>Runs SQL on the client's connection, and holds it open while a transaction runs.</summary>
    public class AdoProvider
    {
        private readonly ConnectionConfig _config;
        private SQLiteConnection _connection;
        private SQLiteTransaction _transaction;

        internal AdoProvider(ConnectionConfig config)
        {
            _config = config;
        }

        /// <summary>Runs the action in one transaction: committed when it returns, rolled back when it throws.</summary>
        public DbResult<bool> UseTran(Action action)
        {
            var result = new DbResult<bool>();
            try
            {
                InTran(() => { action(); return 0; });
                result.IsSuccess = result.Data = true;
            }
            catch (Exception ex)
            {
                result.ErrorException = ex;
                result.ErrorMessage = ex.Message;
            }
            return result;
        }

        /// <summary>The first column of the first row as an int (0 when there is none).</summary>
        public int GetInt(string sql, object parameters)
        {
            var value = Run(sql, SqlParameters.From(parameters), cmd => cmd.ExecuteScalar());
            return value == null || value is DBNull ? 0 : Convert.ToInt32(value);
        }

        /// <summary>The rows of raw SQL, its values given as parameters.</summary>
        public List<T> SqlQuery<T>(string sql, object parameters = null)
        {
            return Query<T>(sql, SqlParameters.From(parameters));
        }

        internal TResult InTran<TResult>(Func<TResult> work)
        {
            if (_transaction != null)
                return work();
            Open();
            _transaction = _connection.BeginTransaction();
            try
            {
                var n = work();
                _transaction.Commit();
                return n;
            }
            catch
            {
                _transaction.Rollback();
                throw;
            }
            finally
            {
                _transaction.Dispose();
                _transaction = null;
                if (_config.IsAutoCloseConnection) Close();
            }
        }

        internal TResult Run<TResult>(string sql, List<KeyValuePair<string, object>> parameters, Func<SQLiteCommand, TResult> work)
        {
            Open();
            try
            {
                using (var cmd = new SQLiteCommand(sql, _connection, _transaction))
                {
                    foreach (var p in parameters)
                        cmd.Parameters.AddWithValue(p.Key, SqlParameters.ToDbValue(p.Value));
                    return work(cmd);
                }
            }
            finally
            {
                if (_transaction == null && _config.IsAutoCloseConnection) Close();
            }
        }

        internal int Execute(string sql, List<KeyValuePair<string, object>> parameters)
        {
            return Run(sql, parameters, cmd => cmd.ExecuteNonQuery());
        }

        internal List<TOut> Query<TOut>(string sql, List<KeyValuePair<string, object>> parameters)
        {
            return Run(sql, parameters, cmd =>
            {
                using (var reader = cmd.ExecuteReader())
                    return EntityInfo.ReadAll<TOut>(reader, _config.ConfigureExternalServices?.AppendDataReaderTypeMappings);
            });
        }

        /// <summary>Primary key columns as the table itself declares them.</summary>
        internal List<string> TablePrimaryKeys(string table)
        {
            var keys = new SortedList<long, string>();
            Run("PRAGMA table_info(" + SqlParameters.Quote(table) + ")", new List<KeyValuePair<string, object>>(), cmd =>
            {
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                    {
                        var pk = Convert.ToInt64(reader["pk"]);
                        if (pk > 0) keys.Add(pk, Convert.ToString(reader["name"]));
                    }
                return 0;
            });
            return new List<string>(keys.Values);
        }

        private void Open()
        {
            if (_connection != null) return;
            // Always opens SQLite, whatever DbType the ConnectionConfig names, unlike SqlSugar,
            // which chooses its database provider from ConnectionConfig.DbType.
            _connection = new SQLiteConnection(LocalConnectionString(_config.ConnectionString));
            _connection.Open();
        }

        internal void Close()
        {
            if (_transaction != null || _connection == null) return;
            _connection.Dispose();
            _connection = null;
        }

        /// <summary>
        /// The native library opens the file itself, beyond Mono's path mapping, so a Windows-style
        /// data source path gets this platform's separators.
        /// </summary>
        private static string LocalConnectionString(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            foreach (var key in new[] { "DataSource", "Data Source" })
            {
                if (!builder.ContainsKey(key)) continue;
                var path = Convert.ToString(builder[key]).Replace('\\', Path.DirectorySeparatorChar);
                builder.Remove(key);
                builder["Data Source"] = path;
            }
            return builder.ConnectionString;
        }
    }
}
