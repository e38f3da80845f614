/*
 * Builds a copy of a DataTable with the same table name and column names, declaring every Int64
 * column as Int32 and keeping every other column type. Each row's values are then copied by column
 * name into a new row of the copy.
 */
namespace C5.Common.Client
{
    using System;
    using System.Data;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// 转换DataTable的列类型的帮助类。
    /// </summary>
    public static class ChangeDataTypeHelp
    {
        /// <summary>
        /// 转换DataTable，将从服务端得到数据时原先的64位整形列类型的列转换为32为整形列类型，
        /// 以解决转换时的错误：输入字符串的格式不正确
        /// </summary>
        /// <param name="dataTable">要转换的DataTable</param>
        /// <returns>转换后的DataTable，如果传入的DataTable为null则返回null</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable ChangeDataType(DataTable dataTable)
        {
            if (dataTable == null)
            {
                return null;
            }

            // Only the table name is carried over; columns get just their name and type, so other
            // column settings are not copied.
            DataTable newDataTable = new DataTable(dataTable.TableName);

            //修改DataTable列的类型
            foreach (DataColumn column in dataTable.Columns)
            {
                if (column.DataType == typeof(long))
                {
                    newDataTable.Columns.Add(column.ColumnName, typeof(System.Int32));
                }
                else
                {
                    newDataTable.Columns.Add(column.ColumnName, column.DataType);
                }
            }

            //复制DataTable的行
            foreach (DataRow row in dataTable.Rows)
            {
                // NewRow gives a detached row shaped by the new columns; it only joins the table
                // once it is added below.
                DataRow newRow = newDataTable.NewRow();
                foreach (DataColumn col in dataTable.Columns)
                {
                    // A long value such as 42L is stored as the Int32 42 in a converted column; a
                    // value outside the Int32 range makes this assignment fail with an exception.
                    newRow[col.ColumnName] = row[col.ColumnName];
                }

                newDataTable.Rows.Add(newRow);
            }

            return newDataTable;
        }
    }
}
