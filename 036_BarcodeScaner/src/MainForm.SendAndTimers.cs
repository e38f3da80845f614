/*
 * Turns a finished parcel record (barcodes, weight, dimensions) into the byte frames and window
 * messages expected by several receivers, and stops the weighing belt when the barcode check
 * reports an invalid result. A background loop drains the uploadInfo SQLite table one row at a
 * time into the in-memory upload queues, filters out rows with impossible weight or size, and
 * periodically purges or resets rows by their isUpload status. UI timers blink device icons, show
 * running time and refresh the unsent-record count from the same table and queue. The settings
 * button reloads configuration and pushes the new mode flags into GlobalInfo and the form
 * controls.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AuxiliaryPlugin;
using static BarcodeScaner.CommonStruct;
using LogisticsBaseCSharp;

namespace BarcodeScaner
{
    public partial class MainForm : Form
    {
        #region 集齐信息后回调

        /// <summary>
        /// Builds one fixed 385-byte frame and sends it to every client connected to the local
        /// server. Layout: byte 0 is the mode byte (48 for barcode-only, 49 for full data), bytes
        /// 1..256 hold the code text, and from offset 257 there are 32-byte slots for weight (257),
        /// length (289), width (321) and height (353). Unused bytes stay zero, so receivers see
        /// zero-padded fields.
        /// </summary>
        private void SendMessage(CodeEventArgs e, bool Isbarcode)
        {
            byte[] answerbyte = new byte[256 + 128 + 1];  //回复数组
            string s = string.Empty;
            // Makes sure the volume is zeroed and logged at most once per call, even when several
            // codes in the list fail NeedSendVolume.
            bool vol_report_state = true;
            // 拼接成发送给服务器的单号
            if (e.CodeList.Count > 1)
            {
                // Several codes are joined with a leading '*' and '*' between them, e.g.
                // ["A1","B2"] becomes "*A1*B2". An empty list leaves s empty, so only the mode
                // byte and numbers are sent.
                s = "*";
                for (int i = 0; i < e.CodeList.Count - 1; i++)
                {
                    s = s + e.CodeList[i] + "*";

                    if (Isbarcode == false)
                    {
                        // In full-data mode, if any code does not need a volume, all three
                        // dimensions are set to 0 on the shared event object. Later consumers of e
                        // therefore also see the zeroed values.
                        if (vol_report_state && !NeedSendVolume(e.CodeList[i]))
                        {
                            e.VolumeInfo.length = 0;
                            e.VolumeInfo.width = 0;
                            e.VolumeInfo.height = 0;

                            vol_report_state = false;

                            LogSystem.Log.InfoFormat("[003]圆通API：大包，多条码上报[不需要体积信息]： {0}", AppendString(ref e.CodeList));
                        }
                    }
                }
                // The last code is appended after the loop so that no trailing '*' is written.
                s = s + e.CodeList[e.CodeList.Count - 1];

                if (Isbarcode == false)
                {
                    if (vol_report_state && !NeedSendVolume(e.CodeList[e.CodeList.Count - 1]))
                    {
                        e.VolumeInfo.length = 0;
                        e.VolumeInfo.width = 0;
                        e.VolumeInfo.height = 0;

                        vol_report_state = false;
                        LogSystem.Log.InfoFormat("[003]圆通API：大包，多条码上报[不需要体积信息]： {0}", AppendString(ref e.CodeList));
                    }
                }
            }
            else if (e.CodeList.Count == 1)
            {
                if (e.CodeList[0] != "")
                {
                    s = e.CodeList[0];

                    if (Isbarcode == false)
                    {

                        if (vol_report_state && !NeedSendVolume(e.CodeList[0]))
                        {
                            e.VolumeInfo.length = 0;
                            e.VolumeInfo.width = 0;
                            e.VolumeInfo.height = 0;

                            vol_report_state = false;
                            LogSystem.Log.InfoFormat("[003]圆通API：大包，单条码上报[不需要体积信息]： {0}", AppendString(ref e.CodeList));
                        }
                    }
                }
                else
                {
                    // A single empty code is sent as "#" so the receiver can tell it apart from a
                    // real barcode.
                    s = "#";
                }
            }

            // Each char is later cast straight to a byte, so only single-byte characters are
            // carried through unchanged.
            var chars_YtMessage = s.ToCharArray(0, s.Length);

            //重量转换
            string weight = e.Weight.ToString();
            var chars_weight = weight.ToCharArray(0, weight.Length);

            //长宽高转换
            weight = ((int)e.VolumeInfo.length).ToString();
            var chars_length = weight.ToCharArray(0, weight.Length);
            weight = ((int)e.VolumeInfo.width).ToString();
            var chars_width = weight.ToCharArray(0, weight.Length);
            weight = ((int)e.VolumeInfo.height).ToString();
            var chars_height = weight.ToCharArray(0, weight.Length);

            if (Isbarcode)
            {
                // A barcode-only frame carries just the code text. It also writes 48 into the
                // first byte of the weight slot, so that slot is never left all zero.
                answerbyte[0] = 48;
                for (int i = 0; i < chars_YtMessage.Length; i++)
                {
                    answerbyte[i + 1] = (byte)chars_YtMessage[i];
                }

                answerbyte[1 + 128 * 2] = 48;

            }
            else
            {
                answerbyte[0] = 49;
                for (int i = 0; i < chars_YtMessage.Length; i++)
                {
                    answerbyte[i + 1] = (byte)chars_YtMessage[i];
                }

                for (int i = 0; i < chars_weight.Length; i++)
                {
                    answerbyte[1 + 128 * 2 + i] = (byte)chars_weight[i];
                }

                for (int i = 0; i < chars_length.Length; i++)
                {
                    answerbyte[33 + 128 * 2 + i] = (byte)chars_length[i];
                }

                for (int i = 0; i < chars_width.Length; i++)
                {
                    answerbyte[65 + 128 * 2 + i] = (byte)chars_width[i];
                }

                for (int i = 0; i < chars_height.Length; i++)
                {
                    answerbyte[97 + 128 * 2 + i] = (byte)chars_height[i];
                }
            }

            // The key list is copied first so the loop is not working on a live dictionary view
            // while other threads connect or disconnect clients.
            List<string> clientKeys = server.clients.Keys.ToList();
            if (server != null && clientKeys != null)
            {
                foreach (string key in clientKeys)
                {
                    server.Send(answerbyte, key);
                }
            }
        }

        /// <summary>
        /// Builds a variable-length frame for the TCP client. It starts with byte 2, then the
        /// joined codes, then (for full data) ';'-separated weight, length, width, height and
        /// volume, and ends with byte 3. The unused tail of the 256-byte buffer is sent as zeros,
        /// because the whole array goes to Send.
        /// </summary>
        private void SendTcp(CodeEventArgs e, bool Isbarcode)//发给以前的服务器
        {
            byte[] answerbyte = new byte[256];  //回复数组

            answerbyte[0] = 2;
            int j = 1;
            // Every '_' in the joined code string is written as 0x2C. All other characters are
            // copied byte for byte.
            string s = AppendString(ref e.CodeList);

            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '_')
                {
                    answerbyte[j] = 0x2C;
                    j++;
                }
                else
                {
                    answerbyte[j] = (byte)s[i];
                    j++;
                }
            }
            if (!Isbarcode)
            {
                answerbyte[j] = (byte)';';
                j++;
                // Weight is divided by 1000 before formatting. For example, 1500 becomes "1.5",
                // and culture settings decide the decimal mark passed on.
                s = ((double)e.Weight / 1000).ToString();
                for (int i = 0; i < s.Length; i++)
                {
                    // Both branches write the same byte, so every character of the number is
                    // copied as it is.
                    if (s[i] == '.')
                    {
                        answerbyte[j] = (byte)'.';
                        j++;
                    }
                    else
                    {
                        answerbyte[j] = (byte)s[i];
                        j++;
                    }
                }

                answerbyte[j] = (byte)';';
                j++;
                s = e.VolumeInfo.length.ToString();
                for (int i = 0; i < s.Length; i++)
                {
                    if (s[i] == '.')
                    {
                        answerbyte[j] = (byte)'.';
                        j++;
                    }
                    else
                    {
                        answerbyte[j] = (byte)s[i];
                        j++;
                    }
                }
                answerbyte[j] = (byte)';';
                j++;
                s = e.VolumeInfo.width.ToString();
                for (int i = 0; i < s.Length; i++)
                {
                    if (s[i] == '.')
                    {
                        answerbyte[j] = (byte)'.';
                        j++;
                    }
                    else
                    {
                        answerbyte[j] = (byte)s[i];
                        j++;
                    }
                }
                answerbyte[j] = (byte)';';
                j++;
                s = e.VolumeInfo.height.ToString();
                for (int i = 0; i < s.Length; i++)
                {
                    if (s[i] == '.')
                    {
                        answerbyte[j] = (byte)'.';
                        j++;
                    }
                    else
                    {
                        answerbyte[j] = (byte)s[i];
                        j++;
                    }
                }

                answerbyte[j] = (byte)';';
                j++;
                // Volume is sent in its stored form, unlike SendMessage, which truncates the three
                // dimensions and sends no volume at all.
                s = e.VolumeInfo.volume.ToString();
                for (int i = 0; i < s.Length; i++)
                {
                    if (s[i] == '.')
                    {
                        answerbyte[j] = (byte)'.';
                        j++;
                    }
                    else
                    {
                        answerbyte[j] = (byte)s[i];
                        j++;
                    }
                }

            }

            // j now points just past the last written byte, so the end marker follows the payload
            // directly.
            answerbyte[j] = 3;
            TcpClient.socket.Send(answerbyte);
        }
        /// <summary>
        /// Sends only the codes, framed as 0x23 + codes + 0x23, with each '_' replaced by 0x2b.
        /// Only the used bytes are copied into arrSend. For example, "A_B" leaves index at 4, so
        /// exactly five bytes are sent. It returns true on success.
        /// </summary>
        private bool SendTcp2(CodeEventArgs e, bool Isbarcode)//发给以前的服务器
        {
            try
            {
                byte[] answerbyte = new byte[256];  //回复数组
                answerbyte[0] = 0x23;
                int index = 1;
                string s = AppendString(ref e.CodeList);
                for (int i = 0; i < s.Length; i++)
                {
                    if (s[i] == '_')
                    {
                        answerbyte[index] = 0x2b;
                        index++;
                    }
                    else
                    {
                        answerbyte[index] = (byte)s[i];
                        index++;
                    }
                }

                answerbyte[index] = 0x23;
                byte[] arrSend = new byte[index + 1];
                Array.Copy(answerbyte, 0, arrSend, 0, index + 1);
                TcpClient.socket.Send(arrSend);

                return true;
            }
            catch (Exception ex)
            {
                LogSystem.Log.Error("向TCP服务器发送数据异常", ex);
                TcpClient.connected = false;
                return false;
            }
        }

        #endregion

        #region 发送停称命令

        /// <summary>
        /// Result 0 means no valid barcode and 2 means more than one valid barcode. Only these two
        /// values stop the belt; any other value does nothing. The command depends on the belt
        /// type: Etongtai gets SendResultData(0, 255), Xinshijing gets serial command 3 through
        /// _logisticsBase, and all others get StopBelt(0).
        /// </summary>
        private void RollStop(int result)
        {
            if (result == 0)
            {
                LogSystem.Log.InfoFormat("[005]圆通API：发送停称的命令，条码不符合圆通规则，非法！！！");
            }
            if (result == 2)
            {
                LogSystem.Log.InfoFormat("[005]圆通API：发送停称的命令，多条符合圆通规则的条码，非法！！！");
            }
            if (result == 0 || result == 2)
            {
                // Without a belt controller nothing is sent and nothing is logged beyond the
                // reason line.
                if (_commBeltControl != null)
                {
                    if (_commBeltControl.GetBeltType() == AuxiliaryPlugin.CommBeltBase.BeltType.Etongtai)
                    {
                        if (_commBeltControl.SendResultData(0, 255, ""))
                        {
                            LogSystem.Log.InfoFormat("[006]圆通API：发送双琪停称的命令成功");
                        }
                        else
                        {
                            LogSystem.Log.InfoFormat("[006]圆通API：发送双琪停称的命令失败");
                        }
                    }
                    else if (_commBeltControl.GetBeltType() == AuxiliaryPlugin.CommBeltBase.BeltType.Xinshijing)
                    {
                        if (_logisticsBase.SetSerialportCommand(3) == 0)
                        {
                            LogSystem.Log.InfoFormat("[006]圆通API：发送欣视景停称的命令成功");
                        }
                        else
                        {
                            LogSystem.Log.InfoFormat("[006]圆通API：发送欣视景停称的命令失败");
                        }
                    }
                    else if (_commBeltControl.StopBelt(0))
                    {
                        LogSystem.Log.InfoFormat("[006]圆通API：发送停称的命令成功");
                    }
                    else
                    {
                        LogSystem.Log.InfoFormat("[006]圆通API：发送停称的命令失败");
                    }
                }
            }
        }

        #endregion

        #region 按钮点击实现

        /// <summary>
        /// Opens the settings dialog and, on OK, applies the chosen options. It swaps the active
        /// log configuration file, updates the server icon and log text, and sets the GlobalInfo
        /// mode flags. It then reloads _config and rebuilds the device status uploader.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FrmCfg frmCfg = new FrmCfg();

            // CheckOfflineModeOnce is attached only while offline mode is on, so the dialog can
            // trigger a one-off server check through its checkServer event.
            if(GlobalInfo.IsOfflineMode)
            {
                frmCfg.checkServer += new FrmCfg.CheckServer(CheckOfflineModeOnce);
            }
            

            if (frmCfg.ShowDialog() == DialogResult.OK)
            {
                // Copies one of three prepared property files over the active one: 1 selects Info,
                // 2 selects Debug, and any other value selects Error. Overwriting is enabled, so
                // the previous level is replaced.
                if(frmCfg.logger == 1)
                {
                    System.IO.File.Copy("./MvpLoggerInfo.properties", "./MvpLogger.properties", true);
                }
                else if(frmCfg.logger == 2)
                {
                    System.IO.File.Copy("./MvpLoggerDebug.properties", "./MvpLogger.properties", true);
                }
                else
                {
                    System.IO.File.Copy("./MvpLoggerError.properties", "./MvpLogger.properties", true);
                }


                if (frmCfg.IsUploadInfoSer)
                {
                    pser.BackgroundImage = global::BarcodeScaner.Properties.Resources.icon_fuwuqi_open;
                    richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "服务器使能开启！\n");
                    richTextBox1.ScrollToCaret();  //文本框滚动条跟随输出内容自动滚动
                }
                else
                {
                    pser.BackgroundImage = global::BarcodeScaner.Properties.Resources.icon_fuwuqi_close;
                    richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "服务器使能关闭！\n");
                    richTextBox1.ScrollToCaret();  //文本框滚动条跟随输出内容自动滚动
                }

                if (frmCfg.iskuaiyun)
                {
                    GlobalInfo.IsKuaiYunMode = true;
                    btnAttence.Enabled = true;
                    btnAttence.BackColor = Color.DodgerBlue;
                    btnMember.Enabled = true;
                    btnMember.BackColor = Color.DodgerBlue;
                }
                else
                {
                    GlobalInfo.IsKuaiYunMode = false;
                    btnAttence.Enabled = false;
                    btnAttence.BackColor = Color.SkyBlue;
                    btnMember.Enabled = false;
                    btnMember.BackColor = Color.SkyBlue;
                }

                // _config is read again after the dialog so that the uploader created below and
                // the timers see the values just saved.
                _config = ConfigController.DWSCfg;

                // Status upload is on unless Enable is exactly "0". Any other string, including an
                // empty one, creates and initializes a new uploader.
                if(_config.UploadDeviceStatus.Enable != "0")
                {
                    uploadDevice = new UploadDeviceStatusSDK(ref _config);
                    uploadDevice.Initialization();
                }
                else
                {
                    uploadDevice = null;
                }

                if (frmCfg.IsSortingServer)
                {
                    GlobalInfo.IsEnableSortCode = true;
                    ColumnSortCode.Visible = true;
                }
                else
                {
                    GlobalInfo.IsEnableSortCode = false;
                    ColumnSortCode.Visible = false;
                }

                if (frmCfg.IszhitongMode)
                {
                    GlobalInfo.IsZhiTongMode = true;
                }
                else
                {
                    GlobalInfo.IsZhiTongMode = false;
                }
                // The exception and return sort codes are copied only when both direct mode and
                // the sorting server are enabled. Otherwise GlobalInfo keeps its previous values.
                if (frmCfg.IszhitongMode && frmCfg.IsSortingServer)
                {
                    GlobalInfo.YiChangSortCode = frmCfg.yichangSortcode;
                    GlobalInfo.HuiLiuSortCode = frmCfg.huiliuSortcode;
                }
                if (frmCfg.IsOfflineMode)
                {
                    GlobalInfo.IsOfflineMode = true;
                    labelOffline.Text = "离线模式";
                    richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "离线模式已开启\n");
                    richTextBox1.ScrollToCaret();  //文本框滚动条跟随输出内容自动滚动
                    LogSystem.Log.Info("点击界面按钮，开启离线模式");
                }
                else
                {
                    GlobalInfo.IsOfflineMode = false;
                    labelOffline.Text = "";
                    richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "离线模式已关闭\n");
                    richTextBox1.ScrollToCaret();  //文本框滚动条跟随输出内容自动滚动
                    LogSystem.Log.Info("点击界面按钮，关闭离线模式");
                }
                
                
                
            }
            if (GlobalInfo.IsOfflineMode)
            {
                // Removing a new delegate instance works because delegate removal matches on
                // target and method, not on the object reference.
                frmCfg.checkServer -= new FrmCfg.CheckServer(CheckOfflineModeOnce);
            }
            frmCfg.Dispose();
        }

        #endregion

        #region 闪烁图标实现

        /// <summary>
        /// Each tick flips the indicator between red and transparent, so it blinks at twice the
        /// timer period.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (pcheng.BackColor == Color.Transparent)
            {
                pcheng.BackColor = Color.Red;
            }
            else
            {
                pcheng.BackColor = Color.Transparent;
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            LogSystem.Log.InfoFormat("加密狗闪烁1");
            if (pcom.BackColor == Color.Transparent)
            {
                LogSystem.Log.InfoFormat("加密狗闪烁2");
                pcom.BackColor = Color.Red;
            }
            else
            {
                LogSystem.Log.InfoFormat("加密狗闪烁3");
                pcom.BackColor = Color.Transparent;
            }
        }

        /// <summary>
        /// Blinks the camera icon by switching between the closed-camera image and no image.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            if (pcarmera.BackgroundImage == null)
            {
                pcarmera.BackgroundImage = global::BarcodeScaner.Properties.Resources.icon_xiangji_close;
            }
            else
            {
                pcarmera.BackgroundImage = null;
            }
        }

        private void timer4_Tick(object sender, EventArgs e)
        {
            if (p3Dcarmera.BackColor == Color.Transparent)
            {
                p3Dcarmera.BackColor = Color.Red;
            }
            else
            {
                p3Dcarmera.BackColor = Color.Transparent;
            }
        }

        #endregion

        #region 运行时间和未上传数据数量计时

        /// <summary>
        /// Updates the running time from beforDT on every tick. The server status label is shown
        /// only in offline mode, where it reflects GlobalInfo.IsUnblockedSer.
        /// </summary>
        private void timer5_Tick(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            TimeSpan sub = now.Subtract(beforDT);
            string h = Convert.ToString((int)sub.TotalHours);
            string m = Convert.ToString(sub.Minutes);
            string s = Convert.ToString(sub.Seconds);
            lbTime.Text = "运行时间:  " + h + " 时 " + m + " 分 " + s + " 秒";

            if (GlobalInfo.IsOfflineMode)
            {
                labelser.Visible = true;
                if (GlobalInfo.IsUnblockedSer)
                {
                    labelser.Text = "畅通";
                }
                else
                {
                    labelser.Text = "不通";
                }
            }
            else
            {
                labelser.Visible = false;
            }

            // The unsent count is refreshed only once every maxIndex ticks to keep database
            // queries rare. For example, with maxIndex 10 the query runs on every tenth tick, and
            // currentIndex goes back to 0.
            if (_config.UploadInfo.Enable == "1")
            {
                try
                {
                    currentIndex++;
                    if (currentIndex == maxIndex)
                    {
                        currentIndex = 0;
                        SQLiteParameter[] parameters = { new SQLiteParameter("@time", DbType.DateTime) };
                        parameters[0].Value = beforDT.ToString("yyyy-MM-dd HH:mm:ss");


                        // Counts rows created since the program started that are not marked
                        // uploaded, were admitted and are not abnormal. The in-memory queue is
                        // added on top.
                        object result = SQLiteHelper.GetSingle("select count(code) from uploadInfo where isUpload != '1' and isAdmittance = '1' and isAbnormal = '0' and createTime > @time limit 1 ", parameters);
                        int countlimit = 0;
                        // A null or unparsable result counts as 0, so the label still shows the
                        // queue size.
                        if (result != null) { Int32.TryParse(result.ToString(), out countlimit); }

                        totalNotUpload = _bestAllInfoItems.Count + countlimit;

                        lbNotUploadCount.Text = "未上传数据数量:  " + totalNotUpload.ToString() + " 条";
                    }


                }
                catch (Exception ex)
                {
                    LogSystem.Log.Error("统计未上传数据数量异常", ex);
                }
            }

        }

        #endregion

        #region 数据库读取线程和垃圾数据处理线程
        /// <summary>
        /// 数据库读取线程
        /// </summary>
        private void processDatabase()
        {
            // maxlengthCurr starts equal to maxlength, so the cleanup below runs on the first pass
            // and then every 200 passes. At a 500 ms sleep that is about every 100 s. Currlength
            // reaches 600 after about 5 minutes.
            int maxlength = 200;
            int maxlengthCurr = 200;
            int maxlengthCurr1 = 600;
            int Currlength = 0;
            // Runs until _runningStatus is cleared. Exceptions are logged and the loop carries on,
            // so one bad row or database error does not stop the thread.
            while (_runningStatus)
            {
                try
                {
                    //从数据库里读上传的信息
                    if ((_bestAllInfoItems.Count == 0 && _config.UploadInfo.Enable == "1") || (_config.NewYTInfo.enable == "1" && uploadYtImagItems.Count == 0))
                    {
                        SQLiteParameter[] parameters = { new SQLiteParameter("@time", DbType.DateTime) };
                        // Only rows older than two minutes are picked up, which leaves recent
                        // records to the normal live upload path.
                        parameters[0].Value = DateTime.Now.AddMinutes(-2).ToString("yyyy-MM-dd HH:mm:ss");
                        DataSet ds = null;
                        if (_config.NewYTInfo != null && _config.NewYTInfo.enable == "1")
                        {
                            // When NewYTInfo is enabled, the admittance and abnormal checks are
                            // dropped and any pending row is taken.
                            ds = SQLiteHelper.Query("select * from uploadInfo where isUpload = '0' and createTime < @time limit 1 ", parameters);
                        }
                        else
                        {
                            ds = SQLiteHelper.Query("select * from uploadInfo where isUpload = '0' and isAdmittance = '1' and isAbnormal = '0' and createTime < @time limit 1 ", parameters);
                        }

                        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                        {
                            //取出一条数据
                            string code = ds.Tables[0].Rows[0]["code"].ToString();
                            string weightStr = ds.Tables[0].Rows[0]["weight"].ToString();
                            string height = ds.Tables[0].Rows[0]["height"].ToString();
                            string length = ds.Tables[0].Rows[0]["length"].ToString();
                            string width = ds.Tables[0].Rows[0]["width"].ToString();
                            string createTimeStr = ds.Tables[0].Rows[0]["createTime"].ToString();
                            string isoffline = ds.Tables[0].Rows[0]["isOffline"].ToString();
                            string imagePath = ds.Tables[0].Rows[0]["imagePath"].ToString();
                            string opOrgCode = ds.Tables[0].Rows[0]["opOrgCode"].ToString();
                            string opCode = ds.Tables[0].Rows[0]["opCode"].ToString();
                            string snNumber = ds.Tables[0].Rows[0]["snNumber"].ToString();
                            string imgSource = ds.Tables[0].Rows[0]["imgSource"].ToString();

                            DateTime createTime;
                            // An unparsable createTime falls back to now. The status updates below
                            // use that time as their window.
                            if (!DateTime.TryParse(createTimeStr, out createTime))//日期格式转换失败
                            {
                                createTime = DateTime.Now;
                            }
                            
                            // Rows without a stored image path are not queued; they are marked
                            // '2' so the next query moves on to later rows.
                            if(imagePath == "" || imagePath == "SaveImageFunctionClose")
                            {
                                SQLiteParameter[] skipParams = { new SQLiteParameter("@code", DbType.String), new SQLiteParameter("@time", DbType.String), new SQLiteParameter("@time1", DbType.String) };
                                skipParams[0].Value = code;
                                skipParams[1].Value = createTime.ToString("yyyy-MM-dd HH:mm:ss");
                                skipParams[2].Value = createTime.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss");
                                SQLiteHelper.ExecuteSql("update uploadInfo set isUpload = '2' where code = @code and createTime > @time and createTime < @time1 ", skipParams);
                                Thread.Sleep(500);
                                continue;
                            }

                            

                            int runtimeweight;
                            // Failed parses leave 0. For example, an empty weight string gives 0,
                            // which the weight checks below treat as invalid.
                            int.TryParse(weightStr, out runtimeweight);

                            double lengthf;
                            double.TryParse(length, out lengthf);
                            double widthf;
                            double.TryParse(width, out widthf);
                            double heightf;
                            double.TryParse(height, out heightf);

                            CodeEventArgs item = new CodeEventArgs();
                            item.Weight = runtimeweight;
                            item.VolumeInfo.length = lengthf;
                            item.VolumeInfo.width = widthf;
                            item.VolumeInfo.height = heightf;
                            item.CodeList = new List<string>();
                            item.BarcodeTime = createTime;
                            item.isOffline = isoffline;
                            item.imgPath = imagePath;
                            item.opOrgCode = opOrgCode;
                            item.opCode = opCode;
                            item.snNumber = snNumber;
                            item.imgSource = imgSource;

                            // Stored codes are joined with '_'. Splitting drops empty parts, so
                            // "A__B" yields ["A","B"].
                            string[] codes = code.Split('_');
                            foreach (string codestr in codes)
                            {
                                if (!string.IsNullOrEmpty(codestr))
                                {
                                    item.CodeList.Add(codestr);
                                }
                            }

                            // With NewYTInfo enabled, the item goes to the image upload queue
                            // without any weight or size filter.
                            if (_config.NewYTInfo != null && _config.NewYTInfo.enable == "1")
                            {
                                uploadYtImagItems.Add(item);
                            }
                            else
                            {
                                //如果是快运模式,剔除超出称量以上的包裹
                                if (GlobalInfo.IsKuaiYunMode)
                                {
                                    // Freight mode accepts weights strictly between 0 and 100000.
                                    // Anything else marks every row with this code abnormal, so
                                    // the row is not selected again.
                                    if (item.Weight > 0 && item.Weight < 100000)
                                    {

                                    }
                                    else//快运
                                    {
                                        StringBuilder sb = new StringBuilder();
                                        sb.Append("update uploadInfo set isAbnormal = '1' where code = @code ");
                                        SQLiteParameter[] parameter = { new SQLiteParameter("@code", DbType.String) };
                                        parameter[0].Value = code;
                                        SQLiteHelper.ExecuteSql(sb.ToString(), parameter);
                                        LogSystem.Log.InfoFormat("单号：{0}，快运重量异常，不重传：{1}", AppendString(ref item.CodeList), (item.Weight / 1000.0));
                                        // Waiting here slows the loop after a rejected row,
                                        // because continue skips the sleep at the end of the pass.
                                        Thread.Sleep(500);
                                        continue;
                                    }
                                }
                                else if (!GlobalInfo.IsZhiTongMode)
                                {
                                    // Outside direct mode, express weights must be above 0 and at
                                    // most GlobalInfo.maxvalidweight. Failing rows are marked
                                    // abnormal by code.
                                    if (item.Weight <= 0 || item.Weight > GlobalInfo.maxvalidweight)//可能超重
                                    {
                                        StringBuilder sb = new StringBuilder();
                                        sb.Append("update uploadInfo set isAbnormal = '1' where code = @code ");
                                        SQLiteParameter[] parameter = { new SQLiteParameter("@code", DbType.String) };
                                        parameter[0].Value = code;
                                        SQLiteHelper.ExecuteSql(sb.ToString(), parameter);
                                        LogSystem.Log.InfoFormat("单号：{0}，快递重量异常，不重传：{1}", AppendString(ref item.CodeList), (item.Weight / 1000.0));
                                        Thread.Sleep(500);
                                        continue;
                                    }
                                }
                                
                                if (!GlobalInfo.IsZhiTongMode)
                                {
                                    //体积上传过滤
                                    if (item.VolumeInfo.length <= 0 || item.VolumeInfo.width <= 0 || item.VolumeInfo.height <= 0 || item.VolumeInfo.length >= GlobalInfo.maxvalidlength)
                                    {
                                        StringBuilder sb = new StringBuilder();
                                        sb.Append("update uploadInfo set isAbnormal = '1' where code = @code and createTime > @time and createTime < @time1");
                                        SQLiteParameter[] parameter = { new SQLiteParameter("@code", DbType.String), new SQLiteParameter("@time", DbType.String), new SQLiteParameter("@time1", DbType.String) };
                                        parameter[0].Value = code;
                                        parameter[1].Value = item.BarcodeTime.ToString("yyyy-MM-dd HH:mm:ss");
                                        parameter[2].Value = item.BarcodeTime.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss");
                                        SQLiteHelper.ExecuteSql(sb.ToString(), parameter);
                                        LogSystem.Log.InfoFormat("单号：{0}，体积异常，不重传：L {1}，W {2}，H {3}",
                                            AppendString(ref item.CodeList),
                                            item.VolumeInfo.length,
                                            item.VolumeInfo.width,
                                            item.VolumeInfo.height);
                                        Thread.Sleep(500);
                                        continue;
                                    }
                                }
                                // Only items that pass every enabled filter reach the queue read
                                // by the upload path and counted by timer5_Tick.
                                _bestAllInfoItems.Add(item);
                            }


                            LogSystem.Log.InfoFormat("从数据库取出：条码： {0} 重量：{1}kg 体积 L：{2}mm W：{3}mm H：{4}mm 数据,是否离线扫描： {5}",
                                    AppendString(ref item.CodeList), item.Weight / 1000.0,
                                    item.VolumeInfo.length, item.VolumeInfo.width, item.VolumeInfo.height, item.isOffline);

                            //修改该数据已经上传
                            StringBuilder stringBuilder = new StringBuilder();
                            // Status '2' marks the row as handed to the queue, so the next query
                            // (isUpload = '0') will not return it again. The same one-second
                            // window as above picks the row.
                            stringBuilder.Append("update uploadInfo set isUpload = '2' where code = @code and createTime > @time and createTime < @time1 ");
                            SQLiteParameter[] parameters1 = { new SQLiteParameter("@code", DbType.String), new SQLiteParameter("@time", DbType.String), new SQLiteParameter("@time1", DbType.String) };
                            parameters1[0].Value = code;
                            parameters1[1].Value = item.BarcodeTime.ToString("yyyy-MM-dd HH:mm:ss");
                            parameters1[2].Value = item.BarcodeTime.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss");
                            SQLiteHelper.ExecuteSql(stringBuilder.ToString(), parameters1);

                        }
                    }
                    if (maxlengthCurr == maxlength)
                    {
                        maxlengthCurr = 0;
                        StringBuilder stringBuilder = new StringBuilder();
                        // Deletes rows older than seven days. With info upload on, only uploaded
                        // rows (isUpload '1') are removed, so pending ones survive. Otherwise
                        // every old row is removed.
                        if (_config.UploadInfo.Enable == "1")
                        {
                            LogSystem.Log.Info("[百世]删除数据库数据");
                            stringBuilder.Append("delete from uploadInfo where createTime < @Time and isUpload = '1' ");
                        }
                        else
                        {
                            LogSystem.Log.Info("[Norrarel]删除数据库数据");
                            stringBuilder.Append("delete from uploadInfo where createTime < @Time");
                        }
                        SQLiteParameter[] parameters = { new SQLiteParameter("@Time", DbType.DateTime) };
                        parameters[0].Value = DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd HH:mm:ss");
                        SQLiteHelper.ExecuteSql(stringBuilder.ToString(), parameters);
                    }

                    // Every 600 passes, rows in state '3' are set back to '0' so the query above
                    // picks them up and they are retried.
                    if (Currlength == maxlengthCurr1 && _config.UploadInfo.Enable == "1")
                    {
                        Currlength = 0;
                        StringBuilder stringBuilder1 = new StringBuilder();
                        stringBuilder1.Append("update uploadInfo set isUpload = '0' where isUpload = '3' ");
                        SQLiteHelper.ExecuteSql(stringBuilder1.ToString());
                    }

                    maxlengthCurr++;
                    Currlength++;
                    Thread.Sleep(500);
                }
                catch (Exception ex)
                {
                    LogSystem.Log.Error("processDatabase异常", ex);
                    Thread.Sleep(500);
                }
            }
        }
        #endregion

        #region 判断是否发送停称的命令

        /// <summary>
        /// Each tick sends a stop command to the belt and records when the belt went from running
        /// to stopped. An Etongtai belt with StopBeltStatus of 0 or less falls through to the
        /// generic StopBelt(0, "") branch.
        /// </summary>
        private void timer6_Tick(object sender, EventArgs e)
        {
            if (_commBeltControl != null)
            {
                LogSystem.Log.InfoFormat("定时器，向称发送停止命令");
                //通知称量进行实时状态判断
                if (_commBeltControl.GetBeltType() == AuxiliaryPlugin.CommBeltBase.BeltType.Etongtai && StopBeltStatus > 0)
                {
                    _commBeltControl.SendResultData(0, StopBeltStatus, "");
                }
                else if (_commBeltControl.GetBeltType() == AuxiliaryPlugin.CommBeltBase.BeltType.Xinshijing)
                {
                    _logisticsBase.SetSerialportCommand(3);
                }
                else
                {
                    StopBelt(0, "");
                }

                // stopBeltTime is set only on the running-to-stopped transition, so repeated ticks
                // keep the first stop time.
                if (BeltRunStatus == true)
                {
                    BeltRunStatus = false;
                    stopBeltTime = DateTime.Now;
                }

            }
        }
        #endregion

        #region 发送给创新的服务器;
        /// <summary>
        /// Sends each code as a series of named window messages: weight, length, width, height and
        /// volume first, then the barcode with flag 1. There are short pauses between messages and
        /// 100 ms between parcels. Only the result of the last barcode message is returned, and an
        /// empty code list returns 0.
        /// </summary>
        private int sendWndMessage(CodeEventArgs e)
        {
            int ret = 0;
            double weight;
            foreach (string code in e.CodeList)
            {
                // Values are scaled and formatted with two decimals. For example, a weight of 2340
                // becomes "2.34", a length of 305 becomes "30.50" and a volume of 12000 becomes
                // "12.00".
                weight = (e.Weight / 1000.0);
                LogSystem.Log.InfoFormat("天天系统：发送包裹信息： code{0}", code);
                ret = _logisticsBase.WndSendMsg("weight.dat", weight.ToString("0.00"), 0);//发送重量，称重机发送数据
                Thread.Sleep(10);
                ret = _logisticsBase.WndSendMsg("length.dat", (e.VolumeInfo.length / 10.0).ToString("0.00"), 0);
                Thread.Sleep(10);
                ret = _logisticsBase.WndSendMsg("width.dat", (e.VolumeInfo.width / 10.0).ToString("0.00"), 0);
                Thread.Sleep(10);
                ret = _logisticsBase.WndSendMsg("height.dat", (e.VolumeInfo.height / 10.0).ToString("0.00"), 0);
                Thread.Sleep(10);
                ret = _logisticsBase.WndSendMsg("volume.dat", (e.VolumeInfo.volume / 1000.0).ToString("0.00"), 0);
                Thread.Sleep(10);
                ret = _logisticsBase.WndSendMsg("barcode.dat", code, 1);//发送条码，条码枪发送数据
                LogSystem.Log.InfoFormat("天天系统：完成发送： code{0}，weight{1},volume{2}", code, weight.ToString("0.00"), (e.VolumeInfo.volume / 1000.0).ToString("0.00"));
                Thread.Sleep(100);
            }
            return ret;
        }
        #endregion

        #region 创建当前地址文件夹
        /// <summary>
        /// 创建当前地址文件夹
        /// </summary>
        /// <param name="baseDir"></param>
        /// <param name="currentDate"></param>
        /// <returns></returns>
        private string createYTDir(string baseDir, DateTime currentDate)
        {
            try
            {
                // Makes sure the base folder and a daily subfolder named in yyyy_MM_dd form exist,
                // and returns the daily path.
                string currentDir = baseDir;

                if (!Directory.Exists(currentDir))
                {
                    Directory.CreateDirectory(currentDir);
                }

                currentDir = currentDir + "\\" + currentDate.ToString("yyyy_MM_dd");
                if (!Directory.Exists(currentDir))
                {
                    Directory.CreateDirectory(currentDir);
                }

                return currentDir;
            }
            catch (Exception ex)
            {
                LogSystem.Log.Error("createDir创建圆通文件夹发生异常", ex);
                return _config.ImageInfo.SaveWaybillPath;
            }
        }

        /// <summary>
        /// 创建当前地址文件夹
        /// </summary>
        /// <param name="baseDir"></param>
        /// <param name="currentDate"></param>
        /// <returns></returns>
        private string createDir(string baseDir, DateTime currentDate)
        {
            try
            {
                //文件路径为年月日时，年就为四位数，月为两位数，日为两位数
                string currentDir = baseDir + "\\" + currentDate.Year.ToString("D4");
                if (!Directory.Exists(currentDir))
                {
                    Directory.CreateDirectory(currentDir);
                }

                currentDir = currentDir + "\\" + currentDate.Month.ToString("D2");
                if (!Directory.Exists(currentDir))
                {
                    Directory.CreateDirectory(currentDir);
                }

                currentDir = currentDir + "\\" + currentDate.Day.ToString("D2");
                if (!Directory.Exists(currentDir))
                {
                    Directory.CreateDirectory(currentDir);
                }

                return currentDir;
            }
            catch (Exception ex)
            {
                LogSystem.Log.Error("createDir创建文件夹发生异常", ex);
                return _config.ImageInfo.SaveWaybillPath;
            }
        }
        #endregion
    }
}
