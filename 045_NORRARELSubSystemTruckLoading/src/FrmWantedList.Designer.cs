namespace NORRAREL.SubSystem.TruckLoading
{
    partial class FrmWantedList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btn_ExportNoEmp = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.txtSelectKey = new DevExpress.XtraEditors.TextEdit();
            this.lblSelectKey = new DevExpress.XtraEditors.LabelControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWaybillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatoubi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnloadTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.btn_ExportNoEmp);
            this.groupControl1.Controls.Add(this.btnSelect);
            this.groupControl1.Controls.Add(this.txtSelectKey);
            this.groupControl1.Controls.Add(this.lblSelectKey);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(624, 103);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "查询条件";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl1.Location = new System.Drawing.Point(10, 74);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(216, 14);
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = "通缉件无法上车，请交由客服核实处理！";
            // 
            // btn_ExportNoEmp
            // 
            this.btn_ExportNoEmp.Location = new System.Drawing.Point(519, 33);
            this.btn_ExportNoEmp.Name = "btn_ExportNoEmp";
            this.btn_ExportNoEmp.Size = new System.Drawing.Size(85, 31);
            this.btn_ExportNoEmp.TabIndex = 9;
            this.btn_ExportNoEmp.Text = "数据导出";
            this.btn_ExportNoEmp.Click += new System.EventHandler(this.btn_ExportNoEmp_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(412, 33);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(85, 31);
            this.btnSelect.TabIndex = 7;
            this.btnSelect.Text = "查询";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // txtSelectKey
            // 
            this.txtSelectKey.Location = new System.Drawing.Point(84, 38);
            this.txtSelectKey.Name = "txtSelectKey";
            this.txtSelectKey.Size = new System.Drawing.Size(294, 20);
            this.txtSelectKey.TabIndex = 1;
            this.txtSelectKey.EditValueChanged += new System.EventHandler(this.txtSelectKey_EditValueChanged);
            // 
            // lblSelectKey
            // 
            this.lblSelectKey.Location = new System.Drawing.Point(10, 42);
            this.lblSelectKey.Name = "lblSelectKey";
            this.lblSelectKey.Size = new System.Drawing.Size(48, 14);
            this.lblSelectKey.TabIndex = 0;
            this.lblSelectKey.Text = "查询条件";
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWaybillNo,
            this.colDatoubi,
            this.colUnloadTime});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView1_CustomDrawRowIndicator);
            // 
            // colWaybillNo
            // 
            this.colWaybillNo.Caption = "运单号码";
            this.colWaybillNo.FieldName = "WaybillNo";
            this.colWaybillNo.Name = "colWaybillNo";
            this.colWaybillNo.Visible = true;
            this.colWaybillNo.VisibleIndex = 0;
            this.colWaybillNo.Width = 166;
            // 
            // colDatoubi
            // 
            this.colDatoubi.Caption = "目的网点";
            this.colDatoubi.FieldName = "DesOrgCode";
            this.colDatoubi.Name = "colDatoubi";
            this.colDatoubi.Visible = true;
            this.colDatoubi.VisibleIndex = 1;
            this.colDatoubi.Width = 150;
            // 
            // colUnloadTime
            // 
            this.colUnloadTime.Caption = "下车时间";
            this.colUnloadTime.FieldName = "UnloadTime";
            this.colUnloadTime.Name = "colUnloadTime";
            this.colUnloadTime.Visible = true;
            this.colUnloadTime.VisibleIndex = 2;
            this.colUnloadTime.Width = 290;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 103);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(624, 439);
            this.gridControl1.TabIndex = 2;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // FrmWantedList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 542);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = "FrmWantedList";
            this.Text = "通缉件运单明细";
            this.Load += new System.EventHandler(this.FrmWantedList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.TextEdit txtSelectKey;
        private DevExpress.XtraEditors.LabelControl lblSelectKey;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colWaybillNo;
        private DevExpress.XtraGrid.Columns.GridColumn colUnloadTime;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraEditors.SimpleButton btn_ExportNoEmp;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.Columns.GridColumn colDatoubi;
    }
}
