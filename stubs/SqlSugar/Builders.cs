// Stand-in for the SqlSugar ORM: the query, insert, update and delete builders the parts chain.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace SqlSugar
{
    public class SugarQueryable<T>
    {
        private readonly AdoProvider _ado;
        private readonly EntityInfo _table;
        private readonly List<string> _wheres = new List<string>();
        private readonly List<KeyValuePair<string, object>> _parameters = new List<KeyValuePair<string, object>>();
        private string _select;
        private string _orderBy;
        private int _take;
        internal string From;

        internal SugarQueryable(AdoProvider ado, EntityInfo table)
        {
            _ado = ado;
            _table = table;
        }

        public SugarQueryable<T> Where(Expression<Func<T, bool>> expression)
        {
            _wheres.Add(new ExpressionToSql(_parameters).Where(expression));
            return this;
        }

        /// <summary>Adds raw SQL as a condition, with its parameters.</summary>
        public SugarQueryable<T> Where(string whereString, object parameters = null)
        {
            return WhereIF(true, whereString, parameters);
        }

        /// <summary>Adds raw SQL as a condition, with its parameters, when isWhere is true.</summary>
        public SugarQueryable<T> WhereIF(bool isWhere, string whereString, object parameters = null)
        {
            if (!isWhere) return this;
            _wheres.Add("(" + whereString + ")");
            _parameters.AddRange(SqlParameters.From(parameters));
            return this;
        }

        /// <summary>Raw ORDER BY text, e.g. "CreateTime desc".</summary>
        public SugarQueryable<T> OrderBy(string orderFileds)
        {
            _orderBy = orderFileds;
            return this;
        }

        public SugarQueryable<T> Take(int num)
        {
            _take = num;
            return this;
        }

        /// <summary>Reads only the chosen column(s): x => x.A, or x => new { x.A, x.B }.</summary>
        public SugarQueryable<TResult> Select<TResult>(Expression<Func<T, TResult>> expression)
        {
            var query = new SugarQueryable<TResult>(_ado, _table) { _orderBy = _orderBy, _take = _take, From = From };
            query._wheres.AddRange(_wheres);
            query._parameters.AddRange(_parameters);
            var body = expression.Body as NewExpression;
            query._select = string.Join(",", ExpressionToSql.Columns(expression).Select((c, i) =>
                SqlParameters.Quote(c.Name) + (body == null ? "" : " AS " + SqlParameters.Quote(body.Members[i].Name))));
            return query;
        }

        public List<T> ToList()
        {
            return _ado.Query<T>(Sql(_select ?? "*", _take), _parameters);
        }

        /// <summary>The first row, or default when none matches.</summary>
        public T First()
        {
            return _ado.Query<T>(Sql(_select ?? "*", 1), _parameters).FirstOrDefault();
        }

        public T First(Expression<Func<T, bool>> expression)
        {
            return Where(expression).First();
        }

        /// <summary>The only matching row, default when none; more than one is an error.</summary>
        public T Single()
        {
            var rows = _ado.Query<T>(Sql(_select ?? "*", 2), _parameters);
            // Throws InvalidOperationException when more than one row matches, where SqlSugar
            // throws its own SqlSugarException.
            if (rows.Count > 1) throw new InvalidOperationException("Single found more than one row in " + _table.TableName);
            return rows.FirstOrDefault();
        }

        /// <summary>The row with this primary key value, or default.</summary>
        public T InSingle(object pkValue)
        {
            var key = _table.PrimaryKeys(_ado)[0];
            _wheres.Add(SqlParameters.Quote(key.Name) + " = " + SqlParameters.Add(_parameters, pkValue));
            return First();
        }

        public bool Any()
        {
            return _ado.Query<long>(Sql("1", 1), _parameters).Count > 0;
        }

        public bool Any(Expression<Func<T, bool>> expression)
        {
            return Where(expression).Any();
        }

        public int Count()
        {
            return _ado.Query<int>("SELECT COUNT(*) FROM (" + Sql("1", _take) + ")", _parameters)[0];
        }

        public int Count(Expression<Func<T, bool>> expression)
        {
            return Where(expression).Count();
        }

        private string Sql(string columns, int take)
        {
            var sql = "SELECT " + columns + " FROM " + (From ?? SqlParameters.Quote(_table.TableName));
            if (_wheres.Count > 0) sql += " WHERE " + string.Join(" AND ", _wheres);
            if (!string.IsNullOrEmpty(_orderBy)) sql += " ORDER BY " + _orderBy;
            if (take > 0) sql += " LIMIT " + take;
            return sql;
        }
    }

    public class Insertable<T>
    {
        private readonly AdoProvider _ado;
        private readonly List<T> _items;

        internal Insertable(AdoProvider ado, List<T> items)
        {
            _ado = ado;
            _items = items;
        }

        /// <summary>Inserts every item (in one transaction when there are several); returns the rows written.</summary>
        public int ExecuteCommand()
        {
            if (_items.Count == 1) return Insert(_items[0]);
            return _items.Count == 0 ? 0 : _ado.InTran(() => _items.Sum(Insert));
        }

        /// <summary>Inserts the item and returns the row id SQLite gave it.</summary>
        public long ExecuteReturnBigIdentity()
        {
            return _ado.InTran(() => Insert(_items[0]) > 0 ? _ado.Query<long>("SELECT last_insert_rowid()", new List<KeyValuePair<string, object>>())[0] : 0);
        }

        private int Insert(T item)
        {
            var info = EntityInfo.Get(typeof(T));
            var parameters = new List<KeyValuePair<string, object>>();
            var columns = info.Columns.Where(c => !c.IsIdentity).ToList();
            var sql = "INSERT INTO " + SqlParameters.Quote(info.TableName)
                + " (" + string.Join(",", columns.Select(c => SqlParameters.Quote(c.Name))) + ") VALUES ("
                + string.Join(",", columns.Select(c => SqlParameters.Add(parameters, c.Property.GetValue(item)))) + ")";
            return _ado.Execute(sql, parameters);
        }
    }

    public class Updateable<T>
    {
        private readonly AdoProvider _ado;
        private readonly List<T> _items;
        private List<EntityColumn> _columns;
        private Expression<Func<T, bool>> _where;

        internal Updateable(AdoProvider ado, List<T> items)
        {
            _ado = ado;
            _items = items;
        }

        /// <summary>Writes only these columns: x => x.A, or x => new { x.A, x.B }; as in SqlSugar, one the entity ignores is not written.</summary>
        public Updateable<T> UpdateColumns(Expression<Func<T, object>> columns)
        {
            _columns = ExpressionToSql.Columns(columns, true);
            return this;
        }

        public Updateable<T> UpdateColumnsIF(bool isUpdateColumns, Expression<Func<T, object>> columns)
        {
            return isUpdateColumns ? UpdateColumns(columns) : this;
        }

        /// <summary>Updates the rows matching the condition instead of the entity's primary key.</summary>
        public Updateable<T> Where(Expression<Func<T, bool>> expression)
        {
            _where = expression;
            return this;
        }

        /// <summary>The SQL of the first item's update.</summary>
        public string ToSql()
        {
            // Returns only the SQL text with its parameter placeholders. SqlSugar's ToSql returns
            // that text paired with the list of parameter values.
            return _items.Count == 0 ? "" : Statement(_items[0], new List<KeyValuePair<string, object>>());
        }

        /// <summary>Updates every item (in one transaction when there are several); returns the rows changed.</summary>
        public int ExecuteCommand()
        {
            Func<T, int> update = item =>
            {
                var parameters = new List<KeyValuePair<string, object>>();
                return _ado.Execute(Statement(item, parameters), parameters);
            };
            if (_items.Count == 1) return update(_items[0]);
            return _items.Count == 0 ? 0 : _ado.InTran(() => _items.Sum(update));
        }

        private string Statement(T item, List<KeyValuePair<string, object>> parameters)
        {
            var info = EntityInfo.Get(typeof(T));
            var keys = _where == null ? info.PrimaryKeys(_ado) : new List<EntityColumn>();
            var columns = (_columns ?? info.Columns).Where(c => !c.IsIdentity && !keys.Contains(c));
            var sql = "UPDATE " + SqlParameters.Quote(info.TableName) + " SET "
                + string.Join(",", columns.Select(c => SqlParameters.Quote(c.Name) + " = " + SqlParameters.Add(parameters, c.Property.GetValue(item))));
            return sql + " WHERE " + (_where != null
                ? new ExpressionToSql(parameters).Where(_where)
                : string.Join(" AND ", keys.Select(k => SqlParameters.Quote(k.Name) + " = " + SqlParameters.Add(parameters, k.Property.GetValue(item)))));
        }
    }

    public class Deleteable<T>
    {
        private readonly AdoProvider _ado;
        private readonly List<string> _wheres = new List<string>();
        private readonly List<KeyValuePair<string, object>> _parameters = new List<KeyValuePair<string, object>>();

        internal Deleteable(AdoProvider ado)
        {
            _ado = ado;
        }

        internal Deleteable<T> ByEntity(T entity)
        {
            foreach (var key in EntityInfo.Get(typeof(T)).PrimaryKeys(_ado))
                _wheres.Add(SqlParameters.Quote(key.Name) + " = " + SqlParameters.Add(_parameters, key.Property.GetValue(entity)));
            return this;
        }

        /// <summary>Rows whose primary key is the value, or one of the values of a list or array.</summary>
        public Deleteable<T> In(object primaryKeyValues)
        {
            var values = primaryKeyValues is IEnumerable list && !(primaryKeyValues is string)
                ? list.Cast<object>().ToList()
                : new List<object> { primaryKeyValues };
            var key = EntityInfo.Get(typeof(T)).PrimaryKeys(_ado)[0];
            _wheres.Add(values.Count == 0 ? "1=0" : SqlParameters.Quote(key.Name) + " IN ("
                + string.Join(",", values.Select(v => SqlParameters.Add(_parameters, v))) + ")");
            return this;
        }

        public Deleteable<T> Where(Expression<Func<T, bool>> expression)
        {
            _wheres.Add(new ExpressionToSql(_parameters).Where(expression));
            return this;
        }

        public int ExecuteCommand()
        {
            var sql = "DELETE FROM " + SqlParameters.Quote(EntityInfo.Get(typeof(T)).TableName);
            if (_wheres.Count > 0) sql += " WHERE " + string.Join(" AND ", _wheres);
            return _ado.Execute(sql, _parameters);
        }
    }
}
