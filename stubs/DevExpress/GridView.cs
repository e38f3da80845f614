// Stands in for DevExpress WinForms controls (a plain stand-in on System.Windows.Forms):
// GridView with its options, appearances, check-box row selection, row indicator and cell events.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// This stub has only two modes; DevExpress also offers CellSelect, which has no counterpart
    /// here.
    /// </summary>
    public enum GridMultiSelectMode { RowSelect, CheckBoxRowSelect }

    public class GridOptionsView
    {
        internal Action Changed;
        bool showIndicator = true, columnAutoWidth = true, enableEven, enableOdd;
        /// <summary>
        /// ShowGroupPanel, ShowGroupExpandCollapseButtons and ShowDetailButtons are stored but
        /// never read in this stub, so no group panel or detail buttons appear as they would in
        /// DevExpress.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get => showIndicator; set { showIndicator = value; Changed?.Invoke(); } }
        public bool ColumnAutoWidth { get => columnAutoWidth; set { columnAutoWidth = value; Changed?.Invoke(); } }
        public bool EnableAppearanceEvenRow { get => enableEven; set { enableEven = value; Changed?.Invoke(); } }
        public bool EnableAppearanceOddRow { get => enableOdd; set { enableOdd = value; Changed?.Invoke(); } }
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; }
    }

    public class GridOptionsBehavior
    {
        internal Action Changed;
        bool editable = true, readOnly;
        public bool Editable { get => editable; set { editable = value; Changed?.Invoke(); } }
        public bool ReadOnly { get => readOnly; set { readOnly = value; Changed?.Invoke(); } }
    }

    public class GridOptionsSelection
    {
        internal Action Changed;
        bool multiSelect;
        GridMultiSelectMode mode;
        public bool MultiSelect { get => multiSelect; set { multiSelect = value; Changed?.Invoke(); } }
        public GridMultiSelectMode MultiSelectMode { get => mode; set { mode = value; Changed?.Invoke(); } }
        public DefaultBoolean ShowCheckBoxSelectorInColumnHeader { get; set; }
        /// <summary>
        /// UseIndicatorForSelection is stored but never read here, whereas in DevExpress it decides
        /// whether the row indicator takes part in selecting rows.
        /// </summary>
        public bool UseIndicatorForSelection { get; set; } = true;
        internal bool CheckBoxes => multiSelect && mode == GridMultiSelectMode.CheckBoxRowSelect;
    }

    public class GridOptionsCustomization
    {
        /// <summary>
        /// AllowGroup is stored only; this stub has no grouping at all.
        /// </summary>
        public bool AllowGroup { get; set; } = true;
    }

    public class GridOptionsEditForm { public int EditFormColumnCount { get; set; } = 3; }

    /// <summary>
    /// Only three appearances exist in this stub, and only HeaderPanel's horizontal alignment is
    /// ever applied; DevExpress has many more, such as row and focused-row appearances.
    /// </summary>
    public class GridViewAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
    }

    public class GridView : ColumnView
    {
        const string SelectorName = "DX$CheckboxSelectorColumn";
        // The ticked rows' items: a tick stays with its row wherever the list moves it, and leaves with it.
        readonly HashSet<object> checkedRows = new HashSet<object>();
        BaseEdit inplace;
        int inplaceRow;
        GridColumn inplaceColumn;
        int indicatorWidth = -1;

        public GridView()
        {
            OptionsView.Changed = OptionsBehavior.Changed = OptionsSelection.Changed = () => ColumnsChanged();
        }

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsEditForm OptionsEditForm { get; } = new GridOptionsEditForm();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        public int IndicatorWidth
        {
            get => indicatorWidth;
            set { indicatorWidth = value; if (Grid != null && value > 0) Grid.RowHeadersWidth = Math.Max(4, value); }
        }

        public event RowCellStyleEventHandler RowCellStyle;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
        public event RowClickEventHandler RowClick;
        public event RowCellClickEventHandler RowCellClick;
        public event SelectionChangedEventHandler SelectionChanged;
        /// <summary>
        /// MasterRowExpanded is declared but never raised in this stub, since it keeps no
        /// master-detail rows.
        /// </summary>
        public event CustomMasterRowEventHandler MasterRowExpanded;

        /// <summary>This view keeps no detail levels, so there is no detail view to hand out.</summary>
        public BaseView GetDetailView(int rowHandle, int relationIndex) { return null; }

        internal override void ApplyOptions(DataGridView grid)
        {
            grid.RowHeadersVisible = OptionsView.ShowIndicator;
            if (indicatorWidth > 0) grid.RowHeadersWidth = Math.Max(4, indicatorWidth);
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            grid.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
            grid.MultiSelect = OptionsSelection.MultiSelect && !OptionsSelection.CheckBoxes;
            // Even rows get a fixed pale tint here instead of colours from an appearance object as
            // in DevExpress, and EnableAppearanceOddRow is never read.
            grid.AlternatingRowsDefaultCellStyle.BackColor = OptionsView.EnableAppearanceEvenRow ? Color.FromArgb(245, 245, 250) : Color.Empty;
            if (Appearance.HeaderPanel.Options.UseTextOptions) grid.ColumnHeadersDefaultCellStyle.Alignment = Align(Appearance.HeaderPanel.TextOptions.HAlignment);
            if (OptionsSelection.CheckBoxes) { grid.Columns[SelectorName].ReadOnly = true; ShowChecks(); }
        }

        internal override void AddLeadingColumns(DataGridView grid)
        {
            if (!OptionsSelection.CheckBoxes) return;
            var col = new DataGridViewCheckBoxColumn { Name = SelectorName, HeaderText = "", Width = 30, FillWeight = 30, SortMode = DataGridViewColumnSortMode.NotSortable, AutoSizeMode = DataGridViewAutoSizeColumnMode.None };
            grid.Columns.Add(col);
        }

        // ---- selection ----
        public override int[] GetSelectedRows()
        {
            if (Grid == null) return new int[0];
            if (OptionsSelection.CheckBoxes) return Enumerable.Range(0, RowCount).Where(h => checkedRows.Contains(GetRow(h))).ToArray();
            if (OptionsSelection.MultiSelect) return Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
            return IsValidRowHandle(FocusedRowHandle) ? new[] { FocusedRowHandle } : new int[0];
        }
        public int SelectedRowsCount => GetSelectedRows().Length;

        public void SelectRow(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle)) return;
            if (OptionsSelection.CheckBoxes) { if (checkedRows.Add(GetRow(rowHandle))) SelectionDone(CollectionChangeAction.Add, rowHandle); }
            else Grid.Rows[rowHandle].Selected = true;
        }
        public void UnselectRow(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle)) return;
            if (OptionsSelection.CheckBoxes) { if (checkedRows.Remove(GetRow(rowHandle))) SelectionDone(CollectionChangeAction.Remove, rowHandle); }
            else Grid.Rows[rowHandle].Selected = false;
        }
        public void ClearSelection()
        {
            if (OptionsSelection.CheckBoxes) { checkedRows.Clear(); SelectionDone(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle); }
            else Grid?.ClearSelection();
        }
        /// <summary>
        /// DevExpress exposes SelectAll publicly; this stub keeps it private and reaches it only
        /// through a click on the check-box column header.
        /// </summary>
        void SelectAll()
        {
            if (OptionsSelection.CheckBoxes) { for (int i = 0; i < RowCount; i++) checkedRows.Add(GetRow(i)); SelectionDone(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle); }
            else Grid?.SelectAll();
        }

        /// <summary>Puts each row's selected state into its check box.</summary>
        void ShowChecks()
        {
            if (Grid == null || !OptionsSelection.CheckBoxes || !Grid.Columns.Contains(SelectorName)) return;
            foreach (DataGridViewRow row in Grid.Rows)
            {
                var cell = row.Cells[SelectorName];
                var on = checkedRows.Contains(row.DataBoundItem);
                if (!Equals(cell.Value, on)) cell.Value = on;
            }
        }

        void SelectionDone(CollectionChangeAction action, int rowHandle)
        {
            ShowChecks();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(action, rowHandle));
        }

        internal override void GridSelectionChanged()
        {
            if (!OptionsSelection.CheckBoxes) SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
        }

        internal void ClearChecks() { checkedRows.Clear(); }

        internal override void OnRowsChanged()
        {
            checkedRows.IntersectWith(Enumerable.Range(0, RowCount).Select(GetRow));
            ShowChecks();
            base.OnRowsChanged();
        }

        // ---- drawing ----
        internal override void FormatCell(DataGridViewCellFormattingEventArgs e)
        {
            var dgvCol = Grid.Columns[e.ColumnIndex];
            if (dgvCol.Name == SelectorName) return;
            base.FormatCell(e);
            if (!(dgvCol.Tag is GridColumn c)) return;
            if (RowCellStyle != null)
            {
                var args = new RowCellStyleEventArgs(e.RowIndex, c);
                RowCellStyle(this, args);
                Apply(args.Appearance, e.CellStyle);
            }
        }

        static void Apply(AppearanceObject a, DataGridViewCellStyle style)
        {
            if (!a.BackColor.IsEmpty) { style.BackColor = a.BackColor; style.SelectionBackColor = ControlPaint.Dark(a.BackColor, 0.1f); }
            if (!a.ForeColor.IsEmpty) { style.ForeColor = a.ForeColor; style.SelectionForeColor = a.ForeColor; }
            if (a.Options.UseFont && a.Font != null) style.Font = a.Font;
        }

        internal override void PaintCell(DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 && e.ColumnIndex >= 0 && CustomDrawColumnHeader != null)
            {
                var args = new ColumnHeaderCustomDrawEventArgs(e, Grid.Columns[e.ColumnIndex].Tag as GridColumn);
                CustomDrawColumnHeader(this, args);
                e.Handled = args.Handled;
                return;
            }
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || CustomDrawCell == null || !(Grid.Columns[e.ColumnIndex].Tag is GridColumn c)) { base.PaintCell(e); return; }
            var appearance = new AppearanceObject { Font = e.CellStyle.Font };
            appearance.ForeColor = e.CellStyle.ForeColor;
            appearance.BackColor = e.CellStyle.BackColor;
            // A column with buttons never raises CustomDrawCell in this stub, and a handler can
            // only change the font and colours of the text drawn after it; DevExpress raises the
            // event for each data cell and lets the handler paint the cell itself.
            if (ButtonsOf(Grid.Columns[e.ColumnIndex]) != null) { base.PaintCell(e); return; }
            CustomDrawCell(this, new RowCellCustomDrawEventArgs(appearance, e.RowIndex));
            var selected = Grid.Rows[e.RowIndex].Selected;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | (selected ? DataGridViewPaintParts.SelectionBackground : 0));
            TextRenderer.DrawText(e.Graphics, e.FormattedValue?.ToString() ?? "", appearance.Font ?? Grid.Font, e.CellBounds,
                selected ? e.CellStyle.SelectionForeColor : appearance.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            e.Handled = true;
        }

        internal override void PaintIndicator(DataGridViewRowPostPaintEventArgs e)
        {
            if (CustomDrawRowIndicator == null || !Grid.RowHeadersVisible) return;
            var bounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, Grid.RowHeadersWidth, e.RowBounds.Height);
            var args = new RowIndicatorCustomDrawEventArgs(e.RowIndex);
            CustomDrawRowIndicator(this, args);
            if (string.IsNullOrEmpty(args.Info.DisplayText)) return;
            // Every alignment other than Center is drawn right-aligned here, so Near does not put
            // the text at the left as it would in DevExpress.
            var flags = TextFormatFlags.VerticalCenter | (args.Info.Appearance.TextOptions.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Right);
            TextRenderer.DrawText(e.Graphics, args.Info.DisplayText, Grid.RowHeadersDefaultCellStyle.Font ?? Grid.Font, bounds, Grid.RowHeadersDefaultCellStyle.ForeColor, flags);
        }

        // ---- clicks ----
        internal override void CellClicked(DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                if (e.ColumnIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == SelectorName && OptionsSelection.ShowCheckBoxSelectorInColumnHeader != DefaultBoolean.False)
                {
                    if (checkedRows.Count == RowCount) ClearSelection(); else SelectAll();
                }
                return;
            }
            var column = e.ColumnIndex >= 0 ? Grid.Columns[e.ColumnIndex].Tag as GridColumn : null;
            var buttons = e.ColumnIndex >= 0 ? ButtonsOf(Grid.Columns[e.ColumnIndex]) : null;
            if (buttons != null)
            {
                var cell = Grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                var hit = ButtonBounds(new Rectangle(0, 0, cell.Width, cell.Height), buttons.Buttons.Count).ToList().FindIndex(r => r.Contains(e.Location));
                if (hit >= 0) buttons.RaiseButtonClick(GridControl, buttons.Buttons[hit]);
            }
            var location = Grid.PointToClient(Control.MousePosition);
            RowClick?.Invoke(this, new RowClickEventArgs(new MouseEventArgs(e.Button, e.Clicks, location.X, location.Y, e.Delta), e.RowIndex));
            if (column != null)
                RowCellClick?.Invoke(this, new RowCellClickEventArgs(new MouseEventArgs(e.Button, e.Clicks, location.X, location.Y, e.Delta), column, GetRowCellValue(e.RowIndex, column.FieldName)));
        }

        internal override void CellContentClicked(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var dgvCol = Grid.Columns[e.ColumnIndex];
            if (dgvCol.Name == SelectorName)
            {
                if (checkedRows.Contains(GetRow(e.RowIndex))) UnselectRow(e.RowIndex); else SelectRow(e.RowIndex);
                Grid.InvalidateCell(e.ColumnIndex, e.RowIndex);
            }

        }

        /// <summary>
        /// Only Column and InColumn are filled in this stub; DevExpress's GridHitInfo also reports
        /// the row handle and which part of the view was hit.
        /// </summary>
        public GridHitInfo CalcHitInfo(Point pt)
        {
            var info = new GridHitInfo();
            if (Grid == null) return info;
            var p = Grid.PointToClient(GridControl.PointToScreen(pt));
            var hit = Grid.HitTest(p.X, p.Y);
            info.Column = hit.ColumnIndex >= 0 ? Grid.Columns[hit.ColumnIndex].Tag as GridColumn : null;
            info.InColumn = hit.Type == DataGridViewHitTestType.ColumnHeader;
            return info;
        }

        // ---- in-place editors: a column's ColumnEdit edits its cell ----
        internal override void BeginCellEdit(DataGridViewCellCancelEventArgs e)
        {
            if (!(Grid.Columns[e.ColumnIndex].Tag is GridColumn c) || !(c.ColumnEdit is RepositoryItemTextEdit item) || c.ColumnEdit is RepositoryItemLookUpEditBase) return;
            e.Cancel = true;
            PostEditor();
            CloseInplace();
            inplace = item.CreateEditor();
            inplaceRow = e.RowIndex;
            inplaceColumn = c;
            inplace.EditValue = GetRowCellValue(e.RowIndex, c.FieldName)?.ToString();
            inplace.Source = item;
            inplace.Bounds = Grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            inplace.KeyDown += (s, k) => { if (k.KeyCode == Keys.Enter || k.KeyCode == Keys.Escape) { if (k.KeyCode == Keys.Enter) PostEditor(); CloseInplace(); Grid.Focus(); } };
            inplace.Leave += (s, a) => { PostEditor(); CloseInplace(); };
            Grid.Controls.Add(inplace);
            inplace.Focus();
        }

        public override void PostEditor()
        {
            if (inplace == null) { base.PostEditor(); return; }
            var value = inplace.EditValue;
            if (!Equals(GetRowCellValue(inplaceRow, inplaceColumn.FieldName)?.ToString(), value?.ToString())) SetRowCellValue(inplaceRow, inplaceColumn.FieldName, value);
        }

        void CloseInplace()
        {
            var edit = inplace;
            inplace = null;
            if (edit == null) return;
            Grid.Controls.Remove(edit);
            edit.Dispose();
        }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);
    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(int rowHandle) { RowHandle = rowHandle; Info = new IndicatorObjectInfoArgs { IsRowIndicator = rowHandle >= 0 }; }
        public int RowHandle { get; }
        public IndicatorObjectInfoArgs Info { get; }
        public AppearanceObject Appearance => Info.Appearance;
    }

    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);
    public class ColumnHeaderCustomDrawEventArgs : EventArgs
    {
        readonly DataGridViewCellPaintingEventArgs paint;
        internal ColumnHeaderCustomDrawEventArgs(DataGridViewCellPaintingEventArgs paint, GridColumn column)
        {
            this.paint = paint;
            Column = column;
            Info = new GridColumnInfoArgs { Bounds = paint.CellBounds };
            Painter = new HeaderObjectPainter(paint);
        }
        public GridColumn Column { get; }
        public Graphics Graphics => paint.Graphics;
        public Rectangle Bounds => paint.CellBounds;
        public GridColumnInfoArgs Info { get; }
        public HeaderObjectPainter Painter { get; }
        public bool Handled { get; set; }
    }

    /// <summary>Draws a header as the grid would: background, border and, while it has inner elements, its caption.</summary>
    public class HeaderObjectPainter
    {
        readonly DataGridViewCellPaintingEventArgs paint;
        internal HeaderObjectPainter(DataGridViewCellPaintingEventArgs paint) { this.paint = paint; }
        public void DrawObject(GridColumnInfoArgs info)
        {
            var parts = DataGridViewPaintParts.Background | DataGridViewPaintParts.Border;
            if (info.InnerElements.Count > 0) parts |= DataGridViewPaintParts.ContentForeground;
            paint.Paint(paint.ClipBounds, parts);
        }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs me, int rowHandle) : base(me.Button, me.Clicks, me.X, me.Y, me.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);
    /// <summary>
    /// These args carry no RowHandle in this stub, while DevExpress's RowCellClickEventArgs does.
    /// </summary>
    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs me, GridColumn column, object cellValue) : base(me.Button, me.Clicks, me.X, me.Y, me.Delta) { Column = column; CellValue = cellValue; }
        public GridColumn Column { get; }
        public object CellValue { get; }
    }

    public delegate void CustomMasterRowEventHandler(object sender, CustomMasterRowEventArgs e);
    public class CustomMasterRowEventArgs : EventArgs
    {
        public CustomMasterRowEventArgs(int rowHandle, int relationIndex) { RowHandle = rowHandle; RelationIndex = relationIndex; }
        public int RowHandle { get; }
        public int RelationIndex { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public GridColumn Column { get; internal set; }
        public bool InColumn { get; internal set; }
    }

    public class IndicatorObjectInfoArgs
    {
        public bool IsRowIndicator { get; internal set; }
        public string DisplayText { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class GridColumnInfoArgs
    {
        public Rectangle Bounds { get; internal set; }
        public List<object> InnerElements { get; } = new List<object> { "caption" };
    }
}
