/*
 * The pickers the views open to choose a station, a line, a customer or a delivery employee: a
 * modal dialog in the layout of FrmUserList (a search box with 查询/重置/确认/取消 over a read-only
 * numbered grid of code and name). Rows come from one of the autocomplete data sources, which also
 * filter by the search text; confirming a row, with the OK button or a double-click, keeps it in
 * SelectedRow and closes the dialog with OK.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Drawing;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public class FrmCodeNameList : FrmBase
    {
        private readonly IAutoCompleteGetData dataSource;
        private GridControl gridControl1;
        private GridView gridView1;
        private TextEdit txtSelectKey;

        /// <summary>
        /// The confirmed row; null until the user confirms one.
        /// </summary>
        protected object SelectedRow { get; private set; }

        protected FrmCodeNameList(string title, IAutoCompleteGetData dataSource, string codeField, string codeCaption, string nameField, string nameCaption)
        {
            this.dataSource = dataSource;
            gridControl1 = new GridControl { Dock = DockStyle.Fill };
            gridView1 = new GridView();
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            gridView1.Columns.AddRange(new[]
            {
                new GridColumn { Caption = codeCaption, FieldName = codeField, Visible = true, VisibleIndex = 0, Width = 230 },
                new GridColumn { Caption = nameCaption, FieldName = nameField, Visible = true, VisibleIndex = 1, Width = 407 }
            });
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.IndicatorWidth = 40;
            gridView1.CustomDrawRowIndicator += (sender, e) => GridViewHelper.AddRowNumber(gridView1, e);
            gridView1.DoubleClick += (sender, e) => btnSure_Click(null, EventArgs.Empty);

            var groupControl1 = new GroupControl { Dock = DockStyle.Top, Height = 142, Text = "查询条件" };
            txtSelectKey = new TextEdit { Location = new Point(110, 51), Size = new Size(285, 20) };
            txtSelectKey.TextChanged += (sender, e) => SelectKey(txtSelectKey.Text);
            groupControl1.Controls.Add(new LabelControl { Location = new Point(47, 57), Text = "查询条件" });
            groupControl1.Controls.Add(txtSelectKey);
            groupControl1.Controls.Add(Button("重置", 403, 49, (sender, e) => { txtSelectKey.Text = string.Empty; SelectKey(""); }));
            groupControl1.Controls.Add(Button("查询", 403, 92, (sender, e) => SelectKey(txtSelectKey.Text)));
            groupControl1.Controls.Add(Button("取消", 510, 49, (sender, e) => DialogResult = DialogResult.Cancel));
            groupControl1.Controls.Add(Button("确认", 510, 92, btnSure_Click));

            ClientSize = new Size(624, 542);
            Controls.Add(gridControl1);
            Controls.Add(groupControl1);
            Text = title;
            Load += (sender, e) => SelectKey("");
        }

        private static SimpleButton Button(string text, int x, int y, EventHandler click)
        {
            var button = new SimpleButton { Text = text, Location = new Point(x, y), Size = new Size(100, 25) };
            button.Click += click;
            return button;
        }

        private void SelectKey(string keyValue)
        {
            try
            {
                // The data source filters by code or name; text it refuses gives an empty grid.
                gridControl1.DataSource = dataSource.GetDataSource((keyValue ?? "").Trim());
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            if (gridView1.FocusedRowHandle < 0 || gridView1.GetFocusedRow() == null)
            {
                CommonUI.ShowNoticeMessageBox("请选择一行");
                return;
            }
            SelectedRow = gridView1.GetFocusedRow();
            DialogResult = DialogResult.OK;
        }
    }
}
