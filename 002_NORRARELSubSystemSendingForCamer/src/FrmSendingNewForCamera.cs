/*
 * Runs a scan screen that records parcels handed to couriers, checks each waybill locally and
 * online, and tracks the camera devices that capture the scans. Text entered in the scan box goes
 * through BarCode: waybill numbers pass local and online checks, are built into a BillSendingInfo,
 * shown at the top of the grid, saved through sendBiz and handed to the shared uploader, while
 * employee codes set the current courier instead. The uploader's completion callback writes each
 * returned status back onto the matching grid rows by Id. Camera status pushed in through
 * SetCameraState colours seven indicator boxes, which the one-second timer makes blink while a
 * camera reports state "0". Load must run Init and InitUploader before any scan is handled, and
 * closing stops the uploader, the base connection and the background thread that drains the static
 * queue into local storage.
 */
#region

using C5.Common.Client;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Mdm.Service;
using NORRAREL.SubSystem.Service.Contract.Model;
using System.Collections.Concurrent;
using System.Threading;

#endregion

namespace NORRAREL.SubSystem.SendingForCamera
{
    /// <summary>
    /// 自动化派件出库
    /// </summary>
    [ViewAttribute("/Send/FrmSendingForCamera", Title = "自动化派件扫描")]
    public partial class FrmSendingNewForCamera : FrmBase
    {
        /// <summary>
        /// Static, so all open instances of this form share it; ProcessIntoDB on the background
        /// thread dequeues from it and saves the items in batches through sendBiz.
        /// </summary>
        public static ConcurrentQueue<BillSendingInfo> productCQ = new ConcurrentQueue<BillSendingInfo>();

        #region 变量定义

        /// <summary>
        /// Local store behind the grid; used to save new scans, update upload results, look up
        /// scans by waybill and delete them by Id.
        /// </summary>
        private SendingBillForCameraBiz sendBiz;
        /// <summary>
        /// Backs the grid through bdsSendBills with the newest scan at index 0, so changes to the
        /// list only show after grdControl.RefreshDataSource.
        /// </summary>
        private List<BillSendingInfo> dataSource = new List<BillSendingInfo>();
        /// <summary>
        /// Status code from the last online check, kept so SaveAndUpload can choose the prompt
        /// sound after a successful save; null when the service gave no response.
        /// </summary>
        private string validCode = string.Empty;
        /// <summary>
        /// Taken from UploadManager.Instance(), so the queue and worker are shared; Start and Stop
        /// receive the same upload and completion delegates.
        /// </summary>
        private UploadManager<BillSendingInfo, List<BillSendingReturn>> uploader;
        private DateTime TimeNow;
        private ConnectToBaseServer ConnectBaseObj = new ConnectToBaseServer();
        /// <summary>
        /// When true, the first camera state must pass the manufacturer and device-number checks in
        /// SetCameraState.
        /// </summary>
        private bool IsCheckCamera = true;
        private int count = 0;
        /// <summary>
        /// Runs ProcessIntoDB; it is created only if the camera settings load in FrmSending_Load.
        /// </summary>
        private Thread threadSaveLocalDb;

        #endregion
        /// <summary>
        /// Cleared by ValidScanBillCode on the wanted status so the warning text stays on screen
        /// after the save; only when it is true does a successful save clear the message label.
        /// </summary>
        bool sussFlag = true;
        /// <summary>
        /// True until the first camera state arrives; until then the preview toggle is ignored and
        /// the device checks have not run.
        /// </summary>
        bool m_bFirstGet = true;
        /// <summary>
        /// Set true only when a camera matches a registered device, or when IsCheckCamera is off.
        /// </summary>
        bool m_bIsAllHKCamera = false;

        /// <summary>
        /// Indicator boxes for devices 1 to 7, filled in FrmSending_Load; index i shows camList[i]
        /// and lstCameraState[i].
        /// </summary>
        PictureBox[] arrPctbxSelectBtn = new PictureBox[7];
        /// <summary>
        /// Copy of the latest camera list, read by the blink timer and the hover tooltip.
        /// </summary>
        List<Camera_State_Body> lstCameraState = new List<Camera_State_Body>();
        /// <summary>
        /// Count of images still being converted; -1 means no count has been reported, which
        /// NotifyClose treats as nothing pending.
        /// </summary>
        int m_iImageNum = -1;
        /// <summary>
        /// True while the small picture box shows the preview, false while the large one does.
        /// </summary>
        bool m_bIsMax = false;

        ToolTip tip_CamMac = new ToolTip();
        /// <summary>
        /// Blink phase, toggled on every timer tick.
        /// </summary>
        bool bMark = false;

        #region 加载控制

        public FrmSendingNewForCamera()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the business object, wires courier autocomplete and the status lookup, and binds
        /// the grid to dataSource. It must run before the first scan because SaveAndUpload and
        /// ProcessIntoDB both use sendBiz.
        /// </summary>
        void Init()
        {
            sendBiz = new SendingBillForCameraBiz();
            MdmAutoCompleteHelper.InitSenderStationUserAutoComplete(txtSenderCode);

            EnumBindHelper.InitRepositoryItemLookUpEdit(lueUploadStatus, typeof(Common.UploadStatus));
            grdDataList.Readonly();
            // Hidden, but its Checked value (true by default in the designer) is still sent as
            // CpRuleOpen in every online check.
            chkCompare.Hide();
            // The grid reads the same list object that SaveAndUpload and DeleteLocalData edit, so
            // only a refresh is needed after each change.
            bdsSendBills.DataSource = dataSource;
            grdControl.DataSource = bdsSendBills;
        }

        void InitUploader()
        {
            uploader = NORRAREL.SubSystem.Common.UploadManager<BillSendingInfo, List<BillSendingReturn>>.Instance();
            // Each item passed to uploader.Add is sent by UpLoadSendInfo, and the returned
            // List<BillSendingReturn> comes back through UploadComplated.
            uploader.Start(SendingForCameraService.UpLoadSendInfo, UploadComplated);
        }

        #endregion


        /// <summary>
        /// The order matters: binding and uploader first, then the indicator array, then camera
        /// settings. If the settings fail, the method shows the message and returns, so the base
        /// connection and the storage thread are never started. Any exception is only logged.
        /// </summary>
        private void FrmSending_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
                InitUploader();

                // The large box shows the preview at start, which matches m_bIsMax being false.
                pctbx_imgShow.Hide();
                pctbx_imgBigShow.BringToFront();

                // Array index i must match the camera's position in camList, since SetCameraState
                // and the timer colour boxes by that index.
                arrPctbxSelectBtn[0] = pictureBox_device1;
                arrPctbxSelectBtn[1] = pictureBox_device2;
                arrPctbxSelectBtn[2] = pictureBox_device3;
                arrPctbxSelectBtn[3] = pictureBox_device4;
                arrPctbxSelectBtn[4] = pictureBox_device5;
                arrPctbxSelectBtn[5] = pictureBox_device6;
                arrPctbxSelectBtn[6] = pictureBox_device7;
                //引擎对接初始化
                TimeNow = DateTime.Now;

                string str = "";
                LoadCameraSetting loadSetObj = new LoadCameraSetting();
                if (!loadSetObj.SetStationAndImagePath("710", "710", ref str))
                {
                    CommonUI.ShowMessageBox(str);
                    return;
                }

                // The callback is registered before InitConnectToBase, so it is in place before
                // the connection starts.
                ConnectBaseObj.RegisterDWSBaseBack(new Action<ReceiveDataType, object>(ReceiveDataCallBack));
                ConnectBaseObj.InitConnectToBase();

                // Background thread, so it does not keep the process alive after the form closes.
                threadSaveLocalDb = new Thread(ProcessIntoDB);
                threadSaveLocalDb.IsBackground = true;
                threadSaveLocalDb.Start();
                InputSettings.BuildDefaultConfigAndSave();
            }
            catch (Exception ex)
            {
                Logger.Write("初始化窗体" + this.Name + "报错：" + ex);
            }
        }

        /// <summary>
        /// Endless polling loop: it waits at least 500 ms per pass and another 500 ms when the
        /// queue is empty, then saves whatever it dequeued in one AddSendingInfos call. It ends
        /// only by Abort at form close.
        /// </summary>
        private void ProcessIntoDB()
        {
            while (true)
            {
                Thread.Sleep(500);
                if (productCQ.Count == 0)
                {
                    Thread.Sleep(500);
                    continue;
                }

                List<BillSendingInfo> styleBagItemDtosList = new List<BillSendingInfo>();
                // The loop bound rereads Count while items are being removed, so one pass takes
                // about half the queue. For example, with 4 queued, the loop dequeues at i=0 and
                // i=1, then stops at i=2 because Count is 2; the rest waits for the next pass.
                for (int i = 0; i < productCQ.Count; ++i)
                {
                    BillSendingInfo styleBagItemDto;
                    if (productCQ.TryDequeue(out styleBagItemDto))
                    {
                        styleBagItemDtosList.Add(styleBagItemDto);
                    }
                }
                sendBiz.AddSendingInfos(styleBagItemDtosList);
            }
        }

        /// <summary>
        /// 关闭时清除内存数据
        /// </summary>
        private void FrmSendingNew_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Shuts down in reverse order of Load: timer, uploader, base connection, storage
            // thread. Every exception is swallowed so closing always completes.
            try
            {
                this.timer_refresh.Enabled = false;
                // Stop gets the same delegate pair that InitUploader passed to Start.
                if (uploader != null) { uploader.Stop(SendingForCameraService.UpLoadSendInfo, UploadComplated); }
                ConnectBaseObj.DeInit();
                if (threadSaveLocalDb.IsAlive)
                {
                    threadSaveLocalDb.Abort();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 扫描单号校验
        /// </summary>
        /// <param name="billCode"></param>
        /// <returns></returns>
        private bool ValidScanBillCode(string billCode)
        {
            #region 本地校验

            // Two-stage check: first the local waybill rules, then the online service. A true
            // result means the scan may be saved; lblShowErrorMsg may still carry a warning.
            // sussFlag is reset here on every call.
            string msg = string.Empty;
            sussFlag = true;
            WaybillCheck waybillCheck = new WaybillCheck();
            // The R02T and R02Z prefixes are stripped before checking; for example "R02T123" is
            // checked as "123".
            billCode = (billCode.StartsWith("R02T") || billCode.StartsWith("R02Z")) ? billCode.Substring(4) : billCode;
            bool isValidWaybill = waybillCheck.IsNorrarelWaybillNo(billCode, true, false, AuthManager.AuthUserInfo.StationId, ref msg);
            if (!isValidWaybill)
            {
                lblShowErrorMsg.Text = msg;
                return false;
            }

            #endregion
            #region 接口校验
            #region 获得当前派件员的OrgCode
            // The courier's BelongOrg decides OrgCode; a blank or unknown courier falls back to
            // the login StationId.
            string empCode = txtSenderCode.Text.Trim().ToUpper();
            var emp = UserDataService.FindUserByCode(empCode);
            string belongOrg = emp?.BelongOrg;
            #endregion
            #region 构造接口参数
            var validModel = new SendingForCameraService.SendBillValidateInput()
            {
                IsOrgCodeHold = "",
                OrgCode = string.IsNullOrWhiteSpace(belongOrg) ? AuthManager.AuthUserInfo.StationId : belongOrg,
                ThreeCode = txtThirdCode.Text.Trim(),
                WaybillNo = billCode,
                CpRuleOpen = chkCompare.Checked,
                EmpCode = empCode//派件员编码
            };
            #endregion

            // A null response leaves validCode null; the service-error message is shown and the
            // method returns false.
            var response = SendingForCameraService.CheckSendingInfo(validModel);
            validCode = response?.code;//记录状态码

            // Any non-success code shows the service message, or the fixed fallback text if the
            // message is blank, before the known codes are checked.
            if (response?.code != PdaHttpStatus.SERVER_SUCCESS)
            {
                string message = response?.message;
                lblShowErrorMsg.Text = string.IsNullOrWhiteSpace(message) ? "派件校验接口异常" : message;

                // Wanted status still allows the save; clearing sussFlag keeps this warning
                // visible afterwards.
                if (response?.code == PdaHttpStatus.WANTED_STATUS)//通缉
                {
                    sussFlag = false;
                    return true;
                }
                // These accepted codes keep sussFlag true, so their message is cleared once the
                // save succeeds; code "670" replaces the service message with its own text.
                if (response?.code == PdaHttpStatus.MONEYREIND)//水单
                {
                    return true;
                }
                if (response?.code == "668")
                {
                    return true;
                }
                if (response?.code == "670")
                {
                    lblShowErrorMsg.Text = "重点关注客户,请电联";
                    return true;
                }
                // Any other failure code blocks the save with a warning sound.
                Sounder.Warning();
                return false;
            }
            return response?.code == PdaHttpStatus.SERVER_SUCCESS;
            #endregion
        }

        #region 保存并上传

        /// <summary>
        /// 收入保存提示(true:已托运，false：未托运)
        /// </summary>
        /// <param name="status"></param>
        private void Save(bool status)
        {
            // Only true saves; exceptions from the whole save path that escape SaveAndUpload go to
            // the shared UI handler.
            try
            {
                if (status)
                {
                    SaveAndUpload();
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void SaveAndUpload()
        {
            try
            {
                // The same '*' split is applied again in BuildSendingInfo, so the checked number
                // and the stored WaybillNo agree.
                string billcode = TimeLineSpliter(txtBillCode.Text.Trim().ToUpper());

                var isOk = ValidScanBillCode(billcode);
                if (!isOk)
                {
                    return;
                }
                // CurrentSendingInfo plays the warning and sets the message itself when the
                // courier or bill is empty, and it returns null on a build failure.
                var info = CurrentSendingInfo;
                if (info == null)
                {
                    txtScan.SelectAll();
                    return;
                }
                var emp = UserDataService.FindUserByCode(info.EmpCode);
                // Replaces the empty OrgCode from BuildSendingInfo with the courier's org, or with
                // the login StationCode, upper-cased.
                info.OrgCode = (emp?.BelongOrg ?? AuthManager.AuthUserInfo.StationCode).ToUpper();

                // The row is shown before the local save and removed again if the save fails.
                dataSource.Insert(0, info);
                // Caps the list: at 501 entries, RemoveRange(300, 201) removes indices 300 to 500,
                // leaving 300 entries.
                if (dataSource.Count > 500)
                {
                    dataSource.RemoveRange(300, dataSource.Count - 300);
                }
                grdControl.RefreshDataSource();

                //保存操作
                var saveIsSucess = sendBiz.AddSendingBillInfo(info);
                if (saveIsSucess)
                {
                    // The courier and the third-segment code are kept for the next scan only when
                    // their lock boxes are checked.
                    txtBillCode.Text = txtScan.Text = string.Empty;
                    //保留派件员
                    if (!chkSenderLocker.Checked)
                    {
                        txtSenderName.Text = txtSenderCode.Text = string.Empty;
                    }
                    if (!chkThirdCodeLocker.Checked)
                    {
                        txtThirdCode.Text = string.Empty;
                    }
                    //刷新总数
                    FreshSum();

                    // Upload runs on the uploader's own schedule; the row keeps
                    // UploadStatus.Normal until UploadComplated writes the returned status.
                    uploader.Add(info);

                    if (sussFlag)
                        lblShowErrorMsg.Text = string.Empty;
                    //提示音
                    switch (validCode)
                    {
                        // The sound follows the status code that ValidScanBillCode stored; a null
                        // or success code plays the normal success sound.
                        case "604":
                            Sounder.TongJi();
                            break;
                        case "625":
                            Sounder.DStart();
                            break;
                        case "668":
                            Sounder.DaoFu();
                            break;
                        case "670":
                            Sounder.JingZhun();
                            break;
                        default:
                            Sounder.Success();
                            break;
                    }
                }
                else
                {
                    // Removes the row inserted above, which is still at index 0 because nothing
                    // was inserted in between.
                    dataSource.RemoveAt(0);
                    Sounder.Failed();
                    lblShowErrorMsg.Text = string.Format("{0}\r\n保存数据失败", info.WaybillNo);
                    txtScan.SelectAll();
                }
            }
            catch (Exception ex)
            {
                Sounder.Failed();
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Getter with side effects: it plays a warning and sets the message label when a field is
        /// missing, then returns null; otherwise it builds a new record with a new Id on every
        /// read.
        /// </summary>
        public NORRAREL.SubSystem.Service.Contract.Model.BillSendingInfo CurrentSendingInfo
        {
            get
            {
                NORRAREL.SubSystem.Service.Contract.Model.BillSendingInfo info = null;
                try
                {
                    if (string.IsNullOrEmpty(txtSenderCode.Text) || string.IsNullOrEmpty(txtSenderName.Text))
                    {
                        Sounder.Warning();
                        lblShowErrorMsg.Text = "收派员不能为空";
                        return info;
                    }
                    if (string.IsNullOrEmpty(txtBillCode.Text))
                    {
                        Sounder.Warning();
                        lblShowErrorMsg.Text = "订单号不能为空";
                        return info;
                    }
                }
                catch (Exception ex)
                {
                    CommonUI.HandleUIException(ex);
                    return info;
                }

                info = BuildSendingInfo();
                return info;
            }
        }

        /// <summary>
        /// Reads the current text boxes into a new record marked "NEW" with UploadStatus.Normal.
        /// The Guid Id is the key that upload results and deletions match on. It returns null and
        /// hands the exception to the RPC policy if anything fails.
        /// </summary>
        private BillSendingInfo BuildSendingInfo()
        {
            try
            {
                // Applies the same prefix strip and '*' split as the validation, so "R02TABC*2" is
                // stored as "ABC".
                string bill = txtBillCode.Text.Trim().ToUpper();
                bill = (bill.StartsWith("R02T") || bill.StartsWith("R02Z")) ? bill.Substring(4) : bill;
                var info = new BillSendingInfo
                {
                    AuxOpCode = "NEW",
                    CreateOrgCode = AuthManager.AuthUserInfo.StationCode.ToUpper(),
                    CreateTerminal = Framework.Client.CoreManager.ComputerHelper.GetNetCardIP() + "/" + Framework.Client.CoreManager.ComputerHelper.GetNetCardMac() + "/PC-N/" + VersionHelper.GetVersionNo(),
                    CreateTime = CoreTime.GetSystemTime,
                    CreateUserCode = AuthManager.AuthUserInfo.UserCode.ToUpper(),
                    CreateUserName = AuthManager.AuthUserInfo.UserName + "-R",
                    Datoubi = txtThirdCode.Text.Trim().ToUpper(),
                    EmpCode = txtSenderCode.Text.ToUpper(),
                    EmpName = txtSenderName.Text,
                    EmpPhone = "",
                    OpCode = 710,
                    OpOrgType = OrgType.BRANCH.ToString().ToUpper(),
                    OrgCityName = "",
                    OrgCode = "",
                    WaybillNo = TimeLineSpliter(bill),
                    BusinessTypeCode = "",//业务类型编码
                    DeviceType = "PC-N",
                    Id = System.Guid.NewGuid().ToString(),
                    IsDD = false,
                    OrgType = OrgType.BRANCH.ToString().ToUpper(),
                    UploadStatus = (int)UploadStatus.Normal,
                };

                return info;
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException(ex, PolicyEmnu.RpcPolicy);
                return null;
            }
        }

        #endregion

        /// <summary>
        /// 上传完成事件
        /// </summary>
        /// <param name="rtnData"></param>
        private void UploadComplated(List<BillSendingReturn> rtnData)
        {
            // Runs when the uploader reports results; a null or empty batch changes nothing. Only
            // rows still in Normal or UpLoadFail state are matched by Id, so a row already marked
            // as uploaded is never overwritten. Each match gets the returned status, result text
            // and current time, and is saved through Updata.
            if ((rtnData == null) || (rtnData.Count == 0)) { return; }
            Invoke(new Action(() =>
            {
                foreach (var info in bdsSendBills.List.Cast<BillSendingInfo>().Where
                    (
                        info => (info.UploadStatus == (int)Common.UploadStatus.Normal ||
                        info.UploadStatus == (int)Common.UploadStatus.UpLoadFail)
                    ))
                {
                    foreach (BillSendingReturn rtnBill in rtnData)
                    {
                        if (info.Id == rtnBill.Id)
                        {
                            info.UploadStatus = rtnBill.UploadStatus;
                            info.UploadResult = rtnBill.UploadResult;
                            info.UploadTime = CoreTime.GetSystemTime;
                            sendBiz.Updata(info);
                        }
                    }
                }
            }));

            // The grid refresh goes through Invoke so it runs on the UI thread.
            Action act = () =>
            {
                grdControl.RefreshDataSource();
            };
            Invoke(act);
        }

        /// <summary>
        /// The count is read first, then the label is set through Invoke; on the UI thread Invoke
        /// runs the delegate at once.
        /// </summary>
        private void FreshSum()
        {
            int scanTotal = dataSource.Count;
            Invoke(new Action(() =>
            {
                lblTotal.Text = scanTotal.ToString();
            }));
        }

        #region 工具栏按钮操作事件

        /// <summary>
        /// Clears the scan box, the bill, the courier and the third-segment code, ignoring the lock
        /// boxes.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            txtBillCode.Text = txtScan.Text = txtSenderCode.Text = txtSenderName.Text = txtThirdCode.Text = string.Empty;
        }

        //删除按钮操作
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletion is refused when TimeCheck rejects the local clock compared with the system
            // time.
            if (!NORRAREL.SubSystem.Common.Utils.TimeCheck(System.DateTime.Now, NORRAREL.Framework.Client.CoreManager.CoreTime.SystemTime))
            {
                return;
            }
            try
            {
                // Four cases based on whether the scan box has text and whether a row is selected:
                // neither gives a warning; a row only deletes that row; text only deletes the
                // locally stored scan with that waybill; both must name the same waybill. Only
                // scans in Normal or UpLoadSuccess state can be deleted; any other state returns
                // without a message.
                string strRes = null;
                // grdDataList_SelectionChanged keeps at most one row selected, so only idx[0] is
                // used.
                var idx = grdDataList.GetSelectedRows();
                if (string.IsNullOrWhiteSpace(txtScan.Text) && idx.Length == 0)
                {
                    Sounder.Warning();
                    lblShowErrorMsg.Text = "请选择需要删除的数据!";
                    return;
                }
                else if (string.IsNullOrWhiteSpace(txtScan.Text) && idx.Length != 0)
                {
                    if (CommonUI.ShowQuestionMessageBox("你真的确定执行删除操作吗？") != DialogResult.Yes) return;
                    var sendInfo = grdDataList.GetRow(idx[0]) as BillSendingInfo;

                    if (sendInfo.UploadStatus != (int)UploadStatus.Normal && sendInfo.UploadStatus != (int)UploadStatus.UpLoadSuccess) return;
                    // The record is marked DELETE before DeleteDetail sends it; local removal
                    // happens only if the service reports success, and strRes holds its text.
                    sendInfo.AuxOpCode = "DELETE";

                    if (SendingForCameraService.DeleteDetail(sendInfo, ref strRes))
                    {
                        DeleteLocalData(sendInfo);
                        lblShowErrorMsg.Text = strRes;
                    }
                }
                else if (!string.IsNullOrWhiteSpace(txtScan.Text) && idx.Length == 0)
                {
                    if (CommonUI.ShowQuestionMessageBox("你真的确定执行删除操作吗？") != DialogResult.Yes) return;
                    var strErr = string.Empty;
                    var billcode = txtScan.Text.Trim().ToUpper();
                    WaybillCheck waybillCheck = new WaybillCheck();

                    if (!waybillCheck.IsNorrarelWaybillNo(billcode, true, false, AuthManager.AuthUserInfo.StationId, ref strErr))
                    {
                        Sounder.Warning();
                        lblShowErrorMsg.Text = strErr;
                        return;
                    }
                    // Matched on the exact upper-cased scan text, so a number scanned with a
                    // prefix or '*' suffix will not find the stored, stripped waybill.
                    var info = sendBiz.GetSendingBillInfos(s => s.WaybillNo == billcode);
                    if (info == null)
                    {
                        Sounder.Warning();
                        lblShowErrorMsg.Text = string.Format("{0}\r\n当前输入的运单号在本地不存在操作记录!", billcode);
                        txtScan.SelectAll();
                        return;
                    }
                    if (info.UploadStatus != (int)UploadStatus.Normal && info.UploadStatus != (int)UploadStatus.UpLoadSuccess) return;
                    info.AuxOpCode = "DELETE";

                    if (SendingForCameraService.DeleteDetail(info, ref strRes))
                    {
                        DeleteLocalData(info);
                        lblShowErrorMsg.Text = strRes;
                    }
                }
                else if (!string.IsNullOrWhiteSpace(txtScan.Text) && idx.Length != 0)
                {
                    var sendInfo = grdDataList.GetRow(idx[0]) as BillSendingInfo;
                    // The scanned text must equal the selected row's waybill, so two different
                    // scans are never deleted in one action.
                    if (txtScan.Text.Trim().ToUpper() != sendInfo?.WaybillNo)
                    {
                        Sounder.Warning();
                        lblShowErrorMsg.Text = "每次只能删除一条数据！选择框与扫描区数据不能同时删除!";
                        txtScan.SelectAll();
                        return;
                    }
                    // Here the status check comes before the confirmation, so a row that cannot be
                    // deleted never raises the dialog.
                    if (sendInfo.UploadStatus != (int)UploadStatus.Normal && sendInfo.UploadStatus != (int)UploadStatus.UpLoadSuccess) return;
                    if (CommonUI.ShowQuestionMessageBox("你真的确定执行删除操作吗？") != DialogResult.Yes) return;

                    sendInfo.AuxOpCode = "DELETE";

                    if (SendingForCameraService.DeleteDetail(sendInfo, ref strRes))
                    {
                        DeleteLocalData(sendInfo);
                        lblShowErrorMsg.Text = strRes;
                    }
                }
            }
            catch (Exception ex)
            {
                Sounder.Failed();
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 删除界面和本地存储的数据
        /// </summary>
        private void DeleteLocalData(NORRAREL.SubSystem.Service.Contract.Model.BillSendingInfo detail)
        {
            // Removes the grid row only if one with the same Id is shown; a scan found only in
            // local storage changes nothing on screen.
            if (dataSource?.Count > 0 && dataSource.Any(s => s.Id == detail.Id))
            {
                NORRAREL.SubSystem.Service.Contract.Model.BillSendingInfo info = dataSource.First(s => s.Id == detail.Id);
                dataSource.Remove(info);
                FreshSum();
                grdControl.RefreshDataSource();
            }
            // Errors from the local delete are swallowed, and the success sound and cleared
            // message follow anyway.
            try
            {
                sendBiz.DeleteSendingBillByIds(new string[] { detail.Id });
            }
            catch
            {
            }
            Sounder.Success();
            lblShowErrorMsg.Text = string.Empty;
            txtScan.SelectAll();//全选
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Checks only the courier code and bill, then returns focus to the scan box; saving
            // happens only through a scanned waybill in BarCode.
            if (string.IsNullOrEmpty(txtSenderCode.Text))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = "收派员不能为空";
                return;
            }
            if (string.IsNullOrEmpty(txtBillCode.Text))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = "订单号不能为空";
                return;
            }
            txtScan.Focus();
        }

        #endregion

        private void txtSenderCode_ItemSelected(object obj)
        {
            // Handles a pick from the courier autocomplete list; anything that is not an
            // EmployeeInfo is ignored.
            try
            {
                var sender = obj as EmployeeInfo;
                if (sender != null)
                {
                    // Triggers are switched off while the code is written and switched on again
                    // afterwards, so the assignment does not set off the box's own triggers.
                    txtSenderCode.TriggersEnabled = false;
                    txtSenderCode.Text = sender.Code;
                    txtSenderName.Text = sender.Name;
                    txtSenderCode.TriggersEnabled = true;
                    txtScan.Focus();
                }
            }
            catch (Exception ex)
            {
                Sounder.Failed();
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 转换单元格颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdDataList_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // Colours only the status column; every other cell keeps its default look.
            if (string.Compare(e.Column.Name, "colStatus", true) != 0)
            {
                return;
            }
            object uploadStatus = grdDataList.GetRowCellValue(e.RowHandle, e.Column);
            if (uploadStatus == null || uploadStatus == DBNull.Value) { return; }
            //状态-文字颜色
            Color status = ControlUtil.GetUploadColor(uploadStatus);
            // ControlUtil.GetUploadColor maps the UploadStatus value to the text colour.
            e.Appearance.ForeColor = status;
        }

        /// <summary>
        /// 选择收派员
        /// </summary>
        void btnSelectSender_Click(object sender, EventArgs e)
        {
            // Opens the courier picker as a modal dialog and copies the chosen code and name only
            // when it closes with OK.
            try
            {
                using (var select = new FrmUserListDelivery())
                {
                    select.StartPosition = FormStartPosition.CenterScreen;
                    select.ShowDialog();
                    if (select.DialogResult == DialogResult.OK)
                    {
                        txtSenderCode.Text = select.AutoCompleteCode;
                        txtSenderName.Text = select.AutoCompleteName;
                        txtScan.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                Sounder.Failed();
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 快捷键操作
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F3 deletes, F5 clears the inputs and Esc returns focus to the scan box; every key is
            // still passed on to the base handling.
            switch (keyData)
            {
                case Keys.F3:
                    btnDelete_Click(btnDelete, EventArgs.Empty);
                    break;
                case Keys.F5:
                    btnCancel_Click(btnCancel, EventArgs.Empty);
                    break;
                case Keys.Escape:
                    txtScan.Focus();
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void FrmSendingNew_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// grid行选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdDataList_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // The grid uses checkbox multi-select, so this handler forces single selection: if row
            // 2 is checked and row 5 is then checked, only row 5 stays selected.
            int row = e.ControllerRow;
            if (e.Action == System.ComponentModel.CollectionChangeAction.Add && grdDataList.SelectedRowsCount > 1)
            {
                grdDataList.ClearSelection();
                grdDataList.SelectRow(row);
            }
        }

        private void txtThirdCode_EditValueChanged(object sender, EventArgs e)
        {
            // The lock box is enabled only while a third-segment code is present, and it is
            // unchecked when the code is cleared.
            if (string.IsNullOrWhiteSpace(txtThirdCode.EditValue.ToString()))
            {
                chkThirdCodeLocker.Checked = false;
                chkThirdCodeLocker.Enabled = false;
            }
            else
            {
                chkThirdCodeLocker.Enabled = true;
            }
        }

        private void txtSenderCode_EditValueChanged(object sender, EventArgs e)
        {
            // Same rule for the courier lock: an empty courier code unchecks and disables it.
            if (string.IsNullOrWhiteSpace(txtSenderCode.EditValue.ToString()))
            {
                chkSenderLocker.Checked = false;
                chkSenderLocker.Enabled = false;
            }
            else
            {
                chkSenderLocker.Enabled = true;
            }
        }

        /// <summary>
        /// 时效件分割
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private string TimeLineSpliter(string code)
        {
            // Keeps the text before the first '*'; for example "ABC123*2" becomes "ABC123", and a
            // code without '*' is returned unchanged.
            if (code.Contains("*"))
            {
                return code.Substring(0, code.IndexOf('*'));
            }
            else
            {
                return code;
            }
        }

        private void txtScan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter submits the upper-cased, trimmed scan text; empty text is ignored.
                string scanData = txtScan.Text.ToUpper().Trim();
                //check before do
                if (string.IsNullOrEmpty(scanData))
                {
                    return;
                }
                BarCode(scanData);
            }
        }

        #region 扫描按钮
        private void BarCode(string billNoOrBagNoOrCqNum)
        {
            // Scans are refused while TimeCheck rejects the local clock.
            if (!NORRAREL.SubSystem.Common.Utils.TimeCheck(System.DateTime.Now, NORRAREL.Framework.Client.CoreManager.CoreTime.SystemTime))
            {
                return;
            }
            lblShowErrorMsg.Text = string.Empty;
            //check type
            var barCodeType = BarcodeHelper.GetBarCodeTypeSmall(billNoOrBagNoOrCqNum);

            // BarcodeHelper decides the path: the four waybill types are checked and saved, Other
            // is treated as a courier code, and anything else shows a warning and selects the text
            // for rescanning.
            switch (barCodeType)
            {
                case BarCodeType.Waybill:
                case BarCodeType.Return:
                case BarCodeType.CareWaybill:
                case BarCodeType.MergeWaybill:
                    {
                        var billNo = billNoOrBagNoOrCqNum;
                        // Each prefix plays its own sound and is removed before the check; the cut
                        // is taken from the original scanned text.
                        if (billNo.StartsWith("R02T"))
                        {
                            Sounder.TuiHui();
                            billNo = billNoOrBagNoOrCqNum.Substring(4).Trim();
                        }
                        if (billNo.StartsWith("R02Z"))
                        {
                            Sounder.GengZhi();
                            billNo = billNoOrBagNoOrCqNum.Substring(4).Trim();
                        }
                        // This only adds a prompt sound; the scan still goes through the same
                        // checks.
                        if (billNo.StartsWith("D") || billNo.StartsWith("YTD"))
                        {
                            Sounder.DStart();
                        }
                        string msg = "";
                        bool isValidWaybill = new WaybillCheck().IsNorrarelWaybillNo(billNo, true, false, AuthManager.AuthUserInfo.StationId, ref msg);
                        if (!isValidWaybill)
                        {
                            Sounder.Warning();
                            // The fixed fallback text is used when the local check gives no
                            // message.
                            if (string.IsNullOrEmpty(msg))
                                msg = "非YTO有效面单，请换单!";
                            lblShowErrorMsg.Text = billNo + "\n" + msg;
                            txtScan.SelectAll();
                            return;
                        }
                        // The cleaned number goes into txtBillCode, because SaveAndUpload and
                        // BuildSendingInfo read the bill from there, not from the scan box.
                        txtBillCode.Text = billNo;
                        txtScan.Text = null;
                        Save(true);
                    }
                    break;
                case BarCodeType.Other:
                    {
                        // A non-waybill code is looked up as a courier.
                        Sounder.Employee();
                        SetEmployee(billNoOrBagNoOrCqNum);
                    }
                    break;
                case BarCodeType.Unknown:
                    Sounder.Warning();
                    lblShowErrorMsg.Text = txtScan.Text.ToUpper().Trim() + "\n未知条码！";
                    txtScan.SelectAll();
                    break;
                default:
                    Sounder.Warning();
                    lblShowErrorMsg.Text = txtScan.Text.ToUpper().Trim() + "\n页面无此对应条码!";
                    txtScan.SelectAll();
                    break;
            }
        }

        private void SetEmployee(string billNoOrBagNoOrCqNum)
        {
            // An unknown code leaves the current courier as it is and selects the text for
            // rescanning.
            var user = UserDataService.FindUserByCode(billNoOrBagNoOrCqNum);
            if (string.IsNullOrEmpty(user?.Code))
            {
                lblShowErrorMsg.Text = "不存在该收派员";
                txtScan.SelectAll();
                return;
            }
            txtSenderCode.Text = billNoOrBagNoOrCqNum;
            // The name box changes only when the found user has a name.
            var userName = user?.Name;
            if (!string.IsNullOrEmpty(userName))
            {
                txtSenderName.Text = userName;
            }
            txtScan.Text = null;
        }
        #endregion
        /// <summary>
        /// 窗体加载完成，焦点重新定位
        /// </summary>
        private void FrmSendingNew_Shown(object sender, EventArgs e)
        {
            // Puts the cursor in the scan box once the form is first shown, so scanning can start
            // without a click.
            this.txtScan.Focus();
        }
        /// <summary>
        /// 光标离开派件员编辑区域时的操作
        /// </summary>
        private void txtSenderCode_Leave(object sender, EventArgs e)
        {
            // A code that does not resolve to a name is cleared, so a code never stays without a
            // matching name.
            bool isNotFound = false;
            txtSenderName.Text = NORRAREL.SubSystem.Common.BaseCommon.GetValueByCode(Mdm.Contract.BarCodeType.Other, txtSenderCode.Text, false, out isNotFound);
            if (string.IsNullOrWhiteSpace(txtSenderName.Text))
            {
                txtSenderCode.Text = string.Empty;
            }
        }


        /// <summary>
        /// 设置状态结果
        /// </summary>
        /// <param name="stCameraState"></param>
        /// <returns></returns>
        public bool SetCameraState(NORRAREL.SubSystem.Common.Camera_State stCameraState)
        {
            // Called with each device status. An empty imageNum keeps the last count; otherwise
            // the count is parsed and shown, and NotifyClose uses it. The return value is the
            // device check result on the first call only; every later call returns true.
            if (stCameraState.imageNum != "")
            {
                m_iImageNum = int.Parse(stCameraState.imageNum);
                this.lbl_remainPic.Text = "剩余" + m_iImageNum.ToString() + "张图片未转换";
            }

            int iCamCount = stCameraState.cameraState.camList.Count();
            // All seven boxes are reset to grey first, so boxes with no camera in this update stay
            // grey.
            for (int i = 0; i < arrPctbxSelectBtn.Length; i++)
            {
                arrPctbxSelectBtn[i].BackColor = Color.FromArgb(233, 234, 235);
            }

            // lstCameraState is rebuilt so index i always matches camList[i] and the indicator box
            // at i.
            lstCameraState.Clear();
            for (int i = 0; i < iCamCount; i++)
            {
                lstCameraState.Add(stCameraState.cameraState.camList[i]);
                // State "0" paints the box red and any other value paints it green; the timer then
                // blinks the red ones.
                if (stCameraState.cameraState.camList[i].camStatus == "0")
                {
                    arrPctbxSelectBtn[i].BackColor = Color.FromArgb(193, 73, 86);
                }
                else
                {
                    arrPctbxSelectBtn[i].BackColor = Color.FromArgb(90, 186, 93);
                }
            }

            // Runs once: m_bFirstGet is cleared before the checks, so a failed check is not
            // repeated on later updates.
            if (m_bFirstGet)
            {
                m_bFirstGet = false;
                // The preview is sent to the window handle of the large picture box, which matches
                // the starting layout.
                ConnectBaseObj.SynSendDataCallBack(SendDataType.ShowPreview, this.pctbx_imgBigShow.Handle.ToString());
                this.pctbx_wait.Hide();
                this.label_wait.Hide();
                if (IsCheckCamera)
                {
                    // An empty camera list, an unaccepted manufacturer on the first camera, or an
                    // empty registered-device list makes the check fail.
                    if (stCameraState.cameraState.camList.Count <= 0)
                    {
                        return false;
                    }
                    if (!ConnectBaseObj.IsNorrarelDockingCamera(stCameraState.cameraState.camList[0].ManufacturerName))
                    {
                        Logger.Write("ManufacturerName:" + stCameraState.cameraState.camList[0].ManufacturerName);
                        return false;
                    }
                    var cameraList = CommonDataService.FindCamera();
                    if (cameraList.Count == 0)
                    {
                        lblShowErrorMsg.Text = "非法YTO对接摄像头,不允许对接！";
                        return false;
                    }
                    // The check passes as soon as any camera's camNo matches a registered
                    // DeviceNo; the other cameras are not examined.
                    for (int i = 0; i < iCamCount; i++)
                    {
                        if (cameraList.Count(m => m.DeviceNo == stCameraState.cameraState.camList[i].camNo) > 0)
                        {
                            m_bIsAllHKCamera = true;
                            return m_bIsAllHKCamera;
                        }
                    }
                    lblShowErrorMsg.Text = "非法YTO对接摄像头,不允许对接！";
                    return false;
                }
                else
                {
                    // With checking off, every camera is accepted.
                    m_bIsAllHKCamera = true;//不检测合作摄像头 全部算合法
                }
            }
            return true;
        }

        /// <summary>
        /// 关闭通知
        /// </summary>
        /// <returns></returns>
        public override bool NotifyClose()
        {
            // Refuses to close while images are still waiting for conversion; the starting -1 and
            // a count of zero both allow it.
            if (this.m_iImageNum > 0)
            {
                return false;
            }
            return true;
        }

        private void timer_refresh_Tick(object sender, EventArgs e)
        {
            // The timer ticks every 1000 ms, so a camera in state "0" switches between red and
            // grey-blue each second; other boxes keep the colour from SetCameraState.
            bMark = !bMark;
            for (int i = 0; i < lstCameraState.Count; i++)
            {
                if (lstCameraState[i].camStatus == "0")
                {
                    if (bMark)
                    {

                        arrPctbxSelectBtn[i].BackColor = Color.FromArgb(193, 73, 86);
                    }
                    else
                    {
                        arrPctbxSelectBtn[i].BackColor = Color.FromArgb(126, 141, 159);
                    }
                }
            }
        }

        private void pictureBox_MouseHover(object sender, EventArgs e)
        {
            // Finds which indicator box is under the mouse and shows that camera's model and MAC;
            // a box with no camera state gets no tooltip.
            for (int i = 0; i < arrPctbxSelectBtn.Length; i++)
            {
                if (sender as PictureBox == arrPctbxSelectBtn[i])
                {
                    if (lstCameraState.Count < i + 1)
                    {
                        break;
                    }
                    tip_CamMac.SetToolTip(arrPctbxSelectBtn[i], lstCameraState[i].camModel + " " + lstCameraState[i].camMac);
                }
            }
        }

        private void pictureBox_MouseLeave(object sender, EventArgs e)
        {
            for (int i = 0; i < arrPctbxSelectBtn.Length; i++)
            {
                if (sender as PictureBox == arrPctbxSelectBtn[i])
                {
                    // Only clears ShowAlways on the shared tooltip; the tooltip text is not
                    // removed.
                    tip_CamMac.ShowAlways = false;
                }
            }
        }


        //点击切换图片显示位置
        private void pctbx_imgShow_Click(object sender, EventArgs e)
        {
            // Both picture boxes send their clicks here. Toggling is ignored until the first
            // camera state has started the preview.
            if (m_bFirstGet)
            {
                return;
            }

            // Swaps which box is visible, then sends the visible box's window handle so the
            // preview is drawn there.
            if (m_bIsMax)
            {
                pctbx_imgBigShow.BringToFront();
                this.pctbx_imgShow.Hide();
                this.pctbx_imgBigShow.Show();
                m_bIsMax = false;
                ConnectBaseObj.SynSendDataCallBack(SendDataType.ShowPreview, this.pctbx_imgBigShow.Handle.ToString());
            }
            else
            {
                pctbx_imgShow.Show();
                pctbx_imgShow.BringToFront();
                this.pctbx_imgBigShow.Hide();
                m_bIsMax = true;
                ConnectBaseObj.SynSendDataCallBack(SendDataType.ShowPreview, this.pctbx_imgShow.Handle.ToString());
            }
        }
        private void SetInfo(string strInfo)
        {
            lblShowErrorMsg.Text = strInfo;
        }

        /// <summary>
        /// Wired to the select button: opens the courier picker modally and, only on OK, copies the
        /// chosen code and name and returns focus to the scan box.
        /// </summary>
        private void btnSelectSender_Click_1(object sender, EventArgs e)
        {
            try
            {
                using (var select = new FrmUserListDelivery())
                {
                    select.StartPosition = FormStartPosition.CenterScreen;
                    select.ShowDialog();
                    if (select.DialogResult == DialogResult.OK)
                    {
                        txtSenderCode.Text = select.AutoCompleteCode;
                        txtSenderName.Text = select.AutoCompleteName;
                        txtScan.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                Sounder.Failed();
                CommonUI.HandleUIException(ex);
            }
        }
    }
}
