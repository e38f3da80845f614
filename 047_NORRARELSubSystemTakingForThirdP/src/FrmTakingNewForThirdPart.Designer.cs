namespace NORRAREL.SubSystem.TakingForThirdPart
{
    partial class FrmTakingNewForThirdPart
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider getFocusChangeColorProvider1;
        private System.Windows.Forms.BindingSource opRecordTakingInfoBindingSource;
        private DevExpress.XtraEditors.PanelControl plcTop;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.TextEdit txtWaybillNo;
        private DevExpress.XtraEditors.LabelControl lblSign4;
        private DevExpress.XtraEditors.LabelControl lblTransportOrderCode;
        private DevExpress.XtraEditors.TextEdit txtReturnBillCode;
        private DevExpress.XtraEditors.LabelControl lblBackOrderCode;
        private DevExpress.XtraEditors.TextEdit txtInputWeigh;
        private DevExpress.XtraEditors.LabelControl lblInputWeighKg;
        private DevExpress.XtraEditors.LabelControl lblInputWeigh;
        private DevExpress.XtraEditors.LabelControl lblWeighKg;
        private DevExpress.XtraEditors.TextEdit txtWeighWeight;
        private DevExpress.XtraEditors.LabelControl lblWeigh;
        private Framework.Client.CoreManager.AutoCompleteTextBox txtCustomer;
        private Framework.Client.CoreManager.AutoCompleteTextBox txtEmpCode;
        private Framework.Client.CoreManager.AutoCompleteTextBox txtDesOrgCode;
        private DevExpress.XtraEditors.TextEdit txtDesOrgName;
        private DevExpress.XtraEditors.SimpleButton btnSelectDesOrg;
        private DevExpress.XtraEditors.TextEdit txtCustomerName;
        private DevExpress.XtraEditors.SimpleButton btnSelectCustomer;
        private DevExpress.XtraEditors.LabelControl lblDesOrg;
        private DevExpress.XtraEditors.LabelControl lblCustomer;
        private DevExpress.XtraEditors.TextEdit txtEmpName;
        private DevExpress.XtraEditors.SimpleButton btnSelectEmp;
        private DevExpress.XtraEditors.LabelControl lblEmp;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.LabelControl lblSign2;
        private DevExpress.XtraEditors.LabelControl lblSign1;
        private DevExpress.XtraGrid.GridControl grvTakingData;
        private DevExpress.XtraGrid.Views.Grid.GridView grvDataList;
        private DevExpress.XtraGrid.Columns.GridColumn colWaybillNo;
        private DevExpress.XtraGrid.Columns.GridColumn colReturnWaybillNo;
        private DevExpress.XtraGrid.Columns.GridColumn colEmpName;
        private DevExpress.XtraGrid.Columns.GridColumn colCreateTime;
        private DevExpress.XtraGrid.Columns.GridColumn colUploadStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colUploadResult;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn colInputWeight;
        private DevExpress.XtraGrid.Columns.GridColumn colWeighWeight;
        private DevExpress.XtraEditors.GroupControl grpCarSignInfo;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueUploadStatus;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraGrid.Columns.GridColumn colDesOrgName;
        private DevExpress.XtraEditors.CheckEdit chkLockPkg;
        private DevExpress.XtraEditors.CheckEdit chkLockDesOrg;
        private DevExpress.XtraEditors.CheckEdit chkLockEmp;
        private DevExpress.XtraEditors.CheckEdit chkLockCustomer;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.CheckEdit chkVoiceSorting;
        private DevExpress.XtraEditors.LabelControl lblScannedNo;
        private DevExpress.XtraEditors.LabelControl lblScanMsg1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblWeight;
        private DevExpress.XtraEditors.LabelControl lblVioceLayed;
        private DevExpress.XtraEditors.LabelControl lblWaybillNo;
        private DevExpress.XtraEditors.LabelControl lblCengShu;
        private DevExpress.XtraEditors.CheckEdit chkIsMsgBox;
        private System.Windows.Forms.Timer timer_refresh;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.LabelControl lblShowRepeatMsg;
        private DevExpress.XtraEditors.LabelControl lblShowErrorMsg;
        private System.Windows.Forms.PictureBox pctbx_wait;
        private System.Windows.Forms.Panel panel8;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.PictureBox pictureBox_device7;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.PictureBox pictureBox_device6;
        private System.Windows.Forms.PictureBox pictureBox_device5;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.PictureBox pictureBox_device4;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.PictureBox pictureBox_device3;
        private System.Windows.Forms.PictureBox pictureBox_device1;
        private System.Windows.Forms.PictureBox pictureBox_device2;
        private DevExpress.XtraEditors.LabelControl lblScan;
        private DevExpress.XtraEditors.TextEdit txtScan;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private System.Windows.Forms.PictureBox pctbx_imgBigShow;
        private System.Windows.Forms.PictureBox pctbx_imgShow;
        private DevExpress.XtraEditors.LabelControl lbl_remainPic;
        private System.Windows.Forms.Label label_wait;
        private DevExpress.XtraEditors.CheckEdit chkIsAuarterSorting;
        private DevExpress.XtraEditors.CheckEdit chkNotCheckBig;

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
            this.lueUploadStatus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.opRecordTakingInfoBindingSource = new System.Windows.Forms.BindingSource();
            this.getFocusChangeColorProvider1 = new NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider();
            this.txtWaybillNo = new DevExpress.XtraEditors.TextEdit();
            this.txtReturnBillCode = new DevExpress.XtraEditors.TextEdit();
            this.txtInputWeigh = new DevExpress.XtraEditors.TextEdit();
            this.txtWeighWeight = new DevExpress.XtraEditors.TextEdit();
            this.txtCustomer = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.txtEmpCode = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.txtDesOrgCode = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.txtDesOrgName = new DevExpress.XtraEditors.TextEdit();
            this.txtCustomerName = new DevExpress.XtraEditors.TextEdit();
            this.txtEmpName = new DevExpress.XtraEditors.TextEdit();
            this.chkLockPkg = new DevExpress.XtraEditors.CheckEdit();
            this.chkLockCustomer = new DevExpress.XtraEditors.CheckEdit();
            this.chkLockEmp = new DevExpress.XtraEditors.CheckEdit();
            this.chkLockDesOrg = new DevExpress.XtraEditors.CheckEdit();
            this.chkVoiceSorting = new DevExpress.XtraEditors.CheckEdit();
            this.chkIsMsgBox = new DevExpress.XtraEditors.CheckEdit();
            this.txtScan = new DevExpress.XtraEditors.TextEdit();
            this.chkIsAuarterSorting = new DevExpress.XtraEditors.CheckEdit();
            this.chkNotCheckBig = new DevExpress.XtraEditors.CheckEdit();
            this.plcTop = new DevExpress.XtraEditors.PanelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.grvTakingData = new DevExpress.XtraGrid.GridControl();
            this.grvDataList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWaybillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReturnWaybillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmpName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUploadStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUploadResult = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInputWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWeighWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDesOrgName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.lbl_remainPic = new DevExpress.XtraEditors.LabelControl();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.grpCarSignInfo = new DevExpress.XtraEditors.GroupControl();
            this.label_wait = new System.Windows.Forms.Label();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.lblShowRepeatMsg = new DevExpress.XtraEditors.LabelControl();
            this.lblShowErrorMsg = new DevExpress.XtraEditors.LabelControl();
            this.pctbx_wait = new System.Windows.Forms.PictureBox();
            this.lblTransportOrderCode = new DevExpress.XtraEditors.LabelControl();
            this.btnSelectCustomer = new DevExpress.XtraEditors.SimpleButton();
            this.lblDesOrg = new DevExpress.XtraEditors.LabelControl();
            this.lblBackOrderCode = new DevExpress.XtraEditors.LabelControl();
            this.lblWeighKg = new DevExpress.XtraEditors.LabelControl();
            this.lblSign1 = new DevExpress.XtraEditors.LabelControl();
            this.lblSign2 = new DevExpress.XtraEditors.LabelControl();
            this.btnSelectEmp = new DevExpress.XtraEditors.SimpleButton();
            this.lblInputWeighKg = new DevExpress.XtraEditors.LabelControl();
            this.lblWeigh = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomer = new DevExpress.XtraEditors.LabelControl();
            this.lblEmp = new DevExpress.XtraEditors.LabelControl();
            this.btnSelectDesOrg = new DevExpress.XtraEditors.SimpleButton();
            this.lblInputWeigh = new DevExpress.XtraEditors.LabelControl();
            this.lblSign4 = new DevExpress.XtraEditors.LabelControl();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panelControl10 = new DevExpress.XtraEditors.PanelControl();
            this.label2 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.pictureBox_device7 = new System.Windows.Forms.PictureBox();
            this.label22 = new System.Windows.Forms.Label();
            this.pictureBox_device6 = new System.Windows.Forms.PictureBox();
            this.pictureBox_device5 = new System.Windows.Forms.PictureBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.pictureBox_device4 = new System.Windows.Forms.PictureBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.pictureBox_device3 = new System.Windows.Forms.PictureBox();
            this.pictureBox_device1 = new System.Windows.Forms.PictureBox();
            this.pictureBox_device2 = new System.Windows.Forms.PictureBox();
            this.lblScan = new DevExpress.XtraEditors.LabelControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.pctbx_imgShow = new System.Windows.Forms.PictureBox();
            this.lblWaybillNo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblWeight = new DevExpress.XtraEditors.LabelControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.lblScannedNo = new DevExpress.XtraEditors.LabelControl();
            this.lblScanMsg1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl9 = new DevExpress.XtraEditors.PanelControl();
            this.lblCengShu = new DevExpress.XtraEditors.LabelControl();
            this.lblVioceLayed = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.pctbx_imgBigShow = new System.Windows.Forms.PictureBox();
            this.timer_refresh = new System.Windows.Forms.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.lueUploadStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opRecordTakingInfoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaybillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReturnBillCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputWeigh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeighWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesOrgCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesOrgName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockPkg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockEmp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockDesOrg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVoiceSorting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsMsgBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsAuarterSorting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotCheckBig.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plcTop)).BeginInit();
            this.plcTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grvTakingData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDataList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpCarSignInfo)).BeginInit();
            this.grpCarSignInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbx_wait)).BeginInit();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).BeginInit();
            this.panelControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_device7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_device6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_device5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_device4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_device3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_device1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_device2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbx_imgShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).BeginInit();
            this.panelControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbx_imgBigShow)).BeginInit();
            this.SuspendLayout();
            // 
            // lueUploadStatus
            // 
            this.lueUploadStatus.AutoHeight = false;
            this.lueUploadStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueUploadStatus.Name = "lueUploadStatus";
            // 
            // opRecordTakingInfoBindingSource
            // 
            this.opRecordTakingInfoBindingSource.DataSource = typeof(NORRAREL.SubSystem.Service.Contract.Model.NewOpRecordTakingInfo);
            // 
            // txtWaybillNo
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtWaybillNo, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Text);
            this.txtWaybillNo.Location = new System.Drawing.Point(70, 36);
            this.txtWaybillNo.Name = "txtWaybillNo";
            this.txtWaybillNo.Size = new System.Drawing.Size(220, 20);
            this.txtWaybillNo.TabIndex = 16;
            // 
            // txtReturnBillCode
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtReturnBillCode, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Text);
            this.txtReturnBillCode.Location = new System.Drawing.Point(340, 36);
            this.txtReturnBillCode.Name = "txtReturnBillCode";
            this.txtReturnBillCode.Size = new System.Drawing.Size(220, 20);
            this.txtReturnBillCode.TabIndex = 15;
            // 
            // txtInputWeigh
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtInputWeigh, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Text);
            this.txtInputWeigh.Location = new System.Drawing.Point(341, 158);
            this.txtInputWeigh.Name = "txtInputWeigh";
            this.txtInputWeigh.Size = new System.Drawing.Size(220, 20);
            this.txtInputWeigh.TabIndex = 9;
            this.txtInputWeigh.EditValueChanged += new System.EventHandler(this.txtInputWeigh_EditValueChanged);
            // 
            // txtWeighWeight
            // 
            this.txtWeighWeight.Enabled = false;
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtWeighWeight, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Text);
            this.txtWeighWeight.Location = new System.Drawing.Point(70, 158);
            this.txtWeighWeight.Name = "txtWeighWeight";
            this.txtWeighWeight.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtWeighWeight.Properties.Appearance.Options.UseBackColor = true;
            this.txtWeighWeight.Size = new System.Drawing.Size(220, 20);
            this.txtWeighWeight.TabIndex = 20;
            // 
            // txtCustomer
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtCustomer, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Text);
            this.txtCustomer.ItemCount = 0;
            this.txtCustomer.Location = new System.Drawing.Point(70, 128);
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.PopupOffset = new System.Drawing.Point(12, 0);
            this.txtCustomer.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.txtCustomer.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, true)});
            this.txtCustomer.SelectAll = false;
            this.txtCustomer.SelectItem = null;
            this.txtCustomer.SelectValue = null;
            this.txtCustomer.Size = new System.Drawing.Size(220, 20);
            this.txtCustomer.TabIndex = 2;
            this.txtCustomer.TriggersEnabled = true;
            this.txtCustomer.ItemSelected += new System.Action<object>(this.txtCustomer_ItemSelected);
            this.txtCustomer.EditValueChanged += new System.EventHandler(this.txtCustomer_EditValueChanged);
            this.txtCustomer.Leave += new System.EventHandler(this.txtCustomer_Leave);
            // 
            // txtEmpCode
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtEmpCode, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Text);
            this.txtEmpCode.ItemCount = 0;
            this.txtEmpCode.Location = new System.Drawing.Point(70, 96);
            this.txtEmpCode.Name = "txtEmpCode";
            this.txtEmpCode.PopupOffset = new System.Drawing.Point(12, 0);
            this.txtEmpCode.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.txtEmpCode.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtEmpCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, true)});
            this.txtEmpCode.SelectAll = false;
            this.txtEmpCode.SelectItem = null;
            this.txtEmpCode.SelectValue = null;
            this.txtEmpCode.Size = new System.Drawing.Size(220, 20);
            this.txtEmpCode.TabIndex = 1;
            this.txtEmpCode.TriggersEnabled = true;
            this.txtEmpCode.ItemSelected += new System.Action<object>(this.txtEmpCode_ItemSelected);
            this.txtEmpCode.EditValueChanged += new System.EventHandler(this.txtEmpCode_EditValueChanged);
            this.txtEmpCode.Leave += new System.EventHandler(this.txtEmpCode_Leave);
            // 
            // txtDesOrgCode
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtDesOrgCode, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Text);
            this.txtDesOrgCode.ItemCount = 0;
            this.txtDesOrgCode.Location = new System.Drawing.Point(70, 67);
            this.txtDesOrgCode.Name = "txtDesOrgCode";
            this.txtDesOrgCode.PopupOffset = new System.Drawing.Point(12, 0);
            this.txtDesOrgCode.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.txtDesOrgCode.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtDesOrgCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, true)});
            this.txtDesOrgCode.SelectAll = false;
            this.txtDesOrgCode.SelectItem = null;
            this.txtDesOrgCode.SelectValue = null;
            this.txtDesOrgCode.Size = new System.Drawing.Size(220, 20);
            this.txtDesOrgCode.TabIndex = 3;
            this.txtDesOrgCode.TriggersEnabled = true;
            this.txtDesOrgCode.ItemSelected += new System.Action<object>(this.txtDesOrgCode_ItemSelected);
            this.txtDesOrgCode.EditValueChanged += new System.EventHandler(this.txtDesOrgCode_EditValueChanged);
            this.txtDesOrgCode.Leave += new System.EventHandler(this.txtDesOrgCode_Leave);
            // 
            // txtDesOrgName
            // 
            this.txtDesOrgName.Enabled = false;
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtDesOrgName, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Text);
            this.txtDesOrgName.Location = new System.Drawing.Point(340, 67);
            this.txtDesOrgName.Name = "txtDesOrgName";
            this.txtDesOrgName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtDesOrgName.Properties.Appearance.Options.UseBackColor = true;
            this.txtDesOrgName.Size = new System.Drawing.Size(220, 20);
            this.txtDesOrgName.TabIndex = 0;
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Enabled = false;
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtCustomerName, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Text);
            this.txtCustomerName.Location = new System.Drawing.Point(340, 128);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtCustomerName.Properties.Appearance.Options.UseBackColor = true;
            this.txtCustomerName.Size = new System.Drawing.Size(220, 20);
            this.txtCustomerName.TabIndex = 0;
            // 
            // txtEmpName
            // 
            this.txtEmpName.Enabled = false;
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtEmpName, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Text);
            this.txtEmpName.Location = new System.Drawing.Point(340, 96);
            this.txtEmpName.Name = "txtEmpName";
            this.txtEmpName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtEmpName.Properties.Appearance.Options.UseBackColor = true;
            this.txtEmpName.Size = new System.Drawing.Size(220, 20);
            this.txtEmpName.TabIndex = 0;
            // 
            // chkLockPkg
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.chkLockPkg, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Text);
            this.chkLockPkg.Location = new System.Drawing.Point(568, 158);
            this.chkLockPkg.Name = "chkLockPkg";
            this.chkLockPkg.Properties.Caption = "锁定";
            this.chkLockPkg.Size = new System.Drawing.Size(43, 19);
            this.chkLockPkg.TabIndex = 55;
            this.chkLockPkg.CheckedChanged += new System.EventHandler(this.chkLockPkg_CheckedChanged);
            // 
            // chkLockCustomer
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.chkLockCustomer, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Text);
            this.chkLockCustomer.Location = new System.Drawing.Point(568, 128);
            this.chkLockCustomer.Name = "chkLockCustomer";
            this.chkLockCustomer.Properties.Caption = "锁定";
            this.chkLockCustomer.Size = new System.Drawing.Size(43, 19);
            this.chkLockCustomer.TabIndex = 56;
            this.chkLockCustomer.CheckedChanged += new System.EventHandler(this.chkLockCustomer_CheckedChanged);
            // 
            // chkLockEmp
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.chkLockEmp, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Text);
            this.chkLockEmp.Location = new System.Drawing.Point(568, 96);
            this.chkLockEmp.Name = "chkLockEmp";
            this.chkLockEmp.Properties.Caption = "锁定";
            this.chkLockEmp.Size = new System.Drawing.Size(43, 19);
            this.chkLockEmp.TabIndex = 57;
            this.chkLockEmp.CheckedChanged += new System.EventHandler(this.chkLockEmp_CheckedChanged);
            // 
            // chkLockDesOrg
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.chkLockDesOrg, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Text);
            this.chkLockDesOrg.Location = new System.Drawing.Point(568, 66);
            this.chkLockDesOrg.Name = "chkLockDesOrg";
            this.chkLockDesOrg.Properties.Caption = "锁定";
            this.chkLockDesOrg.Size = new System.Drawing.Size(43, 19);
            this.chkLockDesOrg.TabIndex = 58;
            this.chkLockDesOrg.CheckedChanged += new System.EventHandler(this.chkLockDesOrg_CheckedChanged);
            // 
            // chkVoiceSorting
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.chkVoiceSorting, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Text);
            this.chkVoiceSorting.Location = new System.Drawing.Point(20, 9);
            this.chkVoiceSorting.Name = "chkVoiceSorting";
            this.chkVoiceSorting.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkVoiceSorting.Properties.Appearance.Options.UseFont = true;
            this.chkVoiceSorting.Properties.Caption = "是否开启声音分拣提示";
            this.chkVoiceSorting.Size = new System.Drawing.Size(141, 21);
            this.chkVoiceSorting.TabIndex = 24;
            // 
            // chkIsMsgBox
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.chkIsMsgBox, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Text);
            this.chkIsMsgBox.Location = new System.Drawing.Point(177, 9);
            this.chkIsMsgBox.Name = "chkIsMsgBox";
            this.chkIsMsgBox.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIsMsgBox.Properties.Appearance.Options.UseFont = true;
            this.chkIsMsgBox.Properties.Caption = "重复是否弹出";
            this.chkIsMsgBox.Size = new System.Drawing.Size(141, 21);
            this.chkIsMsgBox.TabIndex = 25;
            // 
            // txtScan
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtScan, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Text);
            this.txtScan.Location = new System.Drawing.Point(96, 12);
            this.txtScan.Name = "txtScan";
            this.txtScan.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtScan.Properties.Appearance.Options.UseFont = true;
            this.txtScan.Properties.AutoHeight = false;
            this.txtScan.Size = new System.Drawing.Size(430, 40);
            this.txtScan.TabIndex = 51;
            this.txtScan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtScan_KeyDown);
            // 
            // chkIsAuarterSorting
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.chkIsAuarterSorting, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Text);
            this.chkIsAuarterSorting.Location = new System.Drawing.Point(177, 38);
            this.chkIsAuarterSorting.Name = "chkIsAuarterSorting";
            this.chkIsAuarterSorting.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIsAuarterSorting.Properties.Appearance.Options.UseFont = true;
            this.chkIsAuarterSorting.Properties.Caption = "是否含有一分四";
            this.chkIsAuarterSorting.Size = new System.Drawing.Size(141, 21);
            this.chkIsAuarterSorting.TabIndex = 26;
            this.chkIsAuarterSorting.CheckedChanged += new System.EventHandler(this.chkIsAuarterSorting_CheckedChanged);
            // 
            // chkNotCheckBig
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.chkNotCheckBig, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Text);
            this.chkNotCheckBig.Location = new System.Drawing.Point(177, 65);
            this.chkNotCheckBig.Name = "chkNotCheckBig";
            this.chkNotCheckBig.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkNotCheckBig.Properties.Appearance.Options.UseFont = true;
            this.chkNotCheckBig.Properties.Caption = "大件不提醒";
            this.chkNotCheckBig.Size = new System.Drawing.Size(141, 21);
            this.chkNotCheckBig.TabIndex = 28;
            // 
            // plcTop
            // 
            this.plcTop.Controls.Add(this.panelControl1);
            this.plcTop.Controls.Add(this.panelControl2);
            this.plcTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plcTop.Location = new System.Drawing.Point(0, 0);
            this.plcTop.Name = "plcTop";
            this.plcTop.Size = new System.Drawing.Size(1184, 570);
            this.plcTop.TabIndex = 7;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.panelControl3);
            this.panelControl1.Controls.Add(this.panelControl4);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(2, 306);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1180, 262);
            this.panelControl1.TabIndex = 50;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.grvTakingData);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(2, 54);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1176, 206);
            this.panelControl3.TabIndex = 6;
            // 
            // grvTakingData
            // 
            this.grvTakingData.DataSource = this.opRecordTakingInfoBindingSource;
            this.grvTakingData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grvTakingData.Location = new System.Drawing.Point(0, 0);
            this.grvTakingData.MainView = this.grvDataList;
            this.grvTakingData.Name = "grvTakingData";
            this.grvTakingData.Size = new System.Drawing.Size(1176, 206);
            this.grvTakingData.TabIndex = 5;
            this.grvTakingData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDataList});
            // 
            // grvDataList
            // 
            this.grvDataList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWaybillNo,
            this.colReturnWaybillNo,
            this.colEmpName,
            this.colCreateTime,
            this.colUploadStatus,
            this.colUploadResult,
            this.colCustomerName,
            this.colInputWeight,
            this.colWeighWeight,
            this.colDesOrgName});
            this.grvDataList.GridControl = this.grvTakingData;
            this.grvDataList.Name = "grvDataList";
            this.grvDataList.OptionsSelection.MultiSelect = true;
            this.grvDataList.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.grvDataList.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.grvDataList.OptionsSelection.UseIndicatorForSelection = false;
            this.grvDataList.OptionsView.ColumnAutoWidth = false;
            this.grvDataList.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.False;
            this.grvDataList.OptionsView.ShowDetailButtons = false;
            this.grvDataList.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grvDataList.OptionsView.ShowGroupPanel = false;
            this.grvDataList.OptionsView.ShowIndicator = false;
            this.grvDataList.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.grvDataList_RowClick);
            // 
            // colWaybillNo
            // 
            this.colWaybillNo.Caption = "运单号码";
            this.colWaybillNo.FieldName = "WaybillNo";
            this.colWaybillNo.Name = "colWaybillNo";
            this.colWaybillNo.OptionsColumn.ShowInCustomizationForm = false;
            this.colWaybillNo.Visible = true;
            this.colWaybillNo.VisibleIndex = 1;
            this.colWaybillNo.Width = 137;
            // 
            // colReturnWaybillNo
            // 
            this.colReturnWaybillNo.Caption = "回单号";
            this.colReturnWaybillNo.FieldName = "ReturnWaybillNo";
            this.colReturnWaybillNo.Name = "colReturnWaybillNo";
            this.colReturnWaybillNo.Visible = true;
            this.colReturnWaybillNo.VisibleIndex = 10;
            this.colReturnWaybillNo.Width = 83;
            // 
            // colEmpName
            // 
            this.colEmpName.Caption = "收派员";
            this.colEmpName.FieldName = "EmpName";
            this.colEmpName.Name = "colEmpName";
            this.colEmpName.Visible = true;
            this.colEmpName.VisibleIndex = 2;
            this.colEmpName.Width = 70;
            // 
            // colCreateTime
            // 
            this.colCreateTime.Caption = "扫描时间";
            this.colCreateTime.FieldName = "CreateTime";
            this.colCreateTime.Name = "colCreateTime";
            this.colCreateTime.Visible = true;
            this.colCreateTime.VisibleIndex = 9;
            this.colCreateTime.Width = 143;
            // 
            // colUploadStatus
            // 
            this.colUploadStatus.Caption = "状态";
            this.colUploadStatus.ColumnEdit = this.lueUploadStatus;
            this.colUploadStatus.FieldName = "UploadStatus";
            this.colUploadStatus.Name = "colUploadStatus";
            this.colUploadStatus.Visible = true;
            this.colUploadStatus.VisibleIndex = 7;
            this.colUploadStatus.Width = 89;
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
            // colCustomerName
            // 
            this.colCustomerName.Caption = "客户名称";
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.Visible = true;
            this.colCustomerName.VisibleIndex = 3;
            this.colCustomerName.Width = 92;
            // 
            // colInputWeight
            // 
            this.colInputWeight.Caption = "输入重";
            this.colInputWeight.FieldName = "InputWeight";
            this.colInputWeight.Name = "colInputWeight";
            this.colInputWeight.Visible = true;
            this.colInputWeight.VisibleIndex = 5;
            this.colInputWeight.Width = 48;
            // 
            // colWeighWeight
            // 
            this.colWeighWeight.Caption = "称入重";
            this.colWeighWeight.FieldName = "WeighWeight";
            this.colWeighWeight.Name = "colWeighWeight";
            this.colWeighWeight.Visible = true;
            this.colWeighWeight.VisibleIndex = 6;
            this.colWeighWeight.Width = 48;
            // 
            // colDesOrgName
            // 
            this.colDesOrgName.Caption = "目的地";
            this.colDesOrgName.FieldName = "DesOrgName";
            this.colDesOrgName.Name = "colDesOrgName";
            this.colDesOrgName.Visible = true;
            this.colDesOrgName.VisibleIndex = 4;
            this.colDesOrgName.Width = 106;
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.lbl_remainPic);
            this.panelControl4.Controls.Add(this.btnDelete);
            this.panelControl4.Controls.Add(this.btnCancel);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(2, 2);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(1176, 52);
            this.panelControl4.TabIndex = 7;
            // 
            // lbl_remainPic
            // 
            this.lbl_remainPic.Appearance.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_remainPic.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbl_remainPic.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_remainPic.Location = new System.Drawing.Point(1176, 0);
            this.lbl_remainPic.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lbl_remainPic.Name = "lbl_remainPic";
            this.lbl_remainPic.Size = new System.Drawing.Size(0, 27);
            this.lbl_remainPic.TabIndex = 9;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(30, 16);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 24);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(125, 16);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.grpCarSignInfo);
            this.panelControl2.Controls.Add(this.panel8);
            this.panelControl2.Controls.Add(this.panelControl6);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(2, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1180, 304);
            this.panelControl2.TabIndex = 53;
            // 
            // grpCarSignInfo
            // 
            this.grpCarSignInfo.Controls.Add(this.label_wait);
            this.grpCarSignInfo.Controls.Add(this.panelControl8);
            this.grpCarSignInfo.Controls.Add(this.pctbx_wait);
            this.grpCarSignInfo.Controls.Add(this.chkLockEmp);
            this.grpCarSignInfo.Controls.Add(this.chkLockCustomer);
            this.grpCarSignInfo.Controls.Add(this.chkLockPkg);
            this.grpCarSignInfo.Controls.Add(this.lblTransportOrderCode);
            this.grpCarSignInfo.Controls.Add(this.txtDesOrgName);
            this.grpCarSignInfo.Controls.Add(this.btnSelectCustomer);
            this.grpCarSignInfo.Controls.Add(this.lblDesOrg);
            this.grpCarSignInfo.Controls.Add(this.txtEmpCode);
            this.grpCarSignInfo.Controls.Add(this.lblBackOrderCode);
            this.grpCarSignInfo.Controls.Add(this.lblWeighKg);
            this.grpCarSignInfo.Controls.Add(this.lblSign1);
            this.grpCarSignInfo.Controls.Add(this.txtEmpName);
            this.grpCarSignInfo.Controls.Add(this.lblSign2);
            this.grpCarSignInfo.Controls.Add(this.btnSelectEmp);
            this.grpCarSignInfo.Controls.Add(this.txtWeighWeight);
            this.grpCarSignInfo.Controls.Add(this.lblInputWeighKg);
            this.grpCarSignInfo.Controls.Add(this.txtWaybillNo);
            this.grpCarSignInfo.Controls.Add(this.txtCustomerName);
            this.grpCarSignInfo.Controls.Add(this.lblWeigh);
            this.grpCarSignInfo.Controls.Add(this.lblCustomer);
            this.grpCarSignInfo.Controls.Add(this.lblEmp);
            this.grpCarSignInfo.Controls.Add(this.txtCustomer);
            this.grpCarSignInfo.Controls.Add(this.btnSelectDesOrg);
            this.grpCarSignInfo.Controls.Add(this.txtDesOrgCode);
            this.grpCarSignInfo.Controls.Add(this.lblInputWeigh);
            this.grpCarSignInfo.Controls.Add(this.txtReturnBillCode);
            this.grpCarSignInfo.Controls.Add(this.lblSign4);
            this.grpCarSignInfo.Controls.Add(this.txtInputWeigh);
            this.grpCarSignInfo.Controls.Add(this.chkLockDesOrg);
            this.grpCarSignInfo.Location = new System.Drawing.Point(2, 2);
            this.grpCarSignInfo.Name = "grpCarSignInfo";
            this.grpCarSignInfo.Size = new System.Drawing.Size(664, 240);
            this.grpCarSignInfo.TabIndex = 49;
            this.grpCarSignInfo.Text = "快件信息";
            // 
            // label_wait
            // 
            this.label_wait.Font = new System.Drawing.Font("Tahoma", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_wait.Location = new System.Drawing.Point(161, 95);
            this.label_wait.Name = "label_wait";
            this.label_wait.Size = new System.Drawing.Size(287, 63);
            this.label_wait.TabIndex = 78;
            this.label_wait.Text = "底层正在启动中，请稍后";
            // 
            // panelControl8
            // 
            this.panelControl8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl8.Controls.Add(this.lblShowRepeatMsg);
            this.panelControl8.Controls.Add(this.lblShowErrorMsg);
            this.panelControl8.Location = new System.Drawing.Point(253, 207);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new System.Drawing.Size(406, 28);
            this.panelControl8.TabIndex = 0;
            // 
            // lblShowRepeatMsg
            // 
            this.lblShowRepeatMsg.Appearance.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShowRepeatMsg.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblShowRepeatMsg.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblShowRepeatMsg.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblShowRepeatMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShowRepeatMsg.Location = new System.Drawing.Point(0, 0);
            this.lblShowRepeatMsg.Name = "lblShowRepeatMsg";
            this.lblShowRepeatMsg.Size = new System.Drawing.Size(406, 0);
            this.lblShowRepeatMsg.TabIndex = 54;
            // 
            // lblShowErrorMsg
            // 
            this.lblShowErrorMsg.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShowErrorMsg.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblShowErrorMsg.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblShowErrorMsg.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblShowErrorMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShowErrorMsg.Location = new System.Drawing.Point(0, 0);
            this.lblShowErrorMsg.Name = "lblShowErrorMsg";
            this.lblShowErrorMsg.Size = new System.Drawing.Size(406, 0);
            this.lblShowErrorMsg.TabIndex = 53;
            // 
            // pctbx_wait
            // 
            this.pctbx_wait.Location = new System.Drawing.Point(0, 1);
            this.pctbx_wait.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pctbx_wait.Name = "pctbx_wait";
            this.pctbx_wait.Size = new System.Drawing.Size(664, 239);
            this.pctbx_wait.TabIndex = 99;
            this.pctbx_wait.TabStop = false;
            // 
            // lblTransportOrderCode
            // 
            this.lblTransportOrderCode.Location = new System.Drawing.Point(29, 37);
            this.lblTransportOrderCode.Name = "lblTransportOrderCode";
            this.lblTransportOrderCode.Size = new System.Drawing.Size(36, 14);
            this.lblTransportOrderCode.TabIndex = 47;
            this.lblTransportOrderCode.Text = "运单号";
            // 
            // btnSelectCustomer
            // 
            this.btnSelectCustomer.Location = new System.Drawing.Point(298, 128);
            this.btnSelectCustomer.Name = "btnSelectCustomer";
            this.btnSelectCustomer.Size = new System.Drawing.Size(34, 19);
            this.btnSelectCustomer.TabIndex = 0;
            this.btnSelectCustomer.Text = "选择";
            this.btnSelectCustomer.Click += new System.EventHandler(this.btnSelectCustomer_Click);
            // 
            // lblDesOrg
            // 
            this.lblDesOrg.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblDesOrg.Location = new System.Drawing.Point(17, 70);
            this.lblDesOrg.Name = "lblDesOrg";
            this.lblDesOrg.Size = new System.Drawing.Size(48, 14);
            this.lblDesOrg.TabIndex = 12;
            this.lblDesOrg.Text = "目的网点";
            // 
            // lblBackOrderCode
            // 
            this.lblBackOrderCode.Location = new System.Drawing.Point(298, 38);
            this.lblBackOrderCode.Name = "lblBackOrderCode";
            this.lblBackOrderCode.Size = new System.Drawing.Size(36, 14);
            this.lblBackOrderCode.TabIndex = 29;
            this.lblBackOrderCode.Text = "回单号";
            // 
            // lblWeighKg
            // 
            this.lblWeighKg.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblWeighKg.Location = new System.Drawing.Point(271, 161);
            this.lblWeighKg.Name = "lblWeighKg";
            this.lblWeighKg.Size = new System.Drawing.Size(15, 14);
            this.lblWeighKg.TabIndex = 30;
            this.lblWeighKg.Text = "KG";
            // 
            // lblSign1
            // 
            this.lblSign1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSign1.Location = new System.Drawing.Point(16, 103);
            this.lblSign1.Name = "lblSign1";
            this.lblSign1.Size = new System.Drawing.Size(7, 14);
            this.lblSign1.TabIndex = 1;
            this.lblSign1.Text = "*";
            // 
            // lblSign2
            // 
            this.lblSign2.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSign2.Location = new System.Drawing.Point(6, 73);
            this.lblSign2.Name = "lblSign2";
            this.lblSign2.Size = new System.Drawing.Size(7, 14);
            this.lblSign2.TabIndex = 14;
            this.lblSign2.Text = "*";
            // 
            // btnSelectEmp
            // 
            this.btnSelectEmp.Location = new System.Drawing.Point(298, 96);
            this.btnSelectEmp.Name = "btnSelectEmp";
            this.btnSelectEmp.Size = new System.Drawing.Size(34, 19);
            this.btnSelectEmp.TabIndex = 0;
            this.btnSelectEmp.Text = "选择";
            this.btnSelectEmp.Click += new System.EventHandler(this.btnSelectEmp_Click);
            // 
            // lblInputWeighKg
            // 
            this.lblInputWeighKg.Appearance.BackColor = System.Drawing.Color.White;
            this.lblInputWeighKg.Location = new System.Drawing.Point(542, 161);
            this.lblInputWeighKg.Name = "lblInputWeighKg";
            this.lblInputWeighKg.Size = new System.Drawing.Size(15, 14);
            this.lblInputWeighKg.TabIndex = 36;
            this.lblInputWeighKg.Text = "KG";
            // 
            // lblWeigh
            // 
            this.lblWeigh.Location = new System.Drawing.Point(29, 159);
            this.lblWeigh.Name = "lblWeigh";
            this.lblWeigh.Size = new System.Drawing.Size(36, 14);
            this.lblWeigh.TabIndex = 29;
            this.lblWeigh.Text = "称入重";
            // 
            // lblCustomer
            // 
            this.lblCustomer.Location = new System.Drawing.Point(17, 129);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(48, 14);
            this.lblCustomer.TabIndex = 10;
            this.lblCustomer.Text = "寄件客户";
            // 
            // lblEmp
            // 
            this.lblEmp.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblEmp.Location = new System.Drawing.Point(29, 100);
            this.lblEmp.Name = "lblEmp";
            this.lblEmp.Size = new System.Drawing.Size(36, 14);
            this.lblEmp.TabIndex = 0;
            this.lblEmp.Text = "收派员";
            // 
            // btnSelectDesOrg
            // 
            this.btnSelectDesOrg.Location = new System.Drawing.Point(298, 67);
            this.btnSelectDesOrg.Name = "btnSelectDesOrg";
            this.btnSelectDesOrg.Size = new System.Drawing.Size(34, 19);
            this.btnSelectDesOrg.TabIndex = 0;
            this.btnSelectDesOrg.Text = "选择";
            this.btnSelectDesOrg.Click += new System.EventHandler(this.btnSelectDesOrg_Click);
            // 
            // lblInputWeigh
            // 
            this.lblInputWeigh.Location = new System.Drawing.Point(298, 161);
            this.lblInputWeigh.Name = "lblInputWeigh";
            this.lblInputWeigh.Size = new System.Drawing.Size(36, 14);
            this.lblInputWeigh.TabIndex = 35;
            this.lblInputWeigh.Text = "输入重";
            // 
            // lblSign4
            // 
            this.lblSign4.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSign4.Location = new System.Drawing.Point(15, 43);
            this.lblSign4.Name = "lblSign4";
            this.lblSign4.Size = new System.Drawing.Size(7, 14);
            this.lblSign4.TabIndex = 29;
            this.lblSign4.Text = "*";
            // 
            // panel8
            // 
            this.panel8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel8.AutoSize = true;
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(75)))), ((int)(((byte)(103)))));
            this.panel8.Controls.Add(this.panelControl10);
            this.panel8.Controls.Add(this.lblScan);
            this.panel8.Controls.Add(this.txtScan);
            this.panel8.Location = new System.Drawing.Point(2, 244);
            this.panel8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1180, 58);
            this.panel8.TabIndex = 55;
            // 
            // panelControl10
            // 
            this.panelControl10.AutoSize = true;
            this.panelControl10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelControl10.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl10.Controls.Add(this.label2);
            this.panelControl10.Controls.Add(this.label21);
            this.panelControl10.Controls.Add(this.pictureBox_device7);
            this.panelControl10.Controls.Add(this.label22);
            this.panelControl10.Controls.Add(this.pictureBox_device6);
            this.panelControl10.Controls.Add(this.pictureBox_device5);
            this.panelControl10.Controls.Add(this.label23);
            this.panelControl10.Controls.Add(this.label24);
            this.panelControl10.Controls.Add(this.label25);
            this.panelControl10.Controls.Add(this.pictureBox_device4);
            this.panelControl10.Controls.Add(this.label40);
            this.panelControl10.Controls.Add(this.label41);
            this.panelControl10.Controls.Add(this.pictureBox_device3);
            this.panelControl10.Controls.Add(this.pictureBox_device1);
            this.panelControl10.Controls.Add(this.pictureBox_device2);
            this.panelControl10.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl10.Location = new System.Drawing.Point(733, 0);
            this.panelControl10.Name = "panelControl10";
            this.panelControl10.Size = new System.Drawing.Size(447, 58);
            this.panelControl10.TabIndex = 53;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(373, 12);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 17);
            this.label2.TabIndex = 68;
            this.label2.Text = "设备7";
            // 
            // label21
            // 
            this.label21.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label21.ForeColor = System.Drawing.Color.White;
            this.label21.Location = new System.Drawing.Point(12, 23);
            this.label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(82, 24);
            this.label21.TabIndex = 54;
            this.label21.Text = "设备状态";
            // 
            // pictureBox_device7
            // 
            this.pictureBox_device7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox_device7.BackColor = System.Drawing.Color.White;
            this.pictureBox_device7.Location = new System.Drawing.Point(378, 33);
            this.pictureBox_device7.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pictureBox_device7.Name = "pictureBox_device7";
            this.pictureBox_device7.Size = new System.Drawing.Size(13, 12);
            this.pictureBox_device7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_device7.TabIndex = 61;
            this.pictureBox_device7.TabStop = false;
            this.pictureBox_device7.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
            this.pictureBox_device7.MouseHover += new System.EventHandler(this.pictureBox_MouseHover);
            // 
            // label22
            // 
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label22.ForeColor = System.Drawing.Color.White;
            this.label22.Location = new System.Drawing.Point(236, 12);
            this.label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(39, 17);
            this.label22.TabIndex = 55;
            this.label22.Text = "设备4";
            // 
            // pictureBox_device6
            // 
            this.pictureBox_device6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox_device6.BackColor = System.Drawing.Color.White;
            this.pictureBox_device6.Location = new System.Drawing.Point(339, 33);
            this.pictureBox_device6.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pictureBox_device6.Name = "pictureBox_device6";
            this.pictureBox_device6.Size = new System.Drawing.Size(13, 12);
            this.pictureBox_device6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_device6.TabIndex = 62;
            this.pictureBox_device6.TabStop = false;
            this.pictureBox_device6.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
            this.pictureBox_device6.MouseHover += new System.EventHandler(this.pictureBox_MouseHover);
            // 
            // pictureBox_device5
            // 
            this.pictureBox_device5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox_device5.BackColor = System.Drawing.Color.White;
            this.pictureBox_device5.Location = new System.Drawing.Point(290, 33);
            this.pictureBox_device5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pictureBox_device5.Name = "pictureBox_device5";
            this.pictureBox_device5.Size = new System.Drawing.Size(13, 12);
            this.pictureBox_device5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_device5.TabIndex = 63;
            this.pictureBox_device5.TabStop = false;
            this.pictureBox_device5.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
            this.pictureBox_device5.MouseHover += new System.EventHandler(this.pictureBox_MouseHover);
            // 
            // label23
            // 
            this.label23.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label23.ForeColor = System.Drawing.Color.White;
            this.label23.Location = new System.Drawing.Point(93, 12);
            this.label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(39, 17);
            this.label23.TabIndex = 56;
            this.label23.Text = "设备1";
            // 
            // label24
            // 
            this.label24.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label24.ForeColor = System.Drawing.Color.White;
            this.label24.Location = new System.Drawing.Point(142, 12);
            this.label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(39, 17);
            this.label24.TabIndex = 57;
            this.label24.Text = "设备2";
            // 
            // label25
            // 
            this.label25.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label25.ForeColor = System.Drawing.Color.White;
            this.label25.Location = new System.Drawing.Point(332, 12);
            this.label25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(39, 17);
            this.label25.TabIndex = 58;
            this.label25.Text = "设备6";
            // 
            // pictureBox_device4
            // 
            this.pictureBox_device4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox_device4.BackColor = System.Drawing.Color.White;
            this.pictureBox_device4.Location = new System.Drawing.Point(243, 33);
            this.pictureBox_device4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pictureBox_device4.Name = "pictureBox_device4";
            this.pictureBox_device4.Size = new System.Drawing.Size(13, 12);
            this.pictureBox_device4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_device4.TabIndex = 64;
            this.pictureBox_device4.TabStop = false;
            this.pictureBox_device4.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
            this.pictureBox_device4.MouseHover += new System.EventHandler(this.pictureBox_MouseHover);
            // 
            // label40
            // 
            this.label40.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label40.ForeColor = System.Drawing.Color.White;
            this.label40.Location = new System.Drawing.Point(285, 12);
            this.label40.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(39, 17);
            this.label40.TabIndex = 59;
            this.label40.Text = "设备5";
            // 
            // label41
            // 
            this.label41.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label41.ForeColor = System.Drawing.Color.White;
            this.label41.Location = new System.Drawing.Point(190, 12);
            this.label41.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(39, 17);
            this.label41.TabIndex = 60;
            this.label41.Text = "设备3";
            // 
            // pictureBox_device3
            // 
            this.pictureBox_device3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox_device3.BackColor = System.Drawing.Color.White;
            this.pictureBox_device3.Location = new System.Drawing.Point(194, 33);
            this.pictureBox_device3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pictureBox_device3.Name = "pictureBox_device3";
            this.pictureBox_device3.Size = new System.Drawing.Size(13, 12);
            this.pictureBox_device3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_device3.TabIndex = 65;
            this.pictureBox_device3.TabStop = false;
            this.pictureBox_device3.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
            this.pictureBox_device3.MouseHover += new System.EventHandler(this.pictureBox_MouseHover);
            // 
            // pictureBox_device1
            // 
            this.pictureBox_device1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox_device1.BackColor = System.Drawing.Color.White;
            this.pictureBox_device1.Location = new System.Drawing.Point(97, 33);
            this.pictureBox_device1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pictureBox_device1.Name = "pictureBox_device1";
            this.pictureBox_device1.Size = new System.Drawing.Size(13, 12);
            this.pictureBox_device1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_device1.TabIndex = 66;
            this.pictureBox_device1.TabStop = false;
            this.pictureBox_device1.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
            this.pictureBox_device1.MouseHover += new System.EventHandler(this.pictureBox_MouseHover);
            // 
            // pictureBox_device2
            // 
            this.pictureBox_device2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox_device2.BackColor = System.Drawing.Color.White;
            this.pictureBox_device2.Location = new System.Drawing.Point(148, 33);
            this.pictureBox_device2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pictureBox_device2.Name = "pictureBox_device2";
            this.pictureBox_device2.Size = new System.Drawing.Size(13, 12);
            this.pictureBox_device2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_device2.TabIndex = 67;
            this.pictureBox_device2.TabStop = false;
            this.pictureBox_device2.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
            this.pictureBox_device2.MouseHover += new System.EventHandler(this.pictureBox_MouseHover);
            // 
            // lblScan
            // 
            this.lblScan.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScan.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblScan.Location = new System.Drawing.Point(9, 12);
            this.lblScan.Name = "lblScan";
            this.lblScan.Size = new System.Drawing.Size(75, 29);
            this.lblScan.TabIndex = 37;
            this.lblScan.Text = "扫描区";
            // 
            // panelControl6
            // 
            this.panelControl6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelControl6.Controls.Add(this.layoutControl1);
            this.panelControl6.Controls.Add(this.pctbx_imgBigShow);
            this.panelControl6.Location = new System.Drawing.Point(669, 2);
            this.panelControl6.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(509, 240);
            this.panelControl6.TabIndex = 8;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutControl1.Controls.Add(this.panelControl7);
            this.layoutControl1.Controls.Add(this.panelControl5);
            this.layoutControl1.Controls.Add(this.panelControl9);
            this.layoutControl1.Location = new System.Drawing.Point(2, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(911, 52, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(501, 236);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelControl7
            // 
            this.panelControl7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelControl7.Controls.Add(this.pctbx_imgShow);
            this.panelControl7.Controls.Add(this.lblWaybillNo);
            this.panelControl7.Controls.Add(this.labelControl1);
            this.panelControl7.Controls.Add(this.lblWeight);
            this.panelControl7.Location = new System.Drawing.Point(141, 112);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(341, 123);
            this.panelControl7.TabIndex = 31;
            // 
            // pctbx_imgShow
            // 
            this.pctbx_imgShow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbx_imgShow.BackColor = System.Drawing.SystemColors.Control;
            this.pctbx_imgShow.Location = new System.Drawing.Point(279, 70);
            this.pctbx_imgShow.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbx_imgShow.Name = "pctbx_imgShow";
            this.pctbx_imgShow.Size = new System.Drawing.Size(61, 52);
            this.pctbx_imgShow.TabIndex = 28;
            this.pctbx_imgShow.TabStop = false;
            this.pctbx_imgShow.Click += new System.EventHandler(this.pctbx_imgShow_Click);
            // 
            // lblWaybillNo
            // 
            this.lblWaybillNo.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWaybillNo.Location = new System.Drawing.Point(24, 65);
            this.lblWaybillNo.Name = "lblWaybillNo";
            this.lblWaybillNo.Size = new System.Drawing.Size(0, 23);
            this.lblWaybillNo.TabIndex = 28;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Location = new System.Drawing.Point(86, 18);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(66, 26);
            this.labelControl1.TabIndex = 25;
            this.labelControl1.Text = "（KG）";
            // 
            // lblWeight
            // 
            this.lblWeight.Appearance.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWeight.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblWeight.Location = new System.Drawing.Point(22, 12);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(62, 39);
            this.lblWeight.TabIndex = 26;
            this.lblWeight.Text = "0.00";
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.chkNotCheckBig);
            this.panelControl5.Controls.Add(this.chkIsAuarterSorting);
            this.panelControl5.Controls.Add(this.chkIsMsgBox);
            this.panelControl5.Controls.Add(this.chkVoiceSorting);
            this.panelControl5.Controls.Add(this.lblScannedNo);
            this.panelControl5.Controls.Add(this.lblScanMsg1);
            this.panelControl5.Location = new System.Drawing.Point(141, 2);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(341, 106);
            this.panelControl5.TabIndex = 30;
            // 
            // lblScannedNo
            // 
            this.lblScannedNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScannedNo.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblScannedNo.Location = new System.Drawing.Point(22, 77);
            this.lblScannedNo.Name = "lblScannedNo";
            this.lblScannedNo.Size = new System.Drawing.Size(18, 39);
            this.lblScannedNo.TabIndex = 22;
            this.lblScannedNo.Text = "0";
            // 
            // lblScanMsg1
            // 
            this.lblScanMsg1.Appearance.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScanMsg1.Location = new System.Drawing.Point(20, 38);
            this.lblScanMsg1.Name = "lblScanMsg1";
            this.lblScanMsg1.Size = new System.Drawing.Size(144, 31);
            this.lblScanMsg1.TabIndex = 21;
            this.lblScanMsg1.Text = "已扫描（件）";
            // 
            // panelControl9
            // 
            this.panelControl9.Controls.Add(this.lblCengShu);
            this.panelControl9.Controls.Add(this.lblVioceLayed);
            this.panelControl9.Location = new System.Drawing.Point(2, 2);
            this.panelControl9.MaximumSize = new System.Drawing.Size(135, 233);
            this.panelControl9.MinimumSize = new System.Drawing.Size(135, 233);
            this.panelControl9.Name = "panelControl9";
            this.panelControl9.Size = new System.Drawing.Size(135, 233);
            this.panelControl9.TabIndex = 29;
            // 
            // lblCengShu
            // 
            this.lblCengShu.Appearance.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCengShu.Location = new System.Drawing.Point(44, 29);
            this.lblCengShu.Name = "lblCengShu";
            this.lblCengShu.Size = new System.Drawing.Size(48, 31);
            this.lblCengShu.TabIndex = 22;
            this.lblCengShu.Text = "层数";
            // 
            // lblVioceLayed
            // 
            this.lblVioceLayed.Appearance.Font = new System.Drawing.Font("微软雅黑", 110.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVioceLayed.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblVioceLayed.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVioceLayed.Location = new System.Drawing.Point(23, 35);
            this.lblVioceLayed.Name = "lblVioceLayed";
            this.lblVioceLayed.Size = new System.Drawing.Size(0, 194);
            this.lblVioceLayed.TabIndex = 11;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(484, 237);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.panelControl9;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(139, 237);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panelControl5;
            this.layoutControlItem2.Location = new System.Drawing.Point(139, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(345, 110);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.panelControl7;
            this.layoutControlItem3.Location = new System.Drawing.Point(139, 110);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(345, 127);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // pctbx_imgBigShow
            // 
            this.pctbx_imgBigShow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbx_imgBigShow.BackColor = System.Drawing.SystemColors.Control;
            this.pctbx_imgBigShow.Location = new System.Drawing.Point(2, 2);
            this.pctbx_imgBigShow.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbx_imgBigShow.Name = "pctbx_imgBigShow";
            this.pctbx_imgBigShow.Size = new System.Drawing.Size(506, 236);
            this.pctbx_imgBigShow.TabIndex = 27;
            this.pctbx_imgBigShow.TabStop = false;
            this.pctbx_imgBigShow.Click += new System.EventHandler(this.pctbx_imgShow_Click);
            // 
            // timer_refresh
            // 
            this.timer_refresh.Enabled = true;
            this.timer_refresh.Interval = 1000;
            this.timer_refresh.Tick += new System.EventHandler(this.timer_refresh_Tick);
            ((System.Windows.Forms.ContainerControl)(this)).AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 570);
            this.Controls.Add(this.plcTop);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(1200, 608);
            this.Name = "FrmTakingNewForThirdPart";
            this.Text = "收入扫描";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmTakingNew_FormClosed);
            this.Load += new System.EventHandler(this.FrmTakingNew_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmTakingNew_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.lueUploadStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opRecordTakingInfoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaybillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReturnBillCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputWeigh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeighWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesOrgCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesOrgName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockPkg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockEmp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockDesOrg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVoiceSorting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsMsgBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsAuarterSorting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotCheckBig.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plcTop)).EndInit();
            this.plcTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grvTakingData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDataList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpCarSignInfo)).EndInit();
            this.grpCarSignInfo.ResumeLayout(false);
            this.grpCarSignInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctbx_wait)).EndInit();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).EndInit();
            this.panelControl10.ResumeLayout(false);
            this.panelControl10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_device7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_device6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_device5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_device4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_device3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_device1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_device2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.panelControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbx_imgShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).EndInit();
            this.panelControl9.ResumeLayout(false);
            this.panelControl9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbx_imgBigShow)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
