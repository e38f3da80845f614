/*
 * The designer piece of the settings control: its pages (scale, split-wave sounds, monitoring
 * camera, scanner cameras, camera approval, work site, sorter parameters, sorter application and
 * the smart-cabinet test) with their controls, the state the handlers share, the scale and wave
 * save events, and the binding of the stored settings into the controls.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Media;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Common.UserControl;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Model;

namespace NORRAREL.SubSystem.BaseSetting
{
    partial class UcBaseSettings
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>电子秤测试串口</summary>
        private SerialPort comDevice;
        private bool inTest;
        private bool receiveSuccess;
        /// <summary>查找到的相机</summary>
        private List<HKDeviceInfo> dEVICE_INFOs = new List<HKDeviceInfo>();
        /// <summary>选中的视频监控相机</summary>
        private MonitorCameraInfo monitorCameraInfo;
        /// <summary>一分四申请的设备照片，按文件路径</summary>
        private readonly Dictionary<string, ImageCollectionInfo> m_WaybillImage = new Dictionary<string, ImageCollectionInfo>();
        private PowerLoadingLayer loadingCtrl;
        private readonly string _SDPlaceHolderStr = "比如：http://xxx.xxx.com:1024/sortDesk/yt/scan";

        public UcBaseSettings()
        {
            InitializeComponent();
            InitLoadingCtrl();
        }

        /// <summary>电子秤配置</summary>
        private ElecBalanceSettings ElecBalanceSetting { get; set; }
        /// <summary>声音配置</summary>
        private WaveSettings WaveSetting { get; set; }
        /// <summary>扫描设备配置</summary>
        private ScanDeviceSettings ScanDeviceSetting { get; set; } = new ScanDeviceSettings();

        public event EventHandler<ElecBalanceSettingArgs> SaveElecBalanceSetting;
        public event EventHandler<WaveSettingArgs> SaveWaveSetting;

        private void OnSaveElecBalanceSetting()
        {
            SaveElecBalanceSetting?.Invoke(this, new ElecBalanceSettingArgs { ElecBalanceSetting = ElecBalanceSetting });
        }

        /// <summary>
        /// 试听
        /// </summary>
        private void Tentative(string soundFile)
        {
            try
            {
                using (var player = new SoundPlayer(soundFile))
                {
                    player.Play();
                }
            }
            catch (Exception ex)
            {
                OnMessage("播放声音失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 打开指定的设置页
        /// </summary>
        public void SetSelectNavigatIndex(int index)
        {
            tabPane1.SelectedPageIndex = index;
        }

        /// <summary>
        /// 把保存的设置显示到各页
        /// </summary>
        public void BindDataSources(BaseSystemSettings setting)
        {
            ElecBalanceSetting = setting.ElecBalanceSetting ?? ElecBalanceSettings.Default;
            // The stored port stays offered even when this machine does not list it.
            comboBox_PortName.Properties.Items.AddRange(SerialPort.GetPortNames());
            if (!comboBox_PortName.Properties.Items.Contains(ElecBalanceSetting.PortName))
            {
                comboBox_PortName.Properties.Items.Add(ElecBalanceSetting.PortName);
            }
            cbxCarmerPort.Properties.Items.AddRange(SerialPort.GetPortNames());
            radioGroup_Type.EditValue = ElecBalanceSetting.DigitBalanceType;
            radioGroup_Type_SelectedIndexChanged(radioGroup_Type, EventArgs.Empty);
            comboBox_PortName.SelectedItem = ElecBalanceSetting.PortName;
            comboBox_BaudRate.SelectedItem = ElecBalanceSetting.BaudRate;
            comboBox_DataBits.SelectedItem = ElecBalanceSetting.DataBits;
            comboBox_Parity.SelectedIndex = (int)ElecBalanceSetting.Parity;
            comboBox_StopBits.SelectedIndex = (int)ElecBalanceSetting.StopBits - 1;
            cboxStableNo.SelectedIndex = ElecBalanceSetting.StableNo;
            cboxPrecision.SelectedIndex = ElecBalanceSetting.Precision;

            WaveSetting = setting.WaveSetting;
            SplitWaveSetting = setting.SplitWaveSetting ?? SplitWaveSettings.Default;
            rgpSoundType.SelectedIndex = SplitWaveSetting.SelectedIndex;
            BindSplitWave();

            MonitorCameraSetting = setting.MonitorCameraSetting;
            if (MonitorCameraSetting != null)
            {
                radCamaraType.EditValue = MonitorCameraSetting.CameraType;
                txtIpAndPort.Text = MonitorCameraSetting.Ip + ":" + MonitorCameraSetting.Port;
                txtChannel.Text = MonitorCameraSetting.TunnelOrder;
                chkOpenCamera.Checked = MonitorCameraSetting.IsOpenCamera == "YES";
                chkSendDataToServer.Checked = MonitorCameraSetting.IsSendDataToServer == "YES";
                monitorCameraInfo = new MonitorCameraInfo
                {
                    Ip = MonitorCameraSetting.Ip,
                    Port = MonitorCameraSetting.Port,
                    UserName = MonitorCameraSetting.User,
                    Password = MonitorCameraSetting.Pwd,
                    CameraCode = MonitorCameraSetting.CameraCode,
                    X = MonitorCameraSetting.Xpoint,
                    Y = MonitorCameraSetting.Ypoint,
                    TunnelOrder = MonitorCameraSetting.TunnelOrder
                };
            }

            ActionSiteSetting = setting.ActionSiteSetting ?? new ActionSiteSettings();
            bteActionSiteName.Text = ActionSiteSetting.ActionSiteName;
            meditSiteDesc.Text = ActionSiteSetting.ActionSiteDesc;

            InitSaveDays(lueSaveDays);
            InitDeviceFactory(lueDeviceFactory);
            InitAutoDrumFactory(lue_Roller_Type);
            InitAutoDrumCom(lue_Car_Com);

            txtLocalSDApiUrl.Text = SortDeskService.GetRemoteApiUrl();
            MouseLeaveSDApiUrl();
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            this.tabPane1 = new DevExpress.XtraBars.Navigation.TabPane();
            this.navigationPage1 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.navigationPage2 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.navigationPage3 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.navigationPage4 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.navigationPage5 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.navigationPage6 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.navigationPage7 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.navigationPage8 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.navigationPage9 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup_Type = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.comboBox_PortName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.comboBox_BaudRate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.comboBox_DataBits = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.comboBox_Parity = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.comboBox_StopBits = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.cboxStableNo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.cboxPrecision = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.comboBox_Weight = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btn_TestConnect = new DevExpress.XtraEditors.SimpleButton();
            this.btn_DB_Save = new DevExpress.XtraEditors.SimpleButton();
            this.memoEditMsg = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.rgpSoundType = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.be_Cf_1 = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.be_Cf_2 = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.be_Cf_3 = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.be_Cf_4 = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.be_Cf_5 = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.be_Cf_6 = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.be_Cf_7 = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.be_Cf_8 = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.be_Cf_9 = new DevExpress.XtraEditors.ButtonEdit();
            this.btn_Cf_Save = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Cf_Default = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.radCamaraType = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.txtIpAndPort = new DevExpress.XtraEditors.TextEdit();
            this.btnSelectPortAndIp = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.txtChannel = new DevExpress.XtraEditors.TextEdit();
            this.chkOpenCamera = new DevExpress.XtraEditors.CheckEdit();
            this.chkSendDataToServer = new DevExpress.XtraEditors.CheckEdit();
            this.btnOsdConfig = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup_Device_Type = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.checkBox_code = new DevExpress.XtraEditors.CheckEdit();
            this.checkBox_weight = new DevExpress.XtraEditors.CheckEdit();
            this.checkbox_Panorama = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.cbxCarmerPort = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup_Read_Code = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.bteImagePath = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.lueSaveDays = new DevExpress.XtraEditors.LookUpEdit();
            this.chkIsUploadImg = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.ckbl_Camera = new System.Windows.Forms.CheckedListBox();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.ckbl_Camera_Choose = new System.Windows.Forms.ListBox();
            this.dtnLoadCarmer = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveCarmer = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
            this.lueDeviceFactory = new DevExpress.XtraEditors.LookUpEdit();
            this.btnSetUp = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
            this.lblSetUpStatus = new DevExpress.XtraEditors.LabelControl();
            this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
            this.bteActionSiteName = new DevExpress.XtraEditors.ButtonEdit();
            this.lblSiteName = new DevExpress.XtraEditors.LabelControl();
            this.labelControl38 = new DevExpress.XtraEditors.LabelControl();
            this.meditSiteDesc = new DevExpress.XtraEditors.MemoEdit();
            this.lblSiteMsg = new DevExpress.XtraEditors.LabelControl();
            this.btnSaveActionSite = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl40 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup_Four_Device_Type = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl41 = new DevExpress.XtraEditors.LabelControl();
            this.lue_Roller_Type = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl42 = new DevExpress.XtraEditors.LabelControl();
            this.lue_Car_Com = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl43 = new DevExpress.XtraEditors.LabelControl();
            this.txtTimeSpace = new DevExpress.XtraEditors.TextEdit();
            this.labelControl44 = new DevExpress.XtraEditors.LabelControl();
            this.txtRunningTime = new DevExpress.XtraEditors.TextEdit();
            this.labelControl45 = new DevExpress.XtraEditors.LabelControl();
            this.txtSpeadValue = new DevExpress.XtraEditors.TextEdit();
            this.labelControl46 = new DevExpress.XtraEditors.LabelControl();
            this.txtChannelOne = new DevExpress.XtraEditors.TextEdit();
            this.labelControl47 = new DevExpress.XtraEditors.LabelControl();
            this.txtChannelTwo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl48 = new DevExpress.XtraEditors.LabelControl();
            this.txtChannelThree = new DevExpress.XtraEditors.TextEdit();
            this.labelControl49 = new DevExpress.XtraEditors.LabelControl();
            this.txtChannelFour = new DevExpress.XtraEditors.TextEdit();
            this.btnGetDeviceNo = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl50 = new DevExpress.XtraEditors.LabelControl();
            this.txtCateGory = new DevExpress.XtraEditors.TextEdit();
            this.labelControl51 = new DevExpress.XtraEditors.LabelControl();
            this.txtContactPerson = new DevExpress.XtraEditors.TextEdit();
            this.labelControl52 = new DevExpress.XtraEditors.LabelControl();
            this.txtContactPhone = new DevExpress.XtraEditors.TextEdit();
            this.labelControl53 = new DevExpress.XtraEditors.LabelControl();
            this.radioDeviceType = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl54 = new DevExpress.XtraEditors.LabelControl();
            this.btnApplyQuarterSorting = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelQuarterSorting = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl55 = new DevExpress.XtraEditors.LabelControl();
            this.txtLocalSDApiUrl = new DevExpress.XtraEditors.TextEdit();
            this.btnRefreshSDApi = new DevExpress.XtraEditors.SimpleButton();
            this.btnTestSortDeskScan = new DevExpress.XtraEditors.SimpleButton();
            this.txtSortDeskResp = new DevExpress.XtraEditors.MemoEdit();
            this.galleryControl1 = new DevExpress.XtraBars.Ribbon.GalleryControl();
            this.galleryControlClient1 = new DevExpress.XtraBars.Ribbon.GalleryControlClient();
            this.queryWorker = new System.ComponentModel.BackgroundWorker();
            this.tabPane1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPane1
            // 
            this.tabPane1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPane1.Name = "tabPane1";
            this.tabPane1.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {this.navigationPage1, this.navigationPage2, this.navigationPage3, this.navigationPage4, this.navigationPage5, this.navigationPage6, this.navigationPage7, this.navigationPage8, this.navigationPage9});
            // 
            // navigationPage1
            // 
            this.navigationPage1.Caption = "电子秤";
            this.navigationPage1.Name = "navigationPage1";
            this.navigationPage1.Controls.AddRange(new System.Windows.Forms.Control[] {this.labelControl1, this.radioGroup_Type, this.labelControl2, this.comboBox_PortName, this.labelControl3, this.comboBox_BaudRate, this.labelControl4, this.comboBox_DataBits, this.labelControl5, this.comboBox_Parity, this.labelControl6, this.comboBox_StopBits, this.labelControl27, this.cboxStableNo, this.labelControl28, this.cboxPrecision, this.labelControl9, this.comboBox_Weight, this.btn_TestConnect, this.btn_DB_Save, this.memoEditMsg});
            // 
            // navigationPage2
            // 
            this.navigationPage2.Caption = "分拣声音";
            this.navigationPage2.Name = "navigationPage2";
            this.navigationPage2.Controls.AddRange(new System.Windows.Forms.Control[] {this.labelControl10, this.rgpSoundType, this.labelControl11, this.be_Cf_1, this.labelControl12, this.be_Cf_2, this.labelControl13, this.be_Cf_3, this.labelControl14, this.be_Cf_4, this.labelControl15, this.be_Cf_5, this.labelControl16, this.be_Cf_6, this.labelControl17, this.be_Cf_7, this.labelControl18, this.be_Cf_8, this.labelControl19, this.be_Cf_9, this.btn_Cf_Save, this.btn_Cf_Default});
            // 
            // navigationPage3
            // 
            this.navigationPage3.Caption = "视频监控";
            this.navigationPage3.Name = "navigationPage3";
            this.navigationPage3.Controls.AddRange(new System.Windows.Forms.Control[] {this.labelControl20, this.radCamaraType, this.labelControl21, this.txtIpAndPort, this.btnSelectPortAndIp, this.labelControl22, this.txtChannel, this.chkOpenCamera, this.chkSendDataToServer, this.btnOsdConfig});
            // 
            // navigationPage4
            // 
            this.navigationPage4.Caption = "总部相机配置";
            this.navigationPage4.Name = "navigationPage4";
            this.navigationPage4.Controls.AddRange(new System.Windows.Forms.Control[] {this.labelControl23, this.radioGroup_Device_Type, this.labelControl24, this.checkBox_code, this.checkBox_weight, this.checkbox_Panorama, this.labelControl25, this.cbxCarmerPort, this.labelControl26, this.radioGroup_Read_Code, this.labelControl29, this.bteImagePath, this.labelControl30, this.lueSaveDays, this.chkIsUploadImg, this.labelControl31, this.ckbl_Camera, this.labelControl32, this.ckbl_Camera_Choose, this.dtnLoadCarmer, this.btnSaveCarmer});
            // 
            // navigationPage5
            // 
            this.navigationPage5.Caption = "相机审核";
            this.navigationPage5.Name = "navigationPage5";
            this.navigationPage5.Controls.AddRange(new System.Windows.Forms.Control[] {this.labelControl33, this.lueDeviceFactory, this.btnSetUp, this.labelControl34, this.lblSetUpStatus});
            // 
            // navigationPage6
            // 
            this.navigationPage6.Caption = "操作台";
            this.navigationPage6.Name = "navigationPage6";
            this.navigationPage6.Controls.AddRange(new System.Windows.Forms.Control[] {this.labelControl36, this.bteActionSiteName, this.lblSiteName, this.labelControl38, this.meditSiteDesc, this.lblSiteMsg, this.btnSaveActionSite, this.btnCancel});
            // 
            // navigationPage7
            // 
            this.navigationPage7.Caption = "一分四设置";
            this.navigationPage7.Name = "navigationPage7";
            this.navigationPage7.Controls.AddRange(new System.Windows.Forms.Control[] {this.labelControl40, this.radioGroup_Four_Device_Type, this.labelControl41, this.lue_Roller_Type, this.labelControl42, this.lue_Car_Com, this.labelControl43, this.txtTimeSpace, this.labelControl44, this.txtRunningTime, this.labelControl45, this.txtSpeadValue, this.labelControl46, this.txtChannelOne, this.labelControl47, this.txtChannelTwo, this.labelControl48, this.txtChannelThree, this.labelControl49, this.txtChannelFour, this.btnGetDeviceNo, this.btnSave});
            // 
            // navigationPage8
            // 
            this.navigationPage8.Caption = "一分四申请";
            this.navigationPage8.Name = "navigationPage8";
            this.navigationPage8.Controls.AddRange(new System.Windows.Forms.Control[] {this.labelControl50, this.txtCateGory, this.labelControl51, this.txtContactPerson, this.labelControl52, this.txtContactPhone, this.labelControl53, this.radioDeviceType, this.labelControl54, this.btnApplyQuarterSorting, this.btnCancelQuarterSorting, this.galleryControl1});
            // 
            // navigationPage9
            // 
            this.navigationPage9.Caption = "智能柜检测";
            this.navigationPage9.Name = "navigationPage9";
            this.navigationPage9.Controls.AddRange(new System.Windows.Forms.Control[] {this.labelControl55, this.txtLocalSDApiUrl, this.btnRefreshSDApi, this.btnTestSortDeskScan, this.txtSortDeskResp});
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 20);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.AutoSize = true;
            this.labelControl1.Text = "称重方式";
            this.labelControl1.TabIndex = 0;
            // 
            // radioGroup_Type
            // 
            this.radioGroup_Type.Location = new System.Drawing.Point(110, 15);
            this.radioGroup_Type.Name = "radioGroup_Type";
            this.radioGroup_Type.Size = new System.Drawing.Size(420, 28);
            this.radioGroup_Type.TabIndex = 1;
            this.radioGroup_Type.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {new DevExpress.XtraEditors.Controls.RadioGroupItem(NORRAREL.Framework.Client.CoreManager.DigitBalanceType.Continuous, "连续发送"), new DevExpress.XtraEditors.Controls.RadioGroupItem(NORRAREL.Framework.Client.CoreManager.DigitBalanceType.Request, "指令请求"), new DevExpress.XtraEditors.Controls.RadioGroupItem(NORRAREL.Framework.Client.CoreManager.DigitBalanceType.Stable, "稳定值")});
            this.radioGroup_Type.EditValue = NORRAREL.Framework.Client.CoreManager.DigitBalanceType.Continuous;
            this.radioGroup_Type.EditValueChanged += new System.EventHandler(this.radioGroup_Type_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(20, 60);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.AutoSize = true;
            this.labelControl2.Text = "串口名称";
            this.labelControl2.TabIndex = 2;
            // 
            // comboBox_PortName
            // 
            this.comboBox_PortName.Location = new System.Drawing.Point(110, 56);
            this.comboBox_PortName.Name = "comboBox_PortName";
            this.comboBox_PortName.Size = new System.Drawing.Size(150, 22);
            this.comboBox_PortName.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(290, 60);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.AutoSize = true;
            this.labelControl3.Text = "波特率";
            this.labelControl3.TabIndex = 4;
            // 
            // comboBox_BaudRate
            // 
            this.comboBox_BaudRate.Location = new System.Drawing.Point(380, 56);
            this.comboBox_BaudRate.Name = "comboBox_BaudRate";
            this.comboBox_BaudRate.Size = new System.Drawing.Size(150, 22);
            this.comboBox_BaudRate.TabIndex = 5;
            this.comboBox_BaudRate.Properties.Items.AddRange(new object[] {"1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200"});
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(20, 100);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.AutoSize = true;
            this.labelControl4.Text = "数据位";
            this.labelControl4.TabIndex = 6;
            // 
            // comboBox_DataBits
            // 
            this.comboBox_DataBits.Location = new System.Drawing.Point(110, 96);
            this.comboBox_DataBits.Name = "comboBox_DataBits";
            this.comboBox_DataBits.Size = new System.Drawing.Size(150, 22);
            this.comboBox_DataBits.TabIndex = 7;
            this.comboBox_DataBits.Properties.Items.AddRange(new object[] {"5", "6", "7", "8"});
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(290, 100);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.AutoSize = true;
            this.labelControl5.Text = "校验位";
            this.labelControl5.TabIndex = 8;
            // 
            // comboBox_Parity
            // 
            this.comboBox_Parity.Location = new System.Drawing.Point(380, 96);
            this.comboBox_Parity.Name = "comboBox_Parity";
            this.comboBox_Parity.Size = new System.Drawing.Size(150, 22);
            this.comboBox_Parity.TabIndex = 9;
            this.comboBox_Parity.Properties.Items.AddRange(new object[] {"None", "Odd", "Even", "Mark", "Space"});
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(20, 140);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.AutoSize = true;
            this.labelControl6.Text = "停止位";
            this.labelControl6.TabIndex = 10;
            // 
            // comboBox_StopBits
            // 
            this.comboBox_StopBits.Location = new System.Drawing.Point(110, 136);
            this.comboBox_StopBits.Name = "comboBox_StopBits";
            this.comboBox_StopBits.Size = new System.Drawing.Size(150, 22);
            this.comboBox_StopBits.TabIndex = 11;
            this.comboBox_StopBits.Properties.Items.AddRange(new object[] {"1", "2", "1.5"});
            // 
            // labelControl27
            // 
            this.labelControl27.Location = new System.Drawing.Point(20, 180);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.AutoSize = true;
            this.labelControl27.Text = "稳定次数";
            this.labelControl27.TabIndex = 12;
            // 
            // cboxStableNo
            // 
            this.cboxStableNo.Location = new System.Drawing.Point(110, 176);
            this.cboxStableNo.Name = "cboxStableNo";
            this.cboxStableNo.Size = new System.Drawing.Size(150, 22);
            this.cboxStableNo.TabIndex = 13;
            this.cboxStableNo.Properties.Items.AddRange(new object[] {"0", "1", "2", "3", "4", "5", "6", "7", "8", "9"});
            // 
            // labelControl28
            // 
            this.labelControl28.Location = new System.Drawing.Point(290, 180);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.AutoSize = true;
            this.labelControl28.Text = "精度";
            this.labelControl28.TabIndex = 14;
            // 
            // cboxPrecision
            // 
            this.cboxPrecision.Location = new System.Drawing.Point(380, 176);
            this.cboxPrecision.Name = "cboxPrecision";
            this.cboxPrecision.Size = new System.Drawing.Size(150, 22);
            this.cboxPrecision.TabIndex = 15;
            this.cboxPrecision.Properties.Items.AddRange(new object[] {"0", "1", "2", "3"});
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(20, 220);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.AutoSize = true;
            this.labelControl9.Text = "重量";
            this.labelControl9.TabIndex = 16;
            // 
            // comboBox_Weight
            // 
            this.comboBox_Weight.Location = new System.Drawing.Point(110, 216);
            this.comboBox_Weight.Name = "comboBox_Weight";
            this.comboBox_Weight.Size = new System.Drawing.Size(150, 22);
            this.comboBox_Weight.TabIndex = 17;
            // 
            // btn_TestConnect
            // 
            this.btn_TestConnect.Location = new System.Drawing.Point(290, 214);
            this.btn_TestConnect.Name = "btn_TestConnect";
            this.btn_TestConnect.Size = new System.Drawing.Size(110, 28);
            this.btn_TestConnect.Text = "测试连接";
            this.btn_TestConnect.TabIndex = 18;
            this.btn_TestConnect.Click += new System.EventHandler(this.btn_TestConnect_Click);
            // 
            // btn_DB_Save
            // 
            this.btn_DB_Save.Location = new System.Drawing.Point(420, 214);
            this.btn_DB_Save.Name = "btn_DB_Save";
            this.btn_DB_Save.Size = new System.Drawing.Size(110, 28);
            this.btn_DB_Save.Text = "保存";
            this.btn_DB_Save.TabIndex = 19;
            this.btn_DB_Save.Click += new System.EventHandler(this.btn_DB_Save_Click);
            // 
            // memoEditMsg
            // 
            this.memoEditMsg.Location = new System.Drawing.Point(20, 256);
            this.memoEditMsg.Name = "memoEditMsg";
            this.memoEditMsg.Size = new System.Drawing.Size(510, 150);
            this.memoEditMsg.TabIndex = 20;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(20, 20);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.AutoSize = true;
            this.labelControl10.Text = "声音类型";
            this.labelControl10.TabIndex = 21;
            // 
            // rgpSoundType
            // 
            this.rgpSoundType.Location = new System.Drawing.Point(110, 15);
            this.rgpSoundType.Name = "rgpSoundType";
            this.rgpSoundType.Size = new System.Drawing.Size(300, 28);
            this.rgpSoundType.TabIndex = 22;
            this.rgpSoundType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "男声"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "女声"), new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "童声")});
            this.rgpSoundType.EditValueChanged += new System.EventHandler(this.rgpSoundType_SelectedIndexChanged);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(20, 60);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.AutoSize = true;
            this.labelControl11.Text = "第1层";
            this.labelControl11.TabIndex = 23;
            // 
            // be_Cf_1
            // 
            this.be_Cf_1.Location = new System.Drawing.Point(110, 56);
            this.be_Cf_1.Name = "be_Cf_1";
            this.be_Cf_1.Size = new System.Drawing.Size(420, 22);
            this.be_Cf_1.TabIndex = 24;
            this.be_Cf_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.be_Cf_1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btn_Cf_1_Click);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(20, 96);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.AutoSize = true;
            this.labelControl12.Text = "第2层";
            this.labelControl12.TabIndex = 25;
            // 
            // be_Cf_2
            // 
            this.be_Cf_2.Location = new System.Drawing.Point(110, 92);
            this.be_Cf_2.Name = "be_Cf_2";
            this.be_Cf_2.Size = new System.Drawing.Size(420, 22);
            this.be_Cf_2.TabIndex = 26;
            this.be_Cf_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.be_Cf_2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btn_Cf_2_Click);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(20, 132);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.AutoSize = true;
            this.labelControl13.Text = "第3层";
            this.labelControl13.TabIndex = 27;
            // 
            // be_Cf_3
            // 
            this.be_Cf_3.Location = new System.Drawing.Point(110, 128);
            this.be_Cf_3.Name = "be_Cf_3";
            this.be_Cf_3.Size = new System.Drawing.Size(420, 22);
            this.be_Cf_3.TabIndex = 28;
            this.be_Cf_3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.be_Cf_3.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btn_Cf_3_Click);
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(20, 168);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.AutoSize = true;
            this.labelControl14.Text = "第4层";
            this.labelControl14.TabIndex = 29;
            // 
            // be_Cf_4
            // 
            this.be_Cf_4.Location = new System.Drawing.Point(110, 164);
            this.be_Cf_4.Name = "be_Cf_4";
            this.be_Cf_4.Size = new System.Drawing.Size(420, 22);
            this.be_Cf_4.TabIndex = 30;
            this.be_Cf_4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.be_Cf_4.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btn_Cf_4_Click);
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(20, 204);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.AutoSize = true;
            this.labelControl15.Text = "第5层";
            this.labelControl15.TabIndex = 31;
            // 
            // be_Cf_5
            // 
            this.be_Cf_5.Location = new System.Drawing.Point(110, 200);
            this.be_Cf_5.Name = "be_Cf_5";
            this.be_Cf_5.Size = new System.Drawing.Size(420, 22);
            this.be_Cf_5.TabIndex = 32;
            this.be_Cf_5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.be_Cf_5.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btn_Cf_5_Click);
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(20, 240);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.AutoSize = true;
            this.labelControl16.Text = "第6层";
            this.labelControl16.TabIndex = 33;
            // 
            // be_Cf_6
            // 
            this.be_Cf_6.Location = new System.Drawing.Point(110, 236);
            this.be_Cf_6.Name = "be_Cf_6";
            this.be_Cf_6.Size = new System.Drawing.Size(420, 22);
            this.be_Cf_6.TabIndex = 34;
            this.be_Cf_6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.be_Cf_6.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btn_Cf_6_Click);
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(20, 276);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.AutoSize = true;
            this.labelControl17.Text = "第7层";
            this.labelControl17.TabIndex = 35;
            // 
            // be_Cf_7
            // 
            this.be_Cf_7.Location = new System.Drawing.Point(110, 272);
            this.be_Cf_7.Name = "be_Cf_7";
            this.be_Cf_7.Size = new System.Drawing.Size(420, 22);
            this.be_Cf_7.TabIndex = 36;
            this.be_Cf_7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.be_Cf_7.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btn_Cf_7_Click);
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(20, 312);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.AutoSize = true;
            this.labelControl18.Text = "第8层";
            this.labelControl18.TabIndex = 37;
            // 
            // be_Cf_8
            // 
            this.be_Cf_8.Location = new System.Drawing.Point(110, 308);
            this.be_Cf_8.Name = "be_Cf_8";
            this.be_Cf_8.Size = new System.Drawing.Size(420, 22);
            this.be_Cf_8.TabIndex = 38;
            this.be_Cf_8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.be_Cf_8.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btn_Cf_8_Click);
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(20, 348);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.AutoSize = true;
            this.labelControl19.Text = "第9层";
            this.labelControl19.TabIndex = 39;
            // 
            // be_Cf_9
            // 
            this.be_Cf_9.Location = new System.Drawing.Point(110, 344);
            this.be_Cf_9.Name = "be_Cf_9";
            this.be_Cf_9.Size = new System.Drawing.Size(420, 22);
            this.be_Cf_9.TabIndex = 40;
            this.be_Cf_9.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.be_Cf_9.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btn_Cf_9_Click);
            // 
            // btn_Cf_Save
            // 
            this.btn_Cf_Save.Location = new System.Drawing.Point(300, 384);
            this.btn_Cf_Save.Name = "btn_Cf_Save";
            this.btn_Cf_Save.Size = new System.Drawing.Size(110, 28);
            this.btn_Cf_Save.Text = "保存";
            this.btn_Cf_Save.TabIndex = 41;
            this.btn_Cf_Save.Click += new System.EventHandler(this.btn_Cf_Save_Click);
            // 
            // btn_Cf_Default
            // 
            this.btn_Cf_Default.Location = new System.Drawing.Point(420, 384);
            this.btn_Cf_Default.Name = "btn_Cf_Default";
            this.btn_Cf_Default.Size = new System.Drawing.Size(110, 28);
            this.btn_Cf_Default.Text = "恢复默认";
            this.btn_Cf_Default.TabIndex = 42;
            this.btn_Cf_Default.Click += new System.EventHandler(this.btn_Cf_Default_Click);
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(20, 20);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.AutoSize = true;
            this.labelControl20.Text = "相机类型";
            this.labelControl20.TabIndex = 43;
            // 
            // radCamaraType
            // 
            this.radCamaraType.Location = new System.Drawing.Point(110, 15);
            this.radCamaraType.Name = "radCamaraType";
            this.radCamaraType.Size = new System.Drawing.Size(300, 28);
            this.radCamaraType.TabIndex = 44;
            this.radCamaraType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {new DevExpress.XtraEditors.Controls.RadioGroupItem("HKWS", "海康威视"), new DevExpress.XtraEditors.Controls.RadioGroupItem("DH", "大华")});
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(20, 60);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.AutoSize = true;
            this.labelControl21.Text = "IP和端口";
            this.labelControl21.TabIndex = 45;
            // 
            // txtIpAndPort
            // 
            this.txtIpAndPort.Location = new System.Drawing.Point(110, 56);
            this.txtIpAndPort.Name = "txtIpAndPort";
            this.txtIpAndPort.Size = new System.Drawing.Size(300, 22);
            this.txtIpAndPort.TabIndex = 46;
            this.txtIpAndPort.Properties.ReadOnly = true;
            // 
            // btnSelectPortAndIp
            // 
            this.btnSelectPortAndIp.Location = new System.Drawing.Point(420, 54);
            this.btnSelectPortAndIp.Name = "btnSelectPortAndIp";
            this.btnSelectPortAndIp.Size = new System.Drawing.Size(110, 28);
            this.btnSelectPortAndIp.Text = "选择相机";
            this.btnSelectPortAndIp.TabIndex = 47;
            this.btnSelectPortAndIp.Click += new System.EventHandler(this.btnSelectPortAndIp_Click);
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(20, 100);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.AutoSize = true;
            this.labelControl22.Text = "通道";
            this.labelControl22.TabIndex = 48;
            // 
            // txtChannel
            // 
            this.txtChannel.Location = new System.Drawing.Point(110, 96);
            this.txtChannel.Name = "txtChannel";
            this.txtChannel.Size = new System.Drawing.Size(300, 22);
            this.txtChannel.TabIndex = 49;
            this.txtChannel.Properties.ReadOnly = true;
            // 
            // chkOpenCamera
            // 
            this.chkOpenCamera.Location = new System.Drawing.Point(110, 136);
            this.chkOpenCamera.Name = "chkOpenCamera";
            this.chkOpenCamera.Size = new System.Drawing.Size(150, 22);
            this.chkOpenCamera.Text = "开启相机";
            this.chkOpenCamera.TabIndex = 50;
            // 
            // chkSendDataToServer
            // 
            this.chkSendDataToServer.Location = new System.Drawing.Point(280, 136);
            this.chkSendDataToServer.Name = "chkSendDataToServer";
            this.chkSendDataToServer.Size = new System.Drawing.Size(200, 22);
            this.chkSendDataToServer.Text = "发送数据到服务器";
            this.chkSendDataToServer.TabIndex = 51;
            // 
            // btnOsdConfig
            // 
            this.btnOsdConfig.Location = new System.Drawing.Point(420, 176);
            this.btnOsdConfig.Name = "btnOsdConfig";
            this.btnOsdConfig.Size = new System.Drawing.Size(110, 28);
            this.btnOsdConfig.Text = "保存";
            this.btnOsdConfig.TabIndex = 52;
            this.btnOsdConfig.Click += new System.EventHandler(this.btnOsdConfig_Click);
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(20, 20);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.AutoSize = true;
            this.labelControl23.Text = "设备类型";
            this.labelControl23.TabIndex = 53;
            // 
            // radioGroup_Device_Type
            // 
            this.radioGroup_Device_Type.Location = new System.Drawing.Point(110, 15);
            this.radioGroup_Device_Type.Name = "radioGroup_Device_Type";
            this.radioGroup_Device_Type.Size = new System.Drawing.Size(420, 28);
            this.radioGroup_Device_Type.TabIndex = 54;
            this.radioGroup_Device_Type.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "自动揽收台"), new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "全景上下车/批量件揽取")});
            this.radioGroup_Device_Type.EditValue = 1;
            this.radioGroup_Device_Type.EditValueChanged += new System.EventHandler(this.radioGroup_Device_Type_EditValueChanged);
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(20, 56);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.AutoSize = true;
            this.labelControl24.Text = "输出类型";
            this.labelControl24.TabIndex = 55;
            // 
            // checkBox_code
            // 
            this.checkBox_code.Location = new System.Drawing.Point(110, 54);
            this.checkBox_code.Name = "checkBox_code";
            this.checkBox_code.Size = new System.Drawing.Size(80, 22);
            this.checkBox_code.Text = "条码";
            this.checkBox_code.TabIndex = 56;
            this.checkBox_code.Checked = true;
            // 
            // checkBox_weight
            // 
            this.checkBox_weight.Location = new System.Drawing.Point(200, 54);
            this.checkBox_weight.Name = "checkBox_weight";
            this.checkBox_weight.Size = new System.Drawing.Size(80, 22);
            this.checkBox_weight.Text = "重量";
            this.checkBox_weight.TabIndex = 57;
            this.checkBox_weight.Checked = true;
            // 
            // checkbox_Panorama
            // 
            this.checkbox_Panorama.Location = new System.Drawing.Point(290, 54);
            this.checkbox_Panorama.Name = "checkbox_Panorama";
            this.checkbox_Panorama.Size = new System.Drawing.Size(90, 22);
            this.checkbox_Panorama.Text = "全景图";
            this.checkbox_Panorama.TabIndex = 58;
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(20, 90);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.AutoSize = true;
            this.labelControl25.Text = "重量串口";
            this.labelControl25.TabIndex = 59;
            // 
            // cbxCarmerPort
            // 
            this.cbxCarmerPort.Location = new System.Drawing.Point(110, 86);
            this.cbxCarmerPort.Name = "cbxCarmerPort";
            this.cbxCarmerPort.Size = new System.Drawing.Size(150, 22);
            this.cbxCarmerPort.TabIndex = 60;
            // 
            // labelControl26
            // 
            this.labelControl26.Location = new System.Drawing.Point(290, 90);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.AutoSize = true;
            this.labelControl26.Text = "显示模式";
            this.labelControl26.TabIndex = 61;
            // 
            // radioGroup_Read_Code
            // 
            this.radioGroup_Read_Code.Location = new System.Drawing.Point(380, 85);
            this.radioGroup_Read_Code.Name = "radioGroup_Read_Code";
            this.radioGroup_Read_Code.Size = new System.Drawing.Size(240, 28);
            this.radioGroup_Read_Code.TabIndex = 62;
            this.radioGroup_Read_Code.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "全景模式"), new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "实时读码模式")});
            this.radioGroup_Read_Code.EditValue = 1;
            // 
            // labelControl29
            // 
            this.labelControl29.Location = new System.Drawing.Point(20, 130);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.AutoSize = true;
            this.labelControl29.Text = "图片路径";
            this.labelControl29.TabIndex = 63;
            // 
            // bteImagePath
            // 
            this.bteImagePath.Location = new System.Drawing.Point(110, 126);
            this.bteImagePath.Name = "bteImagePath";
            this.bteImagePath.Size = new System.Drawing.Size(420, 22);
            this.bteImagePath.TabIndex = 64;
            this.bteImagePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.bteImagePath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bteImagePath_ButtonClick);
            // 
            // labelControl30
            // 
            this.labelControl30.Location = new System.Drawing.Point(20, 170);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.AutoSize = true;
            this.labelControl30.Text = "保存天数";
            this.labelControl30.TabIndex = 65;
            // 
            // lueSaveDays
            // 
            this.lueSaveDays.Location = new System.Drawing.Point(110, 166);
            this.lueSaveDays.Name = "lueSaveDays";
            this.lueSaveDays.Size = new System.Drawing.Size(150, 22);
            this.lueSaveDays.TabIndex = 66;
            // 
            // chkIsUploadImg
            // 
            this.chkIsUploadImg.Location = new System.Drawing.Point(290, 166);
            this.chkIsUploadImg.Name = "chkIsUploadImg";
            this.chkIsUploadImg.Size = new System.Drawing.Size(200, 22);
            this.chkIsUploadImg.Text = "上传图片到服务器";
            this.chkIsUploadImg.TabIndex = 67;
            // 
            // labelControl31
            // 
            this.labelControl31.Location = new System.Drawing.Point(20, 206);
            this.labelControl31.Name = "labelControl31";
            this.labelControl31.AutoSize = true;
            this.labelControl31.Text = "查找到的相机";
            this.labelControl31.TabIndex = 68;
            // 
            // ckbl_Camera
            // 
            this.ckbl_Camera.Location = new System.Drawing.Point(20, 226);
            this.ckbl_Camera.Name = "ckbl_Camera";
            this.ckbl_Camera.Size = new System.Drawing.Size(250, 150);
            this.ckbl_Camera.TabIndex = 69;
            this.ckbl_Camera.CheckOnClick = true;
            this.ckbl_Camera.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ckbl_Camera_ItemCheck);
            // 
            // labelControl32
            // 
            this.labelControl32.Location = new System.Drawing.Point(290, 206);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.AutoSize = true;
            this.labelControl32.Text = "选中的相机";
            this.labelControl32.TabIndex = 70;
            // 
            // ckbl_Camera_Choose
            // 
            this.ckbl_Camera_Choose.Location = new System.Drawing.Point(290, 226);
            this.ckbl_Camera_Choose.Name = "ckbl_Camera_Choose";
            this.ckbl_Camera_Choose.Size = new System.Drawing.Size(240, 150);
            this.ckbl_Camera_Choose.TabIndex = 71;
            // 
            // dtnLoadCarmer
            // 
            this.dtnLoadCarmer.Location = new System.Drawing.Point(300, 390);
            this.dtnLoadCarmer.Name = "dtnLoadCarmer";
            this.dtnLoadCarmer.Size = new System.Drawing.Size(110, 28);
            this.dtnLoadCarmer.Text = "查找相机";
            this.dtnLoadCarmer.TabIndex = 72;
            this.dtnLoadCarmer.Click += new System.EventHandler(this.dtnLoadCarmer_Click);
            // 
            // btnSaveCarmer
            // 
            this.btnSaveCarmer.Location = new System.Drawing.Point(420, 390);
            this.btnSaveCarmer.Name = "btnSaveCarmer";
            this.btnSaveCarmer.Size = new System.Drawing.Size(110, 28);
            this.btnSaveCarmer.Text = "保存";
            this.btnSaveCarmer.TabIndex = 73;
            this.btnSaveCarmer.Click += new System.EventHandler(this.btnSaveCarmer_Click);
            // 
            // labelControl33
            // 
            this.labelControl33.Location = new System.Drawing.Point(20, 20);
            this.labelControl33.Name = "labelControl33";
            this.labelControl33.AutoSize = true;
            this.labelControl33.Text = "申请厂商";
            this.labelControl33.TabIndex = 74;
            // 
            // lueDeviceFactory
            // 
            this.lueDeviceFactory.Location = new System.Drawing.Point(110, 16);
            this.lueDeviceFactory.Name = "lueDeviceFactory";
            this.lueDeviceFactory.Size = new System.Drawing.Size(200, 22);
            this.lueDeviceFactory.TabIndex = 75;
            // 
            // btnSetUp
            // 
            this.btnSetUp.Location = new System.Drawing.Point(330, 14);
            this.btnSetUp.Name = "btnSetUp";
            this.btnSetUp.Size = new System.Drawing.Size(110, 28);
            this.btnSetUp.Text = "申请审核";
            this.btnSetUp.TabIndex = 76;
            this.btnSetUp.Click += new System.EventHandler(this.btnSetUp_Click);
            // 
            // labelControl34
            // 
            this.labelControl34.Location = new System.Drawing.Point(20, 60);
            this.labelControl34.Name = "labelControl34";
            this.labelControl34.AutoSize = true;
            this.labelControl34.Text = "审核状态";
            this.labelControl34.TabIndex = 77;
            // 
            // lblSetUpStatus
            // 
            this.lblSetUpStatus.Location = new System.Drawing.Point(110, 60);
            this.lblSetUpStatus.Name = "lblSetUpStatus";
            this.lblSetUpStatus.AutoSize = true;
            this.lblSetUpStatus.Text = "";
            this.lblSetUpStatus.TabIndex = 78;
            // 
            // labelControl36
            // 
            this.labelControl36.Location = new System.Drawing.Point(20, 20);
            this.labelControl36.Name = "labelControl36";
            this.labelControl36.AutoSize = true;
            this.labelControl36.Text = "操作台名称";
            this.labelControl36.TabIndex = 79;
            // 
            // bteActionSiteName
            // 
            this.bteActionSiteName.Location = new System.Drawing.Point(110, 16);
            this.bteActionSiteName.Name = "bteActionSiteName";
            this.bteActionSiteName.Size = new System.Drawing.Size(300, 22);
            this.bteActionSiteName.TabIndex = 80;
            this.bteActionSiteName.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.bteActionSiteName_PreviewKeyDown);
            // 
            // lblSiteName
            // 
            this.lblSiteName.Location = new System.Drawing.Point(420, 20);
            this.lblSiteName.Name = "lblSiteName";
            this.lblSiteName.AutoSize = true;
            this.lblSiteName.Text = "";
            this.lblSiteName.TabIndex = 81;
            // 
            // labelControl38
            // 
            this.labelControl38.Location = new System.Drawing.Point(20, 60);
            this.labelControl38.Name = "labelControl38";
            this.labelControl38.AutoSize = true;
            this.labelControl38.Text = "操作台描述";
            this.labelControl38.TabIndex = 82;
            // 
            // meditSiteDesc
            // 
            this.meditSiteDesc.Location = new System.Drawing.Point(110, 56);
            this.meditSiteDesc.Name = "meditSiteDesc";
            this.meditSiteDesc.Size = new System.Drawing.Size(300, 100);
            this.meditSiteDesc.TabIndex = 83;
            this.meditSiteDesc.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.meditSiteDesc_PreviewKeyDown);
            // 
            // lblSiteMsg
            // 
            this.lblSiteMsg.Location = new System.Drawing.Point(420, 60);
            this.lblSiteMsg.Name = "lblSiteMsg";
            this.lblSiteMsg.AutoSize = true;
            this.lblSiteMsg.Text = "";
            this.lblSiteMsg.TabIndex = 84;
            // 
            // btnSaveActionSite
            // 
            this.btnSaveActionSite.Location = new System.Drawing.Point(180, 170);
            this.btnSaveActionSite.Name = "btnSaveActionSite";
            this.btnSaveActionSite.Size = new System.Drawing.Size(110, 28);
            this.btnSaveActionSite.Text = "保存";
            this.btnSaveActionSite.TabIndex = 85;
            this.btnSaveActionSite.Click += new System.EventHandler(this.btnSaveActionSite_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(300, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 28);
            this.btnCancel.Text = "取消";
            this.btnCancel.TabIndex = 86;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labelControl40
            // 
            this.labelControl40.Location = new System.Drawing.Point(20, 20);
            this.labelControl40.Name = "labelControl40";
            this.labelControl40.AutoSize = true;
            this.labelControl40.Text = "设备类型";
            this.labelControl40.TabIndex = 87;
            // 
            // radioGroup_Four_Device_Type
            // 
            this.radioGroup_Four_Device_Type.Location = new System.Drawing.Point(110, 15);
            this.radioGroup_Four_Device_Type.Name = "radioGroup_Four_Device_Type";
            this.radioGroup_Four_Device_Type.Size = new System.Drawing.Size(300, 28);
            this.radioGroup_Four_Device_Type.TabIndex = 88;
            this.radioGroup_Four_Device_Type.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "一分四"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "其他设备类型")});
            this.radioGroup_Four_Device_Type.EditValue = 2;
            // 
            // labelControl41
            // 
            this.labelControl41.Location = new System.Drawing.Point(20, 60);
            this.labelControl41.Name = "labelControl41";
            this.labelControl41.AutoSize = true;
            this.labelControl41.Text = "滚筒类型";
            this.labelControl41.TabIndex = 89;
            // 
            // lue_Roller_Type
            // 
            this.lue_Roller_Type.Location = new System.Drawing.Point(110, 56);
            this.lue_Roller_Type.Name = "lue_Roller_Type";
            this.lue_Roller_Type.Size = new System.Drawing.Size(150, 22);
            this.lue_Roller_Type.TabIndex = 90;
            // 
            // labelControl42
            // 
            this.labelControl42.Location = new System.Drawing.Point(290, 60);
            this.labelControl42.Name = "labelControl42";
            this.labelControl42.AutoSize = true;
            this.labelControl42.Text = "小车串口";
            this.labelControl42.TabIndex = 91;
            // 
            // lue_Car_Com
            // 
            this.lue_Car_Com.Location = new System.Drawing.Point(380, 56);
            this.lue_Car_Com.Name = "lue_Car_Com";
            this.lue_Car_Com.Size = new System.Drawing.Size(150, 22);
            this.lue_Car_Com.TabIndex = 92;
            // 
            // labelControl43
            // 
            this.labelControl43.Location = new System.Drawing.Point(20, 104);
            this.labelControl43.Name = "labelControl43";
            this.labelControl43.AutoSize = true;
            this.labelControl43.Text = "时间间隔";
            this.labelControl43.TabIndex = 93;
            // 
            // txtTimeSpace
            // 
            this.txtTimeSpace.Location = new System.Drawing.Point(110, 100);
            this.txtTimeSpace.Name = "txtTimeSpace";
            this.txtTimeSpace.Size = new System.Drawing.Size(150, 22);
            this.txtTimeSpace.TabIndex = 94;
            // 
            // labelControl44
            // 
            this.labelControl44.Location = new System.Drawing.Point(290, 104);
            this.labelControl44.Name = "labelControl44";
            this.labelControl44.AutoSize = true;
            this.labelControl44.Text = "运行时间";
            this.labelControl44.TabIndex = 95;
            // 
            // txtRunningTime
            // 
            this.txtRunningTime.Location = new System.Drawing.Point(380, 100);
            this.txtRunningTime.Name = "txtRunningTime";
            this.txtRunningTime.Size = new System.Drawing.Size(150, 22);
            this.txtRunningTime.TabIndex = 96;
            // 
            // labelControl45
            // 
            this.labelControl45.Location = new System.Drawing.Point(20, 144);
            this.labelControl45.Name = "labelControl45";
            this.labelControl45.AutoSize = true;
            this.labelControl45.Text = "运行速度";
            this.labelControl45.TabIndex = 97;
            // 
            // txtSpeadValue
            // 
            this.txtSpeadValue.Location = new System.Drawing.Point(110, 140);
            this.txtSpeadValue.Name = "txtSpeadValue";
            this.txtSpeadValue.Size = new System.Drawing.Size(150, 22);
            this.txtSpeadValue.TabIndex = 98;
            // 
            // labelControl46
            // 
            this.labelControl46.Location = new System.Drawing.Point(290, 144);
            this.labelControl46.Name = "labelControl46";
            this.labelControl46.AutoSize = true;
            this.labelControl46.Text = "通道1";
            this.labelControl46.TabIndex = 99;
            // 
            // txtChannelOne
            // 
            this.txtChannelOne.Location = new System.Drawing.Point(380, 140);
            this.txtChannelOne.Name = "txtChannelOne";
            this.txtChannelOne.Size = new System.Drawing.Size(150, 22);
            this.txtChannelOne.TabIndex = 100;
            // 
            // labelControl47
            // 
            this.labelControl47.Location = new System.Drawing.Point(20, 184);
            this.labelControl47.Name = "labelControl47";
            this.labelControl47.AutoSize = true;
            this.labelControl47.Text = "通道2";
            this.labelControl47.TabIndex = 101;
            // 
            // txtChannelTwo
            // 
            this.txtChannelTwo.Location = new System.Drawing.Point(110, 180);
            this.txtChannelTwo.Name = "txtChannelTwo";
            this.txtChannelTwo.Size = new System.Drawing.Size(150, 22);
            this.txtChannelTwo.TabIndex = 102;
            // 
            // labelControl48
            // 
            this.labelControl48.Location = new System.Drawing.Point(290, 184);
            this.labelControl48.Name = "labelControl48";
            this.labelControl48.AutoSize = true;
            this.labelControl48.Text = "通道3";
            this.labelControl48.TabIndex = 103;
            // 
            // txtChannelThree
            // 
            this.txtChannelThree.Location = new System.Drawing.Point(380, 180);
            this.txtChannelThree.Name = "txtChannelThree";
            this.txtChannelThree.Size = new System.Drawing.Size(150, 22);
            this.txtChannelThree.TabIndex = 104;
            // 
            // labelControl49
            // 
            this.labelControl49.Location = new System.Drawing.Point(20, 224);
            this.labelControl49.Name = "labelControl49";
            this.labelControl49.AutoSize = true;
            this.labelControl49.Text = "通道4";
            this.labelControl49.TabIndex = 105;
            // 
            // txtChannelFour
            // 
            this.txtChannelFour.Location = new System.Drawing.Point(110, 220);
            this.txtChannelFour.Name = "txtChannelFour";
            this.txtChannelFour.Size = new System.Drawing.Size(150, 22);
            this.txtChannelFour.TabIndex = 106;
            // 
            // btnGetDeviceNo
            // 
            this.btnGetDeviceNo.Location = new System.Drawing.Point(300, 270);
            this.btnGetDeviceNo.Name = "btnGetDeviceNo";
            this.btnGetDeviceNo.Size = new System.Drawing.Size(110, 28);
            this.btnGetDeviceNo.Text = "获取设备号";
            this.btnGetDeviceNo.TabIndex = 107;
            this.btnGetDeviceNo.Click += new System.EventHandler(this.btnGetDeviceNo_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(420, 270);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 28);
            this.btnSave.Text = "保存";
            this.btnSave.TabIndex = 108;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // labelControl50
            // 
            this.labelControl50.Location = new System.Drawing.Point(20, 20);
            this.labelControl50.Name = "labelControl50";
            this.labelControl50.AutoSize = true;
            this.labelControl50.Text = "设备厂商";
            this.labelControl50.TabIndex = 109;
            // 
            // txtCateGory
            // 
            this.txtCateGory.Location = new System.Drawing.Point(110, 16);
            this.txtCateGory.Name = "txtCateGory";
            this.txtCateGory.Size = new System.Drawing.Size(200, 22);
            this.txtCateGory.TabIndex = 110;
            // 
            // labelControl51
            // 
            this.labelControl51.Location = new System.Drawing.Point(20, 60);
            this.labelControl51.Name = "labelControl51";
            this.labelControl51.AutoSize = true;
            this.labelControl51.Text = "联系人";
            this.labelControl51.TabIndex = 111;
            // 
            // txtContactPerson
            // 
            this.txtContactPerson.Location = new System.Drawing.Point(110, 56);
            this.txtContactPerson.Name = "txtContactPerson";
            this.txtContactPerson.Size = new System.Drawing.Size(200, 22);
            this.txtContactPerson.TabIndex = 112;
            // 
            // labelControl52
            // 
            this.labelControl52.Location = new System.Drawing.Point(20, 100);
            this.labelControl52.Name = "labelControl52";
            this.labelControl52.AutoSize = true;
            this.labelControl52.Text = "联系电话";
            this.labelControl52.TabIndex = 113;
            // 
            // txtContactPhone
            // 
            this.txtContactPhone.Location = new System.Drawing.Point(110, 96);
            this.txtContactPhone.Name = "txtContactPhone";
            this.txtContactPhone.Size = new System.Drawing.Size(200, 22);
            this.txtContactPhone.TabIndex = 114;
            // 
            // labelControl53
            // 
            this.labelControl53.Location = new System.Drawing.Point(20, 140);
            this.labelControl53.Name = "labelControl53";
            this.labelControl53.AutoSize = true;
            this.labelControl53.Text = "设备型号";
            this.labelControl53.TabIndex = 115;
            // 
            // radioDeviceType
            // 
            this.radioDeviceType.Location = new System.Drawing.Point(110, 135);
            this.radioDeviceType.Name = "radioDeviceType";
            this.radioDeviceType.Size = new System.Drawing.Size(420, 28);
            this.radioDeviceType.TabIndex = 116;
            this.radioDeviceType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {new DevExpress.XtraEditors.Controls.RadioGroupItem("1", "新华胜电动滚筒"), new DevExpress.XtraEditors.Controls.RadioGroupItem("2", "中大位置电动滚筒"), new DevExpress.XtraEditors.Controls.RadioGroupItem("3", "中大速度电动滚筒")});
            this.radioDeviceType.EditValue = "1";
            // 
            // labelControl54
            // 
            this.labelControl54.Location = new System.Drawing.Point(20, 180);
            this.labelControl54.Name = "labelControl54";
            this.labelControl54.AutoSize = true;
            this.labelControl54.Text = "设备照片";
            this.labelControl54.TabIndex = 117;
            // 
            // btnApplyQuarterSorting
            // 
            this.btnApplyQuarterSorting.Location = new System.Drawing.Point(300, 300);
            this.btnApplyQuarterSorting.Name = "btnApplyQuarterSorting";
            this.btnApplyQuarterSorting.Size = new System.Drawing.Size(110, 28);
            this.btnApplyQuarterSorting.Text = "申请";
            this.btnApplyQuarterSorting.TabIndex = 118;
            this.btnApplyQuarterSorting.Click += new System.EventHandler(this.btnApplyQuarterSorting_Click);
            // 
            // btnCancelQuarterSorting
            // 
            this.btnCancelQuarterSorting.Location = new System.Drawing.Point(420, 300);
            this.btnCancelQuarterSorting.Name = "btnCancelQuarterSorting";
            this.btnCancelQuarterSorting.Size = new System.Drawing.Size(110, 28);
            this.btnCancelQuarterSorting.Text = "取消";
            this.btnCancelQuarterSorting.TabIndex = 119;
            this.btnCancelQuarterSorting.Click += new System.EventHandler(this.btnCancelQuarterSorting_Click);
            // 
            // labelControl55
            // 
            this.labelControl55.Location = new System.Drawing.Point(20, 20);
            this.labelControl55.Name = "labelControl55";
            this.labelControl55.AutoSize = true;
            this.labelControl55.Text = "接口地址";
            this.labelControl55.TabIndex = 120;
            // 
            // txtLocalSDApiUrl
            // 
            this.txtLocalSDApiUrl.Location = new System.Drawing.Point(110, 16);
            this.txtLocalSDApiUrl.Name = "txtLocalSDApiUrl";
            this.txtLocalSDApiUrl.Size = new System.Drawing.Size(420, 22);
            this.txtLocalSDApiUrl.TabIndex = 121;
            this.txtLocalSDApiUrl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtSortDeskApiUrl_MouseDown);
            this.txtLocalSDApiUrl.MouseLeave += new System.EventHandler(this.txtSortDeskApiUrl_MouseLeave);
            this.txtLocalSDApiUrl.EditValueChanged += new System.EventHandler(this.txtSortDeskApiUrl_EditValueChanged);
            // 
            // btnRefreshSDApi
            // 
            this.btnRefreshSDApi.Location = new System.Drawing.Point(300, 54);
            this.btnRefreshSDApi.Name = "btnRefreshSDApi";
            this.btnRefreshSDApi.Size = new System.Drawing.Size(110, 28);
            this.btnRefreshSDApi.Text = "刷新地址";
            this.btnRefreshSDApi.TabIndex = 122;
            this.btnRefreshSDApi.Click += new System.EventHandler(this.btnRefreshSDApi_Click);
            // 
            // btnTestSortDeskScan
            // 
            this.btnTestSortDeskScan.Location = new System.Drawing.Point(420, 54);
            this.btnTestSortDeskScan.Name = "btnTestSortDeskScan";
            this.btnTestSortDeskScan.Size = new System.Drawing.Size(110, 28);
            this.btnTestSortDeskScan.Text = "测试";
            this.btnTestSortDeskScan.TabIndex = 123;
            this.btnTestSortDeskScan.Click += new System.EventHandler(this.btnTestSortDeskScan_Click);
            // 
            // txtSortDeskResp
            // 
            this.txtSortDeskResp.Location = new System.Drawing.Point(20, 96);
            this.txtSortDeskResp.Name = "txtSortDeskResp";
            this.txtSortDeskResp.Size = new System.Drawing.Size(510, 250);
            this.txtSortDeskResp.TabIndex = 124;
            // 
            // galleryControl1
            // 
            this.galleryControl1.Controls.Add(this.galleryControlClient1);
            this.galleryControl1.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup1});
            this.galleryControl1.Gallery.ImageSize = new System.Drawing.Size(80, 80);
            this.galleryControl1.Gallery.ItemCheckMode = DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleRadio;
            this.galleryControl1.Gallery.ItemImageLayout = DevExpress.Utils.Drawing.ImageLayoutMode.ZoomInside;
            this.galleryControl1.Gallery.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.galleryControl1.Gallery.ItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.galleryControl1_Gallery_ItemClick);
            this.galleryControl1.Location = new System.Drawing.Point(110, 180);
            this.galleryControl1.Name = "galleryControl1";
            this.galleryControl1.Size = new System.Drawing.Size(420, 100);
            this.galleryControl1.Click += new System.EventHandler(this.galleryControl1_Click);
            // 
            // galleryControlClient1
            // 
            this.galleryControlClient1.GalleryControl = this.galleryControl1;
            // 
            // queryWorker
            // 
            this.queryWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.queryWorker_DoWork);
            this.queryWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.queryWorker_RunWorkerCompleted);
            // 
            // UcBaseSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabPane1);
            this.Name = "UcBaseSettings";
            this.Size = new System.Drawing.Size(819, 550);
            this.tabPane1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraBars.Navigation.TabPane tabPane1;
        private DevExpress.XtraBars.Navigation.TabNavigationPage navigationPage1;
        private DevExpress.XtraBars.Navigation.TabNavigationPage navigationPage2;
        private DevExpress.XtraBars.Navigation.TabNavigationPage navigationPage3;
        private DevExpress.XtraBars.Navigation.TabNavigationPage navigationPage4;
        private DevExpress.XtraBars.Navigation.TabNavigationPage navigationPage5;
        private DevExpress.XtraBars.Navigation.TabNavigationPage navigationPage6;
        private DevExpress.XtraBars.Navigation.TabNavigationPage navigationPage7;
        private DevExpress.XtraBars.Navigation.TabNavigationPage navigationPage8;
        private DevExpress.XtraBars.Navigation.TabNavigationPage navigationPage9;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Type;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBox_PortName;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBox_BaudRate;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit comboBox_DataBits;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit comboBox_Parity;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ComboBoxEdit comboBox_StopBits;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.ComboBoxEdit cboxStableNo;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.ComboBoxEdit cboxPrecision;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.ComboBoxEdit comboBox_Weight;
        private DevExpress.XtraEditors.SimpleButton btn_TestConnect;
        private DevExpress.XtraEditors.SimpleButton btn_DB_Save;
        private DevExpress.XtraEditors.MemoEdit memoEditMsg;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.RadioGroup rgpSoundType;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.ButtonEdit be_Cf_1;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.ButtonEdit be_Cf_2;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.ButtonEdit be_Cf_3;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.ButtonEdit be_Cf_4;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.ButtonEdit be_Cf_5;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.ButtonEdit be_Cf_6;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.ButtonEdit be_Cf_7;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.ButtonEdit be_Cf_8;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.ButtonEdit be_Cf_9;
        private DevExpress.XtraEditors.SimpleButton btn_Cf_Save;
        private DevExpress.XtraEditors.SimpleButton btn_Cf_Default;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.RadioGroup radCamaraType;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.TextEdit txtIpAndPort;
        private DevExpress.XtraEditors.SimpleButton btnSelectPortAndIp;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.TextEdit txtChannel;
        private DevExpress.XtraEditors.CheckEdit chkOpenCamera;
        private DevExpress.XtraEditors.CheckEdit chkSendDataToServer;
        private DevExpress.XtraEditors.SimpleButton btnOsdConfig;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Device_Type;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.CheckEdit checkBox_code;
        private DevExpress.XtraEditors.CheckEdit checkBox_weight;
        private DevExpress.XtraEditors.CheckEdit checkbox_Panorama;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.ComboBoxEdit cbxCarmerPort;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Read_Code;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.ButtonEdit bteImagePath;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.LookUpEdit lueSaveDays;
        private DevExpress.XtraEditors.CheckEdit chkIsUploadImg;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private System.Windows.Forms.CheckedListBox ckbl_Camera;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private System.Windows.Forms.ListBox ckbl_Camera_Choose;
        private DevExpress.XtraEditors.SimpleButton dtnLoadCarmer;
        private DevExpress.XtraEditors.SimpleButton btnSaveCarmer;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.LookUpEdit lueDeviceFactory;
        private DevExpress.XtraEditors.SimpleButton btnSetUp;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.LabelControl lblSetUpStatus;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.ButtonEdit bteActionSiteName;
        private DevExpress.XtraEditors.LabelControl lblSiteName;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private DevExpress.XtraEditors.MemoEdit meditSiteDesc;
        private DevExpress.XtraEditors.LabelControl lblSiteMsg;
        private DevExpress.XtraEditors.SimpleButton btnSaveActionSite;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl labelControl40;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Four_Device_Type;
        private DevExpress.XtraEditors.LabelControl labelControl41;
        private DevExpress.XtraEditors.LookUpEdit lue_Roller_Type;
        private DevExpress.XtraEditors.LabelControl labelControl42;
        private DevExpress.XtraEditors.LookUpEdit lue_Car_Com;
        private DevExpress.XtraEditors.LabelControl labelControl43;
        private DevExpress.XtraEditors.TextEdit txtTimeSpace;
        private DevExpress.XtraEditors.LabelControl labelControl44;
        private DevExpress.XtraEditors.TextEdit txtRunningTime;
        private DevExpress.XtraEditors.LabelControl labelControl45;
        private DevExpress.XtraEditors.TextEdit txtSpeadValue;
        private DevExpress.XtraEditors.LabelControl labelControl46;
        private DevExpress.XtraEditors.TextEdit txtChannelOne;
        private DevExpress.XtraEditors.LabelControl labelControl47;
        private DevExpress.XtraEditors.TextEdit txtChannelTwo;
        private DevExpress.XtraEditors.LabelControl labelControl48;
        private DevExpress.XtraEditors.TextEdit txtChannelThree;
        private DevExpress.XtraEditors.LabelControl labelControl49;
        private DevExpress.XtraEditors.TextEdit txtChannelFour;
        private DevExpress.XtraEditors.SimpleButton btnGetDeviceNo;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.LabelControl labelControl50;
        private DevExpress.XtraEditors.TextEdit txtCateGory;
        private DevExpress.XtraEditors.LabelControl labelControl51;
        private DevExpress.XtraEditors.TextEdit txtContactPerson;
        private DevExpress.XtraEditors.LabelControl labelControl52;
        private DevExpress.XtraEditors.TextEdit txtContactPhone;
        private DevExpress.XtraEditors.LabelControl labelControl53;
        private DevExpress.XtraEditors.RadioGroup radioDeviceType;
        private DevExpress.XtraEditors.LabelControl labelControl54;
        private DevExpress.XtraEditors.SimpleButton btnApplyQuarterSorting;
        private DevExpress.XtraEditors.SimpleButton btnCancelQuarterSorting;
        private DevExpress.XtraEditors.LabelControl labelControl55;
        private DevExpress.XtraEditors.TextEdit txtLocalSDApiUrl;
        private DevExpress.XtraEditors.SimpleButton btnRefreshSDApi;
        private DevExpress.XtraEditors.SimpleButton btnTestSortDeskScan;
        private DevExpress.XtraEditors.MemoEdit txtSortDeskResp;
        private DevExpress.XtraBars.Ribbon.GalleryControl galleryControl1;
        private DevExpress.XtraBars.Ribbon.GalleryControlClient galleryControlClient1;
        private System.ComponentModel.BackgroundWorker queryWorker;
    }
}
