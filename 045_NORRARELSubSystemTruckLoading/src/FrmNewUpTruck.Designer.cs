namespace NORRAREL.SubSystem.TruckLoading
{
    partial class FrmNewUpTruck
    {
        private System.ComponentModel.IContainer components;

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
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.lueUploadStatus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.upCarBindingSource = new System.Windows.Forms.BindingSource();
            this.getFocusChangeColorProvider1 = new NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider();
            this.txtCarTag = new DevExpress.XtraEditors.TextEdit();
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.txtNexOrg = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.txtLine = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.txtLineName = new DevExpress.XtraEditors.TextEdit();
            this.txtNexOrgName = new DevExpress.XtraEditors.TextEdit();
            this.txtScan = new DevExpress.XtraEditors.TextEdit();
            this.chkExtraCar = new DevExpress.XtraEditors.CheckEdit();
            this.chkLock = new DevExpress.XtraEditors.CheckEdit();
            this.txtLineFreq = new DevExpress.XtraEditors.LookUpEdit();
            this.txtIOType = new DevExpress.XtraEditors.LookUpEdit();
            this.plcTop = new DevExpress.XtraEditors.PanelControl();
            this.lblVioceLayed = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.grvUpCarControl = new DevExpress.XtraGrid.GridControl();
            this.grvUpCarView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBarcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCarTag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIOType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNextOrg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLine = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUploadStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUploadResult = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lueIoTType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnOneLoad = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.grpSelfOpList = new DevExpress.XtraEditors.GroupControl();
            this.openList = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.closeList = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.lblCurrOrder = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.lblMax = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.lblAveNo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.lblActionNo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalTime = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblStartTime = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblActionSiteName = new DevExpress.XtraEditors.LabelControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.lblScannedNo = new DevExpress.XtraEditors.LabelControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.lblShowErrorMsg = new DevExpress.XtraEditors.LabelControl();
            this.grpCarSignInfo = new DevExpress.XtraEditors.GroupControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblTransportOrderCode = new DevExpress.XtraEditors.LabelControl();
            this.lblDesOrg = new DevExpress.XtraEditors.LabelControl();
            this.lblBackOrderCode = new DevExpress.XtraEditors.LabelControl();
            this.lblSign1 = new DevExpress.XtraEditors.LabelControl();
            this.lblSign2 = new DevExpress.XtraEditors.LabelControl();
            this.btnSelectStation = new DevExpress.XtraEditors.SimpleButton();
            this.lblEmp = new DevExpress.XtraEditors.LabelControl();
            this.btnSelectLine = new DevExpress.XtraEditors.SimpleButton();
            this.lblSign4 = new DevExpress.XtraEditors.LabelControl();
            this.lblScan = new DevExpress.XtraEditors.LabelControl();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.lueUploadStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upCarBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNexOrg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNexOrgName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExtraCar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineFreq.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIOType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plcTop)).BeginInit();
            this.plcTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grvUpCarControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvUpCarView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueIoTType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSelfOpList)).BeginInit();
            this.grpSelfOpList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpCarSignInfo)).BeginInit();
            this.grpCarSignInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // lueUploadStatus
            // 
            this.lueUploadStatus.AutoHeight = false;
            this.lueUploadStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueUploadStatus.Name = "lueUploadStatus";
            // 
            // upCarBindingSource
            // 
            this.upCarBindingSource.DataSource = typeof(NORRAREL.SubSystem.Service.Contract.Model.NewOpRecordTakingInfo);
            // 
            // txtCarTag
            // 
            this.txtCarTag.Enabled = false;
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtCarTag, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtCarTag.Location = new System.Drawing.Point(90, 43);
            this.txtCarTag.Name = "txtCarTag";
            this.txtCarTag.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtCarTag.Properties.Appearance.Options.UseBackColor = true;
            this.txtCarTag.Size = new System.Drawing.Size(235, 20);
            this.txtCarTag.TabIndex = 16;
            this.txtCarTag.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCarTag_KeyDown);
            // 
            // txtBarCode
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtBarCode, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtBarCode.Location = new System.Drawing.Point(394, 44);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(235, 20);
            this.txtBarCode.TabIndex = 15;
            // 
            // txtNexOrg
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtNexOrg, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtNexOrg.ItemCount = 0;
            this.txtNexOrg.Location = new System.Drawing.Point(90, 118);
            this.txtNexOrg.Name = "txtNexOrg";
            this.txtNexOrg.PopupOffset = new System.Drawing.Point(12, 0);
            this.txtNexOrg.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.txtNexOrg.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtNexOrg.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Minus, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.txtNexOrg.SelectAll = false;
            this.txtNexOrg.SelectItem = null;
            this.txtNexOrg.SelectValue = null;
            this.txtNexOrg.Size = new System.Drawing.Size(235, 20);
            this.txtNexOrg.TabIndex = 1;
            this.txtNexOrg.TriggersEnabled = true;
            this.txtNexOrg.ItemSelected += new System.Action<object>(this.txtNexOrg_ItemSelected);
            this.txtNexOrg.EditValueChanged += new System.EventHandler(this.txtNexOrg_EditValueChanged);
            this.txtNexOrg.Leave += new System.EventHandler(this.txtNexOrg_Leave);
            // 
            // txtLine
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtLine, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtLine.ItemCount = 0;
            this.txtLine.Location = new System.Drawing.Point(90, 88);
            this.txtLine.Name = "txtLine";
            this.txtLine.PopupOffset = new System.Drawing.Point(12, 0);
            this.txtLine.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.txtLine.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtLine.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Minus, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.txtLine.SelectAll = false;
            this.txtLine.SelectItem = null;
            this.txtLine.SelectValue = null;
            this.txtLine.Size = new System.Drawing.Size(235, 20);
            this.txtLine.TabIndex = 3;
            this.txtLine.TriggersEnabled = true;
            this.txtLine.ItemSelected += new System.Action<object>(this.txtLine_ItemSelected);
            this.txtLine.EditValueChanged += new System.EventHandler(this.txtLine_EditValueChanged);
            this.txtLine.Leave += new System.EventHandler(this.txtLine_Leave);
            // 
            // txtLineName
            // 
            this.txtLineName.Enabled = false;
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtLineName, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtLineName.Location = new System.Drawing.Point(376, 88);
            this.txtLineName.Name = "txtLineName";
            this.txtLineName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtLineName.Properties.Appearance.Options.UseBackColor = true;
            this.txtLineName.Size = new System.Drawing.Size(253, 20);
            this.txtLineName.TabIndex = 0;
            // 
            // txtNexOrgName
            // 
            this.txtNexOrgName.Enabled = false;
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtNexOrgName, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtNexOrgName.Location = new System.Drawing.Point(376, 118);
            this.txtNexOrgName.Name = "txtNexOrgName";
            this.txtNexOrgName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtNexOrgName.Properties.Appearance.Options.UseBackColor = true;
            this.txtNexOrgName.Size = new System.Drawing.Size(253, 20);
            this.txtNexOrgName.TabIndex = 0;
            // 
            // txtScan
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtScan, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtScan.Location = new System.Drawing.Point(96, 266);
            this.txtScan.Name = "txtScan";
            this.txtScan.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtScan.Properties.Appearance.Options.UseFont = true;
            this.txtScan.Properties.AutoHeight = false;
            this.txtScan.Size = new System.Drawing.Size(430, 40);
            this.txtScan.TabIndex = 51;
            this.txtScan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtScan_KeyDown);
            // 
            // chkExtraCar
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.chkExtraCar, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.chkExtraCar.Location = new System.Drawing.Point(333, 164);
            this.chkExtraCar.Name = "chkExtraCar";
            this.chkExtraCar.Properties.Caption = "加班车    备注: 如果是加班车请勾选";
            this.chkExtraCar.Size = new System.Drawing.Size(211, 19);
            this.chkExtraCar.TabIndex = 68;
            // 
            // chkLock
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.chkLock, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.chkLock.Location = new System.Drawing.Point(333, 195);
            this.chkLock.Name = "chkLock";
            this.chkLock.Properties.Caption = "锁定";
            this.chkLock.Size = new System.Drawing.Size(62, 19);
            this.chkLock.TabIndex = 67;
            this.chkLock.CheckedChanged += new System.EventHandler(this.chkLock_CheckedChanged);
            // 
            // txtLineFreq
            // 
            this.txtLineFreq.EditValue = "";
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtLineFreq, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtLineFreq.Location = new System.Drawing.Point(90, 163);
            this.txtLineFreq.Name = "txtLineFreq";
            this.txtLineFreq.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtLineFreq.Size = new System.Drawing.Size(235, 20);
            this.txtLineFreq.TabIndex = 73;
            // 
            // txtIOType
            // 
            this.txtIOType.EditValue = "";
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtIOType, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtIOType.Location = new System.Drawing.Point(90, 194);
            this.txtIOType.Name = "txtIOType";
            this.txtIOType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtIOType.Size = new System.Drawing.Size(235, 20);
            this.txtIOType.TabIndex = 74;
            // 
            // plcTop
            // 
            this.plcTop.Controls.Add(this.lblVioceLayed);
            this.plcTop.Controls.Add(this.panelControl1);
            this.plcTop.Controls.Add(this.panelControl2);
            this.plcTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plcTop.Location = new System.Drawing.Point(0, 0);
            this.plcTop.Name = "plcTop";
            this.plcTop.Size = new System.Drawing.Size(1153, 716);
            this.plcTop.TabIndex = 7;
            // 
            // lblVioceLayed
            // 
            this.lblVioceLayed.Appearance.Font = new System.Drawing.Font("Tahoma", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVioceLayed.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.lblVioceLayed.Location = new System.Drawing.Point(736, 268);
            this.lblVioceLayed.Name = "lblVioceLayed";
            this.lblVioceLayed.Size = new System.Drawing.Size(0, 42);
            this.lblVioceLayed.TabIndex = 52;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.panelControl3);
            this.panelControl1.Controls.Add(this.panelControl4);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(2, 333);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1149, 381);
            this.panelControl1.TabIndex = 50;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.grvUpCarControl);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(2, 54);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1145, 325);
            this.panelControl3.TabIndex = 6;
            // 
            // grvUpCarControl
            // 
            this.grvUpCarControl.DataSource = this.upCarBindingSource;
            this.grvUpCarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grvUpCarControl.Location = new System.Drawing.Point(0, 0);
            this.grvUpCarControl.MainView = this.grvUpCarView;
            this.grvUpCarControl.Name = "grvUpCarControl";
            this.grvUpCarControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lueUploadStatus,
            this.lueIoTType});
            this.grvUpCarControl.Size = new System.Drawing.Size(1145, 325);
            this.grvUpCarControl.TabIndex = 14;
            this.grvUpCarControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvUpCarView});
            // 
            // grvUpCarView
            // 
            this.grvUpCarView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBarcode,
            this.colCarTag,
            this.colIOType,
            this.colNextOrg,
            this.colLine,
            this.colCreateTime,
            this.colUploadStatus,
            this.colUploadResult});
            this.grvUpCarView.GridControl = this.grvUpCarControl;
            this.grvUpCarView.Name = "grvUpCarView";
            this.grvUpCarView.OptionsSelection.MultiSelect = true;
            this.grvUpCarView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.grvUpCarView.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.grvUpCarView.OptionsView.ColumnAutoWidth = false;
            this.grvUpCarView.OptionsView.ShowGroupPanel = false;
            this.grvUpCarView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView1_RowClick);
            // 
            // colBarcode
            // 
            this.colBarcode.Caption = "实物条码";
            this.colBarcode.FieldName = "WaybillNo";
            this.colBarcode.Name = "colBarcode";
            this.colBarcode.Visible = true;
            this.colBarcode.VisibleIndex = 1;
            this.colBarcode.Width = 140;
            // 
            // colCarTag
            // 
            this.colCarTag.Caption = "车签号";
            this.colCarTag.FieldName = "ContainerNo";
            this.colCarTag.Name = "colCarTag";
            this.colCarTag.Visible = true;
            this.colCarTag.VisibleIndex = 2;
            this.colCarTag.Width = 140;
            // 
            // colIOType
            // 
            this.colIOType.Caption = "收发类型";
            this.colIOType.FieldName = "IoTypeName";
            this.colIOType.Name = "colIOType";
            this.colIOType.Visible = true;
            this.colIOType.VisibleIndex = 3;
            this.colIOType.Width = 120;
            // 
            // colNextOrg
            // 
            this.colNextOrg.Caption = "下一网点";
            this.colNextOrg.FieldName = "NextOrgName";
            this.colNextOrg.Name = "colNextOrg";
            this.colNextOrg.Visible = true;
            this.colNextOrg.VisibleIndex = 4;
            this.colNextOrg.Width = 140;
            // 
            // colLine
            // 
            this.colLine.Caption = "线路";
            this.colLine.FieldName = "LineName";
            this.colLine.Name = "colLine";
            this.colLine.Visible = true;
            this.colLine.VisibleIndex = 5;
            this.colLine.Width = 160;
            // 
            // colCreateTime
            // 
            this.colCreateTime.Caption = "扫描时间";
            this.colCreateTime.FieldName = "CreateTime";
            this.colCreateTime.Name = "colCreateTime";
            this.colCreateTime.Visible = true;
            this.colCreateTime.VisibleIndex = 6;
            this.colCreateTime.Width = 140;
            // 
            // colUploadStatus
            // 
            this.colUploadStatus.Caption = "状态";
            this.colUploadStatus.ColumnEdit = this.lueUploadStatus;
            this.colUploadStatus.FieldName = "UploadStatus";
            this.colUploadStatus.Name = "colUploadStatus";
            this.colUploadStatus.Visible = true;
            this.colUploadStatus.VisibleIndex = 7;
            this.colUploadStatus.Width = 100;
            // 
            // colUploadResult
            // 
            this.colUploadResult.Caption = "提示/警告信息";
            this.colUploadResult.FieldName = "UploadResult";
            this.colUploadResult.Name = "colUploadResult";
            this.colUploadResult.Visible = true;
            this.colUploadResult.VisibleIndex = 8;
            this.colUploadResult.Width = 120;
            // 
            // lueIoTType
            // 
            this.lueIoTType.AutoHeight = false;
            this.lueIoTType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueIoTType.Name = "lueIoTType";
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.btnOneLoad);
            this.panelControl4.Controls.Add(this.btnDelete);
            this.panelControl4.Controls.Add(this.btnCancel);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(2, 2);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(1145, 52);
            this.panelControl4.TabIndex = 7;
            // 
            // btnOneLoad
            // 
            this.btnOneLoad.Location = new System.Drawing.Point(222, 15);
            this.btnOneLoad.Name = "btnOneLoad";
            this.btnOneLoad.Size = new System.Drawing.Size(92, 23);
            this.btnOneLoad.TabIndex = 3;
            this.btnOneLoad.Text = "一键上车";
            this.btnOneLoad.Click += new System.EventHandler(this.btnOneLoad_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(30, 15);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "删除(F2)";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(125, 15);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消(F3)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.grpSelfOpList);
            this.panelControl2.Controls.Add(this.panelControl5);
            this.panelControl2.Controls.Add(this.panelControl7);
            this.panelControl2.Controls.Add(this.grpCarSignInfo);
            this.panelControl2.Controls.Add(this.lblScan);
            this.panelControl2.Controls.Add(this.txtScan);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(2, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1149, 331);
            this.panelControl2.TabIndex = 53;
            // 
            // grpSelfOpList
            // 
            this.grpSelfOpList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSelfOpList.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.grpSelfOpList.AppearanceCaption.ForeColor = System.Drawing.Color.DarkOrchid;
            this.grpSelfOpList.AppearanceCaption.Options.UseFont = true;
            this.grpSelfOpList.AppearanceCaption.Options.UseForeColor = true;
            this.grpSelfOpList.Controls.Add(this.openList);
            this.grpSelfOpList.Controls.Add(this.closeList);
            this.grpSelfOpList.Controls.Add(this.lblCurrOrder);
            this.grpSelfOpList.Controls.Add(this.labelControl16);
            this.grpSelfOpList.Controls.Add(this.lblMax);
            this.grpSelfOpList.Controls.Add(this.labelControl18);
            this.grpSelfOpList.Controls.Add(this.lblAveNo);
            this.grpSelfOpList.Controls.Add(this.labelControl10);
            this.grpSelfOpList.Controls.Add(this.lblActionNo);
            this.grpSelfOpList.Controls.Add(this.labelControl14);
            this.grpSelfOpList.Controls.Add(this.lblTotalTime);
            this.grpSelfOpList.Controls.Add(this.labelControl4);
            this.grpSelfOpList.Controls.Add(this.lblStartTime);
            this.grpSelfOpList.Controls.Add(this.labelControl5);
            this.grpSelfOpList.Controls.Add(this.lblActionSiteName);
            this.grpSelfOpList.Location = new System.Drawing.Point(926, 5);
            this.grpSelfOpList.Name = "grpSelfOpList";
            this.grpSelfOpList.Size = new System.Drawing.Size(220, 240);
            this.grpSelfOpList.TabIndex = 58;
            this.grpSelfOpList.Text = "个人操作统计榜";
            // 
            // openList
            // 
            this.openList.Appearance.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Bold);
            this.openList.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.openList.Appearance.LinkColor = System.Drawing.Color.DarkMagenta;
            this.openList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.openList.Location = new System.Drawing.Point(2, 2);
            this.openList.Name = "openList";
            this.openList.Size = new System.Drawing.Size(8, 17);
            this.openList.TabIndex = 18;
            this.openList.Text = "<<";
            this.openList.Visible = false;
            this.openList.Click += new System.EventHandler(this.openList_Click);
            // 
            // closeList
            // 
            this.closeList.Appearance.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Bold);
            this.closeList.Appearance.LinkColor = System.Drawing.Color.DarkMagenta;
            this.closeList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closeList.Location = new System.Drawing.Point(2, 1);
            this.closeList.Name = "closeList";
            this.closeList.Size = new System.Drawing.Size(8, 17);
            this.closeList.TabIndex = 17;
            this.closeList.Text = ">";
            this.closeList.Click += new System.EventHandler(this.closeList_Click);
            // 
            // lblCurrOrder
            // 
            this.lblCurrOrder.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblCurrOrder.Location = new System.Drawing.Point(96, 210);
            this.lblCurrOrder.Name = "lblCurrOrder";
            this.lblCurrOrder.Size = new System.Drawing.Size(0, 14);
            this.lblCurrOrder.TabIndex = 12;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(12, 210);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(72, 14);
            this.labelControl16.TabIndex = 11;
            this.labelControl16.Text = "当前班次排名";
            // 
            // lblMax
            // 
            this.lblMax.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblMax.Location = new System.Drawing.Point(96, 173);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(0, 14);
            this.lblMax.TabIndex = 10;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(13, 173);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(48, 14);
            this.labelControl18.TabIndex = 9;
            this.labelControl18.Text = "最高效率";
            // 
            // lblAveNo
            // 
            this.lblAveNo.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblAveNo.Location = new System.Drawing.Point(96, 137);
            this.lblAveNo.Name = "lblAveNo";
            this.lblAveNo.Size = new System.Drawing.Size(0, 14);
            this.lblAveNo.TabIndex = 8;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(12, 137);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(48, 14);
            this.labelControl10.TabIndex = 7;
            this.labelControl10.Text = "平均效率";
            // 
            // lblActionNo
            // 
            this.lblActionNo.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblActionNo.Location = new System.Drawing.Point(96, 102);
            this.lblActionNo.Name = "lblActionNo";
            this.lblActionNo.Size = new System.Drawing.Size(0, 14);
            this.lblActionNo.TabIndex = 6;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(13, 102);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(72, 14);
            this.labelControl14.TabIndex = 5;
            this.labelControl14.Text = "累计操作件量";
            // 
            // lblTotalTime
            // 
            this.lblTotalTime.Appearance.ForeColor = System.Drawing.Color.Green;
            this.lblTotalTime.Location = new System.Drawing.Point(97, 70);
            this.lblTotalTime.Name = "lblTotalTime";
            this.lblTotalTime.Size = new System.Drawing.Size(0, 14);
            this.lblTotalTime.TabIndex = 4;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(13, 70);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(72, 14);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "本次操作时长";
            // 
            // lblStartTime
            // 
            this.lblStartTime.Location = new System.Drawing.Point(97, 39);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(0, 14);
            this.lblStartTime.TabIndex = 2;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(14, 39);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(72, 14);
            this.labelControl5.TabIndex = 1;
            this.labelControl5.Text = "开始操作时间";
            // 
            // lblActionSiteName
            // 
            this.lblActionSiteName.Location = new System.Drawing.Point(131, 2);
            this.lblActionSiteName.Name = "lblActionSiteName";
            this.lblActionSiteName.Size = new System.Drawing.Size(0, 14);
            this.lblActionSiteName.TabIndex = 0;
            // 
            // panelControl5
            // 
            this.panelControl5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl5.Controls.Add(this.labelControl9);
            this.panelControl5.Controls.Add(this.lblScannedNo);
            this.panelControl5.Location = new System.Drawing.Point(681, 5);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(241, 240);
            this.panelControl5.TabIndex = 57;
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl9.Location = new System.Drawing.Point(20, 40);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(144, 31);
            this.labelControl9.TabIndex = 21;
            this.labelControl9.Text = "已扫描（件）";
            // 
            // lblScannedNo
            // 
            this.lblScannedNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScannedNo.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblScannedNo.Location = new System.Drawing.Point(22, 82);
            this.lblScannedNo.Name = "lblScannedNo";
            this.lblScannedNo.Size = new System.Drawing.Size(18, 39);
            this.lblScannedNo.TabIndex = 22;
            this.lblScannedNo.Text = "0";
            // 
            // panelControl7
            // 
            this.panelControl7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl7.Controls.Add(this.lblShowErrorMsg);
            this.panelControl7.Location = new System.Drawing.Point(546, 265);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(601, 65);
            this.panelControl7.TabIndex = 56;
            // 
            // lblShowErrorMsg
            // 
            this.lblShowErrorMsg.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShowErrorMsg.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblShowErrorMsg.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblShowErrorMsg.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblShowErrorMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShowErrorMsg.Location = new System.Drawing.Point(0, 0);
            this.lblShowErrorMsg.Name = "lblShowErrorMsg";
            this.lblShowErrorMsg.Size = new System.Drawing.Size(601, 0);
            this.lblShowErrorMsg.TabIndex = 53;
            // 
            // grpCarSignInfo
            // 
            this.grpCarSignInfo.Controls.Add(this.labelControl3);
            this.grpCarSignInfo.Controls.Add(this.labelControl1);
            this.grpCarSignInfo.Controls.Add(this.txtIOType);
            this.grpCarSignInfo.Controls.Add(this.txtLineFreq);
            this.grpCarSignInfo.Controls.Add(this.chkExtraCar);
            this.grpCarSignInfo.Controls.Add(this.chkLock);
            this.grpCarSignInfo.Controls.Add(this.labelControl7);
            this.grpCarSignInfo.Controls.Add(this.labelControl6);
            this.grpCarSignInfo.Controls.Add(this.labelControl2);
            this.grpCarSignInfo.Controls.Add(this.lblTransportOrderCode);
            this.grpCarSignInfo.Controls.Add(this.txtLineName);
            this.grpCarSignInfo.Controls.Add(this.lblDesOrg);
            this.grpCarSignInfo.Controls.Add(this.txtNexOrg);
            this.grpCarSignInfo.Controls.Add(this.lblBackOrderCode);
            this.grpCarSignInfo.Controls.Add(this.lblSign1);
            this.grpCarSignInfo.Controls.Add(this.txtNexOrgName);
            this.grpCarSignInfo.Controls.Add(this.lblSign2);
            this.grpCarSignInfo.Controls.Add(this.btnSelectStation);
            this.grpCarSignInfo.Controls.Add(this.txtCarTag);
            this.grpCarSignInfo.Controls.Add(this.lblEmp);
            this.grpCarSignInfo.Controls.Add(this.btnSelectLine);
            this.grpCarSignInfo.Controls.Add(this.txtLine);
            this.grpCarSignInfo.Controls.Add(this.txtBarCode);
            this.grpCarSignInfo.Controls.Add(this.lblSign4);
            this.grpCarSignInfo.Location = new System.Drawing.Point(5, 5);
            this.grpCarSignInfo.Name = "grpCarSignInfo";
            this.grpCarSignInfo.Size = new System.Drawing.Size(670, 240);
            this.grpCarSignInfo.TabIndex = 49;
            this.grpCarSignInfo.Text = "快件信息";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl3.Location = new System.Drawing.Point(13, 197);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(7, 14);
            this.labelControl3.TabIndex = 76;
            this.labelControl3.Text = "*";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl1.Location = new System.Drawing.Point(13, 165);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(7, 14);
            this.labelControl1.TabIndex = 75;
            this.labelControl1.Text = "*";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.labelControl7.Location = new System.Drawing.Point(26, 196);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(48, 14);
            this.labelControl7.TabIndex = 66;
            this.labelControl7.Text = "收发类型";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.labelControl6.Location = new System.Drawing.Point(26, 165);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(48, 14);
            this.labelControl6.TabIndex = 65;
            this.labelControl6.Text = "线路频次";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl2.Location = new System.Drawing.Point(331, 49);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(7, 14);
            this.labelControl2.TabIndex = 48;
            this.labelControl2.Text = "*";
            // 
            // lblTransportOrderCode
            // 
            this.lblTransportOrderCode.Location = new System.Drawing.Point(38, 45);
            this.lblTransportOrderCode.Name = "lblTransportOrderCode";
            this.lblTransportOrderCode.Size = new System.Drawing.Size(36, 14);
            this.lblTransportOrderCode.TabIndex = 47;
            this.lblTransportOrderCode.Text = "车签号";
            // 
            // lblDesOrg
            // 
            this.lblDesOrg.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.lblDesOrg.Location = new System.Drawing.Point(50, 90);
            this.lblDesOrg.Name = "lblDesOrg";
            this.lblDesOrg.Size = new System.Drawing.Size(24, 14);
            this.lblDesOrg.TabIndex = 12;
            this.lblDesOrg.Text = "线路";
            // 
            // lblBackOrderCode
            // 
            this.lblBackOrderCode.Location = new System.Drawing.Point(341, 47);
            this.lblBackOrderCode.Name = "lblBackOrderCode";
            this.lblBackOrderCode.Size = new System.Drawing.Size(48, 14);
            this.lblBackOrderCode.TabIndex = 29;
            this.lblBackOrderCode.Text = "实物条码";
            // 
            // lblSign1
            // 
            this.lblSign1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSign1.Location = new System.Drawing.Point(15, 123);
            this.lblSign1.Name = "lblSign1";
            this.lblSign1.Size = new System.Drawing.Size(7, 14);
            this.lblSign1.TabIndex = 1;
            this.lblSign1.Text = "*";
            // 
            // lblSign2
            // 
            this.lblSign2.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSign2.Location = new System.Drawing.Point(37, 93);
            this.lblSign2.Name = "lblSign2";
            this.lblSign2.Size = new System.Drawing.Size(7, 14);
            this.lblSign2.TabIndex = 14;
            this.lblSign2.Text = "*";
            // 
            // btnSelectStation
            // 
            this.btnSelectStation.Location = new System.Drawing.Point(333, 118);
            this.btnSelectStation.Name = "btnSelectStation";
            this.btnSelectStation.Size = new System.Drawing.Size(34, 20);
            this.btnSelectStation.TabIndex = 0;
            this.btnSelectStation.Text = "选择";
            this.btnSelectStation.Click += new System.EventHandler(this.btnSelectStation_Click);
            // 
            // lblEmp
            // 
            this.lblEmp.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.lblEmp.Location = new System.Drawing.Point(26, 120);
            this.lblEmp.Name = "lblEmp";
            this.lblEmp.Size = new System.Drawing.Size(48, 14);
            this.lblEmp.TabIndex = 0;
            this.lblEmp.Text = "下一网点";
            // 
            // btnSelectLine
            // 
            this.btnSelectLine.Location = new System.Drawing.Point(333, 88);
            this.btnSelectLine.Name = "btnSelectLine";
            this.btnSelectLine.Size = new System.Drawing.Size(34, 20);
            this.btnSelectLine.TabIndex = 0;
            this.btnSelectLine.Text = "选择";
            this.btnSelectLine.Click += new System.EventHandler(this.btnSelectLine_Click);
            // 
            // lblSign4
            // 
            this.lblSign4.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSign4.Location = new System.Drawing.Point(26, 47);
            this.lblSign4.Name = "lblSign4";
            this.lblSign4.Size = new System.Drawing.Size(7, 14);
            this.lblSign4.TabIndex = 29;
            this.lblSign4.Text = "*";
            // 
            // lblScan
            // 
            this.lblScan.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScan.Location = new System.Drawing.Point(12, 271);
            this.lblScan.Name = "lblScan";
            this.lblScan.Size = new System.Drawing.Size(75, 29);
            this.lblScan.TabIndex = 37;
            this.lblScan.Text = "扫描区";
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            // 
            // FrmNewUpTruck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1153, 716);
            this.Controls.Add(this.plcTop);
            this.KeyPreview = true;
            this.Name = "FrmNewUpTruck";
            this.Text = "上车扫描";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmNewUpTruck_FormClosed);
            this.Load += new System.EventHandler(this.FrmNewUpTruck_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmNewUpTruck_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.lueUploadStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upCarBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNexOrg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNexOrgName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExtraCar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineFreq.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIOType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plcTop)).EndInit();
            this.plcTop.ResumeLayout(false);
            this.plcTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grvUpCarControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvUpCarView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueIoTType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSelfOpList)).EndInit();
            this.grpSelfOpList.ResumeLayout(false);
            this.grpSelfOpList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpCarSignInfo)).EndInit();
            this.grpCarSignInfo.ResumeLayout(false);
            this.grpCarSignInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            this.ResumeLayout(false);
        }

        private NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider getFocusChangeColorProvider1;
        private System.Windows.Forms.BindingSource upCarBindingSource;
        private DevExpress.XtraEditors.PanelControl plcTop;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.LabelControl lblScan;
        private DevExpress.XtraEditors.TextEdit txtCarTag;
        private DevExpress.XtraEditors.LabelControl lblSign4;
        private DevExpress.XtraEditors.LabelControl lblTransportOrderCode;
        private DevExpress.XtraEditors.TextEdit txtBarCode;
        private DevExpress.XtraEditors.LabelControl lblBackOrderCode;
        private NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox txtNexOrg;
        private NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox txtLine;
        private DevExpress.XtraEditors.TextEdit txtLineName;
        private DevExpress.XtraEditors.SimpleButton btnSelectLine;
        private DevExpress.XtraEditors.LabelControl lblDesOrg;
        private DevExpress.XtraEditors.TextEdit txtNexOrgName;
        private DevExpress.XtraEditors.SimpleButton btnSelectStation;
        private DevExpress.XtraEditors.LabelControl lblEmp;
        private DevExpress.XtraEditors.LabelControl lblSign2;
        private DevExpress.XtraEditors.LabelControl lblSign1;
        private DevExpress.XtraEditors.GroupControl grpCarSignInfo;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueUploadStatus;
        private DevExpress.XtraEditors.TextEdit txtScan;
        private DevExpress.XtraEditors.LabelControl lblVioceLayed;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit chkExtraCar;
        private DevExpress.XtraEditors.CheckEdit chkLock;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraGrid.GridControl grvUpCarControl;
        private DevExpress.XtraGrid.Views.Grid.GridView grvUpCarView;
        private DevExpress.XtraGrid.Columns.GridColumn colBarcode;
        private DevExpress.XtraGrid.Columns.GridColumn colCarTag;
        private DevExpress.XtraGrid.Columns.GridColumn colIOType;
        private DevExpress.XtraGrid.Columns.GridColumn colNextOrg;
        private DevExpress.XtraGrid.Columns.GridColumn colLine;
        private DevExpress.XtraGrid.Columns.GridColumn colCreateTime;
        private DevExpress.XtraGrid.Columns.GridColumn colUploadStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colUploadResult;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueIoTType;
        private DevExpress.XtraEditors.LookUpEdit txtLineFreq;
        private DevExpress.XtraEditors.LookUpEdit txtIOType;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.LabelControl lblShowErrorMsg;
        private DevExpress.XtraEditors.SimpleButton btnOneLoad;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl lblScannedNo;
        private DevExpress.XtraEditors.GroupControl grpSelfOpList;
        private DevExpress.XtraEditors.LabelControl lblCurrOrder;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl lblMax;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl lblAveNo;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl lblActionNo;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl lblTotalTime;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblStartTime;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lblActionSiteName;
        private DevExpress.XtraEditors.HyperlinkLabelControl openList;
        private DevExpress.XtraEditors.HyperlinkLabelControl closeList;
    }
}
