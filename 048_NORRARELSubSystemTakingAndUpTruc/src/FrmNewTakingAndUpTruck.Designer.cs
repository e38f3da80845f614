using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Common;
namespace NORRAREL.SubSystem.TakingAndUpTruck
{
    public partial class FrmNewTakingAndUpTruck
    {

        /// <summary>
        /// 上传状态
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueUploadStatus;
        private System.Windows.Forms.BindingSource opTakingAndUpbindSource;
        private GetFocusChangeColorProvider getFocusChangeColorProvider1;
        private DevExpress.XtraEditors.TextEdit txtCarTag;
        private DevExpress.XtraEditors.TextEdit txtBarCode;
        private NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox txtNexOrg;
        private NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox txtLine;
        private DevExpress.XtraEditors.TextEdit txtLineName;
        private DevExpress.XtraEditors.TextEdit txtNexOrgName;
        private DevExpress.XtraEditors.TextEdit txtScan;
        private DevExpress.XtraEditors.CheckEdit chkExtraCar;
        private NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox txtEmpCode;
        private DevExpress.XtraEditors.TextEdit txtEmpName;
        private DevExpress.XtraEditors.TextEdit txtWeighWeight;
        private NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox txtCustomer;
        private DevExpress.XtraEditors.TextEdit txtCustomerName;
        private DevExpress.XtraEditors.TextEdit txtInputWeigh;
        private DevExpress.XtraEditors.CheckEdit chkLockDesOrg;
        private DevExpress.XtraEditors.TextEdit txtDesOrgName;
        private NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox txtDesOrgCode;
        private DevExpress.XtraEditors.CheckEdit chkVoiceSorting;

        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit iotTypeStyle;
        private DevExpress.XtraEditors.PanelControl plcTop;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraGrid.GridControl grvTakingAndUpCarControl;
        private DevExpress.XtraGrid.Views.Grid.GridView grvDataList;
        private DevExpress.XtraGrid.Columns.GridColumn colBarcode;
        private DevExpress.XtraGrid.Columns.GridColumn colCarTag;
        private DevExpress.XtraGrid.Columns.GridColumn colNextOrg;
        private DevExpress.XtraGrid.Columns.GridColumn colLine;
        private DevExpress.XtraGrid.Columns.GridColumn colCreateTime;
        private DevExpress.XtraGrid.Columns.GridColumn colUploadStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colUploadResult;
        private DevExpress.XtraGrid.Columns.GridColumn colEmpName;
        private DevExpress.XtraGrid.Columns.GridColumn colInputWeight;
        private DevExpress.XtraGrid.Columns.GridColumn colWeighWeight;
        private DevExpress.XtraGrid.Columns.GridColumn colDesOrgName;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueIoTType;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton btnImportTaking;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PanelControl panelControl2;

        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.LabelControl lblShowErrorMsg;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.LabelControl lblVioceLayed;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl lblCengShu;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.LabelControl lblWaybillNo;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblWeight;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl lblScannedNo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.GroupControl grpCarSignInfo;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SimpleButton btnSelectDesOrg;
        private DevExpress.XtraEditors.SimpleButton btnSelectCustomer;
        private DevExpress.XtraEditors.LabelControl lblWeighKg;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton btnSelectEmp;
        private DevExpress.XtraEditors.LabelControl lblInputWeighKg;
        private DevExpress.XtraEditors.LabelControl lblWeigh;
        private DevExpress.XtraEditors.LabelControl lblCustomer;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl lblInputWeigh;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblTransportOrderCode;
        private DevExpress.XtraEditors.LabelControl lblDesOrg;
        private DevExpress.XtraEditors.LabelControl lblBackOrderCode;
        private DevExpress.XtraEditors.LabelControl lblSign1;
        private DevExpress.XtraEditors.LabelControl lblSign2;
        private DevExpress.XtraEditors.SimpleButton btnSelectStation;
        private DevExpress.XtraEditors.LabelControl lblEmp;
        private DevExpress.XtraEditors.LabelControl lblSign3;
        private DevExpress.XtraEditors.SimpleButton btnSelectLine;
        private DevExpress.XtraEditors.CheckEdit chkLockCustomer;
        private DevExpress.XtraEditors.CheckEdit chkLockPkg;
        private DevExpress.XtraEditors.LabelControl lblSign4;
        private DevExpress.XtraEditors.LabelControl lblScan;

        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.LookUpEdit txtLineFreq;
        private DevExpress.XtraEditors.CheckEdit chkLockEmp;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            this.lueUploadStatus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.opTakingAndUpbindSource = new System.Windows.Forms.BindingSource();
            this.getFocusChangeColorProvider1 = new NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider();
            this.txtCarTag = new DevExpress.XtraEditors.TextEdit();
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.txtNexOrg = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.txtLine = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.txtLineName = new DevExpress.XtraEditors.TextEdit();
            this.txtNexOrgName = new DevExpress.XtraEditors.TextEdit();
            this.txtScan = new DevExpress.XtraEditors.TextEdit();
            this.chkExtraCar = new DevExpress.XtraEditors.CheckEdit();
            this.txtLineFreq = new DevExpress.XtraEditors.LookUpEdit();
            this.chkLockEmp = new DevExpress.XtraEditors.CheckEdit();
            this.chkLockCustomer = new DevExpress.XtraEditors.CheckEdit();
            this.chkLockPkg = new DevExpress.XtraEditors.CheckEdit();
            this.txtEmpCode = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.txtEmpName = new DevExpress.XtraEditors.TextEdit();
            this.txtWeighWeight = new DevExpress.XtraEditors.TextEdit();
            this.txtCustomerName = new DevExpress.XtraEditors.TextEdit();
            this.txtCustomer = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.txtInputWeigh = new DevExpress.XtraEditors.TextEdit();
            this.chkLockDesOrg = new DevExpress.XtraEditors.CheckEdit();
            this.txtDesOrgName = new DevExpress.XtraEditors.TextEdit();
            this.txtDesOrgCode = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.chkVoiceSorting = new DevExpress.XtraEditors.CheckEdit();
            this.plcTop = new DevExpress.XtraEditors.PanelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.grvTakingAndUpCarControl = new DevExpress.XtraGrid.GridControl();
            this.grvDataList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBarcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCarTag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNextOrg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLine = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUploadStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUploadResult = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmpName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInputWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWeighWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDesOrgName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lueIoTType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnImportTaking = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.lblShowErrorMsg = new DevExpress.XtraEditors.LabelControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.lblVioceLayed = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lblCengShu = new DevExpress.XtraEditors.LabelControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.lblWaybillNo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblWeight = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.lblScannedNo = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpCarSignInfo = new DevExpress.XtraEditors.GroupControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.btnSelectDesOrg = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelectCustomer = new DevExpress.XtraEditors.SimpleButton();
            this.lblWeighKg = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.btnSelectEmp = new DevExpress.XtraEditors.SimpleButton();
            this.lblInputWeighKg = new DevExpress.XtraEditors.LabelControl();
            this.lblWeigh = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomer = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.lblInputWeigh = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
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
            ((System.ComponentModel.ISupportInitialize)(this.opTakingAndUpbindSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNexOrg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNexOrgName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExtraCar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineFreq.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockEmp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockPkg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeighWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputWeigh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockDesOrg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesOrgName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesOrgCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVoiceSorting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plcTop)).BeginInit();
            this.plcTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grvTakingAndUpCarControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDataList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueIoTType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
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
            // opTakingAndUpbindSource
            // 
            this.opTakingAndUpbindSource.DataSource = typeof(NORRAREL.SubSystem.Service.Contract.Model.OpRecordTakingAndUpTruckInfo);
            // 
            // txtCarTag
            // 
            this.txtCarTag.Enabled = false;
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtCarTag, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.否);
            this.txtCarTag.Location = new System.Drawing.Point(90, 32);
            this.txtCarTag.Name = "txtCarTag";
            this.txtCarTag.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtCarTag.Properties.Appearance.Options.UseBackColor = true;
            this.txtCarTag.Size = new System.Drawing.Size(235, 20);
            this.txtCarTag.TabIndex = 16;
            this.txtCarTag.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCarTag_KeyDown);
            this.txtCarTag.Leave += new System.EventHandler(this.txtCarTag_Leave);
            // 
            // txtBarCode
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtBarCode, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.否);
            this.txtBarCode.Location = new System.Drawing.Point(393, 32);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(217, 20);
            this.txtBarCode.TabIndex = 15;
            // 
            // txtNexOrg
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtNexOrg, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.否);
            this.txtNexOrg.ItemCount = 0;
            this.txtNexOrg.Location = new System.Drawing.Point(90, 86);
            this.txtNexOrg.Name = "txtNexOrg";
            this.txtNexOrg.PopupOffset = new System.Drawing.Point(12, 0);
            this.txtNexOrg.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.txtNexOrg.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtNexOrg.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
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
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtLine, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.否);
            this.txtLine.ItemCount = 0;
            this.txtLine.Location = new System.Drawing.Point(90, 59);
            this.txtLine.Name = "txtLine";
            this.txtLine.PopupOffset = new System.Drawing.Point(12, 0);
            this.txtLine.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.txtLine.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtLine.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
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
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtLineName, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.否);
            this.txtLineName.Location = new System.Drawing.Point(376, 59);
            this.txtLineName.Name = "txtLineName";
            this.txtLineName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtLineName.Properties.Appearance.Options.UseBackColor = true;
            this.txtLineName.Size = new System.Drawing.Size(235, 20);
            this.txtLineName.TabIndex = 0;
            // 
            // txtNexOrgName
            // 
            this.txtNexOrgName.Enabled = false;
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtNexOrgName, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.否);
            this.txtNexOrgName.Location = new System.Drawing.Point(376, 86);
            this.txtNexOrgName.Name = "txtNexOrgName";
            this.txtNexOrgName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtNexOrgName.Properties.Appearance.Options.UseBackColor = true;
            this.txtNexOrgName.Size = new System.Drawing.Size(235, 20);
            this.txtNexOrgName.TabIndex = 0;
            // 
            // txtScan
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtScan, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.否);
            this.txtScan.Location = new System.Drawing.Point(96, 299);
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
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.chkExtraCar, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.否);
            this.chkExtraCar.Location = new System.Drawing.Point(336, 114);
            this.chkExtraCar.Name = "chkExtraCar";
            this.chkExtraCar.Properties.Caption = "加班车    备注: 如果是加班车请勾选";
            this.chkExtraCar.Size = new System.Drawing.Size(211, 19);
            this.chkExtraCar.TabIndex = 68;
            // 
            // txtLineFreq
            // 
            this.txtLineFreq.EditValue = "";
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtLineFreq, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.否);
            this.txtLineFreq.Location = new System.Drawing.Point(90, 114);
            this.txtLineFreq.Name = "txtLineFreq";
            this.txtLineFreq.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtLineFreq.Size = new System.Drawing.Size(235, 20);
            this.txtLineFreq.TabIndex = 73;
            // 
            // chkLockEmp
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.chkLockEmp, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.否);
            this.chkLockEmp.Location = new System.Drawing.Point(617, 171);
            this.chkLockEmp.Name = "chkLockEmp";
            this.chkLockEmp.Properties.Caption = "锁定";
            this.chkLockEmp.Size = new System.Drawing.Size(43, 19);
            this.chkLockEmp.TabIndex = 99;
            this.chkLockEmp.CheckedChanged += new System.EventHandler(this.chkLockEmp_CheckedChanged);
            // 
            // chkLockCustomer
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.chkLockCustomer, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.否);
            this.chkLockCustomer.Location = new System.Drawing.Point(617, 202);
            this.chkLockCustomer.Name = "chkLockCustomer";
            this.chkLockCustomer.Properties.Caption = "锁定";
            this.chkLockCustomer.Size = new System.Drawing.Size(43, 19);
            this.chkLockCustomer.TabIndex = 98;
            this.chkLockCustomer.CheckedChanged += new System.EventHandler(this.chkLockCustomer_CheckedChanged);
            // 
            // chkLockPkg
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.chkLockPkg, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.否);
            this.chkLockPkg.Location = new System.Drawing.Point(617, 234);
            this.chkLockPkg.Name = "chkLockPkg";
            this.chkLockPkg.Properties.Caption = "锁定";
            this.chkLockPkg.Size = new System.Drawing.Size(43, 19);
            this.chkLockPkg.TabIndex = 97;
            this.chkLockPkg.CheckedChanged += new System.EventHandler(this.chkLockPkg_CheckedChanged);
            // 
            // txtEmpCode
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtEmpCode, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.否);
            this.txtEmpCode.ItemCount = 0;
            this.txtEmpCode.Location = new System.Drawing.Point(90, 172);
            this.txtEmpCode.Name = "txtEmpCode";
            this.txtEmpCode.PopupOffset = new System.Drawing.Point(12, 0);
            this.txtEmpCode.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.txtEmpCode.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtEmpCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", null, null, true)});
            this.txtEmpCode.SelectAll = false;
            this.txtEmpCode.SelectItem = null;
            this.txtEmpCode.SelectValue = null;
            this.txtEmpCode.Size = new System.Drawing.Size(235, 20);
            this.txtEmpCode.TabIndex = 84;
            this.txtEmpCode.TriggersEnabled = true;
            this.txtEmpCode.ItemSelected += new System.Action<object>(this.txtEmpCode_ItemSelected);
            this.txtEmpCode.EditValueChanged += new System.EventHandler(this.txtEmpCode_EditValueChanged);
            this.txtEmpCode.Leave += new System.EventHandler(this.txtEmpCode_Leave);
            // 
            // txtEmpName
            // 
            this.txtEmpName.Enabled = false;
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtEmpName, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.否);
            this.txtEmpName.Location = new System.Drawing.Point(376, 172);
            this.txtEmpName.Name = "txtEmpName";
            this.txtEmpName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtEmpName.Properties.Appearance.Options.UseBackColor = true;
            this.txtEmpName.Size = new System.Drawing.Size(235, 20);
            this.txtEmpName.TabIndex = 81;
            // 
            // txtWeighWeight
            // 
            this.txtWeighWeight.Enabled = false;
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtWeighWeight, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.否);
            this.txtWeighWeight.Location = new System.Drawing.Point(90, 234);
            this.txtWeighWeight.Name = "txtWeighWeight";
            this.txtWeighWeight.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtWeighWeight.Properties.Appearance.Options.UseBackColor = true;
            this.txtWeighWeight.Size = new System.Drawing.Size(235, 20);
            this.txtWeighWeight.TabIndex = 92;
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Enabled = false;
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtCustomerName, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.否);
            this.txtCustomerName.Location = new System.Drawing.Point(376, 202);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtCustomerName.Properties.Appearance.Options.UseBackColor = true;
            this.txtCustomerName.Size = new System.Drawing.Size(235, 20);
            this.txtCustomerName.TabIndex = 83;
            // 
            // txtCustomer
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtCustomer, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.否);
            this.txtCustomer.ItemCount = 0;
            this.txtCustomer.Location = new System.Drawing.Point(90, 202);
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.PopupOffset = new System.Drawing.Point(12, 0);
            this.txtCustomer.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.txtCustomer.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "", null, null, true)});
            this.txtCustomer.SelectAll = false;
            this.txtCustomer.SelectItem = null;
            this.txtCustomer.SelectValue = null;
            this.txtCustomer.Size = new System.Drawing.Size(235, 20);
            this.txtCustomer.TabIndex = 86;
            this.txtCustomer.TriggersEnabled = true;
            this.txtCustomer.ItemSelected += new System.Action<object>(this.txtCustomer_ItemSelected);
            this.txtCustomer.EditValueChanged += new System.EventHandler(this.txtCustomer_EditValueChanged);
            this.txtCustomer.Leave += new System.EventHandler(this.txtCustomer_Leave);
            // 
            // txtInputWeigh
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtInputWeigh, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.否);
            this.txtInputWeigh.Location = new System.Drawing.Point(376, 234);
            this.txtInputWeigh.Name = "txtInputWeigh";
            this.txtInputWeigh.Properties.EditFormat.FormatString = "0.00";
            this.txtInputWeigh.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtInputWeigh.Size = new System.Drawing.Size(235, 20);
            this.txtInputWeigh.TabIndex = 88;
            this.txtInputWeigh.EditValueChanged += new System.EventHandler(this.txtInputWeigh_EditValueChanged);
            // 
            // chkLockDesOrg
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.chkLockDesOrg, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.否);
            this.chkLockDesOrg.Location = new System.Drawing.Point(616, 143);
            this.chkLockDesOrg.Name = "chkLockDesOrg";
            this.chkLockDesOrg.Properties.Caption = "锁定";
            this.chkLockDesOrg.Size = new System.Drawing.Size(43, 19);
            this.chkLockDesOrg.TabIndex = 105;
            this.chkLockDesOrg.CheckedChanged += new System.EventHandler(this.chkLockDesOrg_CheckedChanged);
            // 
            // txtDesOrgName
            // 
            this.txtDesOrgName.Enabled = false;
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtDesOrgName, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.否);
            this.txtDesOrgName.Location = new System.Drawing.Point(376, 144);
            this.txtDesOrgName.Name = "txtDesOrgName";
            this.txtDesOrgName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtDesOrgName.Properties.Appearance.Options.UseBackColor = true;
            this.txtDesOrgName.Size = new System.Drawing.Size(235, 20);
            this.txtDesOrgName.TabIndex = 100;
            // 
            // txtDesOrgCode
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtDesOrgCode, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.否);
            this.txtDesOrgCode.ItemCount = 0;
            this.txtDesOrgCode.Location = new System.Drawing.Point(90, 144);
            this.txtDesOrgCode.Name = "txtDesOrgCode";
            this.txtDesOrgCode.PopupOffset = new System.Drawing.Point(12, 0);
            this.txtDesOrgCode.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.txtDesOrgCode.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtDesOrgCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, "", null, null, true)});
            this.txtDesOrgCode.SelectAll = false;
            this.txtDesOrgCode.SelectItem = null;
            this.txtDesOrgCode.SelectValue = null;
            this.txtDesOrgCode.Size = new System.Drawing.Size(235, 20);
            this.txtDesOrgCode.TabIndex = 102;
            this.txtDesOrgCode.TriggersEnabled = true;
            this.txtDesOrgCode.ItemSelected += new System.Action<object>(this.txtDesOrgCode_ItemSelected);
            this.txtDesOrgCode.EditValueChanged += new System.EventHandler(this.txtDesOrgCode_EditValueChanged);
            this.txtDesOrgCode.Leave += new System.EventHandler(this.txtDesOrgCode_Leave);
            // 
            // chkVoiceSorting
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.chkVoiceSorting, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.否);
            this.chkVoiceSorting.Location = new System.Drawing.Point(20, 19);
            this.chkVoiceSorting.Name = "chkVoiceSorting";
            this.chkVoiceSorting.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkVoiceSorting.Properties.Appearance.Options.UseFont = true;
            this.chkVoiceSorting.Properties.Caption = "是否开启声音分拣提示";
            this.chkVoiceSorting.Size = new System.Drawing.Size(141, 21);
            this.chkVoiceSorting.TabIndex = 30;
            // 
            // plcTop
            // 
            this.plcTop.Controls.Add(this.panelControl1);
            this.plcTop.Controls.Add(this.panelControl2);
            this.plcTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plcTop.Location = new System.Drawing.Point(0, 0);
            this.plcTop.Name = "plcTop";
            this.plcTop.Size = new System.Drawing.Size(1222, 716);
            this.plcTop.TabIndex = 7;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.panelControl3);
            this.panelControl1.Controls.Add(this.panelControl4);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(2, 361);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1218, 353);
            this.panelControl1.TabIndex = 50;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.grvTakingAndUpCarControl);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(2, 54);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1214, 297);
            this.panelControl3.TabIndex = 6;
            // 
            // grvTakingAndUpCarControl
            // 
            this.grvTakingAndUpCarControl.DataSource = this.opTakingAndUpbindSource;
            this.grvTakingAndUpCarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grvTakingAndUpCarControl.Location = new System.Drawing.Point(0, 0);
            this.grvTakingAndUpCarControl.MainView = this.grvDataList;
            this.grvTakingAndUpCarControl.Name = "grvTakingAndUpCarControl";
            this.grvTakingAndUpCarControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lueUploadStatus,
            this.lueIoTType});
            this.grvTakingAndUpCarControl.Size = new System.Drawing.Size(1214, 297);
            this.grvTakingAndUpCarControl.TabIndex = 14;
            this.grvTakingAndUpCarControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDataList});
            // 
            // grvDataList
            // 
            this.grvDataList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBarcode,
            this.colCarTag,
            this.colNextOrg,
            this.colLine,
            this.colCreateTime,
            this.colUploadStatus,
            this.colUploadResult,
            this.colEmpName,
            this.colInputWeight,
            this.colWeighWeight,
            this.colDesOrgName,
            this.colCustomerName});
            this.grvDataList.GridControl = this.grvTakingAndUpCarControl;
            this.grvDataList.Name = "grvDataList";
            this.grvDataList.OptionsSelection.MultiSelect = true;
            this.grvDataList.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.grvDataList.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.grvDataList.OptionsView.ColumnAutoWidth = false;
            this.grvDataList.OptionsView.ShowGroupPanel = false;
            this.grvDataList.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView1_RowClick);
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
            this.colCarTag.Width = 115;
            // 
            // colNextOrg
            // 
            this.colNextOrg.Caption = "下一网点";
            this.colNextOrg.FieldName = "NextOrgName";
            this.colNextOrg.Name = "colNextOrg";
            this.colNextOrg.Visible = true;
            this.colNextOrg.VisibleIndex = 3;
            this.colNextOrg.Width = 111;
            // 
            // colLine
            // 
            this.colLine.Caption = "线路";
            this.colLine.FieldName = "LineName";
            this.colLine.Name = "colLine";
            this.colLine.Visible = true;
            this.colLine.VisibleIndex = 11;
            this.colLine.Width = 160;
            // 
            // colCreateTime
            // 
            this.colCreateTime.Caption = "扫描时间";
            this.colCreateTime.FieldName = "CreateTime";
            this.colCreateTime.Name = "colCreateTime";
            this.colCreateTime.Visible = true;
            this.colCreateTime.VisibleIndex = 10;
            this.colCreateTime.Width = 94;
            // 
            // colUploadStatus
            // 
            this.colUploadStatus.Caption = "状态";
            this.colUploadStatus.ColumnEdit = this.lueUploadStatus;
            this.colUploadStatus.FieldName = "UploadStatus";
            this.colUploadStatus.Name = "colUploadStatus";
            this.colUploadStatus.Visible = true;
            this.colUploadStatus.VisibleIndex = 5;
            this.colUploadStatus.Width = 100;
            // 
            // colUploadResult
            // 
            this.colUploadResult.Caption = "提示/警告信息";
            this.colUploadResult.FieldName = "UploadResult";
            this.colUploadResult.Name = "colUploadResult";
            this.colUploadResult.Visible = true;
            this.colUploadResult.VisibleIndex = 12;
            this.colUploadResult.Width = 120;
            // 
            // colEmpName
            // 
            this.colEmpName.Caption = "业务员";
            this.colEmpName.FieldName = "EmpName";
            this.colEmpName.Name = "colEmpName";
            this.colEmpName.Visible = true;
            this.colEmpName.VisibleIndex = 8;
            // 
            // colInputWeight
            // 
            this.colInputWeight.Caption = "输入重";
            this.colInputWeight.FieldName = "InputWeight";
            this.colInputWeight.Name = "colInputWeight";
            this.colInputWeight.Visible = true;
            this.colInputWeight.VisibleIndex = 6;
            this.colInputWeight.Width = 74;
            // 
            // colWeighWeight
            // 
            this.colWeighWeight.Caption = "称入重";
            this.colWeighWeight.FieldName = "WeighWeight";
            this.colWeighWeight.Name = "colWeighWeight";
            this.colWeighWeight.Visible = true;
            this.colWeighWeight.VisibleIndex = 7;
            // 
            // colDesOrgName
            // 
            this.colDesOrgName.Caption = "目的地";
            this.colDesOrgName.FieldName = "DesOrgName";
            this.colDesOrgName.Name = "colDesOrgName";
            this.colDesOrgName.Visible = true;
            this.colDesOrgName.VisibleIndex = 4;
            this.colDesOrgName.Width = 87;
            // 
            // colCustomerName
            // 
            this.colCustomerName.Caption = "客户名称";
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.Visible = true;
            this.colCustomerName.VisibleIndex = 9;
            this.colCustomerName.Width = 90;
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
            this.panelControl4.Controls.Add(this.btnImportTaking);
            this.panelControl4.Controls.Add(this.btnDelete);
            this.panelControl4.Controls.Add(this.btnCancel);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(2, 2);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(1214, 52);
            this.panelControl4.TabIndex = 7;
            // 
            // btnImportTaking
            // 
            this.btnImportTaking.Location = new System.Drawing.Point(230, 15);
            this.btnImportTaking.Name = "btnImportTaking";
            this.btnImportTaking.Size = new System.Drawing.Size(92, 23);
            this.btnImportTaking.TabIndex = 3;
            this.btnImportTaking.Text = "批量揽发";
            this.btnImportTaking.Click += new System.EventHandler(this.btnImportTaking_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(30, 15);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "删除(F3)";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(130, 15);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消(F3)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.panelControl7);
            this.panelControl2.Controls.Add(this.panelControl6);
            this.panelControl2.Controls.Add(this.grpCarSignInfo);
            this.panelControl2.Controls.Add(this.lblScan);
            this.panelControl2.Controls.Add(this.txtScan);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(2, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1218, 359);
            this.panelControl2.TabIndex = 53;

            // 
            // panelControl7
            // 
            this.panelControl7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl7.Controls.Add(this.lblShowErrorMsg);
            this.panelControl7.Location = new System.Drawing.Point(546, 291);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(670, 65);
            this.panelControl7.TabIndex = 56;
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
            this.lblShowErrorMsg.Size = new System.Drawing.Size(670, 0);
            this.lblShowErrorMsg.TabIndex = 53;
            // 
            // panelControl6
            // 
            this.panelControl6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl6.Controls.Add(this.layoutControl1);
            this.panelControl6.Location = new System.Drawing.Point(678, 5);
            this.panelControl6.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(538, 266);
            this.panelControl6.TabIndex = 52;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelControl8);
            this.layoutControl1.Controls.Add(this.panelControl5);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(2, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(534, 262);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelControl8
            // 
            this.panelControl8.Controls.Add(this.lblVioceLayed);
            this.panelControl8.Controls.Add(this.labelControl8);
            this.panelControl8.Controls.Add(this.lblCengShu);
            this.panelControl8.Location = new System.Drawing.Point(2, 2);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new System.Drawing.Size(141, 258);
            this.panelControl8.TabIndex = 6;
            // 
            // lblVioceLayed
            // 
            this.lblVioceLayed.Appearance.Font = new System.Drawing.Font("微软雅黑", 110.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVioceLayed.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblVioceLayed.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVioceLayed.Location = new System.Drawing.Point(34, 52);
            this.lblVioceLayed.Name = "lblVioceLayed";
            this.lblVioceLayed.Size = new System.Drawing.Size(0, 194);
            this.lblVioceLayed.TabIndex = 25;
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new System.Drawing.Font("微软雅黑", 110.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl8.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl8.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControl8.Location = new System.Drawing.Point(28, 42);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(0, 194);
            this.labelControl8.TabIndex = 24;
            // 
            // lblCengShu
            // 
            this.lblCengShu.Appearance.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCengShu.Location = new System.Drawing.Point(40, 10);
            this.lblCengShu.Name = "lblCengShu";
            this.lblCengShu.Size = new System.Drawing.Size(48, 31);
            this.lblCengShu.TabIndex = 23;
            this.lblCengShu.Text = "层数";
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.chkVoiceSorting);
            this.panelControl5.Controls.Add(this.lblWaybillNo);
            this.panelControl5.Controls.Add(this.labelControl3);
            this.panelControl5.Controls.Add(this.lblWeight);
            this.panelControl5.Controls.Add(this.labelControl9);
            this.panelControl5.Controls.Add(this.lblScannedNo);
            this.panelControl5.Location = new System.Drawing.Point(147, 2);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(385, 258);
            this.panelControl5.TabIndex = 5;
            // 
            // lblWaybillNo
            // 
            this.lblWaybillNo.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWaybillNo.Location = new System.Drawing.Point(30, 209);
            this.lblWaybillNo.Name = "lblWaybillNo";
            this.lblWaybillNo.Size = new System.Drawing.Size(0, 23);
            this.lblWaybillNo.TabIndex = 29;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl3.Location = new System.Drawing.Point(88, 174);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(66, 26);
            this.labelControl3.TabIndex = 27;
            this.labelControl3.Text = "（KG）";
            // 
            // lblWeight
            // 
            this.lblWeight.Appearance.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWeight.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblWeight.Location = new System.Drawing.Point(24, 168);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(62, 39);
            this.lblWeight.TabIndex = 28;
            this.lblWeight.Text = "0.00";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl9.Location = new System.Drawing.Point(20, 58);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(144, 31);
            this.labelControl9.TabIndex = 21;
            this.labelControl9.Text = "已扫描（件）";
            // 
            // lblScannedNo
            // 
            this.lblScannedNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScannedNo.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblScannedNo.Location = new System.Drawing.Point(23, 99);
            this.lblScannedNo.Name = "lblScannedNo";
            this.lblScannedNo.Size = new System.Drawing.Size(18, 39);
            this.lblScannedNo.TabIndex = 22;
            this.lblScannedNo.Text = "0";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(534, 262);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.panelControl5;
            this.layoutControlItem1.Location = new System.Drawing.Point(145, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(389, 262);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panelControl8;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(145, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(145, 5);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(145, 262);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // grpCarSignInfo
            // 
            this.grpCarSignInfo.Controls.Add(this.chkLockDesOrg);
            this.grpCarSignInfo.Controls.Add(this.txtDesOrgName);
            this.grpCarSignInfo.Controls.Add(this.labelControl4);
            this.grpCarSignInfo.Controls.Add(this.labelControl7);
            this.grpCarSignInfo.Controls.Add(this.btnSelectDesOrg);
            this.grpCarSignInfo.Controls.Add(this.txtDesOrgCode);
            this.grpCarSignInfo.Controls.Add(this.chkLockEmp);
            this.grpCarSignInfo.Controls.Add(this.chkLockCustomer);
            this.grpCarSignInfo.Controls.Add(this.chkLockPkg);
            this.grpCarSignInfo.Controls.Add(this.btnSelectCustomer);
            this.grpCarSignInfo.Controls.Add(this.txtEmpCode);
            this.grpCarSignInfo.Controls.Add(this.lblWeighKg);
            this.grpCarSignInfo.Controls.Add(this.labelControl5);
            this.grpCarSignInfo.Controls.Add(this.txtEmpName);
            this.grpCarSignInfo.Controls.Add(this.btnSelectEmp);
            this.grpCarSignInfo.Controls.Add(this.txtWeighWeight);
            this.grpCarSignInfo.Controls.Add(this.lblInputWeighKg);
            this.grpCarSignInfo.Controls.Add(this.txtCustomerName);
            this.grpCarSignInfo.Controls.Add(this.lblWeigh);
            this.grpCarSignInfo.Controls.Add(this.lblCustomer);
            this.grpCarSignInfo.Controls.Add(this.labelControl10);
            this.grpCarSignInfo.Controls.Add(this.txtCustomer);
            this.grpCarSignInfo.Controls.Add(this.lblInputWeigh);
            this.grpCarSignInfo.Controls.Add(this.txtInputWeigh);
            this.grpCarSignInfo.Controls.Add(this.labelControl1);
            this.grpCarSignInfo.Controls.Add(this.txtLineFreq);
            this.grpCarSignInfo.Controls.Add(this.chkExtraCar);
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
            this.grpCarSignInfo.Size = new System.Drawing.Size(670, 266);
            this.grpCarSignInfo.TabIndex = 49;
            this.grpCarSignInfo.Text = "快件信息";
            //
            // labelControl4
            //
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl4.Location = new System.Drawing.Point(37, 147);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(48, 14);
            this.labelControl4.TabIndex = 103;
            this.labelControl4.Text = "目的网点";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl7.Location = new System.Drawing.Point(26, 151);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(7, 14);
            this.labelControl7.TabIndex = 104;
            this.labelControl7.Text = "*";
            // 
            // btnSelectDesOrg
            // 
            this.btnSelectDesOrg.Location = new System.Drawing.Point(333, 144);
            this.btnSelectDesOrg.Name = "btnSelectDesOrg";
            this.btnSelectDesOrg.Size = new System.Drawing.Size(34, 20);
            this.btnSelectDesOrg.TabIndex = 101;
            this.btnSelectDesOrg.Text = "选择";
            this.btnSelectDesOrg.Click += new System.EventHandler(this.btnSelectDesOrg_Click);
            // 
            // btnSelectCustomer
            // 
            this.btnSelectCustomer.Location = new System.Drawing.Point(333, 202);
            this.btnSelectCustomer.Name = "btnSelectCustomer";
            this.btnSelectCustomer.Size = new System.Drawing.Size(34, 20);
            this.btnSelectCustomer.TabIndex = 79;
            this.btnSelectCustomer.Text = "选择";
            this.btnSelectCustomer.Click += new System.EventHandler(this.btnSelectCustomer_Click);
            // 
            // lblWeighKg
            // 
            this.lblWeighKg.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblWeighKg.Location = new System.Drawing.Point(305, 237);
            this.lblWeighKg.Name = "lblWeighKg";
            this.lblWeighKg.Size = new System.Drawing.Size(15, 14);
            this.lblWeighKg.TabIndex = 94;
            this.lblWeighKg.Text = "KG";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl5.Location = new System.Drawing.Point(35, 177);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(7, 14);
            this.labelControl5.TabIndex = 85;
            this.labelControl5.Text = "*";
            // 
            // btnSelectEmp
            // 
            this.btnSelectEmp.Location = new System.Drawing.Point(333, 172);
            this.btnSelectEmp.Name = "btnSelectEmp";
            this.btnSelectEmp.Size = new System.Drawing.Size(34, 20);
            this.btnSelectEmp.TabIndex = 82;
            this.btnSelectEmp.Text = "选择";
            this.btnSelectEmp.Click += new System.EventHandler(this.btnSelectEmp_Click);
            // 
            // lblInputWeighKg
            // 
            this.lblInputWeighKg.Appearance.BackColor = System.Drawing.Color.White;
            this.lblInputWeighKg.Location = new System.Drawing.Point(591, 237);
            this.lblInputWeighKg.Name = "lblInputWeighKg";
            this.lblInputWeighKg.Size = new System.Drawing.Size(15, 14);
            this.lblInputWeighKg.TabIndex = 96;
            this.lblInputWeighKg.Text = "KG";
            // 
            // lblWeigh
            // 
            this.lblWeigh.Location = new System.Drawing.Point(49, 236);
            this.lblWeigh.Name = "lblWeigh";
            this.lblWeigh.Size = new System.Drawing.Size(36, 14);
            this.lblWeigh.TabIndex = 93;
            this.lblWeigh.Text = "称入重";
            // 
            // lblCustomer
            // 
            this.lblCustomer.Location = new System.Drawing.Point(37, 204);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(48, 14);
            this.lblCustomer.TabIndex = 89;
            this.lblCustomer.Text = "寄件客户";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl10.Location = new System.Drawing.Point(49, 174);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(36, 14);
            this.labelControl10.TabIndex = 80;
            this.labelControl10.Text = "收派员";
            // 
            // lblInputWeigh
            // 
            this.lblInputWeigh.Location = new System.Drawing.Point(332, 237);
            this.lblInputWeigh.Name = "lblInputWeigh";
            this.lblInputWeigh.Size = new System.Drawing.Size(36, 14);
            this.lblInputWeigh.TabIndex = 95;
            this.lblInputWeigh.Text = "输入重";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl1.Location = new System.Drawing.Point(24, 119);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(7, 14);
            this.labelControl1.TabIndex = 75;
            this.labelControl1.Text = "*";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.labelControl6.Location = new System.Drawing.Point(37, 116);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(48, 14);
            this.labelControl6.TabIndex = 65;
            this.labelControl6.Text = "线路频次";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl2.Location = new System.Drawing.Point(331, 38);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(7, 14);
            this.labelControl2.TabIndex = 48;
            this.labelControl2.Text = "*";
            // 
            // lblTransportOrderCode
            // 
            this.lblTransportOrderCode.Location = new System.Drawing.Point(49, 34);
            this.lblTransportOrderCode.Name = "lblTransportOrderCode";
            this.lblTransportOrderCode.Size = new System.Drawing.Size(36, 14);
            this.lblTransportOrderCode.TabIndex = 47;
            this.lblTransportOrderCode.Text = "车签号";
            // 
            // lblDesOrg
            // 
            this.lblDesOrg.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.lblDesOrg.Location = new System.Drawing.Point(61, 61);
            this.lblDesOrg.Name = "lblDesOrg";
            this.lblDesOrg.Size = new System.Drawing.Size(24, 14);
            this.lblDesOrg.TabIndex = 12;
            this.lblDesOrg.Text = "线路";
            // 
            // lblBackOrderCode
            // 
            this.lblBackOrderCode.Location = new System.Drawing.Point(341, 35);
            this.lblBackOrderCode.Name = "lblBackOrderCode";
            this.lblBackOrderCode.Size = new System.Drawing.Size(48, 14);
            this.lblBackOrderCode.TabIndex = 29;
            this.lblBackOrderCode.Text = "实物条码";
            // 
            // lblSign1
            // 
            this.lblSign1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSign1.Location = new System.Drawing.Point(26, 91);
            this.lblSign1.Name = "lblSign1";
            this.lblSign1.Size = new System.Drawing.Size(7, 14);
            this.lblSign1.TabIndex = 1;
            this.lblSign1.Text = "*";
            // 
            // lblSign2
            // 
            this.lblSign2.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSign2.Location = new System.Drawing.Point(48, 64);
            this.lblSign2.Name = "lblSign2";
            this.lblSign2.Size = new System.Drawing.Size(7, 14);
            this.lblSign2.TabIndex = 14;
            this.lblSign2.Text = "*";
            // 
            // btnSelectStation
            // 
            this.btnSelectStation.Location = new System.Drawing.Point(333, 86);
            this.btnSelectStation.Name = "btnSelectStation";
            this.btnSelectStation.Size = new System.Drawing.Size(34, 20);
            this.btnSelectStation.TabIndex = 0;
            this.btnSelectStation.Text = "选择";
            this.btnSelectStation.Click += new System.EventHandler(this.btnSelectStation_Click);
            // 
            // lblEmp
            // 
            this.lblEmp.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.lblEmp.Location = new System.Drawing.Point(37, 88);
            this.lblEmp.Name = "lblEmp";
            this.lblEmp.Size = new System.Drawing.Size(48, 14);
            this.lblEmp.TabIndex = 0;
            this.lblEmp.Text = "下一网点";
            // 
            // btnSelectLine
            // 
            this.btnSelectLine.Location = new System.Drawing.Point(333, 59);
            this.btnSelectLine.Name = "btnSelectLine";
            this.btnSelectLine.Size = new System.Drawing.Size(34, 20);
            this.btnSelectLine.TabIndex = 0;
            this.btnSelectLine.Text = "选择";
            this.btnSelectLine.Click += new System.EventHandler(this.btnSelectLine_Click);
            // 
            // lblSign4
            // 
            this.lblSign4.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSign4.Location = new System.Drawing.Point(37, 36);
            this.lblSign4.Name = "lblSign4";
            this.lblSign4.Size = new System.Drawing.Size(7, 14);
            this.lblSign4.TabIndex = 29;
            this.lblSign4.Text = "*";
            // 
            // lblScan
            // 
            this.lblScan.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScan.Location = new System.Drawing.Point(12, 302);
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
            // FrmNewTakingAndUpTruck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1222, 716);
            this.Controls.Add(this.plcTop);
            this.KeyPreview = true;
            this.Name = "FrmNewTakingAndUpTruck";
            this.Text = "揽发合一扫描";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmNewTakingAndUpTruck_FormClosed);
            this.Load += new System.EventHandler(this.FrmNewTakingAndUpTruck_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmNewUpTruck_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.lueUploadStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opTakingAndUpbindSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNexOrg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNexOrgName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExtraCar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineFreq.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockEmp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockPkg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeighWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputWeigh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockDesOrg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesOrgName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesOrgCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVoiceSorting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plcTop)).EndInit();
            this.plcTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grvTakingAndUpCarControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDataList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueIoTType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            this.panelControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCarSignInfo)).EndInit();
            this.grpCarSignInfo.ResumeLayout(false);
            this.grpCarSignInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
