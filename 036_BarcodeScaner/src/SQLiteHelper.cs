/*
 * The station's local store: one SQLite file, DB\DWS.db in the working folder (the program's),
 * created with its uploadInfo table on first use. AddTable and AddColumn run the given DDL only where the table or
 * column is missing.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace BarcodeScaner
{
    public static class SQLiteHelper
    {
        /// <summary>
        /// The path is public and can be changed, so every later Open uses the new file, and
        /// creates it with a fresh uploadInfo table if it is missing.
        /// </summary>
        public static string DbPath = Path.Combine("DB", "DWS.db");

        private static SQLiteConnection Open()
        {
            // The existence check runs before the connection opens, because opening a missing
            // SQLite file creates it empty; after that only this flag tells whether the table
            // still needs creating.
            bool create = !File.Exists(DbPath);
            if (create) Directory.CreateDirectory(Path.GetDirectoryName(DbPath));
            SQLiteConnection conn = new SQLiteConnection("Data Source=" + DbPath);
            conn.Open();
            if (create)
            {
                using (SQLiteCommand cmd = new SQLiteCommand("CREATE TABLE [uploadInfo] ([code] VARCHAR(256), [weight] VARCHAR(32), [length] VARCHAR(32), [width] VARCHAR(32), [height] VARCHAR(32), [volume] VARCHAR(32), [createTime] VARCHAR(32), [uploadTime] VARCHAR(32), [isUpload] VARCHAR(32) DEFAULT 0)", conn))
                    cmd.ExecuteNonQuery();
            }
            return conn;
        }

        private static SQLiteCommand Command(SQLiteConnection conn, string sql, SQLiteParameter[] parameters)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, conn);
            if (parameters != null) cmd.Parameters.AddRange(parameters);
            return cmd;
        }

        /// <summary>
        /// Each helper opens and disposes its own connection, so no connection or transaction is
        /// shared between calls; the result here is the count of rows affected.
        /// </summary>
        public static int ExecuteSql(string sql, params SQLiteParameter[] parameters)
        {
            using (SQLiteConnection conn = Open())
            using (SQLiteCommand cmd = Command(conn, sql, parameters))
                return cmd.ExecuteNonQuery();
        }

        public static object GetSingle(string sql, params SQLiteParameter[] parameters)
        {
            using (SQLiteConnection conn = Open())
            using (SQLiteCommand cmd = Command(conn, sql, parameters))
            {
                // ExecuteScalar gives the first column of the first row, or null when there are no
                // rows; a SQL NULL comes back as DBNull and is turned into null below, so callers
                // test only for null.
                object o = cmd.ExecuteScalar();
                return o == DBNull.Value ? null : o;
            }
        }

        public static DataSet Query(string sql, params SQLiteParameter[] parameters)
        {
            using (SQLiteConnection conn = Open())
            using (SQLiteCommand cmd = Command(conn, sql, parameters))
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd))
            {
                // The adapter fills the DataSet before the connection is disposed, so the returned
                // set holds its rows without a live connection.
                DataSet ds = new DataSet();
                adapter.Fill(ds);
                return ds;
            }
        }

        public static void AddTable(string table, string createSql)
        {
            // count(*) always yields one row, 0 when no table has that name, so Convert.ToInt32
            // never gets null and createSql runs only on the 0 case.
            if (Convert.ToInt32(GetSingle("select count(*) from sqlite_master where type = 'table' and name = @name", new SQLiteParameter("@name", table))) == 0)
                ExecuteSql(createSql);
        }

        public static void AddColumn(string table, string column, string alterSql)
        {
            // limit 0 returns no rows but still fills the column schema, so the check reads no
            // data; the table name is placed in brackets rather than bound, since identifiers
            // cannot be parameters.
            using (DataSet ds = Query("select * from [" + table + "] limit 0"))
                if (!ds.Tables[0].Columns.Contains(column))
                    ExecuteSql(alterSql);
        }
    }
}
