namespace NORRAREL.SubSystem.SendingForCamera
{
    partial class FrmSendingNewForCamera
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource bdsSendBills;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl lblTotal;
        private DevExpress.XtraEditors.CheckEdit chkCompare;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraGrid.GridControl grdControl;
        private DevExpress.XtraGrid.Views.Grid.GridView grdDataList;
        private DevExpress.XtraGrid.Columns.GridColumn colBillCode;
        private DevExpress.XtraGrid.Columns.GridColumn colSenderCode;
        private DevExpress.XtraGrid.Columns.GridColumn colSenderName;
        private DevExpress.XtraGrid.Columns.GridColumn colThirdCode;
        private DevExpress.XtraGrid.Columns.GridColumn colScanTime;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueUploadStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colWarning;
        private NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider getFocusChangeColorProvider1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.LabelControl lblShowErrorMsg;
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
        private System.Windows.Forms.Timer timer_refresh;
        private System.Windows.Forms.PictureBox pctbx_imgShow;
        private System.Windows.Forms.PictureBox pctbx_imgBigShow;
        private DevExpress.XtraEditors.LabelControl lbl_remainPic;
        private System.Windows.Forms.Label label_wait;
        private System.Windows.Forms.PictureBox pctbx_wait;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton btnSelectSender;
        private DevExpress.XtraEditors.TextEdit txtThirdCode;
        private DevExpress.XtraEditors.TextEdit txtBillCode;
        private DevExpress.XtraEditors.TextEdit txtSenderName;
        private NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox txtSenderCode;
        private DevExpress.XtraEditors.CheckEdit chkThirdCodeLocker;
        private DevExpress.XtraEditors.CheckEdit chkSenderLocker;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.bdsSendBills = new System.Windows.Forms.BindingSource();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.label_wait = new System.Windows.Forms.Label();
            this.pctbx_wait = new System.Windows.Forms.PictureBox();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.lblShowErrorMsg = new DevExpress.XtraEditors.LabelControl();
            this.txtBillCode = new DevExpress.XtraEditors.TextEdit();
            this.txtSenderName = new DevExpress.XtraEditors.TextEdit();
            this.txtSenderCode = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.chkThirdCodeLocker = new DevExpress.XtraEditors.CheckEdit();
            this.chkSenderLocker = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnSelectSender = new DevExpress.XtraEditors.SimpleButton();
            this.txtThirdCode = new DevExpress.XtraEditors.TextEdit();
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
            this.txtScan = new DevExpress.XtraEditors.TextEdit();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.pctbx_imgBigShow = new System.Windows.Forms.PictureBox();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.pctbx_imgShow = new System.Windows.Forms.PictureBox();
            this.lblTotal = new DevExpress.XtraEditors.LabelControl();
            this.chkCompare = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.grdControl = new DevExpress.XtraGrid.GridControl();
            this.grdDataList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBillCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSenderCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSenderName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThirdCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colScanTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lueUploadStatus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colWarning = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.lbl_remainPic = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.getFocusChangeColorProvider1 = new NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider();
            this.timer_refresh = new System.Windows.Forms.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSendBills)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbx_wait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSenderName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSenderCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkThirdCodeLocker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSenderLocker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThirdCode.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtScan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbx_imgBigShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbx_imgShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCompare.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDataList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueUploadStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1185, 331);
            this.panelControl1.TabIndex = 0;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.groupControl1);
            this.panelControl2.Controls.Add(this.panel8);
            this.panelControl2.Controls.Add(this.panelControl3);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(2, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1181, 331);
            this.panelControl2.TabIndex = 6;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.label_wait);
            this.groupControl1.Controls.Add(this.pctbx_wait);
            this.groupControl1.Controls.Add(this.panelControl8);
            this.groupControl1.Controls.Add(this.txtBillCode);
            this.groupControl1.Controls.Add(this.txtSenderName);
            this.groupControl1.Controls.Add(this.txtSenderCode);
            this.groupControl1.Controls.Add(this.chkThirdCodeLocker);
            this.groupControl1.Controls.Add(this.chkSenderLocker);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.btnSelectSender);
            this.groupControl1.Controls.Add(this.txtThirdCode);
            this.groupControl1.Location = new System.Drawing.Point(5, 5);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(765, 240);
            this.groupControl1.TabIndex = 56;
            this.groupControl1.Text = "派件信息";
            // 
            // label_wait
            // 
            this.label_wait.Font = new System.Drawing.Font("Tahoma", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_wait.Location = new System.Drawing.Point(222, 111);
            this.label_wait.Name = "label_wait";
            this.label_wait.Size = new System.Drawing.Size(287, 88);
            this.label_wait.TabIndex = 97;
            this.label_wait.Text = "底层正在启动中，请稍后";
            // 
            // pctbx_wait
            // 
            this.pctbx_wait.Location = new System.Drawing.Point(0, 0);
            this.pctbx_wait.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pctbx_wait.Name = "pctbx_wait";
            this.pctbx_wait.Size = new System.Drawing.Size(765, 240);
            this.pctbx_wait.TabIndex = 98;
            this.pctbx_wait.TabStop = false;
            // 
            // panelControl8
            // 
            this.panelControl8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl8.Controls.Add(this.lblShowErrorMsg);
            this.panelControl8.Location = new System.Drawing.Point(365, 201);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new System.Drawing.Size(396, 36);
            this.panelControl8.TabIndex = 54;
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
            this.lblShowErrorMsg.Size = new System.Drawing.Size(396, 0);
            this.lblShowErrorMsg.TabIndex = 53;
            // 
            // txtBillCode
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtBillCode, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtBillCode.Location = new System.Drawing.Point(90, 43);
            this.txtBillCode.Name = "txtBillCode";
            this.txtBillCode.Size = new System.Drawing.Size(285, 20);
            this.txtBillCode.TabIndex = 94;
            // 
            // txtSenderName
            // 
            this.txtSenderName.Enabled = false;
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtSenderName, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtSenderName.Location = new System.Drawing.Point(425, 81);
            this.txtSenderName.Name = "txtSenderName";
            this.txtSenderName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtSenderName.Properties.Appearance.Options.UseBackColor = true;
            this.txtSenderName.Size = new System.Drawing.Size(285, 20);
            this.txtSenderName.TabIndex = 93;
            // 
            // txtSenderCode
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtSenderCode, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtSenderCode.ItemCount = 0;
            this.txtSenderCode.Location = new System.Drawing.Point(90, 81);
            this.txtSenderCode.Name = "txtSenderCode";
            this.txtSenderCode.PopupOffset = new System.Drawing.Point(12, 0);
            this.txtSenderCode.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.txtSenderCode.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtSenderCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)8, "", -1, true, false, false, (DevExpress.XtraEditors.ImageLocation)2, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.txtSenderCode.SelectAll = false;
            this.txtSenderCode.SelectItem = null;
            this.txtSenderCode.SelectValue = null;
            this.txtSenderCode.Size = new System.Drawing.Size(285, 20);
            this.txtSenderCode.TabIndex = 92;
            this.txtSenderCode.TriggersEnabled = true;
            this.txtSenderCode.EditValueChanged += new System.EventHandler(this.txtSenderCode_EditValueChanged);
            this.txtSenderCode.ItemSelected += new System.Action<object>(this.txtSenderCode_ItemSelected);
            this.txtSenderCode.Leave += new System.EventHandler(this.txtSenderCode_Leave);
            // 
            // chkThirdCodeLocker
            // 
            this.chkThirdCodeLocker.Enabled = false;
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.chkThirdCodeLocker, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.chkThirdCodeLocker.Location = new System.Drawing.Point(382, 119);
            this.chkThirdCodeLocker.Name = "chkThirdCodeLocker";
            this.chkThirdCodeLocker.Properties.Appearance.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkThirdCodeLocker.Properties.Appearance.Options.UseFont = true;
            this.chkThirdCodeLocker.Properties.Caption = "锁定";
            this.chkThirdCodeLocker.Size = new System.Drawing.Size(48, 19);
            this.chkThirdCodeLocker.TabIndex = 91;
            // 
            // chkSenderLocker
            // 
            this.chkSenderLocker.Enabled = false;
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.chkSenderLocker, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.chkSenderLocker.Location = new System.Drawing.Point(714, 88);
            this.chkSenderLocker.Name = "chkSenderLocker";
            this.chkSenderLocker.Properties.Appearance.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSenderLocker.Properties.Appearance.Options.UseFont = true;
            this.chkSenderLocker.Properties.Caption = "锁定";
            this.chkSenderLocker.Size = new System.Drawing.Size(51, 19);
            this.chkSenderLocker.TabIndex = 90;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl6.Location = new System.Drawing.Point(37, 47);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(7, 14);
            this.labelControl6.TabIndex = 89;
            this.labelControl6.Text = "*";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl4.Location = new System.Drawing.Point(37, 86);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(7, 14);
            this.labelControl4.TabIndex = 88;
            this.labelControl4.Text = "*";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(48, 47);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(36, 14);
            this.labelControl3.TabIndex = 87;
            this.labelControl3.Text = "运单号";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(36, 121);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 86;
            this.labelControl2.Text = "第三段码";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(48, 83);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.TabIndex = 85;
            this.labelControl1.Text = "派件员";
            // 
            // btnSelectSender
            // 
            this.btnSelectSender.Location = new System.Drawing.Point(383, 81);
            this.btnSelectSender.Name = "btnSelectSender";
            this.btnSelectSender.Size = new System.Drawing.Size(34, 20);
            this.btnSelectSender.TabIndex = 96;
            this.btnSelectSender.Text = "选择";
            this.btnSelectSender.Click += new System.EventHandler(this.btnSelectSender_Click_1);
            // 
            // txtThirdCode
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtThirdCode, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtThirdCode.Location = new System.Drawing.Point(90, 118);
            this.txtThirdCode.Name = "txtThirdCode";
            this.txtThirdCode.Properties.MaxLength = 3;
            this.txtThirdCode.Size = new System.Drawing.Size(285, 20);
            this.txtThirdCode.TabIndex = 95;
            this.txtThirdCode.EditValueChanged += new System.EventHandler(this.txtThirdCode_EditValueChanged);
            // 
            // panel8
            // 
            this.panel8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel8.AutoSize = true;
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(75)))), ((int)(((byte)(103)))));
            this.panel8.Controls.Add(this.panelControl10);
            this.panel8.Controls.Add(this.lblScan);
            this.panel8.Controls.Add(this.txtScan);
            this.panel8.Location = new System.Drawing.Point(5, 269);
            this.panel8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1172, 58);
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
            this.panelControl10.Location = new System.Drawing.Point(725, 0);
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
            // txtScan
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtScan, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtScan.Location = new System.Drawing.Point(96, 12);
            this.txtScan.Name = "txtScan";
            this.txtScan.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtScan.Properties.Appearance.Options.UseFont = true;
            this.txtScan.Properties.AutoHeight = false;
            this.txtScan.Size = new System.Drawing.Size(430, 40);
            this.txtScan.TabIndex = 51;
            this.txtScan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtScan_KeyDown);
            // 
            // panelControl3
            // 
            this.panelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl3.Controls.Add(this.pctbx_imgBigShow);
            this.panelControl3.Controls.Add(this.labelControl5);
            this.panelControl3.Controls.Add(this.pctbx_imgShow);
            this.panelControl3.Controls.Add(this.lblTotal);
            this.panelControl3.Controls.Add(this.chkCompare);
            this.panelControl3.Location = new System.Drawing.Point(775, 5);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(401, 240);
            this.panelControl3.TabIndex = 1;
            // 
            // pctbx_imgBigShow
            // 
            this.pctbx_imgBigShow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbx_imgBigShow.BackColor = System.Drawing.SystemColors.Control;
            this.pctbx_imgBigShow.Location = new System.Drawing.Point(0, 0);
            this.pctbx_imgBigShow.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbx_imgBigShow.Name = "pctbx_imgBigShow";
            this.pctbx_imgBigShow.Size = new System.Drawing.Size(401, 240);
            this.pctbx_imgBigShow.TabIndex = 63;
            this.pctbx_imgBigShow.TabStop = false;
            this.pctbx_imgBigShow.Click += new System.EventHandler(this.pctbx_imgShow_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl5.Location = new System.Drawing.Point(20, 40);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(144, 31);
            this.labelControl5.TabIndex = 62;
            this.labelControl5.Text = "已扫描（件）";
            // 
            // pctbx_imgShow
            // 
            this.pctbx_imgShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbx_imgShow.BackColor = System.Drawing.SystemColors.Control;
            this.pctbx_imgShow.Location = new System.Drawing.Point(311, 173);
            this.pctbx_imgShow.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbx_imgShow.Name = "pctbx_imgShow";
            this.pctbx_imgShow.Size = new System.Drawing.Size(88, 66);
            this.pctbx_imgShow.TabIndex = 28;
            this.pctbx_imgShow.TabStop = false;
            this.pctbx_imgShow.Click += new System.EventHandler(this.pctbx_imgShow_Click);
            // 
            // lblTotal
            // 
            this.lblTotal.Appearance.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblTotal.Location = new System.Drawing.Point(20, 77);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(18, 39);
            this.lblTotal.TabIndex = 61;
            this.lblTotal.Text = "0";
            // 
            // chkCompare
            // 
            this.chkCompare.EditValue = true;
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.chkCompare, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.chkCompare.Location = new System.Drawing.Point(21, 12);
            this.chkCompare.Name = "chkCompare";
            this.chkCompare.Properties.Appearance.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCompare.Properties.Appearance.Options.UseFont = true;
            this.chkCompare.Properties.Caption = "对比收入";
            this.chkCompare.Size = new System.Drawing.Size(87, 19);
            this.chkCompare.TabIndex = 58;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.grdControl);
            this.panelControl4.Controls.Add(this.panelControl6);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl4.Location = new System.Drawing.Point(0, 331);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(1185, 239);
            this.panelControl4.TabIndex = 1;
            // 
            // grdControl
            // 
            this.grdControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdControl.Location = new System.Drawing.Point(2, 54);
            this.grdControl.MainView = this.grdDataList;
            this.grdControl.Name = "grdControl";
            this.grdControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lueUploadStatus});
            this.grdControl.Size = new System.Drawing.Size(1181, 183);
            this.grdControl.TabIndex = 56;
            this.grdControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdDataList});
            // 
            // grdDataList
            // 
            this.grdDataList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBillCode,
            this.colSenderCode,
            this.colSenderName,
            this.colThirdCode,
            this.colScanTime,
            this.colStatus,
            this.colWarning});
            this.grdDataList.GridControl = this.grdControl;
            this.grdDataList.Name = "grdDataList";
            this.grdDataList.OptionsSelection.MultiSelect = true;
            this.grdDataList.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.grdDataList.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.grdDataList.OptionsView.ColumnAutoWidth = false;
            this.grdDataList.OptionsView.ShowGroupPanel = false;
            this.grdDataList.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.grdDataList_RowCellStyle);
            this.grdDataList.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.grdDataList_SelectionChanged);
            // 
            // colBillCode
            // 
            this.colBillCode.AppearanceCell.Options.UseTextOptions = true;
            this.colBillCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBillCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colBillCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBillCode.Caption = "运单号码";
            this.colBillCode.FieldName = "WaybillNo";
            this.colBillCode.Name = "colBillCode";
            this.colBillCode.Visible = true;
            this.colBillCode.VisibleIndex = 1;
            this.colBillCode.Width = 140;
            // 
            // colSenderCode
            // 
            this.colSenderCode.AppearanceCell.Options.UseTextOptions = true;
            this.colSenderCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSenderCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colSenderCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSenderCode.Caption = "派件员编号";
            this.colSenderCode.FieldName = "EmpCode";
            this.colSenderCode.Name = "colSenderCode";
            this.colSenderCode.Visible = true;
            this.colSenderCode.VisibleIndex = 2;
            this.colSenderCode.Width = 120;
            // 
            // colSenderName
            // 
            this.colSenderName.AppearanceCell.Options.UseTextOptions = true;
            this.colSenderName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSenderName.AppearanceHeader.Options.UseTextOptions = true;
            this.colSenderName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSenderName.Caption = "派件员名称";
            this.colSenderName.FieldName = "EmpName";
            this.colSenderName.Name = "colSenderName";
            this.colSenderName.Visible = true;
            this.colSenderName.VisibleIndex = 3;
            this.colSenderName.Width = 120;
            // 
            // colThirdCode
            // 
            this.colThirdCode.AppearanceCell.Options.UseTextOptions = true;
            this.colThirdCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colThirdCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colThirdCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colThirdCode.Caption = "第三段码";
            this.colThirdCode.FieldName = "Datoubi";
            this.colThirdCode.Name = "colThirdCode";
            this.colThirdCode.Visible = true;
            this.colThirdCode.VisibleIndex = 4;
            this.colThirdCode.Width = 100;
            // 
            // colScanTime
            // 
            this.colScanTime.AppearanceCell.Options.UseTextOptions = true;
            this.colScanTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colScanTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colScanTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colScanTime.Caption = "扫描时间";
            this.colScanTime.FieldName = "CreateTime";
            this.colScanTime.Name = "colScanTime";
            this.colScanTime.Visible = true;
            this.colScanTime.VisibleIndex = 5;
            this.colScanTime.Width = 145;
            // 
            // colStatus
            // 
            this.colStatus.AppearanceCell.Options.UseTextOptions = true;
            this.colStatus.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colStatus.AppearanceHeader.Options.UseTextOptions = true;
            this.colStatus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colStatus.Caption = "状态";
            this.colStatus.ColumnEdit = this.lueUploadStatus;
            this.colStatus.FieldName = "UploadStatus";
            this.colStatus.Name = "colStatus";
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 6;
            this.colStatus.Width = 100;
            // 
            // lueUploadStatus
            // 
            this.lueUploadStatus.AutoHeight = false;
            this.lueUploadStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueUploadStatus.Name = "lueUploadStatus";
            // 
            // colWarning
            // 
            this.colWarning.AppearanceCell.Options.UseTextOptions = true;
            this.colWarning.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWarning.AppearanceHeader.Options.UseTextOptions = true;
            this.colWarning.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWarning.Caption = "提示/警告信息";
            this.colWarning.FieldName = "UploadResult";
            this.colWarning.Name = "colWarning";
            this.colWarning.Visible = true;
            this.colWarning.VisibleIndex = 7;
            this.colWarning.Width = 200;
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.lbl_remainPic);
            this.panelControl6.Controls.Add(this.btnCancel);
            this.panelControl6.Controls.Add(this.btnDelete);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl6.Location = new System.Drawing.Point(2, 2);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(1181, 52);
            this.panelControl6.TabIndex = 9;
            // 
            // lbl_remainPic
            // 
            this.lbl_remainPic.Appearance.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_remainPic.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbl_remainPic.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_remainPic.Location = new System.Drawing.Point(1179, 2);
            this.lbl_remainPic.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lbl_remainPic.Name = "lbl_remainPic";
            this.lbl_remainPic.Size = new System.Drawing.Size(0, 27);
            this.lbl_remainPic.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(115, 14);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消(F5)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(15, 14);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 10;
            this.btnDelete.Text = "删除(F3)";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // timer_refresh
            // 
            this.timer_refresh.Enabled = true;
            this.timer_refresh.Interval = 1000;
            this.timer_refresh.Tick += new System.EventHandler(this.timer_refresh_Tick);
            // 
            // FrmSendingNewForCamera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1185, 570);
            this.Controls.Add(this.panelControl4);
            this.Controls.Add(this.panelControl1);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(1200, 608);
            this.Name = "FrmSendingNewForCamera";
            this.Text = "派件出库";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSendingNew_FormClosed);
            this.Load += new System.EventHandler(this.FrmSending_Load);
            this.Shown += new System.EventHandler(this.FrmSendingNew_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmSendingNew_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.bdsSendBills)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbx_wait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSenderName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSenderCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkThirdCodeLocker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSenderLocker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThirdCode.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtScan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbx_imgBigShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbx_imgShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCompare.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDataList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueUploadStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.panelControl6.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
