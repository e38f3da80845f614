/*
 * Helpers the forms share: the clock check that guards every scan and delete, list-to-table
 * conversion for the grids and pickers, the "all" entry of drop-downs and the escaping of typed
 * text for DataTable.Select filters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.Common
{
    public static class Utils
    {
        /// <summary>
        /// 本机时间与服务器时间允许的误差（分钟）
        /// </summary>
        private const int MaxTimeDiffMinutes = 5;

        /// <summary>
        /// 验证本机时间与服务器时间的误差是否在允许范围内
        /// </summary>
        public static bool TimeCheck(DateTime localTime, DateTime systemTime)
        {
            // Math.Abs makes the argument order irrelevant and the limit inclusive. Local 10:00
            // against server 10:05 passes; against 10:05:30 (5.5 minutes) it shows the box and
            // returns false.
            if (Math.Abs((localTime - systemTime).TotalMinutes) <= MaxTimeDiffMinutes)
            {
                return true;
            }
            CommonUI.ShowErrorMessageBox(string.Format("本机时间与服务器时间相差超过{0}分钟，请校准本机时间后再操作！", MaxTimeDiffMinutes));
            return false;
        }

        /// <summary>
        /// 空值或空文本（编辑框的EditValue也可直接传入）
        /// </summary>
        public static bool IsNullOrEmpty(object value)
        {
            // The test goes by ToString, so any value whose text is empty counts, while a
            // whitespace-only string does not.
            return value == null || string.IsNullOrEmpty(value.ToString());
        }

        public static bool IsNullOrWhiteSpace(string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// 集合转DataTable，每个公共属性一列
        /// </summary>
        public static DataTable ToDataTable<T>(IEnumerable<T> list)
        {
            var table = new DataTable(typeof(T).Name);
            var properties = TypeDescriptor.GetProperties(typeof(T));
            foreach (PropertyDescriptor property in properties)
            {
                // Nullable property types are unwrapped because a DataColumn cannot be typed
                // Nullable. A null value is stored as DBNull below.
                table.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
            }
            // A null list yields the empty table with every column.
            if (list == null)
            {
                return table;
            }
            foreach (T item in list)
            {
                var row = table.NewRow();
                foreach (PropertyDescriptor property in properties)
                {
                    row[property.Name] = property.GetValue(item) ?? DBNull.Value;
                }
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// 在下拉数据前加“全部”
        /// </summary>
        public static DataTable AddSelectAll<T>(List<T> list, string value, string name)
        {
            var table = ToDataTable(list);
            var row = table.NewRow();
            // value and name must be property names of T. The "all" row gets an empty string for a
            // text key and DBNull for any other type, and InsertAt puts it first.
            row[value] = table.Columns[value].DataType == typeof(string) ? (object)string.Empty : DBNull.Value;
            row[name] = "全部";
            table.Rows.InsertAt(row, 0);
            return table;
        }

        /// <summary>
        /// 将行复制到与模板同结构的新表
        /// </summary>
        public static DataTable CopyToDataTable(List<DataRow> rows, DataTable template)
        {
            // Clone copies only the template's columns and constraints. ImportRow then brings in
            // each row's values and state without tying the row to its old table.
            var table = template.Clone();
            foreach (var row in rows)
            {
                table.ImportRow(row);
            }
            return table;
        }

        /// <summary>
        /// 对每个元素执行操作
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (T item in source)
            {
                action(item);
            }
        }

        /// <summary>
        /// 转义DataTable.Select的LIKE条件中的特殊字符
        /// </summary>
        public static string ReplaceSpecial(object value)
        {
            var sb = new StringBuilder();
            // Adding an empty string turns null into empty text instead of failing.
            foreach (char c in (value + string.Empty))
            {
                switch (c)
                {
                    case '[':
                    case ']':
                    case '%':
                    case '*':
                        // Wrapping a character in brackets makes the LIKE filter read it
                        // literally, and the quote is doubled for the string literal. For example,
                        // a%b'c becomes a[%]b''c.
                        sb.Append('[').Append(c).Append(']');
                        break;
                    case '\'':
                        sb.Append("''");
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }
    }
}
