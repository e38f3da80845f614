/*
 * An employee picker shown as a modal dialog. It loads every employee through UserDataService,
 * shows them in a read-only numbered grid, and refilters the grid each time the search text
 * changes. Confirming a row, with the OK button or a double-click, copies that EmployeeInfo and
 * its code and name into public properties and closes the dialog with OK. The static ShowUser
 * helpers open the dialog and wait for it to close; on OK they write the code into the caller's
 * Text and the name into its Tag. Every search fetches the full list again and filters it in
 * memory.
 */
#region 命名空间
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Linq;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Mdm.Contract;
#endregion

namespace NORRAREL.SubSystem.Mdm.Client
{
    public partial class FrmUserList : FrmBase
    {
        private GridControl gridControl1;
        private GridView gridView1;
        private GridColumn colAutoCompleteCode;
        private GridColumn colAutoCompleteName;
        private GroupControl groupControl1;
        private SimpleButton btnClear;
        private SimpleButton btnSelect;
        private LabelControl labelControl1;
        private SimpleButton btnCancel;
        private SimpleButton btnSure;
        private TextEdit txtSelectKey;
        private LabelControl lblSelectKey;
        private LookUpEdit cbbStationType;

        /// <summary>
        /// Set only by btnSure_Click, so this and the two properties around it stay null until the
        /// user confirms a row.
        /// </summary>
        public string AutoCompleteCode { get; set; }

        public string AutoCompleteName { get; set; }

        public EmployeeInfo AutoCompleteRow { get; set; }


        /// <summary>
        /// 公共构造函数
        /// </summary>
        public FrmUserList()
        {
            this.InitializeComponent();
        }

        private void FrmUserList_Load(object sender, EventArgs e)
        {
            //防止设计时出错
            if (this.DesignMode == false)
            {
                GridViewHelper.Readonly(gridView1);

                gridView1.OptionsView.EnableAppearanceEvenRow = false;
                gridView1.OptionsView.EnableAppearanceOddRow = false;
                gridView1.OptionsBehavior.Editable = false;
                // Widens the row indicator so the row numbers drawn by
                // GridView1_CustomDrawRowIndicator fit.
                gridView1.IndicatorWidth = 40;

                // An empty key matches every employee, so the grid opens with the full list.
                this.SelectAutoComplete("");
                this.gridView1.CustomDrawRowIndicator += GridView1_CustomDrawRowIndicator;
                this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);

                MdmLookUpEditHelper.InitStationType(cbbStationType);
            }
        }

        private void SelectAutoComplete(string keyValue)
        {
            try
            {
                var res = UserDataService.FindAllUser();
                // Matching is a case-sensitive substring test on Code or Name, so the key "10"
                // keeps an employee whose code is "A102"; a null result from the service leaves
                // the grid empty.
                this.gridControl1.DataSource = res?.Where(p => (p.Code?.Contains(keyValue) ?? false) || (p.Name?.Contains(keyValue) ?? false)).ToList();
            }
            catch (Exception ex)
            {
                // Exceptions from the fetch or the filter are reported here, and the grid keeps
                // its previous data source.
                CommonUI.HandleUIException(ex);
            }
        }


        private void btnSelect_Click(object sender, EventArgs e)
        {
            var keyValue = this.txtSelectKey.Text;
            if (!string.IsNullOrEmpty(keyValue))
            {
                // Only leading and trailing blanks are removed, so a key of "  " becomes "" and
                // shows everyone.
                keyValue = keyValue.Trim();
            }
            SelectAutoComplete(keyValue);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Setting Text raises TextChanged when the box held text, and that already reloads the
            // grid; the call below still reloads it when the box was already empty.
            this.txtSelectKey.Text = string.Empty;
            SelectAutoComplete("");
        }


        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // A double-click confirms the focused row through the same path as the OK button.
            btnSure_Click(null, new EventArgs());
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, so nothing happens and the dialog
            // stays open.
            if (this.gridView1.FocusedRowHandle < 0)
            {
                return;
            }
            var row = this.gridView1.GetFocusedRow() as EmployeeInfo;
            if (row == null)
            {
                CommonUI.ShowNoticeMessageBox("请选择一个员工");
                return;
            }
            AutoCompleteRow = row;
            var entity = row;
            // A null code or name becomes an empty string, so callers never receive null after OK.
            AutoCompleteCode = entity.Code ?? "";
            AutoCompleteName = entity.Name ?? "";
            // Assigning DialogResult on a modal form closes it and ends ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void txtSelectKey_TextChanged(object sender, EventArgs e)
        {
            btnSelect_Click(null, new EventArgs());
        }

        private void GridView1_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            GridViewHelper.AddRowNumber(gridView1, e);
        }

        #region 静态方法

        /// <summary>
        /// Writes the code to Text and the name to Tag only on OK, and any other way of closing
        /// leaves the box untouched; the using block disposes the form after its result has been
        /// read.
        /// </summary>
        public static void ShowUser(AutoCompleteTextBox textBox)
        {
            using (var dialog = new FrmUserList())
            {
                dialog.ShowDialog();
                if (dialog.DialogResult == DialogResult.OK)
                {
                    textBox.Text = dialog.AutoCompleteCode;
                    textBox.Tag = dialog.AutoCompleteName;
                }
            }
        }

        /// <summary>
        /// Same flow as the AutoCompleteTextBox overload, for a DevExpress TextEdit.
        /// </summary>
        public static void ShowUser(TextEdit textEdit)
        {
            using (var dialog = new FrmUserList())
            {
                dialog.ShowDialog();
                if (dialog.DialogResult == DialogResult.OK)
                {
                    textEdit.Text = dialog.AutoCompleteCode;
                    textEdit.Tag = dialog.AutoCompleteName;
                }
            }
        }

        #endregion
        protected bool DesignMode { get { return base.DesignMode; } }
    }
}
