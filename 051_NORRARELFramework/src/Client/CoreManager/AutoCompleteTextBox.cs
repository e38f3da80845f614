/*
 * A text box that looks up what is typed: when a trigger fires (text length, a short-cut key) it
 * asks AutoCompleteGetData for the rows matching the text and lists them under the box, in the
 * columns given (a grid with headers, or a plain list). Up and Down move in the list; the NextCell
 * trigger (or a double click) takes the current row: SelectItem and SelectValue are set, the text
 * is cleared when NoSelectClear is on, ItemSelected is raised and focus moves to the next
 * control. ListToTextBox closes the list.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 自动完成输入框
    /// </summary>
    public class AutoCompleteTextBox : ButtonEdit
    {
        /// <summary>
        /// 列表样式
        /// </summary>
        public enum ListStyleMode
        {
            List,
            Grid
        }

        /// <summary>The list: shown on the box's form, over its other controls; it never takes the focus from the box.</summary>
        private class PopupGrid : DataGridView
        {
            public PopupGrid()
            {
                SetStyle(ControlStyles.Selectable, false);
            }
        }

        /// <summary>
        /// One grid per box, reused for every showing. It is parented on the form, not on the box,
        /// so it can extend beyond the box's bounds.
        /// </summary>
        private readonly DataGridView _grid;

        public AutoCompleteTextBox()
        {
            // Its own BindingContext lets DataSource bind rows before the grid is placed on a
            // form.
            _grid = new PopupGrid
            {
                Visible = false,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToResizeRows = false,
                AutoGenerateColumns = false,
                RowHeadersVisible = false,
                MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                BackgroundColor = SystemColors.Window,
                TabStop = false,
                BindingContext = new BindingContext()
            };
            // Header double clicks give RowIndex -1 and are ignored.
            _grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) TakeCurrent(); };
        }

        /// <summary>
        /// 数据源
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IAutoCompleteGetData AutoCompleteGetData { get; set; }

        /// <summary>
        /// 列表显示的列
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ColumnEntryCollection Columns { get; set; } = new ColumnEntryCollection();

        /// <summary>
        /// 触发条件
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AutoCompleteTriggerCollection Triggers { get; set; } = new AutoCompleteTriggerCollection();

        /// <summary>
        /// 触发条件是否生效
        /// </summary>
        public bool TriggersEnabled { get; set; } = true;

        /// <summary>
        /// 选中后是否清空文本（清空在 ItemSelected 之前，处理程序可再写入）
        /// </summary>
        public bool NoSelectClear { get; set; } = true;

        public ListStyleMode ListMode { get; set; }

        /// <summary>
        /// 列表宽度，0为输入框宽度
        /// </summary>
        public int PopupWidth { get; set; }

        /// <summary>
        /// 列表相对输入框左下角的偏移
        /// </summary>
        public Point PopupOffset { get; set; }

        public Color PopupSelectionBackColor { get; set; } = SystemColors.Highlight;

        public Color PopupSelectionForeColor { get; set; } = SystemColors.HighlightText;

        /// <summary>
        /// 当前列表的行数
        /// </summary>
        public int ItemCount { get; set; }

        /// <summary>
        /// 获得焦点时全选文本
        /// </summary>
        public new bool SelectAll { get; set; }

        /// <summary>
        /// 选中的行
        /// </summary>
        public object SelectItem { get; set; }

        /// <summary>
        /// 选中行第一列的值
        /// </summary>
        public object SelectValue { get; set; }

        /// <summary>
        /// 选中一行后
        /// </summary>
        public event Action<object> ItemSelected;

        /// <summary>
        /// 按当前文本取数据并显示列表；没有数据时关闭列表
        /// </summary>
        public void ShowList()
        {
            // The source must return an IEnumerable; null or any other type counts as zero rows.
            // The rows are copied into a list, so the count and the grid see the same set.
            var rows = (AutoCompleteGetData?.GetDataSource(Text) as IEnumerable)?.Cast<object>().ToList();
            ItemCount = rows?.Count ?? 0;
            var form = FindForm();
            // The list also stays hidden while the box is not on a form yet.
            if (ItemCount == 0 || form == null)
            {
                _grid.Hide();
                return;
            }
            // Columns are rebuilt on each showing, sorted by VisibleIndex. With no ColumnEntry the
            // grid has no cells, and SelectValue later comes out null.
            _grid.Columns.Clear();
            foreach (var entry in Columns.OrderBy(c => c.VisibleIndex))
            {
                _grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = entry.Caption, DataPropertyName = entry.FieldName, Width = entry.Width });
            }
            // List mode differs from Grid only in hiding the header row.
            _grid.ColumnHeadersVisible = ListMode == ListStyleMode.Grid;
            _grid.DefaultCellStyle.SelectionBackColor = PopupSelectionBackColor;
            _grid.DefaultCellStyle.SelectionForeColor = PopupSelectionForeColor;
            _grid.DataSource = rows;
            // Added on the first showing only; later showings reuse the same parent.
            if (_grid.Parent != form)
            {
                form.Controls.Add(_grid);
            }
            // At most ten rows high, with the rest scrolling: with 25 rows, rows 22 high and
            // headers 23 high, the height is 23 + 10 × 22 + 3 = 246. The width is PopupWidth when
            // positive, else the box's width.
            _grid.Size = new Size(PopupWidth > 0 ? PopupWidth : Width, (_grid.ColumnHeadersVisible ? _grid.ColumnHeadersHeight : 0) + Math.Min(ItemCount, 10) * _grid.RowTemplate.Height + 3);
            // Converting through screen coordinates places the list at the box's bottom-left plus
            // PopupOffset, even when the box sits inside nested containers.
            _grid.Location = form.PointToClient(PointToScreen(new Point(PopupOffset.X, Height + PopupOffset.Y)));
            _grid.Show();
            _grid.BringToFront();
            // Focus returns to the box, so typing continues while the list is open.
            Focus();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Only typing in the focused box counts: a programmatic change while unfocused keeps
            // the selection and fires no trigger. Each typed change clears the earlier selection
            // before triggers run.
            if (TriggersEnabled && Focused)
            {
                SelectItem = null;
                SelectValue = null;
                Apply(Triggers.OnTextChanged(Text));
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (_grid.Visible && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && _grid.RowCount > 0)
            {
                // From no current cell, Down lands on row 0 and Up is clamped to row 0; Down on
                // the last row stays there.
                int row = (_grid.CurrentCell?.RowIndex ?? -1) + (e.KeyCode == Keys.Down ? 1 : -1);
                _grid.CurrentCell = _grid.Rows[Math.Max(0, Math.Min(_grid.RowCount - 1, row))].Cells[0];
                // The arrow is consumed and not passed to the base editor.
                e.Handled = e.SuppressKeyPress = true;
                return;
            }
            // A key that a trigger answers is consumed and never reaches the base editor; with
            // triggers disabled, every key passes through.
            var state = TriggersEnabled ? Triggers.OnCommandKey(e.KeyData) : TriggerState.None;
            if (state != TriggerState.None)
            {
                e.Handled = e.SuppressKeyPress = true;
                Apply(state);
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // The SelectAll property hides the inherited method, so base.SelectAll() is needed to
            // reach the method.
            if (SelectAll)
            {
                base.SelectAll();
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            // Leaving the box closes the list.
            _grid.Hide();
            base.OnLeave(e);
        }

        private void Apply(TriggerState state)
        {
            switch (state)
            {
                case TriggerState.ShowList:
                    ShowList();
                    break;
                case TriggerState.NextCell:
                    // With the list open, NextCell takes the current row; with it closed, NextCell
                    // only moves focus to the next control.
                    if (_grid.Visible)
                    {
                        TakeCurrent();
                    }
                    else
                    {
                        Parent?.SelectNextControl(this, true, true, false, true);
                    }
                    break;
                case TriggerState.ListToTextBox:
                    _grid.Hide();
                    Focus();
                    break;
            }
        }

        private void TakeCurrent()
        {
            // Falls back to the first row when none is current; an empty grid just closes.
            var row = _grid.CurrentRow ?? (_grid.RowCount > 0 ? _grid.Rows[0] : null);
            _grid.Hide();
            if (row == null)
            {
                return;
            }
            SelectItem = row.DataBoundItem;
            // Cells[0] is the column with the lowest VisibleIndex, since columns were added in
            // that order.
            SelectValue = row.Cells.Count > 0 ? row.Cells[0].Value : null;
            if (NoSelectClear)
            {
                bool enabled = TriggersEnabled;
                // Triggers are off while the text is cleared, so clearing neither reopens the list
                // nor wipes the SelectItem and SelectValue just set. The earlier setting is
                // restored afterwards.
                TriggersEnabled = false;
                Text = "";
                TriggersEnabled = enabled;
            }
            ItemSelected?.Invoke(SelectItem);
            // Focus moves on only if the box still has it, so focus stays where an ItemSelected
            // handler moved it.
            if (Focused)
            {
                Parent?.SelectNextControl(this, true, true, false, true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes the grid along with the box, though the grid sits among the form's
                // controls.
                _grid.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
