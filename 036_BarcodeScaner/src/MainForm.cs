/*
 * Main window of the sorting station. The constructor builds the controls, then InitializeWidget
 * reads the shared configuration and sizes the four bounded hand-off queues. It also conditionally
 * starts the loopback full-bag server, the YT protocol link with its sorting rules, and the LED
 * shared memory with its helper process. The worker threads declared here exchange parcel results
 * through those BlockingCollections, and FinalizeWidget completes all of them when the form closes
 * so consumers can finish. ShowStatus turns the number of entries in lostcameraList into a
 * belt-stop command chosen by belt type, starts alarm timers and warns the operator. The enabled
 * states of the Start and Stop buttons act as the running flag that the closing handler checks
 * before calling Stop.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Runtime.Versioning;
using System.Threading;
using System.Windows.Forms;
using static BarcodeScaner.CommonStruct;

namespace BarcodeScaner
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 消抖时间，等待5秒
        /// </summary>
        private const int waitTimeForWeightVolume = 5000;

        /// <summary>
        /// Set to true by the constructor when HideMainForm.enable is "1"; in that case the window
        /// starts minimized instead of going through the maximized sizing branch.
        /// </summary>
        private bool IsFormHide;      // 窗口是否最小化

        /// <summary>
        /// Read only by ShowStatus for HeliControl belts: a value above 0 is sent as the second
        /// argument of SendResultData when a camera is lost, while at 0 that belt type falls
        /// through to the generic StopBelt call.
        /// </summary>
        private int StopBeltStatus;   //快速直连命令发停或转的命令

        /// <summary>
        /// 缓存队列
        /// </summary>
        private BlockingCollection<CodeEventArgs> _barcodeResultItems;
        /// <summary>
        /// All four queues get the same bounded capacity in InitializeWidget (at least 5000, or
        /// 10000 when the config value is missing). Once a queue is full, Add blocks the producer,
        /// and FinalizeWidget marks every queue complete on exit.
        /// </summary>
        private BlockingCollection<CodeEventArgs> _bestAllInfoItems;
        private BlockingCollection<List<string>> _bestBarcodeItems;
        private BlockingCollection<CodeEventArgs> uploadYtImagItems;

        private Queue<Image> imageQueue = new Queue<Image>();

        /// <summary>
        /// 界面中的数据显示队列，最多保留最近30条
        /// </summary>
        private List<DgvBindingData> _dgvBindingData;

        /// <summary>
        /// 是否退出程序
        /// </summary>
        private bool _runningStatus;
        /// <summary>
        /// 抽取码套重量和体积检测线程
        /// </summary>
        private Thread resultProcessThread;

        /// <summary>
        /// 上传系统AT2的线程
        /// </summary>
        private Thread bestUploadWVThread;
        private Thread bestUploadWVThread2;

        /// <summary>
        /// 上传系统AT2的图片线程
        /// </summary>
        private Thread bestUploadImageThread;

        /// <summary>
        /// 健康值检测线程
        /// </summary>
        private Thread UpdataWeighStatusThread;

        /// <summary>
        /// 写Excel线程
        /// </summary>
        private Thread writeExcelThread;
        /// <summary>
        /// 处理数据库存储线程
        /// </summary>
        private Thread processDatabaseThread;
        /// <summary>
        /// 排序线程
        /// </summary>
        private Thread sortCodesThread;
        /// <summary>
        /// 合力称需要的状态
        /// </summary>
        private AuxiliaryPlugin.WeighEventArgs.WeighStatus weighStatus;
        private bool weighStatusIsChanged;    // 记录状态是否改编

        /// <summary>
        /// 系统禁止通过的条码，回调后存储到此队列，在PLC回调后清空
        /// </summary>
        private List<string> _bestForbiddenBarcodeL;

        /// <summary>
        /// 序列号，方便调试
        /// </summary>
        private int _index;
        /// <summary>
        /// 汽车装车扫码量，方便管理
        /// </summary>
        private int _noreadCount;
        /// <summary>
        /// for excel data save
        /// </summary>
        public CarDownLoadGoodsSummary _excelCarInfo;

        /// <summary>
        /// logistics base sdk.
        /// </summary>
        private LogisticsBaseCSharp.LogisticsWrapper _logisticsBase;
        /// <summary>
        /// config object.
        /// </summary>
        private Cfgs _config;
        /// <summary>
        /// SDK used for uploader.
        /// </summary>
        private HttpClient.DWSSDK _bestUploadSDK;
        private HttpClient.DWSSDK _sortingServerSDK;
        private HttpClient.DWSSDK _checkOfflineSDK;

        /// <summary>
        /// 通讯类对象
        /// </summary>
        private AuxiliaryPlugin.ICommBelt _commBeltControl;

        /// <summary>
        /// configure file save path
        /// </summary>
        private string _pathAllData;
        /// <summary>
        /// 本地保存的路径
        /// </summary>
        private string _localData;
        /// <summary>
        /// 上传服务器失败路径
        /// </summary>
        private string _pathCarData;

        private int _idxCar;
        #region Chinese Sorting Center

        /// <summary>
        /// 停止皮带的时间
        /// </summary>
        private DateTime stopBeltTime;

        /// <summary>
        /// 每件的数据
        /// </summary>
        private List<ExcelDataStruct> _excelDataList;

        /// <summary>
        /// 上传设备接口
        /// </summary>
        private UploadDeviceStatusSDK uploadDevice;

        /// <summary>
        /// 上传设备状态线程
        /// </summary>
        private Thread UploadDeviceStatusThread;

        /// <summary>
        /// 更新设备线程
        /// </summary>
        private Thread UpdateDeviceStatusThread;
        /// <summary>
        /// 清理图片线程
        /// </summary>
        private Thread ClearImageThread;
        #endregion
        /// <summary>
        /// 设备数据队列
        /// </summary>
        private List<HttpClient.Device> deviceList;

        /// <summary>
        /// 提示窗口
        /// </summary>
        private MessageBox2 _frmShow;

        /// <summary>
        /// Captured once in the constructor, before the controls are built, so it holds the
        /// start-up time.
        /// </summary>
        private DateTime beforDT;

        private int currentIndex = 0;
        /// <summary>
        /// 离线线程
        /// </summary>
        private Thread offlineThread;
        /// <summary>
        /// 相机状态更新线程
        /// </summary>
        private Thread UpdateYTcameraStatusThread;
        /// <summary>
        /// 上传圆通图片线程
        /// </summary>
        private Thread UploadYTImageThread;
        /// <summary>
        /// 更新TOKEN
        /// </summary>
        private Thread UploadYTGetTokenThread;

        //286-NORRAREL conf data obj
        public TalbeVelConfig _YtConfig;
        /// <summary>
        /// Created at most once, in InitializeWidget, when NewYTInfo is enabled and the YT settings
        /// load. It receives a back-reference to this form and raises closeDws, which ends the
        /// process through CloseDws.
        /// </summary>
        public TalbevelProtocol talbevelpro;
        private AuxiliaryPlugin.ICommBelt NorrarelTcpBelt;
        private bool _bWorkMode = true;
		public bool Had3DCamera;
        private bool NorrarelEnable = false;
        int maxIndex = 30;
        #region 读码相机状态类
        private int totalNotUpload = 0;
        YCameraStatus[] cameralist;
        List<YCameraStatus> Cameralis = new List<YCameraStatus>();
        #endregion
        //声音播放器
        System.Media.SoundPlayer player = new System.Media.SoundPlayer();
        //异常声音路径
        string abnormalSoundPath = ".\\Cfg\\exception_radio.wav";
        //成功声音路径
        string successSoundPath = ".\\Cfg\\success_radio.wav";
        #region 重量恢复
        /// <summary>
        /// ShowStatus treats the entry count as the number of offline reading cameras and joins the
        /// names with AppendString for the log, the text box and the warning dialog. The list is
        /// public, so entries may be added from outside this class.
        /// </summary>
        public List<string> lostcameraList = new List<string>();
        #endregion

        #region 爬虫css
        GEENKDW.GEENKCommissioned comm;
        #endregion
        #region 集成开发
        //本机地址，以及监听端口
        Server server;
        private Point mPoint = new Point();
        private Point mousePoint;
        //圆通条码磅的客户端IP和端口
        private Client TcpClient;
        //久沥抛包秤的客户端
        private Client velmero_TcpClient;

        #endregion
        #region 两分钟离线测速
        /// <summary>
        /// Default start and end hours. InitializeWidget overwrites them from ControlInfo, and text
        /// that fails to parse becomes 0 because TryParse zeroes its out argument.
        /// </summary>
        int beginHour = 8;
        int endHour = 12;
        #endregion

        #region oss相关变量
        ossHelper osshelper = new ossHelper();
        #endregion
        #region 共享内存
        SharedMemory.ShareMem _ShareMem = new SharedMemory.ShareMem();

        #endregion
        #region 久力抛包机
        Queue<VelmeroPipelineStruct> _pipelineItems = new Queue<VelmeroPipelineStruct>();
        #endregion
        #region LED屏数据
        /// <summary>
        /// Created in InitializeWidget only when LedInfo.Enable is "1". A non-zero return from its
        /// Init means failure, and then timerSendLed is never started.
        /// </summary>
        WinLed.ShareMem MenLed;
        #endregion
        #region Token相关变量
        private tokenStruct tokendata;

        long TimeStamp0;
        long TimeStamp1;
        /// <summary>
        /// 时间戳计数器，记录获取TOKEN的次数
        /// </summary>
        int count;
        #endregion
        #region 快速码套SDK
        /// <summary>
        /// 放保存原始数据
        /// </summary>
        string ipcIp = "";

        #endregion

        #region 界面控件
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.PictureBox pbOriginal;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbBarcode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbWeight;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbLength;
        private System.Windows.Forms.TextBox tbWidth;
        private System.Windows.Forms.TextBox tbHeight;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbCameraIP;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DataGridView dgvDataDisplay;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.BindingSource bsDataDisplay;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labReadRate;
        private System.Windows.Forms.Button btnStopDownload;
        private System.Windows.Forms.Button btnStartDownload;
        private System.Windows.Forms.Button btnCarInfo;
        private System.Windows.Forms.Label labReadPacket;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label labTotalPacket;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox ckbManualBarcode;
        private System.Windows.Forms.Button btnCfg;
        private System.Windows.Forms.Panel pcheng;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Panel pcom;
        private System.Windows.Forms.Panel pcarmera;
        private System.Windows.Forms.Panel p3Dcarmera;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox pbWaybill;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbVolume;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Timer timer4;
        private System.Windows.Forms.Timer timer5;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbimg;
        private System.Windows.Forms.Panel pser;
        private System.Windows.Forms.Label lbTime;
        private System.Windows.Forms.Label lbser2;
        private System.Windows.Forms.Timer timer6;
        private System.Windows.Forms.Label lbNotUploadCount;
        private System.Windows.Forms.Timer timerA;
        private System.Windows.Forms.DataGridViewTextBoxColumn Index;
        private System.Windows.Forms.DataGridViewTextBoxColumn Barcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSortCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Weight;
        private System.Windows.Forms.DataGridViewTextBoxColumn Length;
        private System.Windows.Forms.DataGridViewTextBoxColumn Width;
        private System.Windows.Forms.DataGridViewTextBoxColumn Height;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeStamp;
        private System.Windows.Forms.Button btnMember;
        private System.Windows.Forms.Button btnAttence;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label banben;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label labelOffline;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label labelser;
        private System.Windows.Forms.Timer timerTcp;
        private System.Windows.Forms.Timer timerSendLed;
        private System.Windows.Forms.Timer timergetwebtime;
        #endregion

        /// <summary>
        /// Rescales the controls against the sizes recorded by controllInitializeSize in the
        /// constructor, so that call has to have run before the scaling is meaningful.
        /// </summary>
        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            asc.controlAutoSize(this);
        }
        //自动缩放类
        AutoSizeFormClass asc = new AutoSizeFormClass();

        #region TCP消息队列
        /// <summary>
        /// TCP消息队列
        /// </summary>
        private Queue<CodeEventArgs> tcpQueue = new Queue<CodeEventArgs>();

        #endregion
        #region 备用称自动切换到主秤后，在满足条件的情况下发停皮带的命令
        //自定义消抖时间
        bool BeltRunStatus = true;
        #endregion
        #region 无码上传
        FrmBigImage frmNoreadWeight = FrmBigImage.GetInstance();
        #endregion

        public MainForm()
        {
            AuxiliaryPlugin.LogSystem.Log.InfoFormat("**********DWS程序启动**********");

            beforDT = DateTime.Now;

            // InitializeComponent must run first because InitializeWidget configures
            // designer-created controls such as dgvDataDisplay, richTextBox1, the panels and the
            // buttons.
            InitializeComponent();
          
            //G0023021801_自定义界面、窗口能够最小化处理
            InitializeWidget();//初始化

            // timer5 is the only timer started unconditionally during construction; the LED timer
            // and the alarm timers are started only under conditions checked elsewhere in this
            // class.
            timer5.Start();



            //按如下方法调用即可
            asc.controllInitializeSize(this);
            // Reads _config, which InitializeWidget has just loaded. A failed load would already
            // have ended the process there, so _config is set by this point even if
            // InitializeWidget returned early.
            if (_config.HideMainForm.enable == "1")
            {
                // 容器不显示
                IsFormHide = true;
                WindowState = FormWindowState.Minimized;
            }
            else
            {
                // Only a form already in the maximized state is adjusted. Its maximum size is
                // capped at the primary screen's working area widened by 10 and 1 pixels, and then
                // the maximized state is assigned again.
                if (WindowState == FormWindowState.Maximized)
                {
                    this.MaximumSize = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width + 10, Screen.PrimaryScreen.WorkingArea.Height + 1);
                    WindowState = FormWindowState.Maximized;
                }
            }
        }

        /// <summary>
        /// Initialize data display.
        /// </summary>
        private void InitializeWidget()
        {
            #region Options
            this.StartPosition = FormStartPosition.CenterScreen;
            pbOriginal.BackgroundImageLayout = ImageLayout.Stretch;
            pbWaybill.BackgroundImageLayout = ImageLayout.Stretch;

            // The grid shows rows from _dgvBindingData through bsDataDisplay, with columns fixed
            // by the designer rather than generated from the item type.
            dgvDataDisplay.AutoGenerateColumns = false;
            dgvDataDisplay.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvDataDisplay.DataSource = bsDataDisplay;
            _dgvBindingData = new List<DgvBindingData>();
            bsDataDisplay.DataSource = _dgvBindingData;

            #endregion
            #region Configure file

            // Everything below depends on this shared config object. A null result shows a dialog
            // and ends the process with exit code 0 before any queue is created.
            _config = ConfigController.DWSCfg;
            if (_config == null)
            {
                MessageBox.Show(@"DWSCfg.ini配置文件读取失败，请检测参数类型和参数值,并再次启动客户端");
                Environment.Exit(0);
                return;
            }
            #region 老版本没有 velmeroInfo节点过滤
            // When the config has no velmeroInfo node, a disabled one is inserted, so later reads of
            // velmeroInfo.enable see "0" instead of a null node.
            if (_config.velmeroInfo == null)
            {
                _config.velmeroInfo = new velmeroInfo();
                _config.velmeroInfo.enable = "0";
            }
            #endregion


            // Capacity has a floor of 5000, taken from waitTimeForWeightVolume. A setting of
            // "2000", or text that fails to parse and yields 0, becomes 5000, while "8000" stays
            // 8000.
            int _queueCount;
            if (_config.ControlInfo != null && _config.ControlInfo.CachingQueueCapacity != null)
            {
                Int32.TryParse(_config.ControlInfo.CachingQueueCapacity, out _queueCount);
                if (_queueCount < waitTimeForWeightVolume)
                {
                    _queueCount = waitTimeForWeightVolume;
                }
                //single process
                _barcodeResultItems = new BlockingCollection<CodeEventArgs>(_queueCount);
                _bestAllInfoItems = new BlockingCollection<CodeEventArgs>(_queueCount);
                _bestBarcodeItems = new BlockingCollection<List<string>>(_queueCount);
                uploadYtImagItems = new BlockingCollection<CodeEventArgs>(_queueCount);
				
                AuxiliaryPlugin.LogSystem.Log.InfoFormat("缓存队列大小： {0}", _queueCount);
            }
            else
            {
                // Without ControlInfo or its CachingQueueCapacity value, all four queues are
                // bounded to 10000 items.
                int _queuecount = 10000;


                _barcodeResultItems = new BlockingCollection<CodeEventArgs>(_queuecount);
                _bestAllInfoItems = new BlockingCollection<CodeEventArgs>(_queuecount);
                _bestBarcodeItems = new BlockingCollection<List<string>>(_queuecount);
                uploadYtImagItems = new BlockingCollection<CodeEventArgs>(_queuecount);
                AuxiliaryPlugin.LogSystem.Log.InfoFormat("缓存队列大小： {0}", _queuecount);
            }

            // Only an explicit "0" shows the closed-server icon and message; a missing UploadInfo
            // node or any other value is reported as enabled.
            if (_config.UploadInfo != null && _config.UploadInfo.Enable == "0")
            {
                pser.BackgroundImage = Properties.Resources.icon_fuwuqi_close;
                richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "服务器使能关闭！" + "\n");
                richTextBox1.ScrollToCaret();
            }
            else
            {
                pser.BackgroundImage = Properties.Resources.icon_fuwuqi_open;
                richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "服务器使能开启！" + "\n");
                richTextBox1.ScrollToCaret();
            }


            // A configured check-time URL replaces the global default. Otherwise, when the node
            // exists, the global default is copied into the config, so both hold the same value afterwards.
            if (_config.UploadInfo != null && _config.UploadInfo.checktimeurl != null)
            {
                GlobalInfo.checkTimeUrl = _config.UploadInfo.checktimeurl;
            }
            else if (_config.UploadInfo != null)
            {
                _config.UploadInfo.checktimeurl = GlobalInfo.checkTimeUrl;
            }
            
                          

            // Picks one of three logger property files by LogInfo.rootLogger and overwrites
            // MvpLogger.properties with it. Any value other than "DEBUG" or "ERROR", or a missing
            // node, selects the Info variant. File.Copy throws if the source file is absent, and
            // nothing here catches that.
            if (_config.LogInfo != null && _config.LogInfo.rootLogger == "DEBUG")
            {
                File.Copy("./MvpLoggerDebug.properties", "./MvpLogger.properties", true);
            }
            else if (_config.LogInfo != null && _config.LogInfo.rootLogger == "ERROR")
            {
                File.Copy("./MvpLoggerError.properties", "./MvpLogger.properties", true);
            }
            else
            {
                File.Copy("./MvpLoggerInfo.properties", "./MvpLogger.properties", true);
            }

            #endregion
            #region for excel
            _excelCarInfo = new CarDownLoadGoodsSummary();
            // stopBeltTime starts at the default DateTime value until ShowStatus records the first
            // camera loss.
            stopBeltTime = new DateTime();
            _excelDataList = new List<ExcelDataStruct>();
            #endregion
            #region 设备相关初始化
            deviceList = new List<HttpClient.Device>();
            // The device-status uploader exists only when the node is present and Enable is
            // anything other than "0". Otherwise uploadDevice is null, so code using it has to
            // expect null.
            if (_config.UploadDeviceStatus != null && _config.UploadDeviceStatus.Enable != "0")
            {
                uploadDevice = new UploadDeviceStatusSDK(ref _config);
                uploadDevice.Initialization();
            }
            else
            {
                uploadDevice = null;
            }
            #endregion

            #region 满袋控制（快速直连）
            // 满袋控制
            if (_config.TalbevelInfo != null && _config.TalbevelInfo.Enable == "1" && server == null)
            {
                if (server == null)
                {
                    server = new Server(SeverPrint, "127.0.0.1", "50001");

                }
                if (!server.started)
                {
                    // 开始监听
                    server.start();
                    // 停止皮带事件订阅
                    server.controlRoll = RollStop;

                }
            }
            #endregion
            #region 圆通集成开发
            // The YT settings override several DWS config values (address, port, image saving and
            // the LangDongController switch) and the result is written back to
            // ConfigController.DWSCfg.
            if (_config.NewYTInfo != null && _config.NewYTInfo.enable == "1")
            {
                _YtConfig = TalbevelCfg.YTConfig;
                if (_YtConfig == null)
                {
                    // A missing or unreadable YT settings file returns from InitializeWidget here.
                    // The audio, data-checking, LED, upload-hour and button setup further down is
                    // then skipped as well.
                    AuxiliaryPlugin.LogSystem.Log.Error("[Ytocfg]SettingDoc.xml配置文件读取失败，请检查配置文件是否存在，或数据参数和类型");
                    return;
                }
                else
                {
                    #region 圆通参数更改
                    //2019-3-5 for new param config
                    string _Value = "000";

                    GlobalInfo.YtoutputType = _YtConfig.CodeScanSystem.value;
                    // Modes "1" and "3" switch LangDongController off and modes "2" and "4" switch
                    // it on, each choosing its own output flag string. Any other value keeps
                    // "000", so all three flags below read as off.
                    switch (_YtConfig.CodeScanSystem.value)
                    {
                        case "1":
                            {
                                AuxiliaryPlugin.LogSystem.Log.Info("[Ytocfg]YT配置选择为快手模式");
                                _Value = _YtConfig.FastHandOutputType.value;
                                _config.LangDongController.Enable = "0";
                                break;
                            }
                        case "2":
                            {
                                AuxiliaryPlugin.LogSystem.Log.Info("[Ytocfg]YT配置选择为DWS模式");
                                _Value = _YtConfig.DWSOutputType.value;
                                _config.LangDongController.Enable = "1";
                                break;
                            }
                        case "3":
                            {
                                AuxiliaryPlugin.LogSystem.Log.Info("[Ytocfg]YT配置选择为狂扫模式");
                                _Value = _YtConfig.CrazeScanOutputType.value;
                                _config.LangDongController.Enable = "0";
                                break;
                            }
                        case "4":
                            {
                                AuxiliaryPlugin.LogSystem.Log.Info("[Ytocfg]YT配置选择为普通扫码模式");
                                _Value = _YtConfig.ManualScanOutputType.value;
                                _config.LangDongController.Enable = "1";
                                break;
                            }

                    }


                    // The flag string must have at least three characters. Position 0 is only
                    // logged, position 1 sets GlobalInfo.IsCheckWeight and position 2 sets
                    // GlobalInfo.isNorrarelIpc. For example, "011" logs barcode checking as off,
                    // turns weight checking on and requires the panoramic camera.
                    char[] charArray = _Value.ToCharArray();
                    if (charArray[0] == '1')
                    {
                        AuxiliaryPlugin.LogSystem.Log.Info("[Ytocfg]YT配置选择为勾选条码");
                    }
                    else
                    {
                        AuxiliaryPlugin.LogSystem.Log.Info("[Ytocfg]YT配置选择为不勾选条码");
                    }
                    if (charArray[1] == '1')
                    {
                        AuxiliaryPlugin.LogSystem.Log.Info("[Ytocfg]YT配置选择为勾选重量");
                        GlobalInfo.IsCheckWeight = true;
                    }
                    else
                    {
                        AuxiliaryPlugin.LogSystem.Log.Info("[Ytocfg]YT配置选择为不勾选重量");
                        GlobalInfo.IsCheckWeight = false;
                    }
                    if (charArray[2] == '1')
                    {
                        AuxiliaryPlugin.LogSystem.Log.Info("[Ytocfg]YT模式为带全景");
                        GlobalInfo.isNorrarelIpc = true;
                        // When the panoramic flag is set but GlobalInfo.ipcKey holds no key, a
                        // dialog is shown and InitializeWidget returns. This skips the address
                        // setup, the protocol link and everything after it.
                        if (GlobalInfo.ipcKey == string.Empty)
                        {
                            MessageBox.Show("未发现全景相机");
                            return;
                        }

                    }
                    else
                    {
                        AuxiliaryPlugin.LogSystem.Log.Info("[Ytocfg]YT模式不带全景");
                        GlobalInfo.isNorrarelIpc = false;
                    }
                    #endregion

                    string serverIp = _YtConfig.BarcodeconnectIP.value;
                    string serverPort = _YtConfig.BarcodeconnectPort.value;
                    string strsitecode = _YtConfig.SiteCode.value;
                    string stroperationType = _YtConfig.OperationType.value;
                    string imagePath = _YtConfig.ImageParam.FullViewCamSavImgPath.value;
                    string isUploadImage = _YtConfig.ImageParam.IsUploadImg.value;
                    string saveDays = _YtConfig.ImageParam.SaveImgDay.value;
                    // A SaveImgDay value that fails to parse leaves savedays at 0, and that 0 is
                    // written to ImageInfo.SaveDay.
                    int savedays = 0;
                    int.TryParse(saveDays, out savedays);
                    _config.NewYTInfo.Port = serverPort;
                    // In YT mode, saving of original images is always turned on, using the save
                    // path and retention days from the YT image settings.
                    _config.ImageInfo.isSaveOriginalImg = "1";
                    _config.ImageInfo.SaveDay = savedays;
                    _config.ImageInfo.SaveOriginalPath = imagePath;
                    _config.NewYTInfo.IP = serverIp;
                    _config.NewYTInfo.Port = serverPort;
                    GlobalInfo.isUplaodImage = isUploadImage;
                    GlobalInfo.siteCode = strsitecode;
                    GlobalInfo.operationType = stroperationType;
                    ConfigController.DWSCfg = _config;

                    AuxiliaryPlugin.LogSystem.Log.InfoFormat("[NORRAREL]serverIp is:{0},serverPort is:{1},siteCode is:{2},operationType is:{3},imagePath is:{4},isUploadImage is:{5},saveDays is:{6}.\n", serverIp, serverPort, strsitecode, stroperationType, imagePath, isUploadImage, saveDays);


                    // The protocol object is built only once. Its closeDws event is wired to
                    // CloseDws, and it receives this form before Creatcommuniction opens the link
                    // at the YT address and port.
                    if (talbevelpro == null)
                    {
                        talbevelpro = new TalbevelProtocol();
                        talbevelpro.closeDws += CloseDws;
                        talbevelpro.mainform = this;

                        talbevelpro.Creatcommuniction(serverIp, serverPort);
                        AuxiliaryPlugin.LogSystem.Log.Info("[Norrarel]InitializeWidget:圆通对接server开启ip:" + _config.NewYTInfo.IP + ",port:" + _config.NewYTInfo.Port);

                    }

                    #region 获取分拣规则
                    // GetJsonRule fills the shared GlobalInfo.ruleJson list through its ref
                    // argument, and each loaded rule is then logged with its index.
                    GetJsonRule(ref GlobalInfo.ruleJson);
                    for (int i = 0; i < GlobalInfo.ruleJson.Count; i++)
                    {
                        AuxiliaryPlugin.LogSystem.Log.InfoFormat("[NORRAREL]rule{0} is:{1}.\n", i, GlobalInfo.ruleJson[i].ToString());
                    }
                    #endregion

                }
            }
            #endregion
            #region 声音播放器初始化
            // A missing AudioCue node is replaced by one with every switch set to "0", so later
            // reads never meet a null node.
            if (_config.AudioCue == null)
            {
                _config.AudioCue = new AudioCue();
                _config.AudioCue.Enable = "0";
                _config.AudioCue.abnormalprompt = "0";
                _config.AudioCue.codeprompt = "0";
                _config.AudioCue.weightvolumecodeprompt = "0";
            }
            #endregion

            #region factoryMode数据解析
            #region 重量和长度限定数据解析

            // TryParse writes straight into the GlobalInfo limits, and an unparsable value sets
            // that limit to 0. When the node is absent, the config receives the string defaults
            // 1200 for length and 50000 for weight.
            if (_config.DataCheckingInfo != null)
            {
                Int32.TryParse(_config.DataCheckingInfo.Maxvalidweight, out GlobalInfo.maxvalidweight);
                Int32.TryParse(_config.DataCheckingInfo.Maxvalidlength, out GlobalInfo.maxvalidlength);
            }
            else
            {
                _config.DataCheckingInfo = new DataCheckingInfo();
                _config.DataCheckingInfo.Maxvalidlength = "1200";
                _config.DataCheckingInfo.Maxvalidweight = "50000";

            }
            #endregion
            #endregion

            #region LED相关模块开发
            if (_config.LedInfo != null && _config.LedInfo.Enable == "1")
            {
                // Any exception during LED setup, including a failure to start the helper process,
                // is logged and swallowed, so the remaining initialization still runs.
                try
                {
                    if (MenLed == null)
                    {
                        MenLed = new WinLed.ShareMem();

                        // Opens the shared memory named "MyShare" with size 128. A non-zero result
                        // only shows a dialog; the LedDemo restart below still runs afterwards.
                        if (MenLed.Init("MyShare", 128) != 0)
                        {
                            MessageBox.Show("初始化失败");
                        }
                        else
                        {
                            #region 解析参数
                            int sendledtime = 0;
                            Int32.TryParse(_config.LedInfo.sendledtime, out sendledtime);
                            // Values of 0 or less, including text that fails to parse, fall back
                            // to 10 seconds and are reported in the log and the text box.
                            // selecetsqltime and targetRate follow the same rule, with defaults of
                            // 20 minutes and 2400 parcels per hour.
                            if (sendledtime > 0)
                            {//小于等于0 取默认值10秒
                                GlobalInfo.sendledtime = sendledtime;
                                AuxiliaryPlugin.LogSystem.Log.InfoFormat("发送间隔为： {0}", GlobalInfo.sendledtime);
                            }
                            else
                            {
                                GlobalInfo.sendledtime = 10;
                                AuxiliaryPlugin.LogSystem.Log.InfoFormat("LED屏幕发送间隔时间设置异常，不能小于等于0！");
                                richTextBox1.AppendText("LED屏幕发送间隔时间设置异常，不能小于等于0！取默认值10秒" + "\n");
                                richTextBox1.ScrollToCaret();
                            }
                            int selecetsqltime = 0;
                            Int32.TryParse(_config.LedInfo.selecetsqltime, out selecetsqltime);
                            if (selecetsqltime > 0)
                            {//小于等于0 取默认值20分
                                GlobalInfo.selecetsqltime = selecetsqltime;
                                AuxiliaryPlugin.LogSystem.Log.InfoFormat("查找数据库时间内： {0}的数据", GlobalInfo.selecetsqltime);
                            }
                            else
                            {
                                GlobalInfo.selecetsqltime = 20;
                                AuxiliaryPlugin.LogSystem.Log.InfoFormat("LED屏幕查找数据库时间设置异常，不能小于等于0");
                                richTextBox1.AppendText("LED屏幕查找数据库时间设置异常，不能小于等于0！取默认值20分" + "\n");
                                richTextBox1.ScrollToCaret();
                            }
                            int targetRate = 0;
                            Int32.TryParse(_config.LedInfo.targetRate, out targetRate);
                            if (targetRate > 0)
                            {//小于等于0 取默认值2400件/小时
                                GlobalInfo.targetRate = targetRate;
                                // The eight-int block carries -1 in slot 0 and the target rate in
                                // slot 1, with the other slots left at 0; a Write result of 0
                                // means it was stored. A fallback rate of 2400 is never written to
                                // the shared memory.
                                int[] recvdata = new int[8];
                                recvdata[0] = -1;
                                recvdata[1] = GlobalInfo.targetRate;
                                AuxiliaryPlugin.LogSystem.Log.InfoFormat("目标效率为：{0}", GlobalInfo.targetRate);
                                // 发送数据
                                if (MenLed.Write(recvdata, 0, 8) == 0)
                                {
                                    AuxiliaryPlugin.LogSystem.Log.InfoFormat("发送目标效率成功！");
                                }
                                else
                                {
                                    AuxiliaryPlugin.LogSystem.Log.InfoFormat("发送目标效率失败！");
                                }
                            }
                            else
                            {
                                GlobalInfo.targetRate = 2400;
                                AuxiliaryPlugin.LogSystem.Log.InfoFormat("LED屏幕目标效率参数设置异常，不能小于等于0");
                                richTextBox1.AppendText("LED屏幕目标效率参数设置异常，不能小于等于0！取默认值2400件/小时" + "\n");
                                richTextBox1.ScrollToCaret();
                            }
                            #endregion

                            // The send timer starts only after the shared memory has opened
                            // successfully.
                            timerSendLed.Start();
                        }
                    }




                    // 进程退出
                    Process[] processes = Process.GetProcessesByName("LedDemo");
                    // Every running LedDemo process is killed and awaited before a new one is
                    // launched, so no earlier copy is still running when the new one starts.
                    foreach (var item in processes)
                    {
                        item.Kill();
                        item.WaitForExit();
                    }

                    // The helper is started from Led\LedDemo.exe under the current working
                    // directory, without a console window and without redirected streams.
                    string path = "\\Led\\LedDemo.exe";
                    Process ledDemo = new Process();
                    ledDemo.StartInfo = new ProcessStartInfo()
                    {
                        FileName = Environment.CurrentDirectory + path,
                        UseShellExecute = false,
                        RedirectStandardInput = false,
                        RedirectStandardOutput = false,
                        RedirectStandardError = false,
                        CreateNoWindow = true
                    };
                    ledDemo.Start();
                }
                catch (Exception ex)
                {
                    AuxiliaryPlugin.LogSystem.Log.InfoFormat("LED模块发生异常：{0}", ex);
                }

            }
            #endregion

            #region 两分钟离线测速数据解析
            // Upload-window hours come from ControlInfo. A missing node or value keeps 8 and 12,
            // while text that fails to parse yields 0.
            if (_config.ControlInfo != null && _config.ControlInfo.BeginUploadImageHour != null)
            {
                Int32.TryParse(_config.ControlInfo.BeginUploadImageHour, out beginHour);
            }
            else
            {
                beginHour = 8;
            }
            AuxiliaryPlugin.LogSystem.Log.InfoFormat("上传图片开始时间，小时部分为: {0}", beginHour);
            if (_config.ControlInfo != null && _config.ControlInfo.EndUploadImageHour != null)
            {
                Int32.TryParse(_config.ControlInfo.EndUploadImageHour, out endHour);
            }
            else
            {
                endHour = 12;
            }
            AuxiliaryPlugin.LogSystem.Log.InfoFormat("上传图片结束时间，小时部分为: {0}", endHour);
            #endregion
            #region button
            // Start enabled and Stop disabled is the idle state. Form1_FormClosing treats the
            // opposite pattern as running and calls Stop only in that case.
            btnStart.Enabled = true;
            btnStart.BackColor = System.Drawing.Color.DodgerBlue;
            btnStop.Enabled = false;
            btnStop.BackColor = System.Drawing.Color.SkyBlue;

            btnStartDownload.Enabled = false;
            btnStopDownload.Enabled = false;
            btnCarInfo.Enabled = false;
            #endregion





        }
        private void CloseDws()
        {
            // Attached to talbevelpro.closeDws. Killing the current process ends it at once, so
            // Form1_FormClosing and its queue completion do not run on this path.
            AuxiliaryPlugin.LogSystem.Log.Info("圆通命令关闭DWS");
            Process currentProcess = Process.GetCurrentProcess();
            currentProcess.Kill();
            currentProcess.WaitForExit();
            Application.Exit();
        }
        /// <summary>
        /// 运行传送带
        /// </summary>
        private void RunBelt()
        {
            // Sets camera IO output 1 through _logisticsBase, which must already exist before this
            // is called.
            AuxiliaryPlugin.LogSystem.Log.InfoFormat("[Norrarel]圆通API：发送启动称的命令，条码符合圆通规则，继续运行！！！");

            _logisticsBase.SetCameraIoOutput(1);

        }

        /// <summary>
        /// overrided form closing event.
        /// </summary>
        /// <param name="e">arguments from the event object</param>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {


            AuxiliaryPlugin.LogSystem.Log.InfoFormat("Form1_FormClosing， 软件直接关闭！");
            // 未上传完不能退出

            if (totalNotUpload > 0)
            {
                // With a TCP client enabled and sendcode "2", the handler returns before the
                // prompt and without setting e.Cancel. Stop, FinalizeWidget and FinalizeCfgSystem
                // are not called, and the form goes on closing.
                if (_config.TcpClientInfo != null && _config.TcpClientInfo.Enable == "1" && _config.TcpClientInfo.sendcode == "2")
                {
                    return;
                }
                // OK logs the queue counts and then runs the same shutdown as the branch without
                // pending uploads. Cancel sets e.Cancel, which keeps the form open.
                if (MessageBox.Show("还有数据未上传，您确认要退出吗？", "", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    AuxiliaryPlugin.LogSystem.Log.InfoFormat("数据未上传完成，但关闭了软件！回调上来未处理的条码个数： {0}，未上传条码数为： {1}", _barcodeResultItems.Count, _bestAllInfoItems.Count);
                    AuxiliaryPlugin.LogSystem.Log.InfoFormat("当前读码率：{0}，当前有码包裹数：{1}，包裹总数：{2}", labReadRate.Text, labReadPacket.Text, labTotalPacket.Text, this.Text);

                    #region stop any dispatching activity
                    // The buttons are the only running flag checked here: Stop is called only when
                    // Start is disabled and Stop is enabled.
                    if (btnStart.Enabled == false && btnStop.Enabled == true)
                    {
                        Stop();
                    }
                    #endregion

                    //保存配置信息等操作
                    Thread.Sleep(waitTimeForWeightVolume);
                    // The UI thread sleeps 5000 ms first, and only then does FinalizeWidget
                    // complete the queues. After completion any further Add throws
                    // InvalidOperationException.
                    FinalizeWidget();

                    this.FinalizeCfgSystem();
                    #region 熔断
                    if (comm != null)
                    {
                        comm.Close();
                    }
                    #endregion
                }
                else
                {
                    e.Cancel = true;
                    return;
                }

            }
            else
            {
                #region stop any dispatching activity
                if (btnStart.Enabled == false && btnStop.Enabled == true)
                {
                    Stop();
                }
                #endregion

                //保存配置信息等操作
                Thread.Sleep(waitTimeForWeightVolume);
                // Same order as the other branch: wait, complete the queues, save the
                // configuration, then close comm if it exists.
                FinalizeWidget();

                this.FinalizeCfgSystem();
                #region 熔断
                if (comm != null)
                {
                    comm.Close();
                }
                #endregion
            }

        }

        /// <summary>
        /// Finish field in form close.
        /// </summary>
        private void FinalizeWidget()
        {
            // Consumers blocked in Take or iterating GetConsumingEnumerable are released once a
            // completed queue is empty. Producers that still call Add afterwards get an
            // InvalidOperationException, which is why this runs after Stop and the wait.
            _barcodeResultItems.CompleteAdding();
            _bestBarcodeItems.CompleteAdding();
            _bestAllInfoItems.CompleteAdding();
            uploadYtImagItems.CompleteAdding();
        }



        /// <summary>
        /// 修改各个设备的状态
        /// </summary>
        private void ShowStatus()
        {

            try
            {
                #region 设备状态
                Int32 beltStatus = 1;//皮带状态
                Int32 cameraStatus = 0;
                Int32 volumeCameraStatus = 1;
                // cameraStatus becomes the number of lost cameras; for example, two names in
                // lostcameraList give 2 and trigger the alarm branch below.
                if (lostcameraList.Count() > 0)
                {
                    cameraStatus = lostcameraList.Count();
                    AuxiliaryPlugin.LogSystem.Log.InfoFormat("读码相机掉线,掉线个数为：{0}", cameraStatus);

                }
                // Invoke runs the block on the UI thread and blocks the caller until it returns,
                // including while the warning MessageBox is open, so the calling thread waits for
                // the operator.
                this.Invoke(new Action(() =>
                {

                    if (beltStatus == 0)
                    {
                        timer1.Start();
                        AuxiliaryPlugin.LogSystem.Log.InfoFormat("皮带秤掉线");
                    }
                    else
                    {
                        timer1.Stop();
                        pcheng.BackColor = System.Drawing.Color.LawnGreen;
                    }
                    #region 分析什么类型的相机下线，做来报警
                    if (cameraStatus > 0)
                    {
                        if (_commBeltControl != null)
                        {
                            AuxiliaryPlugin.LogSystem.Log.InfoFormat("相机断线，向称发送停止命令");
                            // The stop command depends on the belt type. HeliControl with
                            // StopBeltStatus above 0 sends that value through SendResultData,
                            // ControlCommand sends serial command 0x03 through _logisticsBase, and
                            // TalbeVelControl sends nothing. Every other case, including
                            // HeliControl with StopBeltStatus 0, goes through StopBelt(0, "").
                            if (AuxiliaryPlugin.CommBeltBase.BeltType.HeliControl == _commBeltControl.GetBeltType() && StopBeltStatus > 0)
                            {
                                //快速直连命令 
                                _commBeltControl.SendResultData(0, StopBeltStatus, "");
                            }
                            else if (AuxiliaryPlugin.CommBeltBase.BeltType.ControlCommand == _commBeltControl.GetBeltType())
                            {
                                _logisticsBase.SetSerialportCommand(0x03);
                            }
                            else if (AuxiliaryPlugin.CommBeltBase.BeltType.TalbeVelControl == _commBeltControl.GetBeltType())
                            {
                                AuxiliaryPlugin.LogSystem.Log.Info("圆通不需要发停秤命令");
                            }
                            else
                            {
                                StopBelt(0, "");
                            }
                            // BeltRunStatus guards stopBeltTime, so only the first loss after the
                            // belt was running records the stop time. Later calls keep that time
                            // until BeltRunStatus is set back to true.
                            if (BeltRunStatus == true)
                            {
                                BeltRunStatus = false;
                                stopBeltTime = DateTime.Now;
                            }
                            // timer6 starts only when a belt controller exists. timer3, the
                            // text-box line and the warning dialog happen on every camera loss.
                            timer6.Start();
                        }
                        timer3.Start();
                        // AppendString is called three times on the same list, so the text box,
                        // the log and the dialog each rebuild the joined camera names.
                        richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "相机断线 :" + AppendString(ref lostcameraList) + "\n");
                        richTextBox1.ScrollToCaret();
                        AuxiliaryPlugin.LogSystem.Log.InfoFormat("相机断线提示，断线相机为： {0}", AppendString(ref lostcameraList));
                        String mess = String.Format("相机： {0} 掉线, 请关闭程序，检查相机后重新启动！", AppendString(ref lostcameraList));
                        MessageBox.Show(mess, "警告");

                    }
                    #endregion
                    if (volumeCameraStatus == 0)
                    {
                        timer4.Start();
                        AuxiliaryPlugin.LogSystem.Log.InfoFormat("3D相机掉线");

                    }
                    else
                    {
                        timer4.Stop();
                        p3Dcarmera.BackColor = System.Drawing.Color.LawnGreen;
                    }
                }));
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception, including one raised through Invoke, is shown in a dialog on the
                // calling thread instead of being logged.
                MessageBox.Show(ex.ToString());
            }
        }

    }
}
