/*
 * Handles each parcel's admittance and measurements. bestCheckAdmittance asks _bestUploadSDK
 * whether the scanned barcodes are accepted, stops or restarts the belt, sets
 * GlobalInfo.CurrentSortCode and records the result. Rejected groups go into
 * _bestForbiddenBarcodeL, keyed by the AppendString join. The consumer loops bestUploadWV and
 * bestUploadAN take weight and size items from _bestAllInfoItems and wait until _bestBarcodeItems
 * no longer holds the barcodes. They skip forbidden ones, then either upload and update SQLite or
 * write shared memory. RunSortCodes refreshes the cached sort codes and timerA_Tick polls shared
 * memory for stop commands. In offline mode, upload results set GlobalInfo.IsUnblockedSer, which
 * bestCheckAdmittance checks first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace BarcodeScaner
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Returns false when the barcode starts with WB, ZB, DWB or DZB, and true otherwise. The
        /// two-letter test runs first, so the two-character code "WB" returns false. Any other
        /// string shorter than three characters makes Substring throw ArgumentOutOfRangeException,
        /// and null throws as well.
        /// </summary>
        private bool NorrarelBarcodeAnalyze(string validbarcode)
        {
            string outstr = "";
            outstr = validbarcode.Substring(0, 2);
            if (outstr == "WB" || outstr == "ZB")
            {
                return false;
            }
            outstr = validbarcode.Substring(0, 3);
            if (outstr == "DWB" || outstr == "DZB")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loops forever and never returns, so it must be started on a thread of its own. It
        /// refreshes GlobalInfo.SortCodeData, the list that the sort code dialog in
        /// bestCheckAdmittance offers. The error text from SortCodes is never read. Whatever the
        /// call returns replaces the cache, while an exception leaves the previous list in place.
        /// The sleep is 10 × 60 × 1000 = 600,000 ms, so server changes reach the dialog up to ten
        /// minutes late.
        /// </summary>
        private void RunSortCodes()
        {
            while (true)
            {
                try
                {
                    AuxiliaryPlugin.LogSystem.Log.InfoFormat("百世API：请求分拣编码 流水线号： {0}，分拣模式： {1}", _config.UploadInfo.PipeLine, _config.UploadInfo.SortingMode);
                    string errMsg = string.Empty;
                    HttpClient.SortCodesRespData datas = _bestUploadSDK.SortCodes(_config.UploadInfo.PipeLine, _config.UploadInfo.SortingMode, ref errMsg);
                    GlobalInfo.SortCodeData = datas;
                }
                catch (Exception exception)
                {
                    AuxiliaryPlugin.LogSystem.Log.Error("执行RunSortCode异常", exception);
                }
                Thread.Sleep(10 * 60 * 1000);
            }
        }

        //联动控制皮带机停止
        private void StopBelt(int delayTime, string barcode)
        {

            // Always sends the delayed stop to _commBeltControl. A linkage controller (BeltType 0)
            // also gets a stop signal tagged with the barcode through _logisticsBase.
            _commBeltControl.StopBelt(delayTime);

            if (_config.LangDongController.BeltType == 0) //连动控制器
            {
                _logisticsBase.SetStopSignal(barcode, 1);
            }
           
        }


        /// <summary>
        /// Joins the trimmed barcodes with underscores, e.g. [" 123", "456 "] gives "123_456", and
        /// an empty list gives an empty string. The result is the key for _bestForbiddenBarcodeL
        /// and for the code column in SQLite, so every side must build it the same way. The list is
        /// passed by ref but never reassigned. If an element is null, the exception is shown in a
        /// message box and an empty string is returned.
        /// </summary>
        private string AppendString(ref List<string> sL)
        {
            try
            {
                StringBuilder stringBuilder = new StringBuilder();
                for (int i = 0; i < sL.Count<string>(); i++)
                {
                    if (i != 0)
                    {
                        stringBuilder.Append("_");
                    }
                    stringBuilder.Append(sL[i].Trim());
                }
                return stringBuilder.ToString();
            }
            catch (Exception ex)
            {
               MessageBox.Show(ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// Decides what happens to one scanned parcel from the server's admittance answer: which
        /// sort code GlobalInfo.CurrentSortCode gets, whether the belt stops or runs, and whether
        /// the barcodes are recorded as permitted or forbidden. Every dialog is shown through a
        /// synchronous Invoke, so the calling thread is blocked while a dialog is open. Any
        /// exception is logged and swallowed, so the caller never sees a failure.
        /// </summary>
        private void bestCheckAdmittance(List<string> barcodeList)
        {
            try
            {
                // When the server is marked unreachable, the parcel is treated as permitted
                // without asking, sent to GlobalInfo.HuiLiuSortCode, and the belt is restarted. In
                // offline mode, bestUploadWV sets this flag from each upload result. The barcodes
                // recorded here are untrimmed, since trimming happens after this branch.
                if (!GlobalInfo.IsUnblockedSer)
                {
                    
                    AuxiliaryPlugin.LogSystem.Log.InfoFormat("服务器不通时，不进行准入判断 条码： {0}", AppendString(ref barcodeList));

                    GlobalInfo.CurrentSortCode = GlobalInfo.HuiLiuSortCode;
                    CommonStruct.ExcelDataStruct excelda_1 = new CommonStruct.ExcelDataStruct();
                    excelda_1.Barcode.AddRange(barcodeList);
                    excelda_1.BarcodeStatus = CommonStruct.enumBarcodeStatus.PermitBarcode;
                    updateExcelDataList(excelda_1, CommonStruct.ExcelDataStatus.UpdatePermit);

                    if (_commBeltControl != null)
                    {
                        // Gate-controlled scales get serial command 4 on every path where other
                        // belt types get RunBelt, and command 3 where the others are stopped.
                        if (AuxiliaryPlugin.CommBeltBase.BeltType.NewVisionScalePlusGateControl == _commBeltControl.GetBeltType())
                        {
                            _logisticsBase.SetSerialportCommand(4);
                        }
                        else
                        {
                            _commBeltControl.RunBelt();
                        }

                        // Only the change from stopped to running is handled. On this path the
                        // stop duration is recorded only when _bestUploadSDK is null.
                        if (BeltRunStatus == false)
                        {
                            BeltRunStatus = true;
                            if (_bestUploadSDK == null)
                            {
                                CommonStruct.ExcelDataStruct excelda = new CommonStruct.ExcelDataStruct();
                                excelda.Barcode.AddRange(barcodeList);
                                // The stop duration is the whole seconds and the three-digit
                                // milliseconds of the time since stopBeltTime joined by a dot,
                                // e.g. 3 s 250 ms gives "3.250".
                                excelda.StopTime = (((long)(DateTime.Now - stopBeltTime).TotalSeconds) + "." + ((DateTime.Now - stopBeltTime).Milliseconds.ToString("D3")));
                                BeltRunStatus = true;
                                updateExcelDataList(excelda, CommonStruct.ExcelDataStatus.UpdateStopTime);
                            }
                        }
                    }

                    return;
                }
                // Start time for the response-time log written after the admittance call.
                DateTime now = DateTime.Now;
                AuxiliaryPlugin.LogSystem.Log.InfoFormat("百世API：客户端请求 条码： {0}", AppendString(ref barcodeList));
                string retContent = string.Empty;
                string sortCode = string.Empty;
                // Trims in place, so the caller's list changes too, and the server, the dialog and
                // the records all see trimmed barcodes.
                for (int i = 0; i < barcodeList.Count; i++)
                {
                    barcodeList[i] = barcodeList[i].Trim();
                }


                //转运模式
                if (GlobalInfo.IsEnableSortCode && GlobalInfo.IsZhiTongMode && barcodeList[0] == "noread")
                {
                    GlobalInfo.CurrentSortCode = GlobalInfo.HuiLiuSortCode;
                    if (_commBeltControl != null)
                    {
                        if (AuxiliaryPlugin.CommBeltBase.BeltType.NewVisionScalePlusGateControl == _commBeltControl.GetBeltType())
                        {
                            _logisticsBase.SetSerialportCommand(4);
                        }
                        else
                        {
                            _commBeltControl.RunBelt();
                        }

                        if (BeltRunStatus == false)
                        {
                            BeltRunStatus = true;
                            if(_bestUploadSDK == null)
                            {
                                CommonStruct.ExcelDataStruct excelda = new CommonStruct.ExcelDataStruct();
                                excelda.Barcode.AddRange(barcodeList);
                                excelda.StopTime = (((long)(DateTime.Now - stopBeltTime).TotalSeconds) + "." + ((DateTime.Now - stopBeltTime).Milliseconds.ToString("D3")));
                                BeltRunStatus = true;
                                updateExcelDataList(excelda, CommonStruct.ExcelDataStatus.UpdateStopTime);
                            }
                        }
                    }
                    return;
                }

                // A "noread" first barcode never reaches the server and counts as ErrorAdmittance.
                // Outside the branch above, it therefore follows the rejection path with its own
                // reason text.
                int retcode = (int)enumAdmittanceErrorCode.ErrorAdmittance;
                if (barcodeList[0] != "noread")
                {
                    retcode = _bestUploadSDK.Admittance(barcodeList.ToArray(), ref retContent, ref sortCode);
                }
                else
                {
                    retcode = (int)enumAdmittanceErrorCode.ErrorAdmittance;
                    retContent = "无条码noread，不进行准入判断";
                    AuxiliaryPlugin.LogSystem.Log.Info("无条码noread，不进行准入判断");

                }


                AuxiliaryPlugin.LogSystem.Log.InfoFormat("百世API：条码准入请求 服务器响应时间 ｛0｝ms", DateTime.Now - now);


                // Both OkAdmittance and NotTapWeightAdmittance count as accepted. Every other
                // code, including ErrorAdmittance, takes the rejection path.
                if (retcode == (int)enumAdmittanceErrorCode.OkAdmittance ||
                    retcode == (int)enumAdmittanceErrorCode.NotTapWeightAdmittance)// 准入
                {


                    AuxiliaryPlugin.LogSystem.Log.InfoFormat("百世API：服务器回应条码{0} 准入", AppendString(ref barcodeList));


                    //发送JT给转运化
                    if (retcode == (int)enumAdmittanceErrorCode.NotTapWeightAdmittance && GlobalInfo.IsEnableSortCode)
                    {
                        if (!GlobalInfo.IsZhiTongMode)
                        {
                            if (_commBeltControl != null)
                            {
                                if (AuxiliaryPlugin.CommBeltBase.BeltType.NewVisionScalePlusGateControl == _commBeltControl.GetBeltType())
                                {
                                    _logisticsBase.SetSerialportCommand(3);
                                }
                                else
                                {
                                    StopBelt(_config.LangDongController.DelayStopCmd, barcodeList[0]);
                                }
                                
                                // stopBeltTime is set only when the belt goes from running to
                                // stopped. A repeated stop therefore keeps the first stop time for
                                // the duration recorded on restart.
                                if (BeltRunStatus == true)
                                {
                                    BeltRunStatus = false;
                                    stopBeltTime = DateTime.Now;
                                }
                            }
                            // Runs on the UI thread, and this worker waits until the dialog
                            // closes. The dialog lists the cached sort codes if RunSortCodes has
                            // filled them. The chosen code is uploaded with the barcodes. The code
                            // the server returns becomes the current sort code, or YiChangSortCode
                            // when the returned string is empty.
                            base.Invoke(new Action(() =>
                            {
                                FrmSortCode frmSortCode = new FrmSortCode();
                                if (GlobalInfo.SortCodeData != null)
                                {
                                    frmSortCode.AddItems(GlobalInfo.SortCodeData.sortCodes);
                                }
                                else
                                {
                                    AuxiliaryPlugin.LogSystem.Log.Info("请求分拣编码/api/goods/sortCodes，GlobalInfo.SortCodeData结果为null");
                                }
                                frmSortCode.BarCode = barcodeList;
                                frmSortCode.ShowDialog();
                                string resultSortCode = string.Empty;
                                _bestUploadSDK.UploadComplement(barcodeList.ToArray(), frmSortCode.SortCode, GetCurMiliSec(), _config.UploadInfo.PipeLine, _config.UploadInfo.SortingMode, ref resultSortCode);
                                if (resultSortCode != string.Empty)
                                {
                                    GlobalInfo.CurrentSortCode = resultSortCode;
                                }
                                else
                                {
                                    GlobalInfo.CurrentSortCode = GlobalInfo.YiChangSortCode;
                                }
                                AuxiliaryPlugin.LogSystem.Log.InfoFormat("分拣编码回传结果 单号: {0}, 格口号：{1}", AppendString(ref barcodeList), resultSortCode);
                            }));
                        }
                        else
                        {
                            GlobalInfo.CurrentSortCode = GlobalInfo.YiChangSortCode;
                        }
                    }
                    else if (retcode == (int)enumAdmittanceErrorCode.OkAdmittance && GlobalInfo.IsEnableSortCode)
                    {
                        // A plain OkAdmittance takes its sort code straight from the admittance
                        // reply.
                        GlobalInfo.CurrentSortCode = sortCode;
                    }


                    // A barcode group that was rejected earlier and is now accepted comes off the
                    // forbidden list, so the upload loops no longer skip its weight and size.
                    if (_bestForbiddenBarcodeL.Contains(AppendString(ref barcodeList)))
                    {
                        _bestForbiddenBarcodeL.Remove(AppendString(ref barcodeList));
                    }

                    if (_commBeltControl != null)
                    {
                        if (AuxiliaryPlugin.CommBeltBase.BeltType.NewVisionScalePlusGateControl == _commBeltControl.GetBeltType())
                        {
                            _logisticsBase.SetSerialportCommand(4);
                        }
                        else
                        {
                            _commBeltControl.RunBelt();
                        }

                        // Unlike the two earlier paths, the stop duration is recorded here without
                        // checking _bestUploadSDK.
                        if (BeltRunStatus == false)
                        {
                            CommonStruct.ExcelDataStruct excelda = new CommonStruct.ExcelDataStruct();
                            excelda.Barcode.AddRange(barcodeList);
                            excelda.StopTime = (((long)(DateTime.Now - stopBeltTime).TotalSeconds) + "." + ((DateTime.Now - stopBeltTime).Milliseconds.ToString("D3")));
                            BeltRunStatus = true;
                            updateExcelDataList(excelda, CommonStruct.ExcelDataStatus.UpdateStopTime);
                        }

                    }

                    // The permit record is written after the belt restart, for every accepted
                    // parcel.
                    var excelda_1 = new CommonStruct.ExcelDataStruct();
                    excelda_1.Barcode.AddRange(barcodeList);
                    excelda_1.BarcodeStatus = CommonStruct.enumBarcodeStatus.PermitBarcode;
                    updateExcelDataList(excelda_1, CommonStruct.ExcelDataStatus.UpdatePermit);
                }
                else
                {
                    // Rejection path. The sound, the log line and the text box entry come first.
                    // Then the parcel is recorded as Forbidden, and its joined barcode is added to
                    // _bestForbiddenBarcodeL, which makes bestUploadWV and bestUploadAN drop its
                    // measurements.
                    if(GlobalInfo.Isabnormalprompt)
                    {
                        playsound(abnormalSoundPath);
                    }


                    AuxiliaryPlugin.LogSystem.Log.InfoFormat("百世API：服务器回应条码{0} 不准入", AppendString(ref barcodeList));

                    base.Invoke(new Action(() =>
                    {
                        richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "单号：" + AppendString(ref barcodeList) + "不准入，原因：" + retContent + "\n");
                        richTextBox1.ScrollToCaret();
                    }));

                    var excelda_3 = new CommonStruct.ExcelDataStruct();
                    excelda_3.Barcode.AddRange(barcodeList);
                    excelda_3.BarcodeStatus = CommonStruct.enumBarcodeStatus.Forbidden;
                    updateExcelDataList(excelda_3, CommonStruct.ExcelDataStatus.UpdatePermit);

                    _bestForbiddenBarcodeL.Add(AppendString(ref barcodeList));

                    // With GlobalInfo.IsNeverStop set, the belt keeps running on rejection. It
                    // still stops only when IsArrearage is also set and the reason contains 余额不足
                    // (insufficient balance). Without IsNeverStop, every rejection stops the belt.
                    bool isArrearageContinueRun = false;
                    int arrearageIdx = retContent.IndexOf("余额不足");

                    if (GlobalInfo.IsNeverStop && GlobalInfo.IsArrearage && arrearageIdx >= 0)
                    {
                        isArrearageContinueRun = true;
                    }

                    if (!GlobalInfo.IsNeverStop || isArrearageContinueRun)
                    {
                        if (_commBeltControl != null)
                        {
                            if (AuxiliaryPlugin.CommBeltBase.BeltType.NewVisionScalePlusGateControl == _commBeltControl.GetBeltType())
                            {
                                _logisticsBase.SetSerialportCommand(3);
                            }
                            else
                            {
                                StopBelt(_config.LangDongController.DelayStopCmd, barcodeList[0]);
                            }

                            if (BeltRunStatus == true)
                            {
                                BeltRunStatus = false;
                                stopBeltTime = DateTime.Now;
                            }

                            // When IsContinueSendStop is the string "1", StopBeltStatus is set to
                            // -1 and timer6 is started on the UI thread. timer6 is stopped again
                            // once the message box below is closed.
                            if (_config.LangDongController.IsContinueSendStop == "1")
                            {
                                StopBeltStatus = -1;

                                Invoke(new Action(() =>
                                {
                                    timer6.Start();
                                }));
                            }

                        }

                        // The belt stays stopped while this modal box is open, because Invoke
                        // holds this thread until the operator closes it. Only then is the belt
                        // restarted.
                        base.Invoke(new Action(() =>
                        {
                            AuxiliaryPlugin.LogSystem.Log.InfoFormat("百世API：服务器不准入弹框，服务器返回值为：{0}", retContent);
                            MessageBoxs messageBoxs = new MessageBoxs(retContent);
                            messageBoxs.ShowDialog();
                            timer6.Stop();
                        }));
                        if (_commBeltControl != null)
                        {
                            if (AuxiliaryPlugin.CommBeltBase.BeltType.NewVisionScalePlusGateControl == _commBeltControl.GetBeltType())
                            {
                                _logisticsBase.SetSerialportCommand(4);
                            }
                            else
                            {
                                _commBeltControl.RunBelt();
                            }
                            if (BeltRunStatus == false)
                            {
                                CommonStruct.ExcelDataStruct excelda = new CommonStruct.ExcelDataStruct();
                                excelda.Barcode.AddRange(barcodeList);
                                excelda.StopTime = (((long)(DateTime.Now - stopBeltTime).TotalSeconds) + "." + ((DateTime.Now - stopBeltTime).Milliseconds.ToString("D3")));
                                BeltRunStatus = true;
                                updateExcelDataList(excelda, CommonStruct.ExcelDataStatus.UpdateStopTime);
                            }
                            // Reset after the restart. The next stop sets stopBeltTime again only
                            // when BeltRunStatus goes from true to false.
                            stopBeltTime = default(DateTime);
                        }
                        // Every rejected parcel goes to GlobalInfo.HuiLiuSortCode, whether or not
                        // the belt was stopped.
                        GlobalInfo.CurrentSortCode = GlobalInfo.HuiLiuSortCode;
                    }
                    else
                    {
                        GlobalInfo.CurrentSortCode = GlobalInfo.HuiLiuSortCode;
                    }

                    // The rejected parcel is marked complete here, because the upload loops skip
                    // forbidden barcodes before their own completion step.
                    var excelda_2 = new CommonStruct.ExcelDataStruct();
                    excelda_2.Barcode.AddRange(barcodeList);
                    updateExcelDataList(excelda_2, CommonStruct.ExcelDataStatus.UpdateIsComplete);
                }
            }
            catch (Exception ex)
            {
                AuxiliaryPlugin.LogSystem.Log.Error("执行bestCheckAdmittance异常", ex);
            }
        }

        /// <summary>
        /// Consumer loop that runs while _runningStatus is true. It takes each weight and size item
        /// and waits until _bestBarcodeItems no longer holds its barcode list. It drops forbidden
        /// or out-of-range items, then uploads the rest with UploadDWS and updates SQLite and the
        /// record. Exceptions are logged per item, and the loop goes on with the next item.
        /// </summary>
        private void bestUploadWV()
        {
            while (_runningStatus)
            {
                try
                {
                    CommonStruct.CodeEventArgs bestAllInfoItem = _bestAllInfoItems.Take();
                    AuxiliaryPlugin.LogSystem.Log.InfoFormat("体积重量列表中获取到条码： {0}", AppendString(ref bestAllInfoItem.CodeList));
                    // Lists the barcode groups still pending, for the log only.
                    foreach (List<string> _l in _bestBarcodeItems)
                    {
                        List<string> l = _l;
                        AuxiliaryPlugin.LogSystem.Log.InfoFormat("条码列表中条码： {0}", AppendString(ref l));
                    }
                    //当前条码在记录列表中
                    do
                    {
                        // Polls every 60 ms until _bestBarcodeItems no longer contains this item's
                        // barcode list, so nothing is uploaded for a parcel whose list is still
                        // there.
                        Thread.Sleep(60);
                    }
                    while (this._bestBarcodeItems.Contains(bestAllInfoItem.CodeList));

                    // Forbidden items are skipped before any range check and are not marked
                    // complete here; bestCheckAdmittance already did that.
                    if (_bestForbiddenBarcodeL.Contains(AppendString(ref bestAllInfoItem.CodeList)))
                    {
                        AuxiliaryPlugin.LogSystem.Log.InfoFormat("百世API：条码： {0} 不准入，不上传 重量：{1}kg 体积:{2}立方毫米 L：{3}mm W：{4}mm H：{5}mm 数据", AppendString(ref bestAllInfoItem.CodeList), (double)bestAllInfoItem.Weight / 1000.0, bestAllInfoItem.VolumeInfo.volume, bestAllInfoItem.VolumeInfo.length,
                            bestAllInfoItem.VolumeInfo.width, bestAllInfoItem.VolumeInfo.height);
                        Thread.Sleep(10);
                        continue;
                    }

                    //快运模式
                    if (GlobalInfo.IsKuaiYunMode)
                    {
                        //上限设置为100kg
                        if (bestAllInfoItem.Weight > 100000)
                        {
                            // Weight is in grams, since the log divides it by 1000 to get
                            // kilograms. In GlobalInfo.IsKuaiYunMode only the 100,000 g limit
                            // applies, so zero weight and missing sizes are still uploaded.
                            AuxiliaryPlugin.LogSystem.Log.InfoFormat("百世API：条码： {0} 重量大于100KG不上传，重量：{1}Kg 体积：{2}立方毫米 L：{3}mm W：{4}mm H：{5}mm 数据", AppendString(ref bestAllInfoItem.CodeList), (double)bestAllInfoItem.Weight / 1000.0, bestAllInfoItem.VolumeInfo.volume, bestAllInfoItem.VolumeInfo.length,
                            bestAllInfoItem.VolumeInfo.width, bestAllInfoItem.VolumeInfo.height);
                            Thread.Sleep(10);
                            continue;
                        }
                    }
                    else
                    {
                        //重量为0或大于50KG不上传
                        if (bestAllInfoItem.Weight > GlobalInfo.maxvalidweight || bestAllInfoItem.Weight <= 0)
                        {
                            // Outside IsKuaiYunMode, a weight above GlobalInfo.maxvalidweight, or
                            // zero or less, drops the item. In IsZhiTongMode such items are
                            // uploaded anyway.
                            if (!GlobalInfo.IsZhiTongMode)
                            {
                                AuxiliaryPlugin.LogSystem.Log.InfoFormat("百世API：条码： {0} 重量大于50KG不上传，重量：{1}Kg 体积 L：{2}mm W：{3}mm H：{4}mm 数据", AppendString(ref bestAllInfoItem.CodeList), (double)bestAllInfoItem.Weight / 1000.0, bestAllInfoItem.VolumeInfo.length,
                                    bestAllInfoItem.VolumeInfo.width, bestAllInfoItem.VolumeInfo.height);
                                Thread.Sleep(10);
                                continue;
                            }
                        }

                        //体积为0或边长大于1200mm不上传
                        if (bestAllInfoItem.VolumeInfo.length <= 0 || bestAllInfoItem.VolumeInfo.width <= 0
                            || bestAllInfoItem.VolumeInfo.height <= 0 || bestAllInfoItem.VolumeInfo.length >= GlobalInfo.maxvalidlength)
                        {
                            // A side of zero or less, or a length at or above
                            // GlobalInfo.maxvalidlength, drops the item unless IsZhiTongMode is
                            // set. Width and height have no upper limit here.
                            if (!GlobalInfo.IsZhiTongMode)
                            {
                                AuxiliaryPlugin.LogSystem.Log.InfoFormat("百世API：条码： {0} 无体积或者长度大于1200不上传，重量：{1}Kg 体积 L：{2}mm W：{3}mm H：{4}mm 数据", AppendString(ref bestAllInfoItem.CodeList), (double)bestAllInfoItem.Weight / 1000.0, bestAllInfoItem.VolumeInfo.length,
                                    bestAllInfoItem.VolumeInfo.width, bestAllInfoItem.VolumeInfo.height);
                                Thread.Sleep(10);
                                continue;
                            }
                        }

                    }

                    // A fresh 32-character hex GUID for each upload, stored in goodId, a member
                    // that bestUploadAN also writes.
                    goodId = Guid.NewGuid().ToString().Replace("-", "");//创建唯一ID
                    AuxiliaryPlugin.LogSystem.Log.InfoFormat("百世API：准备上传重量体积");
                    // Trims the barcodes in place before they go to the server and into the SQLite
                    // key.
                    for (int i = 0; i < bestAllInfoItem.CodeList.Count; i++)
                    {
                        bestAllInfoItem.CodeList[i] = bestAllInfoItem.CodeList[i].Trim();
                    }

                    // Converts grams to kilograms rounded to two places, e.g. 1234 g gives 1.23.
                    double _weight = Math.Round((float)bestAllInfoItem.Weight / 1000.0, 2);
                    // The mode text comes from _config.SortingServerInfo.IsZhiTongMode, a string
                    // setting read separately from the GlobalInfo.IsZhiTongMode used above.
                    string _barcodeMode = _config.SortingServerInfo.IsZhiTongMode == "1" ? "直通" : "补码";
                    string workNum = string.Empty;
                    string workTeam = string.Empty;
                    int type = 0;

                    // When the configured IsKuaiYunMode is "1", workTeam, basicData and dataType
                    // are read from SQLite, and all three must be present. Otherwise the failure
                    // is shown in the text box and the upload goes ahead with empty strings and
                    // type 0. A dataType that is not an integer also gives type 0.
                    if (_config.ControlInfo.IsKuaiYunMode == "1")
                    {
                        object @string = SQLiteHelper.GetSingle("select workTeam from uploadStaff");
                        object string2 = SQLiteHelper.GetSingle("select basicData from uploadCheck");
                        object string3 = SQLiteHelper.GetSingle("select dataType from uploadCheck");
                        if (@string != null && string2 != null && string3 != null)
                        {
                            workTeam = @string.ToString();
                            workNum = string2.ToString();
                            type = int.TryParse(string3.ToString(), out type) == true ? type : 0;
                        }
                        else
                        {
                            AuxiliaryPlugin.LogSystem.Log.InfoFormat("从数据库中读取快运考勤参数失败！");
                            base.Invoke(new Action(() =>
                            {
                                richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "从数据库中读取快运考勤参数失败!\n");
                                richTextBox1.ScrollToCaret();
                            }));
                        }
                    }

                    // The scan time is sent as Unix milliseconds through GetCurMiliSec(DateTime).
                    // A return of 0 is the only success.
                    int ret = _bestUploadSDK.UploadDWS(goodId, bestAllInfoItem.CodeList.ToArray(), (int)bestAllInfoItem.VolumeInfo.length, (int)bestAllInfoItem.VolumeInfo.width,
                                                                                    (int)bestAllInfoItem.VolumeInfo.height, (int)bestAllInfoItem.VolumeInfo.volume, _weight, GetCurMiliSec(bestAllInfoItem.BarcodeTime),
                                                                                            bestAllInfoItem.billCodeMode.ToString(), _barcodeMode, GlobalInfo.DWSnum, workNum, type, workTeam, bestAllInfoItem.isOffline);
                    if (ret == 0)//上传重量体积成功
                    {
                        // In offline mode a successful upload marks the server reachable again, so
                        // the next parcel's admittance goes to the server instead of taking the
                        // unreachable path.
                        if (GlobalInfo.IsOfflineMode)
                        {
                            GlobalInfo.IsUnblockedSer = true;
                        }

                        AuxiliaryPlugin.LogSystem.Log.InfoFormat("条码记录：条码： {0} 准入，上传重量体积成功 重量：{1}Kg  L：{2}mm  W：{3}mm H：{4}mm 体积：{5}mm3 BarcodeTime: {6} DWSMode : {7} BillCodeMode : {8} isOffline : {9}", AppendString(ref bestAllInfoItem.CodeList), _weight, bestAllInfoItem.VolumeInfo.length,
                           bestAllInfoItem.VolumeInfo.width, bestAllInfoItem.VolumeInfo.height, bestAllInfoItem.VolumeInfo.volume, bestAllInfoItem.BarcodeTime.ToString("yyyy-MM-dd HH:mm:ss"), _barcodeMode, bestAllInfoItem.billCodeMode.ToString(), bestAllInfoItem.isOffline);

                        // Marks the matching admitted, non-abnormal row as uploaded. A row matches
                        // on the joined barcode and on a createTime strictly between the scan
                        // second and one second later. The times are compared as "yyyy-MM-dd
                        // HH:mm:ss" strings, which sort in time order. E.g. a scan at 10:15:30
                        // matches createTime values above "…10:15:30" and below "…10:15:31".
                        if (GlobalInfo.IsSave2SQLite)
                        {
                            StringBuilder stringBuilder = new StringBuilder();
                            stringBuilder.Append("update uploadInfo set isUpload = '1' where code = @code and isAdmittance = '1' and isAbnormal = '0' and createTime > @time and createTime < @time1");
                            SQLiteParameter[] sQLiteParameters = new SQLiteParameter[] {
                            new SQLiteParameter("@code", DbType.String),
                            new SQLiteParameter("@time",DbType.String),
                            new SQLiteParameter("@time1",DbType.String)
                            };
                            sQLiteParameters[0].Value = AppendString(ref bestAllInfoItem.CodeList);
                            sQLiteParameters[1].Value = bestAllInfoItem.BarcodeTime.ToString("yyyy-MM-dd HH:mm:ss");
                            sQLiteParameters[2].Value = bestAllInfoItem.BarcodeTime.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss");
                            SQLiteHelper.ExecuteSql(stringBuilder.ToString(), sQLiteParameters);
                        }
                    }
                    else
                    {
                        // A failed upload in offline mode marks the server unreachable, which
                        // makes bestCheckAdmittance permit the following parcels without asking.
                        if (GlobalInfo.IsOfflineMode)
                        {
                            GlobalInfo.IsUnblockedSer = false;
                        }
                        AuxiliaryPlugin.LogSystem.Log.InfoFormat("百世API：条码： {0} 准入，上传重量体积失败 重量：{1}Kg 体积 L：{2}mm W：{3}mm H：{4}mm BarcodeTime: {5} {5} DWSMode : {6} BillCodeMode : {7} isOffline : {8}", AppendString(ref bestAllInfoItem.CodeList), _weight, bestAllInfoItem.VolumeInfo.length,
                          bestAllInfoItem.VolumeInfo.width, bestAllInfoItem.VolumeInfo.height, bestAllInfoItem.BarcodeTime.ToString("yyyy-MM-dd HH:mm:ss"), _barcodeMode, bestAllInfoItem.billCodeMode.ToString(), bestAllInfoItem.isOffline);
                        // On failure, a row already marked '1' goes back to '0', and a row marked
                        // '2' becomes '3', within the same one-second window. The second statement
                        // reuses the same parameter array.
                        if (GlobalInfo.IsSave2SQLite)
                        {
                            StringBuilder stringBuilder = new StringBuilder();
                            stringBuilder.Append("update uploadInfo set isUpload = '0' where isUpload = '1' and code = @code and isAdmittance = '1' and isAbnormal = '0' and createTime > @time and createTime < @time1");
                            SQLiteParameter[] sQLiteParameters = new SQLiteParameter[] {
                            new SQLiteParameter("@code", DbType.String),
                            new SQLiteParameter("@time",DbType.String),
                            new SQLiteParameter("@time1",DbType.String)
                            };
                            sQLiteParameters[0].Value = AppendString(ref bestAllInfoItem.CodeList);
                            sQLiteParameters[1].Value = bestAllInfoItem.BarcodeTime.ToString("yyyy-MM-dd HH:mm:ss");
                            sQLiteParameters[2].Value = bestAllInfoItem.BarcodeTime.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss");
                            SQLiteHelper.ExecuteSql(stringBuilder.ToString(), sQLiteParameters);

                            stringBuilder = new StringBuilder();
                            stringBuilder.Append("update uploadInfo set isUpload = '3' where isUpload = '2' and code = @code and createTime > @time and createTime < @time1");
                            SQLiteHelper.ExecuteSql(stringBuilder.ToString(), sQLiteParameters);
                        }
                    }


                    // Every item that got this far is marked complete, whether or not the upload
                    // succeeded.
                    CommonStruct.ExcelDataStruct excelda = new CommonStruct.ExcelDataStruct();
                    excelda.Barcode.AddRange(bestAllInfoItem.CodeList);
                    updateExcelDataList(excelda, CommonStruct.ExcelDataStatus.UpdateIsComplete);
                }
                catch (Exception e)
                {
                    AuxiliaryPlugin.LogSystem.Log.Error("bestUploadWV发生异常", e);
                }
            }

        }

        //将体积重量写入共享内存
        private void bestUploadAN()
        {
            // Second consumer of _bestAllInfoItems. It does the same wait and forbidden check as
            // bestUploadWV, then writes one shared memory record per numeric barcode instead of
            // uploading. It applies no weight or size range checks.
            while (_runningStatus)
            {
                try
                {
                    CommonStruct.CodeEventArgs e = _bestAllInfoItems.Take();

                    AuxiliaryPlugin.LogSystem.Log.InfoFormat("solvador 体积重量列表中获取到条码： {0},Weight: {1},Length: {2},Width: {3},Height: {4},Volume: {5}", AppendString(ref e.CodeList), e.Weight, e.VolumeInfo.length, e.VolumeInfo.width, e.VolumeInfo.height, e.VolumeInfo.volume);
                    foreach (List<string> current in this._bestBarcodeItems)
                    {
                        List<string> l = current;
                        AuxiliaryPlugin.LogSystem.Log.InfoFormat("solvador 条码列表中条码：{0}", AppendString(ref l));
                    }
                    do
                    {
                        Thread.Sleep(60);
                    }
                    while (this._bestBarcodeItems.Contains(e.CodeList));



                    // Same skip as in bestUploadWV: the joined string must equal an entry added by
                    // bestCheckAdmittance.
                    if (this._bestForbiddenBarcodeL.Contains(AppendString(ref e.CodeList)))//禁止员
                    {
                        AuxiliaryPlugin.LogSystem.Log.InfoFormat("solvador API：条码：{0} 不准入，不上传重量:{1}体积 L:{2} W:{3} H:{4}数据", AppendString(ref e.CodeList), e.Weight, e.VolumeInfo.length, e.VolumeInfo.width, e.VolumeInfo.height);
                        Thread.Sleep(10);
                        continue;
                    }
                    goodId = Guid.NewGuid().ToString().Replace("-", "");//创建唯一ID
                    AuxiliaryPlugin.LogSystem.Log.InfoFormat("安能API：准备向共享内存写入数据");
                    // isHaveVol is always 1, so every record is flagged as having a volume even
                    // when the measured size is zero.
                    int isHaveVol = 1;
                    double _weight = Math.Round((float)e.Weight / 1000.0, 2);
                    string codeList = AppendString(ref e.CodeList);
                    long curCode = 0;
                    // Splits the joined string back into single barcodes. TryParse leaves curCode
                    // at 0 for a non-numeric or overflowing barcode, which is then skipped. Only
                    // numeric codes are written, each as its own record with the same
                    // measurements.
                    foreach (string str in codeList.Split('_'))
                    {
                        long.TryParse(str, out curCode);
                        if (curCode != 0)
                        {
                            // Lengths are divided by 10 and the volume by 1,000,000, all rounded
                            // to two places; e.g. 355 mm gives 35.5 and 1234 g gives 1.23. Time is
                            // local Unix milliseconds from Millisecond, the same clock timerA_Tick
                            // uses for its age check.
                            SharedMemory.SharedMemoryA SharedMem = new SharedMemory.SharedMemoryA
                            {
                                ewbNo = curCode,
                                Long = Math.Round(e.VolumeInfo.length / 10.0, 2),
                                Width = Math.Round(e.VolumeInfo.width / 10.0, 2),
                                Height = Math.Round(e.VolumeInfo.height / 10.0, 2),
                                Vol = Math.Round(e.VolumeInfo.volume / 1000000.0, 2),
                                Weight = Math.Round(_weight, 2),
                                isHaveVol = Convert.ToInt32(isHaveVol),
                                Time = this.Millisecond("")
                            };
                            _ShareMem.WriteSharedMemoryA(SharedMem);
                            AuxiliaryPlugin.LogSystem.Log.InfoFormat("[solvador] 向共享内存写入数据：ewbNo: {0},Weight(kg): {1},Long(cm): {2},Width(cm): {3},Height(cm): {4},Vol(m3): {5}", SharedMem.ewbNo, SharedMem.Weight, SharedMem.Long, SharedMem.Width, SharedMem.Height, SharedMem.Vol);
                        }
                    }

                    // Marks the item complete after all its records are written. Forbidden items
                    // skipped above are not marked here.
                    CommonStruct.ExcelDataStruct excelda_1 = new CommonStruct.ExcelDataStruct();
                    excelda_1.Barcode.AddRange(e.CodeList);
                    updateExcelDataList(excelda_1, CommonStruct.ExcelDataStatus.UpdateIsComplete);
                }
                catch (Exception exception)
                {
                    AuxiliaryPlugin.LogSystem.Log.Error(exception);
                }
            }
        }

        /// <summary>
        /// Reads a result record with _ShareMem.ReadB on each tick. A record more than 3000 ms
        /// older than Millisecond() is only logged, not ignored, and an unparsable Time counts as
        /// 0, so it is always logged as late. Only the result "false" stops the scale, with the
        /// command chosen by belt type. The text box is written directly, without Invoke. Every
        /// exception, including one from a null _commBeltControl, is swallowed silently.
        /// </summary>
        private void timerA_Tick(object sender, EventArgs e)
        {
            try
            {
                SharedMemory.resultInfo SharedMem = _ShareMem.ReadB();
                if (SharedMem != null)
                {
                    long curTime = this.Millisecond("");
                    long recordTime = 0;
                    long.TryParse(SharedMem.Time, out recordTime);
                    if (curTime - recordTime > 3000)
                    {
                        AuxiliaryPlugin.LogSystem.Log.InfoFormat("[solvador] 接受数据超时：当前时间戳: {0},数据中的时间戳: {1}，单号: {2}", curTime.ToString(), SharedMem.Time, SharedMem.ewbNo);
                    }
                    if (SharedMem.result == "false")
                    {
                        AuxiliaryPlugin.LogSystem.Log.InfoFormat("[solvador]收到安能命令控制皮带秤停止 ewbNo: {0},result: {1},reason: {2},Time: {3}", SharedMem.ewbNo, SharedMem.result, SharedMem.reason, SharedMem.Time);
                        if (AuxiliaryPlugin.CommBeltBase.BeltType.ShuangQi_Scale == _commBeltControl.GetBeltType())
                        {
                            // ShuangQi_Scale gets SendResultData with fixed arguments. The
                            // gate-controlled scale gets serial command 3, which is logged as sent
                            // when it returns 0.
                            if (_commBeltControl.SendResultData(0, 255, ""))
                            {
                                AuxiliaryPlugin.LogSystem.Log.InfoFormat("[solvador](双祺)发送称停止指令成功 ewbNo: {0},result: {1}", SharedMem.ewbNo, SharedMem.result);
                            }
                            else
                            {
                                AuxiliaryPlugin.LogSystem.Log.InfoFormat("[solvador](双祺)发送称停止指令失败 ewbNo: {0},result: {1}", SharedMem.ewbNo, SharedMem.result);
                            }
                        }
                        else if (AuxiliaryPlugin.CommBeltBase.BeltType.NewVisionScalePlusGateControl == _commBeltControl.GetBeltType())
                        {
                            if (0 == _logisticsBase.SetSerialportCommand(3))
                            {
                                AuxiliaryPlugin.LogSystem.Log.InfoFormat("[solvador](新视景秤)发送称停止指令成功 ewbNo: {0},result: {1}", SharedMem.ewbNo, SharedMem.result);
                            }
                            else
                            {
                                AuxiliaryPlugin.LogSystem.Log.InfoFormat("[solvador](新视景秤)发送称停止指令失败 ewbNo: {0},result: {1}", SharedMem.ewbNo, SharedMem.result);
                            }
                        }
                        else
                        {
                            if (!_commBeltControl.StopBelt(0))
                            {
                                AuxiliaryPlugin.LogSystem.Log.InfoFormat("[solvador]发送称停止指令成功 ewbNo: {0},result: {1}", SharedMem.ewbNo, SharedMem.result);
                            }
                            else
                            {
                                AuxiliaryPlugin.LogSystem.Log.InfoFormat("[solvador]发送称停止指令失败 ewbNo: {0},result: {1}", SharedMem.ewbNo, SharedMem.result);
                            }
                        }
                        this.richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "单号：" + SharedMem.ewbNo + "  " + SharedMem.result + "\n");
                        this.richTextBox1.ScrollToCaret();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Milliseconds since the Unix epoch on the local clock. The epoch is converted to local
        /// time, so subtracting it from a local DateTime cancels the time zone offset. Ticks are
        /// 100 ns, so dividing by 10,000 gives milliseconds. A non-empty Time is parsed with
        /// DateTime.Parse, which throws on text it cannot read; an empty or omitted Time means now.
        /// </summary>
        public long Millisecond(string Time = "")
        {
            long result;
            DateTime dateTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0));
            long num;
            if (!string.IsNullOrEmpty(Time))
            {
                DateTime dateTime2 = DateTime.Parse(Time);
                num = (dateTime2.Ticks - dateTime.Ticks) / 10000L;
            }
            else
            {
                num = (DateTime.Now.Ticks - dateTime.Ticks) / 10000L;
            }
            result = num;
            return result;
        }

        /// <summary>
        /// Current Unix time in milliseconds from UtcNow, rounded to the nearest millisecond by
        /// Convert.ToInt64. Used as the timestamp of the sort code upload in bestCheckAdmittance.
        /// </summary>
        private long GetCurMiliSec()
        {
            DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            DateTime value = DateTime.UtcNow;

            TimeSpan span = value - dateTime;
            return Convert.ToInt64(span.TotalSeconds * 1000);
        }

        /// <summary>
        /// Converts a local scan time to Unix milliseconds by subtracting the current local-to-UTC
        /// offset, taken from two clock reads. E.g. at UTC+8, a scan 32 hours after 1970-01-01
        /// 00:00 local wall-clock time maps to 24 hours after the UTC epoch, giving 86,400,000.
        /// </summary>
        private long GetCurMiliSec(DateTime scanTime)
        {
            DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            DateTime value = scanTime - (DateTime.Now - DateTime.UtcNow);
            TimeSpan span = value - dateTime;
            return Convert.ToInt64(span.TotalSeconds * 1000);
        }


    }

}
