/*
 * Static helpers fill DevExpress editors from lists or enums, reading named properties through
 * reflection, and add grid helpers for delete confirmation, header check-all, row numbering and
 * indicator sizing. Upload status values, given as a number, an enum name or its description, map
 * to blue, green or red. Mouse clicks are simulated through user32 calls that move the cursor and
 * send a left down and up together. Most binding methods clear the control's existing items before
 * adding, so a repeat call replaces rather than appends. A localizer subclass replaces two
 * date-editor button captions and defers every other string to its base.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NORRAREL.Framework.Client.CoreManager;
using System.Reflection;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Model;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System.Drawing;
using DevExpress.XtraEditors.Controls;        

namespace NORRAREL.SubSystem.Common
{
    public static class ControlUtil
    {
        //C#不支持MOUSEEVENTF_LEFTDOWN 所以用2代替，2就是MOUSEEVENTF_LEFTDOWN的值
        private const int MOUSEEVENTF_LEFTDOWN = 0x00000002;
        //0x00000004  表示鼠标左键松开
        private const int MOUSEEVENTF_LEFTUP = 0x00000004;
        /// <summary>
        /// mouse_event receives only the flag mask and zero coordinates, so the click lands
        /// wherever SetCursorPos last put the cursor.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32")]
        private static extern int mouse_event(int mouseevent, int dx, int dy, int cButtons, int dwExtraInfo);
        [System.Runtime.InteropServices.DllImport("User32")] //这里设置调用鼠标必须的DLL中可使用的API函数
        private static extern void SetCursorPos(int x, int y);
        /// <summary>
        /// 检测打印机连接状态.
        /// </summary>
        public static void CheckPrinter()
        {
            try
            {
                // Any exception from the printer check is logged and swallowed, so callers never
                // see a failure here; only a false result shows the error box.
                if (!NORRAREL.Framework.Client.CoreManager.ComputerHelper.IsPrinterConnect())
                {
                    CommonUI.ShowErrorMessageBox("请先连接打印机！");
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
            }
        }

        /// <summary>
        /// Finds a control by its Name among the form's instance fields whose declared type is
        /// exactly T, so fields typed as a base or derived class are skipped; returns null when
        /// none matches, so callers must check the result.
        /// </summary>
        public static T GetCtrl<T>(Form frm, string id) where T : Control
        {
            T ctrl = null;
            var fs = frm.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Where(x => x.FieldType == typeof(T)).ToArray();

            foreach (var item in fs)
            {
                var c = item.GetValue(frm) as T;
                if (c != null && c.Name == id)
                {
                    ctrl = c;
                    break;
                }
            }

            return ctrl;
        }

        /// <summary>
        /// 绑定Combo
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="ctrl"></param>
        public static void ComboBinds<T>(List<T> list, ImageComboBoxEdit ctrl
            , string valueKey = "Value"
            , string nameKey = "Name"
            , bool isPlease = false)
        {
            // A null list returns before anything is cleared, so the control keeps its old items.
            if (list == null) return;
            ctrl.Properties.Items.Clear();
            // With isPlease the placeholder goes in at index 0 with an empty-string value, so the
            // SelectedIndex of 0 set at the end selects it; without it, the first list item is
            // selected.
            if (isPlease)
            {
                ctrl.Properties.Items.Add(new ImageComboBoxItem("--请选择--", "", -1));
            }
            foreach (var item in list)
            {
                // valueKey and nameKey must name public properties of each item's runtime type; a
                // missing name makes GetProperty return null and the call throws. A null property
                // value becomes a null text or value through the ?. operator.
                var value = item.GetType().GetProperty(valueKey).GetValue(item, null)?.ToString();
                var name = item.GetType().GetProperty(nameKey).GetValue(item, null)?.ToString();

                ctrl.Properties.Items.Add(new ImageComboBoxItem(name
                    , value, -1));
            }
            ctrl.SelectedIndex = 0;
        }

        /// <summary>
        /// 绑定Combo
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="ctrl"></param>
        public static void ComboBinds<T>(List<T> list, LookUpEdit ctrl
            , string idKey, string valKey, bool isPlease = false)
        {
            if (list == null) return;
            // This overload fills the lookup's Columns collection rather than its DataSource: each
            // item becomes a column whose field name is its idKey value and whose caption is its
            // valKey value.
            ctrl.Properties.Columns.Clear();
            if (isPlease)
            {
                ctrl.Properties.Columns.Add(new LookUpColumnInfo("--请选择--", "", -1));               
            }

            foreach (var item in list)
            {
                var id = item.GetType().GetProperty(idKey).GetValue(item, null)?.ToString();
                var val = item.GetType().GetProperty(valKey).GetValue(item, null)?.ToString();

                ctrl.Properties.Columns.Add(new LookUpColumnInfo(id, val, -1));
            }
            // The edit value is reset only when a placeholder was requested; otherwise the
            // previous value stays.
            if (isPlease)
            {
                ctrl.EditValue = string.Empty;
            }
        }

        /// <summary>
        /// 绑定Radio
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="ctrl"></param>
        public static void RadioBinds<T>(List<T> list, RadioGroup ctrl
            , string valueKey = "Value"
            , string nameKey = "Name", bool isPlease = false)
        {
            if (list == null) return;
            ctrl.Properties.Items.Clear();
            if (isPlease)
            {
                // The placeholder has an empty value and the prompt as its caption, so the
                // SelectedIndex of 0 set after the loop picks it when present and the first list
                // item otherwise.
                ctrl.Properties.Items.Add(new RadioGroupItem("", "--请选择--", true, ""));
            }
            foreach (var item in list)
            {
                var value = item.GetType().GetProperty(valueKey).GetValue(item, null)?.ToString();
                var name = item.GetType().GetProperty(nameKey).GetValue(item, null)?.ToString();

                ctrl.Properties.Items.Add(new RadioGroupItem(value, name, true, ""));
            }
            ctrl.SelectedIndex = 0;
        }

        /// <summary>
        /// LookUpEdit绑定
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="ctrl"></param>
        public static void LookUpEditBinds<T>(List<T> list, LookUpEdit ctrl, string value = "Value", string name = "Name")
        {
            // This binds through DataSource with ValueMember and DisplayMember, and hides the
            // value column so only names show in the drop-down.
            if (list == null) return;
            ctrl.Properties.Columns.Clear();
            ctrl.Properties.Columns.Add(new LookUpColumnInfo(value));
            ctrl.Properties.Columns.Add(new LookUpColumnInfo(name));
            // Utils.AddSelectAll receives the list and both property names, and whatever it
            // returns becomes the data source.
            ctrl.Properties.DataSource = Utils.AddSelectAll<T>(list,value,name);
            ctrl.Properties.Columns[value].Visible = false;
            ctrl.Properties.ValueMember = value;
            ctrl.Properties.DisplayMember = name;
            ctrl.Properties.ShowHeader = false;
            ctrl.Properties.ShowFooter = false;
            // An empty EditValue clears any earlier selection after rebinding.
            ctrl.EditValue = "";
        }

        #region 绑定枚举
        /// <summary>
        /// 根据枚举类绑定ComboBox
        /// </summary>
        public static void ComboBindByEnum<T>(CheckedComboBoxEdit ctrl)
        {
            // Items store the enum's value as text and show its EnumName; ComboBindByEnumDesc
            // instead stores the name and shows the Desction text.
            ctrl.Properties.Items.Clear();
            var enums = EnumHelper.EnumToList<T>();
            foreach (var item in enums)
            {
                ctrl.Properties.Items.Add(item.EnumValue.ToString(), item.EnumName);
            }
        }

        /// <summary>
        /// 根据枚举类绑定ComboBox为名称与名称绑定
        /// </summary>
        public static void ComboBindByEnumDesc<T>(CheckedComboBoxEdit ctrl)
        {
            ctrl.Properties.Items.Clear();
            var enums = EnumHelper.EnumToList<T>();
            foreach (var item in enums)
            {
                ctrl.Properties.Items.Add(item.EnumName, item.Desction);
            }
        }

        public static void ComboBindByList<T>(CheckedComboBoxEdit ctrl, List<T> list)
        {
            if (list == null)
            {
                return;
            }

            ctrl.Properties.Items.Clear();
            // Each entry's ToString text is used as both value and caption; a null entry gives
            // null for both.
            list.ForEach(p =>
            {
                ctrl.Properties.Items.Add(p?.ToString(), p?.ToString());
            });
        }
        #endregion

        /// <summary>
        /// 删除响应事件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="e"></param>
        /// <param name="gv"></param>
        /// <returns></returns>
        public static DialogResult DeleteEventCommon<T>(KeyEventArgs e, ColumnView gv, string nameKey, string hintKey, out T rowData)
        {
            // rowData stays default(T) on every early return, and a null view throws before the
            // key is even checked. Keys other than Delete, or an empty selection, return Cancel.
            rowData = default(T);
            if (gv == null)
            {
                throw new ArgumentNullException(nameof(gv));
            }
            var result = DialogResult.Cancel;
            //处理按下键盘按键的事件
            if (e.KeyCode != Keys.Delete)
                return result;
            // Only the first selected row is confirmed and returned, because the loop breaks after
            // one prompt; any other selected rows are ignored. The prompt quotes that row's
            // nameKey property with hintKey as the item kind, and No is the default button.
            var rows = gv.GetSelectedRows();
            for (var i = 0; i < rows.Length; i++)
            {
                var handle = rows[i];
                // The cast throws if the row object is not a T.
                var row = (T)gv.GetRow(handle);

                var r = row.GetType().GetProperty(nameKey).GetValue(row, null);
                result = MessageBox.Show($"您确定要删除 [{r}] 该{hintKey}吗？", "请确认",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                rowData = row;
                break;
            }
            return result;
        }

        /// <summary>
        /// 上传库存颜色
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static Color GetUploadColor(object obj)
        {
            // null becomes an empty string, which neither parses nor matches any name, so it falls
            // back to blue.
            var status = obj == null ? "" : obj.ToString();
            var c = Color.Blue;
            var u = UploadStatus.NoUplload;

            var isOk = false;
            // A numeric status converts straight to the enum by value through EnumHelper; text
            // goes through the name loop below. Example: "success" in any letter case matches the
            // key name Success in the second comparison, giving green.
            if (int.TryParse(status, out var i))
            {
                u = EnumHelper.GetEnumByValue<UploadStatus>(i);
            }
            else
            {
                var names = Enum.GetNames(typeof(UploadStatus));
                foreach (var item in names)
                {
                    // For each member in declaration order the description is compared before the
                    // key name, both case-insensitively; the first member matching either one
                    // wins.
                    if (String.Compare(EnumHelper.GetDescriptionByEnumKey<UploadStatus>(item), status, true) == 0)
                    {
                        u = EnumHelper.GetEnumByEnumKey<UploadStatus>(item);
                        isOk = true;
                        break;
                    }
                    if (String.Compare(item, status, true) == 0)
                    {
                        u = EnumHelper.GetEnumByEnumKey<UploadStatus>(item);
                        isOk = true;
                        break;
                    }
                }

                // Text matching no description or name returns blue at once, the same colour as
                // NoUplload.
                if (!isOk)
                {
                    return c;
                }
            }

            // Any enum member other than these three keeps the initial blue.
            switch (u)
            {
                case UploadStatus.NoUplload:
                    c = Color.Blue;
                    break;
                case UploadStatus.Success:
                    c = Color.Green;
                    break;
                case UploadStatus.Fail:
                    c = Color.Red;
                    break;
            }

            return c;
        }

        /// <summary>
        /// 设置在TextEdit中显示水印
        /// </summary>
        /// <param name="txt">控件对应的TextEdit</param>
        /// <param name="watermark">水印信息</param>
        public static void SetWatermark(this TextEdit txt, string watermark)
        {
            //当TextEdit为空并且没有焦点时显示水印
            txt.Properties.NullValuePromptShowForEmptyValue = true;
            //设置水印信息
            txt.Properties.NullValuePrompt = watermark;
        }

        /// <summary>
        /// 清除控件中的水印，在控件获取焦点时必须清除
        /// </summary>
        /// <param name="txt">控件对于的TextEdit</param>
        public static void ClearWatermark(this TextEdit txt)
        {
            // The prompt text is cleared only when the show-for-empty flag is set, as SetWatermark
            // sets it; the flag itself stays on.
            if (txt.Properties.NullValuePromptShowForEmptyValue)
            {
                txt.Properties.NullValuePrompt = string.Empty;
            }
        }

        /// <summary>
        /// 在列头中央绘制复选框
        /// </summary>
        public static void DrawCheckBox(ColumnHeaderCustomDrawEventArgs e, bool chk)
        {
            Rectangle box = new Rectangle(e.Bounds.X + (e.Bounds.Width - 13) / 2, e.Bounds.Y + (e.Bounds.Height - 13) / 2, 13, 13);
            ControlPaint.DrawCheckBox(e.Graphics, box, chk ? ButtonState.Checked : ButtonState.Normal);
        }

        /// <summary>
        /// 根据传参的fieldname查询出是否已勾选数据
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static bool ClickGridCheckBox(GridView gridView, string fieldName, bool currentStatus)
        {
            bool ret = false;
            if (gridView != null)
            {
                try
                {
                    // Sorting is removed whenever a view is passed, even when the click turns out
                    // not to be on the target column.
                    gridView.ClearSorting();
                    //将鼠标输入的值在单击鼠标点击事件时获取，防止产生重影
                    gridView.PostEditor();
                    //获取列表内的点击事件
                    var point = gridView.GridControl.PointToClient(Control.MousePosition);
                    // The hit test uses the current cursor position, so this must run from a mouse
                    // handler while the pointer is still over the header.
                    var hitInfo = gridView.CalcHitInfo(point);
                    // Only a click on the header of the column named fieldName acts: every row
                    // gets the inverse of currentStatus, so currentStatus false checks all rows,
                    // and the method returns true. Any other click, or an exception written to the
                    // console, returns false.
                    if (hitInfo.InColumn && hitInfo.Column != null && hitInfo.Column.FieldName == fieldName)
                    {
                        for (int i = 0; i < gridView.RowCount; i++)
                        {
                            gridView.SetRowCellValue(i, fieldName, !currentStatus);
                        }
                        ret = true;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
            return ret;
        }

        /// <summary>
        /// 模拟鼠标点击 1：一次，2：两次，以下逻辑相同
        /// </summary>
        /// <param name="clickTimes"></param>
        public static void SimulationClick(int clickTimes = 1)
        {
            // Zero or negative counts do nothing.
            if (clickTimes < 1)
            {
                return;
            }
            try
            {

                // The pointer position is saved so the cursor can be put back after clicking at
                // screen point (10,10).
                var curPoint = Control.MousePosition;//获取当前鼠标所在的位置
                                                     //鼠标移到工作区
                SetCursorPos(10, 10);
                //提供额外的预留位置，给0
                for (int i = 0; i < clickTimes; i++)
                {
                    // Each call sends down and up in one event, so clickTimes 2 gives two quick
                    // clicks in a row.
                    mouse_event(MOUSEEVENTF_LEFTDOWN | MOUSEEVENTF_LEFTUP, 0, 0, 0, 0);
                }

                //将鼠标设置为第一开始的位置
                SetCursorPos(curPoint.X, curPoint.Y);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

        }

        /// <summary>
        /// 模拟鼠标点击 1：一次，2：两次，以下逻辑相同
        /// </summary>
        /// <param name="curForm"></param>
        /// <param name="curCtrl"></param>
        /// <param name="clickTimes"></param>
        public static void SimulationClick(Form curForm, Control curCtrl, int clickTimes = 1)
        {
            if (clickTimes < 1)
            {
                return;
            }
            try
            {
                // The control's Location is converted through its parent's client coordinates, and
                // the cursor goes to that point plus half the width and height: a 100x30 control
                // at (20,40) is clicked at screen point of (20,40) plus (50,15). Unlike the other
                // overload, the cursor is not moved back.
                var point = (curCtrl.Parent ?? curForm).PointToScreen(curCtrl.Location);
                var width = curCtrl.Width;
                var height = curCtrl.Height;

                //鼠标移动到控件对应的坐标
                SetCursorPos(point.X + width / 2, point.Y + height / 2);

                //提供额外的预留位置，给0
                for (int i = 0; i < clickTimes; i++)
                {
                    mouse_event(MOUSEEVENTF_LEFTDOWN | MOUSEEVENTF_LEFTUP, 0, 0, 0, 0);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// 设置当前gridview有展示行号
        /// 作用为：只需要当前gridview可以展示行号，二级gridview不展示行号
        /// </summary>
        /// <param name="gv"></param>
        public static void SetShowRowNo(GridView gv)
        {
            // Each call subscribes new handlers, so calling it twice on one view attaches each
            // handler twice.
            gv.OptionsView.ShowIndicator = true;
            ResetIndicatorWidth(gv);//初始化
            gv.CustomDrawRowIndicator += (sender, e) =>
            {
                //指示器对象
                var o = e.Info;
                // Negative handles, such as group rows or the new-item row, keep their default
                // text; data row handle 0 shows "1".
                if (o?.IsRowIndicator != true ||//不是行标头
                    e.RowHandle < 0)//待添加行的序列号不等于0 ，且小于0时
                {
                    return;
                }

                //指定每行的文本显示居中
                o.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                //显示行号
                o.DisplayText = (e.RowHandle + 1).ToString();
            };
            //gridControl 行数变化事件
            gv.RowCountChanged += (sender, e) =>
            {
                var gv1 = sender as GridView;
                if (gv1 == null)
                {
                    return;
                }
                // The indicator width is recalculated whenever the row count changes, so wider
                // numbers still fit.
                ResetIndicatorWidth(gv1);
            };
            //gridControl 展开事件
            gv.MasterRowExpanded += (sender, e) =>
            {
                var gv1 = sender as GridView;
                if (gv1 == null)
                {
                    return;
                }
                // Expanded detail views only get their width reset, not row numbers, because the
                // draw handler is attached to this view alone.
                var viw = gv1.GetDetailView(e.RowHandle, e.RelationIndex) as GridView;
                if (viw == null)
                {
                    return;
                }
                ResetIndicatorWidth(viw);
            };
        }

        /// <summary>
        /// 重置自适应列宽
        /// </summary>
        /// <param name="gvw"></param>
        /// <param name="rowCount"></param>
        public static void ResetIndicatorWidth(GridView gvw, int rowCount = -1)
        {
            // A rowCount of -1 means the view's current RowCount is used.
            gvw.IndicatorWidth = GetIndicatorWidth(rowCount == -1 ? gvw.RowCount : rowCount);
        }

        /// <summary>
        /// 自适应列宽核心代码
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        private static int GetIndicatorWidth(int p)
        {
            // Seven pixels per digit plus 30: 9 rows give 1 × 7 + 30 = 37, and 150 rows give 3 × 7
            // + 30 = 51.
            return p.ToString().Length * 7 + 30;
        }
    }

    /// <summary>
    /// Returns its own captions for the date editor's Today and Clear buttons and passes every
    /// other id to the base Localizer.
    /// </summary>
    public class ChEditLocalizer : Localizer
    {
        public override string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                case StringId.DateEditToday:
                    return "今天";
                case StringId.DateEditClear:
                    return "清空";
            }
            return base.GetLocalizedString(id);
        }
    }
}
