/*
 * Drives the barcode line from the main window: it brings up the logistics SDK, checks barcodes
 * against rules, gathers camera status for reporting, and follows the conveyor scale.
 * InitializeLogisticsSDK attaches the barcode and camera-disconnect handlers, initializes and
 * starts the SDK, and on success calls getAllCameraStatus. getAllCameraStatus rebuilds the shared
 * deviceList under deviceListLocker and sends it to the protocol server and the status uploader.
 * btnStart_Click and btnStop_Click gate the Start and Stop calls behind confirmation prompts.
 * onLangDongMessage and UpdataWeighStatus share weighStatus and weighStatusIsChanged: the first
 * records changes and the second acts on them every 500 ms while _runningStatus holds.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AuxiliaryPlugin;
using AuxiliaryPlugin.JsonStruct;
using LogisticsBaseCSharp;
using log4net;
using log4net.Repository;
using ThridLibray;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using HttpClient;
using System.IO;

namespace BarcodeScaner
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Returns false after showing a message box for each known error code. Any return value
        /// not tested here counts as success.
        /// </summary>
        private bool InitializeLogisticsSDK()
        {
            // Both handlers are attached before Initialization so no callback is missed. Every
            // failure branch below detaches both again, so a later retry does not subscribe them
            // twice.
            _logisticsBase = new LogisticsWrapper();
            _logisticsBase.CodeHandle += BarcodeInfoCallBack;
            _logisticsBase.CameraDisconnectEventHandler += CameraDisconnectCallBack;

            int ret = _logisticsBase.Initialization(@".\Cfg\LogisticsBase.cfg");
            // -9 and -10 come from Initialization and are shown as config-load and
            // repeated-initialization errors. The codes from -1 to -8 are checked only after
            // Start.
            if (ret == -9)
            {
                _logisticsBase.CodeHandle -= BarcodeInfoCallBack;
                _logisticsBase.CameraDisconnectEventHandler -= CameraDisconnectCallBack;
                MessageBox.Show("加载配置文件失败，请确认配置文件存在，并有效性");
                return false;
            }

            if (ret == -10)
            {
                _logisticsBase.CodeHandle -= BarcodeInfoCallBack;
                _logisticsBase.CameraDisconnectEventHandler -= CameraDisconnectCallBack;
                MessageBox.Show("SDK多次初始化异常 ");
                return false;
            }
            // The disconnect callback is registered after configuration succeeds and before Start.
            // FinalizeLogisticsSDK detaches it again before stopping.
            _logisticsBase.AttachCameraDisconnectCB();
            ret = _logisticsBase.Start();
            if (ret == -1)
            {
                _logisticsBase.CodeHandle -= BarcodeInfoCallBack;
                _logisticsBase.CameraDisconnectEventHandler -= CameraDisconnectCallBack;
                MessageBox.Show("未检测到加密狗，请检测加密狗是否插入主机，并重启软件");
                return false;
            }
            else if (ret == -2)
            {
                _logisticsBase.CodeHandle -= BarcodeInfoCallBack;
                _logisticsBase.CameraDisconnectEventHandler -= CameraDisconnectCallBack;
                MessageBox.Show("算法初始化失败（一维码/清晰度抠面单），并重启软件");
                return false;
            }
            else if (ret == -3)
            {
                _logisticsBase.CodeHandle -= BarcodeInfoCallBack;
                _logisticsBase.CameraDisconnectEventHandler -= CameraDisconnectCallBack;
                MessageBox.Show("读码模块初始化失败，并重启软件");
                return false;
            }
            else if (ret == -4)
            {
                _logisticsBase.CodeHandle -= BarcodeInfoCallBack;
                _logisticsBase.CameraDisconnectEventHandler -= CameraDisconnectCallBack;
                MessageBox.Show("串口称打开失败，请确认串口是否被占用或是否存在，并重启软件");
                return false;
            }
            else if (ret == -5)
            {
                _logisticsBase.CodeHandle -= BarcodeInfoCallBack;
                _logisticsBase.CameraDisconnectEventHandler -= CameraDisconnectCallBack;
                MessageBox.Show("条码过滤规则模块初始化失败，并重启软件");
                return false;
            }
            else if (ret == -6)
            {
                _logisticsBase.CodeHandle -= BarcodeInfoCallBack;
                _logisticsBase.CameraDisconnectEventHandler -= CameraDisconnectCallBack;
                MessageBox.Show("输出规则模块初始化失败，并重启软件");
                return false;
            }
            else if (ret == -7)
            {
                _logisticsBase.CodeHandle -= BarcodeInfoCallBack;
                _logisticsBase.CameraDisconnectEventHandler -= CameraDisconnectCallBack;
                MessageBox.Show("3D测体积相机初始化失败，并重启软件");
                return false;
            }
            else if (ret == -8)
            {
                _logisticsBase.CodeHandle -= BarcodeInfoCallBack;
                _logisticsBase.CameraDisconnectEventHandler -= CameraDisconnectCallBack;
                MessageBox.Show("相机个数少于指定数量，请检查所有相机是否正常连接，并重启软件");
                return false;
            }

            // Camera status is fetched only when something consumes it: the device-status uploader
            // or the NewYTInfo protocol with enable set to "1".
            if (uploadDevice != null || (_config.NewYTInfo != null && _config.NewYTInfo.enable == "1"))
            {
                getAllCameraStatus();
            }
            LogSystem.Log.Info("低层初始化完成");
            return true;
        }

        /// <summary>
        /// Tests the pattern lists in GlobalInfo.ruleJson in order and returns true on the first
        /// match. An empty list gives false. Each pattern is compiled on every call, and an invalid
        /// pattern throws ArgumentException to the caller.
        /// </summary>
        private bool regRule(string barcode)
        {
            bool ret = false;
            for (int i = 0; i < GlobalInfo.ruleJson.Count; i++)
            {
                Regex reg = new Regex(GlobalInfo.ruleJson[i]);
                ret = reg.IsMatch(barcode);
                if (ret)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Accepts a barcode only if it has at least 10 characters, only ASCII letters and digits,
        /// and at least one digit. For example, "AB12345678" passes, "ABCDEFGHIJ" fails for having
        /// no digit, and "AB-1234567" fails on the hyphen. Each rejection is logged with its
        /// reason.
        /// </summary>
        private bool IsNorrarelCode(string barcode)
        {
            bool isContainsNumber = false;

            if (barcode.Length < 10)
            {
                LogSystem.Log.InfoFormat("[Norrarel]IsNorrarelCode：条码{0}长度为{1}，小于10", barcode, barcode.Length);
                return false;
            }

            char[] cArray = new char[barcode.Length];
            cArray = barcode.ToCharArray();
            for (int i = 0; i < barcode.Length; i++)
            {
                // Characters strictly between '/' and ':' are the digits 0 to 9.
                if (cArray[i] > '/' && cArray[i] < ':')
                {
                    isContainsNumber = true; ;
                }
                else if (cArray[i] <= '@' || cArray[i] >= '[')
                {
                    if (cArray[i] <= '`' || cArray[i] >= '{')
                    {
                        LogSystem.Log.InfoFormat("[Norrarel]IsNorrarelCode：条码{0}，内容包含特殊字符", barcode);
                        return false;
                    }
                }
            }

            if (!isContainsNumber)
            {
                LogSystem.Log.InfoFormat("[Norrarel]IsNorrarelCode：条码{0}，内容全部为字母", barcode);
                return false;
            }
            LogSystem.Log.InfoFormat("[Norrarel]IsNorrarelCode：条码{0}，符合圆通基本过滤规则", barcode);
            return true;
        }

        /// <summary>
        /// Rebuilds deviceList from the SDK's camera tags and then publishes it. Every list change
        /// and both sends happen inside deviceListLocker.
        /// </summary>
        private void getAllCameraStatus()
        {
            LogSystem.Log.Info("获取所有相机getAllCameraStatus");
            CameraTagsArray cameraTagsArray = new CameraTagsArray();
            _logisticsBase.GetCamerasStatus(ref cameraTagsArray);


            lock (deviceListLocker)
            {
                deviceList.Clear();

                // totalCameraNum may be larger than cameraTagsList. The inner bound skips indices
                // that have no tag instead of indexing past the end.
                for (int i = 0; i < cameraTagsArray.totalCameraNum; i++)
                {
                    if (i < cameraTagsArray.cameraTagsList.Count())
                    {
                        // Each device carries the camera key, "1" if online or "0" if not, and the
                        // fixed value "2". The log line below prints these as NAME, STATE and
                        // TYPE.
                        HttpClient.Device device = new HttpClient.Device(cameraTagsArray.cameraTagsList[i].key, cameraTagsArray.cameraTagsList[i].isOnline ? "1" : "0", "2");
                        deviceList.Add(device);

                        LogSystem.Log.InfoFormat("相机获取状态正常 i： {0}， device.NAME： {1}， device.STATE： {2}， device.TYPE： {3}", i, device.NAME, device.STATE, device.TYPE);
                    }
                }
                if (_config.NewYTInfo != null && _config.NewYTInfo.enable == "1")
                {
                    // Cameralis is appended to here and is not cleared in this method, so
                    // cameralist below copies every entry Cameralis holds.
                    for (int j = 0; j < deviceList.Count; j++)
                    {
                        YCameraStatus ycs = new YCameraStatus();
                        ycs.camMac = deviceList[j].NAME;
                        ycs.camNo = j.ToString();
                        ycs.camModel = deviceList[j].TYPE;
                        ycs.camStatus = deviceList[j].STATE;
                        Cameralis.Add(ycs);

                        LogSystem.Log.InfoFormat("[Norrarel]getAllCameraStatus:相机camNo is :{0},key is:{1}", ycs.camNo, ycs.camMac);
                    }

                    // When Had3DCamera is set, a fixed entry with status "1" is added for the
                    // volume camera. Its status does not come from the SDK.
                    if (Had3DCamera)
                    {
                        YCameraStatus old3d = new YCameraStatus();
                        old3d.camMac = "Camrea3d";
                        old3d.camNo = "volume";
                        old3d.camModel = "Camera3D";
                        old3d.camStatus = "1";
                        Cameralis.Add(old3d);

                        LogSystem.Log.InfoFormat("[Norrarel]getAllCameraStatus:3D相机camNo is :{0},key is:{1}", old3d.camNo, old3d.camMac);
                    }

                    cameralist = new YCameraStatus[Cameralis.Count];
                    for (int i = 0; i < Cameralis.Count; i++)
                    {
                        cameralist[i] = Cameralis[i];
                        // The index-based camNo set above is replaced by getcameraKey's result for
                        // the entry's camMac.
                        cameralist[i].camNo = getcameraKey(Cameralis[i].camMac);
                        cameralist[i].camManufacturerName = "MelnoNex";
                    }

                    // Camera state goes to the protocol server only when at least one TCP client
                    // is connected. Otherwise the skip is only logged, and it is not retried in
                    // this method.
                    if (talbevelpro != null && talbevelpro.TCPserver.clients.Count > 0)
                    {
                        talbevelpro.SendCameraState(cameralist);
                        LogSystem.Log.InfoFormat("[Norrarel]UpdateYTCameraStatus更新{0}个相机的状态信息", Cameralis.Count);
                    }
                    else
                    {
                        LogSystem.Log.InfoFormat("[Norrarel]UpdateYTCameraStatus 当前没有客户端连接，不发送{0}个相机的状态信息", Cameralis.Count);
                    }

                    for (int i = 0; i < cameralist.Length; i++)
                    {
                        GlobalInfo.cameraKeyList.Add(cameralist[i].camMac);
                    }
                }


                // Device status is uploaded while the lock is still held, so deviceList cannot
                // change during the upload.
                if (uploadDevice != null)
                {
                    uploadDevice.UploadDeviceStatus(deviceList);
                }
            }

            LogSystem.Log.Info("获取所有相机完成getAllCameraStatus");
        }


        /// <summary>
        /// Runs the shutdown on a task and blocks the caller with Wait until it finishes. If
        /// StopApp returns false, the handlers stay attached and the error box appears from the
        /// task's thread.
        /// </summary>
        private void FinalizeLogisticsSDK()
        {
            Task.Factory.StartNew(() =>
            {
                LogSystem.Log.InfoFormat("开始关闭SDK资源！");
                _logisticsBase.DetachCameraDisconnectCB();
                var ret = _logisticsBase.StopApp();
                if (!ret)
                {
                    MessageBox.Show("执行Stop失败. 请参考日志文件 /Log/Default/log");
                    return;
                }
                LogSystem.Log.InfoFormat("结束回调函数委托！");
                _logisticsBase.CodeHandle -= BarcodeInfoCallBack;
                _logisticsBase.CameraDisconnectEventHandler -= CameraDisconnectCallBack;
            }).Wait();
        }

        /// <summary>
        /// Fills in missing config sections with defaults. btnStart_Click reads
        /// _config.LangDongController and _config.UploadInfo.Enable without null checks and depends
        /// on this. Device-status upload defaults to disabled with an empty base URL.
        /// </summary>
        private void InitializeCfgSystem()
        {
            if (_config.LangDongController == null)
            {
                _config.LangDongController = new LangDongController();
            }

            if (_config.UploadInfo == null)
            {
                _config.UploadInfo = new UploadInfo();
            }

            if (_config.UploadDeviceStatus == null)
            {
                _config.UploadDeviceStatus = new UploadDeviceStatus();
                _config.UploadDeviceStatus.Enable = "0";
                _config.UploadDeviceStatus.BaseUrl = "";
            }


        }

        private void FinalizeCfgSystem()
        {

        }

        /// <summary>
        /// Returns the file's text, or an empty string if the file is missing or cannot be read;
        /// read errors are swallowed.
        /// </summary>
        private string GetJsonString(string path)
        {
            string Json = string.Empty;
            try
            {
                if (File.Exists(path))
                {
                    Json = File.ReadAllText(path);
                    // A UTF-8 round trip leaves well-formed text unchanged.
                    byte[] bytes = Encoding.UTF8.GetBytes(Json);
                    Json = Encoding.UTF8.GetString(bytes);
                }
            }
            catch (Exception ex)
            {
            }
            return Json;
        }

        /// <summary>
        /// Appends to rule the "regex" value of each object in the "coderules" array of
        /// coderules.json. Existing entries are kept, so calling it twice adds duplicates.
        /// </summary>
        private void GetJsonRule(ref List<string> rule)
        {
            try
            {
                string path = @".\Cfg\coderules.json";
                string Json = GetJsonString(path);
                // A missing or empty file makes this yield null, and the indexing below then
                // throws. The catch logs it and rule keeps whatever was added before the failure.
                dynamic ret = JsonConvert.DeserializeObject(Json);
                string jsonContext = ret["coderules"].ToString();

                JArray array = (JArray)JsonConvert.DeserializeObject(jsonContext);
                for (int i = 0; i < array.Count; i++)
                {
                    JObject jsonObj = JObject.Parse(array[i].ToString());
                    string r = jsonObj["regex"].ToString();
                    rule.Add(r);
                }
            }
            catch (Exception ex)
            {
                LogSystem.Log.Error(ex);
            }
        }

        /// <summary>
        /// Decodes Base64 and reads the bytes with the named encoding. For example, ("utf-8",
        /// "QUJD") gives "ABC". Malformed Base64 throws FormatException to the caller because the
        /// conversion sits outside the try. An unknown encoding name returns the Base64 input
        /// unchanged.
        /// </summary>
        public static string DecodeBase64(string codeType, string code)
        {
            string decode = "";
            byte[] str = Convert.FromBase64String(code);
            try
            {
                decode = Encoding.GetEncoding(codeType).GetString(str);
            }
            catch
            {
                decode = code;
            }
            return decode;
        }

        /// <summary>
        /// Stores and returns the key of the first enumerated device whose Model contains "CG". If
        /// none matches, the previous ipcIp is returned unchanged.
        /// </summary>
        public string findColorCamera()
        {
            List<ThridLibray.IDeviceInfo> iDevicelist = ThridLibray.Enumerator.EnumerateDevices();
            for (int i = 0; i < iDevicelist.Count; i++)
            {
                if (iDevicelist[i].Model.Contains("CG"))
                {
                    ipcIp = iDevicelist[i].Key;
                    return ipcIp;
                }
            }
            return ipcIp;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                LogSystem.Log.InfoFormat("按下开始按钮！");

                // The "run without server?" prompt appears only when no upload path is active.
                // That means the TCP client is not enabled with sendcode "2", NewYTInfo is absent
                // or has enable "0", and UploadInfo.Enable is "0". Cancel aborts the start.
                if (_config.TcpClientInfo == null || _config.TcpClientInfo.Enable != "1" || _config.TcpClientInfo.sendcode != "2")
                {
                    if (_config.NewYTInfo == null || _config.NewYTInfo.enable == "0")
                    {
                        if (_config.UploadInfo.Enable == "0")
                        {
                            if (MessageBox.Show("服务器使能关闭，是否继续运行？", "", MessageBoxButtons.OKCancel) != DialogResult.OK)
                            {
                                return;
                            }
                            LogSystem.Log.InfoFormat("服务器使能关闭，软件打开了！");
                            richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "服务器使能关闭!\n");
                            richTextBox1.ScrollToCaret();
                        }

                    }
                }

                LogSystem.Log.InfoFormat("启动称：{0}，类型：{1}，心跳开关：{2}，持续发送停止命令：{3}",
                    _config.LangDongController.Enable,
                    _config.LangDongController.BeltType,
                    _config.LangDongController.IsRunHeart,
                    _config.LangDongController.IsContinueSendStop);

                // SortingServerInfo, GEENKInfo, TalbevelInfo, ControlInfo, LogInfo and ImageInfo
                // are not defaulted in InitializeCfgSystem. A null section throws here and the
                // catch shows the exception, with the button still enabled.
                LogSystem.Log.InfoFormat("摆臂功能：{0}，直通模式：{1}，异常格口：{2}，摆臂服务器：{3}",
                    _config.SortingServerInfo.Enable,
                    _config.SortingServerInfo.IsZhiTongMode,
                    _config.SortingServerInfo.YiChangSortCode,
                    _config.SortingServerInfo.BaseUrl
                    );

                LogSystem.Log.InfoFormat("极客：{0}，圆通：{1}，苏宁{2}，体积异常报警：{3}，重量异常报警：{4}，日志打印级别：{5}，保存原图：{6}，保存抠图：{7}，保存天数：{8}，快运模式：{9}",
                    _config.GEENKInfo.Enable,
                    _config.TalbevelInfo.Enable,
                    _config.TalbevelInfo.Enable,
                    _config.ControlInfo.IsCheckVolume,
                    _config.ControlInfo.IscheckWeight,
                    _config.LogInfo.rootLogger,
                    _config.ImageInfo.isSaveOriginalImg,
                    _config.ImageInfo.isSaveWaybillImg,
                    _config.ImageInfo.SaveDay,
                    _config.ControlInfo.IsKuaiYunMode);

                // The button is disabled before Start is queued so a second click cannot start the
                // line twice.
                btnStart.Enabled = false;
                btnStart.BackColor = Color.SkyBlue;
              

                // Start runs on a worker thread so the UI stays responsive. Exceptions thrown
                // inside it do not reach this method's catch.
                Task.Factory.StartNew(() =>
                {
                    Start();
                });


                tbBarcode.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }


        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                LogSystem.Log.InfoFormat("按下停止按钮！");

                // The confirmation is asked only when totalNotUpload is above zero, and is skipped
                // in the TCP sendcode "2" mode. Cancel leaves everything running.
                if (totalNotUpload > 0)
                {
                    if (_config.TcpClientInfo == null || _config.TcpClientInfo.Enable != "1" || _config.TcpClientInfo.sendcode != "2")
                    {
                        if (MessageBox.Show("还有数据未上传，您确认要关闭吗？", "", MessageBoxButtons.OKCancel) != DialogResult.OK)
                        {
                            return;
                        }

                        LogSystem.Log.InfoFormat("数据未上传完成，但停止了软件！回调上来未处理的条码个数： {0}，未上传条码数为： {1}",
          _barcodeResultItems.Count, _bestAllInfoItems.Count);

                        LogSystem.Log.InfoFormat("当前读码率：{0}，当前有码包裹数：{1}，包裹总数：{2}", labReadRate.Text, labReadPacket.Text, labTotalPacket.Text, this.Text);
                    }
                }

                btnStop.Enabled = false;
                btnStop.BackColor = Color.SkyBlue;
                

                // Unlike Start, Stop runs on the UI thread, so the window blocks until it returns.
                Stop();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Records only a change of status and raises weighStatusIsChanged. UpdataWeighStatus does
        /// the handling, so repeated events with the same status trigger nothing.
        /// </summary>
        private void onLangDongMessage(object o, WeighEventArgs e)
        {
            lock (weighStatusLocker)
            {
                if (weighStatus!=e.weighStatus)
                {
                    weighStatus = e.weighStatus;
                    weighStatusIsChanged = true;
                }
            }
        }

        private readonly object weighStatusLocker = new object();

        /// <summary>
        /// Polls every 500 ms until _runningStatus is false. The loop blocks its thread, so it has
        /// to run off the UI thread. Convey clears _bWorkMode, Emergency sets it, and Success hides
        /// _frmShow if it is visible. Any other status only clears the flag.
        /// </summary>
        private  void UpdataWeighStatus()
        {
            
            while (_runningStatus)
            {
                bool changed;
                AuxiliaryPlugin.WeighEventArgs.WeighStatus status;
                lock (weighStatusLocker)
                {
                    changed = weighStatusIsChanged;
                    status = weighStatus;
                    weighStatusIsChanged = false;
                }
                if (changed)
                {
                    switch (status)
                    {
                        case WeighEventArgs.WeighStatus.Convey:
                            _bWorkMode = false;
                            break;
                        case WeighEventArgs.WeighStatus.Emergency:
                            _bWorkMode = true;
                            break;
                        case WeighEventArgs.WeighStatus.Success:
                            // _frmShow is a control, so it is hidden through Invoke on the UI
                            // thread. Invoke waits for the hide to finish before the loop
                            // continues.
                            Invoke(new Action(() =>
                            {
                                if (_frmShow != null && _frmShow.Visible)
                                {
                                    _frmShow.Hide();
                                }
                            }));
                            break;
                    }
                }
                Thread.Sleep(500);
                
            }
        }

    }
}
