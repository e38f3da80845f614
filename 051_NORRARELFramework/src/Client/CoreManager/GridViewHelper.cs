/*
 * Extension helpers for DevExpress grid views: turning off in-place editing, and numbering rows in
 * the row indicator.
 */
using DevExpress.XtraGrid.Views.Grid;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 表格视图帮助类
    /// </summary>
    public static class GridViewHelper
    {
        /// <summary>
        /// 表格设为只读
        /// </summary>
        public static void Readonly(this GridView view)
        {
            view.OptionsBehavior.Editable = false;
        }

        /// <summary>
        /// 在行指示列显示行号（从1开始）
        /// </summary>
        public static void AddRowNumber(GridView view, RowIndicatorCustomDrawEventArgs e)
        {
            // Negative handles, such as group rows, get no number; handle 0 shows as 1.
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }
    }
}
