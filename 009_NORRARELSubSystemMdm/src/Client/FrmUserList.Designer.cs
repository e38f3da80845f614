namespace NORRAREL.SubSystem.Mdm.Client
{
    partial class FrmUserList
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAutoCompleteCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAutoCompleteName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.cbbStationType = new DevExpress.XtraEditors.LookUpEdit();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSure = new DevExpress.XtraEditors.SimpleButton();
            this.txtSelectKey = new DevExpress.XtraEditors.TextEdit();
            this.lblSelectKey = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbStationType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectKey.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 142);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(624, 400);
            this.gridControl1.TabIndex = 6;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAutoCompleteCode,
            this.colAutoCompleteName});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colAutoCompleteCode
            // 
            this.colAutoCompleteCode.Caption = "员工编号";
            this.colAutoCompleteCode.FieldName = "Code";
            this.colAutoCompleteCode.Name = "colAutoCompleteCode";
            this.colAutoCompleteCode.Visible = true;
            this.colAutoCompleteCode.VisibleIndex = 0;
            this.colAutoCompleteCode.Width = 230;
            // 
            // colAutoCompleteName
            // 
            this.colAutoCompleteName.Caption = "员工姓名";
            this.colAutoCompleteName.FieldName = "Name";
            this.colAutoCompleteName.Name = "colAutoCompleteName";
            this.colAutoCompleteName.Visible = true;
            this.colAutoCompleteName.VisibleIndex = 1;
            this.colAutoCompleteName.Width = 407;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.cbbStationType);
            this.groupControl1.Controls.Add(this.btnClear);
            this.groupControl1.Controls.Add(this.btnSelect);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.btnCancel);
            this.groupControl1.Controls.Add(this.btnSure);
            this.groupControl1.Controls.Add(this.txtSelectKey);
            this.groupControl1.Controls.Add(this.lblSelectKey);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(624, 142);
            this.groupControl1.TabIndex = 5;
            this.groupControl1.Text = "查询条件";
            // 
            // cbbStationType
            // 
            this.cbbStationType.Location = new System.Drawing.Point(110, 90);
            this.cbbStationType.Name = "cbbStationType";
            this.cbbStationType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbStationType.Size = new System.Drawing.Size(285, 20);
            this.cbbStationType.TabIndex = 9;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(403, 49);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(100, 25);
            this.btnClear.TabIndex = 8;
            this.btnClear.Text = "重置";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(403, 92);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(100, 25);
            this.btnSelect.TabIndex = 7;
            this.btnSelect.Text = "查询";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(19, 93);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 14);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "组织机构类型";
            this.labelControl1.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(510, 49);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSure
            // 
            this.btnSure.Location = new System.Drawing.Point(510, 92);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(103, 25);
            this.btnSure.TabIndex = 3;
            this.btnSure.Text = "确认";
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // txtSelectKey
            // 
            this.txtSelectKey.Location = new System.Drawing.Point(110, 51);
            this.txtSelectKey.Name = "txtSelectKey";
            this.txtSelectKey.Size = new System.Drawing.Size(285, 20);
            this.txtSelectKey.TabIndex = 1;
            this.txtSelectKey.TextChanged += new System.EventHandler(this.txtSelectKey_TextChanged);
            // 
            // lblSelectKey
            // 
            this.lblSelectKey.Location = new System.Drawing.Point(47, 57);
            this.lblSelectKey.Name = "lblSelectKey";
            this.lblSelectKey.Size = new System.Drawing.Size(48, 14);
            this.lblSelectKey.TabIndex = 0;
            this.lblSelectKey.Text = "查询条件";
            // 
            // FrmUserList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 542);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = "FrmUserList";
            this.Text = "选择员工";
            this.Load += new System.EventHandler(this.FrmUserList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbStationType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectKey.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
