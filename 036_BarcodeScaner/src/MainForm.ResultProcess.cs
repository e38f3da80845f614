/*
 * Turns each camera result into belt commands, records, uploads and screen updates, one result at
 * a time on a worker loop. Each parcel arrives twice: first as an OutputResult 0 callback that
 * carries only barcodes, then as an OutputResult 1 callback that carries weight and volume. The
 * first pass settles on a barcode, stopping the belt and waiting for a replacement when the code
 * is unread or rejected, and leaves that code in norrarelInfo, manualBarcodeQueue and ytobarcode. The
 * second pass reads those back, checks weight and volume, restarts the belt, picks a chute and
 * sends the parcel to the configured outputs. _excelDataList, imageQueue, _dgvBindingData and
 * several GlobalInfo values are shared with the rest of the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Newtonsoft.Json;
using System.Threading;
using System.Windows.Forms;
using BarcodeScaner.Control;
using System.Collections.Concurrent;
using System.Linq;
using static AuxiliaryPlugin.LastDiscernInfo;
using static BarcodeScaner.GlobalSetFunction;
using static AuxiliaryPlugin.CommBelt;
using System.Threading.Tasks;
using AuxiliaryPlugin;
using System.Runtime.InteropServices;
using System.Data.SQLite;
namespace BarcodeScaner
{
    public partial class MainForm : Form
    {
        #region 处理条码结果线程
        /// <summary>
        /// The locals declared before the loop outlive single iterations, which is how the
        /// barcode-only pass hands its settled code to the later weight/volume pass; only the
        /// clears and dequeues shown below reset them.
        /// </summary>
        private void ResultProcess()
        {
            // Holds the code settled in the barcode-only pass until the weight/volume pass
            // dequeues it for the second talbevelpro report; it is cleared at the start of every
            // barcode-only pass, so at most one code waits at a time.
            Queue<string> norrarelInfo = new Queue<string>();
            // Carries a replacement or "noread" code from the barcode-only pass to the
            // weight/volume pass; the same queue object is also handed to ShowExceptionInfo there.
            var manualBarcodeQueue = new Queue<string>();
            // Reset to false on every barcode-only pass; the NewYTInfo volume check in the
            // weight/volume pass runs only while it is true.
            bool isStop = false;  //圆通添加
            // Code chosen on the NewYTInfo path in the barcode-only pass: the first accepted code,
            // a code taken from talbevelpro.bmQueue, or "noread"; the weight/volume pass reuses it
            // for its second report.
            string ytobarcode = "";//圆通条码新增
            try
            {
                // Each iteration handles one result; an exception inside it is logged by the inner
                // handler and the loop goes on with the next result.
                while (_runningStatus)
                {
                    try
                    {
                        // OutputResult 0 is the barcode-only callback and OutputResult 1 the
                        // callback with weight and volume; any other value falls through both
                        // branches and only waits out the pause at the end.
                        CommonStruct.CodeEventArgs barcodeResult = _barcodeResultItems.Take();

                        //先发送停秤命令
                        if (barcodeResult.OutputResult == 0)
                        {
                            //新增圆通图像绘制
                            if (_config.NewYTInfo != null && _config.NewYTInfo.enable == "1")
                            {
                                //画原图 6000*4096原图宽高
                                if (barcodeResult.CodeList[0] != "noread" && barcodeResult.AreaList.Count > 0)
                                {
                                    // Draws onto a 24-bit copy rather than the camera image
                                    // itself, so the copy can stay in pictureBoxPic after the
                                    // original is disposed further down in this pass.
                                    Bitmap bmp = new Bitmap(barcodeResult.OriginalImage.Width, barcodeResult.OriginalImage.Height, PixelFormat.Format24bppRgb);
                                    using (Graphics graph = Graphics.FromImage(bmp))
                                    {
                                        graph.DrawImage(barcodeResult.OriginalImage, 0, 0);
                                        //画笔绘制 可选
                                        Brush brush = new SolidBrush(Color.Green);
                                        // Each AreaList entry is a Point array; DrawLines joins
                                        // consecutive points with a 10-pixel green line and does
                                        // not close the shape back to its first point.
                                        Pen pen = new Pen(brush, 10);
                                        for (var i = 0; i < barcodeResult.AreaList.Count; i++)
                                        {
                                            Point[] Point = barcodeResult.AreaList[i];
                                            graph.DrawLines(pen, Point);
                                        }
                                        pen.Dispose();
                                        brush.Dispose();
                                    }
                                    LogSystem.Log.Info("[Norrarel]DrawImagehandle:指定句柄区域绘制原图");
                                    // Control properties must be set on the UI thread, so the swap
                                    // goes through Invoke, which returns only after the delegate
                                    // has run; the previous image is disposed first so each
                                    // displayed frame is released when replaced.
                                    this.Invoke(new Action(() =>
                                    {
                                        var temPictureBox = new PictureBox();
                                        temPictureBox.Image = bmp;
                                        if (pictureBoxPic.Image != null)
                                            pictureBoxPic.Image.Dispose();
                                        pictureBoxPic.Image = temPictureBox.Image;
                                        pictureBoxPic.SizeMode = PictureBoxSizeMode.CenterImage;
                                    }));
                                }
                                //热插拔相机包裹触发超时赋值noread
                                if (barcodeResult.CodeList[0] == "noread")
                                {
                                    // Here the unmodified camera image is shown rather than a
                                    // copy, because nothing is drawn on it.
                                    LogSystem.Log.Info("[Norrarel]DrawImagehandle:指定句柄区域绘制原图");
                                    this.Invoke(new Action(() =>
                                    {
                                        var temPictureBox = new PictureBox();
                                        temPictureBox.Image = barcodeResult.OriginalImage;
                                        if (pictureBoxPic.Image != null)
                                            pictureBoxPic.Image.Dispose();
                                        pictureBoxPic.Image = temPictureBox.Image;
                                        pictureBoxPic.SizeMode = PictureBoxSizeMode.CenterImage;
                                    }));
                                    // Ends this pass for a "noread" under NewYTInfo: no record,
                                    // belt command or upload is made, and the dispose step further
                                    // down is bypassed, so the image that pictureBoxPic now shows
                                    // stays usable.
                                    continue;
                                }

                            }
                            //热插拔相机包裹触发超时赋值noread
                            LogSystem.Log.InfoFormat("[NorrarelTime]包裹触发时间： {0}", ConvertStringToDateTime(barcodeResult.codeTimeStamp.ToString()).ToString("yyyy - MM - dd hh: mm:ss,fff"));
                            // Clearing IsBeltRecovery on every new barcode makes the wait loops
                            // below wait for a recovery signal that arrives after this parcel, not
                            // one left over from an earlier stop.
                            if (_commBeltControl != null) _commBeltControl.IsBeltRecovery = false;//当条码过来，将IsBeltRecovery设置为false
                            isStop = false;  //当条码过来，将isStop设置为false
                            // Drops any code that the previous weight/volume pass did not consume,
                            // so norrarelInfo only ever holds the newest barcode.
                            norrarelInfo.Clear();
                            LogSystem.Log.Info(DateTime.Now.ToString("yyyy - MM - dd hh: mm:ss,fff") + "[NorrarelTime]回调得到[仅条码]" + AppendString(ref barcodeResult.CodeList));
                            // When _bestBarcodeItems has been closed for adding, the whole
                            // barcode-settling block is skipped and the result goes straight on to
                            // image disposal and the uploads.
                            if (!_bestBarcodeItems.IsAddingCompleted)
                            {
                                // Only a single "noread" entry counts as unread; a list with
                                // several codes, even if one of them is "noread", goes to the read
                                // branch.
                                if (barcodeResult.CodeList.Count() == 1 && barcodeResult.CodeList[0] == "noread")
                                {
                                    // Outside IsZhiTongMode the belt is stopped and a replacement
                                    // is sought; in IsZhiTongMode the else branch just records
                                    // "noread" and lets the parcel pass without a stop or a
                                    // prompt.
                                    if (!GlobalInfo.IsZhiTongMode)
                                    {
                                        // The list is emptied so that each branch below adds
                                        // exactly the one code it settles on; the manual-entry
                                        // branch adds none, so its record carries an empty barcode
                                        // list.
                                        barcodeResult.CodeList.Clear();
                                        if (_commBeltControl != null)
                                        {
                                            // The stop command depends on the belt type: LangDong
                                            // gets SendResultData with DelayStopCmd + 100 and
                                            // value 8, HongYang gets serial command 3, HongDa gets
                                            // no stop here, and every other type goes through
                                            // StopBelt with the same delay.
                                            if (CommBeltBase.BeltType.LangDong == _commBeltControl.GetBeltType())
                                            {
                                                _commBeltControl.SendResultData(_config.LangDongController.DelayStopCmd + 100, 8, "");
                                            }
                                            else if (CommBeltBase.BeltType.HongYang == _commBeltControl.GetBeltType())
                                            {
                                                _logisticsBase.SetSerialportCommand(3);
                                            }
                                            else if (CommBeltBase.BeltType.HongDa != _commBeltControl.GetBeltType())
                                            {
                                                StopBelt(_config.LangDongController.DelayStopCmd + 100, "noread");
                                            }
                                            // 如果是转动状态 停秤 ，不是3秒内回调noigread 会变成转动状态
                                            if (BeltRunStatus)
                                            {
                                                BeltRunStatus = false;
                                                stopBeltTime = DateTime.Now;
                                            }
                                        }
                                        if (GlobalInfo.Isabnormalprompt)
                                        {
                                            playsound(this.abnormalSoundPath);//异常提示
                                        }
                                        //收到noread 补码请求
                                        if (_config.NewYTInfo != null && _config.NewYTInfo.enable == "1")
                                        {
                                            // YtoutputType decides what happens to an unread
                                            // parcel: "2" blocks until talbevelpro supplies a
                                            // replacement or the belt recovers, while "4" and any
                                            // other value accept "noread" and move on.
                                            if (GlobalInfo.YtoutputType == "4")
                                            {
                                                barcodeResult.CodeList.Clear();
                                                barcodeResult.CodeList.Add("noread");
                                                ytobarcode = "noread";
                                                LogSystem.Log.Info("[Norrarel]Noread:快手模式不补条码，继续下一条，条码为noread");
                                            }
                                            else if (GlobalInfo.YtoutputType == "2")
                                            {
                                                talbevelpro.SendPackErrorState("1");//分支1：发送条码错误请求一次
                                                LogSystem.Log.Info("[Norrarel]Noread:条码为noread,发送补码请求");
                                                // Old entries in bmQueue are discarded before
                                                // polling starts, so only replies that arrive from
                                                // now on can end the wait.
                                                talbevelpro.bmQueue.Clear();
                                                int i = 1;
                                                string SendNum;
                                                // Polls without pausing until either a valid
                                                // replacement appears in talbevelpro.bmQueue, which
                                                // is filled outside this loop, or the belt reports
                                                // recovery; no other result is processed while it
                                                // spins.
                                                while (true)
                                                {
                                                    // On recovery, queued results are discarded one per
                                                    // pass while more than one is waiting; then the loop
                                                    // exits with "noread" and sends state "9". With
                                                    // three results waiting, two passes each take one,
                                                    // and the third pass sees Count 1 and exits.
                                                    if (_commBeltControl.IsBeltRecovery)//检查皮带秤复位信号，用于结束循环，程序继续运行
                                                    {
                                                        //防止缓冲区出现一直满的情况
                                                        if (_barcodeResultItems.Count > 1)
                                                        {
                                                            _barcodeResultItems.Take();
                                                        }
                                                        else
                                                        {
                                                            LogSystem.Log.InfoFormat("[Norrarel]Noread: 接收到皮带秤复位信息，程序继续运行，当前复位信号为:{0}", _commBeltControl.IsBeltRecovery ? 1 : 0);
                                                            SendNum = "noread";
                                                            talbevelpro.SendPackErrorState("9");//分支4，发送条码错误请求：异常恢复请求
                                                            break;
                                                        }
                                                    }
                                                    if (talbevelpro.bmQueue.Count > 0)
                                                    {
                                                        SendNum = talbevelpro.bmQueue.Dequeue();
                                                        // IsNorrarelCode decides acceptance; a rejected entry
                                                        // counts as another attempt and triggers a new state
                                                        // "1" request. Because i starts at 1, the first
                                                        // rejected reply is logged as attempt 2.
                                                        if (IsNorrarelCode(SendNum))
                                                        {
                                                            LogSystem.Log.Info("获取到合格的条码" + SendNum + "停止等待，程序继续运行");
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            i++;
                                                            talbevelpro.SendPackErrorState("1");//分支1：发送条码错误请求
                                                            LogSystem.Log.InfoFormat("[Norrarel]Noread:补码,获取到的补码{0}，不符合圆通基本条件过来，第{1}次请求补码", SendNum, i);
                                                        }
                                                    }

                                                }

                                                // The chosen code, or "noread" after recovery, goes
                                                // into ytobarcode for the second report, into
                                                // manualBarcodeQueue for the weight/volume pass, and
                                                // into the list recorded below.
                                                ytobarcode = SendNum;
                                                manualBarcodeQueue.Enqueue(SendNum);
                                                barcodeResult.CodeList.Add(SendNum);
                                                LogSystem.Log.InfoFormat("[Norrarel]Noread: 获取到补码信息:{0}", SendNum);
                                            }
                                            else
                                            {
                                                barcodeResult.CodeList.Clear();
                                                barcodeResult.CodeList.Add("noread");
                                                ytobarcode = "noread";
                                                LogSystem.Log.Info("[Norrarel]Noread:快手和狂扫模式不补条码，继续下一条，条码为noread");
                                            }
                                        }
                                        else if (ckbManualBarcode.CheckState == CheckState.Checked)
                                        {
                                            //在触发区是否持续发送停秤命令
                                            if (_config.LangDongController.IsContinueSendStop == "1")
                                            {
                                                // StopBeltStatus is set to 8 before timer6 is
                                                // started through Invoke; the weight/volume stops
                                                // below use the same pair, with their fault bits as
                                                // the value.
                                                StopBeltStatus = 8;
                                                this.Invoke(new Action(() => timer6.Start()));

                                            }
                                            //记录补码时间
                                            this.Invoke(new Action(() =>
                                            {
                                                // Opens the manual-entry panel with an empty text
                                                // box and stamps the current time; nothing is queued
                                                // here, so the weight/volume pass finds no code from
                                                // this branch in manualBarcodeQueue.
                                                PanelManualBarccode.Visible = true;
                                                labelManualBarcodeTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                                                textBoxBarcode.Text = string.Empty;
                                                ktpbtimefistfram.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                                            }));
                                        }
                                        else
                                        {
                                            // Without manual entry the parcel continues as
                                            // "noread", and the same value is queued so the
                                            // weight/volume pass can restore it.
                                            manualBarcodeQueue.Enqueue("noread");
                                            barcodeResult.CodeList.Add("noread");//没有开自动补条码和快手就默认发送noread给客户端
                                        }
                                    }
                                    else
                                    {
                                        barcodeResult.CodeList.Clear();//置空胜利通 noread条码为空的逻辑
                                        manualBarcodeQueue.Enqueue("noread");
                                        barcodeResult.CodeList.Add("noread");
                                    }
                                    // Every unread parcel produces a record with status
                                    // ManualBarcode and both the barcode and timestamp update bits
                                    // set. It is built under locker because other code holding the
                                    // same lock also works on _excelDataList.
                                    lock (locker)
                                    {
                                        CommonStruct.ExcelDataStruct newExcelDataStruct = new CommonStruct.ExcelDataStruct();
                                        newExcelDataStruct.Barcode.AddRange(barcodeResult.CodeList);
                                        newExcelDataStruct.TimeStamp = barcodeResult.BarcodeTime;
                                        newExcelDataStruct.UpdateStatus = newExcelDataStruct.UpdateStatus | (int)CommonStruct.ExcelDataStatus.UpdateBarcode | (int)CommonStruct.ExcelDataStatus.UpdateTimeStamp;
                                        newExcelDataStruct.BarcodeStatus = CommonStruct.enumBarcodeStatus.ManualBarcode;
                                        _excelDataList.Add(newExcelDataStruct);
                                    }
                                }
                                else
                                {
                                    /* -------------------------新增圆通逻辑------------------------- */
                                    if (_config.NewYTInfo != null && _config.NewYTInfo.enable == "1")
                                    {
                                        // SlipCodelist rewrites the list in place before the
                                        // regRule check.
                                        SlipCodelist(ref barcodeResult.CodeList);
                                        List<string> tmpresult = new List<string>();
                                        bool flag = false;
                                        // If any code matches regRule, the whole list is kept, not
                                        // only the codes that match, and its first entry becomes
                                        // the code. With ["A","B"], where only "B" matches,
                                        // tmpresult is ["A","B"] and ytobarcode becomes "A".
                                        for (int i = 0; i < barcodeResult.CodeList.Count; i++)
                                        {
                                            if (regRule(barcodeResult.CodeList[i]))
                                            {
                                                flag = true;
                                            }
                                        }
                                        if (!flag)
                                        {
                                            LogSystem.Log.InfoFormat("[NORRAREL]Barcode 被正则表达式过滤掉");
                                        }
                                        else
                                        {
                                            tmpresult.AddRange(barcodeResult.CodeList);
                                        }
                                        // manualstatus records whether a code was accepted; when
                                        // none was, YtoutputType decides below whether to wait for
                                        // a replacement or fall back.
                                        bool manualstatus = false;
                                        //进行过滤，不准入补码错误，
                                        if (tmpresult.Count > 0)
                                        {
                                            barcodeResult.CodeList.Clear();
                                            manualstatus = true;
                                            ytobarcode = tmpresult[0];
                                            barcodeResult.CodeList.Add(tmpresult[0]); //若能够补到正确的码就进行上传 
                                        }
                                        //添加圆通补码逻辑
                                        if (!manualstatus)
                                        {
                                            //补码逻辑
                                            if (GlobalInfo.YtoutputType == "2")
                                            {
                                                // Follows the unread handling above: the list is
                                                // emptied, the belt is stopped according to its
                                                // type, the prompt sounds, and the loop blocks on
                                                // talbevelpro.bmQueue or belt recovery.
                                                LogSystem.Log.InfoFormat("[Norrarel]afterCheck noread: 条码{0}经过基本过滤及准入校验后条码信息为:noread,需要进行补码操作", AppendString(ref barcodeResult.CodeList));
                                                barcodeResult.CodeList.Clear();
                                                if (_commBeltControl != null)
                                                {
                                                    if (CommBeltBase.BeltType.LangDong == _commBeltControl.GetBeltType())
                                                    {
                                                        _commBeltControl.SendResultData(_config.LangDongController.DelayStopCmd + 100, 8, "");
                                                    }
                                                    else if (CommBeltBase.BeltType.HongYang == _commBeltControl.GetBeltType())
                                                    {
                                                        _logisticsBase.SetSerialportCommand(3);
                                                    }
                                                    else if (CommBeltBase.BeltType.HongDa != _commBeltControl.GetBeltType())
                                                    {
                                                        StopBelt(_config.LangDongController.DelayStopCmd + 100, "noread");
                                                    }
                                                    // 如果是转动状态 停秤 ，不是3秒内回调 会变成转动状态
                                                    if (BeltRunStatus)
                                                    {
                                                        BeltRunStatus = false;
                                                        stopBeltTime = DateTime.Now;
                                                    }
                                                }
                                                if (GlobalInfo.Isabnormalprompt)
                                                {
                                                    playsound(this.abnormalSoundPath);//异常提示
                                                }
                                                LogSystem.Log.Info("[Norrarel]afterCheck noread,发送补码请求，等待补码");
                                                talbevelpro.bmQueue.Clear();        //补码请求接受队列，将之前补码队列进行清空
                                                talbevelpro.SendPackErrorState("1");//分支1：发送条码错误请求一次
                                                int i = 1;
                                                string SendNum;
                                                while (true)
                                                {
                                                    // The same recovery drain as above: extra queued
                                                    // results are taken off one per pass, and the loop
                                                    // exits with "noread" only once at most one result
                                                    // is waiting.
                                                    if (_commBeltControl.IsBeltRecovery)//检查皮带秤复位信号，用于结束循环，程序继续运行
                                                    {
                                                        //防止缓冲区出现一直满的情况
                                                        if (_barcodeResultItems.Count > 1)
                                                        {
                                                            _barcodeResultItems.Take();
                                                        }
                                                        else
                                                        {
                                                            LogSystem.Log.InfoFormat("[Norrarel]Noread: 接收到皮带秤复位信息，程序继续运行，当前复位信号为:{0}", _commBeltControl.IsBeltRecovery ? 1 : 0);
                                                            SendNum = "noread";
                                                            talbevelpro.SendPackErrorState("9");//分支4，发送条码错误请求：异常恢复请求
                                                            break;
                                                        }
                                                    }
                                                    if (talbevelpro.bmQueue.Count > 0)//检查补码队列
                                                    {
                                                        SendNum = talbevelpro.bmQueue.Dequeue();
                                                        if (IsNorrarelCode(SendNum))
                                                        {
                                                            LogSystem.Log.Info("获取到合格的条码" + SendNum + "停止等待，程序继续运行");
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            i++;
                                                            talbevelpro.SendPackErrorState("1");//分支1：发送条码错误请求
                                                            LogSystem.Log.InfoFormat("[Norrarel]afterCheck noread:补码,获取到的补码{0}，不符合圆通基本条件过来，第{1}次请求补码，继续等待补码", SendNum, i);
                                                        }
                                                    }
                                                }
                                                //检查条码
                                                ytobarcode = SendNum;
                                                // Unlike the unread branch, this replacement is not
                                                // put into manualBarcodeQueue; the weight/volume
                                                // pass reaches it through ytobarcode and norrarelInfo
                                                // instead.
                                                barcodeResult.CodeList.Add(SendNum);
                                                //补码报语音
                                                if (GlobalInfo.Iscodeprompt)
                                                {
                                                    playsound(this.successSoundPath);//条码提示音
                                                }

                                            }
                                            else if (GlobalInfo.YtoutputType == "4")//allin（快手模式）
                                            {
                                                ytobarcode = "noread";
                                                barcodeResult.CodeList.Add("noread");

                                            }
                                            else
                                            {
                                                // With other YtoutputType values, "noread" goes both
                                                // to the second talbevelpro report and to the local
                                                // record.
                                                LogSystem.Log.Info("[Norrarel]CheckCodes:检验当前条码不准入,不上传圆通界面，本地显示noread");
                                                ytobarcode = "noread";
                                                barcodeResult.CodeList.Add("noread");//若补不到正确的码就上传noread，本地客户端也显示noread
                                            }
                                        }
                                    }

                                    // A read parcel is recorded with only the barcode update bit
                                    // set; unlike the unread record above, it gets no timestamp
                                    // bit and no ManualBarcode status.
                                    lock (locker)
                                    {
                                        CommonStruct.ExcelDataStruct newExcelDataStruct = new CommonStruct.ExcelDataStruct();
                                        newExcelDataStruct.Barcode.AddRange(barcodeResult.CodeList);
                                        newExcelDataStruct.TimeStamp = barcodeResult.BarcodeTime;
                                        newExcelDataStruct.UpdateStatus = newExcelDataStruct.UpdateStatus | (int)CommonStruct.ExcelDataStatus.UpdateBarcode;
                                        _excelDataList.Add(newExcelDataStruct);
                                    }
                                }

                                //昆山最优SDK校验条码
                                if (_bestUploadSDK != null)
                                {
                                    // Adds the code list object itself to _bestBarcodeItems; it is
                                    // taken back later in this same pass just before
                                    // bestCheckAdmittance.
                                    _bestBarcodeItems.Add(barcodeResult.CodeList);
                                }

                                // sendcode "2" puts the barcode into tcpQueue instead of sending
                                // it now. The queue is capped at 50 entries, and a result that
                                // arrives when it already holds 50 is dropped with a note in
                                // richTextBox1.
                                if (_config.TcpClientInfo != null && _config.TcpClientInfo.Enable == "1" && _config.TcpClientInfo.sendcode == "2"
                                    && TcpClient != null)
                                {
                                    if (tcpQueue.Count < 50)
                                    {
                                        tcpQueue.Enqueue(barcodeResult);
                                        LogSystem.Log.InfoFormat("向tcpQueue中插入条码： {0}", AppendString(ref barcodeResult.CodeList));
                                    }
                                    else
                                    {
                                        this.Invoke(new Action(() =>
                                        {
                                            richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "服务器异常，缓存数据大于50，不再多做缓存！" + "\n");
                                            richTextBox1.ScrollToCaret();

                                        }));
                                    }
                                }
                            }

                            // The barcode-only pass no longer needs either image once the drawn
                            // copy is on screen, so both are released here; the weight/volume pass
                            // keeps its images in imageQueue instead.
                            if (barcodeResult.OriginalImage != null)
                            {
                                barcodeResult.OriginalImage.Dispose();
                            }
                            if (barcodeResult.waybillImage != null)
                            {
                                barcodeResult.waybillImage.Dispose();
                            }



                            //昆山最优SDK检验是否准入
                            if (_bestUploadSDK != null)
                            {
                                // Takes back the list added to _bestBarcodeItems earlier in this
                                // pass and runs the admittance check on it.
                                List<string> barcodeInfo = _bestBarcodeItems.Take();
                                bestCheckAdmittance(barcodeInfo);
                            }
                            if (comm != null)
                            {
                                // Writes one image entry for each code through GEENKDWWriterImage,
                                // passing an empty second argument.
                                foreach (var item in barcodeResult.CodeList)
                                {
                                    GEENKDWWriterImage(item, String.Empty);//向西安公司SDK写入图片
                                }
                            }
                            //圆通API上传
                            if (_config.TalbevelInfo != null && _config.TalbevelInfo.Enable == "1")
                            {
                                LogSystem.Log.InfoFormat("[001]圆通API：第一次上报[仅条码]： {0}", AppendString(ref barcodeResult.CodeList));
                                // The true argument marks this as the first, barcode-only report;
                                // the weight/volume pass calls SendMessage again with false.
                                SendMessage(barcodeResult, true);
                            }
                            /* -------------------------新增圆通逻辑------------------------- */
                            if (_config.NewYTInfo != null && _config.NewYTInfo.enable == "1")
                            {
                                // The settled code is queued in norrarelInfo for the weight/volume
                                // pass, which sends it again together with the measurements.
                                LogSystem.Log.InfoFormat("[NORRAREL]NorrarelValidCode encode Code is:{0}.\n", ytobarcode);
                                //添加圆通发送逻辑
                                //保存第一次上报包裹信息
                                norrarelInfo.Enqueue(ytobarcode);
                                isStop = true;
                            }
                            //TCP模块上传
                            if (_config.TcpClientInfo != null && _config.TcpClientInfo.Enable == "1" && _config.TcpClientInfo.sendcode == "1"
                                && TcpClient != null)
                            {
                                LogSystem.Log.InfoFormat("[001]tcp发送条码： {0}", AppendString(ref barcodeResult.CodeList));
                                // sendcode "1" sends the barcode right away with the true flag;
                                // the second TCP send in the weight/volume pass is controlled
                                // separately by sendweightvolumecode.
                                SendTcp(barcodeResult, true);
                            }
                            LogSystem.Log.InfoFormat("[06]结束条码回调处理： {0}", AppendString(ref barcodeResult.CodeList));
                            // numOfCode counts only passes whose first code is not "noread".
                            if (barcodeResult.CodeList.Count > 0 && barcodeResult.CodeList[0] != "noread")
                            {
                                GlobalInfo.numOfCode++;
                            }
                        }
                        else if (barcodeResult.OutputResult == 1)
                        {
                            // showExceptionInfo carries this result and manualBarcodeQueue to the
                            // dialog, display and upload steps later in this pass; its flags start
                            // as not manual, admitted and not abnormal.
                            ShowExceptionInfo showExceptionInfo = new ShowExceptionInfo();
                            showExceptionInfo.barcodeResult = barcodeResult;
                            showExceptionInfo.manualBarcodeQueue = manualBarcodeQueue;
                            // A weight/volume callback whose first code is "noread" stops here,
                            // with nothing recorded, sent or displayed.
                            if (barcodeResult.CodeList[0] == "noread")//圆通第二次条码不补发包裹信息
                            {
                                barcodeResult.OriginalImage?.Dispose();
                                barcodeResult.waybillImage?.Dispose();
                                continue;
                            }
                            // isMeetRequire becomes false on a weight or volume fault; that keeps
                            // the result out of the upload queue (outside IsZhiTongMode) and
                            // suppresses the second talbevelpro report. installBeltExecptionCount
                            // collects fault bits: 0x02 for weight, 0x04 for volume, and 0x01 for
                            // extra barcodes on LangDong.
                            bool isMeetRequire = true;
                            int installBeltExecptionCount = 0;
                            showExceptionInfo.strErrMsg = "";
                            showExceptionInfo.isManualBarcode = "0";
                            showExceptionInfo.isAdmittance = "1";
                            showExceptionInfo.isAbnormal = "0";//第二次条码回调先赋值为0，一旦有报错置位1分拣到回流格口
                            LogSystem.Log.InfoFormat(DateTime.Now.ToString("yyyy - MM - dd hh: mm:ss,fff") + "[NorrarelTime]回调得到[条码重量体积]： {0}", AppendString(ref barcodeResult.CodeList));

                            /* ------------------圆通API上传-------------------------- */
                            if (_config.NewYTInfo != null && _config.NewYTInfo.enable == "1")
                            {
                                // On the NewYTInfo path, faults are reported to talbevelpro as
                                // states "3", "4" and "5" and only errorSendStatus keeps track of
                                // them. installBeltExecptionCount stays 0, so the stop-and-dialog
                                // block after this section does not run for this path.
                                bool errorSendStatus = false;
                                if (_config.ControlInfo.IscheckWeight == "1")
                                {
                                    // Weight is in the unit that the reports divide by 1000 to get
                                    // kg. A weight of 0 or less is a fault, and the upper limit is
                                    // 100000 in IsKuaiYunMode and GlobalInfo.maxvalidweight
                                    // otherwise; in IsKuaiYunMode, 120000 is over the limit.
                                    if (barcodeResult.Weight <= 0)
                                    {
                                        LogSystem.Log.InfoFormat("[NorrarelErr]packetInfoCheck:圆通上报包裹无重量错误信息,barcode is :{0}", AppendString(ref barcodeResult.CodeList));
                                        talbevelpro.SendPackErrorState("3");//包裹无重量分支3
                                        errorSendStatus = true;
                                    }
                                    if (GlobalInfo.IsKuaiYunMode)
                                    {
                                        if (barcodeResult.Weight > 100000)
                                        {
                                            LogSystem.Log.InfoFormat("[NorrarelErr]packetInfoCheck:圆通上报包裹超重错误信息,barcode is :{0}", AppendString(ref barcodeResult.CodeList));
                                            talbevelpro.SendPackErrorState("4");//包裹超重重量分支4
                                            errorSendStatus = true;
                                        }
                                    }
                                    else if (barcodeResult.Weight > GlobalInfo.maxvalidweight)
                                    {
                                        LogSystem.Log.InfoFormat("[NorrarelErr]packetInfoCheck:圆通上报包裹超重错误信息,barcode is :{0}", AppendString(ref barcodeResult.CodeList));
                                        talbevelpro.SendPackErrorState("4");//包裹超重重量分支4
                                        errorSendStatus = true;
                                    }
                                }
                                if (_config.ControlInfo.IsCheckVolume == "1")
                                {
                                    if (isStop)
                                    {
                                        // A volume fault is any dimension of 0 or less, or a
                                        // length at or above GlobalInfo.maxvalidlength; width and
                                        // height have no upper bound here.
                                        if (barcodeResult.VolumeInfo.length <= 0 || barcodeResult.VolumeInfo.width <= 0 || barcodeResult.VolumeInfo.height <= 0 || barcodeResult.VolumeInfo.length >= GlobalInfo.maxvalidlength)
                                        {
                                            LogSystem.Log.InfoFormat("[NorrarelErr]packetInfoCheck:圆通上报包裹无体积错误信息,barcode is :{0}", AppendString(ref barcodeResult.CodeList));
                                            talbevelpro.SendPackErrorState("5");//体积无重量分支5
                                            errorSendStatus = true;
                                        }
                                    }
                                }
                                // Only YtoutputType "2" stops the belt on a fault; with other
                                // types the states are reported and the parcel continues with
                                // isMeetRequire still true.
                                if (GlobalInfo.YtoutputType == "2")
                                {
                                    if (errorSendStatus)
                                    {
                                        LogSystem.Log.InfoFormat("[NorrarelErr]重量体积异常: 包裹{0}有重量或体积报错,需要进行停皮带秤操作", AppendString(ref barcodeResult.CodeList));
                                        if (_commBeltControl != null)
                                        {
                                            if (CommBeltBase.BeltType.LangDong == _commBeltControl.GetBeltType())
                                            {
                                                _commBeltControl.SendResultData(_config.LangDongController.DelayStopCmd + 100, 8, "");
                                            }
                                            else if (CommBeltBase.BeltType.HongYang == _commBeltControl.GetBeltType())
                                            {
                                                _logisticsBase.SetSerialportCommand(3);
                                            }
                                            else if (CommBeltBase.BeltType.HongDa != _commBeltControl.GetBeltType())
                                            {
                                                StopBelt(_config.LangDongController.DelayStopCmd + 100, "noread");
                                            }
                                            // 如果是转动状态 停秤 ，不是3秒内回调noigread 会变成转动状态
                                            if (BeltRunStatus)
                                            {
                                                BeltRunStatus = false;//新增编辑，体积重量异常后向秤发启动命令无法启动秤
                                                stopBeltTime = DateTime.Now;
                                            }
                                        }
                                        //在触发区是否持续发送停秤命令
                                        if (_config.LangDongController.IsContinueSendStop == "1")
                                        {
                                            StopBeltStatus = 8;
                                            this.Invoke(new Action(() => timer6.Start()));

                                        }
                                        //这里设置圆通是否接受复位的阻塞队列
                                        do { } while (!_commBeltControl.IsBeltRecovery);
                                        isMeetRequire = false;
                                        LogSystem.Log.InfoFormat("[NorrarelErr]重量体积异常: 接收到皮带秤复位信息，称继续运行，当前复位信号为:{0}", _commBeltControl.IsBeltRecovery ? 1 : 0);
                                        talbevelpro.SendPackErrorState("9");//分支9，发送条码错误请求：异常恢复请求
                                    }
                                }
                            }
                            else
                            {
                                // Outside NewYTInfo the checks set bits instead of sending states;
                                // weight is checked before volume, so isAbnormal below reflects
                                // weight faults only.
                                if (_config.ControlInfo != null && _config.ControlInfo.IscheckWeight == "1")
                                {
                                    if (barcodeResult.Weight <= 0)
                                    {
                                        // Both weight limits OR in the same bit, so a parcel that
                                        // fails two weight checks still carries just 0x02, while
                                        // the message text grows with each failed check.
                                        installBeltExecptionCount |= 0x02;
                                        showExceptionInfo.strErrMsg += "包裹无重量；";
                                    }
                                    if (GlobalInfo.IsKuaiYunMode)
                                    {
                                        /* 快运模式重量放大到100kg */
                                        if (barcodeResult.Weight > 100000)
                                        {
                                            installBeltExecptionCount |= 0x02;
                                            showExceptionInfo.strErrMsg += "包裹重量异常>100KG；";
                                        }
                                    }
                                    else if (barcodeResult.Weight > GlobalInfo.maxvalidweight)
                                    {
                                        installBeltExecptionCount |= 0x02;
                                        showExceptionInfo.strErrMsg += "包裹重量异常>50KG；";
                                    }
                                }
                                // isAbnormal is set before the volume check runs, so a volume-only
                                // fault leaves it at "0"; in IsZhiTongMode it is not set here at
                                // all.
                                if (installBeltExecptionCount != 0 && !GlobalInfo.IsZhiTongMode)
                                {
                                    showExceptionInfo.isAbnormal = "1";//第二次条码回调先赋值为0，一旦有报错置位1分拣到回流格口
                                }
                                if (_config.ControlInfo != null && _config.ControlInfo.IsCheckVolume == "1")
                                {
                                    if (barcodeResult.VolumeInfo.length <= 0 || barcodeResult.VolumeInfo.width <= 0 ||
                                                    barcodeResult.VolumeInfo.height <= 0 || barcodeResult.VolumeInfo.length >= GlobalInfo.maxvalidlength)
                                    {
                                        // A volume fault adds 0x04; together with a weight fault
                                        // the value becomes 0x06.
                                        installBeltExecptionCount |= 0x04;
                                        showExceptionInfo.strErrMsg += "包裹无体积；";
                                    }

                                }

                                // Any fault bit sends the parcel to GlobalInfo.HuiLiuSortCode by
                                // overwriting the shared CurrentSortCode, which the chute send and
                                // the grid row read later in this pass. When the sorting server is
                                // enabled, a note is also added to richTextBox1.
                                if (installBeltExecptionCount != 0)
                                {
                                    isMeetRequire = false;
                                    if (_config.SortingServerInfo != null && _config.SortingServerInfo.Enable == "1")
                                    {
                                        //当重量体积出现异常，不向分拣机发送格口号
                                        this.Invoke(new Action(() =>
                                        {
                                            richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "重量或体积出现异常，不会向分拣机发送格口号！" + "\n");
                                            richTextBox1.ScrollToCaret();

                                        }));
                                    }
                                    //重量体积异常分拣到回流格口
                                    GlobalInfo.CurrentSortCode = GlobalInfo.HuiLiuSortCode;
                                }
                            }
                            /* ------------------圆通API上传-------------------------- */
                            if (_commBeltControl != null && installBeltExecptionCount != 0 && !GlobalInfo.IsZhiTongMode)
                            {
                                //停秤
                                LogSystem.Log.InfoFormat("体积重量异常弹框，异常提示为：{0}", showExceptionInfo.strErrMsg);
                                if (GlobalInfo.Isabnormalprompt)
                                {
                                    playsound(this.abnormalSoundPath);//异常提示
                                }
                                if (CommBeltBase.BeltType.LangDong == _commBeltControl.GetBeltType())
                                {
                                    List<string> barcodeList = barcodeResult.CodeList;
                                    // On LangDong, more than one code is also flagged as a barcode
                                    // fault with 0x01, so two codes and no weight give 0x03. The
                                    // first SendResultData carries an empty code; after the
                                    // dialog, the same bits are sent again with the first code.
                                    if (barcodeList.Count > 1)
                                    {
                                        installBeltExecptionCount |= 0x01;
                                        showExceptionInfo.strErrMsg += "条码异常；";
                                        LogSystem.Log.InfoFormat("符合条件的条码个数： {0}", barcodeList.Count);
                                    }
                                    _commBeltControl.SendResultData(0, installBeltExecptionCount, "");//暂无重量数据
                                    //在触发区是否持续发送停秤命令
                                    if (_config.LangDongController.IsContinueSendStop == "1")
                                    {
                                        StopBeltStatus = installBeltExecptionCount;
                                        this.Invoke(new Action(() => timer6.Start()));

                                    }
                                    this.Invoke(new Action(showExceptionInfo.showManulInputExceptionForm));
                                    _commBeltControl.SendResultData(0, installBeltExecptionCount, barcodeList[0]);
                                }
                                else if (CommBeltBase.BeltType.HongYang == _commBeltControl.GetBeltType())
                                {
                                    //启动异常
                                    _logisticsBase.SetSerialportCommand(3);//红阳秤异常
                                    //在触发区是否持续发送停秤命令
                                    if (_config.LangDongController.IsContinueSendStop == "1")
                                    {
                                        StopBeltStatus = installBeltExecptionCount;
                                        this.Invoke(new Action(() => timer6.Start()));

                                    }
                                    this.Invoke(new Action(showExceptionInfo.showManulInputExceptionForm));
                                    // HongYang is stopped with serial command 3 before the dialog
                                    // and started with command 4 after it.
                                    _logisticsBase.SetSerialportCommand(4);

                                }
                                else if (CommBeltBase.BeltType.HongDa != _commBeltControl.GetBeltType())
                                {
                                    // Other belt types except HongDa use StopBelt with no delay
                                    // before the dialog and RunBelt after it; HongDa gets neither,
                                    // so this block does not stop its belt.
                                    StopBelt(0, "");
                                    //在触发区是否持续发送停秤命令
                                    if (_config.LangDongController.IsContinueSendStop == "1")
                                    {
                                        StopBeltStatus = installBeltExecptionCount;
                                        this.Invoke(new Action(() => timer6.Start()));

                                    }
                                    this.Invoke(new Action(showExceptionInfo.showManulInputExceptionForm));
                                    _commBeltControl.RunBelt();
                                }
                                LogSystem.Log.InfoFormat("体积重量异常停称和弹框流程结束");
                            }
                            //新增暂无重量体积数据条码补成noread
                            if (barcodeResult.CodeList.Count() == 1 && barcodeResult.CodeList[0] == "noread")
                            {
                                barcodeResult.billCodeMode = 1;
                                barcodeResult.CodeList.Clear();
                                if (_config.NewYTInfo != null && _config.NewYTInfo.enable == "1")//如果圆通配置不为空
                                {
                                    barcodeResult.CodeList.Add(ytobarcode);
                                }
                                else if (manualBarcodeQueue.Count > 0)
                                {
                                    barcodeResult.CodeList.Add(manualBarcodeQueue.Dequeue());
                                    manualBarcodeQueue.Clear();
                                }
                                else
                                {
                                    barcodeResult.CodeList.Add("noread");
                                }
                                _noreadCount++;
                                showExceptionInfo.isManualBarcode = "1";
                            }
                            //如果条码为noread情况下，条码读取失败计数加1
                            #region 秤控制部分
                            if (_commBeltControl != null)
                            {
                                // Every weight/volume pass that gets this far sends a start
                                // command, whether or not the belt was stopped: serial command 4
                                // for HongYang and RunBelt for all other types.
                                if (CommBeltBase.BeltType.HongYang == _commBeltControl.GetBeltType())
                                {
                                    LogSystem.Log.Info("包裹信息确认完毕无论是否有停秤，向秤发一次启动命令");
                                    _logisticsBase.SetSerialportCommand(4);//红阳启动
                                }
                                else if (CommBeltBase.BeltType.HongDa == _commBeltControl.GetBeltType())
                                {
                                    LogSystem.Log.Info(DateTime.Now.ToString("yyyy - MM - dd hh: mm:ss,fff") + "[NorrarelTime]向秤发一次启动命令");
                                    _commBeltControl.RunBelt();//红大启动
                                }
                                else
                                {
                                    LogSystem.Log.Info("包裹信息确认完毕无论是否有停秤，向秤发一次启动命令");
                                    _commBeltControl.RunBelt();
                                }

                                //如果是停止状态 启动  更新状态和更新停止时间： 会导致在上报分拣格口的时候，停时间会受条码为5个的影响，
                                //导致停时间为0 上传分拣机会传null ，所以这里用了if判断条件
                                if (!BeltRunStatus)
                                {
                                    // A stop time is written only when the belt goes from stopped
                                    // to running, so two starts in a row produce one duration.
                                    BeltRunStatus = true;
                                    if (_bestUploadSDK == null)
                                    {
                                        CommonStruct.ExcelDataStruct stopTimeData = new CommonStruct.ExcelDataStruct();
                                        stopTimeData.Barcode.AddRange(barcodeResult.CodeList);
                                        // The duration joins the whole seconds and the three-digit
                                        // milliseconds of the time since stopBeltTime with a dot:
                                        // 2 s 450 ms gives "2.450".
                                        stopTimeData.StopTime = ((long)(DateTime.Now - stopBeltTime).TotalSeconds).ToString() + "." + (DateTime.Now - stopBeltTime).Milliseconds.ToString("D3");
                                        BeltRunStatus = true;//重置条码上传方法标志位
                                        updateExcelDataList(stopTimeData, CommonStruct.ExcelDataStatus.UpdateStopTime); //excel 表格根据excel数据结构实例化的类型会保存到excel里面
                                    }
                                }
                            }
                            #endregion


                            #region 九鲤动态获取流水号
                            //九鲤动态获取流水号
                            if (GlobalInfo.Isjiuli && _config.velmeroInfo.sortingEnable == "1")
                            {
                                // Matches this parcel to a pipeline number by time, where
                                // timeDifference is the entry's pipelineTime minus codeTimeStamp.
                                // Entries at or below minPipelineTime are dropped, an entry inside
                                // the range is used and removed, and an entry at or above
                                // maxPipelineTime stays queued while the configured default is
                                // used. With min 100 and max 2000, differences of 50, 500 and 3000
                                // fall into those three cases. An empty queue leaves
                                // SortingPepiline unchanged.
                                while (_pipelineItems.Count > 0)
                                {
                                    VelmeroPipelineStruct velmeroQueue = _pipelineItems.Peek();
                                    long timeDifference = velmeroQueue.pipelineTime - barcodeResult.codeTimeStamp;
                                    LogSystem.Log.InfoFormat("发送流水线号时间与首帧时间比较：{0} 超时时间范围[{1}，{2}]", timeDifference.ToString(), _config.velmeroInfo.minPipelineTime, _config.velmeroInfo.maxPipelineTime);
                                    if (timeDifference > _config.velmeroInfo.minPipelineTime && timeDifference < _config.velmeroInfo.maxPipelineTime)
                                    {
                                        GlobalInfo.SortingPepiline = velmeroQueue.sortingPipeline;
                                        _pipelineItems.Dequeue();
                                        break;
                                    }
                                    else if (timeDifference <= _config.velmeroInfo.minPipelineTime)
                                    {
                                        _pipelineItems.Dequeue();
                                    }
                                    else
                                    {
                                        GlobalInfo.SortingPepiline = _config.velmeroInfo.sortingPipeline;
                                        break;
                                    }
                                }
                            }
                            #endregion
                            #region 启动分拣机控制线程发送格口号
                            //启动分拣机控制线程发送格口号
                            if (_sortingServerSDK != null && GlobalInfo.IsUnblockedSer)
                            {
                                // Chute codes are sent only when the sorting server SDK exists and
                                // IsUnblockedSer is true. goodId is a fresh GUID with its dashes
                                // removed (32 hex characters) and is stored in the goodId field.
                                goodId = Guid.NewGuid().ToString().Replace("-", "");
                                string[] barcodeArray = barcodeResult.CodeList.ToArray();
                                // 调用公共方法，获取时间戳
                                var timestamp = GetCurMiliSec();
                                // CodelistArr holds only CurrentSortCode, so Codelist, which is
                                // used just for the log, equals that code.
                                var CodelistArr = new string[] { GlobalInfo.CurrentSortCode };
                                string Codelist = string.Empty;
                                for (int i = 0; i < CodelistArr.Length; i++)
                                {
                                    Codelist += CodelistArr[i];
                                }
                                // The Isjiuli variant also passes the SortingPepiline chosen
                                // above; both variants send the pipeline and sorting mode from
                                // _config.UploadInfo.
                                if (GlobalInfo.Isjiuli)
                                {

                                    LogSystem.Log.InfoFormat("向九鲤摆臂服务器发送格口号: {0},单号: {1},流水号:{2}", Codelist, AppendString(ref barcodeResult.CodeList), GlobalInfo.SortingPepiline);

                                    _sortingServerSDK.SendToSortingServer_velmero(goodId, barcodeArray, timestamp, _config.UploadInfo.PipeLine, _config.UploadInfo.SortingMode,
                                        CodelistArr
                                        , GlobalInfo.SortingPepiline);
                                }
                                else
                                {
                                    LogSystem.Log.InfoFormat("向摆臂服务器发送格口号: {0},单号: {1}", Codelist, AppendString(ref barcodeResult.CodeList));
                                    _sortingServerSDK.SendToSortingServer(goodId, barcodeArray, timestamp, _config.UploadInfo.PipeLine, _config.UploadInfo.SortingMode, CodelistArr);
                                }

                            }
                            #endregion
                            #region 放到单号数据更新到Excel数据集合中
                            //放到单号数据更新到Excel数据集合中
                            if (_bestUploadSDK != null)
                            {
                                //更新Excel表数据
                                CommonStruct.ExcelDataStruct weightVolumeData = new CommonStruct.ExcelDataStruct();
                                // When _bestUploadSDK is present, the measured weight and
                                // dimensions are applied to the spreadsheet record for these
                                // barcodes, using the values from before the rounding further
                                // down.
                                weightVolumeData.Barcode.AddRange(barcodeResult.CodeList);
                                weightVolumeData.Weight = barcodeResult.Weight;
                                weightVolumeData.Length = barcodeResult.VolumeInfo.length;
                                weightVolumeData.Width = barcodeResult.VolumeInfo.width;
                                weightVolumeData.Height = barcodeResult.VolumeInfo.height;
                                weightVolumeData.Volume = barcodeResult.VolumeInfo.volume;
                                updateExcelDataList(weightVolumeData, CommonStruct.ExcelDataStatus.UpdateWeightVolume);
                            }
                            #endregion
                            #region 数据展示到客户端
                            //数据展示到客户端
                            if (barcodeResult.OriginalImage != null)
                            {
                                Action ShowLocalCodeonClientAction = null;
                                //更新条码图片
                                Bitmap bmp = new Bitmap(barcodeResult.OriginalImage.Width, barcodeResult.OriginalImage.Height, PixelFormat.Format24bppRgb);
                                using (Graphics graph = Graphics.FromImage(bmp))
                                {
                                    graph.DrawImage(barcodeResult.OriginalImage, 0, 0);
                                    //画笔绘制 可选
                                    Brush brush = new SolidBrush(Color.Green);
                                    Pen pen = new Pen(brush, 10);
                                    for (var i = 0; i < barcodeResult.AreaList.Count; i++)
                                    {
                                        Point[] Point = barcodeResult.AreaList[i];
                                        graph.DrawLines(pen, Point);
                                    }
                                    pen.Dispose();
                                    brush.Dispose();
                                }
                                bmp.Dispose();
                                if (_config.NewYTInfo != null && _config.NewYTInfo.enable == "1")
                                { }
                                else
                                {
                                    // Outside NewYTInfo, the local code display runs on the UI
                                    // thread through ShowLocalCodeonClient; under NewYTInfo
                                    // nothing is shown at this step.
                                    if (ShowLocalCodeonClientAction == null)
                                    {
                                        ShowLocalCodeonClientAction = new Action(showExceptionInfo.ShowLocalCodeonClient);
                                    }
                                    this.Invoke(ShowLocalCodeonClientAction);
                                }
                            }
                            #endregion
                            #region 更新白名单和黑名单展示格口
                            //更新白名单和黑名单展示格口
                            if (_config.ElveViaInfo != null && _config.ElveViaInfo.Enable == "1")
                            {
                                sendWndMessage(barcodeResult);
                            }
                            // The joined code string is looked up in _bestForbiddenBarcodeL; a
                            // match marks the parcel as not admitted in showExceptionInfo.
                            if (_bestForbiddenBarcodeL.Contains(AppendString(ref barcodeResult.CodeList)))
                            {
                                showExceptionInfo.isAdmittance = "0";
                            }
                            #endregion

                            #region  上传昆山最优SDK数据
                            //上传昆山最优SDK数据
                            if (!GlobalInfo.IsUnblockedSer)
                            {
                                // isOffline is the inverse of IsUnblockedSer. It and the op code,
                                // site code and camera id are copied onto the result before
                                // uloadLocalData is started on a pool thread, which this loop does
                                // not wait for.
                                barcodeResult.isOffline = "1";
                            }
                            else { barcodeResult.isOffline = "0"; }
                            barcodeResult.opCode = GlobalInfo.operationType;//设置分拣模式0否 1是
                            barcodeResult.opOrgCode = GlobalInfo.siteCode;
                            barcodeResult.snNumber = barcodeResult.CameraID;//该摄像头的id
                            if (_config.NewYTInfo != null) barcodeResult.imgSource = _config.NewYTInfo.imgsource;//图片来源

                            //将实时包裹信息上传
                            Task.Factory.StartNew(showExceptionInfo.uloadLocalData);

                            // Outside NewYTInfo, the result is queued to _bestAllInfoItems only
                            // while running, online, with UploadInfo.Enable not "0" and the
                            // collection still accepting items. IsZhiTongMode queues it regardless
                            // of faults; otherwise isMeetRequire must hold. The success sound
                            // plays even when a fault kept the result out.
                            if (_config.NewYTInfo == null || _config.NewYTInfo.enable != "1")
                            {
                                if (GlobalInfo.IsUnblockedSer)
                                {
                                    if (_runningStatus && _config.UploadInfo.Enable != "0" &&
                                       !_bestAllInfoItems.IsAddingCompleted)
                                    {
                                        if (GlobalInfo.IsZhiTongMode)
                                        {
                                            _bestAllInfoItems.Add(barcodeResult);
                                        }
                                        else if (isMeetRequire)
                                        {
                                            _bestAllInfoItems.Add(barcodeResult);
                                        }
                                        if (GlobalInfo.Isweightvolumecodeprompt)
                                        {
                                            playsound(this.successSoundPath);//条码提示音
                                        }
                                    }
                                }
                                else
                                {
                                    LogSystem.Log.InfoFormat("离线模式，不进行条码上传队列_bestAllInfoItems.Add(e)操作， 条码: {0}", AppendString(ref barcodeResult.CodeList));
                                }
                            }
                            // IsAnneng adds the result to _bestAllInfoItems on its own, without
                            // any of the checks above.
                            if (GlobalInfo.IsAnneng)
                            {
                                _bestAllInfoItems.Add(barcodeResult);
                            }

                            #endregion
                            // Dimensions are rounded to one decimal for every step after this
                            // point, so 305.27 becomes 305.3; the spreadsheet update above used
                            // the raw values.
                            barcodeResult.VolumeInfo.height = Math.Round(barcodeResult.VolumeInfo.height, 1);
                            barcodeResult.VolumeInfo.width = Math.Round(barcodeResult.VolumeInfo.width, 1);
                            barcodeResult.VolumeInfo.length = Math.Round(barcodeResult.VolumeInfo.length, 1);
                            #region 向圆通发送包裹信息
                            if (_config.NewYTInfo != null && _config.NewYTInfo.enable == "1")
                            {
                                // Under NewYTInfo, the code list is replaced by the code queued in
                                // the barcode-only pass; an empty norrarelInfo leaves a single empty
                                // string.
                                barcodeResult.CodeList.Clear();
                                string sendNum = "";
                                if (norrarelInfo.Count() > 0)
                                {
                                    sendNum = norrarelInfo.Dequeue();
                                }
                                LogSystem.Log.Info(DateTime.Now.ToString("yyyy - MM - dd hh: mm:ss,fff") + "[NorrarelTime]第二次上传 包裹信息" + sendNum);
                                // The second report goes out only for a real code and only when no
                                // weight or volume fault has cleared isMeetRequire. Weight is sent
                                // in kg rounded to two places and dimensions are divided by 10, so
                                // 2500 and 305.3 become 2.5 and 30.53.
                                if (sendNum != "noread" && sendNum != "")//圆通第二次条码发送前再判断一次信息是否为noread，以免浆果条码走这行代码
                                {
                                    //圆通2次上报的判断条件为isMeetRequire
                                    if (isMeetRequire)
                                    {
                                        double reportweight = Math.Round((float)barcodeResult.Weight / 1000d, 2);
                                        LogSystem.Log.InfoFormat("[Norrarel]tcpSend：第二次上报 条码: {0} 重量：{1}kg  L：{2}cm  W：{3}cm H：{4}cm", sendNum, reportweight, (barcodeResult.VolumeInfo.length) / 10, (barcodeResult.VolumeInfo.width) / 10, (barcodeResult.VolumeInfo.height) / 10);
                                        talbevelpro.SendPackData(sendNum, reportweight, (barcodeResult.VolumeInfo.length) / 10, (barcodeResult.VolumeInfo.width) / 10, (barcodeResult.VolumeInfo.height) / 10, barcodeResult.CameraID);
                                    }
                                }
                                barcodeResult.CodeList.Add(sendNum);
                            }
                            #endregion

                            //将条码在客户端展示
                            string barcodeValue = AppendString(ref barcodeResult.CodeList);
                            // _dgvBindingData is kept newest first: it is reversed to
                            // oldest-first, the new row is appended, the oldest row is dropped
                            // once there are more than 100, and the list is reversed back. With
                            // 100 rows, the next addition removes the row that was at the bottom.
                            if (barcodeValue != "noread" && !string.IsNullOrEmpty(barcodeValue))
                            {
                                _dgvBindingData.Reverse();
                                CommonStruct.DgvBindingData dgvBindingData = new CommonStruct.DgvBindingData();
                                dgvBindingData.Index = (++_index).ToString();
                                dgvBindingData.Barcode = AppendString(ref barcodeResult.CodeList);
                                // Weight is shown in kg, so 2500 gives "2.5"; SortCode shows
                                // CurrentSortCode, which is HuiLiuSortCode after a fault above.
                                dgvBindingData.Weight = ((double)(barcodeResult.Weight / 1000.0)).ToString();
                                dgvBindingData.Height = barcodeResult.VolumeInfo.height.ToString();
                                dgvBindingData.Width = barcodeResult.VolumeInfo.width.ToString();
                                dgvBindingData.Length = barcodeResult.VolumeInfo.length.ToString();
                                dgvBindingData.TimeStamp = DateTime.Now.ToString();
                                dgvBindingData.SortCode = GlobalInfo.CurrentSortCode;
                                _dgvBindingData.Add(dgvBindingData);

                                if (_dgvBindingData.Count > 100)
                                {
                                    _dgvBindingData.RemoveAt(0);//保证客户端展示最新的条码数据
                                }
                                _dgvBindingData.Reverse();
                            }
                            //将图片展示在客户端上
                            Action uloadImage = null;
                            // uloadImage runs on the UI thread through Invoke, so the loop waits
                            // until it finishes.
                            this.Invoke(uloadImage = new Action(showExceptionInfo.uloadImage));




                            #region   csv数据导出
                            ////csv数据导出
                            using (StreamWriter ssr = File.AppendText(_localData))
                            {
                                string Times = DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString();
                                ssr.WriteLine(_index + "," + AppendString(ref barcodeResult.CodeList) + "," + Times + "," + barcodeResult.VolumeInfo.length + "," + barcodeResult.VolumeInfo.width + "," + barcodeResult.VolumeInfo.height + "," + barcodeResult.VolumeInfo.volume + "," + barcodeResult.Weight);
                            }
                            #endregion
                            #region 向SDK发送数据
                            ////向SDK发送数据
                            if (comm != null)
                            {
                                // Each code is written twice through GEENKDWWriterSingle: first
                                // with weight only, then with volume and an L*W*H string such as
                                // "300*200.5*150".
                                foreach (var item in barcodeResult.CodeList)
                                {
                                    GEENKDWWriterSingle(item, barcodeResult.Weight.ToString(), string.Empty);
                                    var ssss = barcodeResult.VolumeInfo.length + "*" + barcodeResult.VolumeInfo.width + "*" + barcodeResult.VolumeInfo.height;
                                    GEENKDWWriterSingle(item, barcodeResult.Weight.ToString(), string.Empty,
                                        string.Empty
                                        , barcodeResult.VolumeInfo.volume.ToString(),
                                        ssss
                                    );
                                }
                            }
                            #endregion
                            #region  向圆通API发送包裹信息
                            //圆通API上传
                            if (_config.TalbevelInfo != null && _config.TalbevelInfo.Enable == "1")
                            {
                                // The second SendMessage call passes false and carries the rounded
                                // dimensions; its log shows weight in kg and dimensions in mm.
                                double reportweight = Math.Round((float)barcodeResult.Weight / 1000d, 2);
                                LogSystem.Log.InfoFormat("[002]圆通API：第二次上报 条码: {0} 重量：{1}Kg  L：{2}mm  W：{3}mm H：{4}mm", AppendString(ref barcodeResult.CodeList), reportweight, (barcodeResult.VolumeInfo.length), barcodeResult.VolumeInfo.width, barcodeResult.VolumeInfo.height);
                                SendMessage(barcodeResult, false);
                            }
                            #endregion
                            #region 向TCP发送包裹信息
                            //TCP模块上传
                            if (_config.TcpClientInfo != null && _config.TcpClientInfo.Enable == "1"
                                && _config.TcpClientInfo.sendweightvolumecode == "1" &&
                                TcpClient != null)
                            {
                                double reportweight = Math.Round((float)barcodeResult.Weight / 1000d, 2);
                                LogSystem.Log.InfoFormat("[002]TCP：第二次上报 条码: {0} 重量：{1}Kg  L：{2}mm  W：{3}mm H：{4}mm", AppendString(ref barcodeResult.CodeList), reportweight, (barcodeResult.VolumeInfo.length), barcodeResult.VolumeInfo.width, barcodeResult.VolumeInfo.height);

                                // The second TCP send, controlled by sendweightvolumecode, passes
                                // false and the same rounded values.
                                SendTcp(barcodeResult, false);
                            }
                            #endregion
                            if (barcodeValue != "noread" && !string.IsNullOrEmpty(barcodeValue))
                            {
                                // showaudioLoopAddList starts on a pool thread, but only for
                                // parcels with a real code.
                                Task.Factory.StartNew(showExceptionInfo.showaudioLoopAddList);
                            }

                            //更新界面图片,将图片的路径添加到队列中,方便查看
                            if (barcodeResult.OriginalImage != null)
                            {
                                // Images from the weight/volume pass are kept alive in imageQueue
                                // rather than disposed here; once it holds more than 10, the two
                                // oldest are disposed. Nine queued plus two new gives 11, and
                                // dropping two brings it back to 9.
                                imageQueue.Enqueue(barcodeResult.OriginalImage);
                            }
                            if (barcodeResult.waybillImage != null)
                            {
                                imageQueue.Enqueue(barcodeResult.waybillImage);
                            }
                            if (imageQueue.Count > 10)
                            {
                                imageQueue.Dequeue().Dispose();
                                imageQueue.Dequeue().Dispose();
                            }
                            LogSystem.Log.Info(DateTime.Now.ToString("yyyy - MM - dd hh: mm:ss,fff") + "[NorrarelTime]result =1的回调结果处理完成");
                        }
                    }
                    catch (Exception ex)
                    {
                        LogSystem.Log.Error("ResultProcess内部循环异常", ex);
                    }
                    // A 10 ms pause follows every completed or failed iteration; the continue
                    // statements above skip it.
                    Thread.Sleep(10);
                }
            }
            catch (InvalidOperationException ex)
            {
                // Reached only for failures outside the per-result handler; after either outer
                // handler the method returns and no further results are handled.
                LogSystem.Log.Error("_barcodeResultItems.Task异常（关注下即可）", ex);
            }
            catch (Exception ex)
            {
                LogSystem.Log.Error("ResultProcess异常", ex);
            }
        }
        #endregion 处理条码结果线程
    }
}
