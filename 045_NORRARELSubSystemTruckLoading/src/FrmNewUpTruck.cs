/*
 * Drives the outbound truck-loading scan screen. Each Enter in the scan box is classified by
 * BarcodeHelper and routed by barcode type: a truck tag looks up its master record and fills line,
 * next stop and frequency; a route code loads line data; waybill-like codes go through
 * ValidateData and then SaveData. SaveData writes a header record once per tag and a detail record
 * per parcel through UpCarBiz, puts the detail at the top of the static ScanUpTruckList, and
 * raises the session counters. Two ThreadHelper workers, started once the form is shown, call
 * DoRefresh to copy upload results onto rows by Id and DoClear to trim the list; both run on the
 * main form's thread and share syncObj with the UI edits. Throughput goes to OperationSiteHelper
 * through GetNowTotalInfo once the first save starts the session, and rank data comes back through
 * Instance_RefreshOperSiteInfo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C5.Common.Client;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Mdm.Service;
using NORRAREL.SubSystem.Model;
using NORRAREL.SubSystem.OsdMonitor;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SubSystem.Service.Contract;
using NORRAREL.Framework.Consts;

namespace NORRAREL.SubSystem.TruckLoading
{
    [View("/TruckLoading/FrmTruckLoading", Title = "出港上车扫描")]
    public partial class FrmNewUpTruck : FrmBase
    {
        /// <summary>
        /// Locked around inserts and removals of ScanUpTruckList in SaveData, DoClear and
        /// btnDelete_Click. It is static like the list itself, so every open instance of the form
        /// shares this one lock.
        /// </summary>
        private static object syncObj = new object();

        /// <summary>
        /// Local data access for header and detail records, duplicate checks, server validation and
        /// deletes. It is created in FrmNewUpTruck_Load, so it is null until Load has run.
        /// </summary>
        private UpCarBiz upCarBiz;
        /// <summary>
        /// Parcels saved this session. It goes up once per SaveData and down once per successful
        /// delete, and it is the numerator of both per-hour averages.
        /// </summary>
        private int scanTotal = 0;
        /// <summary>
        /// IO type forced by a waybill prefix in ValidateData: R02T gives "02" and R02Z gives "11".
        /// When it is set, GetAddUpCarInfo uses it instead of the txtIOType selection. ValidateData
        /// (at its start), Clear, ClearChangeCar and btnCancel_Click set it back to null.
        /// </summary>
        private string IoType = "";
        /// <summary>
        /// Set once SaveData has written the header record for the current tag, so later parcels on
        /// the same tag add only detail records. ClearChangeCar resets it when a different tag is
        /// scanned.
        /// </summary>
        private bool localHaveMainRecord = false;
        /// <summary>
        /// Value of the EXP_OUTBOUND_IN_FLG business rule, read once at load. It is true only when
        /// the rule exists and its value is not FALSE. It is sent as inFlag to CheckUpCarDetail and
        /// as RuleFlag to the bulk-load dialog.
        /// </summary>
        private bool flag = false;
        /// <summary>
        /// Extra-vehicle flag, sent to CheckUpCarDetail as a string. ValidateData sets it to "1"
        /// when chkExtraCar is checked. ClearChangeCar and btnCancel_Click set it back to "0".
        /// </summary>
        private string extraFlag = "0";

        /// <summary>
        /// Receives each scanned code, together with a text label, for the monitor camera.
        /// </summary>
        private MonitorCameraExp cameraExp = new MonitorCameraExp();
        /// <summary>
        /// Read once when the form is constructed. Load logs in to the camera only when
        /// IsOpenCamera equals InspectConstant.YES.
        /// </summary>
        private MonitorCameraSettings cameraSettings = MonitorCameraExp.InitMonitorCameraConfig();
        /// <summary>
        /// Makes StartOperationSite act once: StartTime and the OperationSiteHelper session are set
        /// up only on the first saved parcel.
        /// </summary>
        private bool operationStarted = false;
        /// <summary>
        /// Taken from CoreTime.SystemTime on the first save. Until then it holds DateTime's
        /// default, so the elapsed minutes are enormous and both rounded averages come out as 0.
        /// </summary>
        private DateTime StartTime;
        /// <summary>
        /// Result of FindMasterRecord for the last tag scanned; it is reset to false before each
        /// tag lookup. In this form its only effect is that the scan box is cleared when the lookup
        /// returns true. It is public and static, so it is shared across instances.
        /// </summary>
        public static bool isHaveService = false;
        /// <summary>
        /// Set by FindMasterRecord when the server reports an existing header for the tag, either
        /// with status "1" or with a containerNo in a reply that has no status. SaveData then
        /// writes no header. The waybill branches of txtScan_KeyDown also pass this value on as
        /// haveService.
        /// </summary>
        public static bool isHaveMain = false;
        /// <summary>
        /// Value of the ROUTE_CHK_FLAG rule, read again on every validation. It is true when the
        /// rule is missing or its value is TRUE, and it is sent as routeCheckFlag to
        /// CheckUpCarDetail.
        /// </summary>
        private bool routeFlag = true;
        /// <summary>
        /// Set to true at the start of each Enter. ValidateData clears it on WANTED_STATUS or
        /// WRONG_SEND replies, and SaveData plays the success sound only while it is still true.
        /// </summary>
        private bool sussFlag = true;
        /// <summary>
        /// ScanUpTruckList is static, so every new instance starts it as an empty list, and all
        /// instances see the same list.
        /// </summary>
        public FrmNewUpTruck()
        {
            InitializeComponent();
            ScanUpTruckList = new List<UpCarInfo>();
        }
        /// <summary>
        /// 操作行当前操作的车辆扫描信息列表
        /// </summary>
        public static List<UpCarInfo> ScanUpTruckList { get; private set; }

        /// <summary>
        /// Sets the form up in a fixed order: statistics labels and operation-site registration,
        /// then UpCarBiz, the EXP_OUTBOUND_IN_FLG rule, the editors and the grid, then the optional
        /// camera login. Any exception is only logged with the form name, and the form stays open
        /// with whatever was set up before the failure.
        /// </summary>
        private void FrmNewUpTruck_Load(object sender, EventArgs e)
        {
            // The two workers are started from Shown rather than here, so they start only after
            // the form is first displayed.
            Shown += (ar1, ar2) =>
            {
                // For each worker type, Init, Event and Start are called in that order. The upload
                // worker's callback is DoRefresh.
                ThreadHelper.CreateInstance().Init<UploadTruckLoading>(1);
                ThreadHelper.CreateInstance().Event<UploadTruckLoading>(DoRefresh);
                ThreadHelper.CreateInstance().Start<UploadTruckLoading>();

                // The cleanup worker's callback is DoClear. FrmNewUpTruck_FormClosed stops both
                // workers.
                ThreadHelper.CreateInstance().Init<ClearUploadTruck>(600);
                ThreadHelper.CreateInstance().Event<ClearUploadTruck>(DoClear);
                ThreadHelper.CreateInstance().Start<ClearUploadTruck>();

                // Focus goes to the scan box last, so scanning can begin as soon as the form
                // appears.
                txtScan.Focus();
            };
            //操作行
            try
            {
                // Puts the statistics labels in their zero state and registers the server
                // callbacks before the rest of the setup runs.
                InitOperationSite();
                upCarBiz = new UpCarBiz();
                //判断收发件对账标记
                var config = new OrgBusinessRuleDao();
                // The key is matched without regard to case, because both sides are upper-cased.
                var configs = config.FindOrgBusinessRule(b => b.Keys.ToUpper() == "EXP_OUTBOUND_IN_FLG".ToUpper());
                // A null result, an empty result or the value FALSE in any case all make flag
                // false. Any other value of the first matching rule makes it true.
                if (configs == null || configs.Count == 0 || configs.First().Value.ToUpper() == "FALSE")
                {
                    flag = false;
                }
                else
                {
                    flag = true;
                }

                //初始化线路文本框
                MdmAutoCompleteHelper.InitLinesAutoComplete(txtLine, AuthManager.AuthUserInfo.StationId);

                // The IO type selector is filled now. The frequency list starts with no line and
                // is reloaded whenever a line is chosen or scanned.
                MdmLookUpEditHelper.InitIOType(txtIOType, false);
                MdmLookUpEditHelper.InitLineFrequency(txtLineFreq, string.Empty);
                // Binds the status column's lookup to the UploadStatus enum, so numeric statuses
                // are shown by name.
                EnumBindHelper.InitRepositoryItemLookUpEdit(lueUploadStatus, typeof(UploadStatus));
                // The grid is read-only. Rows change only through SaveData, DoRefresh, DoClear and
                // the delete handler.
                GridViewHelper.Readonly(grvUpCarView);
                // Colours the status column. FormClosed unhooks this handler again.
                grvUpCarView.RowCellStyle += new RowCellStyleEventHandler(grvUpCarView_RowCellStyle);
                InputSettings.BuildDefaultConfigAndSave();
                // 摄像头初始化
                string errorDesc = string.Empty;
                // Null-conditional switch: if the settings object is missing or IsOpenCamera is
                // anything other than YES, no case matches and no camera login is tried.
                switch (cameraSettings?.IsOpenCamera)
                {
                    case InspectConstant.YES:
                        // Both outcomes of the login are handled the same way: any error text is
                        // shown in a message box, and loading continues either way.
                        if (MonitorCameraExp.IsLoginCamera(true, ref errorDesc))
                        {
                            if (!string.IsNullOrEmpty(errorDesc))
                            {
                                CommonUI.ShowMessageBox(errorDesc);
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(errorDesc))
                            {
                                CommonUI.ShowMessageBox(errorDesc);
                            }
                        }
                        break;
                }
            }
            catch (Exception exception)
            {
                Logger.Write("初始化窗体" + Name + "报错：" + exception);
            }
        }

        /// <summary>
        /// 初始化操作信息
        /// </summary>
        private void InitOperationSite()
        {
            // Local labels are reset first, so the panel shows 本机 and zero figures even when no
            // operation site is configured.
            InitLocalOperationSiteInfo();
            InitRemoteOperationSiteInfo();
        }
        /// <summary>
        /// 初始化本地操作信息
        /// </summary>
        private void InitLocalOperationSiteInfo()
        {
            // Zero state, shown until RefreshInfo runs after the first save.
            lblActionSiteName.Text = "本机";
            lblTotalTime.Text = "0小时0分";
            lblActionNo.Text = "0";
            lblAveNo.Text = "0件/小时";
        }
        /// <summary>
        /// 初始化远程操作信息
        /// </summary>
        private void InitRemoteOperationSiteInfo()
        {
            // Registers GetNowTotalInfo as the source of the figures sent to the server and
            // RefreshInfo as the local refresh. UnRegister in FormClosed undoes this registration.
            OperationSiteHelper.Instance.Register(new OperSiteRequestConfigure
            {
                FrmBase = this,
                ServerRequestCall = GetNowTotalInfo,
                RefreshLocal = RefreshInfo
            });
            // The site name, a zero maximum and the placeholder rank 1/1 are shown, and rank
            // updates are subscribed to, only when a site is configured.
            if (OperationSiteHelper.Instance.IsSeted)
            {
                lblActionSiteName.Text = OperationSiteHelper.Instance.OperationSiteSetting?.ActionSiteName;
                lblMax.Text = string.Format("{0}件/小时", 0);
                lblCurrOrder.Text = string.Format("{0}/{1}", 1, 1);

                // FormClosed unsubscribes this handler. The handler ignores events raised for
                // other forms.
                OperationSiteHelper.Instance.RefreshOperSiteInfo += Instance_RefreshOperSiteInfo;
            }
        }

        /// <summary>
        /// Called at the start of every SaveData, but acts only on the first saved parcel in the
        /// life of this form. It fixes StartTime, shows it, and starts reporting. Deletes never
        /// reset it.
        /// </summary>
        private void StartOperationSite()
        {
            if (!operationStarted)
            {
                // Uses CoreTime.SystemTime, the same clock the averages use and that TimeCheck
                // compares with the PC clock.
                StartTime = new DateTime(CoreTime.SystemTime.Ticks);
                lblStartTime.Text = StartTime.ToString("yyyy-MM-dd HH:mm:ss");

                operationStarted = true;
                OperationSiteHelper.Instance.Start(this);
            }
        }

        /// <summary>
        /// 获取本班次统计信息
        /// </summary>
        private OperSiteRequest GetNowTotalInfo()
        {
            // Parcels per hour: scanTotal × 60 divided by the elapsed minutes, rounded to a whole
            // number. Example: 90 parcels after 45 minutes gives 5400 / 45 = 120.
            int avg = (int)Math.Round(((scanTotal * 60) + 0) / (CoreTime.SystemTime - StartTime).TotalMinutes, 0);
            // A negative result, such as one from a clock reading earlier than StartTime, is
            // clamped to 0.
            avg = avg < 0 ? 0 : avg;
            // opCode is the loading operation code with "_OUT" appended. The start time is sent as
            // a yyyy-MM-dd HH:mm:ss string, and the machine is identified by its network card MAC.
            var response = new OperSiteRequest
            {
                averagePerf = avg,
                opCode = OperTypes.出港上车扫描.OperationCode.ToString() + "_OUT",
                macAddress = ComputerHelper.GetNetCardMac(),
                opTotal = scanTotal,
                opStartTime = StartTime.ToString("yyyy-MM-dd HH:mm:ss")

            };
            return response;
        }
        /// <summary>
        /// 刷新显示服务器信息线程
        /// </summary>
        private void Instance_RefreshOperSiteInfo(object sender, OperSiteResponseArgs e)
        {
            // Every registered form receives this event, so only replies tagged with this form are
            // applied.
            if (e.FrmBase.Equals(this))
            {
                Action action = () =>
                {
                    lblMax.Text = string.Format("{0}件/小时", e.ServerResponse.MaxAveragePerf);
                    lblCurrOrder.Text = string.Format("{0}/{1}", e.ServerResponse.RankSelf, e.ServerResponse.RankTotal);
                };
                // Invoke runs the two label updates on this form's UI thread and waits until they
                // finish.
                Invoke(action);
            }
        }

        /// <summary>
        /// Callback of the ClearUploadTruck worker. item must be a boxed int giving how many rows
        /// to remove, or the cast throws inside the invoked action. Nothing is trimmed until the
        /// list holds more than 1000 rows. Removals are taken from the tail end, where the oldest
        /// scans sit because SaveData inserts at index 0.
        /// </summary>
        public void DoClear(object item)
        {
            Action action = () =>
            {
                int scalcbillcount = (int)item;
                if (ScanUpTruckList.Count > 1000)
                {
                    // Each single removal is followed by rebinding the data source and refreshing
                    // the grid, rather than doing both once at the end.
                    for (int i = 1; i <= scalcbillcount; i++)
                    {
                        lock (syncObj)
                        {
                            ScanUpTruckList.RemoveAt(ScanUpTruckList.Count - 1);
                        }

                        upCarBindingSource.DataSource = ScanUpTruckList;
                        grvUpCarControl.RefreshDataSource();
                    }
                }
            };
            // The trimming runs on the main form's thread. When FrmMain is null, the callback does
            // nothing.
            if (FrmMain != null)
            {
                FrmMain.Invoke(action);
            }
        }

        /// <summary>
        /// Callback of the UploadTruckLoading worker. item is expected to be a list of UpCarInfo
        /// carrying upload results. Anything else skips the copy, but the grid is still refreshed.
        /// </summary>
        public void DoRefresh(object item)
        {
            Action action = () =>
            {
                IList<UpCarInfo> reslist = item as IList<UpCarInfo>;
                if (reslist != null)
                {
                    // Rows are matched by Id, the Guid set in GetAddUpCarInfo. Only status, result
                    // text and upload time are copied onto the grid's own objects, and results
                    // with no matching row are ignored. The work grows with list size times result
                    // count.
                    foreach (UpCarInfo info in reslist)
                    {
                        foreach (UpCarInfo carInfo in ScanUpTruckList)
                        {
                            if (info.Id == carInfo.Id)
                            {
                                carInfo.UploadStatus = info.UploadStatus;
                                carInfo.UploadResult = info.UploadResult;
                                carInfo.UploadTime = info.UploadTime;
                            }
                        }
                    }
                }
                // The row objects are changed in place, so refreshing the data source is enough
                // for the grid and the status colours to update.
                grvUpCarControl.RefreshDataSource();
            };
            if (FrmMain != null)
            {
                FrmMain.Invoke(action);
            }
        }

        /// <summary>
        /// 刷新显示
        /// </summary>
        private void RefreshInfo(bool isAll = false)
        {
            // Without isAll, only the two count labels change. With isAll, the elapsed time and
            // the average are also recomputed with the same formula as GetNowTotalInfo.
            Action<bool> action = isall =>
            {
                lblScannedNo.Text = scanTotal.ToString();
                lblActionNo.Text = $"{scanTotal}";
                if (isall)
                {
                    var date = CoreTime.SystemTime - StartTime;
                    int avg = (int)Math.Round(((scanTotal * 60) + 0) / (date).TotalMinutes, 0);
                    avg = avg < 0 ? 0 : avg;

                    // Shows the hours and minutes parts of the span. Example: 95 minutes shows as
                    // 1小时35分.
                    lblTotalTime.Text = $"{date.Hours}小时{date.Minutes}分";
                    lblAveNo.Text = $"{avg}件/小时";
                }
            };
            // Invoke runs the update on the UI thread whichever caller it comes from: the UI
            // handlers in this form, or OperationSiteHelper through the RefreshLocal callback.
            Invoke(action, isAll);
        }

        /// <summary>
        /// Undoes what Load and InitRemoteOperationSiteInfo set up. It empties the shared list,
        /// unhooks the grid styler, stops both workers and leaves the operation-site helper.
        /// </summary>
        private void FrmNewUpTruck_FormClosed(object sender, FormClosedEventArgs e)
        {
            ScanUpTruckList = new List<UpCarInfo>();
            grvUpCarView.RowCellStyle -= new RowCellStyleEventHandler(grvUpCarView_RowCellStyle);
            ThreadHelper.CreateInstance().Stop<UploadTruckLoading>();

            ThreadHelper.CreateInstance().Stop<ClearUploadTruck>();
            OperationSiteHelper.Instance.RefreshOperSiteInfo -= new EventHandler<OperSiteResponseArgs>(Instance_RefreshOperSiteInfo);
            OperationSiteHelper.Instance.UnRegister(this);
        }

        /// <summary>
        /// Colours only the UploadStatus column: blue while uploading, green on success, red on
        /// failure. Other values keep the default colour.
        /// </summary>
        private void grvUpCarView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (string.IsNullOrEmpty(e.Column.Name))
                return;
            if (e.Column.Name == "colUploadStatus")
            {
                if (grvUpCarView.GetRowCellValue(e.RowHandle, e.Column) != null)
                {
                    if (grvUpCarView.GetRowCellValue(e.RowHandle, e.Column) != DBNull.Value)
                    {
                        var uploadStatus = grvUpCarView.GetRowCellValue(e.RowHandle, e.Column);
                        if (uploadStatus != null)
                        {
                            // The cell is read through its string form and parsed to short, so
                            // that it can be compared with the enum values cast to short.
                            switch (short.Parse(uploadStatus.ToString()))
                            {
                                case (short)UploadStatus.上传服务器中:
                                    e.Appearance.ForeColor = Color.Blue;
                                    break;
                                case (short)UploadStatus.上传服务器成功:
                                    e.Appearance.ForeColor = Color.Green;
                                    break;
                                case (short)UploadStatus.上传服务器失败:
                                    e.Appearance.ForeColor = Color.Red;
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles Enter in the scan box. The text is trimmed and upper-cased, and it is dropped if
        /// it is empty or if TimeCheck fails. Otherwise it is dispatched on barcode type: truck
        /// tags and route codes only set up the loading context, and waybill types are validated
        /// and saved against that context. Barcode types with no case here do nothing.
        /// </summary>
        private void txtScan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Reset before each scan, so a warning on the previous scan does not hold back
                // this scan's success sound.
                sussFlag = true;
                string info = string.Empty;
                // 清空错误信息
                lblShowErrorMsg.Text = string.Empty;
                var billNum = txtScan.Text.Trim().ToUpper();
                if (string.IsNullOrEmpty(billNum))
                {
                    Sounder.Warning();
                    lblShowErrorMsg.Text = @"扫描区不能为空,不允许扫入";
                    return;
                }
                // Compares the PC clock with CoreTime.SystemTime. On failure the scan is dropped
                // without a message from this handler.
                if (!Utils.TimeCheck(DateTime.Now, CoreTime.SystemTime))
                {
                    return;
                }
                var bcType = GetBarCodeType(billNum);
                switch (bcType)
                {
                    case BarCodeType.转运中心集包袋:
                        //输入的是车签
                        isHaveService = false;
                        isHaveMain = false;
                        cameraExp.SendInfoToCamera(billNum, "出港上车", ref info);
                        // A different tag wipes line, next stop, frequency and header state
                        // through ClearChangeCar. Rescanning the same tag keeps them.
                        if (billNum != txtCarTag.Text.ToUpper().Trim())
                        {
                            ClearChangeCar();
                        }
                        txtCarTag.Text = billNum;
                        Sounder.CheQian();
                        // When the server rejects the tag with a message, FindMasterRecord clears
                        // txtCarTag and returns false. The text then stays in the scan box so the
                        // operator can correct it.
                        isHaveService = FindMasterRecord(billNum);
                        if (isHaveService == true)
                        {
                            txtScan.Text = string.Empty;
                        }
                        break;
                    // Receipt-return parcels are saved with expType "20". The other waybill
                    // branches below use "10".
                    case BarCodeType.签单返还件:
                        //输入的是签单返还件
                        txtBarCode.Text = billNum;
                        cameraExp.SendInfoToCamera(billNum,
                            "出港上车 "+txtNexOrg.Text.Trim(), ref info);
                        BillTypeAndSave(billNum, isHaveMain, "20");
                        break;
                    case BarCodeType.小网运单:
                        // Only this barcode type plays the DStart sound before validation.
                        Sounder.DStart();
                        txtBarCode.Text = billNum;
                        cameraExp.SendInfoToCamera(billNum, string.Concat("出港上车 ", txtNexOrg.Text.Trim()), ref info);
                        BillTypeAndSave(billNum, isHaveMain, "10");
                        break;
                    case BarCodeType.大网运单:
                    case BarCodeType.大物分运单:
                    case BarCodeType.中心班车班次:
                        cameraExp.SendInfoToCamera(billNum, string.Concat("出港上车 ", txtNexOrg.Text.Trim()), ref info);
                        txtBarCode.Text = billNum;
                        BillTypeAndSave(billNum, isHaveMain, "10");
                        break;
                    // Automatic-sort codes are ignored: the scan box is only cleared and
                    // refocused.
                    case BarCodeType.FLT自动分拣:
                        txtScan.Text = string.Empty;
                        txtScan.Focus();
                        txtScan.SelectAll();
                        break;
                    // An unrecognised code reports a missing tag first. It reports a barcode rule
                    // failure only when no parcel barcode is held. When both fields are filled,
                    // nothing happens and the text stays in the scan box.
                    case BarCodeType.未识别:
                        if (string.IsNullOrEmpty(txtCarTag.Text))
                        {
                            Sounder.Warning();
                            lblShowErrorMsg.Text = @"车签不合法或车签为空，不允许扫入！";
                            txtScan.SelectAll();
                        }
                        else if(string.IsNullOrEmpty(txtBarCode.Text))
                        {
                            Sounder.Warning();
                            lblShowErrorMsg.Text = "不符合条码规则";
                            txtScan.SelectAll();
                        }
                        break;

                    // A route code selects the line directly: Tag mirrors the text, the name comes
                    // from master data, and the frequency list is reloaded. Setting txtLine.Text
                    // also raises txtLine_EditValueChanged, which fills the next stop from the
                    // line's first section.
                    case BarCodeType.线路:
                        txtLine.Text = billNum;
                        txtLine.Tag = billNum;

                        txtLineName.Text = LineDataService.FindLineNameByCode(billNum);
                        MdmLookUpEditHelper.InitLineFrequency(txtLineFreq, billNum);
                        txtScan.Text = string.Empty;
                        txtScan.Focus();
                        break;
                }
            }
        }

        /// <summary>
        /// Every waybill branch of txtScan_KeyDown enters here. The expType it carries ends up on
        /// both the header record and the detail records.
        /// </summary>
        private void BillTypeAndSave(string billNum, bool haveService, string expType)
        {
            CheckAndSaveData(billNum, haveService, expType);
        }

        /// <summary>
        /// 保存明细
        /// </summary>
        private void CheckAndSaveData(string billNum, bool haveService, string expType)
        {
            // ValidateData may strip an R02T or R02Z prefix, so the number saved is the one it
            // hands back in billNo, not billNum.
            string billNo = string.Empty;
            if (ValidateData(billNum, ref billNo))
            {
                SaveData(haveService, expType, billNo);
            }
            //如果单号验证后，返回为空，则扫描区继续刷选中状态，等待下一次下一个单号的扫入
            txtScan.SelectAll();
        }

        /// <summary>
        /// 保存明细数据  往接货主信息表及明细表中存数据
        /// </summary>
        public void SaveData(bool haveService, string expType,string billNo)
        {
            //操作行任务触发
            StartOperationSite();
            // A header record is written only when none exists for this tag: none written earlier
            // this session, none in the local store for the tag, and none reported by the server
            // through isHaveMain. The header and the detail both go through AddUpCarContainer,
            // header first.
            if (!localHaveMainRecord && upCarBiz.CountDataUpCarByNo(txtCarTag.Text.ToUpper().Trim()) <= 0 && !isHaveMain)
            {
                // The header copies the form context, with an empty WaybillNo and OpCode "130".
                var mainInfo = GetUpCarLoadingInfo(expType, billNo); //添加主表信息
                upCarBiz.AddUpCarContainer(mainInfo);
                localHaveMainRecord = true;
            }
            // Detail record for the parcel, carrying the waybill number and the loading operation
            // code.
            var upCarInfo = GetUpCarLoadingDetailInfo(expType, billNo); //添加明细表信息
            upCarInfo.IsHaveService = haveService;
            upCarBiz.AddUpCarContainer(upCarInfo);
            //业务需求新增数据最新的记录在顶端展示更为明显
            lock (syncObj)
            {
                // Newest first: inserting at 0 keeps the latest scan at the top of the grid and
                // pushes the oldest toward the tail that DoClear trims.
                ScanUpTruckList.Insert(0, upCarInfo);
            }
            // The binding source is pointed at the same list again, so the grid picks up the
            // insert.
            upCarBindingSource.DataSource = ScanUpTruckList;
            grvUpCarControl.RefreshDataSource();
            // After the counters and labels, Clear resets the per-parcel inputs. SetCarEnabled
            // then locks line, next stop, frequency and extra-vehicle, and they stay locked until
            // the tag changes or Cancel is pressed.
            scanTotal++;
            SetScannedNum();
            // Called without isAll, so only the counts update here.
            RefreshInfo();
            Clear();
            SetCarEnabled();

            // 成功红绿灯
            if (sussFlag)
            {
                Sounder.Success();
            }
        }

        /// <summary>
        /// Builds the fields shared by header and detail records from the current form state and
        /// the logged-in user. The callers then set WaybillNo, OpCode and AuxOpCode. Each record
        /// gets a fresh Guid Id, which DoRefresh uses to match upload results, and starts with
        /// status 上传服务器中.
        /// </summary>
        private UpCarInfo GetAddUpCarInfo(string expType)
        {
            // A frequency EditValue of "-1" is stored as an empty FrequencyNo. The display text is
            // stored as FrequencyName.
            var upCarInfo = new UpCarInfo
            {
                Id = Guid.NewGuid().ToString(),
                ContainerNo = txtCarTag.Text.ToUpper().ToUpper().Trim(),
                NextOrgCode = txtNexOrg.Text,
                NextOrgName = txtNexOrgName.Text,
                LineNo = txtLine.Text.ToUpper().Trim(),
                LineName = txtLineName.Text.ToUpper().Trim(),
                FrequencyNo = txtLineFreq.EditValue?.ToString() == "-1" ? "" : txtLineFreq.EditValue?.ToString(),
                FrequencyName = txtLineFreq.Text.Trim(),
                UploadStatus = (int)UploadStatus.上传服务器中,
                CreateTime = CoreTime.GetSystemTime,
                CreateOrgCode = AuthManager.AuthUserInfo.StationId,
                CreateUserCode = AuthManager.AuthUserInfo.LoginName,
                CreateUserName = AuthManager.AuthUserInfo.UserName,
                DeviceType = "1"
            };
            // An IoType forced by a prefix takes precedence over the selector. Only "02" (named
            // 退回) and "11" (named 更址) are mapped, so any other non-empty value leaves IoType and
            // IoTypeName unset on the record.
            if (!string.IsNullOrEmpty(IoType))
            {
                if (IoType == "02")
                {
                    upCarInfo.IoType = IoType;
                    upCarInfo.IoTypeName = "退回";
                }
                if (IoType == "11")
                {
                    upCarInfo.IoType = IoType;
                    upCarInfo.IoTypeName = "更址";
                }
            }
            else
            {
                upCarInfo.IoType = txtIOType.EditValue?.ToString();
                upCarInfo.IoTypeName = txtIOType.Text;
            }
            //add 加框框，多选按钮
            if (chkExtraCar.Checked)
            {
                // The flag follows the checkbox state at the moment of saving.
                upCarInfo.ExtraVehicleFlag = "1";
            }
            else
            {
                upCarInfo.ExtraVehicleFlag = "0";
            }
            upCarInfo.ExpType = expType;
            upCarInfo.LineNo = txtLine.Text.ToUpper().Trim();
            upCarInfo.IsActive = 0;
            upCarInfo.OrgCode = AuthManager.AuthUserInfo.StationId;
            upCarInfo.OpOrgType = AuthManager.AuthUserInfo.StationType;
            upCarInfo.OpCode = OperTypes.出港上车扫描.OperationCode.ToString();
            upCarInfo.AuxOpCode = "NEW";
            upCarInfo.ExpressContentCode = ExpressContentConst.PKG;
            upCarInfo.SourceOrgCode = AuthManager.AuthUserInfo.StationId;
            upCarInfo.DeleteTag = 0;
            upCarInfo.DeviceType = "1";
            return upCarInfo;
        }

        private UpCarInfo GetUpCarLoadingInfo(string expType, string billNo)
        {
            var info = GetAddUpCarInfo(expType);
            info.AuxOpCode = "NEW";
            info.WaybillNo = "";
            info.OpCode = "130";
            info.DeviceType = "1";
            return info;
        }

        /// <summary>
        /// Returns null after a failure sound and a message when billNo is empty. Otherwise it
        /// returns a detail record with the waybill number and the loading OpCode.
        /// </summary>
        private UpCarInfo GetUpCarLoadingDetailInfo(string expType, string billNo)
        {
            if (String.IsNullOrEmpty(billNo))
            {
                Sounder.Failed();
                lblShowErrorMsg.Text = @"单号为空";
                return null;
            }
            var upcarinfo = GetAddUpCarInfo(expType);
            upcarinfo.AuxOpCode = "NEW";
            upcarinfo.WaybillNo = billNo;
            upcarinfo.OpCode = OperTypes.出港上车扫描.OperationCode.ToString();
            upcarinfo.DeviceType = "1";
            return upcarinfo;
        }

        private void SetScannedNum()
        {
            //上车件数
            lblScannedNo.Text = string.Format("{0}", scanTotal);
        }

        /// <summary>
        /// Locks the context controls after a save, so later parcels on the tag share one line,
        /// next stop and frequency. ClearChangeCar and btnCancel_Click enable them again.
        /// </summary>
        private void SetCarEnabled()
        {
            txtLine.Enabled = false;
            txtNexOrg.Enabled = false;
            btnSelectLine.Enabled = false;
            btnSelectStation.Enabled = false;
            chkExtraCar.Enabled = false;
            txtLineFreq.Enabled = false;
        }

        /// <summary>
        /// The one place where this form classifies codes. It is used for scans, tag entry,
        /// validation and online delete.
        /// </summary>
        private BarCodeType GetBarCodeType(string billNo)
        {
            return BarcodeHelper.GetBarCodeTypeSmall(billNo);
        }
        /// <summary>
        /// 数据校验
        /// </summary>
        /// <param name="billNo"></param>
        /// <param name="outBillNo"></param>
        /// <returns></returns>
        public bool ValidateData(string billNo, ref string outBillNo)
        {
            // Returns true only when every check passes. Each failure sets a warning sound and
            // lblShowErrorMsg and returns false. Form-level checks run first (tag, barcode, line,
            // next stop, name match, frequency, IO type), then waybill-type checks, then the
            // server check. outBillNo starts as the input and ends as the number with any prefix
            // removed. A prefix-forced IoType from an earlier scan that was refused is dropped.
            outBillNo = billNo;
            IoType = null;
            if (string.IsNullOrEmpty(txtCarTag.Text))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = @"车签号不能为空";
                return false;
            }
            if (string.IsNullOrEmpty(txtBarCode.Text))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = @"实物条码不能为空";
                return false;
            }
            // A line code typed without a resolved line name fails here.
            if (txtLine.Text == null || string.IsNullOrEmpty(txtLineName.Text))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = @"请选择线路";
                return false;
            }
            if (txtNexOrg.Text == null || string.IsNullOrEmpty(txtNexOrgName.Text))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = @"请选择下一网点";
                return false;
            }
            var txtNexOrgValue = string.Empty; // 编号匹配下一网点编号时，对应的网点名称
            // The next-stop code is looked up again, and its name must equal txtNexOrgName
            // exactly, so a code edited after its name was filled is caught. An unknown code gives
            // null, which never equals a filled-in name.
            txtNexOrgValue = OrgDataService.FindOrgByCode(txtNexOrg.Text)?.Name;
            if (txtNexOrgValue != txtNexOrgName.Text)
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = @"网点编号和网点名称不匹配";
                return false;
            }
            // Lines whose code starts with FLT need no frequency. Every other line must have one
            // chosen, and the placeholder 请选择 counts as none.
            if (!string.IsNullOrEmpty(txtLine.Text) && !txtLine.Text.StartsWith("FLT"))
            {
                if (txtLineFreq.Text == ConstString.请选择 || string.IsNullOrEmpty(txtLineFreq.Text))
                {
                    Sounder.Warning();
                    lblShowErrorMsg.Text = @"请选择线路频次";
                    return false;
                }
            }
            // The IO type needs both an EditValue and display text.
            if (txtIOType.EditValue == null || string.IsNullOrEmpty(txtIOType.Text))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = @"收发类型为空，请使用[一件检测]按钮重新下载基础数据";
                return false;
            }
            // Only small-network, large-network, large-item sub waybill, centre-shuttle and
            // receipt-return codes get past this point. Every other type is refused with 面单不合法.
            var bcType = GetBarCodeType(billNo);
            if (bcType == BarCodeType.小网运单 ||
                bcType == BarCodeType.大网运单 ||
                bcType == BarCodeType.大物分运单 ||
                bcType == BarCodeType.中心班车班次 ||
                bcType == BarCodeType.签单返还件)
            {
                //大小网运单验证运单合法性
                if (bcType == BarCodeType.小网运单 || bcType == BarCodeType.大网运单)
                {
                    // The R02T prefix plays the return sound, strips four characters and forces
                    // IoType "02" (退回). R02Z does the same with the GengZhi sound and "11" (更址).
                    // Example: R02T12345 becomes 12345, and the format check and the server both
                    // see 12345.
                    if (billNo.StartsWith("R02T"))
                    {
                        Sounder.TuiHui();
                        billNo = billNo.Substring(4).Trim();
                        IoType = "02";
                    }
                    if (billNo.StartsWith("R02Z"))
                    {
                        Sounder.GengZhi();
                        billNo = billNo.Substring(4).Trim();
                        IoType = "11";
                    }
                    string errInfo = "";
                    var check = new WaybillCheck();
                    // Waybill format check for the current station. On failure it shows the
                    // message from the check, or a fixed message when the check gives none.
                    if (!check.IsNorrarelWaybillNo(billNo, true, false, AuthManager.AuthUserInfo.StationId, ref errInfo))
                    {
                        Sounder.Warning();
                        if (string.IsNullOrEmpty(errInfo))
                        {
                            errInfo = "非圆通有效面单，请换单!";
                        }
                        lblShowErrorMsg.Text = errInfo;
                        txtScan.SelectAll();
                        return false;
                    }
                }
                //若面单类型为正常，则验证按面单查询集货大S_KHJIHUO_MIAND是否有记录：若无，则进行下一步；
                if (txtIOType.Text == "正常" && IoType == null)
                {
                    // Local duplicate check: a waybill already in the local store is refused with
                    // WaybillNoExist_Error.
                    bool waybillNo = upCarBiz.ExistWaybillNo(billNo);
                    if (waybillNo)
                    {
                        Sounder.Warning();
                        lblShowErrorMsg.Text = MessageText.WaybillNoExist_Error;
                        txtScan.SelectAll();
                        return false;
                    }
                }
                // The IO type sent to the server is the prefix-forced one when set, and otherwise
                // the selector's value.
                string ioType = string.IsNullOrEmpty(IoType) ? txtIOType.EditValue?.ToString() : IoType;
                if (chkExtraCar.Checked) { extraFlag = "1"; }
                var configService = new OrgBusinessRuleDao();
                var configflags =
                    configService.FindOrgBusinessRule(
                        b => b.Keys.ToUpper() == "ROUTE_CHK_FLAG".ToUpper());
                // This rule defaults the other way from EXP_OUTBOUND_IN_FLG: a missing rule turns
                // route checking on, and any value other than TRUE turns it off.
                if (configflags == null || configflags.Count == 0 || configflags.First().Value.ToUpper() == "TRUE")
                {
                    routeFlag = true;
                }
                else
                {
                    routeFlag = false;
                }
                // Server check of the parcel against this tag, station and next stop; inOutFlag
                // "1" marks outbound. expType is derived from txtBarCode, which still holds the
                // scanned text as it was before any prefix was stripped.
                var bdy = upCarBiz.CheckUpCarDetail(new Dictionary<string, string>
                {
                    {"containerNo", txtCarTag.Text.ToUpper().Trim()},
                    {"waybillNo", billNo},
                    {"opCode", OperTypes.出港上车扫描.OperationCode.ToString()},
                    {"orgCode", AuthManager.AuthUserInfo.StationId},  //代表当前网点
                    {"nextOrgCode", txtNexOrg.Text.ToUpper().Trim()},
                    {"inFlag", flag.ToString()},//检查寄件标记是否一致
                    {"inOutFlag", "1"},//1代表出港
                    {"ioType", ioType},
                    {"extraVehicleFlag", extraFlag},
                    {"expType",BaseCommon.GetExpType(txtBarCode.Text)},
                    { "routeCheckFlag", routeFlag.ToString()}
                }, true);
                // With a null reply none of the server outcomes apply, and the scan is accepted.
                if (bdy != null)
                {
                    // WANTED_STATUS refuses the scan with its own sound and holds back the success
                    // sound.
                    if (bdy.code == PdaHttpStatus.WANTED_STATUS)
                    {
                        //通缉软拦截
                        Sounder.TongJi();
                        lblShowErrorMsg.Text = bdy.message;
                        sussFlag = false;
                        return false;
                    }
                    if (bdy.code == PdaHttpStatus.WRONG_SEND)
                    {
                        // WRONG_SEND only warns. The scan is still accepted and saved, but without
                        // the success sound.
                        Sounder.Warning();
                        lblShowErrorMsg.Text = bdy.message;
                        sussFlag = false;
                    }
                    else if (bdy.code == PdaHttpStatus.EMPTY_PKG)
                    {
                        // An empty-bag reply shows a modal notice and refuses the scan.
                        Sounder.EmptyBag();
                        CommonUI.ShowNoticeMessageBox(bdy.message);
                        return false;
                    }
                    else if (bdy.code != PdaHttpStatus.SERVER_SUCCESS)
                    {
                        // Any other non-success code refuses the scan and clears both the scan box
                        // and txtBarCode.
                        Sounder.Warning();
                        lblShowErrorMsg.Text = bdy.message;
                        txtScan.Text = txtBarCode.Text = string.Empty;
                        return false;
                    }
                }   
                // Hands back the number with any R02T or R02Z prefix removed.
                outBillNo = billNo;
            }
            else
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = @"面单不合法，请换单";
                txtScan.SelectAll();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Asks CheckIncar about the tag and fills the form from the reply dictionary. It returns
        /// false only when the reply carries a non-empty msg, which also clears the tag. Every
        /// other outcome returns true, including an empty reply and a missing line or next stop.
        /// Fields that are absent or empty leave their control unchanged, and the fields it fills
        /// are mostly locked against editing.
        /// </summary>
        public bool FindMasterRecord(string billNum)
        {
            IDictionary<string, string> linkedSet = upCarBiz.CheckIncar(billNum, true);
            // No reply, or an empty one, means nothing is known about the tag, and the operator
            // fills line and next stop by hand.
            if (linkedSet == null || linkedSet.Count == 0)
            {
                return true;
            }
            else
            {
                if (linkedSet.Keys.Contains("msg") && !string.IsNullOrEmpty(linkedSet["msg"]))
                {
                    Sounder.Warning();
                    lblShowErrorMsg.Text = linkedSet["msg"];
                    txtCarTag.Text = null;
                    return false;
                }

                // Status "1" means the server already holds a header for this tag. isHaveMain is
                // set so SaveData writes no header, and the stored tag number, line, next stop and
                // frequency are copied and locked.
                if (linkedSet.Keys.Contains("status") && !string.IsNullOrEmpty(linkedSet["status"]))
                {
                    var status = linkedSet["status"];
                    if (status == "1")
                    {
                        isHaveMain = true;
                        if (linkedSet.Keys.Contains("containerNo") && !string.IsNullOrEmpty(linkedSet["containerNo"]))
                        {
                            txtCarTag.Text = linkedSet["containerNo"];
                        }
                        if (linkedSet.Keys.Contains("lineNo") && !string.IsNullOrEmpty(linkedSet["lineNo"]))
                        {
                            txtLine.Text = linkedSet["lineNo"];
                            txtLine.Tag = linkedSet["lineNo"];
                            txtLineName.Text = LineDataService.FindLineNameByCode(linkedSet["lineNo"].Trim());
                            txtLine.Enabled = false;
                            btnSelectLine.Enabled = false;
                        }
                        if (linkedSet.Keys.Contains("nextOrgCode") && !string.IsNullOrEmpty(linkedSet["nextOrgCode"]))
                        {
                            txtNexOrg.Text = linkedSet["nextOrgCode"];
                            txtNexOrg.Tag = linkedSet["nextOrgCode"];
                            txtNexOrgName.Text = OrgDataService.FindOrgByCode(linkedSet["nextOrgCode"].Trim())?.Name;
                            txtNexOrg.Enabled = false;
                            btnSelectStation.Enabled = false;
                        }
                        if (linkedSet.Keys.Contains("frequencyNo") && !string.IsNullOrEmpty(linkedSet["frequencyNo"]))
                        {
                            // Loads the frequency entry for the returned code, puts that code into
                            // the editor and locks it.
                            MdmLookUpEditHelper.InitLineFrequencyByCode(txtLineFreq, linkedSet["frequencyNo"]);
                            txtLineFreq.SelectedText = linkedSet["frequencyNo"];
                            txtLineFreq.Enabled = false;
                        }
                    }
                    else if (status == "2")
                    {//2代表干线信息
                        var billNo = billNum.ToUpper().Trim();
                        // For status "2", tags starting with AQ or BQ must supply both line number
                        // and line name, and the name is taken from the reply rather than from
                        // master data. Other tags use master-data lookups and do not touch the tag
                        // text or isHaveMain.
                        if (billNo.StartsWith("AQ") || billNo.StartsWith("BQ"))
                        {
                            if (linkedSet.Keys.Contains("lineNo") && !string.IsNullOrEmpty(linkedSet["lineNo"]) &&
                                linkedSet.Keys.Contains("lineName") && !string.IsNullOrEmpty(linkedSet["lineName"]))
                            {
                                txtLine.Text = linkedSet["lineNo"];
                                txtLine.Tag = linkedSet["lineNo"];
                                txtLineName.Text = linkedSet["lineName"];
                                txtLine.Enabled = false;
                                btnSelectLine.Enabled = false;
                            }
                            else
                            {
                                // Missing line data leaves the form open for manual entry, but the
                                // method still returns true.
                                Sounder.Warning();
                                lblShowErrorMsg.Text = "车签对应的线路编码缺失，请更换有效车签或手动选择!";
                                return true;
                            }
                            if (linkedSet.Keys.Contains("nextOrgCode") && !string.IsNullOrEmpty(linkedSet["nextOrgCode"]))
                            {
                                txtNexOrg.Text = linkedSet["nextOrgCode"];
                                txtNexOrg.Tag = linkedSet["nextOrgCode"];
                                txtNexOrgName.Text = OrgDataService.FindOrgByCode(linkedSet["nextOrgCode"].Trim())?.Name;
                                txtNexOrg.Enabled = false;
                                btnSelectStation.Enabled = false;
                            }
                            else
                            {
                                // When the reply has no next stop, the stop is pre-filled from the
                                // line's first section and then picked by the operator from the
                                // station list for that line. Cancelling the picker leaves a
                                // warning and returns true.
                                if (string.IsNullOrEmpty(txtLine.Text))
                                {
                                    lblShowErrorMsg.Text = "请先选择线路";
                                    return true;
                                }
                                InitNextOrg(txtLine.Text.ToUpper().Trim());
                                StationInfo stationInfo = FrmStationList.ShowStationByLineNo(txtNexOrg, txtLine.Text.ToUpper().Trim());
                                if (stationInfo == null)
                                {
                                    Sounder.Warning();
                                    lblShowErrorMsg.Text = "线路对应的下一网点缺失，请更换有效车签或手动选择";
                                    return true;
                                }

                                txtNexOrg.Text = stationInfo.Code;
                                txtNexOrg.Tag = stationInfo.Code;
                                txtNexOrgName.Text = stationInfo.Name;
                            }
                            if (linkedSet.Keys.Contains("frequencyNo") && !string.IsNullOrEmpty(linkedSet["frequencyNo"]) &&
                                linkedSet.Keys.Contains("frequencyName") && !string.IsNullOrEmpty(linkedSet["frequencyName"]))
                            {
                                // When the reply has both a frequency code and a name, a list
                                // holding that single entry is built directly and locked.
                                MdmLookUpEditHelper.InitYMLineFrequency(txtLineFreq, linkedSet["frequencyNo"], linkedSet["frequencyName"]);
                                txtLineFreq.SelectedText = linkedSet["frequencyNo"];
                                txtLineFreq.Enabled = false;
                            }
                            else
                            {
                                if (!linkedSet.Keys.Contains("frequencyNo"))
                                {
                                    Sounder.Warning();
                                    lblShowErrorMsg.Text = "车签对应的线路频次缺失，请更换有效车签或手动选择!";
                                    return true;
                                }
                                MdmLookUpEditHelper.InitLineFrequencyByCode(txtLineFreq, linkedSet["frequencyNo"]);
                                txtLineFreq.SelectedText = linkedSet["frequencyNo"];
                                if (txtLineFreq.SelectedText == null)
                                {
                                    Sounder.Warning();
                                    lblShowErrorMsg.Text = "车签对应的线路频次缺失，请更换有效车签或手动选择!";
                                    return true;
                                }
                            }
                        }
                        else
                        {
                            // Line, next stop and frequency are filled from master data in the
                            // same way as for status "1".
                            if (linkedSet.Keys.Contains("lineNo") && !string.IsNullOrEmpty(linkedSet["lineNo"]))
                            {
                                txtLine.Text = linkedSet["lineNo"];
                                txtLine.Tag = linkedSet["lineNo"];
                                txtLineName.Text = LineDataService.FindLineNameByCode(linkedSet["lineNo"].Trim());
                                txtLine.Enabled = false;
                                btnSelectLine.Enabled = false;
                            }
                            if (linkedSet.Keys.Contains("nextOrgCode") && !string.IsNullOrEmpty(linkedSet["nextOrgCode"]))
                            {
                                txtNexOrg.Text = linkedSet["nextOrgCode"];
                                txtNexOrg.Tag = linkedSet["nextOrgCode"];
                                txtNexOrgName.Text = OrgDataService.FindOrgByCode(linkedSet["nextOrgCode"].Trim())?.Name;
                                txtNexOrg.Enabled = false;
                                btnSelectStation.Enabled = false;
                            }
                            if (linkedSet.Keys.Contains("frequencyNo") && !string.IsNullOrEmpty(linkedSet["frequencyNo"]))
                            {
                                MdmLookUpEditHelper.InitLineFrequencyByCode(txtLineFreq, linkedSet["frequencyNo"]);
                                txtLineFreq.SelectedText = linkedSet["frequencyNo"];
                                txtLineFreq.Enabled = false;
                            }
                        }
                    }
                }
                else
                {
                    // With no status key, a containerNo in the reply is enough to mark an existing
                    // header and set isHaveMain. The other fields are applied as for status "1".
                    if (linkedSet.Keys.Contains("containerNo") && !string.IsNullOrEmpty(linkedSet["containerNo"]))
                    {
                        txtCarTag.Text = linkedSet["containerNo"];
                        isHaveMain = true;
                    }
                    if (linkedSet.Keys.Contains("lineNo") && !string.IsNullOrEmpty(linkedSet["lineNo"]))
                    {
                        txtLine.Text = linkedSet["lineNo"];
                        txtLine.Tag = linkedSet["lineNo"];
                        txtLineName.Text = LineDataService.FindLineNameByCode(linkedSet["lineNo"].Trim());
                        txtLine.Enabled = false;
                        btnSelectLine.Enabled = false;
                    }
                    if (linkedSet.Keys.Contains("nextOrgCode") && !string.IsNullOrEmpty(linkedSet["nextOrgCode"]))
                    {
                        txtNexOrg.Text = linkedSet["nextOrgCode"];
                        txtNexOrg.Tag = linkedSet["nextOrgCode"];
                        txtNexOrgName.Text = OrgDataService.FindOrgByCode(linkedSet["nextOrgCode"].Trim())?.Name;
                        txtNexOrg.Enabled = false;
                        btnSelectStation.Enabled = false;
                    }
                    if (linkedSet.Keys.Contains("frequencyNo") && !string.IsNullOrEmpty(linkedSet["frequencyNo"]))
                    {
                        MdmLookUpEditHelper.InitLineFrequencyByCode(txtLineFreq, linkedSet["frequencyNo"]);
                        txtLineFreq.SelectedText = linkedSet["frequencyNo"];
                        txtLineFreq.Enabled = false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 清除
        /// </summary>
        private void Clear()
        {
            // Resets only the per-parcel inputs after a save: barcode, scan box and the
            // prefix-forced IoType. The IO type selector is reset unless chkLock is checked. Tag,
            // line, next stop and frequency are kept for the next parcel.
            txtBarCode.Text = null;
            txtScan.Text = string.Empty;
            txtScan.Focus();
            if (!chkLock.Checked)
            {
                MdmLookUpEditHelper.InitIOType(txtIOType, false);
            }
            IoType = null;
        }

        /// <summary>
        /// Runs when a different tag is scanned. It clears line, next stop and barcode, enables
        /// their controls again, resets the frequency list, the extra-vehicle state and
        /// localHaveMainRecord, and resets the IO type unless it is locked. isHaveMain is not
        /// touched here, because txtScan_KeyDown clears it before calling.
        /// </summary>
        private void ClearChangeCar()
        {
            txtBarCode.Text = txtLine.Text = txtLineName.Text = txtNexOrg.Text = txtNexOrgName.Text = null;
            txtNexOrg.Enabled = txtLine.Enabled = btnSelectLine.Enabled = btnSelectStation.Enabled = txtLineFreq.Enabled = true;
            txtLine.Tag = null;
            txtNexOrg.Tag = null;

            localHaveMainRecord = false;
            if (!chkLock.Checked)
            {
                MdmLookUpEditHelper.InitIOType(txtIOType, false);
            }
            MdmLookUpEditHelper.InitLineFrequency(txtLineFreq, string.Empty);
            IoType = null;
            chkExtraCar.Checked = false;
            chkExtraCar.Enabled = true;
            extraFlag = "0";
        }

        /// <summary>
        /// Selections that are not a StationInfo are ignored. TriggersEnabled is off only while the
        /// code, Tag and name are written.
        /// </summary>
        private void txtNexOrg_ItemSelected(object obj)
        {
            var stationInfo = obj as StationInfo;
            if (stationInfo != null)
            {
                txtNexOrg.TriggersEnabled = false;
                txtNexOrg.Tag = stationInfo.Code;
                txtNexOrg.Text = stationInfo.Code;
                txtNexOrgName.Text = stationInfo.Name;
                txtNexOrg.TriggersEnabled = true;
            }
        }

        /// <summary>
        /// Picking a line from the autocomplete reloads its frequency list and fills the next stop
        /// from the line's first section, the same way btnSelectLine_Click does.
        /// </summary>
        private void txtLine_ItemSelected(object obj)
        {
            var lineInfo = obj as LineInfo;
            if (lineInfo != null)
            {
                txtLine.TriggersEnabled = false;
                txtLine.Tag = lineInfo.LineNo;
                txtLine.Text = lineInfo.LineNo;
                txtLineName.Text = lineInfo.LineName;
                txtLine.TriggersEnabled = true;
                MdmLookUpEditHelper.InitLineFrequency(txtLineFreq, lineInfo.lineNo);
                InitNextOrg(lineInfo.lineNo);
            }
        }

        /// <summary>
        /// Runs on every edit of the line box. An emptied box clears the Tag and the line name.
        /// Otherwise the next stop is recomputed from the typed code, but the line name is not
        /// refreshed, so a typed code is checked against the old name on leave and in ValidateData.
        /// </summary>
        private void txtLine_EditValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtLine.Text.ToUpper().Trim()))
            {
                txtLine.Tag = null;
                txtLineName.Text = string.Empty;
                return;
            }
            InitNextOrg(txtLine.Text.ToUpper().Trim());
        }

        /// <summary>
        /// Clearing the next-stop code also clears its Tag and name. Other edits leave the name to
        /// be checked on leave and in ValidateData.
        /// </summary>
        private void txtNexOrg_EditValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtNexOrg.Text.ToUpper().Trim()))
            {
                txtNexOrg.Tag = null;
                txtNexOrgName.Text = string.Empty;
            }
        }
        /// <summary>
        /// 刪除
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletes one parcel. With a row selected, the row is deleted if it exists locally and
            // agrees with any number typed in the scan box. With no selection, the typed number is
            // looked up locally: if it is absent it is deleted online, and otherwise the stored
            // record is deleted. A successful delete removes the matching rows from the shared
            // list and lowers scanTotal by one.
            if (!Utils.TimeCheck(DateTime.Now, CoreTime.SystemTime))
            {
                return;
            }
            try
            {
                // Needs either a typed number or a selected row. More than one checked row is
                // refused before the confirmation prompt appears.
                if (string.IsNullOrEmpty(txtScan.Text.ToUpper().Trim()) && grvUpCarView.GetSelectedRows().Length == 0)
                {
                    Sounder.Warning();
                    lblShowErrorMsg.Text = @"请选择需要删除的数据";
                    return;
                }
                if (grvUpCarView.GetSelectedRows().Length > 1)
                {
                    Sounder.Warning();
                    lblShowErrorMsg.Text = @"每次只能删除一条数据";
                    return;
                }
                if (CommonUI.ShowQuestionMessageBox("你确定要删除该条记录吗？") != DialogResult.Yes)
                {
                    return;
                }
                string retinfo = "";
                UpCarInfo upCarInfo = new UpCarInfo();
                // A selected row takes priority over the typed number.
                int[] selectRow = grvUpCarView.GetSelectedRows();
                if (selectRow.Length > 0)
                {
                    upCarInfo = grvUpCarView.GetRow(selectRow[0]) as UpCarInfo;
                    if (upCarInfo == null)
                        return;
                    // When both a row and a typed number are given, they must name the same
                    // waybill.
                    if (!string.IsNullOrEmpty(txtScan.Text.ToUpper().Trim()) &&
                        txtScan.Text.ToUpper().Trim() != upCarInfo.WaybillNo)
                    {
                        Sounder.Failed();
                        lblShowErrorMsg.Text = @"选择的数据与输入的数据不一致，不能删除";
                        return;
                    }
                    else
                    {
                        if (!upCarBiz.ExistWaybillNo(upCarInfo.WaybillNo))
                        {
                            Sounder.Failed();
                            lblShowErrorMsg.Text = @"本地数据不存在，不能删除";
                            return;
                        }
                    }
                    // A delete sends the same record with AuxOpCode DELETE to
                    // DeleteUpCarInfoService, which returns its message through retinfo.
                    upCarInfo.AuxOpCode = "DELETE";
                    //删除本地数据
                    if (!upCarBiz.DeleteUpCarInfoService(upCarInfo, ref retinfo, true))
                    {
                        Sounder.Failed();
                        lblShowErrorMsg.Text = upCarInfo.WaybillNo + retinfo;
                        return;
                    }
                    lblShowErrorMsg.Text = upCarInfo.WaybillNo + @" 删除成功";
                    // Every list row with this waybill number is removed under the lock. The grid
                    // is then rebound, and the counters and labels are updated.
                    var query = (from p in ScanUpTruckList where p.WaybillNo == upCarInfo.WaybillNo select p).ToList();
                    if (query.Count > 0)
                    {
                        lock (syncObj)
                        {
                            foreach (UpCarInfo t in query)
                            {
                                ScanUpTruckList.Remove(t);
                            }
                        }
                        upCarBindingSource.ResetBindings(false);
                        grvUpCarControl.RefreshDataSource();
                        Sounder.Success();
                        scanTotal--;
                        lblScannedNo.Text = scanTotal.ToString();
                        RefreshInfo();
                        // Clears the check on row handle 0, the top and newest row.
                        grvUpCarView.UnselectRow(0);
                    }
                }
                else
                {
                    //判断单号是否存在服务器上,存在直接删除，不存在，走任务删除，不管存不存在本地。
                    IList<UpCarInfo> localinfo = upCarBiz.UpCarList(txtScan.Text.ToUpper().Trim());
                    // Not stored locally: the delete goes to the server by number. The op code is
                    // "20" for receipt-return codes, "10" for the waybill types and empty for
                    // 邮政EMS, and unrecognised codes are refused.
                    if (localinfo == null || localinfo.Count == 0)
                    {
                        var bctype = GetBarCodeType(txtScan.Text.ToUpper().Trim());
                        string oldOpTCode = string.Empty;
                        switch (bctype)
                        {
                            case BarCodeType.签单返还件:
                                oldOpTCode = "20";
                                break;

                            case BarCodeType.大网运单:
                            case BarCodeType.小网运单:
                            case BarCodeType.大物分运单:
                            case BarCodeType.中心班车班次:
                                oldOpTCode = "10";
                                break;

                            case BarCodeType.未识别:
                                lblShowErrorMsg.Text = @"不符合条码规则,不能删除！";
                                txtScan.SelectAll();
                                return;

                            case BarCodeType.邮政EMS:
                                break;
                        }
                        string retdata = string.Empty;
                        // A successful online delete ends the handler here. The shared list and
                        // scanTotal are left unchanged.
                        if (upCarBiz.DeleteUpCarOnline(txtScan.Text.ToUpper().Trim(), oldOpTCode, ref retdata, true))
                        {
                            Sounder.Success();
                            lblShowErrorMsg.Text = txtScan.Text.ToUpper().Trim() + @" 删除成功";
                            txtScan.SelectAll();
                            return;
                        }
                        Sounder.Failed();
                        lblShowErrorMsg.Text = txtScan.Text.ToUpper().Trim() + @" 删除失败" + retdata;
                        txtScan.SelectAll();
                        return;
                    }
                    //存在服务器上
                    if (localinfo != null && localinfo.Count != 0)
                    {
                        // Stored locally: the first stored record for the number is deleted
                        // through the same service used for a selected row.
                        upCarInfo = localinfo[0];
                    }
                    upCarInfo.AuxOpCode = "DELETE";
                    //删除服务器的数据
                    if (!upCarBiz.DeleteUpCarInfoService(upCarInfo, ref retinfo, true))
                    {
                        Sounder.Failed();
                        lblShowErrorMsg.Text = upCarInfo.WaybillNo + retinfo;
                        return;
                    }
                    lblShowErrorMsg.Text = upCarInfo.WaybillNo + @" 删除成功";
                    Sounder.Success();
                    //删除本地存在的数据
                    var result = (from p in ScanUpTruckList where p.WaybillNo == upCarInfo.WaybillNo select p).ToList();
                    if (result.Count > 0)
                    {
                        lock (syncObj)
                        {
                            foreach (UpCarInfo t in result)
                            {
                                
                                ScanUpTruckList.Remove(t);
                            }
                        }
                        upCarBindingSource.ResetBindings(false);
                        scanTotal--;
                        lblScannedNo.Text = scanTotal.ToString();
                        RefreshInfo();
                        grvUpCarView.UnselectRow(0);
                    }
                }
                txtScan.SelectAll();
            }
            catch (Exception err)
            {
                Sounder.Warning();
                txtScan.SelectAll();
                CommonUI.HandleUIException(err);
            }
        }

        /// <summary>
        /// Locking the IO type disables its selector, and Clear and ClearChangeCar then stop
        /// resetting it between parcels. btnCancel_Click still resets it.
        /// </summary>
        private void chkLock_CheckedChanged(object sender, EventArgs e)
        {
            txtIOType.Enabled = !chkLock.Checked;
        }

        /// <summary>
        /// Enter in the tag box only validates. Empty text, or a code that is not a tag barcode
        /// type, shows 车签号不正确. Unlike a tag scanned into txtScan, a valid tag is not looked up
        /// here.
        /// </summary>
        private void txtCarTag_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (string.IsNullOrEmpty(txtCarTag.Text))
                {
                    Sounder.Warning();
                    lblShowErrorMsg.Text = @"车签号不正确";
                }
                if (string.IsNullOrEmpty(txtCarTag.Text))
                {
                    return;
                }
                var billType = GetBarCodeType(txtCarTag.Text);
                if (billType != BarCodeType.转运中心集包袋)
                {
                    Sounder.Warning();
                    lblShowErrorMsg.Text = @"车签号不正确";
                    txtCarTag.Focus();
                    return;
                }
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Resets the whole loading context, including the tag, the IO type (even when locked)
            // and the extra-vehicle state, and enables the controls that SetCarEnabled and
            // FindMasterRecord locked. localHaveMainRecord and isHaveMain are reset by the next
            // tag scan, because an empty tag box never equals a scanned tag.
            txtCarTag.Text = txtBarCode.Text = txtLine.Text = null;
            txtLine.Tag = null;
            txtLineName.Text = txtNexOrg.Text = null;
            txtNexOrg.Tag = null;
            txtNexOrgName.Text = null;
            MdmLookUpEditHelper.InitIOType(txtIOType, false);
            IoType = null;
            MdmLookUpEditHelper.InitLineFrequency(txtLineFreq, string.Empty);
            txtScan.Text = null;
            txtScan.Focus();

            txtLine.Enabled = txtNexOrg.Enabled = txtLineFreq.Enabled = btnSelectStation.Enabled = btnSelectLine.Enabled = true;
            lblShowErrorMsg.Text = null;
            chkExtraCar.Checked = false;
            chkExtraCar.Enabled = true;
            extraFlag = "0";
        }

        /// <summary>
        /// On leaving the next-stop box, an unknown code clears both code and name. A known code
        /// whose name differs only raises a warning and keeps both fields, and ValidateData then
        /// refuses the scan.
        /// </summary>
        private void txtNexOrg_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtNexOrg.Text))
            {
                return;
            }
            StationInfo obj = OrgDataService.FindOrgByCode(txtNexOrg.Text);
            if (obj != null)
            {
                if (obj.Name != txtNexOrgName.Text)
                {
                    Sounder.Warning();
                    lblShowErrorMsg.Text = @"网点编号与网点名称不匹配，请确认";
                }
            }
            else
            {
                txtNexOrg.Text = null;
                txtNexOrgName.Text = null;
            }
        }

        /// <summary>
        /// On leaving the line box, a code whose master-data name differs from txtLineName clears
        /// both fields. Unlike a next-stop mismatch, a line mismatch is not kept.
        /// </summary>
        private void txtLine_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtLine.Text))
            {
                return;
            }

            if (LineDataService.FindLineNameByCode(txtLine.Text) != txtLineName.Text)
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = @"线路编号与线路名称不匹配，请确认";
                txtLine.Text = null;
                txtLineName.Text = null;
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        protected override void HotKeyF2()
        {
            // Calls the delete handler with null arguments, which it does not read.
            btnDelete_Click(null, null);
        }
        /// <summary>
        /// 取消
        /// </summary>
        protected override void HotKeyF3()
        {
            btnCancel_Click(null, null);
        }
        /// <summary>
        /// 选择站点
        /// </summary>
        private void btnSelectStation_Click(object sender, EventArgs e)
        {
            // The station list is filtered by the chosen line, so a line is needed first.
            // InitNextOrg pre-fills the end stop of the first section before the picker opens, and
            // cancelling the picker keeps that pre-fill.
            if (string.IsNullOrEmpty(txtLine.Text))
            {
                lblShowErrorMsg.Text = "请先选择线路";
                return;
            }
            InitNextOrg(txtLine.Text.ToUpper().Trim());
            StationInfo stationInfo = FrmStationList.ShowStationByLineNo(txtNexOrg, txtLine.Text.ToUpper().Trim());
            if (stationInfo == null)
            {
                return;
            }
            txtNexOrg.Text = stationInfo.Code;
            txtNexOrg.Tag = stationInfo.Code;
            txtNexOrgName.Text = stationInfo.Name;
        }

        /// <summary>
        /// 取消选中的行
        /// </summary>
        private void gridView1_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // A click anywhere on a row clears every checked row.
            var rows = grvUpCarView.GetSelectedRows();
            foreach (var t in rows)
            {
                grvUpCarView.UnselectRow(t);
            }
        }
        /// <summary>
        /// 选择线路
        /// </summary>
        private void btnSelectLine_Click(object sender, EventArgs e)
        {
            // Cancelling the picker changes nothing. A pick sets the line, reloads its frequencies
            // and fills the next stop through InitNextOrg. Setting txtLine.Text also raises
            // txtLine_EditValueChanged, which calls InitNextOrg as well.
            var info = FrmLineList.ShowLine(txtLine);
            if (info == null)
            {
                return;
            }
            txtLineName.Text = info.LineName;
            txtLine.Text = info.LineNo;
            txtLine.Tag = info.LineNo;
            MdmLookUpEditHelper.InitLineFrequency(txtLineFreq, info.lineNo);

            InitNextOrg(info.lineNo);
        }

        /// <summary>
        /// Fills the next stop from the first section of the line. Its endOrgCode goes into
        /// txtNexOrg, and the name and the autocomplete source are set only when that code is found
        /// in org master data. A null line, or a line with no sections, leaves the next stop
        /// unchanged; Tag is never set here.
        /// </summary>
        private void InitNextOrg(string lineNo)
        {
            if (lineNo == null)
            {
                return;
            }
            var secList = LineDataService.FindSectionListByLineNo(lineNo);
            if (secList != null && secList.Count > 0)
            {
                this.txtNexOrg.Text = secList[0].endOrgCode;
                var stationInfo = OrgDataService.FindOrgByCode(secList[0].endOrgCode);
                if (stationInfo == null)
                {
                    return;
                }
                this.txtNexOrgName.Text = stationInfo.Name;
                MdmAutoCompleteHelper.InitSectionByLineNOAutoComplete(txtNexOrg, lineNo);
            }
        }
        /// <summary>
        /// 回车后焦点跳到扫描区  Esc同
        /// </summary>
        private void FrmNewUpTruck_KeyUp(object sender, KeyEventArgs e)
        {
            // The form has KeyPreview on, so releasing Enter or Esc over any control returns focus
            // to the scan box.
            switch (e.KeyCode)
            {
                case Keys.Return:
                    txtScan.Focus();
                    break;
                case Keys.Escape:
                    txtScan.Focus();
                    break;
            }
        }
        /// <summary>
        /// 一键上车
        /// </summary>
        private void btnOneLoad_Click(object sender, EventArgs e)
        {
            // Bulk load needs the same context checks as ValidateData, but no parcel barcode or IO
            // type. It then opens FrmLoadingImport with the current tag, line, next stop,
            // frequency and the EXP_OUTBOUND_IN_FLG value.
            if (string.IsNullOrEmpty(txtCarTag.Text))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = @"车签号不能为空";
                return;
            }
            if (txtLine.Text == null || string.IsNullOrEmpty(txtLineName.Text))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = @"请选择线路";
                return;
            }
            if (txtNexOrg.Text == null || string.IsNullOrEmpty(txtNexOrgName.Text))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = @"请选择下一网点";
            }
            var txtNexOrgValue = string.Empty; // 编号匹配下一网点编号时，对应的网点名称
            txtNexOrgValue = OrgDataService.FindOrgByCode(txtNexOrg.Text)?.Name;
            if (txtNexOrgValue != txtNexOrgName.Text)
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = @"网点编号和网点名称不匹配";
                return;
            }
            if (!txtLine.Text.StartsWith("FLT"))
            {
                if (txtLineFreq.Text == ConstString.请选择 || string.IsNullOrEmpty(txtLineFreq.Text))
                {
                    Sounder.Warning();
                    lblShowErrorMsg.Text = @"请选择线路频次";
                    return;
                }
            }
            LoadingImportArgus argus = new LoadingImportArgus();
            argus.ContainerNo = txtCarTag.Text.ToUpper().ToUpper().Trim();
            argus.NextOrgCode = txtNexOrg.Text.ToUpper().Trim();
            argus.NextOrgName = txtNexOrgName.Text.ToUpper().Trim();
            argus.LineNo = txtLine.Text.ToUpper().Trim();
            argus.LineName = txtLineName.Text.ToUpper().Trim();
            // Frequency is passed the same way as in GetAddUpCarInfo, with "-1" treated as empty.
            argus.FrequencyNo = txtLineFreq.EditValue?.ToString() == "-1" ? "" : txtLineFreq.EditValue?.ToString();
            argus.FrequencyName = txtLineFreq.Text.Trim();
            argus.RuleFlag = this.flag;

            // The dialog is modal and is disposed when it closes. Nothing in this form updates
            // ScanUpTruckList or scanTotal from its results.
            using (FrmLoadingImport frm = new FrmLoadingImport(argus))
            {
                // 清空错误信息
                this.lblShowErrorMsg.Text = string.Empty;
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Collapses the statistics panel from 220 to 12 pixels: it moves 220 − 12 = 208 pixels
        /// right, and panelControl5 grows by the same 208. openList_Click reverses both steps, so
        /// the two handlers must keep the same offset.
        /// </summary>
        private void closeList_Click(object sender, EventArgs e)
        {
            grpSelfOpList.Width = 12;
            panelControl5.Width = panelControl5.Width + 208;
            grpSelfOpList.Location = new Point(grpSelfOpList.Location.X + 208, grpSelfOpList.Location.Y);
            closeList.Visible = false;
            openList.Visible = true;
        }

        /// <summary>
        /// Restores the statistics panel to 220 pixels by undoing the 208-pixel shift and shrink
        /// applied in closeList_Click.
        /// </summary>
        private void openList_Click(object sender, EventArgs e)
        {
            grpSelfOpList.Width = 220;
            panelControl5.Width = panelControl5.Width - 208;
            grpSelfOpList.Location = new Point(grpSelfOpList.Location.X - 208, grpSelfOpList.Location.Y);
            closeList.Visible = true;
            openList.Visible = false;
        }
    }
}
