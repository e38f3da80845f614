// Stands in for DevExpress WinForms controls (a plain stand-in on System.Windows.Forms):
// the grid views: columns shown in the GridControl's DataGridView, rows by handle, selection and the events the code handles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public event EventHandler DataSourceChanged;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        internal void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }
        internal void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
        internal virtual void Bind() { }
        internal virtual void OnRowsChanged() { }
        internal void OnDataSourceChanged() { DataSourceChanged?.Invoke(this, EventArgs.Empty); }
        public void BeginInit() { }
        public void EndInit() { Bind(); }
        public object DataSource => GridControl?.DataSource;
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public class CellValueChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The arguments carry nothing, unlike DevExpress, whose CellValueChangedEventArgs give the
        /// RowHandle, Column and Value of the changed cell, so handlers here must read the grid
        /// themselves.
        /// </summary>
        internal CellValueChangedEventArgs() { }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        internal RowCellCustomDrawEventArgs(AppearanceObject appearance, int rowHandle) { Appearance = appearance; RowHandle = rowHandle; }
        public AppearanceObject Appearance { get; }
        public int RowHandle { get; }
    }

    /// <summary>The rows and columns of a list shown in the GridControl's DataGridView.</summary>
    public class ColumnView : BaseView
    {
        public ColumnView() { Columns = new GridColumnCollection(this); }
        public GridColumnCollection Columns { get; }
        protected DataGridView Grid => GridControl?.Grid;
        bool building;
        int lastRowCount = -1;

        public event CellValueChangedEventHandler CellValueChanged;
        public event EventHandler RowCountChanged;

        internal override void Bind()
        {
            var grid = Grid;
            if (grid == null || GridControl.MainView != this) return;
            Hook(grid);
            if (grid.DataSource != GridControl.Binding) grid.DataSource = GridControl.Binding;
            if (Columns.Count == 0 && GridControl.DataSource != null) PopulateColumns();
            ColumnsChanged();
            OnRowsChanged();
        }

        void PopulateColumns()
        {
            foreach (PropertyDescriptor p in GridControl.Binding.GetItemProperties(null))
                Columns.Add(new GridColumn { FieldName = p.Name, Caption = p.DisplayName, Visible = true });
        }

        bool hooked;
        void Hook(DataGridView grid)
        {
            if (hooked) return;
            hooked = true;
            grid.CellFormatting += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex >= 0) FormatCell(e); };
            grid.CellPainting += (s, e) => PaintCell(e);
            grid.RowPostPaint += (s, e) => PaintIndicator(e);
            grid.SelectionChanged += (s, e) => GridSelectionChanged();
            grid.CellValueChanged += (s, e) => { if (e.RowIndex >= 0 && grid.Columns[e.ColumnIndex].Tag is GridColumn) CellValueChanged?.Invoke(this, new CellValueChangedEventArgs()); };
            grid.CurrentCellDirtyStateChanged += (s, e) => { if (grid.CurrentCell is DataGridViewCheckBoxCell) grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            grid.CellMouseClick += (s, e) => CellClicked(e);
            grid.CellContentClick += (s, e) => CellContentClicked(e);
            grid.CellBeginEdit += (s, e) => BeginCellEdit(e);
            grid.Click += (s, e) => RaiseClick(e);
            grid.DoubleClick += (s, e) => RaiseDoubleClick(e);
            grid.DataError += (s, e) => e.ThrowException = false;
            grid.DataBindingComplete += (s, e) => OnRowsChanged();
        }

        internal void ColumnsChanged()
        {
            var grid = Grid;
            if (grid == null || building || GridControl.MainView != this) return;
            building = true;
            try
            {
                grid.Columns.Clear();
                AddLeadingColumns(grid);
                foreach (var c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                {
                    // Only a check-edit item gets its own kind of cell, so combo, date, lookup and
                    // other items are edited as plain text cells, unlike DevExpress, which opens
                    // the item's own editor in the cell.
                    DataGridViewColumn col = c.ColumnEdit is RepositoryItemCheckEdit ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    col.Tag = c;
                    col.Name = c.Name ?? c.FieldName;
                    col.HeaderText = c.OptionsColumn.ShowCaption ? c.Caption : "";
                    col.DataPropertyName = c.FieldName;
                    col.Width = Math.Max(c.Width, 20);
                    col.FillWeight = Math.Max(c.Width, 20);
                    col.ReadOnly = !c.OptionsColumn.AllowEdit;
                    // Sorting depends on the binding list, so a source that cannot sort leaves
                    // every column unsortable, while DevExpress sorts the rows inside the grid
                    // whatever the source.
                    col.SortMode = GridControl.Binding.SupportsSorting ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                    if (c.AppearanceCell.Options.UseTextOptions) col.DefaultCellStyle.Alignment = Align(c.AppearanceCell.TextOptions.HAlignment);
                    if (c.AppearanceHeader.Options.UseTextOptions) col.HeaderCell.Style.Alignment = Align(c.AppearanceHeader.TextOptions.HAlignment);
                    if (!c.AppearanceCell.ForeColor.IsEmpty) col.DefaultCellStyle.ForeColor = c.AppearanceCell.ForeColor;
                    if (c.ColumnEdit is RepositoryItemHyperLinkEdit) { col.DefaultCellStyle.ForeColor = Color.Blue; col.DefaultCellStyle.Font = new Font(grid.Font, FontStyle.Underline); }
                    grid.Columns.Add(col);
                }
                ApplyOptions(grid);
            }
            finally { building = false; }
        }

        /// <summary>
        /// Vertical alignment is ignored and every cell is centred vertically, and Default maps to
        /// left, whereas DevExpress resolves Default by the value's type, putting numbers on the
        /// right.
        /// </summary>
        internal static DataGridViewContentAlignment Align(HorzAlignment h)
        {
            return h == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : h == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
        }

        internal virtual void AddLeadingColumns(DataGridView grid) { }
        internal virtual void ApplyOptions(DataGridView grid) { }
        internal virtual void FormatCell(DataGridViewCellFormattingEventArgs e)
        {
            if (!(Grid.Columns[e.ColumnIndex].Tag is GridColumn c)) return;
            if (c.ColumnEdit is RepositoryItemHyperLinkEdit link && !string.IsNullOrEmpty(link.Caption))
            {
                e.Value = link.Caption;
                e.FormattingApplied = true;
            }
            else if (c.ColumnEdit is RepositoryItemLookUpEditBase lookUp && e.Value != null)
            {
                var text = lookUp.GetDisplayValueByKeyValue(e.Value);
                if (text != null) { e.Value = text.ToString(); e.FormattingApplied = true; }
            }
            else if (!string.IsNullOrEmpty(c.DisplayFormat.FormatString) && e.Value != null && !(e.Value is bool))
            {
                e.Value = c.DisplayFormat.GetDisplayText(e.Value);
                e.FormattingApplied = true;
            }
        }
        internal virtual void PaintCell(DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(ButtonsOf(Grid.Columns[e.ColumnIndex]) is RepositoryItemButtonEdit b)) return;
            e.PaintBackground(e.ClipBounds, false);
            int i = 0;
            foreach (var r in ButtonBounds(e.CellBounds, b.Buttons.Count))
            {
                ControlPaint.DrawButton(e.Graphics, r, ButtonState.Normal);
                TextRenderer.DrawText(e.Graphics, b.Buttons[i++].Face(), Grid.Font, r, Grid.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            e.Handled = true;
        }

        /// <summary>A column whose ColumnEdit shows only its buttons: each cell is a row of those buttons.</summary>
        internal static RepositoryItemButtonEdit ButtonsOf(DataGridViewColumn col)
        {
            return col.Tag is GridColumn c && c.ColumnEdit is RepositoryItemButtonEdit b && !(b is RepositoryItemHyperLinkEdit)
                && b.TextEditStyle == TextEditStyles.HideTextEditor && b.Buttons.Count > 0 ? b : null;
        }

        internal static IEnumerable<Rectangle> ButtonBounds(Rectangle cell, int count)
        {
            int w = (cell.Width - 2) / count;
            for (int i = 0; i < count; i++) yield return new Rectangle(cell.X + 1 + i * w, cell.Y + 1, w - 1, cell.Height - 3);
        }
        internal virtual void PaintIndicator(DataGridViewRowPostPaintEventArgs e) { }
        internal virtual void CellClicked(DataGridViewCellMouseEventArgs e) { }
        internal virtual void CellContentClicked(DataGridViewCellEventArgs e) { }
        internal virtual void GridSelectionChanged() { }

        internal override void OnRowsChanged()
        {
            var count = RowCount;
            if (count != lastRowCount) { lastRowCount = count; RowCountChanged?.Invoke(this, EventArgs.Empty); }
        }

        // ---- rows by handle: a handle is the row's place in the grid ----
        public int RowCount => Grid?.DataSource == null ? 0 : Grid.Rows.Count;
        internal bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < RowCount; }

        public object GetRow(int rowHandle) { return IsValidRowHandle(rowHandle) ? Grid.Rows[rowHandle].DataBoundItem : null; }
        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }

        static PropertyDescriptor Property(object row, string fieldName)
        {
            return row == null || string.IsNullOrEmpty(fieldName) ? null : TypeDescriptor.GetProperties(row).Find(fieldName, false) ?? TypeDescriptor.GetProperties(row).Find(fieldName, true);
        }

        public object GetRowCellValue(int rowHandle, string fieldName) { var row = GetRow(rowHandle); return Property(row, fieldName)?.GetValue(row); }
        public object GetRowCellValue(int rowHandle, GridColumn column) { return column == null ? null : GetRowCellValue(rowHandle, column.FieldName); }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            var row = GetRow(rowHandle);
            var p = Property(row, fieldName);
            if (p == null) return;
            // An empty cell posts as no value.
            if (value as string == "" && p.PropertyType != typeof(string)) value = null;
            p.SetValue(row, value == null || p.PropertyType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType));
            Grid.InvalidateRow(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs());
        }

        public int FocusedRowHandle
        {
            get => Grid?.CurrentCell != null ? Grid.CurrentCell.RowIndex : (RowCount > 0 && Grid.CurrentRow != null ? Grid.CurrentRow.Index : GridControl.InvalidRowHandle);
            set
            {
                if (!IsValidRowHandle(value)) return;
                var cell = Grid.Rows[value].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                if (cell != null) Grid.CurrentCell = cell;
            }
        }

        public void ClearSorting()
        {
            if (Grid == null) return;
            if (GridControl.Binding.SupportsSorting) GridControl.Binding.RemoveSort();
            foreach (DataGridViewColumn c in Grid.Columns) c.HeaderCell.SortGlyphDirection = SortOrder.None;
        }

        /// <summary>Takes the value of the cell being edited into its row.</summary>
        public virtual void PostEditor() { Grid?.EndEdit(); }

        /// <summary>Gives each shown column the width its cells need.</summary>
        public void BestFitColumns()
        {
            if (Grid == null) return;
            // Measured from the header and the cells' text (Mono's GetPreferredWidth gives the minimum),
            // all before any width is set, since setting one rebuilds the grid's columns.
            var widths = Grid.Columns.Cast<DataGridViewColumn>().Where(col => col.Tag is GridColumn).Select(col => new
            {
                Column = (GridColumn)col.Tag,
                Width = Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[col.Index].FormattedValue?.ToString() ?? "").Append(col.HeaderText ?? "")
                    .Max(text => TextRenderer.MeasureText(text, Grid.Font).Width) + 16
            }).ToList();
            foreach (var w in widths) w.Column.Width = w.Width;
        }

        /// <summary>
        /// This base method reports at most one row, the focused one, whereas a DevExpress view
        /// with multi-select returns every selected row.
        /// </summary>
        public virtual int[] GetSelectedRows() { return IsValidRowHandle(FocusedRowHandle) ? new[] { FocusedRowHandle } : new int[0]; }

        internal virtual void BeginCellEdit(DataGridViewCellCancelEventArgs e) { }
    }
}
