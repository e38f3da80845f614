namespace NORRAREL.SubSystem.BaseSetting
{
    partial class FrmThirdPartBaseSetting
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.txt_Thirdpart_Company = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl56 = new DevExpress.XtraEditors.LabelControl();
            this.checkbox_Panorama = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.comboBox_Weight = new DevExpress.XtraEditors.ComboBoxEdit();
            this.memoEditMsg = new DevExpress.XtraEditors.MemoEdit();
            this.btnTestWeight = new DevExpress.XtraEditors.SimpleButton();
            this.comboBox_BaudRate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.ChkIsUploadToServer = new DevExpress.XtraEditors.CheckEdit();
            this.Thirdpart_Device_Weight = new DevExpress.XtraEditors.CheckEdit();
            this.comboBox_PortName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl71 = new DevExpress.XtraEditors.LabelControl();
            this.btn_Thirdpart_SetUp = new DevExpress.XtraEditors.SimpleButton();
            this.lue_Thirdpart_SaveDays = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl72 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Thirdpart_ImageUrl = new DevExpress.XtraEditors.ButtonEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.chkCanmeraList = new System.Windows.Forms.CheckedListBox();
            this.label7 = new System.Windows.Forms.Label();
            this.chkCheckedCanmeraList = new System.Windows.Forms.ListBox();
            this.btn_Thirdpart_SearchCamera = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Thirdpart_SaveConfig = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl73 = new DevExpress.XtraEditors.LabelControl();
            this.galleryControl2 = new DevExpress.XtraBars.Ribbon.GalleryControl();
            this.galleryControlClient2 = new DevExpress.XtraBars.Ribbon.GalleryControlClient();
            this.labelControl68 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl69 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Thirdpart_Phone = new DevExpress.XtraEditors.TextEdit();
            this.txt_Thirdpart_Contact = new DevExpress.XtraEditors.TextEdit();
            this.labelControl65 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl66 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl64 = new DevExpress.XtraEditors.LabelControl();
            this.Thirdpart_Device_Scan = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl62 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl55 = new DevExpress.XtraEditors.LabelControl();
            this.Rad_thirdpart_device_type = new DevExpress.XtraEditors.RadioGroup();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Thirdpart_Company.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkbox_Panorama.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_Weight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditMsg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_BaudRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkIsUploadToServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Thirdpart_Device_Weight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_PortName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Thirdpart_SaveDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Thirdpart_ImageUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.galleryControl2)).BeginInit();
            this.galleryControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Thirdpart_Phone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Thirdpart_Contact.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Thirdpart_Device_Scan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Rad_thirdpart_device_type.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.Controls.Add(this.txt_Thirdpart_Company);
            this.panelControl1.Controls.Add(this.labelControl56);
            this.panelControl1.Controls.Add(this.checkbox_Panorama);
            this.panelControl1.Controls.Add(this.labelControl9);
            this.panelControl1.Controls.Add(this.comboBox_Weight);
            this.panelControl1.Controls.Add(this.memoEditMsg);
            this.panelControl1.Controls.Add(this.btnTestWeight);
            this.panelControl1.Controls.Add(this.comboBox_BaudRate);
            this.panelControl1.Controls.Add(this.labelControl16);
            this.panelControl1.Controls.Add(this.ChkIsUploadToServer);
            this.panelControl1.Controls.Add(this.Thirdpart_Device_Weight);
            this.panelControl1.Controls.Add(this.comboBox_PortName);
            this.panelControl1.Controls.Add(this.labelControl71);
            this.panelControl1.Controls.Add(this.btn_Thirdpart_SetUp);
            this.panelControl1.Controls.Add(this.lue_Thirdpart_SaveDays);
            this.panelControl1.Controls.Add(this.labelControl72);
            this.panelControl1.Controls.Add(this.txt_Thirdpart_ImageUrl);
            this.panelControl1.Controls.Add(this.label6);
            this.panelControl1.Controls.Add(this.chkCanmeraList);
            this.panelControl1.Controls.Add(this.label7);
            this.panelControl1.Controls.Add(this.chkCheckedCanmeraList);
            this.panelControl1.Controls.Add(this.btn_Thirdpart_SearchCamera);
            this.panelControl1.Controls.Add(this.btn_Thirdpart_SaveConfig);
            this.panelControl1.Controls.Add(this.labelControl73);
            this.panelControl1.Controls.Add(this.galleryControl2);
            this.panelControl1.Controls.Add(this.labelControl68);
            this.panelControl1.Controls.Add(this.labelControl69);
            this.panelControl1.Controls.Add(this.txt_Thirdpart_Phone);
            this.panelControl1.Controls.Add(this.txt_Thirdpart_Contact);
            this.panelControl1.Controls.Add(this.labelControl65);
            this.panelControl1.Controls.Add(this.labelControl66);
            this.panelControl1.Controls.Add(this.labelControl64);
            this.panelControl1.Controls.Add(this.Thirdpart_Device_Scan);
            this.panelControl1.Controls.Add(this.labelControl62);
            this.panelControl1.Controls.Add(this.labelControl55);
            this.panelControl1.Controls.Add(this.Rad_thirdpart_device_type);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(2, 21);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(830, 647);
            this.panelControl1.TabIndex = 0;
            // 
            // txt_Thirdpart_Company
            // 
            this.txt_Thirdpart_Company.Location = new System.Drawing.Point(121, 88);
            this.txt_Thirdpart_Company.Name = "txt_Thirdpart_Company";
            this.txt_Thirdpart_Company.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txt_Thirdpart_Company.Size = new System.Drawing.Size(118, 20);
            this.txt_Thirdpart_Company.TabIndex = 222;
            // 
            // labelControl56
            // 
            this.labelControl56.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl56.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl56.Location = new System.Drawing.Point(593, 5);
            this.labelControl56.Name = "labelControl56";
            this.labelControl56.Size = new System.Drawing.Size(223, 17);
            this.labelControl56.TabIndex = 220;
            this.labelControl56.Text = "设备申请咨询电话：010-55550100-1000";
            // 
            // checkbox_Panorama
            // 
            this.checkbox_Panorama.Location = new System.Drawing.Point(230, 56);
            this.checkbox_Panorama.Name = "checkbox_Panorama";
            this.checkbox_Panorama.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkbox_Panorama.Properties.Appearance.Options.UseFont = true;
            this.checkbox_Panorama.Properties.Caption = "全景";
            this.checkbox_Panorama.Size = new System.Drawing.Size(52, 24);
            this.checkbox_Panorama.TabIndex = 219;
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl9.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.labelControl9.Location = new System.Drawing.Point(619, 183);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(96, 14);
            this.labelControl9.TabIndex = 218;
            this.labelControl9.Text = "显示获取的重量 : ";
            // 
            // comboBox_Weight
            // 
            this.comboBox_Weight.Location = new System.Drawing.Point(721, 178);
            this.comboBox_Weight.Name = "comboBox_Weight";
            this.comboBox_Weight.Properties.Appearance.BorderColor = System.Drawing.Color.LightGray;
            this.comboBox_Weight.Properties.Appearance.Options.UseBorderColor = true;
            this.comboBox_Weight.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.comboBox_Weight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_Weight.Size = new System.Drawing.Size(95, 20);
            this.comboBox_Weight.TabIndex = 217;
            // 
            // memoEditMsg
            // 
            this.memoEditMsg.Location = new System.Drawing.Point(619, 58);
            this.memoEditMsg.Name = "memoEditMsg";
            this.memoEditMsg.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.memoEditMsg.Properties.Appearance.Options.UseBackColor = true;
            this.memoEditMsg.Properties.ReadOnly = true;
            this.memoEditMsg.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.memoEditMsg.Properties.WordWrap = false;
            this.memoEditMsg.Size = new System.Drawing.Size(197, 114);
            this.memoEditMsg.TabIndex = 216;
            // 
            // btnTestWeight
            // 
            this.btnTestWeight.Appearance.BackColor = System.Drawing.Color.White;
            this.btnTestWeight.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnTestWeight.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.btnTestWeight.Appearance.Options.UseBackColor = true;
            this.btnTestWeight.Appearance.Options.UseBorderColor = true;
            this.btnTestWeight.Appearance.Options.UseForeColor = true;
            this.btnTestWeight.Location = new System.Drawing.Point(570, 58);
            this.btnTestWeight.Name = "btnTestWeight";
            this.btnTestWeight.Size = new System.Drawing.Size(38, 20);
            this.btnTestWeight.TabIndex = 215;
            this.btnTestWeight.Text = "测试";
            this.btnTestWeight.Click += new System.EventHandler(this.btnTestWeight_Click);
            // 
            // comboBox_BaudRate
            // 
            this.comboBox_BaudRate.EditValue = "110";
            this.comboBox_BaudRate.Location = new System.Drawing.Point(505, 58);
            this.comboBox_BaudRate.Name = "comboBox_BaudRate";
            this.comboBox_BaudRate.Properties.Appearance.BorderColor = System.Drawing.Color.LightGray;
            this.comboBox_BaudRate.Properties.Appearance.Options.UseBorderColor = true;
            this.comboBox_BaudRate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.comboBox_BaudRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_BaudRate.Properties.DropDownRows = 4;
            this.comboBox_BaudRate.Properties.Items.AddRange(new object[] {
            "110",
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.comboBox_BaudRate.Size = new System.Drawing.Size(60, 20);
            this.comboBox_BaudRate.TabIndex = 213;
            // 
            // labelControl16
            // 
            this.labelControl16.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.labelControl16.Location = new System.Drawing.Point(451, 61);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(48, 14);
            this.labelControl16.TabIndex = 214;
            this.labelControl16.Text = "波特率 : ";
            // 
            // ChkIsUploadToServer
            // 
            this.ChkIsUploadToServer.EditValue = true;
            this.ChkIsUploadToServer.Enabled = false;
            this.ChkIsUploadToServer.Location = new System.Drawing.Point(309, 460);
            this.ChkIsUploadToServer.Name = "ChkIsUploadToServer";
            this.ChkIsUploadToServer.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ChkIsUploadToServer.Properties.Appearance.Options.UseFont = true;
            this.ChkIsUploadToServer.Properties.Caption = "是否上传图片到总部";
            this.ChkIsUploadToServer.Size = new System.Drawing.Size(159, 24);
            this.ChkIsUploadToServer.TabIndex = 211;
            // 
            // Thirdpart_Device_Weight
            // 
            this.Thirdpart_Device_Weight.Location = new System.Drawing.Point(333, 56);
            this.Thirdpart_Device_Weight.Name = "Thirdpart_Device_Weight";
            this.Thirdpart_Device_Weight.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Thirdpart_Device_Weight.Properties.Appearance.Options.UseFont = true;
            this.Thirdpart_Device_Weight.Properties.Caption = "重量";
            this.Thirdpart_Device_Weight.Size = new System.Drawing.Size(52, 24);
            this.Thirdpart_Device_Weight.TabIndex = 186;
            this.Thirdpart_Device_Weight.EditValueChanged += new System.EventHandler(this.Thirdpart_Device_Weight_EditValueChanged);
            // 
            // comboBox_PortName
            // 
            this.comboBox_PortName.EditValue = "";
            this.comboBox_PortName.Location = new System.Drawing.Point(387, 58);
            this.comboBox_PortName.Name = "comboBox_PortName";
            this.comboBox_PortName.Properties.Appearance.BorderColor = System.Drawing.Color.LightGray;
            this.comboBox_PortName.Properties.Appearance.Options.UseBorderColor = true;
            this.comboBox_PortName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.comboBox_PortName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_PortName.Properties.DropDownRows = 4;
            this.comboBox_PortName.Size = new System.Drawing.Size(62, 20);
            this.comboBox_PortName.TabIndex = 212;
            // 
            // labelControl71
            // 
            this.labelControl71.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl71.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl71.Location = new System.Drawing.Point(239, 235);
            this.labelControl71.Name = "labelControl71";
            this.labelControl71.Size = new System.Drawing.Size(0, 22);
            this.labelControl71.TabIndex = 210;
            // 
            // btn_Thirdpart_SetUp
            // 
            this.btn_Thirdpart_SetUp.Appearance.BackColor = System.Drawing.Color.White;
            this.btn_Thirdpart_SetUp.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btn_Thirdpart_SetUp.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.btn_Thirdpart_SetUp.Appearance.Options.UseBackColor = true;
            this.btn_Thirdpart_SetUp.Appearance.Options.UseBorderColor = true;
            this.btn_Thirdpart_SetUp.Appearance.Options.UseForeColor = true;
            this.btn_Thirdpart_SetUp.Location = new System.Drawing.Point(552, 231);
            this.btn_Thirdpart_SetUp.Name = "btn_Thirdpart_SetUp";
            this.btn_Thirdpart_SetUp.Size = new System.Drawing.Size(56, 24);
            this.btn_Thirdpart_SetUp.TabIndex = 208;
            this.btn_Thirdpart_SetUp.Text = "申请";
            this.btn_Thirdpart_SetUp.Click += new System.EventHandler(this.btn_Thirdpart_SetUp_Click);
            // 
            // lue_Thirdpart_SaveDays
            // 
            this.lue_Thirdpart_SaveDays.Location = new System.Drawing.Point(77, 462);
            this.lue_Thirdpart_SaveDays.Name = "lue_Thirdpart_SaveDays";
            this.lue_Thirdpart_SaveDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_Thirdpart_SaveDays.Size = new System.Drawing.Size(216, 20);
            this.lue_Thirdpart_SaveDays.TabIndex = 207;
            // 
            // labelControl72
            // 
            this.labelControl72.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl72.Location = new System.Drawing.Point(16, 462);
            this.labelControl72.Name = "labelControl72";
            this.labelControl72.Size = new System.Drawing.Size(56, 20);
            this.labelControl72.TabIndex = 206;
            this.labelControl72.Text = "存储时长";
            // 
            // txt_Thirdpart_ImageUrl
            // 
            this.txt_Thirdpart_ImageUrl.Location = new System.Drawing.Point(77, 423);
            this.txt_Thirdpart_ImageUrl.Name = "txt_Thirdpart_ImageUrl";
            this.txt_Thirdpart_ImageUrl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txt_Thirdpart_ImageUrl.Properties.Appearance.Options.UseBackColor = true;
            this.txt_Thirdpart_ImageUrl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::NORRAREL.SubSystem.BaseSetting.Properties.Resources.file, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.txt_Thirdpart_ImageUrl.Properties.ReadOnly = true;
            this.txt_Thirdpart_ImageUrl.Size = new System.Drawing.Size(531, 29);
            this.txt_Thirdpart_ImageUrl.TabIndex = 205;
            this.txt_Thirdpart_ImageUrl.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txt_Thirdpart_ImageUrl_ButtonClick);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(10, 230);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(149, 20);
            this.label6.TabIndex = 204;
            this.label6.Text = "请勾选对应的相机名称";
            // 
            // chkCanmeraList
            // 
            this.chkCanmeraList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chkCanmeraList.CheckOnClick = true;
            this.chkCanmeraList.ColumnWidth = 300;
            this.chkCanmeraList.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkCanmeraList.FormattingEnabled = true;
            this.chkCanmeraList.Location = new System.Drawing.Point(13, 259);
            this.chkCanmeraList.MultiColumn = true;
            this.chkCanmeraList.Name = "chkCanmeraList";
            this.chkCanmeraList.Size = new System.Drawing.Size(597, 65);
            this.chkCanmeraList.TabIndex = 203;
            this.chkCanmeraList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chkCanmeraList_ItemCheck);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(8, 327);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(106, 21);
            this.label7.TabIndex = 202;
            this.label7.Text = "已选择的相机";
            // 
            // chkCheckedCanmeraList
            // 
            this.chkCheckedCanmeraList.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkCheckedCanmeraList.FormattingEnabled = true;
            this.chkCheckedCanmeraList.ItemHeight = 20;
            this.chkCheckedCanmeraList.Location = new System.Drawing.Point(13, 352);
            this.chkCheckedCanmeraList.Name = "chkCheckedCanmeraList";
            this.chkCheckedCanmeraList.Size = new System.Drawing.Size(595, 64);
            this.chkCheckedCanmeraList.TabIndex = 201;
            // 
            // btn_Thirdpart_SearchCamera
            // 
            this.btn_Thirdpart_SearchCamera.Appearance.BackColor = System.Drawing.Color.White;
            this.btn_Thirdpart_SearchCamera.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btn_Thirdpart_SearchCamera.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.btn_Thirdpart_SearchCamera.Appearance.Options.UseBackColor = true;
            this.btn_Thirdpart_SearchCamera.Appearance.Options.UseBorderColor = true;
            this.btn_Thirdpart_SearchCamera.Appearance.Options.UseForeColor = true;
            this.btn_Thirdpart_SearchCamera.Location = new System.Drawing.Point(486, 231);
            this.btn_Thirdpart_SearchCamera.Name = "btn_Thirdpart_SearchCamera";
            this.btn_Thirdpart_SearchCamera.Size = new System.Drawing.Size(60, 24);
            this.btn_Thirdpart_SearchCamera.TabIndex = 200;
            this.btn_Thirdpart_SearchCamera.Text = "查找相机";
            this.btn_Thirdpart_SearchCamera.Click += new System.EventHandler(this.btn_Thirdpart_SearchCamera_Click);
            // 
            // btn_Thirdpart_SaveConfig
            // 
            this.btn_Thirdpart_SaveConfig.Appearance.BackColor = System.Drawing.Color.White;
            this.btn_Thirdpart_SaveConfig.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btn_Thirdpart_SaveConfig.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.btn_Thirdpart_SaveConfig.Appearance.Options.UseBackColor = true;
            this.btn_Thirdpart_SaveConfig.Appearance.Options.UseBorderColor = true;
            this.btn_Thirdpart_SaveConfig.Appearance.Options.UseForeColor = true;
            this.btn_Thirdpart_SaveConfig.Location = new System.Drawing.Point(523, 459);
            this.btn_Thirdpart_SaveConfig.Name = "btn_Thirdpart_SaveConfig";
            this.btn_Thirdpart_SaveConfig.Size = new System.Drawing.Size(85, 24);
            this.btn_Thirdpart_SaveConfig.TabIndex = 199;
            this.btn_Thirdpart_SaveConfig.Text = "保存";
            this.btn_Thirdpart_SaveConfig.Click += new System.EventHandler(this.btn_Thirdpart_SaveConfig_Click);
            // 
            // labelControl73
            // 
            this.labelControl73.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl73.Location = new System.Drawing.Point(15, 428);
            this.labelControl73.Name = "labelControl73";
            this.labelControl73.Size = new System.Drawing.Size(56, 20);
            this.labelControl73.TabIndex = 198;
            this.labelControl73.Text = "图片路径";
            // 
            // galleryControl2
            // 
            this.galleryControl2.Controls.Add(this.galleryControlClient2);
            this.galleryControl2.DesignGalleryGroupIndex = 0;
            this.galleryControl2.DesignGalleryItemIndex = 0;
            this.galleryControl2.Gallery.AutoFitColumns = false;
            this.galleryControl2.Gallery.AutoSize = DevExpress.XtraBars.Ribbon.GallerySizeMode.None;
            this.galleryControl2.Gallery.ColumnCount = 1;
            this.galleryControl2.Gallery.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.galleryControl2.Gallery.FirstItemVertAlignment = DevExpress.XtraBars.Ribbon.Gallery.GalleryItemAlignment.Center;
            this.galleryControl2.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup1});
            this.galleryControl2.Gallery.ImageSize = new System.Drawing.Size(80, 80);
            this.galleryControl2.Gallery.ItemCheckMode = DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleRadio;
            this.galleryControl2.Gallery.ItemImageLayout = DevExpress.Utils.Drawing.ImageLayoutMode.ZoomOutside;
            this.galleryControl2.Gallery.LastItemVertAlignment = DevExpress.XtraBars.Ribbon.Gallery.GalleryItemAlignment.Center;
            this.galleryControl2.Gallery.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.galleryControl2.Gallery.ScrollMode = DevExpress.XtraBars.Ribbon.Gallery.GalleryScrollMode.Smooth;
            this.galleryControl2.Gallery.ShowScrollBar = DevExpress.XtraBars.Ribbon.Gallery.ShowScrollBar.Auto;
            this.galleryControl2.Location = new System.Drawing.Point(13, 157);
            this.galleryControl2.Name = "galleryControl2";
            this.galleryControl2.Size = new System.Drawing.Size(597, 70);
            this.galleryControl2.TabIndex = 197;
            this.galleryControl2.Text = "galleryControl2";
            this.galleryControl2.Click += new System.EventHandler(this.galleryControl2_Click);
            // 
            // galleryControlClient2
            // 
            this.galleryControlClient2.GalleryControl = this.galleryControl2;
            this.galleryControlClient2.Location = new System.Drawing.Point(2, 2);
            this.galleryControlClient2.Size = new System.Drawing.Size(593, 66);
            // 
            // labelControl68
            // 
            this.labelControl68.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl68.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl68.Location = new System.Drawing.Point(89, 117);
            this.labelControl68.Name = "labelControl68";
            this.labelControl68.Size = new System.Drawing.Size(396, 34);
            this.labelControl68.TabIndex = 196;
            this.labelControl68.Text = "（上传要求：请上传设备图片、整体设备图片和核心设备图片，计算机数据\r\n的照片（路径：我的电脑/计算机-右键点击-属性））最多可添加6张图片";
            // 
            // labelControl69
            // 
            this.labelControl69.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl69.Location = new System.Drawing.Point(12, 113);
            this.labelControl69.Name = "labelControl69";
            this.labelControl69.Size = new System.Drawing.Size(56, 19);
            this.labelControl69.TabIndex = 195;
            this.labelControl69.Text = "设备图片";
            // 
            // txt_Thirdpart_Phone
            // 
            this.txt_Thirdpart_Phone.Location = new System.Drawing.Point(488, 88);
            this.txt_Thirdpart_Phone.Name = "txt_Thirdpart_Phone";
            this.txt_Thirdpart_Phone.Size = new System.Drawing.Size(120, 20);
            this.txt_Thirdpart_Phone.TabIndex = 193;
            // 
            // txt_Thirdpart_Contact
            // 
            this.txt_Thirdpart_Contact.Location = new System.Drawing.Point(294, 87);
            this.txt_Thirdpart_Contact.Name = "txt_Thirdpart_Contact";
            this.txt_Thirdpart_Contact.Size = new System.Drawing.Size(109, 20);
            this.txt_Thirdpart_Contact.TabIndex = 192;
            // 
            // labelControl65
            // 
            this.labelControl65.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl65.Location = new System.Drawing.Point(414, 87);
            this.labelControl65.Name = "labelControl65";
            this.labelControl65.Size = new System.Drawing.Size(70, 20);
            this.labelControl65.TabIndex = 191;
            this.labelControl65.Text = "联系人电话";
            // 
            // labelControl66
            // 
            this.labelControl66.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl66.Location = new System.Drawing.Point(248, 86);
            this.labelControl66.Name = "labelControl66";
            this.labelControl66.Size = new System.Drawing.Size(42, 20);
            this.labelControl66.TabIndex = 190;
            this.labelControl66.Text = "联系人";
            // 
            // labelControl64
            // 
            this.labelControl64.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl64.Location = new System.Drawing.Point(13, 87);
            this.labelControl64.Name = "labelControl64";
            this.labelControl64.Size = new System.Drawing.Size(70, 19);
            this.labelControl64.TabIndex = 188;
            this.labelControl64.Text = "供应商信息";
            // 
            // Thirdpart_Device_Scan
            // 
            this.Thirdpart_Device_Scan.Location = new System.Drawing.Point(125, 56);
            this.Thirdpart_Device_Scan.Name = "Thirdpart_Device_Scan";
            this.Thirdpart_Device_Scan.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Thirdpart_Device_Scan.Properties.Appearance.Options.UseFont = true;
            this.Thirdpart_Device_Scan.Properties.Caption = "条码";
            this.Thirdpart_Device_Scan.Size = new System.Drawing.Size(52, 24);
            this.Thirdpart_Device_Scan.TabIndex = 185;
            // 
            // labelControl62
            // 
            this.labelControl62.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl62.Location = new System.Drawing.Point(13, 58);
            this.labelControl62.Name = "labelControl62";
            this.labelControl62.Size = new System.Drawing.Size(84, 19);
            this.labelControl62.TabIndex = 184;
            this.labelControl62.Text = "普通条码输出";
            // 
            // labelControl55
            // 
            this.labelControl55.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl55.Location = new System.Drawing.Point(13, 27);
            this.labelControl55.Name = "labelControl55";
            this.labelControl55.Size = new System.Drawing.Size(56, 19);
            this.labelControl55.TabIndex = 183;
            this.labelControl55.Text = "设备类型";
            // 
            // Rad_thirdpart_device_type
            // 
            this.Rad_thirdpart_device_type.EditValue = 1;
            this.Rad_thirdpart_device_type.Location = new System.Drawing.Point(120, 24);
            this.Rad_thirdpart_device_type.Name = "Rad_thirdpart_device_type";
            this.Rad_thirdpart_device_type.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Rad_thirdpart_device_type.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Rad_thirdpart_device_type.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.Rad_thirdpart_device_type.Properties.Appearance.Options.UseBackColor = true;
            this.Rad_thirdpart_device_type.Properties.Appearance.Options.UseFont = true;
            this.Rad_thirdpart_device_type.Properties.Appearance.Options.UseForeColor = true;
            this.Rad_thirdpart_device_type.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Rad_thirdpart_device_type.Properties.Columns = 3;
            this.Rad_thirdpart_device_type.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "自动揽收台"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "全景上下车/批量件揽取")});
            this.Rad_thirdpart_device_type.Size = new System.Drawing.Size(468, 25);
            this.Rad_thirdpart_device_type.TabIndex = 182;
            this.Rad_thirdpart_device_type.EditValueChanged += new System.EventHandler(this.Rad_thirdpart_device_type_EditValueChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.panelControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(834, 670);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "申请信息";
            // 
            // FrmThirdPartBaseSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 670);
            this.Controls.Add(this.groupControl1);
            this.Name = "FrmThirdPartBaseSetting";
            this.Text = "FrmThirdPartBaseSetting";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmThirdPartBaseSetting_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Thirdpart_Company.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkbox_Panorama.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_Weight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditMsg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_BaudRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkIsUploadToServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Thirdpart_Device_Weight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_PortName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Thirdpart_SaveDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Thirdpart_ImageUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.galleryControl2)).EndInit();
            this.galleryControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txt_Thirdpart_Phone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Thirdpart_Contact.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Thirdpart_Device_Scan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Rad_thirdpart_device_type.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit ChkIsUploadToServer;
        private DevExpress.XtraEditors.LabelControl labelControl71;
        private DevExpress.XtraEditors.SimpleButton btn_Thirdpart_SetUp;
        private DevExpress.XtraEditors.LookUpEdit lue_Thirdpart_SaveDays;
        private DevExpress.XtraEditors.LabelControl labelControl72;
        private DevExpress.XtraEditors.ButtonEdit txt_Thirdpart_ImageUrl;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckedListBox chkCanmeraList;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ListBox chkCheckedCanmeraList;
        private DevExpress.XtraEditors.SimpleButton btn_Thirdpart_SearchCamera;
        private DevExpress.XtraEditors.SimpleButton btn_Thirdpart_SaveConfig;
        private DevExpress.XtraEditors.LabelControl labelControl73;
        public DevExpress.XtraBars.Ribbon.GalleryControl galleryControl2;
        private DevExpress.XtraBars.Ribbon.GalleryControlClient galleryControlClient2;
        private DevExpress.XtraEditors.LabelControl labelControl68;
        private DevExpress.XtraEditors.LabelControl labelControl69;
        private DevExpress.XtraEditors.TextEdit txt_Thirdpart_Phone;
        private DevExpress.XtraEditors.TextEdit txt_Thirdpart_Contact;
        private DevExpress.XtraEditors.LabelControl labelControl65;
        private DevExpress.XtraEditors.LabelControl labelControl66;
        private DevExpress.XtraEditors.LabelControl labelControl64;
        private DevExpress.XtraEditors.CheckEdit Thirdpart_Device_Weight;
        private DevExpress.XtraEditors.CheckEdit Thirdpart_Device_Scan;
        private DevExpress.XtraEditors.LabelControl labelControl62;
        private DevExpress.XtraEditors.LabelControl labelControl55;
        private DevExpress.XtraEditors.RadioGroup Rad_thirdpart_device_type;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBox_BaudRate;
        private DevExpress.XtraEditors.ComboBoxEdit comboBox_PortName;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.SimpleButton btnTestWeight;
        private DevExpress.XtraEditors.MemoEdit memoEditMsg;
        private DevExpress.XtraEditors.ComboBoxEdit comboBox_Weight;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.CheckEdit checkbox_Panorama;
        private DevExpress.XtraEditors.LabelControl labelControl56;
        private DevExpress.XtraEditors.LookUpEdit txt_Thirdpart_Company;
    }
}
