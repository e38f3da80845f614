using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SubSystem.Common;
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;
using System;
using System.Linq;
using NORRAREL.SubSystem.Mdm.Service;
using NORRAREL.Framework.Core;
using System.Data;
using NORRAREL.SubSystem.OsdMonitor;
using NORRAREL.SubSystem.Model;
using NORRAREL.SecurityCenter.Core;
using DevExpress.XtraGrid.Views.Grid;
using NORRAREL.SubSystem.BaseSetting;
using C5.Common.Client;
using OpRecordTakingService = NORRAREL.SubSystem.TakingForThirdPart.OpRecordTakingForThirdPartService;

namespace NORRAREL.SubSystem.Taking
{
    /// <summary>
    /// 揽收扫描
    /// </summary>
    [View("/Pickup/FrmTaking", Title = "揽收扫描")]
    public partial class FrmTakingNew : FrmBase
    {
        #region Field
        /// <summary>
        /// Holds the numeric binding that CheckNumber creates for the manual weight box, so the
        /// binding object stays referenced for the life of the form.
        /// </summary>
        private ControlInput controlInput;
        /// <summary>
        /// Created only in the Shown handler, so save, search and delete paths all depend on that
        /// handler having run first.
        /// </summary>
        private OpRecordTakingBiz takingBiz;
        /// <summary>
        /// Built by BindEvent: it routes a passed scan to Save, routes the scale reading to
        /// ScanAction and writes its own format errors to lblShowErrorMsg.
        /// </summary>
        DataValidation dataValidation;
        /// <summary>
        /// Static because OpRecordTakingList is static; every insert, removal and trim of that list
        /// takes this lock.
        /// </summary>
        private static object syncObj = new object();
        /// <summary>
        /// Scan counter for the labels and the statistics. It goes up by one per saved record only
        /// while addCount is true, and down by one per successful delete.
        /// </summary>
        int scannedTotal;
        OsdMonitor.MonitorCameraExp cameraExp = new OsdMonitor.MonitorCameraExp();
        /// <summary>
        /// The camera configuration is read once when the form is constructed; the Shown handler
        /// tries a camera login only when IsOpenCamera is exactly "YES".
        /// </summary>
        MonitorCameraSettings cameraSettings = OsdMonitor.MonitorCameraExp.InitMonitorCameraConfig();
        /// <summary>
        /// Set once, on the first save, by StartOperationSite; both rate calculations divide by the
        /// time elapsed since this value.
        /// </summary>
        private DateTime StartTime;
        /// <summary>
        /// Weight text taken from the server for a repeat pickup whose OneHourLater flag is "True".
        /// While it is non-empty, GetWeight uses it for both weights. ClearInputValue empties it
        /// after every save or cancel.
        /// </summary>
        string serverWeight = string.Empty;
        /// <summary>
        /// FirstYardCode from the most recent server check; VoiceLayered uses it to look up the
        /// floor before it falls back to the destination's port data.
        /// </summary>
        string serverFirstYardCode = string.Empty;
        /// <summary>
        /// Guards StartOperationSite so that StartTime and the server session are started only once
        /// per form.
        /// </summary>
        bool operationStarted = false;
        /// <summary>
        /// 锁定开关，1:锁定  0:不锁定，从左到右依次是：输入重  目的网点  收派员  客户(固定为0)
        /// </summary>
        string SwitchFlag { get; set; } = "0000";
        /// <summary>
        /// When false, the success sound is skipped and ClearInputValue leaves the error label
        /// alone. Save sets it back to true for each scan, and an overweight result clears it so
        /// the warning stays on screen after the record is saved.
        /// </summary>
        private bool sussFlag = true;
        /// <summary>
        /// Allows the floor voice prompt; Save resets it together with sussFlag and the overweight
        /// checks clear it together with sussFlag.
        /// </summary>
        private bool playLayerSound = true;
        /// <summary>
        /// Set to false for a repeat pickup so that saving it again does not raise scannedTotal;
        /// ClearInputValue restores it to true.
        /// </summary>
        private bool addCount = true;
        #endregion

        /// <summary>
        /// Records shown in the grid, newest at index 0. The list is replaced in the Shown handler
        /// and on close, and the background callbacks read it on the UI thread.
        /// </summary>
        public static IList<NewOpRecordTakingInfo> OpRecordTakingList { get; set; }
        /// <summary>
        /// 操作工作台窗体构造函数
        /// </summary>
        public FrmTakingNew()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmTakingNew_Load(object sender, EventArgs e)
        {
            // The upload and trim workers start here in Load, before the Shown handler creates
            // OpRecordTakingList and takingBiz. DoRefresh receives the upload results and DoClear
            // receives the number of rows to drop.
            ThreadHelper.CreateInstance().Init<UploadTakingThread>(1);
            ThreadHelper.CreateInstance().Event<UploadTakingThread>(DoRefresh);
            ThreadHelper.CreateInstance().Start<UploadTakingThread>();
            ThreadHelper.CreateInstance().Init<ClearTakingThread>(10 * 60);
            ThreadHelper.CreateInstance().Event<ClearTakingThread>(DoClear);
            ThreadHelper.CreateInstance().Start<ClearTakingThread>();
            // The remaining setup runs when the form is first displayed. One try block covers all
            // of it, so an exception is only logged and every later step in the block is skipped.
            this.Shown += new EventHandler((s, args) => {
                try
                {
                    BindEvent();
                    Init();
                    CheckNumber();
                    // Because the list is static, assigning a new one here means each opening of
                    // the screen starts with an empty grid.
                    OpRecordTakingList = new List<NewOpRecordTakingInfo>();
                    takingBiz = new OpRecordTakingBiz();
                    //不允许列头分组
                    this.grvDataList.OptionsCustomization.AllowGroup = false;
                    this.grvDataList.OptionsBehavior.ReadOnly = true;
                    this.grvDataList.OptionsView.EnableAppearanceEvenRow = false;
                    this.grvDataList.OptionsView.EnableAppearanceOddRow = false;
                    //不允许显示分组(即分组框什么都不显示)
                    this.grvDataList.OptionsView.ShowGroupPanel = false;
                    //绑定下拉
                    EnumBindHelper.InitRepositoryItemLookUpEdit(lueUploadStatus, typeof(NORRAREL.SubSystem.Common.UploadStatus));
                    this.grvDataList.RowCellStyle += grvDataList_RowCellStyle;
                    // May show a message box, or open the scale settings dialog, before the rest
                    // of the setup below has run.
                    GetWeighWeight();
                    InitOperationSite();
                    InputSettings.BuildDefaultConfigAndSave();
                    // Checked by default, so a repeat pickup asks Yes/No in a message box instead
                    // of only writing to lblShowRepeatMsg.
                    chkIsMsgBox.Checked = true;
                    //打开摄像头
                    var errMsg = string.Empty;
                    // Both the success and the failure branch show errMsg when it is non-empty, so
                    // a message can appear even after a successful camera login.
                    if (cameraSettings?.IsOpenCamera == "YES")
                    {
                        if (MonitorCameraExp.IsLoginCamera(true, ref errMsg))
                        {
                            if (!string.IsNullOrEmpty(errMsg))
                            {
                                CommonUI.ShowMessageBox(errMsg);
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(errMsg))
                            {
                                CommonUI.ShowMessageBox(errMsg);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write("初始化窗体" + this.Name + "报错：" + ex);
                }
            });
        }
        /// <summary>
        /// 初始化操作码统计面板
        /// </summary>
        private void InitOperationSite()
        {
            // Resets the local labels first; the remote step below may then replace the site name
            // when a site setting exists.
            InitLocalOperationSiteInfo();
            InitRemoteOperationSiteInfo();
        }

        private void InitLocalOperationSiteInfo()
        {
            lblActionSiteName.Text = "本机";
            lblTotalTime.Text = "0小时0分";
            lblActionNo.Text = "0";
            lblAveNo.Text = "0件/小时";
        }

        private void InitRemoteOperationSiteInfo()
        {
            //Action:获取服务器端的登录信息
            OperationSiteHelper.Instance.Register(new OperSiteRequestConfigure()
            {
                FrmBase = this,
                ServerRequestCall = () => { return GetNowTotalInfo(); },
                RefreshLocal = (isAll) => { RefreshInfo(isAll); }
            });
            //如果操作码统计没有设定
            if (!OperationSiteHelper.Instance.IsSeted)
            {
                // Without a site setting, the maximum and rank labels stay blank and the response
                // event is never subscribed, but the registration above still stands.
                return;
            }
            lblActionSiteName.Text = OperationSiteHelper.Instance.OperationSiteSetting?.ActionSiteName;
            lblMax.Text = string.Format("{0}件/小时", 0);
            lblCurrOrder.Text = "1/1";
            // FormClosed removes this handler and unregisters the form, so each subscription made
            // here is paired with exactly one removal.
            OperationSiteHelper.Instance.RefreshOperSiteInfo += Instance_RefreshOperSiteInfo;
        }

        private void StartOperationSite()
        {
            // Only the first save starts the session; later saves keep the original StartTime, so
            // the average covers the whole session.
            if (!operationStarted)
            {
                // Builds a separate DateTime from the ticks of the system time as it is at this
                // moment.
                StartTime = new DateTime(CoreTime.SystemTime.Ticks);
                lblStartTime.Text = StartTime.ToString("yyyy-MM-dd HH:mm:ss");
                operationStarted = true;
                OperationSiteHelper.Instance.Start(this);
            }
        }
        private OperSiteRequest GetNowTotalInfo()
        {
            // Items per hour are scannedTotal * 60 divided by the elapsed minutes and then
            // rounded; adding 0d makes the division a floating-point one. For example, 30 scans in
            // 45 minutes gives 1800 / 45 = 40. A negative result, which happens when the clock is
            // behind StartTime, is clamped to 0.
            var total = (int)Math.Round(((scannedTotal * 60) + 0d) / (CoreTime.SystemTime - StartTime).TotalMinutes, 0);
            total = total < 0 ? 0 : total;
            var rv = new OperSiteRequest
            {
                averagePerf = total,
                opCode = 310.ToString(),
                macAddress = ComputerHelper.GetWireNetCardMac(),
                opTotal = scannedTotal,
                //保存时间精确到秒
                opStartTime = StartTime.ToString("yyyy-MM-dd HH:mm:ss")
            };
            return rv;
        }


        /// <summary>
        /// The event is shared by every registered form, so the FrmBase check limits the update to
        /// this form's response, and Invoke runs the label changes on the form's thread.
        /// </summary>
        private void Instance_RefreshOperSiteInfo(object sender, OperSiteResponseArgs e)
        {
            if (e.FrmBase.Equals(this))
            {
                var invokeAction = new Action(() =>
                {
                    lblMax.Text = string.Format("{0}件/小时", e.ServerResponse.MaxAveragePerf);
                    lblCurrOrder.Text = string.Format("{0}/{1}", e.ServerResponse.RankSelf, e.ServerResponse.RankTotal);
                });
                this.Invoke(invokeAction);
            }
        }
        /// <summary>
        /// 清空缓存数据
        /// </summary>
        /// <param name="item"></param>
        private void DoClear(object item)
        {
            // Trims only when the list holds more than 1000 records. It removes the given number
            // of entries from the end, and because new records are inserted at index 0, those are
            // the oldest. For example, 1005 records and an item of 100 leave 905. Nothing runs
            // when FrmMain is null.
            Action action = () =>
            {
                var itemClear = (int)item;
                if (OpRecordTakingList.Count > 1000)
                {
                    lock (syncObj)
                    {
                        for (int i = 1; i <= itemClear; i++)
                        {
                            OpRecordTakingList.RemoveAt(OpRecordTakingList.Count - 1);
                        }                        
                    }
                    opRecordTakingInfoBindingSource.DataSource = OpRecordTakingList;
                    grvTakingData.RefreshDataSource();
                }
            };
            FrmMain?.Invoke(action);
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="item"></param>
        private void DoRefresh(object item)
        {
            Action action = () =>
            {
                // A payload that is not a record list only repaints the grid. Otherwise each
                // returned record's upload status, result and time are copied onto every displayed
                // record with the same Id, which is a nested scan over both lists.
                if (!(item is IList<NewOpRecordTakingInfo> resultItem))
                {
                    grvTakingData.RefreshDataSource();
                    return;
                }
                foreach (var result in resultItem)
                {
                    foreach (var data in OpRecordTakingList)
                    {
                        if (result.Id == data.Id)
                        {
                            data.UploadStatus = result.UploadStatus;
                            data.UploadResult = result.UploadResult;
                            data.UploadTime = result.UploadTime;

                        }
                    }
                }
                grvTakingData.RefreshDataSource();
            };
            FrmMain?.Invoke(action);
        }
        /// <summary>
        /// 刷新本地数据
        /// </summary>
        /// <param name="isAll"></param>
        private void RefreshInfo(bool isAll = false)
        {
            // Always refreshes both count labels. Only when isall is true does it also recompute
            // the elapsed time and the hourly rate; AddTaking and the delete paths pass false, so
            // the rate changes only when OperationSiteHelper calls back with true.
            Action<bool> action = (isall) =>
            {
                lblScannedNo.Text = scannedTotal.ToString();
                lblActionNo.Text = string.Format("{0}", scannedTotal);
                if (isall)
                {
                    var time = CoreTime.SystemTime - StartTime;
                    var total = (int)Math.Round(((scannedTotal * 60) + 0d) / (time).TotalMinutes, 0);
                    total = total < 0 ? 0 : total;
                    // Uses the Hours and Minutes components of the span, so 1 hour 25 minutes
                    // shows as 1小时25分, and whole days are not shown.
                    lblTotalTime.Text = string.Format("{0}小时{1}分", time.Hours, time.Minutes);
                    lblAveNo.Text = string.Format("{0}件/小时", total);
                }
            };
            // Invoke runs the action on the form's thread and waits for it, so the labels are
            // updated when this returns.
            Invoke(action, new object[] { isAll });
        }

        private void FrmTakingNew_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Replacing the static list clears the records for the next opening. Stopping both
            // workers and unregistering from OperationSiteHelper stops callbacks from reaching
            // this closed form.
            OpRecordTakingList = new List<NewOpRecordTakingInfo>();
            this.grvDataList.RowCellStyle -= grvDataList_RowCellStyle;
            ThreadHelper.CreateInstance().Stop<UploadTakingThread>();
            ThreadHelper.CreateInstance().Stop<ClearTakingThread>();
            OperationSiteHelper.Instance.RefreshOperSiteInfo -= Instance_RefreshOperSiteInfo;
            OperationSiteHelper.Instance.UnRegister(this);
        }

        private void Init()
        {
            MdmAutoCompleteHelper.InitStationAutoComplete(txtDesOrgCode);
            MdmAutoCompleteHelper.InitStationUserAutoComplete(txtEmpCode);
            MdmAutoCompleteHelper.InitSendCustomerAutoComplete(txtCustomer);
        }
        /// <summary>
        /// 绑定事件
        /// </summary>
        private void BindEvent()
        {
            // The scan box is bound with Save as its save callback, txtWaybillNo as the waybill
            // target and ScanAction for the weight. The ValidationControl calls attach format
            // checks, name boxes and the DesOrgCode and Employee voice prompts to each entry box.
            dataValidation = BaseCommon.GetScanBarCodeTakingType(txtScan, "条码错误", Save, txtWaybillNo, this.ScanAction);
            dataValidation.ValidationControl(BarCodeType.QualityRank, txtEmpCode, "收派员格式不合法", txtEmpName, Employee);
            //寄件客户
            dataValidation.ValidationControl(BarCodeType.DispatchingOfficeOne, txtCustomer, "寄件客户格式错误", txtCustomerName);
            //目的网点
            dataValidation.ValidationControl(BarCodeType.DispatchingOffice, txtDesOrgCode, "目的网点不合法", txtDesOrgName, DesOrgCode);
            dataValidation.ValidationControl(BarCodeType.BackWaybillNo, txtReturnBillCode, "回单号码格式错误");
            dataValidation.MsgPlace = lblShowErrorMsg;
        }

        /// <summary>
        /// 扫描回调方法
        /// </summary>
        private void ScanAction(string weightStr)
        {
            // Only a parsable number replaces the scale box, formatted to two decimals, so "1.5"
            // becomes "1.50"; unparsable text leaves the box unchanged.
            double tempDouble = 0;
            if (double.TryParse(weightStr, out tempDouble))
            {
                txtWeighWeight.Text = tempDouble.ToString("0.00");
            }
        }

        /// <summary>
        /// 扫描目的网点 播报提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DesOrgCode(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Sounder.MuDiPlace();
        }

        private void Employee(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            NORRAREL.SubSystem.Common.Sounder.Employee();
        }
        /// <summary>
        /// 是否停止派件
        /// </summary>
        /// <param name="stationCode">网点代码</param>
        private bool IsCannotSend(string stationCode)
        {
            // Returns true only when the organisation's IsStopSend is exactly "Y"; any other value
            // lets sending continue.
            var com = OrgDataService.FindOrgByCode(stationCode);
            if (com.IsStopSend == "Y")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 单元格颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grvDataList_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Colours only the upload status column: blue while uploading, green on success and
            // red on exception. A failed upload keeps the default colour. The cell value is parsed
            // as an Int16 from its string form.
            if (!string.IsNullOrEmpty(e.Column.Name))
            {
                if (e.Column.Name == "colUploadStatus" && grvDataList.GetRowCellValue(e.RowHandle, e.Column) != null && grvDataList.GetRowCellValue(e.RowHandle, e.Column) != System.DBNull.Value)
                {
                    var data = grvDataList.GetRowCellValue(e.RowHandle, e.Column);
                    if (data != null)
                    {
                        switch (Int16.Parse(data.ToString()))
                        {
                            case ((int)UploadStatus.UpLoading):
                                e.Appearance.ForeColor = Color.Blue;
                                break;
                            case ((int)UploadStatus.UpLoadSuccess):
                                e.Appearance.ForeColor = Color.Green;
                                break;
                            case ((int)UploadStatus.UpLoadFailed):
                                break;
                            case ((int)UploadStatus.UpLoadException):
                                e.Appearance.ForeColor = Color.Red;
                                break;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 删除运单号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // A failed time check ends the delete without any message from this method.
            if (!NORRAREL.SubSystem.Common.Utils.TimeCheck(DateTime.Now, CoreTime.SystemTime))
                return;
            try
            {
                // The delete needs either a scanned number or at least one checked grid row.
                if ((string.IsNullOrEmpty(txtScan.Text.ToUpper().Trim()) && grvDataList.GetSelectedRows().Length == 0))
                {
                    NORRAREL.SubSystem.Common.Sounder.Warning();
                    lblShowErrorMsg.Text = "请选择需要删除的数据!";
                    return;
                }
                //只能每次删除一行
                if (grvDataList.GetSelectedRows().Length > 1)
                {
                    NORRAREL.SubSystem.Common.Sounder.Warning();
                    lblShowErrorMsg.Text = "每次只能删除一条数据!";
                    return;
                }

                if (CommonUI.ShowQuestionMessageBox("你确定要删除该条记录吗？") != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }
                var errMsg = "";
                NewOpRecordTakingInfo takingInfo = new NewOpRecordTakingInfo();
                // Delete by selected row. Any scanned text must equal that row's waybill number,
                // so a mismatch between the scan box and the grid cannot delete the wrong record.
                int[] selectRowHandle = grvDataList.GetSelectedRows();
                if (selectRowHandle.Length > 0)
                {
                    takingInfo = grvDataList.GetRow(selectRowHandle[0]) as NewOpRecordTakingInfo;
                    if (takingInfo == null)
                    {
                        return;
                    }
                    if (!string.IsNullOrEmpty(txtScan.Text.ToUpper().Trim()) && txtScan.Text.ToUpper().Trim() != takingInfo.WaybillNo)
                    {
                        NORRAREL.SubSystem.Common.Sounder.Failed();
                        lblShowErrorMsg.Text = "选择的数据与输入的数据不一致，不能删除!";
                        return;
                    }
                    //先查数据
                    if (!takingBiz.ExistWaybillNo(takingInfo.WaybillNo))
                    {
                        NORRAREL.SubSystem.Common.Sounder.Failed();
                        lblShowErrorMsg.Text = "本地库数据不存在，不能删除！";
                        return;

                    }
                    //标记删除并写入数据库
                    takingInfo.AuxOpCode = "DELETE";
                    if (!takingBiz.DeleteOpRecordTaking(takingInfo, true, ref errMsg))
                    {
                        NORRAREL.SubSystem.Common.Sounder.Failed();
                        lblShowErrorMsg.Text = errMsg;
                        return;
                    }
                    else
                    {
                        NORRAREL.SubSystem.Common.Sounder.Success();
                        lblShowErrorMsg.Text = takingInfo.WaybillNo + " 删除成功";
                    }
                    // Every displayed record with this waybill number is removed, but the counter
                    // goes down by only one.
                    List<NewOpRecordTakingInfo> delList = OpRecordTakingList.Where(p => p.WaybillNo == takingInfo.WaybillNo).ToList();
                    if (delList.Count > 0)
                    {
                        lock (syncObj)
                        {
                            foreach (var item in delList)
                            {
                                OpRecordTakingList.Remove(item);
                            }
                            scannedTotal -= 1;
                        }
                        // The counter and labels are refreshed only when the record was also
                        // present in the grid.
                        opRecordTakingInfoBindingSource.ResetBindings(false);
                        grvTakingData.RefreshDataSource();
                        lblScannedNo.Text = scannedTotal.ToString();
                        RefreshInfo(false);
                        grvDataList.UnselectRow(0);
                    }
                }
                else
                {
                    // No row is selected: delete by the scanned number. When local records match,
                    // only the first one is marked and deleted.
                    IList<NewOpRecordTakingInfo> opRecordTakings = takingBiz.OpRecordTakingInfoList(txtScan.Text.ToUpper().Trim());
                    if (opRecordTakings != null && opRecordTakings.Count > 0)
                    {
                        takingInfo = opRecordTakings[0];
                        //标记删除并写入数据库
                        takingInfo.AuxOpCode = "DELETE";
                        if (!takingBiz.DeleteOpRecordTaking(takingInfo, true, ref errMsg))
                        {
                            NORRAREL.SubSystem.Common.Sounder.Failed();
                            lblShowErrorMsg.Text = errMsg;
                            return;
                        }
                        else
                        {
                            NORRAREL.SubSystem.Common.Sounder.Success();
                            lblShowErrorMsg.Text = takingInfo.WaybillNo + " 删除成功";
                        }
                        List<NewOpRecordTakingInfo> delList = OpRecordTakingList.Where(p => p.WaybillNo == takingInfo.WaybillNo).ToList();
                        if (delList.Count > 0)
                        {
                            lock (syncObj)
                            {
                                foreach (var item in delList)
                                {
                                    OpRecordTakingList.Remove(item);
                                }
                                scannedTotal -= 1;
                            }
                            opRecordTakingInfoBindingSource.ResetBindings(false);
                            lblScannedNo.Text = scannedTotal.ToString();
                            RefreshInfo(false);
                            grvDataList.UnselectRow(0);
                        }
                    }
                    else
                    {
                        // The number is not stored locally. A TongJi barcode is refused; every
                        // other type falls through to the online delete.
                        var barCodeType = GetBarCodeType(txtScan.Text.ToUpper().Trim());
                        switch (barCodeType)
                        {
                            case BarCodeType.YellowCard:
                            case BarCodeType.BlueCard:
                            case BarCodeType.WhiteCard:
                            case BarCodeType.BackWaybillNo:
                                break;
                            case BarCodeType.TongJi:
                                lblShowErrorMsg.Text = "不符合条码规则,不能删除！";
                                this.txtScan.SelectAll();
                                return;
                            default:
                                break;

                        }
                        var dh = string.Empty;
                        // On failure, dh carries the reason, which is appended to the message. The
                        // scan text is selected afterwards so the next scan replaces it.
                        if (takingBiz.DeleteTakingOnline(txtScan.Text.ToUpper().Trim(), true, ref dh))
                        {
                            NORRAREL.SubSystem.Common.Sounder.Success();
                            lblShowErrorMsg.Text = txtScan.Text.ToUpper().Trim() + "删除成功";
                            this.txtScan.SelectAll();
                        }
                        else
                        {
                            NORRAREL.SubSystem.Common.Sounder.Failed();
                            lblShowErrorMsg.Text = txtScan.Text.ToUpper().Trim() + "删除失败" + dh;
                            this.txtScan.SelectAll();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception in the delete plays the warning sound and is passed to the shared
                // UI handler.
                NORRAREL.SubSystem.Common.Sounder.Warning();
                CommonUI.HandleUIException(ex);
            }
        }

        private BarCodeType GetBarCodeType(string billNo)
        {
            return BarcodeHelper.GetBarCodeType(billNo);
        }
        #region  返回内容

        /// <summary>
        /// 选择目的地
        /// </summary>
        /// <param name="obj"></param>
        private void txtDesOrgCode_ItemSelected(object obj)
        {
            try
            {
                // Triggers are switched off while the chosen code is written into the box and
                // switched back on afterwards, so the assignment does not go through the box's
                // triggers. Focus then returns to the scan box.
                StationInfo stationInfo = obj as StationInfo;
                if (stationInfo != null)
                {
                    txtDesOrgCode.TriggersEnabled = false;
                    txtDesOrgCode.Text = stationInfo.Code;
                    txtDesOrgName.Text = stationInfo.Name;
                    txtDesOrgCode.TriggersEnabled = true;
                    txtScan.Focus();
                }
            }
            catch (Exception exception)
            {
                NORRAREL.SubSystem.Common.Sounder.Failed();
                CommonUI.HandleUIException(exception);
            }
        }

        /// <summary>
        /// 选择收派员
        /// </summary>
        /// <param name="obj"></param>
        private void txtEmpCode_ItemSelected(object obj)
        {
            try
            {
                EmployeeInfo employeeInfo = obj as EmployeeInfo;
                if (employeeInfo != null)
                {
                    txtEmpCode.TriggersEnabled = false;
                    txtEmpCode.Text = employeeInfo.Code;
                    txtEmpName.Text = employeeInfo.Name;
                    txtEmpCode.TriggersEnabled = true;
                    txtScan.Focus();
                }
            }
            catch (Exception exception)
            {
                NORRAREL.SubSystem.Common.Sounder.Failed();
                CommonUI.HandleUIException(exception);
            }

        }

        /// <summary>
        /// 选择客户
        /// </summary>
        /// <param name="obj"></param>
        private void txtCustomer_ItemSelected(object obj)
        {
            try
            {
                CustomerInfo customerInfo = obj as CustomerInfo;
                if (customerInfo != null)
                {
                    txtCustomer.TriggersEnabled = false;
                    txtCustomer.Text = customerInfo.Code;
                    txtCustomerName.Text = customerInfo.Name;
                    txtCustomer.TriggersEnabled = true;
                    txtScan.Focus();
                }
            }
            catch (Exception exception)
            {
                NORRAREL.SubSystem.Common.Sounder.Failed();
                CommonUI.HandleUIException(exception);
            }
        }

        /// <summary>
        /// 按钮选择目的网点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectDesOrg_Click(object sender, EventArgs e)
        {
            // A dialog choice writes code and name directly, without switching triggers off as the
            // autocomplete handlers do, and focus returns to the scan box only on OK.
            using (var frm = new NORRAREL.SubSystem.Mdm.Client.FrmStationList())
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    txtDesOrgCode.Text = frm.StationCode;
                    txtDesOrgName.Text = frm.StationName;
                    txtScan.Focus();
                }
            }
        }

        /// <summary>
        /// 按钮选择客户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectCustomer_Click(object sender, EventArgs e)
        {
            using (var frm = new NORRAREL.SubSystem.Mdm.Client.FrmCustomerList())
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    txtCustomer.Text = frm.CustomerCode;
                    txtCustomerName.Text = frm.CustomerName;
                    txtScan.Focus();
                }
            }
        }
        /// <summary>
        /// 按钮选择收派员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectEmp_Click(object sender, EventArgs e)
        {
            using (var frm = new NORRAREL.SubSystem.Mdm.Client.FrmUserList())
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    txtEmpCode.Text = frm.AutoCompleteCode;
                    txtEmpName.Text = frm.AutoCompleteName;
                    txtScan.Focus();
                }
            }
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel clears every input, unticks all locks and voice sorting, and resets
            // serverWeight and addCount.
            ClearInputValue(true);
        }
        /// <summary>
        /// 保存
        /// </summary>
        private void Save(bool status)
        {
            // Resets the flags for the new scan; the overweight checks in OpRecordTakingInfo may
            // clear them again before AddTaking reads them.
            sussFlag = playLayerSound = true;
            lblShowRepeatMsg.Text = string.Empty;
            string errMsg = string.Empty;           
            StartOperationSite();
            // The camera receives the scanned number even when status is false, and any error it
            // reports in errMsg is not shown.
            cameraExp.SendInfoToCamera(txtScan.Text.ToUpper().Trim(), "揽收", ref errMsg);
            if (status)
            {
                SaveToServer();
            }
        }
        private void SaveToServer()
        {
            // Reading this property runs the whole check chain and may show sounds and messages;
            // null means a check has already reported the reason.
            var takingInfo = OpRecordTakingInfo;
            if (string.IsNullOrWhiteSpace(takingInfo?.WaybillNo))
            {
                return;
            }
            // Shows the larger of the two weights: scale 2.3 and input 2.5 display 2.5.
            ShowWeight(takingInfo.WaybillNo, GetMaxWeight(takingInfo.WeighWeight, takingInfo.InputWeight));
            try
            {
                // Times the local save and grid insert and writes the duration to the log.
                var swt = new System.Diagnostics.Stopwatch();
                swt.Start();
                AddTaking(takingInfo);
                swt.Stop();
                Logger.Write("单号为：" + takingInfo.WaybillNo + "落本地库和放gridView耗时：" + swt.ElapsedMilliseconds + "毫秒");
            }
            catch (Exception ex)
            {
                NORRAREL.SubSystem.Common.Sounder.Warning();
                CommonUI.HandleUIException(ex);
            }
        }
        /// <summary>
        /// 展示重量
        /// </summary>
        /// <param name="billCode">单号</param>
        /// <param name="weight">重量</param>
        private void ShowWeight(string billCode, double weight)
        {
            lblWeight.Text = weight.ToString();
            lblWaybillNo.Text = billCode;            
        }
        /// <summary>
        /// 添加揽收
        /// </summary>
        /// <param name="takingInfo">揽收单信息</param>
        private void AddTaking(NewOpRecordTakingInfo takingInfo)
        {
            // Rejects a missing number or negative weights. A false return from AddOpRecordTaking
            // leaves the grid, counter and inputs untouched.
            if (string.IsNullOrEmpty(takingInfo.WaybillNo))
            {
                lblShowErrorMsg.Text = "扫描单号不存在，请重新扫描！";
                return;
            }
            if (takingInfo.InputWeight < 0 || takingInfo.WeighWeight < 0)
            {
                lblShowErrorMsg.Text = "称入重或者输入不能为负数！";
                return;
            }
            //保存数据
            if (takingBiz.AddOpRecordTaking(takingInfo))
            {
                lock (syncObj)
                {
                    // Inserting at index 0 keeps the newest record first, which is why DoClear
                    // trims from the end.
                    OpRecordTakingList.Insert(0, takingInfo);
                }
                opRecordTakingInfoBindingSource.DataSource = OpRecordTakingList;
                grvTakingData.RefreshDataSource();
                lblVioceLayed.Text = string.Empty;
                // With voice sorting on and no overweight flag, a floor prompt is tried first and
                // the success sound plays only when no floor prompt was played. Because the
                // overweight checks clear playLayerSound and sussFlag together, an overweight scan
                // gets neither sound.
                if (playLayerSound && chkVoiceSorting.Checked)
                {
                    if (!VoiceLayered(takingInfo.DesOrgCode) && sussFlag)
                        NORRAREL.SubSystem.Common.Sounder.Success();
                }
                else if (sussFlag)
                {
                    NORRAREL.SubSystem.Common.Sounder.Success();
                }
                grvDataList.FocusedRowHandle = 0;
                // A repeat pickup, marked by addCount being false, is saved and shown but not
                // counted.
                if (addCount)
                    scannedTotal += 1;
                CalculateScannedNo();
                RefreshInfo();
                // A partial clear keeps the locked inputs for the next scan.
                ClearInputValue(false);
            }
        }

        /// <summary>
        /// 播报层数
        /// </summary>
        /// <param name="desOrgCode">目的网点</param>
        /// <returns></returns>
        private bool VoiceLayered(string desOrgCode)
        {
            // Takes the floor from the first-yard data for serverFirstYardCode and this station,
            // falling back to the destination's port LayNumber. Codes "1" to "7" play the matching
            // prompt and return true. Any other code is still shown in the label but returns
            // false, so the caller plays the plain success sound; for example, Floors "3" shows 3
            // and plays Layer3.
            var code = string.Empty;
            var yardData = CommonDataService.FindFirstYardTakingByOrgCode(serverFirstYardCode, NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationId);
            if (yardData != null && yardData?.Count > 0)
            {
                code = yardData.First().Floors;
            }
            else
            {
                var portData = CommonDataService.FindRecordPortByStationCode(desOrgCode);
                if (portData == null || portData.Count <= 0)
                {
                    return false;
                }
                code = portData.First().LayNumber;
            }
            lblVioceLayed.Text = code;
            switch (code)
            {
                case "1":
                    NORRAREL.SubSystem.Common.Sounder.Layer1();
                    return true;
                case "2":
                    NORRAREL.SubSystem.Common.Sounder.Layer2();
                    return true;
                case "3":
                    NORRAREL.SubSystem.Common.Sounder.Layer3();
                    return true;
                case "4":
                    NORRAREL.SubSystem.Common.Sounder.Layer4();
                    return true;
                case "5":
                    NORRAREL.SubSystem.Common.Sounder.Layer5();
                    return true;
                case "6":
                    NORRAREL.SubSystem.Common.Sounder.Layer6();
                    return true;
                case "7":
                    NORRAREL.SubSystem.Common.Sounder.Layer7();
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 清空文本框的值,clearAll是否是清除全部文本框的值
        /// </summary>
        /// <param name="clearAll"></param>
        private void ClearInputValue(bool clearAll)
        {
            // Both resets run on every call, so a repeat pickup's server weight and its uncounted
            // state never carry over to the next scan.
            serverWeight = string.Empty;
            addCount = true;
            if (clearAll)
            {
                this.txtWaybillNo.Text = this.txtReturnBillCode.Text = this.txtEmpCode.Text = this.txtEmpName.Text = this.txtCustomer.Text = this.txtCustomerName.Text = this.txtDesOrgCode.Text = this.txtDesOrgName.Text = null;
                this.txtInputWeigh.Text = "0";
                // A full clear also unticks every lock and the voice sorting option.
                this.chkVoiceSorting.Checked = this.chkLockDesOrg.Checked = this.chkLockEmp.Checked = this.chkLockCustomer.Checked = this.chkLockPkg.Checked = false;
                lblShowRepeatMsg.Text = string.Empty;
            }
            else
            {
                // A partial clear keeps each input whose lock is ticked. The employee code and
                // name are never cleared on this path, whatever the state of chkLockEmp.
                if (!chkLockPkg.Checked)//输入重
                {
                    this.txtInputWeigh.Text = "0";
                }

                if (!chkLockDesOrg.Checked)
                {
                    this.txtDesOrgCode.Text = this.txtDesOrgName.Text = string.Empty;
                }
                if (!chkLockCustomer.Checked)
                {
                    this.txtCustomer.Text = this.txtCustomerName.Text = string.Empty;
                }
                this.txtWeighWeight.Text = this.txtWaybillNo.Text = this.txtReturnBillCode.Text = null;

            }
            // While sussFlag is false the error label keeps the overweight message that was set
            // during this save.
            if (sussFlag)
                lblShowErrorMsg.Text = string.Empty;
            // The scale box is emptied on both paths.
            txtWeighWeight.Text = string.Empty;
            this.txtScan.Focus();
        }

        /// <summary>
        /// 获取称入重
        /// </summary>
        private void GetWeighWeight()
        {
            // Without a receiving scale, the method shows an error and stops. If the scale is not
            // initialised and the user agrees, it resets the scale and opens the settings dialog
            // with this method as its callback, then returns. If the user declines, the scale is
            // still bound to txtWeighWeight. Exceptions are only logged.
            this.grvDataList.UnselectRow(0);
            try
            {
                var instance = ElectrictWeightHelper.Instance;
                if (!instance.CanReceive)
                {
                    CommonUI.ShowErrorMessageBox("电子秤获取数据失败，请确认已连接并打开电子秤.");
                    return;
                }

                if (!instance.IsInited && CommonUI.ShowQuestionMessageBox("电子秤连接失败，是否现在配置电子秤?") == System.Windows.Forms.DialogResult.Yes)
                {
                    instance.Reset();
                    var frm = new FrmBaseSetting(1, GetWeighWeight);
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog();
                    return;
                }

                instance.BindElectWeight(this.txtWeighWeight);
            }
            catch (Exception exp)
            {
                Framework.Core.Logger.Write(exp);
            }
        }

        private void CalculateScannedNo()
        {
            lblScannedNo.Text = string.Format("{0}", scannedTotal);
        }
        /// <summary>
        /// 检查运单并查询揽收信息
        /// </summary>
        private bool CheckActivedMaterial(out NewOpRecordTakingInfo takingInfo)
        {
            // takingInfo is always assigned first, so every false return hands back an empty
            // record.
            takingInfo = new NewOpRecordTakingInfo();
            if (!NORRAREL.SubSystem.Common.Utils.TimeCheck(DateTime.Now, CoreTime.SystemTime))
            {
                return false;
            }
            string waybillNo = this.txtWaybillNo.Text.Trim();
            string errorMsg = null;
            var serviceMdm = new WaybillCheck();
            // The local waybill check comes first. Without an error text a generic invalid-waybill
            // message is shown; otherwise the returned text is shown.
            if (!serviceMdm.IsNorrarelWaybillNo(waybillNo, true, true, NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationId, ref errorMsg))
            {
                if (string.IsNullOrEmpty(errorMsg))
                {
                    NORRAREL.SubSystem.Common.Sounder.Failed();
                    lblShowErrorMsg.Text = $"{waybillNo}\r\n非示例快递有效面单，请换单!";
                    return false;
                }
                NORRAREL.SubSystem.Common.Sounder.Failed();
                lblShowErrorMsg.Text = $"{waybillNo}\r\n{errorMsg}";
                takingInfo = new NewOpRecordTakingInfo();                
                return false;
            }
            //接口调用时间监控
            var take = new System.Diagnostics.Stopwatch();
            take.Start();
            // The server search comes next. A null result or a null code returns false at the end
            // of the method with no sound and no message.
            var takeResult = takingBiz.SearchOpRecordTaking(waybillNo, true);
            if (takeResult?.code != null)
            {
                take.Stop();
                Logger.Write("单号为：" + waybillNo + "调用揽收查询接口耗时：" + take.ElapsedMilliseconds + "毫秒，接口返回值:" + takeResult.code + "-------" + takeResult.message + "------" + Newtonsoft.Json.JsonConvert.SerializeObject(takeResult));
                // Codes 500, 400, 604, 621 and 641 each set a message and break to the final
                // false. 629 and 200 can return true after filling takingInfo, and any other code
                // shows the server message and returns false.
                switch (takeResult.code)
                {
                    case "500":
                        NORRAREL.SubSystem.Common.Sounder.Failed();
                        lblShowErrorMsg.Text = $"{waybillNo}\r\n服务器错误，请稍后再试!";
                        break;
                    case "400":
                        NORRAREL.SubSystem.Common.Sounder.Failed();
                        lblShowErrorMsg.Text = $"{waybillNo}\r\n接口参数异常!";
                        break;
                    case "604":
                        NORRAREL.SubSystem.Common.Sounder.TongJi();
                        lblShowErrorMsg.Text = takeResult.message;
                        break;
                    case "621":
                        NORRAREL.SubSystem.Common.Sounder.Warning();
                        lblShowErrorMsg.Text = $"{waybillNo}\r\n此件已在其他网点揽收!";
                        break;
                    case "641":
                        NORRAREL.SubSystem.Common.Sounder.Warning();
                        lblShowErrorMsg.Text = takeResult.message;
                        break;
                        //原单查询到且已揽收
                    case "629":
                        // 629 without Data shows the server message in a box and stops.
                        if (takeResult.Data == null)
                        {
                            NORRAREL.SubSystem.Common.Sounder.Warning();
                            CommonUI.ShowMessageBox(takeResult.message, "提示", MessageBoxStyle.OK);
                            return false;
                        }
                        if (!CheckMeterCode(takeResult.Data, waybillNo))
                        {
                            return false;
                        }
                        NORRAREL.SubSystem.Common.Sounder.Warning();
                        if (chkIsMsgBox.Checked)
                        {
                            // Answering No clears the waybill box and undoes serverWeight and
                            // addCount, so nothing from this check carries over. With a
                            // OneHourLater of "True" and a Weight of "2.40", a Yes leaves
                            // serverWeight at "2.40", and GetWeight then returns 2.4 for both
                            // weights.
                            var flag = CommonUI.ShowMessageBox(takeResult.message, "提示", MessageBoxStyle.YesNo);
                            serverWeight = takeResult.Data.OneHourLater == "True" ? takeResult.Data.Weight : string.Empty;
                            addCount = false;
                            if (flag == DialogResult.No)
                            {
                                this.txtWaybillNo.Text = null;
                                serverWeight = string.Empty;
                                addCount = true;
                                return false;
                            }
                        }
                        else
                        {
                            // With the pop-up option off, the repeat is only written to
                            // lblShowRepeatMsg and the save goes ahead without asking.
                            lblShowRepeatMsg.Text = $"{waybillNo}\r\n{takeResult.message}";
                            serverWeight = takeResult.Data.OneHourLater == "True" ? takeResult.Data.Weight : string.Empty;
                            addCount = false;
                        }
                        //获取原单返回信息
                        GetServerTakingInfo(takeResult, takingInfo);                        
                        return true;
                    case "200":
                        if (!CheckMeterCode(takeResult.Data, waybillNo))
                        {
                            return false;
                        }
                        //获取原单返回信息
                        GetServerTakingInfo(takeResult, takingInfo);
                        return true;
                    default:
                        NORRAREL.SubSystem.Common.Sounder.Warning();
                        lblShowErrorMsg.Text = takeResult.message;
                        return false;
                }
            }
            return false;
        }

        /// <summary>
        /// 检测物料是否禁揽
        /// </summary>
        /// <param name="data"></param>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        private bool CheckMeterCode(TakingCheckResult data, string waybillNo)
        {
            // A refused material code shows a warning, reports the waybill with code "655" and
            // returns false. An exception anywhere in the check is ignored and the method returns
            // true.
            try
            {
                var meterCode = data?.MeterialCode;
                if (!IsCanNotTaking.CheckMaterialCanTaking(meterCode))
                {
                    NORRAREL.SubSystem.Common.Sounder.Warning();
                    lblShowErrorMsg.Text = "当前单号物料所属网点:" + meterCode + "因欠费已禁揽";
                    OpRecordTakingService.UploadErrorInfo(waybillNo, "物料所属网点:" + meterCode + "因欠费已禁揽", "655");
                    return false;
                }
            }
            catch
            {
                //ignore
            }
            return true;
        }

        /// <summary>
        /// 获取原单返回信息
        /// </summary>
        /// <param name="result">服务器返回信息</param>
        /// <param name="takingInfo">揽收信息</param>
        private void GetServerTakingInfo(BodyResponse<TakingCheckResult> result, NewOpRecordTakingInfo takingInfo)
        {
            // Server values fill takingInfo only for fields whose lock is not ticked, and the
            // names are looked up from the local data services. When a lock is ticked,
            // GetAddTakingInfo keeps the typed value.
            if (result.Data?.CustomerId != null && !chkLockCustomer.Checked)
            {
                takingInfo.CustomerCode = result.Data.CustomerId;
                takingInfo.CustomerName = CustomerService.FindSendCustomerNameByCode(takingInfo.CustomerCode);
            }
            if (result.Data?.DesSrcOrg != null && !chkLockDesOrg.Checked)
            {
                takingInfo.DesOrgCode = result.Data.DesSrcOrg;
                takingInfo.DesOrgName = OrgDataService.FindOrgName(takingInfo.DesOrgCode);
            }
            if (result.Data?.EmpCode != null && !chkLockEmp.Checked)
            {
                takingInfo.EmpCode = result.Data.EmpCode;
                takingInfo.EmpName = UserDataService.FindUserNameByCode(takingInfo.EmpCode);
            }
            // The waybill number is only trimmed here; GetAddTakingInfo upper-cases it.
            takingInfo.WaybillNo = txtWaybillNo.Text.Trim();
            // Overwritten on every successful check and null when the response has no Data, so
            // VoiceLayered always uses the yard of the latest scan.
            serverFirstYardCode = result.Data?.FirstYardCode;
        }

        /// <summary>
        /// 初始化数字控件
        /// </summary>
        private void CheckNumber()
        {
            controlInput = new ControlInput();
            controlInput.BindNumeric(txtInputWeigh, BaseCommon.GetSizeBindProperties());
        }
        /// <summary>
        /// 验证是否网点欠费禁揽
        /// </summary>
        private void CheckAllowTaking()
        {
            if (IsCanNotTaking.TakingOrgIsAbnormal())
            {
                NORRAREL.SubSystem.Common.Sounder.Warning();
                this.txtScan.Enabled = false;
                this.btnImportTaking.Enabled = false;
                lblShowErrorMsg.Text = "当前网点欠费禁揽，请及时充值";
            }
        }
        /// <summary>
        /// 从电子称或者从服务器返回
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, double> GetWeight()
        {
            // Returns "W" for the scale weight and "I" for the input weight. A server weight wins
            // for both. Otherwise a positive stable scale reading is used, then the scale box,
            // then 0 for an empty box. For example, a stable reading of 0, a scale box of "1.20"
            // and an empty input box give W 1.2 and I 0. Non-numeric text throws and is caught by
            // the OpRecordTakingInfo catch.
            if (!string.IsNullOrEmpty(serverWeight))
            {
                return new Dictionary<string, double>
                {
                    { "W", Convert.ToDouble(serverWeight)},
                    { "I", Convert.ToDouble(serverWeight)}
                };
            }
            var stableWeight = ElectrictWeightHelper.Instance.GetStableWeight();
            Logger.Write("王五：" + stableWeight, this.txtInputWeigh.Text.Trim());
            return new Dictionary<string, double>
            {
                { "W", stableWeight>0 ? (stableWeight) : Convert.ToDouble(this.txtWeighWeight.Text.Trim() == string.Empty ? "0" : this.txtWeighWeight.Text.Trim())},
                { "I", Convert.ToDouble(this.txtInputWeigh.Text.Trim() == string.Empty ? "0" : this.txtInputWeigh.Text.Trim())}
            };
        }

        private NewOpRecordTakingInfo OpRecordTakingInfo
        {
            get
            {
                NewOpRecordTakingInfo takingInfo;
                try
                {
                    if (string.IsNullOrWhiteSpace(txtWaybillNo.Text))
                    {
                        NORRAREL.SubSystem.Common.Sounder.Warning();
                        lblShowErrorMsg.Text = "运单号码不能为空";
                        return null;
                    }
                    // The prefix is tested on the scan box text, not on txtWaybillNo.
                    if (txtScan.Text.Trim().ToUpper().StartsWith("R02"))
                    {
                        NORRAREL.SubSystem.Common.Sounder.Warning();
                        lblShowErrorMsg.Text = "退回转寄件不能揽收";
                        return null;
                    }
                    if (!CheckActivedMaterial(out takingInfo))
                    {
                        return null;
                    }
                    var weight = GetWeight();
                    // A heavier weight of 1000 gets the 999 message and one of 60 gets the 50 kg
                    // message, so only weights up to 50 kg get past these checks.
                    if (weight.Values.Max() > 999)
                    {
                        NORRAREL.SubSystem.Common.Sounder.Warning();
                        lblShowErrorMsg.Text = "重量必须小于999";
                        return null;
                    }
                    if (weight.Values.Max() > 50)
                    {
                        NORRAREL.SubSystem.Common.Sounder.Warning();
                        lblShowErrorMsg.Text = "重量大于了50公斤，请确认！";
                        return null;
                    }
                    // At least one of the two weights must be positive: W 0 and I 0 are rejected.
                    if (GetMaxWeight(weight["W"], weight["I"]) <= 0)
                    {
                        NORRAREL.SubSystem.Common.Sounder.Warning();
                        lblShowErrorMsg.Text = "称入重，输入重两个中必须有一个值";
                        return null;
                    }

                    // At this point takingInfo.DesOrgCode holds only what the server check filled
                    // in; the typed destination is merged later, by GetAddTakingInfo.
                    var checkDesOrgCode = string.IsNullOrEmpty(takingInfo.DesOrgCode) ? txtDesOrgCode.Text.ToUpper().Trim() : takingInfo.DesOrgCode;
                    var checkResult = OpRecordTakingService.CheckSendingWeight(checkDesOrgCode, weight.Values.Max());
                    if (!checkResult.Item1)
                    {
                        NORRAREL.SubSystem.Common.Sounder.Warning();
                        lblShowErrorMsg.Text = $"单号:{takingInfo.WaybillNo}重量超过目的网点{checkDesOrgCode}的最大派件重量{checkResult.Item2}KG！";
                        return null;
                    }
                    // The big-package checks do not stop the save. They only warn, or play the
                    // heavy-item prompt, and clear sussFlag and playLayerSound so no success or
                    // floor sound follows. Ticking chkNotCheckBig skips both checks.
                    if (!chkNotCheckBig.Checked)
                    {
                        var inputValue = OrgWeightService.FindInputMaxWeight(NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationId);
                        var thresholdValue = OrgWeightService.FindPackageWeight(NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationId);
                        if (OrgWeightService.IsOverWeight(NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationId, GetMaxWeight(weight["W"], weight["I"]), inputValue))
                        {
                            NORRAREL.SubSystem.Common.Sounder.Warning();
                            lblShowErrorMsg.Text = "超重快件！" + GetMaxWeight(weight["W"], weight["I"]) + "KG重量超过揽收最高重量（" + inputValue + "KG）！";
                            sussFlag = playLayerSound = false;
                        }
                        else if (OrgWeightService.IsOverWeight(NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationId, GetMaxWeight(weight["W"], weight["I"]), thresholdValue))
                        {
                            NORRAREL.SubSystem.Common.Sounder.HeavyBill();
                            sussFlag = playLayerSound = false;
                        }
                    }
                    takingInfo.WeighWeight = weight["W"];
                    takingInfo.InputWeight = weight["I"];
                    // Replaces takingInfo with a new record built from the inputs and the server
                    // values, so the required-field checks below see the merged result.
                    takingInfo = GetAddTakingInfo(takingInfo);

                    if (string.IsNullOrEmpty(takingInfo.EmpCode) || string.IsNullOrEmpty(takingInfo.EmpName))
                    {
                        NORRAREL.SubSystem.Common.Sounder.Warning();
                        lblShowErrorMsg.Text = "收派员不能为空";
                        return null;
                    }

                    if (string.IsNullOrEmpty(takingInfo.DesOrgCode) || string.IsNullOrEmpty(takingInfo.DesOrgName))
                    {
                        NORRAREL.SubSystem.Common.Sounder.Warning();
                        lblShowErrorMsg.Text = "目的地不能为空";
                        return null;
                    }
                    // The stop-send check runs last. It shows an error box and reports the waybill
                    // with code "656".
                    if (IsCannotSend(takingInfo.DesOrgCode))
                    {
                        NORRAREL.SubSystem.Common.Sounder.CantTaking();
                        CommonUI.ShowErrorMessageBox("目的网点已停止派件！");
                        OpRecordTakingService.UploadErrorInfo(takingInfo.WaybillNo, "目的网点:" + takingInfo.DesOrgCode + "已停止派件", "656");
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    NORRAREL.SubSystem.Common.Sounder.Failed();
                    CommonUI.HandleUIException(ex);
                    return null;
                }
                return takingInfo;
            }
        }

        private NewOpRecordTakingInfo GetAddTakingInfo(NewOpRecordTakingInfo takingInfo)
        {
            // Each call creates a new Id and starts from the input boxes, upper-casing the codes,
            // with operation NEW and the upload status set to waiting. Server values then
            // override: if the form shows destination "ABC" and the server returned "XYZ" with the
            // lock off, the record gets "XYZ"; with the lock on, GetServerTakingInfo left the
            // field empty, so "ABC" stays.
            var info = new NewOpRecordTakingInfo
            {
                Id = BaseCommon.GetGuid<NewOpRecordTakingInfo>(),
                CreateOrgCode = NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationId,
                CreateUserCode = NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.UserCode,
                CreateUserName = NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.UserName,
                AuxOpCode = "NEW",
                WeighWeight = takingInfo.WeighWeight,
                InputWeight = takingInfo.InputWeight,
                WaybillNo = txtWaybillNo.Text.Trim().ToUpper(),
                ReturnWaybillNo = txtReturnBillCode.Text.ToUpper(),
                UploadStatus = ((int)UploadStatus.WaitUpLoad).ToString(),
                CreateTime = CoreTime.GetSystemTime,
                SourceOrgCode = NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationId,
                OpOrgType = BaseCommon.GetOrgCodeValue<NewOpRecordTakingInfo>(),
                BusinessTypeCode = BaseCommon.GetBusinessTypeCode<NewOpRecordTakingInfo>(),
                OpCode = ((int)OperationCode.NORRAREL_Operation_PickUp).ToString(),
                ExpType = ((int)ExpType.E_Commerce_Express).ToString(),
                EmpCode = txtEmpCode.Text.ToUpper().Trim(),
                EmpName = txtEmpName.Text.Trim(),
                CustomerCode = txtCustomer.Text.ToUpper().Trim(),
                CustomerName = txtCustomerName.Text,
                DesOrgCode = txtDesOrgCode.Text.ToUpper().Trim(),
                DesOrgName = txtDesOrgName.Text,
                SwitchFlag = SwitchFlag
            };
            if (!string.IsNullOrEmpty(takingInfo.CustomerCode))
            {
                info.CustomerCode = takingInfo.CustomerCode;
                // An empty customer name from the server falls back to the customer code.
                info.CustomerName = string.IsNullOrEmpty(takingInfo.CustomerName) ? takingInfo.CustomerCode : takingInfo.CustomerName;
            }
            if (!string.IsNullOrEmpty(takingInfo.DesOrgCode))
            {
                info.DesOrgCode = takingInfo.DesOrgCode;
                info.DesOrgName = takingInfo.DesOrgName;
            }
            // The employee is taken from the server only when both its code and its name are
            // present.
            if (!string.IsNullOrEmpty(takingInfo.EmpCode) && !string.IsNullOrEmpty(takingInfo.EmpName))
            {
                info.EmpCode = takingInfo.EmpCode;
                info.EmpName = takingInfo.EmpName;
            }
            return info;
        }

        private double GetMaxWeight(double a, double b)
        {
            return a > b ? a : b;
        }

        private void grvDataList_RowClick(object sender, RowClickEventArgs e)
        {
            // Any row click unselects every currently selected row.
            UnselectRow();
        }

        private void UnselectRow()
        {
            var rows = this.grvDataList.GetSelectedRows();
            foreach (var item in rows)
            {
                this.grvDataList.UnselectRow(item);
            }
        }

        private void chkLockPkg_CheckedChanged(object sender, EventArgs e)
        {
            // Weight cannot be locked with an empty input box. Unticking here re-enters this
            // handler, and BuildSwitch then records the unlocked state.
            if (chkLockPkg.Checked && string.IsNullOrEmpty(this.txtInputWeigh.Text))
            {
                NORRAREL.SubSystem.Common.Sounder.Warning();
                lblShowErrorMsg.Text = "输入重不能为空";
                this.txtInputWeigh.Focus();
                chkLockPkg.Checked = false;
            }
            BuildSwitch();
        }

        private void chkLockDesOrg_CheckedChanged(object sender, EventArgs e)
        {
            // Locking the destination needs a code and a Yes to the warning; otherwise the box is
            // unticked again.
            if (chkLockDesOrg.Checked)
            {
                if (!string.IsNullOrEmpty(txtDesOrgCode.Text))
                {
                    var dialog = CommonUI.ShowMessageBox("目的地为同一个代码，锁定需谨慎！", "提示", MessageBoxStyle.YesNo);
                    chkLockDesOrg.Checked = dialog == DialogResult.Yes;
                }
                else
                {
                    chkLockDesOrg.Checked = false;
                }
            }
            BuildSwitch();
        }

        private void chkLockEmp_CheckedChanged(object sender, EventArgs e)
        {
            // The employee can be locked only when a name has been resolved.
            if (chkLockEmp.Checked && string.IsNullOrEmpty(this.txtEmpName.Text))
            {
                chkLockEmp.Checked = false;
            }
            BuildSwitch();
        }

        private void chkLockCustomer_CheckedChanged(object sender, EventArgs e)
        {
            // No BuildSwitch call here, which matches the last SwitchFlag digit always being 0.
            if (chkLockCustomer.Checked && string.IsNullOrEmpty(this.txtCustomerName.Text))
            {
                chkLockCustomer.Checked = false;
            }
        }

        private void btnImportTaking_Click(object sender, EventArgs e)
        {
            double weighWeight = 0;
            var weightStr = this.txtInputWeigh.Text.Trim();
            if (!string.IsNullOrWhiteSpace(weightStr))
            {
                double.TryParse(weightStr, out weighWeight);
            }
            // Clears the error label and opens the batch import dialog modally with default
            // arguments.
            using (var frm = new FrmTakingImport(new TakingImportArgus()))
            {
                lblShowErrorMsg.Text = string.Empty;
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
            }
        }

        private void txtDesOrgCode_TextChanged(object sender, EventArgs e)
        {
            // Emptying an input box drops its lock, so a lock never keeps an empty value. The
            // three handlers below do the same for their own boxes.
            if (string.IsNullOrWhiteSpace(txtDesOrgCode.Text))
            {
                chkLockDesOrg.Checked = false;
            }
        }

        private void txtEmpCode_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtEmpCode.Text))
            {
                chkLockEmp.Checked = false;
            }
        }

        private void txtCustomer_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtCustomer.Text))
            {
                chkLockCustomer.Checked = false;
            }
        }

        private void txtInputWeigh_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtInputWeigh.Text))
            {
                chkLockPkg.Checked = false;
            }
        }

        private void FrmTakingNew_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys act wherever focus is: F3 deletes, F5 cancels, and
            // Escape or Enter return focus to the scan box.
            switch (e.KeyCode)
            {
                case Keys.F3:
                    btnDelete_Click(null, null);
                    break;
                case Keys.F5:
                    btnCancel_Click(null, null);
                    break;
                case Keys.Escape:
                    this.txtScan.Focus();
                    break;
                case Keys.Enter:
                    this.txtScan.Focus();
                    break;
            }
        }

        private void closeList_Click(object sender, EventArgs e)
        {
            // Collapsing shrinks the statistics group from 230 to 12, a difference of 218; the
            // neighbouring panel widens by the same 218 and the group shifts right by it.
            // openList_Click reverses each step exactly, and only one of the two links is visible
            // at a time.
            grpSelfOpList.Width = 12;
            panelControl6.Width = panelControl6.Width + 218;
            grpSelfOpList.Location = new Point(this.grpSelfOpList.Location.X + 218, this.grpSelfOpList.Location.Y);
            closeList.Visible = false;
            openList.Visible = true;
        }

        private void openList_Click(object sender, EventArgs e)
        {
            grpSelfOpList.Width = 230;
            panelControl6.Width = panelControl6.Width - 218;
            grpSelfOpList.Location = new Point(this.grpSelfOpList.Location.X - 218, this.grpSelfOpList.Location.Y);
            closeList.Visible = true;
            openList.Visible = false;
        }

        /// <summary>
        /// 获取且构建开关
        /// </summary>
        private void BuildSwitch()
        {
            // Digits are weight, destination, employee and then a fixed 0. For example, locking
            // weight and employee gives "1010".
            var lockPkg = chkLockPkg.Checked ? "1" : "0";
            var lockDesOrg = chkLockDesOrg.Checked ? "1" : "0";
            var lockEmp = chkLockEmp.Checked ? "1" : "0";
            SwitchFlag = $"{lockPkg}{lockDesOrg}{lockEmp}0";
        }
        #endregion

    }
}
