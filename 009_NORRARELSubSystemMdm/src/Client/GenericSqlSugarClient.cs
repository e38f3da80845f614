/*
 * Wraps SqlSugar for one entity type T over a SQLite file chosen by name. Every method opens its
 * own client through SqlSugarClientFactory.GetInstance with the stored name, runs one query or
 * command and disposes the client at the end of its using block. No connection or transaction is
 * shared between calls, so several calls are not atomic together. The Client property is the
 * exception: it hands out a new client that the caller must dispose. The optional raw SQL
 * fragments are added as extra where clauses only when they are not blank.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Utility;
using System.Linq.Expressions;
using SqlSugar;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    /// <summary>
    /// 泛型sqlsuagr  同免安装版 客户端 数据库方法
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class GenericSqlSugarClient<T> where T : class, new()
    {
        /// <summary>
        /// Database file name passed to the factory on every call; the factory puts it inside its
        /// DB folder.
        /// </summary>
        private string _dbString;
        /// <summary>
        /// 注入数据库链接
        /// </summary>
        /// <param name="dbstring">数据库链接</param>
        public GenericSqlSugarClient(string dbstring = "")
        {
            _dbString = dbstring;
        }


        #region 查询
        /// <summary>
        /// 根据主键获取model,5.0主键有Attribute
        /// </summary>
        /// <typeparam name="TPrimaryKey"></typeparam>
        /// <param name="pkValue"></param>
        /// <returns></returns>
        public T FindById<TPrimaryKey>(TPrimaryKey pkValue)
        {
            // InSingle looks the row up by the primary key declared on T.
            using (var db = SqlSugarClientFactory.GetInstance(_dbString))
            {
                return db.Queryable<T>().InSingle(pkValue);
            }
        }
        public SqlSugarClient Client
        {
            get
            {
                // Every read builds a new client, and nothing in this class disposes it, so the
                // caller owns it.
                return SqlSugarClientFactory.GetInstance(_dbString);
            }
        }
        /// <summary>
        /// 获取全部列表
        /// </summary>
        /// <returns></returns>
        public IList<T> FindAll()
        {
            using (var db = SqlSugarClientFactory.GetInstance(_dbString))
            {
                return db.Queryable<T>().ToList();
            }
        }

        /// <summary>
        /// 按条件查找
        /// </summary>
        ///  <param name="predicate">where条件  x=>x.Age==18</param>
        /// <param name="orderBy">排序条件</param>
        /// <param name="takeNo">top N</param>
        /// <returns></returns>
        public IList<T> FindListByClause(Expression<Func<T, bool>> predicate, string orderBy = "",
            int takeNo = 0, string sqlwhere = "", object parameters = null)
        {
            using (var db = SqlSugarClientFactory.GetInstance(_dbString))
            {
                // The lambda is always applied; sqlwhere is added as a second condition with its
                // parameters only when it is not blank.
                var query = db.Queryable<T>().Where(predicate).WhereIF(!string.IsNullOrWhiteSpace(sqlwhere), sqlwhere, parameters); ;
                // The order text is passed through as raw SQL. A takeNo of 0 or less means no
                // limit, while takeNo 5 returns at most five rows.
                if (!string.IsNullOrEmpty(orderBy))
                {
                    query = query.OrderBy(orderBy);
                }
                if (takeNo > 0)
                {
                    query = query.Take(takeNo);
                }
                return query.ToList();
            }
        }
        ///<summary>
        /// 根据条件获取实体
        /// </summary>
        ///  <param name="predicate">where条件  x=>x.Age==18</param>
        public T FindByClause(Expression<Func<T, bool>> predicate, string sqlwhere = "", object parameters = null)
        {
            using (var db = SqlSugarClientFactory.GetInstance(_dbString))
            {
                // The raw condition is applied first when given, then First takes the first row
                // matching the predicate.
                return db.Queryable<T>().WhereIF(!string.IsNullOrWhiteSpace(sqlwhere), sqlwhere, parameters).First(predicate);
            }
        }
        /// <summary>
        /// 根据条件获取单列数据
        /// </summary>
        ///  <param name="predicate">where条件  x=>x.Age==18</param>
        /// <param name="columnPredicate">列字段  x=>x.Age</param>
        public TOut FindColumnByClause<TOut>(Expression<Func<T, bool>> predicate, Expression<Func<T, TOut>> columnPredicate)
        {
            using (var db = SqlSugarClientFactory.GetInstance(_dbString))
            {
                // Only the chosen column is selected, and only the value from the first matching
                // row is returned.
                return db.Queryable<T>().Where(predicate).Select<TOut>(columnPredicate).First();
            }
        }
        #endregion

        #region 插入，更新，删除

        /// <summary>
        /// 添加一个实体,返回新增后的id
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public long Insert(T entity)
        {
            using (var db = SqlSugarClientFactory.GetInstance(_dbString))
            {
                // Returns the identity value the database assigned to the new row, as a long.
                return db.Insertable(entity).ExecuteReturnBigIdentity();
            }
        }
        /// <summary>
        /// 添加一个实体
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="returnIdentity"></param>
        /// <returns></returns>
        public long Insert(T entity, bool returnIdentity = true)
        {
            // A call with one argument binds to the Insert(T) overload above, since C# prefers the
            // candidate with no omitted optional parameters, so this overload runs only when the
            // flag is passed. With false it returns the number of inserted rows instead of the id.
            if (returnIdentity)
            {
                return Insert(entity);
            }
            using (var db = SqlSugarClientFactory.GetInstance(_dbString))
            {
                return db.Insertable(entity).ExecuteCommand();
            }
        }

        /// <summary>
        /// 更新一个实体
        /// </summary>
        /// <param name="entity"></param>
        public bool Update(T entity)
        {
            using (var db = SqlSugarClientFactory.GetInstance(_dbString))
            {
                // True when at least one row was updated; the row is matched by T's primary key.
                return db.Updateable(entity).ExecuteCommand() > 0;
            }
        }

        /// <summary>
        /// 批量更新指定字段或实体 
        /// </summary>
        /// <param name="entitylist">实体</param>
        /// <param name="updateColumns">更新的列 X=>X.Age(这个是要更新的字段)可以批量更新任意实体</param>
        /// <param name="where">更新条件</param>
        /// <returns></returns>
        public int UpdateList(List<T> entitylist, Expression<Func<T, object>> updateColumns = null, Expression<Func<T, bool>> where = null)
        {
            using (var db = SqlSugarClientFactory.GetInstance(_dbString))
            {
                // With no column list every column of each entity is written; with one, only those
                // columns.
                var result = db.Updateable(entitylist).UpdateColumnsIF(updateColumns != null, updateColumns);
                if (where != null)
                    result.Where(where);
                return result.ExecuteCommand();
            }
        }
        /// <summary>
        /// 按条件更新，需要传入一个实体
        /// </summary>
        ///  <param name="newObj">新实体包含Id，没有Id 请用其他方法</param>
        /// <param name="updateColumns">更新的列 X=>X.Age(这个是要更新的字段)</param>
        /// <param name="where">where条件 X=>X.Id==100</param>
        /// <returns></returns>
        public int Updata(T newObj, Expression<Func<T, object>> updateColumns, Expression<Func<T, bool>> where = null)
        {
            using (var db = SqlSugarClientFactory.GetInstance(_dbString))
            {
                // Only the listed columns are written. Without a where condition, rows are matched
                // by newObj's primary key, which is why the entity must carry its id.
                var result = db.Updateable(newObj).UpdateColumns(updateColumns);
                if (where != null)
                    result = result.Where(where);
                var sql = result.ToSql();
                return result.ExecuteCommand();
            }
        }

        /// <summary>
        /// 根据实体删除
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool Delete(T entity)
        {
            using (var db = SqlSugarClientFactory.GetInstance(_dbString))
            {
                // Each delete returns true when at least one row was removed; no match gives false
                // rather than an error.
                return db.Deleteable(entity).ExecuteCommand() > 0;
            }
        }

        /// <summary>
        /// 按条件删除
        /// </summary>
        /// <param name="where">x=>x.Id==100</param>
        /// <returns></returns>
        public bool Delete(Expression<Func<T, bool>> where)
        {
            using (var db = SqlSugarClientFactory.GetInstance(_dbString))
            {
                return db.Deleteable<T>(where).ExecuteCommand() > 0;
            }

        }

        /// <summary>
        /// 按主键删除
        /// </summary>
        /// <typeparam name="TPrimaryKey"></typeparam>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteById<TPrimaryKey>(TPrimaryKey id)
        {
            using (var db = SqlSugarClientFactory.GetInstance(_dbString))
            {
                return db.Deleteable<T>(id).ExecuteCommand() > 0;
            }
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <typeparam name="TPrimaryKey"></typeparam>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool DeleteByIds<TPrimaryKey>(TPrimaryKey[] ids)
        {
            using (var db = SqlSugarClientFactory.GetInstance(_dbString))
            {
                // The ids are matched as an IN list against the primary key.
                return db.Deleteable<T>().In(ids).ExecuteCommand() > 0;
            }
        }
        /// <summary>
        /// 批量插入值
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public long InsertObjs(List<T> entities)
        {
            using (var db = SqlSugarClientFactory.GetInstance(_dbString))
            {
                // Returns the number of inserted rows, not their ids.
                return db.Insertable(entities).ExecuteCommand();
            }
        }
        #endregion

        #region 附加



        /// <summary>
        /// 根据 where 条件确定记录是否存在
        /// </summary>
        /// <param name="where">where 表达式</param>
        public bool Exists(Expression<Func<T, bool>> where)
        {
            // A null expression is rejected before any connection is opened.
            if (where == null)
            {
                throw new ArgumentNullException("where 表达式不能为空.");
            }
            using (var db = SqlSugarClientFactory.GetInstance(_dbString))
            {
                // Any stops at the first matching row.
                return db.Queryable<T>().Any(where);
            }
        }

        /// <summary>
        /// 根据条件查询记录数
        /// Count(t => a == b && t.Col1 > 10)
        /// </summary>
        /// <param name="where">记录数量</param>
        /// <returns></returns>
        public int Count(Expression<Func<T, bool>> where, string wheresql = "", object parm = null)
        {
            using (var db = SqlSugarClientFactory.GetInstance(_dbString))
            {
                // A null where counts every row, still narrowed by wheresql when that is given.
                if (where == null)
                {
                    return db.Queryable<T>().WhereIF(!string.IsNullOrWhiteSpace(wheresql), wheresql, parm).Count();
                }
                else
                {
                    return db.Queryable<T>().WhereIF(!string.IsNullOrWhiteSpace(wheresql), wheresql, parm).Count(where);
                }
            }
        }

        /// <summary>
        /// 自定义SQL查询记录数
        /// </summary>
        /// <returns></returns>
        public int Count(string sql, object parm)
        {
            using (var db = SqlSugarClientFactory.GetInstance(_dbString))
            {
                // The SQL runs as written with parm as its parameters, and the single integer it
                // yields is returned as the count.
                return db.Ado.GetInt(sql, parm);
            }
        }

        #endregion
    }
}
