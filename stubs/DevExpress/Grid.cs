// Stands in for DevExpress WinForms controls (a plain stand-in on System.Windows.Forms):
// the grid, a DataGridView inside GridControl bound to DataSource, with the view's rows, selection and events.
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
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        internal readonly DataGridView Grid;
        readonly BindingSource binding = new BindingSource();
        BaseView mainView;
        object dataSource;

        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
                BackgroundColor = SystemColors.Window, RowHeadersWidth = 24, ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize,
                BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle
            };
            Controls.Add(Grid);
        }

        public BaseView MainView
        {
            get => mainView;
            set { mainView = value; if (value != null) { value.GridControl = this; if (!ViewCollection.Contains(value)) ViewCollection.Add(value); value.Bind(); } }
        }
        public ViewCollection ViewCollection { get; } = new ViewCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public object DataSource
        {
            get => dataSource;
            set
            {
                var other = !ReferenceEquals(value, dataSource);
                dataSource = value;
                // The first row becomes current, so Mono's DataGridView moves to no row a shorter list lacks;
                // a former list emptied in place has none: the grid drops its rows first.
                if (binding.Count > 0) binding.Position = 0; else binding.ResetBindings(false);
                binding.DataSource = value is BindingSource ? null : value;
                // A BindingSource given its list later: the rows are bound again, with the list's item properties.
                if (value is BindingSource source) source.DataSourceChanged += (s, e) => { Grid.DataSource = null; mainView?.Bind(); };
                // A new data source starts with no ticked rows; the same list set again keeps them.
                if (other) (mainView as GridView)?.ClearChecks();
                mainView?.Bind();
                mainView?.OnDataSourceChanged();
            }
        }

        /// <summary>What the grid shows: a BindingSource handed in as DataSource itself (so its Current follows the focused row), else one over DataSource.</summary>
        internal BindingSource Binding => dataSource as BindingSource ?? binding;

        /// <summary>Reads the list again (rows added to or removed from a plain list).</summary>
        public void RefreshDataSource()
        {
            // The grid keeps its scroll position over a refresh, as the real grid does: Mono's DataGridView goes back
            // to the first row and column on a reset, and follows its scroll bars only through their Scroll event.
            var bars = Grid.Controls.OfType<ScrollBar>().Select(bar => new { bar, bar.Value }).ToList();
            Binding.ResetBindings(false);
            foreach (var kept in bars.Where(b => b.Value <= b.bar.Maximum))
            {
                kept.bar.Value = kept.Value;
                typeof(ScrollBar).GetMethod("OnScroll", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(kept.bar, new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, kept.Value) });
            }
            mainView?.OnRowsChanged();
            Grid.Invalidate();
        }

        public void BeginInit() { }
        public void EndInit() { mainView?.Bind(); }
    }

    public class ViewCollection : List<BaseView>
    {
        public new void AddRange(IEnumerable<BaseView> views) { foreach (var v in views) if (!Contains(v)) Add(v); }
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
        public new void AddRange(IEnumerable<RepositoryItem> items) { base.AddRange(items); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class GridColumn
    {
        bool visible;
        int visibleIndex = -1;
        string caption = "", fieldName = "";
        int width = 75;
        RepositoryItem columnEdit;
        internal ColumnView View;

        public string Name { get; set; }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Changed(); } }
        public string Caption { get => caption; set { caption = value ?? ""; Changed(); } }
        public bool Visible { get => visible; set { visible = value; if (!value) visibleIndex = -1; else if (visibleIndex < 0) visibleIndex = View?.Columns.Count(c => c.visible) ?? 0; Changed(); } }
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; visible = value >= 0; Changed(); } }
        public int Width { get => width; set { width = value; Changed(); } }
        public RepositoryItem ColumnEdit { get => columnEdit; set { columnEdit = value; Changed(); } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        void Changed() { View?.ColumnsChanged(); }
        public override string ToString() { return Caption; }
    }

    public class GridColumnCollection : System.Collections.ObjectModel.Collection<GridColumn>
    {
        readonly ColumnView view;
        internal GridColumnCollection(ColumnView view) { this.view = view; }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        public GridColumn ColumnByFieldName(string fieldName) { return this.FirstOrDefault(c => c.FieldName == fieldName); }
        protected override void InsertItem(int index, GridColumn item) { base.InsertItem(index, item); item.View = view; if (item.Visible && item.VisibleIndex < 0) item.Visible = true; view.ColumnsChanged(); }
        protected override void RemoveItem(int index) { this[index].View = null; base.RemoveItem(index); view.ColumnsChanged(); }
        protected override void ClearItems() { foreach (var c in this) c.View = null; base.ClearItems(); view.ColumnsChanged(); }
    }
}
