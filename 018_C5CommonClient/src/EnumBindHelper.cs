/*
 * Binds an enum to a grid column's look-up editor: one row per value (names that share a value
 * show once), the value as the key and the member's EnumDescription (or its name) as the text.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors.Repository;
using NORRAREL.Framework.Utility;

namespace C5.Common.Client
{
    /// <summary>
    /// 枚举绑定帮助类
    /// </summary>
    public static class EnumBindHelper
    {
        /// <summary>
        /// 以枚举的值和显示文本初始化下拉编辑器
        /// </summary>
        public static void InitRepositoryItemLookUpEdit(RepositoryItemLookUpEdit lookUpEdit, Type enumType)
        {
            lookUpEdit.DataSource = Enum.GetValues(enumType).Cast<object>()
                .GroupBy(Convert.ToInt32)
                .Select(g => new { Value = g.Key, Text = EnumDescription.GetFieldText(g.First()) })
                .ToList();
            lookUpEdit.ValueMember = "Value";
            lookUpEdit.DisplayMember = "Text";
        }
    }
}
