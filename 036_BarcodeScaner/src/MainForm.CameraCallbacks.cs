/*
 * Camera callbacks copy each result into a CodeEventArgs with a local time stamp, drop
 * barcode-only and full results that come closer together than the configured trigger interval,
 * and queue the rest while the station runs. Camera status callbacks update the shared camera and
 * device lists under deviceListLocker and can push the camera list to connected TCP clients. Key
 * handlers start and stop the belt, using either a serial command or the belt controller depending
 * on the belt type. The load handler creates the CSV record files, corrects or creates settings,
 * copies them into GlobalInfo flags, extends the SQLite schema, publishes the config and then
 * connects TCP in the background before starting work.
 */
namespace BarcodeScaner
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;

    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;

    using AuxiliaryPlugin;
    using static BarcodeScaner.CommonStruct;
    using HttpClient;
    using LogisticsBaseCSharp;
    using System.Threading.Tasks;
    using SharedMemory;
    using System.Threading;
    using Newtonsoft.Json.Linq;
    using WinLed;
    using System.Windows.Forms.VisualStyles;

    using GEENKDW;


    public partial class MainForm : Form
    {
        #region UserdefinedMethonds

        /// <summary>
        /// Reads the string as a count of milliseconds since the Unix epoch and returns that
        /// instant as local time. A non-numeric string makes long.Parse throw.
        /// </summary>
        public static DateTime ConvertStringToDateTime(string timeStamp)
        {
            // The epoch is converted to local time first, so adding the span gives a local time
            // rather than UTC.
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            // Appending four zeros multiplies by 10,000, which turns milliseconds into
            // 100-nanosecond ticks. For example, "1500" becomes 15,000,000 ticks, which is 1.5
            // seconds after the epoch.
            long lTime = long.Parse(timeStamp + "0000");
            TimeSpan toNow = new TimeSpan(lTime);
            return dtStart.Add(toNow);
        }

        /// <summary>
        /// 条码，重量，体积回调函数
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e">返回的信息</param>
        public void BarcodeInfoCallBack(object o, LogisticsCodeEventArgs e)
        {
            // Any exception here, including a non-numeric triggerInterval, is shown in a message
            // box and the result is not queued.
            try
            {
                // The event fields are copied into a fresh CodeEventArgs so the queued item no
                // longer depends on the event object after the callback returns.
                CodeEventArgs mCodeEventArgs = new CodeEventArgs();

                mCodeEventArgs.CameraID = e.CameraID;
                mCodeEventArgs.OutputResult = e.OutputResult;
                mCodeEventArgs.CodeList = e.CodeList;
                mCodeEventArgs.AreaList = e.AreaList;
                mCodeEventArgs.Weight = e.Weight;
                mCodeEventArgs.VolumeInfo = e.VolumeInfo;
                mCodeEventArgs.OriginalImage = e.OriginalImage;
                mCodeEventArgs.waybillImage = e.WaybillImage;
                // BarcodeTime is the local receive time, while codeTimeStamp is the camera's own
                // stamp. The trigger filter below compares only codeTimeStamp.
                mCodeEventArgs.BarcodeTime = DateTime.Now;
                mCodeEventArgs.codeTimeStamp = e.CodeTimeStamp;
                // OutputResult 0 marks a barcode-only result. Any other value marks a result that
                // also has weight and volume, and the two kinds are filtered and logged
                // separately.
                if (e.OutputResult == 0)
                {
                    LogSystem.Log.InfoFormat("[01]回调得到包裹信息(仅条码) {0}",
                         AppendString(ref mCodeEventArgs.CodeList));
                }
                else
                {
                    LogSystem.Log.InfoFormat("[04]回调得到包裹信息(条码重量体积) {0}",
                        AppendString(ref mCodeEventArgs.CodeList));
                }
                // Results are queued only while the station is running and the queue still accepts
                // items. Otherwise they are logged above and then discarded.
                if (!(_barcodeResultItems.IsAddingCompleted) && _runningStatus)
                {
                    if (mCodeEventArgs.OutputResult == 0)
                    {
                        //防止触发异常问题
                        if(_config.preventTriggerError != null && _config.preventTriggerError.Enable == "1")
                        {
                            // TimeStamp0 is the reference stamp for barcode-only results, and 0
                            // means none has been seen yet. The first result only sets the
                            // reference and is always queued.
                            if(TimeStamp0 == 0)
                            {
                                TimeStamp0 = mCodeEventArgs.codeTimeStamp;
                            }
                            else
                            {
                                // Example with triggerInterval "500" and a reference of 10000: a
                                // stamp of 10300 gives 300, which is not above 500, so the result
                                // is dropped and the reference stays 10000. A stamp of 10600 gives
                                // 600, so that result is queued and becomes the new reference.
                                long timeInterval = mCodeEventArgs.codeTimeStamp - TimeStamp0;
                                if(timeInterval > long.Parse(_config.preventTriggerError.triggerInterval))
                                {
                                    TimeStamp0 = mCodeEventArgs.codeTimeStamp;
                                }
                                else
                                {
                                    LogSystem.Log.InfoFormat("[04]回调得到包裹信息(仅条码) {0}触发时间间隔{1},时间间隔小于最小时间间隔，判断为误触发",
                                        AppendString(ref mCodeEventArgs.CodeList), timeInterval);
                                    // A dropped trigger returns without moving the reference, so a
                                    // burst of close triggers is measured from the last accepted
                                    // one.
                                    return;
                                }
                            }
                        }

                        // Only results that pass the filter, or that arrive while the filter is
                        // off, reach the processing queue.
                        _barcodeResultItems.Add(mCodeEventArgs);
                        LogSystem.Log.InfoFormat("[02]包裹信息加入处理队列(仅条码) {0}",
                            AppendString(ref mCodeEventArgs.CodeList));
                    }
                    else
                    {
                        //防止触发异常问题
                        if (_config.preventTriggerError != null && _config.preventTriggerError.Enable == "1")
                        {
                            // TimeStamp1 is a separate reference for full results, so a
                            // barcode-only trigger never suppresses a weight-and-volume result,
                            // and the reverse holds too.
                            if (TimeStamp1 == 0)
                            {
                                TimeStamp1 = mCodeEventArgs.codeTimeStamp;
                            }
                            else
                            {
                                // This uses the same rule as the barcode-only branch: the interval
                                // must be strictly greater than triggerInterval, or the result is
                                // treated as a false trigger.
                                long timeInterval = mCodeEventArgs.codeTimeStamp - TimeStamp1;
                                if (timeInterval > long.Parse(_config.preventTriggerError.triggerInterval))
                                {
                                    TimeStamp1 = mCodeEventArgs.codeTimeStamp;
                                }
                                else
                                {
                                    LogSystem.Log.InfoFormat("[04]回调得到包裹信息(条码重量体积) {0}触发时间间隔{1},时间间隔小于最小时间间隔，判断为误触发",
                                        AppendString(ref mCodeEventArgs.CodeList), timeInterval);
                                    return;
                                }
                            }
                        }

                        _barcodeResultItems.Add(mCodeEventArgs);
                        LogSystem.Log.InfoFormat("[05]包裹信息加入处理队列(条码重量体积) {0}",
                            AppendString(ref mCodeEventArgs.CodeList));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 相机状态回调函数
        /// </summary>
        /// <param name="o"></param>
        /// <param name="cameraStatus">相机状态参数</param>
        public void CameraDisconnectCallBack(object o, CameraStatusArgs cameraStatus)
        {
            // The camera list is kept and sent to the TCP server's clients only when NewYTInfo is
            // enabled. The logging and device-list update below always run.
            if (_config.NewYTInfo != null && _config.NewYTInfo.enable == "1")
            {
                YCameraStatus[] YCamera = new YCameraStatus[1];
                // The loop marks every entry of Cameralis whose camMac equals the reported key as
                // "1" (online) or "0" (offline).
                for (int i = 0; i < Cameralis.Count; i++)
                {
                    if (Cameralis[i].camMac == cameraStatus.CameraKey)
                    {
                        Cameralis[i].camStatus = cameraStatus.IsOnline == true ? "1" : "0";
                        YCamera[0] = Cameralis[i];
                        LogSystem.Log.InfoFormat("[Norrarel]CameraDisconnectCallBack:相机camNo is :{0},key is:{1},状态是:{2}", Cameralis[i].camNo, Cameralis[i].camMac, Cameralis[i].camStatus);
                    }

                    // The loop also fills cameralist at the same index from Cameralis, so
                    // cameralist must hold at least Cameralis.Count entries or the indexing
                    // throws.
                    cameralist[i].camManufacturerName = "DaHua";

                    cameralist[i].camNo = getcameraKey(Cameralis[i].camMac);
                }

                // The camera list is sent only when talbevelpro exists and its TCP server has at
                // least one client.
                if (talbevelpro != null && talbevelpro.TCPserver.clients.Count > 0)
                {
                    LogSystem.Log.InfoFormat("[Norrarel]UpdateYTCameraStatus，更新发送相机{0}的状态信息",Cameralis.Count);
                    talbevelpro.SendCameraState(cameralist);
                }

                // Every camera key in cameralist is added to GlobalInfo.cameraKeyList on each
                // status callback that reaches this point.
                for (int i = 0; i < cameralist.Length; i++)
                {
                    GlobalInfo.cameraKeyList.Add(cameralist[i].camMac);
                }
            }

            LogSystem.Log.ErrorFormat("相机状态更新 Key： {0} UserID： {1} 状态： {2}",
                cameraStatus.CameraKey, cameraStatus.CameraUserID, cameraStatus.IsOnline == true ? "在线" : "离线");
            LogSystem.Log.ErrorFormat("cameraStatus.IsOnline = {0} ", cameraStatus.IsOnline);

            // The lock guards lostcameraList and deviceList, which are changed here from the
            // camera callback.
            lock (deviceListLocker)
            {
                // lostcameraList gains the key when a camera goes offline and loses it when the
                // camera comes back online.
                if (!cameraStatus.IsOnline)
                {
                    lostcameraList.Add(cameraStatus.CameraKey);
                }
                else {
                    lostcameraList.Remove(cameraStatus.CameraKey);
                }
                if (deviceList != null)
                {
                    // Every device whose NAME equals the camera key gets its STATE set to "1" or
                    // "0". When no device matches, the list is left unchanged.
                    for (int i = 0; i < deviceList.Count(); i++)
                    {
                        if (deviceList[i].NAME == cameraStatus.CameraKey)
                        {
                            deviceList[i].STATE = cameraStatus.IsOnline == true ? "1" : "0";
                        }
                    }
                }
            }
        }


        private void btnCameraParams_Click(object sender, EventArgs e)
        {
            // Opens the camera parameter dialog modally, passing _logisticsBase by reference.
            txtWorkCameraCount worksform = new txtWorkCameraCount(ref _logisticsBase);

            worksform.ShowDialog();
        }

        /// <summary>
        /// 快捷键操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // R starts the belt. For the XSJBELT type the start goes through _logisticsBase as
            // serial command 4, and the return value is not checked. Other belt types use RunBelt
            // and report the outcome in a message box.
            if (e.KeyCode == Keys.R && _commBeltControl != null)
            {
                if (CommBeltBase.BeltType.XSJBELT == _commBeltControl.GetBeltType())
                {
                    _logisticsBase.SetSerialportCommand(4);
                }
                else
                {
                    if (_commBeltControl.RunBelt())
                    {
                        MessageBox.Show("发送称启动指令成功");
                    }
                    else
                    {
                        MessageBox.Show("发送称启动指令失败");
                    }
                }
            }
            // S stops the belt. For SHUANGQICUSTOM it sends a result frame only while _bWorkMode
            // is true; otherwise that type falls through to StopBelt(0). XSJBELT uses serial
            // command 3, again with the return value unchecked.
            if (e.KeyCode == Keys.S && _commBeltControl != null)
            {
                if (CommBeltBase.BeltType.SHUANGQICUSTOM == _commBeltControl.GetBeltType()
                    && _bWorkMode == true)
                {
                    // SendResultData is called with the arguments 0, 255 and an empty string. A
                    // true return is reported as a successful stop.
                    if (_commBeltControl.SendResultData(0, 255, ""))
                    {
                        MessageBox.Show("(双祺)发送称停止指令成功");
                    }
                    else
                    {
                        MessageBox.Show("(双祺)发送称停止指令失败");
                    }
                }
                else if (CommBeltBase.BeltType.XSJBELT == _commBeltControl.GetBeltType())
                {
                    _logisticsBase.SetSerialportCommand(3);
                }
                else
                {
                    if (_commBeltControl.StopBelt(0))
                    {
                        MessageBox.Show("发送称停止指令成功");
                    }
                    else
                    {
                        MessageBox.Show("发送称停止指令失败");
                    }
                }
            }
        }

        /// <summary>
        /// 快捷键操作
        /// </summary>
        private void tbBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            // This is the same R handling as MainForm_KeyDown, but here a return of 0 from the
            // serial command is reported as success.
            if (e.KeyCode == Keys.R && _commBeltControl != null)
            {
                if (CommBeltBase.BeltType.XSJBELT == _commBeltControl.GetBeltType())
                {
                    if (_logisticsBase.SetSerialportCommand(4) == 0)
                    {
                        MessageBox.Show("新视景秤，发送称启动指令成功");
                    }
                    else
                    {
                        MessageBox.Show("新视景秤，发送称启动指令失败");
                    }
                }
                else
                {
                    if (_commBeltControl.RunBelt())
                    {
                        MessageBox.Show("发送称启动指令成功");
                    }
                    else
                    {
                        MessageBox.Show("发送称启动指令失败");
                    }
                }
            }
            if (e.KeyCode == Keys.S && _commBeltControl != null)
            {
                // Unlike the form-level handler, the SHUANGQICUSTOM stop is sent here whatever the
                // value of _bWorkMode.
                if (CommBeltBase.BeltType.SHUANGQICUSTOM == _commBeltControl.GetBeltType())
                {
                    if (_commBeltControl.SendResultData(0, 255, ""))
                    {
                        MessageBox.Show("(双祺)发送称停止指令成功");
                    }
                    else
                    {
                        MessageBox.Show("(双祺)发送称停止指令失败");
                    }
                }
                else if (CommBeltBase.BeltType.XSJBELT == _commBeltControl.GetBeltType())
                {
                    if (_logisticsBase.SetSerialportCommand(3) == 0)
                    {
                        MessageBox.Show("新视景秤，发送称停止指令成功");
                    }
                    else
                    {
                        MessageBox.Show("新视景秤，发送称停止指令失败");
                    }
                }
                else
                {
                    if (_commBeltControl.StopBelt(0))
                    {
                        MessageBox.Show("发送称停止指令成功");
                    }
                    else
                    {
                        MessageBox.Show("发送称停止指令失败");
                    }
                }
            }
            // U runs HttpClient.Program.Main on the UI thread with a one-element array whose
            // element is null. The form waits until it returns.
            if (e.KeyCode == Keys.U)
            {
                string[] args = new string[1];
                HttpClient.Program.Main(args);
            }

        }

        /// <summary>
        /// 开始传送按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStartDownload_Click(object sender, EventArgs e)
        {
            // Starting a vehicle session locks the vehicle selection until Stop is pressed.
            btnStartDownload.Enabled = false;
            btnStopDownload.Enabled = true;
            btnCarInfo.Enabled = false;
            // _idxCar restarts at 1 for each vehicle.
            _idxCar = 1;
            // The file is named after the plate number, so choosing the same plate again appends
            // to the existing file.
            _pathCarData = ".\\Record\\CarData\\" + _excelCarInfo.plateNumber + ".csv";
            // OpenOrCreate only makes sure the file exists. The header is then appended, so each
            // start adds another header block.
            FileStream fs1 = new FileStream(_pathCarData, System.IO.FileMode.OpenOrCreate);
            fs1.Close();
            StreamWriter sw = File.AppendText(_pathCarData);
            
            // The first line holds the site, plate number, vehicle length and capacity. The second
            // line holds the column names for the parcel rows that follow.
            sw.WriteLine("场地,"+ _excelCarInfo.testSite + ",车牌,"+ _excelCarInfo.plateNumber + ",车长,"+ _excelCarInfo.carLength +",容积,"+ _excelCarInfo.carStorage);
            sw.WriteLine("序列号,条码,时间,长,宽,高,体积,重量,数据类型,停转时长");
            sw.Close();
        }


        /// <summary>
        /// 停止传送按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStopDownload_Click(object sender, EventArgs e)
        {
            // The Start button is not re-enabled here. It becomes available again only after
            // btnCarInfo_Click.
            btnStopDownload.Enabled = false;
            btnCarInfo.Enabled = true;
            // Clearing the path leaves no vehicle file set.
            _pathCarData = string.Empty;
        }

        /// <summary>
        /// 车辆信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCarInfo_Click(object sender, EventArgs e)
        {
            btnStartDownload.Enabled = true;
            // The summary is reset before the dialog opens. If the dialog is not confirmed with
            // OK, the fresh empty summary stays in place and Start is still enabled.
            _excelCarInfo = new CarDownLoadGoodsSummary();
            FrmGetCarInfo excelJia = new FrmGetCarInfo();
            if (excelJia.ShowDialog() == DialogResult.OK)
            {
                _excelCarInfo = excelJia._carSummary;
            }
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // In hidden mode the form hides itself and registers hot key id 100 with Keys.H on the
            // form handle.
            if(_config.HideMainForm.enable =="1")
            {
                this.Hide();
                IsFormHide = true;
                HotKeys.RegisterHotKey(Handle, 100, 2, Keys.H);
            }
            // A failure while creating any of the record files is logged, and the load handler
            // goes on.
            try
            {
                // CreateDirectory also creates the parent .\Record folder, which the second file
                // below relies on.
                string savePath = ".\\Record\\AllData\\";
                if (!Directory.Exists(savePath))
                {
                    Directory.CreateDirectory(savePath);
                }
                // The all-data file is named by the start time down to the second, so each program
                // start writes a new file.
                _pathAllData = ".\\Record\\AllData\\" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                FileStream fs = new FileStream(_pathAllData, FileMode.OpenOrCreate);
                fs.Close();
                StreamWriter sw = File.AppendText(_pathAllData);
                sw.WriteLine("序列号,条码,时间,长,宽,高,体积,重量,数据类型,停转时长");
                sw.Close();

                _localData = ".\\Record\\" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                FileStream fs2 = new FileStream(_localData, FileMode.OpenOrCreate);
                fs2.Close();
                // This file is written with Encoding.Default, the system ANSI code page, while the
                // files written through File.AppendText use UTF-8.
                using (StreamWriter sw2 = new StreamWriter(_localData, true, Encoding.Default))
                {
                    sw2.WriteLine("序列号,条码,时间,长,宽,高,体积,重量");
                }
            }
            catch (Exception exception)
            {
                LogSystem.Log.Error("创建新的EXCEL表格失败", exception);
            }

            // When this section is enabled, a GEENKCommissioned object is created and its status
            // and destination message events are wired to jsdhzt and mddhc.
            if (_config.GEENKInfo != null && _config.GEENKInfo.Enable == "1")
            {
                comm = new GEENKDW.GEENKCommissioned("GEENK");
                comm.AddHXMonitorSingleStatusMessage += jsdhzt;
                comm.AddHXMonitorDestinationMessage += mddhc;
            }

            if (_config.UploadInfo != null && _config.UploadInfo.Enable != "0")
            {
                // The SDK used to check for lost codes in offline mode receives the express mode
                // from the ControlInfo setting or GlobalInfo.IsKuaiYunMode. The secret is logged
                // as asterisks.
                try
                {
                    LogSystem.Log.InfoFormat("离线模式检测服务器专用连接 BaseUrl： {0}， Key： {1}， Secret： {2}， PipeLine： {3}， SortingMode： {4}",
                        _config.UploadInfo.BaseUrl, _config.UploadInfo.Key, "******",
                                         _config.UploadInfo.PipeLine, _config.UploadInfo.SortingMode);
                    //离线模式检测服务器丢失码
                    _checkOfflineSDK = new DWSSDK(_config.UploadInfo.BaseUrl, _config.UploadInfo.Key, _config.UploadInfo.Secret,
                                          _config.UploadInfo.PipeLine, _config.UploadInfo.SortingMode,
                                          (_config.ControlInfo != null && _config.ControlInfo.IsKuaiYunMode == "1") || GlobalInfo.IsKuaiYunMode);
                    // A missing DWSnum defaults to "01" before it is copied into GlobalInfo.
                    if (_config.UploadInfo.DWSnum == null)
                    {
                        _config.UploadInfo.DWSnum = "01";
                    }
                    GlobalInfo.DWSnum = _config.UploadInfo.DWSnum;
                }
                catch (Exception exception)
                {
                    LogSystem.Log.Error("建立_checkOfflineSDK连接异常", exception);
                }
            }
            else
            {
                LogSystem.Log.InfoFormat("服务器功能未开启！");
            }
            if (_config.LangDongController != null)
            {
                // DelayStopCmd must lie strictly between 0 and 1000 ms. For example, 0 or 1000 is
                // replaced by 50, while 999 is kept.
                if (_config.LangDongController.DelayStopCmd <= 0 || _config.LangDongController.DelayStopCmd >= 1000)
                {
                    richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "延时时间参数设置有误！" + _config.LangDongController.DelayStopCmd.ToString() + "ms改成50ms\n");
                    richTextBox1.ScrollToCaret();
                    _config.LangDongController.DelayStopCmd = 50;
                }

                // RunHeartTime is a string. A non-numeric value makes int.Parse throw, and nothing
                // here catches it. Values outside the open range 0 to 2000 become "500".
                if (int.Parse(_config.LangDongController.RunHeartTime) <= 0 || int.Parse(_config.LangDongController.RunHeartTime) >= 2000)
                {
                    richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "心跳间隔时间参数设置有误！" + _config.LangDongController.RunHeartTime.ToString() + "ms改成500ms\n");
                    richTextBox1.ScrollToCaret();
                    _config.LangDongController.RunHeartTime = "500";
                }
            }
            else
            {
                // When the section is missing, it is created with the same defaults the range
                // checks use.
                richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "配置文件中没有启停称的相关配置，系统已经新建！");
                richTextBox1.ScrollToCaret();
                _config.LangDongController = new LangDongController();
                _config.LangDongController.DelayStopCmd = 50;
                _config.LangDongController.RunHeartTime = "500";
            }

            if (_config.ImageInfo != null)
            {
                // SaveDay must be from 2 to 364. For example, 1 or 365 becomes 7.
                if (_config.ImageInfo.SaveDay <= 1 || _config.ImageInfo.SaveDay >= 365)
                {
                    richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "图片保存天数参数设置有误！" + _config.ImageInfo.SaveDay.ToString() + "天改成7天\n");
                    richTextBox1.ScrollToCaret();
                    _config.ImageInfo.SaveDay = 7;
                }
            }
            else
            {
                _config.ImageInfo = new ImageInfo();
                richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "配置文件中没有图片相关的配置，系统已经新建！");
                richTextBox1.ScrollToCaret();
                _config.ImageInfo.SaveDay = 7;
            }

            if (_config.ControlInfo != null)
            {
                // Only "0" turns image upload off. Any other value leaves GlobalInfo.IsUploadImage
                // as it already was.
                if (_config.ControlInfo.IsUploadImage == "0")
                {
                    GlobalInfo.IsUploadImage = false;
                }
            }

            // tbimg shows on by default and switches to off only when isSaveOriginalImg is "0".
            this.tbimg.Text = "开";
            if (_config.ImageInfo != null)
            {
                if (_config.ImageInfo.isSaveOriginalImg == "0")
                {
                    GlobalInfo.IsSaveImg = false;
                    this.tbimg.Text = "关";
                }
            }

            // This mode enables the member and attendance buttons and colours them. When the mode
            // is off, both are disabled and shown in a lighter colour.
            if(_config.ControlInfo != null && _config.ControlInfo.IsKuaiYunMode == "1")
            {
                GlobalInfo.IsKuaiYunMode = true;
                btnMember.Enabled = true;
                btnMember.BackColor = Color.DodgerBlue;

                btnAttence.Enabled = true;
                btnAttence.BackColor = Color.DodgerBlue;
            }
            else
            {
                btnMember.Enabled = false;
                btnMember.BackColor = Color.SkyBlue;

                btnAttence.Enabled = false;
                btnAttence.BackColor = Color.SkyBlue;
            }
            //是否启用分拣
            if (_config.SortingServerInfo != null)
            {
                if (_config.SortingServerInfo.Enable == "1")
                {
                    GlobalInfo.IsEnableSortCode = true;
                    ColumnSortCode.Visible = true;
                }
                else
                {
                    // With sorting off, the three sorting sub-modes are forced to "0". This keeps
                    // the check below from enabling the ZhiTong mode.
                    GlobalInfo.IsEnableSortCode = false;
                    ColumnSortCode.Visible = false;

                    _config.SortingServerInfo.IsZhiTongMode = "0";
                    _config.SortingServerInfo.isneverstop = "0";
                    _config.SortingServerInfo.isArrearage = "0";
                }
            }

            // The ZhiTong mode needs sorting to be enabled as well as its own flag.
            if (_config.SortingServerInfo != null && _config.SortingServerInfo.Enable == "1" && _config.SortingServerInfo.IsZhiTongMode == "1")
            {
                GlobalInfo.IsZhiTongMode = true;
            }
            //异常条码格口
            if (_config.SortingServerInfo != null && _config.SortingServerInfo.YiChangSortCode != null)
            {
                GlobalInfo.YiChangSortCode = _config.SortingServerInfo.YiChangSortCode;
            }
            else
            {
                // When no value is configured, a fixed built-in sort code is used.
                GlobalInfo.YiChangSortCode = "215001-101001";
            }
            LogSystem.Log.InfoFormat("无格口件默认格口：{0}", GlobalInfo.YiChangSortCode);
            //回流格口
            if (_config.SortingServerInfo != null && _config.SortingServerInfo.HuiLiuSortCode != null)
            {
                GlobalInfo.HuiLiuSortCode = _config.SortingServerInfo.HuiLiuSortCode;
            }
            else
            {
                // When no value is configured, this sort code is left empty.
                GlobalInfo.HuiLiuSortCode = string.Empty;
            }
            LogSystem.Log.InfoFormat("异常件默认格口：{0}", GlobalInfo.HuiLiuSortCode);

            // With sendcode "2", the banben label is hidden and manual barcode entry is unchecked.
            // Otherwise the assembly version is added to the window title.
            if (_config.TcpClientInfo != null && _config.TcpClientInfo.Enable == "1" && _config.TcpClientInfo.sendcode == "2")
            {
                banben.Visible = false;
                ckbManualBarcode.Checked = false;
            }
            else
            {
                Text = Text + " (" + Assembly.GetExecutingAssembly().GetName().Version.ToString() + ")";
                banben.Text = "DWS_YT(3.3.0.1204)";
            }

            if (_config.AudioCue != null)
            {
                // The prompt flags are only ever set to true here. Settings of "0" leave whatever
                // GlobalInfo already holds.
                if (_config.AudioCue.Enable != "0")
                {
                    if (_config.AudioCue.abnormalprompt == "1")
                    {
                        GlobalInfo.Isabnormalprompt = true;
                    }
                    if (_config.AudioCue.codeprompt == "1")
                    {
                        GlobalInfo.Iscodeprompt = true;
                    }
                    if (_config.AudioCue.weightvolumecodeprompt == "1")
                    {
                        GlobalInfo.Isweightvolumecodeprompt = true;
                    }
                }
            }

            if (GlobalInfo.IsSave2SQLite)
            {
                try
                {
                    StringBuilder mSql = new StringBuilder();
                    // At startup, rows with isUpload '2' are put back to '0', so no row keeps that
                    // state across a restart.
                    mSql.Append("update uploadInfo set isUpload = '0' where isUpload = '2' ");
                    SQLiteHelper.ExecuteSql(mSql.ToString());
                }
                catch (Exception exception)
                {
                    LogSystem.Log.Error("将isUpload = '2'更新为isUpload = '0'异常", exception);
                }
            }

            if (_config.ControlInfo != null && _config.ControlInfo.IsMeltetia == "1")
            {
                GlobalInfo.IsMeltetia = true;

                LogSystem.Log.Info("开启Northwind对接功能");
            }
            else
            {
                GlobalInfo.IsMeltetia = false;

                LogSystem.Log.Info("关闭Northwind对接功能");
            }

            if (_config.velmeroInfo != null && _config.velmeroInfo.enable == "1")
            {
                GlobalInfo.Isjiuli = true;
                // This client passes what it receives to ReceivePepiline and connects to the
                // configured sorting address.
                velmero_TcpClient = new Client(new Client.Print(ReceivePepiline), _config.velmeroInfo.sortingIp, _config.velmeroInfo.sotringPort);

                if(velmero_TcpClient != null)
                {
                    velmero_TcpClient.start();
                }

                LogSystem.Log.Info("开启扫描到条码后立即发送，Tailspin");
            }
            else
            {
                GlobalInfo.Isjiuli = false;

                LogSystem.Log.Info("关闭扫描到条码后立即发送，Tailspin");
            }

            if (_config.ControlInfo != null && _config.ControlInfo.IsOfflineMode == "1")
            {
                GlobalInfo.IsOfflineMode = true;
                labelOffline.Text = "离线模式";
                LogSystem.Log.Info("配置文件中离线模式为开启状态");

                // The offline check runs once, here, at load time.
                CheckOfflineModeOnce();

            }
            else
            {
                GlobalInfo.IsOfflineMode = false;
                labelOffline.Text = "";
                LogSystem.Log.Info("配置文件中离线模式为关闭状态");
            }

            // 尝试添加表和字段
            try
            {
                //添加uploadCheck表
                SQLiteHelper.AddTable("uploadCheck", "CREATE TABLE [uploadCheck] ([basicData] VARCHAR(256), [dataType] VARCHAR(32))");

                //添加uploadStaff表
                SQLiteHelper.AddTable("uploadStaff", "CREATE TABLE [uploadStaff] ([workTeam] VARCHAR(128), [staffNameList] VARCHAR2(512))");

                //添加新字段

                SQLiteHelper.AddColumn("uploadInfo", "isUploadImage", "alter table uploadInfo add column isUploadImage VARCHAR(32) DEFAULT 0");
                // All table and column statements share one try block, so the first one that
                // throws skips the rest and is logged.
                SQLiteHelper.AddColumn("uploadInfo", "imagePath", "alter table uploadInfo add column imagePath VARCHAR(256)");

                SQLiteHelper.AddColumn("uploadInfo", "isUploadImage", "alter table uploadInfo add column isUploadImage VARCHAR(32) DEFAULT 0");
                SQLiteHelper.AddColumn("uploadInfo", "imagePath", "alter table uploadInfo add column imagePath VARCHAR(256)");
                SQLiteHelper.AddColumn("uploadInfo", "opOrgCode", "alter table uploadInfo add column opOrgCode VARCHAR(256)");
                SQLiteHelper.AddColumn("uploadInfo", "opCode", "alter table uploadInfo add column opCode VARCHAR(256)");
                SQLiteHelper.AddColumn("uploadInfo", "snNumber", "alter table uploadInfo add column snNumber VARCHAR(256)");

                SQLiteHelper.AddColumn("uploadInfo", "imgSource", "alter table uploadInfo add column imgSource VARCHAR(256)");

                SQLiteHelper.AddColumn("uploadInfo", "isManualBarcode", "alter table uploadInfo add column isManualBarcode VARCHAR(32) DEFAULT 0");

                SQLiteHelper.AddColumn("uploadInfo", "isAdmittance", "alter table uploadInfo add column isAdmittance VARCHAR(32) DEFAULT 1");

                SQLiteHelper.AddColumn("uploadInfo", "isAbnormal", "alter table uploadInfo add column isAbnormal VARCHAR(32) DEFAULT 0");

                SQLiteHelper.AddColumn("uploadInfo", "isOffline", "alter table uploadInfo add column isOffline VARCHAR(32) DEFAULT 0");
            }
            catch (Exception exception)
            {
                LogSystem.Log.Error("SqLite新建表新建字段异常", exception);
            }

            // initLogisicBaseChangeCfg runs after every correction above, so it sees the corrected
            // settings.
            initLogisicBaseChangeCfg();

            //分发配置文件
            ConfigController.DWSCfg = _config;

            // The TCP work runs off the UI thread because the wait and the connection loop below
            // block.
            Task.Factory.StartNew(() =>
            {
                //自启动模式启动tcp延时时间
                if (_config.TcpClientInfo != null && _config.TcpClientInfo.Enable == "1" && _config.TcpClientInfo.sendcode == "2" && _config.TcpClientInfo.tcpstartdelaytime != null)
                {
                    // A missing or non-numeric delay leaves 0, and the value already in
                    // GlobalInfo.Tcpstartdelaytime is kept.
                    int delaytime = 0;
                    int.TryParse(_config.TcpClientInfo.tcpstartdelaytime, out delaytime);
                    if (delaytime != 0)
                    {
                        GlobalInfo.Tcpstartdelaytime = delaytime;
                    }
                    LogSystem.Log.InfoFormat("自启动模式，启动TCP延时时间为： {0}", GlobalInfo.Tcpstartdelaytime);
                    Thread.Sleep(GlobalInfo.Tcpstartdelaytime);
                }
                //tcp发送时间间隔
                if (_config.TcpClientInfo != null && _config.TcpClientInfo.Enable == "1" && _config.TcpClientInfo.sendcode == "2" && _config.TcpClientInfo.tcpsendinterval != null)
                {
                    // A parse failure or zero keeps the existing GlobalInfo.TcpSendInterval.
                    int interval = 0;
                    int.TryParse(_config.TcpClientInfo.tcpsendinterval, out interval);
                    if (interval != 0)
                    {
                        GlobalInfo.TcpSendInterval = interval;
                    }
                    LogSystem.Log.InfoFormat("tcp发送时间间隔为： {0}", GlobalInfo.TcpSendInterval);
                }
                if (_config.TcpClientInfo != null && _config.TcpClientInfo.Enable == "1" && TcpClient == null)
                {
                    TcpClient = new Client(new Client.Print(SeverPrint), _config.TcpClientInfo.serverip, _config.TcpClientInfo.port);
                    // The loop retries the connection every 2 seconds and has no other exit, so
                    // the task stays in this loop until the server accepts the connection.
                    while (true)
                    {
                        if (TcpClient != null && TcpClient.connected == false)
                        {
                            TcpClient.start();
                        }
                        if (TcpClient != null && TcpClient.connected == true)
                        {
                            break;
                        }
                        System.Threading.Thread.Sleep(2000);
                    }
                }
                //一体秤tcp发送
                if (_config.TcpClientInfo != null && _config.TcpClientInfo.Enable == "1" && _config.TcpClientInfo.sendcode == "2" && TcpClient != null)
                {
                    // The timer and the start button belong to the UI thread, so they are reached
                    // through Invoke from this background task.
                    this.Invoke(new Action(() =>
                    {
                        timerTcp.Start();
                    }));
                    LogSystem.Log.Info("启动timerTcp成功");
                    this.Invoke(new Action(() =>
                    {
                        // Calling btnStart_Click with null arguments starts work without the
                        // button being pressed.
                        btnStart_Click(null, null);
                    }));
                }
            });
            // This auto-start runs right after the background task is launched. It does not wait
            // for the TCP connection.
            if(_config.NewYTInfo!=null && _config.NewYTInfo.enable == "1")
            {
                this.Invoke(new Action(() =>
                {
                    btnStart_Click(null, null);
                    LogSystem.Log.Info("[Norrarel]MainForm_Load:开启Contoso对接自启动功能");
                }));
            }
        }
        #endregion
    }
}
