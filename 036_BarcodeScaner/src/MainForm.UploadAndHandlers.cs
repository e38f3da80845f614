/*
 * Runs the station window's background work and UI handlers. One loop uploads cleared parcel
 * photos listed in the uploadInfo table, then flags each row and deletes the file. Another loop
 * probes the server every five minutes and sets GlobalInfo.IsUnblockedSer for offline mode. Timers
 * send the tcpQueue one barcode at a time, push a per-hour rate to the LED display and sync the
 * system clock, while a callback parses pipeline numbers from TCP text, queues them and echoes a
 * framed parcel ID back. Background loops write to the log box only through Invoke, because they
 * run off the UI thread.
 */
using AppLib;
using AuxiliaryPlugin;
using BarcodeScaner.Plugin;
using BarcodeScaner.Properties;
using BarcodeService;
using CommonLib;
using GEENKCommissioned;
using HttpClient;
using LogisticsBaseCLib.Model;
using log4net;
using MEFIIH;
using Newtonsoft.Json;
using QUALATOR.Api;
using QUALATOR.Model;
using BRANEREN;
using SharedMemory;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Media;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using ThridLibray;
using WinLed;
using ZbarBarcodeScaner;
using ConnStatus = HttpClient.ConnStatus;
using DWSSDK = HttpClient.DWSSDK;
using File = System.IO.File;
using Font = System.Drawing.Font;
using FormWindowState = System.Windows.Forms.FormWindowState;
using InnerGridRowColumn = AppLib.InnerGridRowColumn;
using MessageBox = System.Windows.Forms.MessageBox;
using Socket = System.Net.Sockets.Socket;

namespace BarcodeScaner
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 上传图片线程
        /// </summary>
        private void bestUploadImage()
        {
            // Runs for the life of the process; each pass handles at most one row, and the catch
            // below keeps one failure from ending the loop.
            while (true)
            {
                try
                {
                    // Both hours are inclusive, so beginHour 8 and endHour 20 allow uploads from
                    // 08:00 through 20:59; outside that window the pass only waits 500 ms.
                    if (DateTime.Now.Hour >= beginHour && DateTime.Now.Hour <= endHour)
                    {
                        SQLiteParameter[] ten = new SQLiteParameter[] {
                            new SQLiteParameter("@time", DbType.DateTime)
                        };
                        // Only rows created more than two minutes ago qualify; for example, at
                        // 10:15:00 the cutoff is 10:14:00.
                        ten[0].Value = DateTime.Now.AddMinutes(-2).ToString("yyyy-MM-dd HH:mm:ss");
                        // Picks one row that was admitted but whose image is not yet uploaded; the
                        // limit of 1 makes each pass handle a single parcel.
                        DataSet ds = SQLiteHelper.Query("select * from uploadInfo where isUploadImage = '0' and isAdmittance = '1' and createTime < @time limit 1 ", ten);
                        if (ds.Tables.Count > 0) {
                            if(ds.Tables[0].Rows.Count > 0)
                            { 
                                // goodId is a form field, so each upload gets a fresh 32-character
                                // hex id, which stays visible to other members until the next
                                // upload replaces it.
                                goodId = Guid.NewGuid().ToString().Replace("-", "");
                                string code = ds.Tables[0].Rows[0]["code"].ToString();
                                string createTime = ds.Tables[0].Rows[0]["createTime"].ToString();
                                string imgPath = ds.Tables[0].Rows[0]["imagePath"].ToString();
                                // An unparsable createTime falls back to now; the one-second
                                // update window below then will not match the stored row, so its
                                // flag is left unchanged.
                                var result = DateTime.TryParse(createTime, out var createDateTime);
                                if (!result)
                                {
                                    createDateTime = DateTime.Now;
                                }
                                // One row can hold several barcodes joined by underscores; for
                                // example, code "A_B" uploads barcodes A and B with the image name
                                // "A_B.jpg".
                                var barCodes = code.Split('_');
                                var timeStamp = GetCurMiliSec(createDateTime);
                                var imgName = code + ".jpg";
                                
                                // img stays null when the file is missing, and the row is skipped
                                // without being marked, so the same row is picked again on the
                                // next pass.
                                Image img = null;
                                if (File.Exists(imgPath))
                                {
                                    img = Image.FromFile(imgPath);
                                }

                                if (img == null)
                                {
                                    LogSystem.Log.InfoFormat("图片文件不存在，单号： {0}，图片路径： {1}", code, imgPath);
                                    continue;
                                }
                                // A return value of 0 is treated as success; any other value
                                // leaves the row eligible for a retry.
                                int result1;
                                try { result1 = _bestUploadSDK.UploadImage(goodId, barCodes, img, imgName, timeStamp); } catch { img.Dispose(); throw; }
                                if (result1 == 0)
                                {
                                    LogSystem.Log.InfoFormat("百世API：条码： {0} 准入，上传图片成功， 图片名称：{1} ，时间戳：{2}", code, imgName, timeStamp); 
                                    // The flag updates only happen when SQLite saving is enabled;
                                    // with it off, an uploaded row keeps isUploadImage '0'.
                                    if (GlobalInfo.IsSave2SQLite)
                                    {
                                        var sb = new StringBuilder();
                                        // The code plus a one-second createTime window narrows the
                                        // update to this parcel's row even if the same code was
                                        // scanned at other times.
                                        sb.Append("update uploadInfo set isUploadImage = '1' where code = @code and createTime > @time and createTime < @time1");
                                        SQLiteParameter[] cmdParameters = new SQLiteParameter[]
                                        {
                                        new SQLiteParameter("@code", DbType.String),
                                        new SQLiteParameter("@time", DbType.String),
                                        new SQLiteParameter("@time1", DbType.String)
                                        };
                                        cmdParameters[0].Value = code;
                                        cmdParameters[1].Value = createDateTime.ToString("yyyy-MM-dd HH:mm:ss");
                                        // For a createTime of 10:15:30 the window is strictly
                                        // between 10:15:30 and 10:15:31.
                                        cmdParameters[2].Value = createDateTime.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss");
                                        SQLiteHelper.ExecuteSql(sb.ToString(), cmdParameters);
                                    }

                                    // Image.FromFile keeps the file open until the image is
                                    // disposed, so disposal has to come before the delete; the
                                    // sleeps give the handle time to be released.
                                    try
                                    {
                                        Thread.Sleep(100);
                                        if (img != null)
                                        {
                                            img.Dispose();
                                        }

                                        Thread.Sleep(200);
                                        
                                        if (File.Exists(imgPath))
                                        {
                                            // Deleting the photo after a successful upload means
                                            // the row cannot find its file again, so success is
                                            // final for that parcel.
                                            GlobalFunction.DoAbsoluteDeleteFile(imgPath);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failed delete is only logged; the database flag is
                                        // already set, so the upload is not repeated.
                                        LogSystem.Log.Error("上传成功后删除图片失败 " + imgPath, ex);
                                    }
                                    
                                }
                                else
                                {
                                    // On failure the flag is written back to '0', so the row stays
                                    // in the queue and is retried after the two-minute cutoff
                                    // still holds.
                                    LogSystem.Log.InfoFormat("百世API：条码： {0} 准入，上传图片失败， 图片名称：{1} ，时间戳：{2}", code, imgName, timeStamp);
                                    img.Dispose();
                                    if (GlobalInfo.IsSave2SQLite)
                                    {
                                        var sb = new StringBuilder();
                                        sb.Append("update uploadInfo set isUploadImage = '0' where code = @code and createTime > @time and createTime < @time1");

                                        SQLiteParameter[] cmdParameters = new SQLiteParameter[]
                                        {
                                        new SQLiteParameter("@code", DbType.String),
                                        new SQLiteParameter("@time", DbType.String),
                                        new SQLiteParameter("@time1", DbType.String)
                                        };
                                        cmdParameters[0].Value = code;
                                        cmdParameters[1].Value = createDateTime.ToString("yyyy-MM-dd HH:mm:ss");
                                        cmdParameters[2].Value = createDateTime.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss");
                                        SQLiteHelper.ExecuteSql(sb.ToString(), cmdParameters);
                                    }
                                }

                            }
                            else
                            {
                                // When no row is ready the loop waits a second, on top of the 500
                                // ms below, to avoid polling the database constantly.
                                Thread.Sleep(1000);
                            }
                         }
                    }
                    Thread.Sleep(500);
                }
                catch (Exception ex)
                {
                    // The exception skips the 500 ms sleep, so a failure that keeps repeating
                    // retries at once.
                    LogSystem.Log.Error("bestUploadImage发生异常", ex);
                }
            }
        }

        /// <summary>
        /// Polls the server every five minutes for the life of the process and records whether it
        /// is reachable in GlobalInfo.IsUnblockedSer.
        /// </summary>
        private void CheckOfflineMode()
        {
            while (true)
            {
                try
                {
                    string packageNum = string.Empty;
                    string result = string.Empty;
                    List<string> Codelist = new List<string>();
                    // Sends a fixed pair of codes as a probe; only the reply text matters, and the
                    // integer result is not checked.
                    Codelist.Add("405326021717");
                    
                    Codelist.Add("400226021717");
                    var resultInt = _checkOfflineSDK.Admittance(Codelist.ToArray(), ref result, ref packageNum);
                    
                    // The server counts as reachable only when the reply text contains the
                    // expected marker; a null or different reply counts as unreachable.
                    if(result != null && result.Contains("上传多个"))
                    {
                        // 服务器畅通
                        GlobalInfo.IsUnblockedSer = true;
                        LogSystem.Log.Info("离线模式开启，服务器畅通");
                        // Invoke runs the append on the UI thread and blocks this loop until it
                        // has finished.
                        this.Invoke(new Action(() =>
                        {
                            this.richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "离线模式开启，服务器畅通" + "\n");
                            this.richTextBox1.ScrollToCaret();
                        }));

                    }
                    else
                    {
                        // 服务器不通
                        GlobalInfo.IsUnblockedSer = false;
                        LogSystem.Log.Info("离线模式开启，服务器不通");
                        this.Invoke(new Action(() =>
                        {
                            this.richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "离线模式开启，服务器不通" + "\n");
                            this.richTextBox1.ScrollToCaret();
                        }));
                    }
                    
                }
                catch (Exception ex)
                {
                    // An exception leaves IsUnblockedSer at its previous value; the sleep below
                    // still runs, so the next probe is five minutes later.
                    LogSystem.Log.Error("执行CheckOfflineMode异常", ex);
                }
                // 1000 * 60 * 5 ms is 300,000 ms, which is five minutes.
                Thread.Sleep(1000 * 60 * 5);
            }
        }

        /// <summary>
        /// Runs the same probe once and returns true only when the reply contains the marker; an
        /// exception returns false but leaves IsUnblockedSer unchanged.
        /// </summary>
        private bool CheckOfflineModeOnce()
        {
            try
            {
                string packageNum = string.Empty;
                string result = string.Empty;
                List<string> Codelist = new List<string>();
                Codelist.Add("405326021717");

                Codelist.Add("400226021717");
                var resultInt = _checkOfflineSDK.Admittance(Codelist.ToArray(), ref result, ref packageNum);

                if (result != null && result.Contains("上传多个"))
                {
                    // 服务器畅通
                    GlobalInfo.IsUnblockedSer = true;
                    LogSystem.Log.Info("服务器畅通，自动关闭离线模式");

                    return true;
                }
                else
                {
                    // 服务器不通
                    GlobalInfo.IsUnblockedSer = false;
                    LogSystem.Log.Info("服务器不通，自动开启离线模式");

                    return false;
                }

            }
            catch (Exception ex)
            {
                LogSystem.Log.Error("执行CheckOfflineMode异常", ex);
            }
            return false;
        }


        /// <summary>
        /// Opens the member dialog modally, passing the upload SDK and the configured pipeline;
        /// when the SDK is not created it only shows a message.
        /// </summary>
        private void btnMember_Click(object sender, EventArgs e)
        {
            if (_bestUploadSDK == null)
            {
                System.Windows.Forms.MessageBox.Show("请确定服务器开启，并运行程序！");
                return;
            }
            FrmMemberInput frm = new FrmMemberInput(_bestUploadSDK, _config.UploadInfo.PipeLine);
            frm.ShowDialog();
        }

        /// <summary>
        /// Same guard and modal pattern as btnMember_Click, for the attendance dialog.
        /// </summary>
        private void btnAttence_Click(object sender, EventArgs e)
        {
            if (_bestUploadSDK == null)
            {
                System.Windows.Forms.MessageBox.Show("请确定服务器开启，并运行程序！");
                return;
            }
            FrmAttenceInput frm = new FrmAttenceInput(_bestUploadSDK, _config.UploadInfo.PipeLine);
            frm.ShowDialog();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                // Caps the maximized size at the primary screen's working area plus 10 pixels in
                // width and 1 in height, then swaps the button image to match the new state.
                this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width + 10, Screen.PrimaryScreen.WorkingArea.Height + 1);
                this.WindowState = FormWindowState.Maximized;
                button2.BackgroundImage = Resources.common_btn_suoxiao_n;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
                button2.BackgroundImage = Resources.common_btn_huifu_n;
            }
        }

        /// <summary>
        /// Ends the app by killing its own process, which also stops the endless background loops
        /// that would otherwise keep it alive.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            Process id = Process.GetCurrentProcess();
            id.Kill();
            id.WaitForExit();
            Application.Exit();
        }

        /// <summary>
        /// Stores the form location and cursor position as the drag origin; a maximized form is
        /// restored first so it can be moved.
        /// </summary>
        private void panel6_MouseDown(object sender, MouseEventArgs e)
        {
            if(this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            mPoint = this.Location;
            mousePoint = System.Windows.Forms.Control.MousePosition;
        }

        private void panel6_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                var mousePointEnd = System.Windows.Forms.Control.MousePosition;
                // Moves the form by the cursor's offset from the drag origin; form (100,50), press
                // at (300,200) and cursor at (310,190) give a location of (110,40).
                this.Location = new Point(this.mPoint.X + mousePointEnd.X - this.mousePoint.X, this.mPoint.Y + mousePointEnd.Y - this.mousePoint.Y);
            }
        }

        /// <summary>
        /// Toggles between restored and maximized, using the same size cap as button2.
        /// </summary>
        private void panel6_DoubleClick(object sender, EventArgs e)
        {
            if(this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
                return;
            }
            this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width + 10, Screen.PrimaryScreen.WorkingArea.Height + 1);
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Safe to call from background threads: Invoke marshals the append to the UI thread and
        /// blocks the caller until it has finished.
        /// </summary>
        public void MsgBoxTextShow(string str)
        {
            this.Invoke(new Action(() =>
            {
                richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + str + "\n");
                richTextBox1.ScrollToCaret();
            }));
        }

        private void label17_Click(object sender, EventArgs e)
        {
            // Clears the message box only after the user confirms with OK.
            var result = MessageBox.Show("是否确认删除消息栏？", "", MessageBoxButtons.OKCancel);
            if (result != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            this.richTextBox1.Clear();
        }

        /// <summary>
        /// Sends at most one queued barcode per tick, in FIFO order, and only after it has aged
        /// TcpSendInterval milliseconds.
        /// </summary>
        private void timerTcp_Tick(object sender, EventArgs e)
        {
            if (tcpQueue.Count > 0)
            {
                var res = tcpQueue.Peek();
                var now = DateTime.Now;
                // With an interval of 500 ms, a barcode stamped at 10:00:00.000 is held on a tick
                // at 10:00:00.300, since 300 is less than 500.
                if ((now - ConvertStringToDateTime(res.codeTimeStamp.ToString())).TotalMilliseconds < GlobalInfo.TcpSendInterval)
                {
                    return;
                }
                var State = SendTcp2(res, true);
                
                // The item is dequeued only on success, so a failed send is retried on the next
                // tick and holds back every barcode behind it.
                if (State)
                {
                    tcpQueue.Dequeue();
                    LogSystem.Log.InfoFormat("向tcp服务器发送条码成功： {0}", AppendString(ref res.CodeList));
                }
            }
        }

        /// <summary>
        /// Load reads the sound file synchronously before Play, so a bad path throws here, while
        /// Play itself returns without waiting for the sound.
        /// </summary>
        private void playsound(string path)
        {
            player.SoundLocation = path;
            player.Load();
            player.Play();
        }

        /// <summary>
        /// Acts once every sendledtime ticks: after it runs, count is reset to 0 and then increased
        /// to 1, so with sendledtime 3 it runs on every third tick.
        /// </summary>
        private void timerSendLed_Tick(object sender, EventArgs e)
        {
            if (count == GlobalInfo.sendledtime)
            {
                var timenow = DateTime.Now;
                var timestr = timenow.ToString("yyyy-MM-dd HH:mm:ss ");
                SQLiteParameter[] cmdParameters = new SQLiteParameter[]
                {
                    new SQLiteParameter("@time", DbType.DateTime)
                };
                cmdParameters[0].Value = beforDT.ToString("yyyy-MM-dd HH:mm:ss");
                // Counts parcels whose createTime lies in the last selecetsqltime minutes, with
                // the bounds written into the SQL text as formatted strings.
                object resultObj = SQLiteHelper.GetSingle("select count(code) from uploadInfo where createTime between '" + DateTime.Now.AddMinutes(-1 * GlobalInfo.selecetsqltime).ToString("yyyy-MM-dd HH:mm:ss") + "' and  '" + timestr + "'", cmdParameters);
                int count1 = 0;
                if(resultObj != null)
                {
                    int.TryParse(resultObj.ToString(), out count1);
                }
                    LogSystem.Log.InfoFormat("当前时间为:{0}，指定时间内包裹数为:{1}", timestr, count1);
                // Scales the window count to a per-hour rate with integer division; 25 parcels in
                // 10 minutes give 150. selecetsqltime must not be 0, or the division throws.
                GlobalInfo.timeRate = count1*60 / GlobalInfo.selecetsqltime;
                LogSystem.Log.InfoFormat("实时效率为:{0}", GlobalInfo.timeRate);
                // The display receives eight integers: 1, then the rate, then six zeros; Write
                // returning 0 is treated as success.
                var ledstr = new int[8] { 1, GlobalInfo.timeRate, 0, 0, 0, 0, 0, 0 };
                if (0 == MenLed.Write(ledstr, 0, 8))
                {
                    LogSystem.Log.InfoFormat("发送实时效率成功！");
                }
                else
                {
                    LogSystem.Log.InfoFormat("发送实时效率失败！");
                }
                count = 0;
            }
            count++;


        }

        /// <summary>
        /// webdt is only used when getWebTime returns true; on success the fetched time is
        /// converted to a Systemtime and set as the local clock.
        /// </summary>
        private void timergetwebtime_Tick(object sender, EventArgs e)
        {
            DateTime webdt = DateTime.Now;


            if (GetWebTime.getWebTime(ref webdt))
            {
                LogSystem.Log.InfoFormat("从服务器获取时间成功！时间为：" + webdt.ToString("yyyy-MM-dd HH:mm:ss"));
                Systemtime timenow = new Systemtime();
                timenow.FromDateTime(webdt);
                GetWebTime.SetLocalTime(ref timenow);
                LogSystem.Log.InfoFormat("时间同步成功！");
            }
            else
            {
                LogSystem.Log.InfoFormat("时间同步失败！");
            }
        }

        /// <summary>
        /// Flattens underscore-joined codes in place; for example, ["A_B", "C"] becomes ["A", "B",
        /// "C"], and "A__B" yields an empty entry between A and B.
        /// </summary>
        private void SlipCodelist(ref List<string> codelist) 
        {
            List<string> code = new List<string>();//条码集合
            for (int j = 0; j < codelist.Count; j++)
            {
                //格式化条码
                string[] codearry = codelist[j].Split('_');
                for (int i = 0; i < codearry.Length; i++)
                {
                    code.Add(codearry[i]);
                }
            }
            // Clearing the old list before swapping the reference also empties it for anyone else
            // who still holds it.
            codelist.Clear();
            codelist = code;
        }

        
        /// <summary>
        /// 接收流水号回调
        /// </summary>
        /// <param name="pepiline"></param>
        private void ReceivePepiline(string pepiline) 
        {
            try
            {
                LogSystem.Log.InfoFormat("[HP]远航服务器返回的流水号信息：" + pepiline);
                // Only messages of 24 characters or fewer are parsed; longer ones are logged and
                // ignored.
                if (pepiline.Length <= 24)
                {
                    // For "C12|MG|3450x" the parcel ID is "12", the text between "C" and "|M", and
                    // the pipeline number is "345", the text between "G|" and the first "0x" after
                    // it.
                    string parcel_ID = MidStrEx_New(pepiline, "C", "|M");//包裹ID
                    string pipelineCode = MidStrEx_New(pepiline, "G|", "0x");//流水号
                    if (!pipelineCode.Equals("") && !parcel_ID.Equals(""))
                    {   
                        LogSystem.Log.InfoFormat("[HP]成功解析到流水号：" + pipelineCode + "  包裹ID：" + parcel_ID);
                        long timeStamp = GetCurMiliSec();
                        //存储到流水号缓存
                        VelmeroPipelineStruct alpis = new VelmeroPipelineStruct(pipelineCode,timeStamp);
                        // The pipeline number is queued with the current millisecond timestamp
                        // before the send, so it stays queued even if the send below throws.
                        _pipelineItems.Enqueue(alpis);
                        //格式化ID发送到LED
                        byte[] relay = new byte[256];
                        // The frame is 0x02, the ID characters, "|", 0x06, 0x03; each char keeps
                        // only its low byte, and the 24-character limit keeps it well inside 256
                        // bytes.
                        relay[0] = 0x02;
                        int falg = 1;
                        parcel_ID = parcel_ID + "|";
                        for (int i = 0; i < parcel_ID.Length; i++)
                        {
                            relay[falg++] = (byte)parcel_ID[i];
                        }
                        relay[falg++] = 0x06;
                        relay[falg++] = 0x03;
                        // Copies falg + 1 bytes, so one trailing zero byte is sent too; ID "12"
                        // gives 02 '1' '2' '|' 06 03 00, which is seven bytes.
                        byte[] relay_final = new byte[falg + 1];
                        Array.Copy(relay, 0, relay_final, 0, falg + 1);
                        velmero_TcpClient.socket.Send(relay_final);
                                                
                    }
                }
            }
            catch (Exception e)
            {
                LogSystem.Log.InfoFormat("远航服务器接收函数发生异常：" + e.ToString());
            }
        }

        /// <summary>
        /// Returns the text between the first startstr and the first endstr after it; a missing
        /// marker returns "", and an exception such as a null source is swallowed and also returns
        /// "".
        /// </summary>
        public static string MidStrEx_New(string sourse, string startstr, string endstr)
        {
            string result = string.Empty;
            try
            {
                //计算起始位置 
                int startindex = sourse.IndexOf(startstr);
                if (startindex == -1)
                {
                    return result;
                }
                //开始位置向后移动GetStard个字符（即要截取的字串的起始位置）
                string tmpstr = sourse.Substring(startindex + startstr.Length);
                int endindex = tmpstr.IndexOf(endstr);//判断  
                if (endindex == -1)
                {
                    return result;
                }
                result = tmpstr.Remove(endindex);//这就是结果字符串
            }
            catch (Exception ex)
            {

            }
            return result;
        }

        protected override void WndProc(ref System.Windows.Forms.Message me)
        {
            switch (me.Msg)
            {
                // Reacts only to message 786 with WParam 100, the same id passed to
                // UnRegisterHotHey in MainForm_Leave; every message still reaches base.WndProc
                // below.
                case 786:
                    {
                        IntPtr hotKey = me.WParam;
                        if(hotKey.ToInt32() == 100)
                        {
                            // Toggles visibility; a form shown again from a minimized state comes
                            // back maximized, and IsFormHide tracks the state across presses.
                            if(!IsFormHide)
                            {
                                this.Hide();
                                this.IsFormHide = true;
                            }
                            else
                            {
                                this.Show();
                                if(this.WindowState == FormWindowState.Minimized)
                                {
                                    this.WindowState = FormWindowState.Maximized;
                                }
                                this.IsFormHide = false;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }

            base.WndProc(ref me);
        }

        private void MainForm_Leave(object sender, EventArgs e)
        {
            // Releases hot key id 100 with this window's handle, so the toggle in WndProc stops
            // working after the form loses focus.
            HotKeys.UnRegisterHotHey(this.Handle, 100);
        }
        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
