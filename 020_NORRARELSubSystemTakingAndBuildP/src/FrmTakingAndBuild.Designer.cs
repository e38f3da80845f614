using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace NORRAREL.SubSystem.TakingAndBuildPackage
{
    partial class FrmTakingAndBuild
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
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
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lblStartTime = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblActionSiteName = new DevExpress.XtraEditors.LabelControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.lblShowErrorMsg = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl9 = new DevExpress.XtraEditors.PanelControl();
            this.lblWeightTotal = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.lblInnerTotal = new DevExpress.XtraEditors.LabelControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.lblScanned = new DevExpress.XtraEditors.LabelControl();
            this.chkCompare = new DevExpress.XtraEditors.CheckEdit();
            this.lblTotalNo = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtScan = new DevExpress.XtraEditors.TextEdit();
            this.lblScan = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.chkLockDesOrg = new DevExpress.XtraEditors.CheckEdit();
            this.chkLockEmp = new DevExpress.XtraEditors.CheckEdit();
            this.chkLockCustomer = new DevExpress.XtraEditors.CheckEdit();
            this.chkLockPkg = new DevExpress.XtraEditors.CheckEdit();
            this.txtDesOrgName = new DevExpress.XtraEditors.TextEdit();
            this.btnSelectCustomer = new DevExpress.XtraEditors.SimpleButton();
            this.lblDesOrg = new DevExpress.XtraEditors.LabelControl();
            this.txtEmpCode = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.lblWeighKg = new DevExpress.XtraEditors.LabelControl();
            this.lblSign1 = new DevExpress.XtraEditors.LabelControl();
            this.txtEmpName = new DevExpress.XtraEditors.TextEdit();
            this.lblSign2 = new DevExpress.XtraEditors.LabelControl();
            this.btnSelectEmp = new DevExpress.XtraEditors.SimpleButton();
            this.txtWeighWeight = new DevExpress.XtraEditors.TextEdit();
            this.lblInputWeighKg = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerName = new DevExpress.XtraEditors.TextEdit();
            this.lblWeigh = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomer = new DevExpress.XtraEditors.LabelControl();
            this.lblEmp = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomer = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.txtDesOrgCode = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.lblInputWeigh = new DevExpress.XtraEditors.LabelControl();
            this.txtInputWeigh = new DevExpress.XtraEditors.TextEdit();
            this.txtTagPlaceName = new DevExpress.XtraEditors.TextEdit();
            this.txtTagPlaceCode = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.txtWaybillNo = new DevExpress.XtraEditors.TextEdit();
            this.txtPackageNo = new DevExpress.XtraEditors.TextEdit();
            this.btnSelectDesOrg = new DevExpress.XtraEditors.SimpleButton();
            this.lblValTagPlace = new DevExpress.XtraEditors.LabelControl();
            this.lblValWaybill = new DevExpress.XtraEditors.LabelControl();
            this.lblValPackageNo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.grdPackageInfo = new DevExpress.XtraGrid.GridControl();
            this.grvDataList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWaybillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPackageNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTagPlace = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDesOrg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWeightNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lueUploadStatus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colErrorMsg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bdsPackageInfo = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSelfOpList)).BeginInit();
            this.grpSelfOpList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).BeginInit();
            this.panelControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCompare.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockDesOrg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockEmp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockPkg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesOrgName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeighWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesOrgCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputWeigh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTagPlaceName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTagPlaceCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaybillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPackageNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPackageInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDataList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueUploadStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPackageInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.grpSelfOpList);
            this.panelControl3.Controls.Add(this.panelControl7);
            this.panelControl3.Controls.Add(this.panelControl4);
            this.panelControl3.Controls.Add(this.txtScan);
            this.panelControl3.Controls.Add(this.lblScan);
            this.panelControl3.Controls.Add(this.groupControl1);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1230, 331);
            this.panelControl3.TabIndex = 2;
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
            this.grpSelfOpList.Controls.Add(this.labelControl7);
            this.grpSelfOpList.Controls.Add(this.lblStartTime);
            this.grpSelfOpList.Controls.Add(this.labelControl5);
            this.grpSelfOpList.Controls.Add(this.lblActionSiteName);
            this.grpSelfOpList.Location = new System.Drawing.Point(1002, 5);
            this.grpSelfOpList.Name = "grpSelfOpList";
            this.grpSelfOpList.Size = new System.Drawing.Size(223, 240);
            this.grpSelfOpList.TabIndex = 58;
            this.grpSelfOpList.Text = "个人操作统计榜";
            // 
            // openList
            // 
            this.openList.Appearance.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Bold);
            this.openList.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.openList.Appearance.LinkColor = System.Drawing.Color.DarkMagenta;
            this.openList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.openList.Location = new System.Drawing.Point(3, 2);
            this.openList.Name = "openList";
            this.openList.Size = new System.Drawing.Size(8, 17);
            this.openList.TabIndex = 54;
            this.openList.Text = "<<";
            this.openList.Visible = false;
            this.openList.Click += new System.EventHandler(this.openList_Click);
            // 
            // closeList
            // 
            this.closeList.Appearance.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Bold);
            this.closeList.Appearance.LinkColor = System.Drawing.Color.DarkMagenta;
            this.closeList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closeList.Location = new System.Drawing.Point(3, 1);
            this.closeList.Name = "closeList";
            this.closeList.Size = new System.Drawing.Size(8, 17);
            this.closeList.TabIndex = 53;
            this.closeList.Text = ">";
            this.closeList.Click += new System.EventHandler(this.closeList_Click);
            // 
            // lblCurrOrder
            // 
            this.lblCurrOrder.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblCurrOrder.Location = new System.Drawing.Point(102, 210);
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
            this.lblMax.Location = new System.Drawing.Point(102, 173);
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
            this.lblAveNo.Location = new System.Drawing.Point(102, 137);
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
            this.lblActionNo.Location = new System.Drawing.Point(102, 102);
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
            this.lblTotalTime.Location = new System.Drawing.Point(103, 70);
            this.lblTotalTime.Name = "lblTotalTime";
            this.lblTotalTime.Size = new System.Drawing.Size(0, 14);
            this.lblTotalTime.TabIndex = 4;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(13, 70);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(72, 14);
            this.labelControl7.TabIndex = 3;
            this.labelControl7.Text = "本次操作时长";
            // 
            // lblStartTime
            // 
            this.lblStartTime.Location = new System.Drawing.Point(103, 39);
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
            // panelControl7
            // 
            this.panelControl7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl7.Controls.Add(this.lblShowErrorMsg);
            this.panelControl7.Location = new System.Drawing.Point(546, 265);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(679, 65);
            this.panelControl7.TabIndex = 55;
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
            this.lblShowErrorMsg.Size = new System.Drawing.Size(679, 0);
            this.lblShowErrorMsg.TabIndex = 53;
            // 
            // panelControl4
            // 
            this.panelControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl4.Controls.Add(this.layoutControl1);
            this.panelControl4.Location = new System.Drawing.Point(680, 5);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(319, 240);
            this.panelControl4.TabIndex = 53;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutControl1.Controls.Add(this.panelControl9);
            this.layoutControl1.Controls.Add(this.panelControl8);
            this.layoutControl1.Controls.Add(this.panelControl5);
            this.layoutControl1.Location = new System.Drawing.Point(2, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(315, 236);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelControl9
            // 
            this.panelControl9.Controls.Add(this.lblWeightTotal);
            this.panelControl9.Controls.Add(this.labelControl11);
            this.panelControl9.Location = new System.Drawing.Point(160, 133);
            this.panelControl9.Name = "panelControl9";
            this.panelControl9.Size = new System.Drawing.Size(153, 101);
            this.panelControl9.TabIndex = 6;
            // 
            // lblWeightTotal
            // 
            this.lblWeightTotal.Appearance.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWeightTotal.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblWeightTotal.Location = new System.Drawing.Point(19, 51);
            this.lblWeightTotal.Name = "lblWeightTotal";
            this.lblWeightTotal.Size = new System.Drawing.Size(62, 39);
            this.lblWeightTotal.TabIndex = 57;
            this.lblWeightTotal.Text = "0.00";
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl11.Location = new System.Drawing.Point(19, 20);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(142, 26);
            this.labelControl11.TabIndex = 63;
            this.labelControl11.Text = "累计重量（KG）";
            // 
            // panelControl8
            // 
            this.panelControl8.Controls.Add(this.labelControl12);
            this.panelControl8.Controls.Add(this.lblInnerTotal);
            this.panelControl8.Location = new System.Drawing.Point(2, 133);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new System.Drawing.Size(154, 101);
            this.panelControl8.TabIndex = 5;
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl12.Location = new System.Drawing.Point(20, 20);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(133, 26);
            this.labelControl12.TabIndex = 60;
            this.labelControl12.Text = "包内件数（件）";
            // 
            // lblInnerTotal
            // 
            this.lblInnerTotal.Appearance.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInnerTotal.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblInnerTotal.Location = new System.Drawing.Point(21, 51);
            this.lblInnerTotal.Name = "lblInnerTotal";
            this.lblInnerTotal.Size = new System.Drawing.Size(18, 39);
            this.lblInnerTotal.TabIndex = 54;
            this.lblInnerTotal.Text = "0";
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.lblScanned);
            this.panelControl5.Controls.Add(this.chkCompare);
            this.panelControl5.Controls.Add(this.lblTotalNo);
            this.panelControl5.Location = new System.Drawing.Point(2, 2);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(311, 127);
            this.panelControl5.TabIndex = 4;
            // 
            // lblScanned
            // 
            this.lblScanned.Appearance.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScanned.Location = new System.Drawing.Point(20, 40);
            this.lblScanned.Name = "lblScanned";
            this.lblScanned.Size = new System.Drawing.Size(114, 31);
            this.lblScanned.TabIndex = 6;
            this.lblScanned.Text = "已扫描(件)";
            // 
            // chkCompare
            // 
            this.chkCompare.Location = new System.Drawing.Point(20, 15);
            this.chkCompare.Name = "chkCompare";
            this.chkCompare.Properties.Appearance.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCompare.Properties.Appearance.Options.UseFont = true;
            this.chkCompare.Properties.Caption = "关闭建包规则校验";
            this.chkCompare.Size = new System.Drawing.Size(119, 19);
            this.chkCompare.TabIndex = 49;
            this.chkCompare.CheckedChanged += new System.EventHandler(this.chkCompare_CheckedChanged);
            // 
            // lblTotalNo
            // 
            this.lblTotalNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotalNo.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblTotalNo.Location = new System.Drawing.Point(21, 77);
            this.lblTotalNo.Name = "lblTotalNo";
            this.lblTotalNo.Size = new System.Drawing.Size(18, 39);
            this.lblTotalNo.TabIndex = 48;
            this.lblTotalNo.Text = "0";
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
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(315, 236);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.panelControl5;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(315, 131);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panelControl8;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 131);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(158, 105);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.panelControl9;
            this.layoutControlItem3.Location = new System.Drawing.Point(158, 131);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(157, 105);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // txtScan
            // 
            this.txtScan.Location = new System.Drawing.Point(96, 266);
            this.txtScan.Name = "txtScan";
            this.txtScan.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtScan.Properties.Appearance.Options.UseFont = true;
            this.txtScan.Properties.AutoHeight = false;
            this.txtScan.Size = new System.Drawing.Size(430, 40);
            this.txtScan.TabIndex = 52;
            this.txtScan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtScan_KeyDown);
            // 
            // lblScan
            // 
            this.lblScan.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScan.Location = new System.Drawing.Point(12, 271);
            this.lblScan.Name = "lblScan";
            this.lblScan.Size = new System.Drawing.Size(75, 29);
            this.lblScan.TabIndex = 43;
            this.lblScan.Text = "扫描区";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.chkLockDesOrg);
            this.groupControl1.Controls.Add(this.chkLockEmp);
            this.groupControl1.Controls.Add(this.chkLockCustomer);
            this.groupControl1.Controls.Add(this.chkLockPkg);
            this.groupControl1.Controls.Add(this.txtDesOrgName);
            this.groupControl1.Controls.Add(this.btnSelectCustomer);
            this.groupControl1.Controls.Add(this.lblDesOrg);
            this.groupControl1.Controls.Add(this.txtEmpCode);
            this.groupControl1.Controls.Add(this.lblWeighKg);
            this.groupControl1.Controls.Add(this.lblSign1);
            this.groupControl1.Controls.Add(this.txtEmpName);
            this.groupControl1.Controls.Add(this.lblSign2);
            this.groupControl1.Controls.Add(this.btnSelectEmp);
            this.groupControl1.Controls.Add(this.txtWeighWeight);
            this.groupControl1.Controls.Add(this.lblInputWeighKg);
            this.groupControl1.Controls.Add(this.txtCustomerName);
            this.groupControl1.Controls.Add(this.lblWeigh);
            this.groupControl1.Controls.Add(this.lblCustomer);
            this.groupControl1.Controls.Add(this.lblEmp);
            this.groupControl1.Controls.Add(this.txtCustomer);
            this.groupControl1.Controls.Add(this.simpleButton1);
            this.groupControl1.Controls.Add(this.txtDesOrgCode);
            this.groupControl1.Controls.Add(this.lblInputWeigh);
            this.groupControl1.Controls.Add(this.txtInputWeigh);
            this.groupControl1.Controls.Add(this.txtTagPlaceName);
            this.groupControl1.Controls.Add(this.txtTagPlaceCode);
            this.groupControl1.Controls.Add(this.txtWaybillNo);
            this.groupControl1.Controls.Add(this.txtPackageNo);
            this.groupControl1.Controls.Add(this.btnSelectDesOrg);
            this.groupControl1.Controls.Add(this.lblValTagPlace);
            this.groupControl1.Controls.Add(this.lblValWaybill);
            this.groupControl1.Controls.Add(this.lblValPackageNo);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(5, 5);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(670, 240);
            this.groupControl1.TabIndex = 42;
            this.groupControl1.Text = "建包信息";
            // 
            // chkLockDesOrg
            // 
            this.chkLockDesOrg.Enabled = false;
            this.chkLockDesOrg.Location = new System.Drawing.Point(615, 102);
            this.chkLockDesOrg.Name = "chkLockDesOrg";
            this.chkLockDesOrg.Properties.Caption = "锁定";
            this.chkLockDesOrg.Size = new System.Drawing.Size(43, 19);
            this.chkLockDesOrg.TabIndex = 100;
            this.chkLockDesOrg.CheckedChanged += new System.EventHandler(this.chkLockDesOrg_CheckedChanged);
            // 
            // chkLockEmp
            // 
            this.chkLockEmp.Enabled = false;
            this.chkLockEmp.Location = new System.Drawing.Point(615, 132);
            this.chkLockEmp.Name = "chkLockEmp";
            this.chkLockEmp.Properties.Caption = "锁定";
            this.chkLockEmp.Size = new System.Drawing.Size(43, 19);
            this.chkLockEmp.TabIndex = 99;
            this.chkLockEmp.CheckedChanged += new System.EventHandler(this.chkLockEmp_CheckedChanged);
            // 
            // chkLockCustomer
            // 
            this.chkLockCustomer.Enabled = false;
            this.chkLockCustomer.Location = new System.Drawing.Point(615, 163);
            this.chkLockCustomer.Name = "chkLockCustomer";
            this.chkLockCustomer.Properties.Caption = "锁定";
            this.chkLockCustomer.Size = new System.Drawing.Size(43, 19);
            this.chkLockCustomer.TabIndex = 98;
            // 
            // chkLockPkg
            // 
            this.chkLockPkg.Enabled = false;
            this.chkLockPkg.Location = new System.Drawing.Point(615, 204);
            this.chkLockPkg.Name = "chkLockPkg";
            this.chkLockPkg.Properties.Caption = "锁定";
            this.chkLockPkg.Size = new System.Drawing.Size(43, 19);
            this.chkLockPkg.TabIndex = 97;
            this.chkLockPkg.CheckedChanged += new System.EventHandler(this.chkLockPkg_CheckedChanged);
            // 
            // txtDesOrgName
            // 
            this.txtDesOrgName.Enabled = false;
            this.txtDesOrgName.Location = new System.Drawing.Point(371, 103);
            this.txtDesOrgName.Name = "txtDesOrgName";
            this.txtDesOrgName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtDesOrgName.Properties.Appearance.Options.UseBackColor = true;
            this.txtDesOrgName.Size = new System.Drawing.Size(235, 20);
            this.txtDesOrgName.TabIndex = 78;
            // 
            // btnSelectCustomer
            // 
            this.btnSelectCustomer.Location = new System.Drawing.Point(324, 163);
            this.btnSelectCustomer.Name = "btnSelectCustomer";
            this.btnSelectCustomer.Size = new System.Drawing.Size(34, 20);
            this.btnSelectCustomer.TabIndex = 79;
            this.btnSelectCustomer.Text = "选择";
            this.btnSelectCustomer.Click += new System.EventHandler(this.btnSelectCustomer_Click);
            // 
            // lblDesOrg
            // 
            this.lblDesOrg.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblDesOrg.Location = new System.Drawing.Point(27, 106);
            this.lblDesOrg.Name = "lblDesOrg";
            this.lblDesOrg.Size = new System.Drawing.Size(48, 14);
            this.lblDesOrg.TabIndex = 90;
            this.lblDesOrg.Text = "目的网点";
            // 
            // txtEmpCode
            // 
            this.txtEmpCode.ItemCount = 0;
            this.txtEmpCode.Location = new System.Drawing.Point(80, 133);
            this.txtEmpCode.Name = "txtEmpCode";
            this.txtEmpCode.PopupOffset = new System.Drawing.Point(12, 0);
            this.txtEmpCode.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.txtEmpCode.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtEmpCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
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
            // lblWeighKg
            // 
            this.lblWeighKg.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblWeighKg.Location = new System.Drawing.Point(297, 207);
            this.lblWeighKg.Name = "lblWeighKg";
            this.lblWeighKg.Size = new System.Drawing.Size(15, 14);
            this.lblWeighKg.TabIndex = 94;
            this.lblWeighKg.Text = "KG";
            // 
            // lblSign1
            // 
            this.lblSign1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSign1.Location = new System.Drawing.Point(26, 139);
            this.lblSign1.Name = "lblSign1";
            this.lblSign1.Size = new System.Drawing.Size(7, 14);
            this.lblSign1.TabIndex = 85;
            this.lblSign1.Text = "*";
            // 
            // txtEmpName
            // 
            this.txtEmpName.Enabled = false;
            this.txtEmpName.Location = new System.Drawing.Point(371, 133);
            this.txtEmpName.Name = "txtEmpName";
            this.txtEmpName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtEmpName.Properties.Appearance.Options.UseBackColor = true;
            this.txtEmpName.Size = new System.Drawing.Size(235, 20);
            this.txtEmpName.TabIndex = 81;
            // 
            // lblSign2
            // 
            this.lblSign2.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSign2.Location = new System.Drawing.Point(16, 109);
            this.lblSign2.Name = "lblSign2";
            this.lblSign2.Size = new System.Drawing.Size(7, 14);
            this.lblSign2.TabIndex = 91;
            this.lblSign2.Text = "*";
            // 
            // btnSelectEmp
            // 
            this.btnSelectEmp.Location = new System.Drawing.Point(324, 133);
            this.btnSelectEmp.Name = "btnSelectEmp";
            this.btnSelectEmp.Size = new System.Drawing.Size(34, 20);
            this.btnSelectEmp.TabIndex = 82;
            this.btnSelectEmp.Text = "选择";
            this.btnSelectEmp.Click += new System.EventHandler(this.btnSelectEmp_Click);
            // 
            // txtWeighWeight
            // 
            this.txtWeighWeight.Enabled = false;
            this.txtWeighWeight.Location = new System.Drawing.Point(80, 204);
            this.txtWeighWeight.Name = "txtWeighWeight";
            this.txtWeighWeight.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtWeighWeight.Properties.Appearance.Options.UseBackColor = true;
            this.txtWeighWeight.Size = new System.Drawing.Size(235, 20);
            this.txtWeighWeight.TabIndex = 92;
            // 
            // lblInputWeighKg
            // 
            this.lblInputWeighKg.Appearance.BackColor = System.Drawing.Color.White;
            this.lblInputWeighKg.Location = new System.Drawing.Point(588, 207);
            this.lblInputWeighKg.Name = "lblInputWeighKg";
            this.lblInputWeighKg.Size = new System.Drawing.Size(15, 14);
            this.lblInputWeighKg.TabIndex = 96;
            this.lblInputWeighKg.Text = "KG";
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Enabled = false;
            this.txtCustomerName.Location = new System.Drawing.Point(371, 163);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtCustomerName.Properties.Appearance.Options.UseBackColor = true;
            this.txtCustomerName.Size = new System.Drawing.Size(235, 20);
            this.txtCustomerName.TabIndex = 83;
            // 
            // lblWeigh
            // 
            this.lblWeigh.Location = new System.Drawing.Point(39, 206);
            this.lblWeigh.Name = "lblWeigh";
            this.lblWeigh.Size = new System.Drawing.Size(36, 14);
            this.lblWeigh.TabIndex = 93;
            this.lblWeigh.Text = "称入重";
            // 
            // lblCustomer
            // 
            this.lblCustomer.Location = new System.Drawing.Point(27, 165);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(48, 14);
            this.lblCustomer.TabIndex = 89;
            this.lblCustomer.Text = "寄件客户";
            // 
            // lblEmp
            // 
            this.lblEmp.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblEmp.Location = new System.Drawing.Point(39, 135);
            this.lblEmp.Name = "lblEmp";
            this.lblEmp.Size = new System.Drawing.Size(36, 14);
            this.lblEmp.TabIndex = 80;
            this.lblEmp.Text = "收派员";
            // 
            // txtCustomer
            // 
            this.txtCustomer.ItemCount = 0;
            this.txtCustomer.Location = new System.Drawing.Point(80, 163);
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.PopupOffset = new System.Drawing.Point(12, 0);
            this.txtCustomer.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.txtCustomer.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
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
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(324, 103);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(34, 20);
            this.simpleButton1.TabIndex = 77;
            this.simpleButton1.Text = "选择";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // txtDesOrgCode
            // 
            this.txtDesOrgCode.ItemCount = 0;
            this.txtDesOrgCode.Location = new System.Drawing.Point(80, 103);
            this.txtDesOrgCode.Name = "txtDesOrgCode";
            this.txtDesOrgCode.PopupOffset = new System.Drawing.Point(12, 0);
            this.txtDesOrgCode.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.txtDesOrgCode.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtDesOrgCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", null, null, true)});
            this.txtDesOrgCode.SelectAll = false;
            this.txtDesOrgCode.SelectItem = null;
            this.txtDesOrgCode.SelectValue = null;
            this.txtDesOrgCode.Size = new System.Drawing.Size(235, 20);
            this.txtDesOrgCode.TabIndex = 87;
            this.txtDesOrgCode.TriggersEnabled = true;
            this.txtDesOrgCode.ItemSelected += new System.Action<object>(this.txtDesOrgCode_ItemSelected);
            this.txtDesOrgCode.EditValueChanged += new System.EventHandler(this.txtDesOrgCode_EditValueChanged);
            this.txtDesOrgCode.Leave += new System.EventHandler(this.txtDesOrgCode_Leave);
            // 
            // lblInputWeigh
            // 
            this.lblInputWeigh.Location = new System.Drawing.Point(329, 207);
            this.lblInputWeigh.Name = "lblInputWeigh";
            this.lblInputWeigh.Size = new System.Drawing.Size(36, 14);
            this.lblInputWeigh.TabIndex = 95;
            this.lblInputWeigh.Text = "输入重";
            // 
            // txtInputWeigh
            // 
            this.txtInputWeigh.Location = new System.Drawing.Point(372, 204);
            this.txtInputWeigh.Name = "txtInputWeigh";
            this.txtInputWeigh.Properties.EditFormat.FormatString = "0.00";
            this.txtInputWeigh.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtInputWeigh.Size = new System.Drawing.Size(235, 20);
            this.txtInputWeigh.TabIndex = 88;
            this.txtInputWeigh.TextChanged += new System.EventHandler(this.txtInputWeigh_TextChanged);
            // 
            // txtTagPlaceName
            // 
            this.txtTagPlaceName.Enabled = false;
            this.txtTagPlaceName.Location = new System.Drawing.Point(372, 69);
            this.txtTagPlaceName.Name = "txtTagPlaceName";
            this.txtTagPlaceName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtTagPlaceName.Properties.Appearance.Options.UseBackColor = true;
            this.txtTagPlaceName.Size = new System.Drawing.Size(235, 20);
            this.txtTagPlaceName.TabIndex = 76;
            // 
            // txtTagPlaceCode
            // 
            this.txtTagPlaceCode.ItemCount = 0;
            this.txtTagPlaceCode.Location = new System.Drawing.Point(80, 69);
            this.txtTagPlaceCode.Name = "txtTagPlaceCode";
            this.txtTagPlaceCode.PopupOffset = new System.Drawing.Point(12, 0);
            this.txtTagPlaceCode.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.txtTagPlaceCode.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtTagPlaceCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "", null, null, true)});
            this.txtTagPlaceCode.SelectAll = false;
            this.txtTagPlaceCode.SelectItem = null;
            this.txtTagPlaceCode.SelectValue = null;
            this.txtTagPlaceCode.Size = new System.Drawing.Size(235, 20);
            this.txtTagPlaceCode.TabIndex = 75;
            this.txtTagPlaceCode.TriggersEnabled = true;
            this.txtTagPlaceCode.ItemSelected += new System.Action<object>(this.txtTagPlaceCode_ItemSelected);
            this.txtTagPlaceCode.Leave += new System.EventHandler(this.txtTagPlaceCode_Leave);
            // 
            // txtWaybillNo
            // 
            this.txtWaybillNo.Location = new System.Drawing.Point(372, 30);
            this.txtWaybillNo.Name = "txtWaybillNo";
            this.txtWaybillNo.Size = new System.Drawing.Size(235, 20);
            this.txtWaybillNo.TabIndex = 74;
            // 
            // txtPackageNo
            // 
            this.txtPackageNo.Location = new System.Drawing.Point(80, 30);
            this.txtPackageNo.Name = "txtPackageNo";
            this.txtPackageNo.Size = new System.Drawing.Size(235, 20);
            this.txtPackageNo.TabIndex = 73;
            // 
            // btnSelectDesOrg
            // 
            this.btnSelectDesOrg.Location = new System.Drawing.Point(325, 69);
            this.btnSelectDesOrg.Name = "btnSelectDesOrg";
            this.btnSelectDesOrg.Size = new System.Drawing.Size(34, 20);
            this.btnSelectDesOrg.TabIndex = 72;
            this.btnSelectDesOrg.Text = "选择";
            this.btnSelectDesOrg.Click += new System.EventHandler(this.btnSelectDesOrg_Click);
            // 
            // lblValTagPlace
            // 
            this.lblValTagPlace.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValTagPlace.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblValTagPlace.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblValTagPlace.Location = new System.Drawing.Point(27, 75);
            this.lblValTagPlace.Name = "lblValTagPlace";
            this.lblValTagPlace.Size = new System.Drawing.Size(7, 14);
            this.lblValTagPlace.TabIndex = 69;
            this.lblValTagPlace.Text = "*";
            // 
            // lblValWaybill
            // 
            this.lblValWaybill.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValWaybill.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblValWaybill.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblValWaybill.Location = new System.Drawing.Point(26, 37);
            this.lblValWaybill.Name = "lblValWaybill";
            this.lblValWaybill.Size = new System.Drawing.Size(7, 14);
            this.lblValWaybill.TabIndex = 68;
            this.lblValWaybill.Text = "*";
            // 
            // lblValPackageNo
            // 
            this.lblValPackageNo.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValPackageNo.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblValPackageNo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblValPackageNo.Location = new System.Drawing.Point(325, 37);
            this.lblValPackageNo.Name = "lblValPackageNo";
            this.lblValPackageNo.Size = new System.Drawing.Size(7, 14);
            this.lblValPackageNo.TabIndex = 67;
            this.lblValPackageNo.Text = "*";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(334, 33);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(36, 14);
            this.labelControl4.TabIndex = 66;
            this.labelControl4.Text = "运单号";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(38, 72);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 14);
            this.labelControl2.TabIndex = 64;
            this.labelControl2.Text = "拆包地";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.labelControl1.Location = new System.Drawing.Point(38, 33);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.TabIndex = 63;
            this.labelControl1.Text = "包签号";
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.btnCancel);
            this.panelControl6.Controls.Add(this.btnDelete);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl6.Location = new System.Drawing.Point(0, 331);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(1230, 52);
            this.panelControl6.TabIndex = 51;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(115, 14);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消(F5)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(15, 14);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "删除(F3)";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // grdPackageInfo
            // 
            this.grdPackageInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPackageInfo.Location = new System.Drawing.Point(0, 383);
            this.grdPackageInfo.MainView = this.grvDataList;
            this.grdPackageInfo.Name = "grdPackageInfo";
            this.grdPackageInfo.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lueUploadStatus});
            this.grdPackageInfo.Size = new System.Drawing.Size(1230, 340);
            this.grdPackageInfo.TabIndex = 52;
            this.grdPackageInfo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDataList});
            // 
            // grvDataList
            // 
            this.grvDataList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWaybillNo,
            this.colPackageNo,
            this.colTagPlace,
            this.colDesOrg,
            this.colEmp,
            this.colCustomer,
            this.colWeightNo,
            this.colCreateTime,
            this.colState,
            this.colErrorMsg});
            this.grvDataList.GridControl = this.grdPackageInfo;
            this.grvDataList.Name = "grvDataList";
            this.grvDataList.OptionsSelection.MultiSelect = true;
            this.grvDataList.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.grvDataList.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.grvDataList.OptionsView.ShowGroupPanel = false;
            this.grvDataList.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.grvDataList_RowCellStyle);
            this.grvDataList.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.grvDataList_SelectionChanged);
            // 
            // colWaybillNo
            // 
            this.colWaybillNo.AppearanceCell.Options.UseTextOptions = true;
            this.colWaybillNo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWaybillNo.AppearanceHeader.Options.UseTextOptions = true;
            this.colWaybillNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWaybillNo.Caption = "运单号码";
            this.colWaybillNo.FieldName = "WaybillNo";
            this.colWaybillNo.Name = "colWaybillNo";
            this.colWaybillNo.Visible = true;
            this.colWaybillNo.VisibleIndex = 1;
            this.colWaybillNo.Width = 105;
            // 
            // colPackageNo
            // 
            this.colPackageNo.AppearanceCell.Options.UseTextOptions = true;
            this.colPackageNo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPackageNo.AppearanceHeader.Options.UseTextOptions = true;
            this.colPackageNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPackageNo.Caption = "包签号码";
            this.colPackageNo.FieldName = "ContainerNo";
            this.colPackageNo.Name = "colPackageNo";
            this.colPackageNo.Visible = true;
            this.colPackageNo.VisibleIndex = 2;
            this.colPackageNo.Width = 107;
            // 
            // colTagPlace
            // 
            this.colTagPlace.AppearanceCell.Options.UseTextOptions = true;
            this.colTagPlace.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTagPlace.AppearanceHeader.Options.UseTextOptions = true;
            this.colTagPlace.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTagPlace.Caption = "拆包地";
            this.colTagPlace.FieldName = "DestOrgName";
            this.colTagPlace.Name = "colTagPlace";
            this.colTagPlace.Visible = true;
            this.colTagPlace.VisibleIndex = 3;
            this.colTagPlace.Width = 107;
            // 
            // colDesOrg
            // 
            this.colDesOrg.AppearanceCell.Options.UseTextOptions = true;
            this.colDesOrg.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDesOrg.AppearanceHeader.Options.UseTextOptions = true;
            this.colDesOrg.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDesOrg.Caption = "目的地";
            this.colDesOrg.FieldName = "DesSrcOrg";
            this.colDesOrg.Name = "colDesOrg";
            this.colDesOrg.Visible = true;
            this.colDesOrg.VisibleIndex = 4;
            // 
            // colEmp
            // 
            this.colEmp.AppearanceCell.Options.UseTextOptions = true;
            this.colEmp.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colEmp.AppearanceHeader.Options.UseTextOptions = true;
            this.colEmp.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colEmp.Caption = "收派员";
            this.colEmp.FieldName = "EmpName";
            this.colEmp.Name = "colEmp";
            this.colEmp.Visible = true;
            this.colEmp.VisibleIndex = 5;
            // 
            // colCustomer
            // 
            this.colCustomer.AppearanceCell.Options.UseTextOptions = true;
            this.colCustomer.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCustomer.AppearanceHeader.Options.UseTextOptions = true;
            this.colCustomer.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCustomer.Caption = "寄件客户";
            this.colCustomer.FieldName = "CustomerName";
            this.colCustomer.Name = "colCustomer";
            this.colCustomer.Visible = true;
            this.colCustomer.VisibleIndex = 6;
            // 
            // colWeightNo
            // 
            this.colWeightNo.AppearanceCell.Options.UseTextOptions = true;
            this.colWeightNo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWeightNo.AppearanceHeader.Options.UseTextOptions = true;
            this.colWeightNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWeightNo.Caption = "重量(KG)";
            this.colWeightNo.FieldName = "Weight";
            this.colWeightNo.Name = "colWeightNo";
            this.colWeightNo.Visible = true;
            this.colWeightNo.VisibleIndex = 7;
            this.colWeightNo.Width = 89;
            // 
            // colCreateTime
            // 
            this.colCreateTime.AppearanceCell.Options.UseTextOptions = true;
            this.colCreateTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCreateTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colCreateTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCreateTime.Caption = "扫描时间";
            this.colCreateTime.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.colCreateTime.FieldName = "CreateTime";
            this.colCreateTime.Name = "colCreateTime";
            this.colCreateTime.Visible = true;
            this.colCreateTime.VisibleIndex = 8;
            // 
            // colState
            // 
            this.colState.AppearanceCell.Options.UseTextOptions = true;
            this.colState.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colState.AppearanceHeader.Options.UseTextOptions = true;
            this.colState.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colState.Caption = "状态";
            this.colState.ColumnEdit = this.lueUploadStatus;
            this.colState.FieldName = "UploadStatus";
            this.colState.Name = "colState";
            this.colState.Visible = true;
            this.colState.VisibleIndex = 9;
            this.colState.Width = 91;
            // 
            // lueUploadStatus
            // 
            this.lueUploadStatus.AutoHeight = false;
            this.lueUploadStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueUploadStatus.Name = "lueUploadStatus";
            // 
            // colErrorMsg
            // 
            this.colErrorMsg.AppearanceCell.Options.UseTextOptions = true;
            this.colErrorMsg.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colErrorMsg.AppearanceHeader.Options.UseTextOptions = true;
            this.colErrorMsg.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colErrorMsg.Caption = "提示/警告信息";
            this.colErrorMsg.FieldName = "UploadResult";
            this.colErrorMsg.Name = "colErrorMsg";
            this.colErrorMsg.Visible = true;
            this.colErrorMsg.VisibleIndex = 10;
            this.colErrorMsg.Width = 170;
            // 
            // FrmTakingAndBuild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1230, 723);
            this.Controls.Add(this.grdPackageInfo);
            this.Controls.Add(this.panelControl6);
            this.Controls.Add(this.panelControl3);
            this.KeyPreview = true;
            this.Name = "FrmTakingAndBuild";
            this.Text = "揽建合一";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmTakingAndBuild_FormClosed);
            this.Load += new System.EventHandler(this.FrmTakingAndBuild_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmTakingAndBuild_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSelfOpList)).EndInit();
            this.grpSelfOpList.ResumeLayout(false);
            this.grpSelfOpList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).EndInit();
            this.panelControl9.ResumeLayout(false);
            this.panelControl9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            this.panelControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCompare.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockDesOrg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockEmp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockPkg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesOrgName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeighWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesOrgCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputWeigh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTagPlaceName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTagPlaceCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaybillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPackageNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPackageInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDataList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueUploadStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPackageInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PanelControl panelControl3;
        private GroupControl groupControl1;
        private NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox txtTagPlaceCode;
        private TextEdit txtWaybillNo;
        private TextEdit txtPackageNo;
        private SimpleButton btnSelectDesOrg;
        private LabelControl lblValTagPlace;
        private LabelControl lblValWaybill;
        private LabelControl lblValPackageNo;
        private LabelControl labelControl4;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private PanelControl panelControl6;
        private SimpleButton btnCancel;
        private SimpleButton btnDelete;
        private GridControl grdPackageInfo;
        private GridView grvDataList;
        private GridColumn colWaybillNo;
        private GridColumn colPackageNo;
        private GridColumn colTagPlace;
        private GridColumn colWeightNo;
        private GridColumn colCreateTime;
        private GridColumn colState;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueUploadStatus;
        private GridColumn colErrorMsg;
        private CheckEdit chkLockDesOrg;
        private CheckEdit chkLockEmp;
        private CheckEdit chkLockCustomer;
        private CheckEdit chkLockPkg;
        private TextEdit txtTagPlaceName;
        private TextEdit txtDesOrgName;
        private SimpleButton btnSelectCustomer;
        private LabelControl lblDesOrg;
        private NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox txtEmpCode;
        private LabelControl lblWeighKg;
        private LabelControl lblSign1;
        private TextEdit txtEmpName;
        private LabelControl lblSign2;
        private SimpleButton btnSelectEmp;
        private TextEdit txtWeighWeight;
        private LabelControl lblInputWeighKg;
        private TextEdit txtCustomerName;
        private LabelControl lblWeigh;
        private LabelControl lblCustomer;
        private LabelControl lblEmp;
        private NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox txtCustomer;
        private SimpleButton simpleButton1;
        private NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox txtDesOrgCode;
        private LabelControl lblInputWeigh;
        private TextEdit txtInputWeigh;
        private TextEdit txtScan;
        private LabelControl lblScan;
        private BindingSource bdsPackageInfo;
        private GridColumn colEmp;
        private GridColumn colCustomer;
        private GridColumn colDesOrg;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private PanelControl panelControl5;
        private CheckEdit chkCompare;
        private LabelControl lblTotalNo;
        private PanelControl panelControl8;
        private LabelControl labelControl12;
        private LabelControl lblInnerTotal;
        private PanelControl panelControl4;
        private LayoutControl layoutControl1;
        private PanelControl panelControl9;
        private LabelControl lblWeightTotal;
        private LabelControl labelControl11;
        private LabelControl lblMax;
        private LabelControl labelControl18;
        private LabelControl lblAveNo;
        private LabelControl labelControl10;
        private LabelControl lblActionNo;
        private LabelControl labelControl14;
        private LabelControl lblTotalTime;
        private LabelControl labelControl7;
        private LabelControl lblStartTime;
        private LabelControl labelControl5;
        private LabelControl lblActionSiteName;
        private LabelControl lblCurrOrder;
        private LabelControl labelControl16;
        private LabelControl lblScanned;
        private PanelControl panelControl7;
        private LabelControl lblShowErrorMsg;
        private GroupControl grpSelfOpList;
        private HyperlinkLabelControl openList;
        private HyperlinkLabelControl closeList;
    }
}
