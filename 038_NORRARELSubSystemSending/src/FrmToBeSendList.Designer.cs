namespace NORRAREL.SubSystem.Sending
{
    partial class FrmToBeSendList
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnGoBack = new DevExpress.XtraEditors.SimpleButton();
            this.lblMsg = new DevExpress.XtraEditors.LabelControl();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.grvSendInfo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOrgName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatoubi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmpCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmpName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSendNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSendFaildNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperator = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnOperator = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.lueUploadStatus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemFontEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemFontEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvSendInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOperator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueUploadStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.btnGoBack);
            this.groupControl1.Controls.Add(this.lblMsg);
            this.groupControl1.Controls.Add(this.btnSelect);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(817, 84);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "查询条件";
            // 
            // btnGoBack
            // 
            this.btnGoBack.Location = new System.Drawing.Point(110, 40);
            this.btnGoBack.Name = "btnGoBack";
            this.btnGoBack.Size = new System.Drawing.Size(92, 24);
            this.btnGoBack.TabIndex = 9;
            this.btnGoBack.Text = "返 回";
            this.btnGoBack.Click += new System.EventHandler(this.btnGoBack_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMsg.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(223, 41);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(0, 20);
            this.lblMsg.TabIndex = 8;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(17, 40);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(87, 24);
            this.btnSelect.TabIndex = 7;
            this.btnSelect.Text = "一键派件";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 84);
            this.gridControl1.MainView = this.grvSendInfo;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lueUploadStatus,
            this.repositoryItemFontEdit1,
            this.btnOperator});
            this.gridControl1.Size = new System.Drawing.Size(817, 459);
            this.gridControl1.TabIndex = 7;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvSendInfo});
            // 
            // grvSendInfo
            // 
            this.grvSendInfo.Appearance.FilterPanel.Options.UseTextOptions = true;
            this.grvSendInfo.Appearance.FilterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grvSendInfo.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.grvSendInfo.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grvSendInfo.Appearance.ViewCaption.Options.UseTextOptions = true;
            this.grvSendInfo.Appearance.ViewCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grvSendInfo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOrgName,
            this.colDatoubi,
            this.colEmpCode,
            this.colEmpName,
            this.colTotalNum,
            this.colSendNum,
            this.colSendFaildNum,
            this.colOperator});
            this.grvSendInfo.GridControl = this.gridControl1;
            this.grvSendInfo.Name = "grvSendInfo";
            this.grvSendInfo.OptionsSelection.MultiSelect = true;
            this.grvSendInfo.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.grvSendInfo.OptionsView.ShowGroupPanel = false;
            // 
            // colOrgName
            // 
            this.colOrgName.AppearanceCell.Options.UseTextOptions = true;
            this.colOrgName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOrgName.Caption = "组织名称";
            this.colOrgName.FieldName = "OrgName";
            this.colOrgName.Name = "colOrgName";
            this.colOrgName.Visible = true;
            this.colOrgName.VisibleIndex = 1;
            this.colOrgName.Width = 189;
            // 
            // colDatoubi
            // 
            this.colDatoubi.Caption = "第四段码";
            this.colDatoubi.FieldName = "Datoubi";
            this.colDatoubi.Name = "colDatoubi";
            this.colDatoubi.Visible = true;
            this.colDatoubi.VisibleIndex = 4;
            this.colDatoubi.Width = 60;
            // 
            // colEmpCode
            // 
            this.colEmpCode.Caption = "派件员工号";
            this.colEmpCode.FieldName = "EmpCode";
            this.colEmpCode.Name = "colEmpCode";
            this.colEmpCode.Visible = true;
            this.colEmpCode.VisibleIndex = 2;
            this.colEmpCode.Width = 85;
            // 
            // colEmpName
            // 
            this.colEmpName.Caption = "派件员姓名";
            this.colEmpName.FieldName = "EmpName";
            this.colEmpName.Name = "colEmpName";
            this.colEmpName.Visible = true;
            this.colEmpName.VisibleIndex = 3;
            this.colEmpName.Width = 84;
            // 
            // colTotalNum
            // 
            this.colTotalNum.AppearanceCell.Options.UseTextOptions = true;
            this.colTotalNum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTotalNum.AppearanceHeader.Options.UseTextOptions = true;
            this.colTotalNum.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTotalNum.Caption = "总件数";
            this.colTotalNum.FieldName = "TotalNum";
            this.colTotalNum.Name = "colTotalNum";
            this.colTotalNum.Visible = true;
            this.colTotalNum.VisibleIndex = 5;
            this.colTotalNum.Width = 72;
            // 
            // colSendNum
            // 
            this.colSendNum.AppearanceCell.ForeColor = System.Drawing.Color.Green;
            this.colSendNum.AppearanceCell.Options.UseForeColor = true;
            this.colSendNum.AppearanceCell.Options.UseTextOptions = true;
            this.colSendNum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSendNum.AppearanceHeader.Options.UseTextOptions = true;
            this.colSendNum.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSendNum.Caption = "已派件数";
            this.colSendNum.FieldName = "SendNum";
            this.colSendNum.Name = "colSendNum";
            this.colSendNum.Visible = true;
            this.colSendNum.VisibleIndex = 6;
            this.colSendNum.Width = 97;
            // 
            // colSendFaildNum
            // 
            this.colSendFaildNum.AppearanceCell.ForeColor = System.Drawing.Color.Red;
            this.colSendFaildNum.AppearanceCell.Options.UseForeColor = true;
            this.colSendFaildNum.AppearanceCell.Options.UseTextOptions = true;
            this.colSendFaildNum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSendFaildNum.AppearanceHeader.Options.UseTextOptions = true;
            this.colSendFaildNum.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSendFaildNum.Caption = "派件失败数";
            this.colSendFaildNum.FieldName = "SendFaildNum";
            this.colSendFaildNum.Name = "colSendFaildNum";
            this.colSendFaildNum.Visible = true;
            this.colSendFaildNum.VisibleIndex = 7;
            this.colSendFaildNum.Width = 88;
            // 
            // colOperator
            // 
            this.colOperator.Caption = "操作";
            this.colOperator.ColumnEdit = this.btnOperator;
            this.colOperator.Name = "colOperator";
            this.colOperator.Visible = true;
            this.colOperator.VisibleIndex = 8;
            this.colOperator.Width = 124;
            // 
            // btnOperator
            // 
            this.btnOperator.AutoHeight = false;
            this.btnOperator.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "查看详情", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "代派", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.btnOperator.Name = "btnOperator";
            this.btnOperator.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnOperator.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnOperator_ButtonClick);
            // 
            // lueUploadStatus
            // 
            this.lueUploadStatus.AutoHeight = false;
            this.lueUploadStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueUploadStatus.Name = "lueUploadStatus";
            // 
            // repositoryItemFontEdit1
            // 
            this.repositoryItemFontEdit1.AutoHeight = false;
            this.repositoryItemFontEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemFontEdit1.Name = "repositoryItemFontEdit1";
            // 
            // FrmToBeSendList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(817, 543);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = "FrmToBeSendList";
            this.Text = "派件明细";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmToBeSendList_FormClosed);
            this.Load += new System.EventHandler(this.FrmToBeSendList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvSendInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOperator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueUploadStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView grvSendInfo;
        private DevExpress.XtraGrid.Columns.GridColumn colOrgName;
        private DevExpress.XtraGrid.Columns.GridColumn colDatoubi;
        private DevExpress.XtraGrid.Columns.GridColumn colEmpCode;
        private DevExpress.XtraGrid.Columns.GridColumn colEmpName;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalNum;
        private DevExpress.XtraGrid.Columns.GridColumn colSendNum;
        private DevExpress.XtraGrid.Columns.GridColumn colSendFaildNum;
        private DevExpress.XtraGrid.Columns.GridColumn colOperator;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnOperator;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueUploadStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemFontEdit repositoryItemFontEdit1;
        private DevExpress.XtraEditors.LabelControl lblMsg;
        private DevExpress.XtraEditors.SimpleButton btnGoBack;
    }
}
