namespace NORRAREL.SubSystem.PackageBillPrinter
{
    partial class FrmPackageBillPrinter
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.getFocusChangeColorProvider1 = new NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider();
            this.txtPackageName = new DevExpress.XtraEditors.MemoEdit();
            this.rgProductType = new DevExpress.XtraEditors.RadioGroup();
            this.rgPackageType = new DevExpress.XtraEditors.RadioGroup();
            this.plcTop = new DevExpress.XtraEditors.PanelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.tcPackage = new DevExpress.XtraTab.XtraTabControl();
            this.tpPackageList = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.gcPackageList = new DevExpress.XtraGrid.GridControl();
            this.grvPackage = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcolCheckState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolPackageName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolTakeApartOrgName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolPackageType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolPrintNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.egPrintNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.ucPagerPackage = new NORRAREL.SubSystem.Common.UserControl.UcPager();
            this.tpOpRecordList = new DevExpress.XtraTab.XtraTabPage();
            this.gcOpList = new DevExpress.XtraGrid.GridControl();
            this.grvOpList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPackageNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPackageName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTakeApartOrgName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPackageTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBuildPageKindName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOpTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExpireTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrintState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOpOrgName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperator = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.ucPagerOpRecord = new NORRAREL.SubSystem.Common.UserControl.UcPager();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalNum = new DevExpress.XtraEditors.LabelControl();
            this.grpQuery = new DevExpress.XtraEditors.GroupControl();
            this.btnQueryPrintedNum = new DevExpress.XtraEditors.SimpleButton();
            this.btnQueryPrinted = new DevExpress.XtraEditors.SimpleButton();
            this.ucTxtOpenPackageArea = new NORRAREL.SubSystem.Common.UserControl.CustomCheckedListBoxControlExt();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.btnReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lblPackageName = new DevExpress.XtraEditors.LabelControl();
            this.queryWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.txtPackageName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgProductType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgPackageType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plcTop)).BeginInit();
            this.plcTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcPackage)).BeginInit();
            this.tcPackage.SuspendLayout();
            this.tpPackageList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPackageList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvPackage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            this.tpOpRecordList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcOpList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvOpList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpQuery)).BeginInit();
            this.grpQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPackageName
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtPackageName, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.No);
            this.txtPackageName.Location = new System.Drawing.Point(104, 45);
            this.txtPackageName.Name = "txtPackageName";
            this.txtPackageName.Size = new System.Drawing.Size(225, 98);
            this.txtPackageName.TabIndex = 16;
            // 
            // rgProductType
            // 
            this.rgProductType.EditValue = "1";
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.rgProductType, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.No);
            this.rgProductType.Location = new System.Drawing.Point(442, 118);
            this.rgProductType.Name = "rgProductType";
            this.rgProductType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgProductType.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rgProductType.Properties.Appearance.Options.UseBackColor = true;
            this.rgProductType.Properties.Appearance.Options.UseFont = true;
            this.rgProductType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgProductType.Properties.Columns = 2;
            this.rgProductType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("PT", "选项1"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("YZD", "选项2")});
            this.rgProductType.Size = new System.Drawing.Size(175, 23);
            this.rgProductType.TabIndex = 95;
            // 
            // rgPackageType
            // 
            this.rgPackageType.EditValue = "1";
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.rgPackageType, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.No);
            this.rgPackageType.Location = new System.Drawing.Point(442, 82);
            this.rgPackageType.Name = "rgPackageType";
            this.rgPackageType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgPackageType.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rgPackageType.Properties.Appearance.Options.UseBackColor = true;
            this.rgPackageType.Properties.Appearance.Options.UseFont = true;
            this.rgPackageType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgPackageType.Properties.Columns = 2;
            this.rgPackageType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("QY", "选项1"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("HK", "选项2")});
            this.rgPackageType.Size = new System.Drawing.Size(175, 23);
            this.rgPackageType.TabIndex = 96;
            // 
            // plcTop
            // 
            this.plcTop.Controls.Add(this.panelControl1);
            this.plcTop.Controls.Add(this.panelControl2);
            this.plcTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.plcTop.Location = new System.Drawing.Point(0, 0);
            this.plcTop.Name = "plcTop";
            this.plcTop.Size = new System.Drawing.Size(1244, 711);
            this.plcTop.TabIndex = 7;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.panelControl3);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(2, 175);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1240, 534);
            this.panelControl1.TabIndex = 50;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.tcPackage);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1240, 534);
            this.panelControl3.TabIndex = 6;
            // 
            // tcPackage
            // 
            this.tcPackage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcPackage.Location = new System.Drawing.Point(0, 0);
            this.tcPackage.Name = "tcPackage";
            this.tcPackage.SelectedTabPage = this.tpPackageList;
            this.tcPackage.Size = new System.Drawing.Size(1240, 534);
            this.tcPackage.TabIndex = 0;
            this.tcPackage.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpPackageList,
            this.tpOpRecordList});
            this.tcPackage.Click += new System.EventHandler(this.tcPackage_Click);
            // 
            // tpPackageList
            // 
            this.tpPackageList.Controls.Add(this.panelControl8);
            this.tpPackageList.Controls.Add(this.panelControl7);
            this.tpPackageList.Controls.Add(this.panelControl4);
            this.tpPackageList.Name = "tpPackageList";
            this.tpPackageList.Size = new System.Drawing.Size(1234, 505);
            this.tpPackageList.Text = "包签打印";
            // 
            // panelControl8
            // 
            this.panelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl8.Controls.Add(this.labelControl2);
            this.panelControl8.Controls.Add(this.btnPrint);
            this.panelControl8.Controls.Add(this.btnPreview);
            this.panelControl8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl8.Location = new System.Drawing.Point(0, 0);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new System.Drawing.Size(1234, 31);
            this.panelControl8.TabIndex = 62;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl2.Location = new System.Drawing.Point(8, 5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(408, 20);
            this.labelControl2.TabIndex = 23;
            this.labelControl2.Text = "温馨提示：包签有效期为10天，超期无法操作建包，请按需打印。";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(904, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 24);
            this.btnPrint.TabIndex = 92;
            this.btnPrint.Text = "提交打印";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(816, 3);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(75, 24);
            this.btnPreview.TabIndex = 91;
            this.btnPreview.Text = "预览";
            this.btnPreview.Visible = false;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // panelControl7
            // 
            this.panelControl7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl7.Controls.Add(this.gcPackageList);
            this.panelControl7.Location = new System.Drawing.Point(4, 33);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(1223, 424);
            this.panelControl7.TabIndex = 61;
            // 
            // gcPackageList
            // 
            this.gcPackageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPackageList.Location = new System.Drawing.Point(0, 0);
            this.gcPackageList.MainView = this.grvPackage;
            this.gcPackageList.Name = "gcPackageList";
            this.gcPackageList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.gcPackageList.Size = new System.Drawing.Size(1223, 424);
            this.gcPackageList.TabIndex = 61;
            this.gcPackageList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvPackage});
            // 
            // grvPackage
            // 
            this.grvPackage.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcolCheckState,
            this.gcolPackageName,
            this.gcolTakeApartOrgName,
            this.gcolPackageType,
            this.gcolPrintNum,
            this.egPrintNum});
            this.grvPackage.GridControl = this.gcPackageList;
            this.grvPackage.IndicatorWidth = 40;
            this.grvPackage.Name = "grvPackage";
            this.grvPackage.OptionsEditForm.EditFormColumnCount = 1;
            this.grvPackage.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.grvPackage.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.grvPackage.OptionsSelection.UseIndicatorForSelection = false;
            this.grvPackage.OptionsView.ColumnAutoWidth = false;
            this.grvPackage.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.False;
            this.grvPackage.OptionsView.ShowDetailButtons = false;
            this.grvPackage.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grvPackage.OptionsView.ShowGroupPanel = false;
            this.grvPackage.OptionsView.ShowIndicator = false;
            // 
            // gcolCheckState
            // 
            this.gcolCheckState.Caption = "选择";
            this.gcolCheckState.FieldName = "CheckState";
            this.gcolCheckState.Name = "gcolCheckState";
            this.gcolCheckState.Visible = true;
            this.gcolCheckState.VisibleIndex = 0;
            // 
            // gcolPackageName
            // 
            this.gcolPackageName.Caption = "包名称";
            this.gcolPackageName.FieldName = "PackageShowName";
            this.gcolPackageName.Name = "gcolPackageName";
            this.gcolPackageName.OptionsColumn.AllowEdit = false;
            this.gcolPackageName.Visible = true;
            this.gcolPackageName.VisibleIndex = 1;
            this.gcolPackageName.Width = 148;
            // 
            // gcolTakeApartOrgName
            // 
            this.gcolTakeApartOrgName.Caption = "拆包组织名称";
            this.gcolTakeApartOrgName.FieldName = "TakeApartOrgName";
            this.gcolTakeApartOrgName.Name = "gcolTakeApartOrgName";
            this.gcolTakeApartOrgName.OptionsColumn.AllowEdit = false;
            this.gcolTakeApartOrgName.Visible = true;
            this.gcolTakeApartOrgName.VisibleIndex = 2;
            this.gcolTakeApartOrgName.Width = 128;
            // 
            // gcolPackageType
            // 
            this.gcolPackageType.Caption = "建包类型";
            this.gcolPackageType.FieldName = "PackageTypeName";
            this.gcolPackageType.Name = "gcolPackageType";
            this.gcolPackageType.Visible = true;
            this.gcolPackageType.VisibleIndex = 3;
            // 
            // gcolPrintNum
            // 
            this.gcolPrintNum.Caption = "打印数量";
            this.gcolPrintNum.FieldName = "NotPrintNum";
            this.gcolPrintNum.Name = "gcolPrintNum";
            this.gcolPrintNum.Width = 148;
            // 
            // egPrintNum
            // 
            this.egPrintNum.Caption = "打印数量";
            this.egPrintNum.ColumnEdit = this.repositoryItemMemoEdit1;
            this.egPrintNum.FieldName = "NotPrintNum";
            this.egPrintNum.Name = "egPrintNum";
            this.egPrintNum.Visible = true;
            this.egPrintNum.VisibleIndex = 4;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            this.repositoryItemMemoEdit1.EditValueChanged += new System.EventHandler(this.repositoryItemMemoEdit1_EditValueChanged);
            this.repositoryItemMemoEdit1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemMemoEdit1_KeyDown);
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.ucPagerPackage);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Location = new System.Drawing.Point(0, 467);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(1234, 38);
            this.panelControl4.TabIndex = 57;
            // 
            // ucPagerPackage
            // 
            this.ucPagerPackage.Location = new System.Drawing.Point(300, 6);
            this.ucPagerPackage.Name = "ucPagerPackage";
            this.ucPagerPackage.Size = new System.Drawing.Size(780, 25);
            this.ucPagerPackage.TabIndex = 0;
            // 
            // tpOpRecordList
            // 
            this.tpOpRecordList.Controls.Add(this.gcOpList);
            this.tpOpRecordList.Controls.Add(this.panelControl5);
            this.tpOpRecordList.Name = "tpOpRecordList";
            this.tpOpRecordList.Size = new System.Drawing.Size(1234, 505);
            this.tpOpRecordList.Text = "已打印列表";
            // 
            // gcOpList
            // 
            this.gcOpList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcOpList.Location = new System.Drawing.Point(0, 0);
            this.gcOpList.MainView = this.grvOpList;
            this.gcOpList.Name = "gcOpList";
            this.gcOpList.Size = new System.Drawing.Size(1234, 467);
            this.gcOpList.TabIndex = 59;
            this.gcOpList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvOpList});
            // 
            // grvOpList
            // 
            this.grvOpList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPackageNo,
            this.colPackageName,
            this.colTakeApartOrgName,
            this.colPackageTypeName,
            this.colBuildPageKindName,
            this.colOpTime,
            this.colExpireTime,
            this.colPrintState,
            this.colOpOrgName,
            this.colOperator});
            this.grvOpList.GridControl = this.gcOpList;
            this.grvOpList.IndicatorWidth = 40;
            this.grvOpList.Name = "grvOpList";
            this.grvOpList.OptionsEditForm.EditFormColumnCount = 1;
            this.grvOpList.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.grvOpList.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.grvOpList.OptionsSelection.UseIndicatorForSelection = false;
            this.grvOpList.OptionsView.ColumnAutoWidth = false;
            this.grvOpList.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.False;
            this.grvOpList.OptionsView.ShowDetailButtons = false;
            this.grvOpList.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grvOpList.OptionsView.ShowGroupPanel = false;
            this.grvOpList.OptionsView.ShowIndicator = false;
            // 
            // colPackageNo
            // 
            this.colPackageNo.Caption = "包签号";
            this.colPackageNo.FieldName = "WaybillNo";
            this.colPackageNo.Name = "colPackageNo";
            this.colPackageNo.Visible = true;
            this.colPackageNo.VisibleIndex = 0;
            this.colPackageNo.Width = 148;
            // 
            // colPackageName
            // 
            this.colPackageName.Caption = "包名称";
            this.colPackageName.FieldName = "PackageName";
            this.colPackageName.Name = "colPackageName";
            this.colPackageName.Visible = true;
            this.colPackageName.VisibleIndex = 1;
            this.colPackageName.Width = 148;
            // 
            // colTakeApartOrgName
            // 
            this.colTakeApartOrgName.Caption = "拆包地";
            this.colTakeApartOrgName.FieldName = "TakeApartOrgName";
            this.colTakeApartOrgName.Name = "colTakeApartOrgName";
            this.colTakeApartOrgName.Visible = true;
            this.colTakeApartOrgName.VisibleIndex = 2;
            this.colTakeApartOrgName.Width = 128;
            // 
            // colPackageTypeName
            // 
            this.colPackageTypeName.Caption = "建包类型";
            this.colPackageTypeName.FieldName = "PackageTypeName";
            this.colPackageTypeName.Name = "colPackageTypeName";
            this.colPackageTypeName.Visible = true;
            this.colPackageTypeName.VisibleIndex = 3;
            this.colPackageTypeName.Width = 148;
            // 
            // colBuildPageKindName
            // 
            this.colBuildPageKindName.Caption = "产品类型";
            this.colBuildPageKindName.FieldName = "BuildPageKindName";
            this.colBuildPageKindName.Name = "colBuildPageKindName";
            this.colBuildPageKindName.Visible = true;
            this.colBuildPageKindName.VisibleIndex = 4;
            // 
            // colOpTime
            // 
            this.colOpTime.Caption = "打印时间";
            this.colOpTime.FieldName = "OpTime";
            this.colOpTime.Name = "colOpTime";
            this.colOpTime.Visible = true;
            this.colOpTime.VisibleIndex = 5;
            this.colOpTime.Width = 128;
            // 
            // colExpireTime
            // 
            this.colExpireTime.Caption = "过期时间";
            this.colExpireTime.FieldName = "ExpireTime";
            this.colExpireTime.Name = "colExpireTime";
            this.colExpireTime.Visible = true;
            this.colExpireTime.VisibleIndex = 6;
            this.colExpireTime.Width = 128;
            // 
            // colPrintState
            // 
            this.colPrintState.Caption = "打印状态";
            this.colPrintState.FieldName = "PrintState";
            this.colPrintState.Name = "colPrintState";
            // 
            // colOpOrgName
            // 
            this.colOpOrgName.Caption = "操作网点";
            this.colOpOrgName.FieldName = "OpOrgName";
            this.colOpOrgName.Name = "colOpOrgName";
            this.colOpOrgName.Visible = true;
            this.colOpOrgName.VisibleIndex = 7;
            this.colOpOrgName.Width = 128;
            // 
            // colOperator
            // 
            this.colOperator.Caption = "操作人";
            this.colOperator.FieldName = "Operator";
            this.colOperator.Name = "colOperator";
            this.colOperator.Visible = true;
            this.colOperator.VisibleIndex = 8;
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.ucPagerOpRecord);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl5.Location = new System.Drawing.Point(0, 467);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(1234, 38);
            this.panelControl5.TabIndex = 57;
            // 
            // ucPagerOpRecord
            // 
            this.ucPagerOpRecord.Location = new System.Drawing.Point(300, 6);
            this.ucPagerOpRecord.Name = "ucPagerOpRecord";
            this.ucPagerOpRecord.Size = new System.Drawing.Size(780, 25);
            this.ucPagerOpRecord.TabIndex = 0;
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.panelControl6);
            this.panelControl2.Controls.Add(this.grpQuery);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(2, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1240, 173);
            this.panelControl2.TabIndex = 53;
            // 
            // panelControl6
            // 
            this.panelControl6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl6.Controls.Add(this.labelControl1);
            this.panelControl6.Controls.Add(this.lblTotalNum);
            this.panelControl6.Location = new System.Drawing.Point(959, 10);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(276, 162);
            this.panelControl6.TabIndex = 98;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Location = new System.Drawing.Point(20, 40);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(96, 31);
            this.labelControl1.TabIndex = 25;
            this.labelControl1.Text = "包签总量";
            // 
            // lblTotalNum
            // 
            this.lblTotalNum.Appearance.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotalNum.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblTotalNum.Location = new System.Drawing.Point(22, 82);
            this.lblTotalNum.Name = "lblTotalNum";
            this.lblTotalNum.Size = new System.Drawing.Size(18, 39);
            this.lblTotalNum.TabIndex = 22;
            this.lblTotalNum.Text = "0";
            // 
            // grpQuery
            // 
            this.grpQuery.Controls.Add(this.btnQueryPrintedNum);
            this.grpQuery.Controls.Add(this.btnQueryPrinted);
            this.grpQuery.Controls.Add(this.rgPackageType);
            this.grpQuery.Controls.Add(this.rgProductType);
            this.grpQuery.Controls.Add(this.ucTxtOpenPackageArea);
            this.grpQuery.Controls.Add(this.labelControl4);
            this.grpQuery.Controls.Add(this.labelControl3);
            this.grpQuery.Controls.Add(this.btnReset);
            this.grpQuery.Controls.Add(this.btnQuery);
            this.grpQuery.Controls.Add(this.labelControl6);
            this.grpQuery.Controls.Add(this.lblPackageName);
            this.grpQuery.Controls.Add(this.txtPackageName);
            this.grpQuery.Location = new System.Drawing.Point(2, 10);
            this.grpQuery.Name = "grpQuery";
            this.grpQuery.Size = new System.Drawing.Size(951, 162);
            this.grpQuery.TabIndex = 49;
            this.grpQuery.Text = "包签查询";
            // 
            // btnQueryPrintedNum
            // 
            this.btnQueryPrintedNum.Location = new System.Drawing.Point(831, 40);
            this.btnQueryPrintedNum.Name = "btnQueryPrintedNum";
            this.btnQueryPrintedNum.Size = new System.Drawing.Size(92, 24);
            this.btnQueryPrintedNum.TabIndex = 98;
            this.btnQueryPrintedNum.Text = "查询打印数量";
            this.btnQueryPrintedNum.Click += new System.EventHandler(this.btnQueryPrintedNum_Click);
            // 
            // btnQueryPrinted
            // 
            this.btnQueryPrinted.Location = new System.Drawing.Point(831, 81);
            this.btnQueryPrinted.Name = "btnQueryPrinted";
            this.btnQueryPrinted.Size = new System.Drawing.Size(92, 24);
            this.btnQueryPrinted.TabIndex = 97;
            this.btnQueryPrinted.Text = "查询打印明细";
            this.btnQueryPrinted.Click += new System.EventHandler(this.btnQueryPrinted_Click);
            // 
            // ucTxtOpenPackageArea
            // 
            this.ucTxtOpenPackageArea.DataSource = null;
            this.ucTxtOpenPackageArea.DisplayDataSource = false;
            this.ucTxtOpenPackageArea.DisplayMember = "Name";
            this.ucTxtOpenPackageArea.EditValue = null;
            this.ucTxtOpenPackageArea.FilterMember = "Name,Code";
            this.ucTxtOpenPackageArea.IsCheckedBox = false;
            this.ucTxtOpenPackageArea.Location = new System.Drawing.Point(448, 44);
            this.ucTxtOpenPackageArea.Name = "ucTxtOpenPackageArea";
            this.ucTxtOpenPackageArea.ShowRecord = false;
            this.ucTxtOpenPackageArea.Size = new System.Drawing.Size(261, 20);
            this.ucTxtOpenPackageArea.TabIndex = 93;
            this.ucTxtOpenPackageArea.ValueMember = "Code";
            this.ucTxtOpenPackageArea.EditValueChanged += new System.EventHandler(this.ucCheckedListExt_EditValueChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(370, 123);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(48, 14);
            this.labelControl4.TabIndex = 47;
            this.labelControl4.Text = "产品类型";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(370, 87);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 85;
            this.labelControl3.Text = "建包类型";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(725, 81);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 0;
            this.btnReset.Text = "重置";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(725, 40);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 24);
            this.btnQuery.TabIndex = 0;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(370, 47);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(72, 14);
            this.labelControl6.TabIndex = 85;
            this.labelControl6.Text = "拆包组织名称";
            // 
            // lblPackageName
            // 
            this.lblPackageName.Location = new System.Drawing.Point(44, 47);
            this.lblPackageName.Name = "lblPackageName";
            this.lblPackageName.Size = new System.Drawing.Size(36, 14);
            this.lblPackageName.TabIndex = 47;
            this.lblPackageName.Text = "包名称";
            // 
            // queryWorker
            // 
            this.queryWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.queryWorker_DoWork);
            this.queryWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.queryWorker_RunWorkerCompleted);
            // 
            // FrmPackageBillPrinter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1244, 711);
            this.Controls.Add(this.plcTop);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(1260, 700);
            this.Name = "FrmPackageBillPrinter";
            this.Text = "包签打印";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_FormClosed);
            this.Load += new System.EventHandler(this.Frm_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Frm_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.txtPackageName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgProductType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgPackageType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plcTop)).EndInit();
            this.plcTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcPackage)).EndInit();
            this.tcPackage.ResumeLayout(false);
            this.tpPackageList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            this.panelControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcPackageList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvPackage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.tpOpRecordList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcOpList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvOpList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.panelControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpQuery)).EndInit();
            this.grpQuery.ResumeLayout(false);
            this.grpQuery.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider getFocusChangeColorProvider1;
        private DevExpress.XtraEditors.PanelControl plcTop;
        private DevExpress.XtraEditors.SimpleButton btnReset;
        private DevExpress.XtraEditors.SimpleButton btnQuery;
        private DevExpress.XtraEditors.LabelControl lblPackageName;
        private DevExpress.XtraEditors.GroupControl grpQuery;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.MemoEdit txtPackageName;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraTab.XtraTabControl tcPackage;
        private DevExpress.XtraTab.XtraTabPage tpPackageList;
        private DevExpress.XtraTab.XtraTabPage tpOpRecordList;
        private NORRAREL.SubSystem.Common.UserControl.CustomCheckedListBoxControlExt ucTxtOpenPackageArea;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private NORRAREL.SubSystem.Common.UserControl.UcPager ucPagerPackage;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private NORRAREL.SubSystem.Common.UserControl.UcPager ucPagerOpRecord;
        private System.ComponentModel.BackgroundWorker queryWorker;
        private DevExpress.XtraGrid.GridControl gcOpList;
        private DevExpress.XtraGrid.Views.Grid.GridView grvOpList;
        private DevExpress.XtraGrid.Columns.GridColumn colPackageName;
        private DevExpress.XtraGrid.Columns.GridColumn colTakeApartOrgName;
        private DevExpress.XtraGrid.Columns.GridColumn colPackageNo;
        private DevExpress.XtraGrid.Columns.GridColumn colPackageTypeName;
        private DevExpress.XtraGrid.Columns.GridColumn colBuildPageKindName;
        private DevExpress.XtraGrid.Columns.GridColumn colOpTime;
        private DevExpress.XtraEditors.RadioGroup rgPackageType;
        private DevExpress.XtraEditors.RadioGroup rgProductType;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblTotalNum;
        private DevExpress.XtraEditors.SimpleButton btnQueryPrinted;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraGrid.GridControl gcPackageList;
        private DevExpress.XtraGrid.Views.Grid.GridView grvPackage;
        private DevExpress.XtraGrid.Columns.GridColumn gcolCheckState;
        private DevExpress.XtraGrid.Columns.GridColumn gcolPackageName;
        private DevExpress.XtraGrid.Columns.GridColumn gcolTakeApartOrgName;
        private DevExpress.XtraGrid.Columns.GridColumn gcolPackageType;
        private DevExpress.XtraGrid.Columns.GridColumn gcolPrintNum;
        private DevExpress.XtraGrid.Columns.GridColumn egPrintNum;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colExpireTime;
        private DevExpress.XtraGrid.Columns.GridColumn colPrintState;
        private DevExpress.XtraGrid.Columns.GridColumn colOpOrgName;
        private DevExpress.XtraGrid.Columns.GridColumn colOperator;
        private DevExpress.XtraEditors.SimpleButton btnQueryPrintedNum;
    }
}
