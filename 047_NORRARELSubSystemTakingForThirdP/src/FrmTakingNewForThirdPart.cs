/*
 * Runs a parcel pickup scanning screen. An Enter in the scan box classifies the code, and a
 * waybill then passes through OpRecordTakingInfo, which runs local checks, a server lookup, weight
 * limits and builds the record, before AddTaking stores it, lists it newest first and announces a
 * sorting layer. After that, an optional sorter is driven by the channel for that layer.
 * OpRecordTakingForCameraList is shared by the UI and two helper threads that refresh upload
 * status and trim old rows, and syncObj guards its inserts and removals. A background loop drains
 * productCQ into the local store in batches, while camera state reports recolour seven device
 * boxes and, on the first report, hand an image box handle to the base connection and validate the
 * cameras.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C5.Common.Client;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using SqlSugar;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Model;
using NORRAREL.SubSystem.Service.Contract;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Mdm.Service;
using NORRAREL.ThirdParty.IndustrialControl;
using DevExpress.Utils;
using Newtonsoft.Json;

namespace NORRAREL.SubSystem.TakingForThirdPart
{
    /// <summary>
    /// 第三方揽收单据对接
    /// </summary>
    [View("/Pickup/FrmTakingNewForThirdPart", Title = "第三方自动化揽收")]
    public partial class FrmTakingNewForThirdPart : FrmBase
    {
        #region 变量
        /// <summary>
        /// Lock taken around every insert and removal on OpRecordTakingForCameraList in this class
        /// (AddTaking, DoClear, btnDelete_Click).
        /// </summary>
        static object syncObj = new object();
        /// <summary>
        /// Queue drained in batches by ProcessIntoDB. Nothing in this class enqueues, and the field
        /// is public and static, so other code can add to it.
        /// </summary>
        public static ConcurrentQueue<NewOpRecordTakingInfo> productCQ = new ConcurrentQueue<NewOpRecordTakingInfo>();
        private ControlInput controlInput;
        /// <summary>
        /// Cleared by a 604 reply or an overweight warning. While false, AddTaking plays no success
        /// sound and ClearInputValue keeps the error label. Save resets it to true before every
        /// attempt.
        /// </summary>
        private bool sussFlag = true;
        /// <summary>
        /// Cleared together with sussFlag on an overweight or heavy parcel, which skips the layer
        /// announcement in AddTaking for that parcel.
        /// </summary>
        private bool playLayerSound = true;
        /// <summary>
        /// When false, SetCameraState skips the manufacturer and device-number checks and accepts
        /// the cameras on the first report.
        /// </summary>
        private bool IsCheckCamera = true;

        /// <summary>
        /// Link to the base process. It takes the data callback, answers the camera docking check
        /// and receives the image box handle; DeInit closes it when the form closes.
        /// </summary>
        private ConnectToBaseServer ConnectBaseObj = new ConnectToBaseServer();
        public static IList<NewOpRecordTakingInfo> OpRecordTakingForCameraList { get; set; }//用于摄像头的临时存储的dataSource
        /// <summary>
        /// Local store of pickup records, used here for single and batch adds, existence checks,
        /// lookups, server checks and deletes.
        /// </summary>
        private OpRecordTakingForThirdPartBiz takingBiz;
        /// <summary>
        /// Weight text from a 629 reply whose OneHourLater field is "True". While non-empty,
        /// GetWeight uses it for both the scale and the input weight, and ClearInputValue empties
        /// it.
        /// </summary>
        public string serverWeight = string.Empty;
        /// <summary>
        /// First-yard code from the last server check. VoiceLayered uses it to find the layer
        /// before falling back to the destination's port record.
        /// </summary>
        public string serverFirstYardCode = string.Empty;
        /// <summary>
        /// Cleared by a 629 reply so the next stored parcel is listed but not added to
        /// scannedTotal. ClearInputValue sets it back to true.
        /// </summary>
        private bool addCount = true;
        private DataValidation dataValidation;
        /// <summary>
        /// Count shown in lblScannedNo. It is raised in AddTaking and lowered by exactly one per
        /// successful local delete.
        /// </summary>
        private int scannedTotal;
        /// <summary>
        /// Shared sorter instance. Init and Uninit follow the quarter-sorting box, and SortingGoods
        /// receives one channel per stored parcel.
        /// </summary>
        private SorterAdpter sorterAdpter = SorterAdpter.Instance();
        /// <summary>
        /// Reads the camera config file, which also holds the motor and channel settings used by
        /// RelatedChannel and the sorter.
        /// </summary>
        private LoadCameraSetting setting = new LoadCameraSetting();
        /// <summary>
        /// True until the first SetCameraState call. The image box toggle is ignored while it is
        /// true.
        /// </summary>
        private bool m_bFirstGet = true;
        private System.Threading.Thread threadSaveLocalDb;
        /// <summary>
        /// Result of the camera validation done on the first state report.
        /// </summary>
        private bool m_bIsAllHKCamera = false;
        /// <summary>
        /// Blink phase, flipped on every timer tick.
        /// </summary>
        private bool bMark = false;
        /// <summary>
        /// Device boxes in display order. Index i always shows camera i of the latest state report.
        /// </summary>
        private PictureBox[] arrPctbxSelectBtn = new PictureBox[7];
        /// <summary>
        /// Copy of the latest camera list, read by the blink timer and by the hover tooltip.
        /// </summary>
        private List<Camera_State_Body> lstCameraState = new List<Camera_State_Body>();
        /// <summary>
        /// Images still awaiting conversion, as last reported; it is -1 until a report carries a
        /// count. NotifyClose returns false while it is above zero.
        /// </summary>
        private int m_iImageNum = -1;
        /// <summary>
        /// True while the small image box is the visible one and its handle is the one last sent to
        /// the base connection.
        /// </summary>
        bool m_bIsMax = false;
        private ToolTip tip_CamMac = new ToolTip();
        #endregion

        #region FrmTakingNew
        /// <summary>
        /// 初始化窗口
        /// </summary>
        public FrmTakingNewForThirdPart()
        {
            InitializeComponent();
            // The list is static, so each new form replaces whatever an earlier instance left in
            // it.
            OpRecordTakingForCameraList = new List<NewOpRecordTakingInfo>();
            takingBiz = new OpRecordTakingForThirdPartBiz();
        }

        /// <summary>
        /// 打开窗口
        /// </summary>
        private void FrmTakingNew_Load(object sender, EventArgs e)
        {
            // The upload and clear threads are created and started only when the form is shown,
            // not during Load itself.
            Shown += delegate
                     {
                         // Upload thread. DoRefresh receives its result and expects a list of
                         // records whose upload fields it copies into the grid rows.
                         ThreadHelper.CreateInstance().Init<UploadTakingForThirdPartThread>(1);
                         ThreadHelper.CreateInstance().Event<UploadTakingForThirdPartThread>(DoRefresh);
                         ThreadHelper.CreateInstance().Start<UploadTakingForThirdPartThread>();
                         // Clear thread. DoClear receives an int count and trims the grid list
                         // only once it holds more than 1000 rows.
                         ThreadHelper.CreateInstance().Init<ClearTakingForThirdPartThread>(600);
                         ThreadHelper.CreateInstance().Event<ClearTakingForThirdPartThread>(DoClear);
                         ThreadHelper.CreateInstance().Start<ClearTakingForThirdPartThread>();
                     };
            try
            {
                // Sets autocomplete sources for the destination, employee and customer boxes;
                // CheckNumber then binds numeric input rules to the input weight box.
                Init();
                CheckNumber();
                grvDataList.OptionsCustomization.AllowGroup = false;
                grvDataList.OptionsBehavior.ReadOnly = true;
                grvDataList.OptionsView.EnableAppearanceEvenRow = false;
                grvDataList.OptionsView.EnableAppearanceOddRow = false;
                grvDataList.OptionsView.ShowGroupPanel = false;
                // The upload status column is shown through a lookup on the UploadStatus enum, and
                // its text colour comes from grvDataList_RowCellStyle.
                EnumBindHelper.InitRepositoryItemLookUpEdit(lueUploadStatus, typeof(UploadStatus));
                grvDataList.RowCellStyle += grvDataList_RowCellStyle;
                // The large image box is the initial camera view; pctbx_imgShow_Click swaps the
                // two boxes later.
                pctbx_imgShow.Hide();
                pctbx_imgBigShow.BringToFront();
                //加载摄像头图标
                arrPctbxSelectBtn[0] = pictureBox_device1;
                arrPctbxSelectBtn[1] = pictureBox_device2;
                arrPctbxSelectBtn[2] = pictureBox_device3;
                arrPctbxSelectBtn[3] = pictureBox_device4;
                arrPctbxSelectBtn[4] = pictureBox_device5;
                arrPctbxSelectBtn[5] = pictureBox_device6;
                arrPctbxSelectBtn[6] = pictureBox_device7;

                string strTip = "";
                // If the station and image path cannot be set, the message is shown and Load stops
                // here. The base connection, the local-store thread and the default input settings
                // are then all skipped.
                if (setting.SetStationAndImagePath("310", "310", ref strTip) == false)
                {
                    CommonUI.ShowMessageBox(strTip);
                    return;
                }
                // Registers the data callback first and then opens the connection;
                // FrmTakingNew_FormClosed undoes this with DeInit.
                ConnectBaseObj.RegisterDWSBaseBack(ReceiveDataCallBack);
                ConnectBaseObj.InitConnectToBase();
                // Starts the endless ProcessIntoDB loop. It has no exit of its own and stops only
                // through Abort in FrmTakingNew_FormClosed.
                threadSaveLocalDb = new System.Threading.Thread(ProcessIntoDB);
                threadSaveLocalDb.Start();

                InputSettings.BuildDefaultConfigAndSave();
                // With this box ticked, a 629 reply asks the operator Yes or No instead of only
                // filling the repeat label.
                chkIsMsgBox.Checked = true;
            }
            catch (Exception ex)
            {
                // Any failure during Load is only logged, and the form stays open with whatever
                // was set up before the exception.
                Logger.Write("初始化窗体" + Name + "报错：" + ex);
            }
        }

        /// <summary>
        /// 检测电机参数是否存在
        /// </summary>
        private void CheckMotorParams(ScanDeviceSettings obj, out bool bRet)
        {
            // All ten motor and channel settings must be non-empty, and the first empty one ends
            // the check with bRet false. The values are not checked to be numbers, so
            // RelatedChannel's int.Parse can still throw later.
            if (string.IsNullOrEmpty(obj.AutoSetting.DeviceType.value))
            {
                bRet = false;
                return;
            }
            if (string.IsNullOrEmpty(obj.AutoSetting.DrumType.value))
            {
                bRet = false;
                return;
            }
            if (string.IsNullOrEmpty(obj.AutoSetting.CarComIndex.value))
            {
                bRet = false;
                return;
            }
            if (string.IsNullOrEmpty(obj.AutoSetting.RunningTime.value))
            {
                bRet = false;
                return;
            }
            if (string.IsNullOrEmpty(obj.AutoSetting.RunningSpeed.value))
            {
                bRet = false;
                return;
            }
            if (string.IsNullOrEmpty(obj.AutoSetting.TimeSpace.value))
            {
                bRet = false;
                return;
            }
            if (string.IsNullOrEmpty(obj.AutoSetting.ChannelOne.value))
            {
                bRet = false;
                return;
            }
            if (string.IsNullOrEmpty(obj.AutoSetting.ChannelTwo.value))
            {
                bRet = false;
                return;
            }
            if (string.IsNullOrEmpty(obj.AutoSetting.ChannelThree.value))
            {
                bRet = false;
                return;
            }
            if (string.IsNullOrEmpty(obj.AutoSetting.ChannelFour.value))
            {
                bRet = false;
                return;
            }
            bRet = true;
        }

        /// <summary>
        /// 声音播报层数在一分四中 所对应的通道
        /// </summary>
        /// <param name="strLayer"></param>
        /// <param name="nRet"></param>
        private void RelatedChannel(string strLayer, out int nRet)
        {
            // The config file is reloaded on every call, so channel edits apply to the next
            // parcel.
            AutoSettings obj = setting.LoadCameraConfigFile().AutoSetting;
            // Layers "1" to "3" map to channels one to three. Any other text maps to ChannelFour,
            // including an empty label when no layer was announced. Example: layer "6" gives
            // int.Parse(ChannelFour.value).
            if (strLayer.Equals("1"))
            {
                // int.Parse throws on a non-numeric setting. SaveToServer catches that, and by
                // then AddTaking has already stored the parcel.
                nRet = int.Parse(obj.ChannelOne.value);
            }
            else if (strLayer.Equals("2"))
            {
                nRet = int.Parse(obj.ChannelTwo.value);
            }
            else if (strLayer.Equals("3"))
            {
                nRet = int.Parse(obj.ChannelThree.value);
            }
            else
            {
                nRet = int.Parse(obj.ChannelFour.value);
            }
        }

        /// <summary>
        /// 插入本地数据库
        /// </summary>
        private void ProcessIntoDB()
        {
            // Polls every half second, or every full second when the queue is empty.
            while (true)
            {
                System.Threading.Thread.Sleep(500);
                if (productCQ.Count == 0)
                {
                    System.Threading.Thread.Sleep(500);
                    continue;
                }
                else
                {
                    var lstTakingInfo = new List<NewOpRecordTakingInfo>();
                    // The bound productCQ.Count shrinks with every dequeue while i grows, so one
                    // pass takes about half the queue. With 10 queued, the loop stops at i = 5
                    // after taking 5, and the rest wait for the next pass.
                    for (var i = 0; i < productCQ.Count; i++)
                    {
                        NewOpRecordTakingInfo item;
                        if (productCQ.TryDequeue(out item))
                        {
                            lstTakingInfo.Add(item);
                        }
                    }
                    // The whole batch goes to the local store in one call; items queued during the
                    // pass wait for the next one.
                    takingBiz.AddTakingInfoList(lstTakingInfo);
                }
            }
        }

        /// <summary>
        /// 清理List
        /// </summary>
        /// <param name="item"></param>
        private void DoClear(object item)
        {
            // Runs on the FrmMain thread through Invoke; nothing runs when FrmMain is null.
            Action myAc = delegate
                          {
                              var count = (int) item;
                              // Trimming starts only above 1000 rows. Rows are inserted at index
                              // 0, so removing from the end drops the oldest first. Example: with
                              // 1005 rows and count 10, the 10 oldest go and 995 remain.
                              if (OpRecordTakingForCameraList.Count > 1000)
                              {
                                  lock (syncObj)
                                  {
                                      for (var i = 1; i <= count && OpRecordTakingForCameraList.Count > 0; i++)
                                      {
                                          OpRecordTakingForCameraList.RemoveAt(OpRecordTakingForCameraList.Count - 1);
                                      }
                                  }

                                  // The data source is reassigned so the grid picks up the
                                  // shortened list.
                                  opRecordTakingInfoBindingSource.DataSource = OpRecordTakingForCameraList;
                                  grvTakingData.RefreshDataSource();
                              }
                          };
            FrmMain?.Invoke(myAc);
        }

        private void DoRefresh(object item)
        {
            Action myAc = delegate
                          {
                              // An item that is not a list of records is ignored, but the grid is
                              // still refreshed.
                              IList<NewOpRecordTakingInfo> bzList = item as IList<NewOpRecordTakingInfo>;
                              if (bzList != null)
                              {
                                  foreach (var taking in bzList)
                                  {
                                      // Matching is by Id rather than waybill number, so only the
                                      // exact row stored for that record is updated.
                                      foreach (var targetItem in OpRecordTakingForCameraList)
                                      {
                                          if (taking.Id == targetItem.Id)
                                          {
                                              targetItem.UploadStatus = taking.UploadStatus;
                                              targetItem.UploadResult = taking.UploadResult;
                                              targetItem.UploadTime = taking.UploadTime;
                                          }
                                      }
                                  }
                              }
                              grvTakingData.RefreshDataSource();
                          };
            FrmMain?.Invoke(myAc);

        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void FrmTakingNew_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Close order is: stop the blink timer, drop the rows, unhook the cell style, stop
            // both helper threads, close the base connection, then abort the store loop.
            timer_refresh.Enabled = false;

            OpRecordTakingForCameraList = new List<NewOpRecordTakingInfo>();
            grvDataList.RowCellStyle -= grvDataList_RowCellStyle;
            
            ThreadHelper.CreateInstance().Stop<UploadTakingForThirdPartThread>();
            ThreadHelper.CreateInstance().Stop<ClearTakingForThirdPartThread>();
            ConnectBaseObj.DeInit();
            if (chkIsAuarterSorting.Checked)
            {
                sorterAdpter.Uninit();
            }
            #region 线程结束
            if (threadSaveLocalDb != null)
            {
                if (threadSaveLocalDb.IsAlive)
                {
                    // Abort ends the loop wherever it is. Records still in the static productCQ
                    // stay queued.
                    threadSaveLocalDb.Abort();
                }
            }
            #endregion
        }
        #endregion

        #region 方法
        /// <summary>
        /// 初始化检索工具
        /// </summary>
        private void Init()
        {
            //初始化自动补全相关
            //目的网点自动补全
            MdmAutoCompleteHelper.InitStationAutoComplete(txtDesOrgCode);
            //收派员自动补全
            MdmAutoCompleteHelper.InitStationUserAutoComplete(txtEmpCode);
            //客户自动补全
            MdmAutoCompleteHelper.InitSendCustomerAutoComplete(txtCustomer);
        }

        /// <summary>
        /// 绑定与验证条码事件
        /// </summary>
        private void BindEvent()
        {
            // Attaches barcode validation to txtScan with Save as the save action and ScanAction
            // as the weight action. Then one rule is added per code box with its error text, its
            // name box and, for employee and destination, a key handler that plays a sound.
            dataValidation = BaseCommon.GetScanBarCodeTakingType(txtScan, "条码错误", Save, txtWaybillNo, ScanAction);
            //收派员
            dataValidation.ValidationControl(BarCodeType.收派员编号, txtEmpCode, "收派员格式不合法", txtEmpName, Employee);
            //客户条码校验
            dataValidation.ValidationControl(BarCodeType.客户编号, txtCustomer, "寄件客户格式错误", txtCustomerName);
            //目的网点校验
            dataValidation.ValidationControl(BarCodeType.网点部门编号, txtDesOrgCode, "目的网点不合法", txtDesOrgName, DesOrgCode);
            //回单号码
            dataValidation.ValidationControl(BarCodeType.回单编号, txtReturnBillCode, "回单号码格式错误");
            // Validation errors go to the same label the rest of the form writes to.
            dataValidation.MsgPlace = lblShowErrorMsg;
        }

        /// <summary>
        /// Any parsable double is shown with two decimals, for example "1.5" becomes "1.50". Text
        /// that does not parse leaves the box unchanged.
        /// </summary>
        private void ScanAction(string weightStr)
        {
            double weight = 0;
            if (Double.TryParse(weightStr, out weight))
            {
                txtInputWeigh.Text = weight.ToString("0.00");
            }
        }

        private void DesOrgCode(object sender, KeyEventArgs e)
        {
            Sounder.MuDiPlace();
        }

        private void Employee(object sender, KeyEventArgs e)
        {
            Sounder.Employee();
        }

        private bool IsCannotSend(string stationCode)
        {
            // True only when IsStopSend is exactly "Y"; any other value allows sending.
            if (OrgDataService.FindOrgByCode(stationCode).IsStopSend == "Y")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 格式化GridControl 字体颜色
        /// </summary>
        private void grvDataList_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Only the upload status column is coloured, and the column name compare ignores case.
            if (string.Compare(e.Column.Name, "colUploadStatus", true) != 0)
            {
                return;
            }
            var valueObj = grvDataList.GetRowCellValue(e.RowHandle, e.Column);
            if (valueObj == null || valueObj == DBNull.Value)
            {
                return;
            }
            // The colour comes from the row's raw status value. Empty and DBNull cells keep the
            // default colour.
            var color = ControlUtil.GetUploadColor(valueObj);
            e.Appearance.ForeColor = color;
        }
        #endregion

        #region 功能按钮
        /// <summary>
        /// 删除记录
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Utils.TimeCheck on the local and system time must pass before any check or prompt.
            if (!Utils.TimeCheck(DateTime.Now, CoreTime.SystemTime))
            {
                return;
            }
            try
            {
                //检验:选择要删除的行
                if (txtScan.Text.ToUpper().Trim() == "" && grvDataList.GetSelectedRows().Length == 0)
                {
                    Sounder.Warning();
                    lblShowErrorMsg.Text = "请选择需要删除的数据!";
                    return;
                }
                //检验：选择要删除的行数
                if (grvDataList.GetSelectedRows().Length > 1)
                {
                    // The grid uses checkbox multi-select, so several rows can be ticked, but only
                    // one ticked row is accepted per delete.
                    Sounder.Warning();
                    lblShowErrorMsg.Text = "每次只能删除一条数据!";
                    return;
                }

                // The confirmation comes after the input checks, so it is asked only when the
                // delete can go on to the lookup.
                if (CommonUI.ShowQuestionMessageBox("你确定要删除该条记录吗？") != DialogResult.Yes)
                {
                    return;
                }
                string msg = string.Empty;
                var takingInfo = new NewOpRecordTakingInfo();
                int[] selectRows = grvDataList.GetSelectedRows();
                // There are two routes. A ticked row is deleted from the local store. With no row
                // ticked, the scan text is looked up locally and, failing that, deleted online.
                if (selectRows.Length > 0)
                {
                    takingInfo = grvDataList.GetRow(selectRows[0]) as NewOpRecordTakingInfo;
                    if (takingInfo == null)
                        return;

                    // When both a row and scan text are given, they must name the same waybill;
                    // the scan text is compared upper-cased and trimmed.
                    if (!string.IsNullOrEmpty(txtScan.Text.ToUpper().Trim()) &&
                        txtScan.Text.ToUpper().Trim() != takingInfo.WaybillNo)
                    {
                        Sounder.Failed();
                        lblShowErrorMsg.Text = "选择的数据与输入的数据不一致，不能删除!";
                        return;
                    }

                    // A row shown in the grid may already be gone from the local store, so
                    // existence is checked before DeleteOpRecordTaking.
                    if (!takingBiz.ExistWaybillNo(takingInfo.WaybillNo))
                    {
                        Sounder.Failed();
                        lblShowErrorMsg.Text = "本地库数据不存在，不能删除！";
                        return;
                    }

                    // The record is marked as a delete before it is passed on; on failure, msg
                    // carries the reason shown to the operator.
                    takingInfo.AuxOpCode = "DELETE";
                    if (!takingBiz.DeleteOpRecordTaking(takingInfo, true, ref msg))
                    {
                        Sounder.Failed();
                        lblShowErrorMsg.Text = msg;
                        return;
                    }
                    
                    Sounder.Success();
                    lblShowErrorMsg.Text = takingInfo.WaybillNo + " 删除成功";
                    // Every grid row with that waybill is removed, but scannedTotal drops by only
                    // one.
                    var toDelete = OpRecordTakingForCameraList.Where(p => p.WaybillNo == takingInfo.WaybillNo).ToList();
                    if (toDelete.Count > 0)
                    {
                        lock (syncObj)
                        {
                            foreach (var item in toDelete)
                            {
                                OpRecordTakingForCameraList.Remove(item);
                            }
                            scannedTotal--;
                        }
                        opRecordTakingInfoBindingSource.ResetBindings(false);
                        grvTakingData.RefreshDataSource();
                        lblScannedNo.Text = scannedTotal.ToString();
                        // Clears the tick on the top row after the delete.
                        grvDataList.UnselectRow(0);
                    }
                }
                else
                {
                    // The pattern test also rejects a null result, and only the first local record
                    // for that waybill is deleted.
                    if (takingBiz.OpRecordTakingInfoList(txtScan.Text.ToUpper().Trim()) is
                            IList<NewOpRecordTakingInfo> infoList && infoList.Count > 0)
                    {
                        takingInfo = infoList[0];
                        takingInfo.AuxOpCode = "DELETE";
                        if (!takingBiz.DeleteOpRecordTaking(takingInfo, true, ref msg))
                        {
                            Sounder.Failed();
                            lblShowErrorMsg.Text = msg;
                            return;
                        }
                        Sounder.Success();
                        lblShowErrorMsg.Text = takingInfo.WaybillNo + " 删除成功";
                        var toDelete = OpRecordTakingForCameraList.Where(p => p.WaybillNo == takingInfo.WaybillNo).ToList();
                        if (toDelete.Count > 0)
                        {
                            lock (syncObj)
                            {
                                foreach (var item in toDelete)
                                {
                                    OpRecordTakingForCameraList.Remove(item);
                                }
                                scannedTotal--;
                            }
                            opRecordTakingInfoBindingSource.ResetBindings(false);
                            lblScannedNo.Text = scannedTotal.ToString();
                            grvDataList.UnselectRow(0);
                        }
                    }
                    else
                    {
                        // Only an unrecognised barcode stops here. The listed waybill types and
                        // every other type go on to DeleteTakingOnline.
                        BarCodeType type = GetBarCodeType(txtScan.Text.ToUpper().Trim());
                        switch (type)
                        {
                            case BarCodeType.EMS条码:
                            case BarCodeType.圆通单证条码:
                            case BarCodeType.其它快递条码:
                            case BarCodeType.回单编号:
                                break;
                            case BarCodeType.不明条码:
                                lblShowErrorMsg.Text = "不符合条码规则,不能删除！";
                                txtScan.SelectAll();
                                return;
                        }
                        string errMsg = string.Empty;
                        // The online delete uses the scan text directly and does not touch the
                        // grid or scannedTotal.
                        if (takingBiz.DeleteTakingOnline(txtScan.Text.ToUpper().Trim(), true, ref errMsg))
                        {
                            Sounder.Success();
                            lblShowErrorMsg.Text = txtScan.Text.ToUpper().Trim() + "删除成功";
                            txtScan.SelectAll();
                        }
                        else
                        {
                            Sounder.Failed();
                            lblShowErrorMsg.Text = txtScan.Text.ToUpper().Trim() + "删除失败" + errMsg;
                            txtScan.SelectAll();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Sounder.Warning();
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 根据单号的类型判断查询方式
        /// </summary>
        /// <param name="billNo">单号</param>
        /// <returns></returns>
        private BarCodeType GetBarCodeType(string billNo)
        {
            // Classification comes from BarcodeHelper; callers in this form pass upper-cased,
            // trimmed text.
            return BarcodeHelper.GetBarCodeType(billNo);
        }

        #endregion

        #region autoComplete
        /// <summary>
        /// 目的网点自动补全
        /// </summary>
        private void txtDesOrgCode_ItemSelected(object obj)
        {
            try
            {
                // Autocomplete hands back a StationInfo, and any other object is ignored.
                StationInfo item = obj as StationInfo;
                if (item != null)
                {
                    // Triggers are turned off only while the code and name are written, then
                    // restored, and focus returns to the scan box.
                    txtDesOrgCode.TriggersEnabled = false;
                    txtDesOrgCode.Text = item.Code;
                    txtDesOrgName.Text = item.Name;
                    txtDesOrgCode.TriggersEnabled = true;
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
        /// 收派员自动补全
        /// </summary>
        private void txtEmpCode_ItemSelected(object obj)
        {
            try
            {
                // Same pattern as for stations: an EmployeeInfo fills code and name with triggers
                // off.
                EmployeeInfo item = obj as EmployeeInfo;
                if (item != null)
                {
                    txtEmpCode.TriggersEnabled = false;
                    txtEmpCode.Text = item.Code;
                    txtEmpName.Text = item.Name;
                    txtEmpCode.TriggersEnabled = true;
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
        /// 客户自动补全
        /// </summary>
        private void txtCustomer_ItemSelected(object obj)
        {
            try
            {
                // Same pattern for a CustomerInfo.
                CustomerInfo item = obj as CustomerInfo;
                if (item != null)
                {
                    txtCustomer.TriggersEnabled = false;
                    txtCustomer.Text = item.Code;
                    txtCustomerName.Text = item.Name;
                    txtCustomer.TriggersEnabled = true;
                    txtScan.Focus();
                }
            }
            catch (Exception ex)
            {
                Sounder.Failed();
                CommonUI.HandleUIException(ex);
            }
        }
        #endregion

        #region  查询按钮
        /// <summary>
        /// 弹出目的网点查询窗口
        /// </summary>
        private void btnSelectDesOrg_Click(object sender, EventArgs e)
        {
            // The dialog is disposed on exit, and only an OK result copies the chosen code and
            // name.
            using (FrmStationList frmStationList = new FrmStationList())
            {
                frmStationList.StartPosition = FormStartPosition.CenterScreen;
                frmStationList.ShowDialog();
                if (frmStationList.DialogResult == DialogResult.OK)
                {
                    txtDesOrgCode.Text = frmStationList.StationCode;
                    txtDesOrgName.Text = frmStationList.StationName;
                    txtScan.Focus();
                }
            }
        }

        /// <summary>
        /// 弹出客户查询窗口
        /// </summary>
        private void btnSelectCustomer_Click(object sender, EventArgs e)
        {
            using (FrmCustomerList frmCustomerList = new FrmCustomerList())
            {
                frmCustomerList.StartPosition = FormStartPosition.CenterScreen;
                frmCustomerList.ShowDialog();
                if (frmCustomerList.DialogResult == DialogResult.OK)
                {
                    txtCustomer.Text = frmCustomerList.CustomerCode;
                    txtCustomerName.Text = frmCustomerList.CustomerName;
                    txtScan.Focus();
                }
            }
        }

        /// <summary>
        /// 弹出收派员查询窗口
        /// </summary>
        private void btnSelectEmp_Click(object sender, EventArgs e)
        {
            using (FrmUserList frmUserList = new FrmUserList())
            {
                frmUserList.StartPosition = FormStartPosition.CenterScreen;
                frmUserList.ShowDialog();
                if (frmUserList.DialogResult == DialogResult.OK)
                {
                    txtEmpCode.Text = frmUserList.AutoCompleteCode;
                    txtEmpName.Text = frmUserList.AutoCompleteName;
                    txtScan.Focus();
                }
            }
        }

        /// <summary>
        /// 取消事件
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel, also reached by F5, empties every box and unticks all lock boxes and the
            // voice box.
            ClearInputValue(true);
        }

        /// <summary>
        /// 执行保存
        /// </summary>
        /// <param name="status">true查询弹出窗口 false保存数据</param>
        private void Save(bool status)
        {
            // Both flags are reset before every attempt, so a warning on the previous parcel does
            // not silence this one.
            sussFlag = playLayerSound = true;
            serverWeight = string.Empty;
            addCount = true;
            lblShowRepeatMsg.Text = string.Empty;
            // Only a true status leads to the server save; false only resets the flags and the
            // repeat label.
            if (status)
            {
                SaveToServer();
            }
        }

        /// <summary>
        /// 保存到服务器
        /// </summary>
        private void SaveToServer()
        {
            // The first stopwatch measures only the read of OpRecordTakingInfo. It is stopped
            // before the null check and logged after ShowWeight.
            Stopwatch clock = new Stopwatch();
            clock.Start();
            // Reading this property runs the whole check chain, including server calls and
            // possible dialogs. Null means a check failed and has already set its message.
            NewOpRecordTakingInfo takingInfo = OpRecordTakingInfo;
            int nChannel = 0;
            clock.Stop();
            if (takingInfo == null || string.IsNullOrEmpty(takingInfo.WaybillNo))
                return;
            // Shows the larger of the scale and input weights; on a tie, the input weight is
            // shown. Example: 2.3 on the scale and 2.0 typed shows 2.3.
            ShowWeight(takingInfo.WaybillNo, GetMaxWeight(takingInfo.WeighWeight, takingInfo.InputWeight));
            Logger.Write("单号为：" + takingInfo.WaybillNo + "揽收校验总耗时，包含与服务端交互耗时：" + clock.ElapsedMilliseconds + "毫秒");
            try
            {
                Stopwatch clock2 = new Stopwatch();
                clock2.Start();
                // AddTaking must run first. It writes the announced layer into lblVioceLayed,
                // which RelatedChannel reads next to pick the sorter channel.
                AddTaking(takingInfo);
                //分拣
                if (chkIsAuarterSorting.Checked && OpRecordTakingForCameraList.Contains(takingInfo))
                {
                    RelatedChannel(lblVioceLayed.Text, out nChannel);
                    // With voice sorting off the label is empty, so the parcel goes to
                    // ChannelFour.
                    sorterAdpter.SortingGoods(nChannel);
                }
                clock2.Stop();
                Logger.Write("单号为：" + takingInfo.WaybillNo + "落本地库和放gridView耗时：" + clock2.ElapsedMilliseconds + "毫秒");
            }
            catch (Exception ex)
            {
                Sounder.Warning();
                CommonUI.HandleUIException(ex);
            }
        }

        private void ShowWeight(string billCode, double weight)
        {
            // Fills the summary panel with the last weight and waybill.
            lblWeight.Text = weight.ToString();
            lblWaybillNo.Text = billCode;
        }

        /// <summary>
        /// 将信息加入页面上的数据源，并执行接下来的清理操作
        /// 注意：调用前，OpRecordTakingInfo属性必须不为null，且WaybillNo不得为空(空字符，null；运单号的是否合法由表单验证和重量获取action进行保证)
        /// </summary>
        private void AddTaking(NewOpRecordTakingInfo takingInfo)
        {
            // These guards repeat the caller's checks; a record with neither weight above zero is
            // not stored.
            if(string.IsNullOrEmpty(takingInfo.WaybillNo))
            {
                return;
            }
            if (takingInfo.InputWeight <= 0 && takingInfo.WeighWeight <= 0)
            {
                return;
            }
            // Only a record accepted by the local store reaches the grid, the sounds and the
            // counter.
            if (takingBiz.AddOpRecordTaking(takingInfo))
            {
                lock (syncObj)
                {
                    // The newest row goes to index 0, and DoClear trims from the end.
                    OpRecordTakingForCameraList.Insert(0, takingInfo);
                }

                opRecordTakingInfoBindingSource.DataSource = OpRecordTakingForCameraList;           
                grvTakingData.RefreshDataSource();
                // The layer label is emptied before announcing, so a parcel with no layer leaves
                // it blank.
                lblVioceLayed.Text = string.Empty;
                txtScan.Text = string.Empty;
                //分拣播放
                if (playLayerSound && chkVoiceSorting.Checked)
                {
                    // When no layer is played (VoiceLayered returns false), a success sound stands
                    // in, unless sussFlag was cleared.
                    if (!VoiceLayered(takingInfo.DesOrgCode) && sussFlag)
                    {
                        Sounder.Success();
                    }
                }
                else
                {
                    if (sussFlag)
                    {
                        Sounder.Success();
                    }
                }
                //焦点定位到第一行
                grvDataList.FocusedRowHandle = 0;
                //未连母件时，不统计件数
                if (addCount)
                {
                    // A 629 reply clears addCount, so such a parcel is listed but not counted.
                    scannedTotal++;
                }
                CalculateScannedNo();
                // The partial clear keeps locked fields for the next parcel.
                ClearInputValue(false);
            }
        }

        /// <summary>
        /// 保存作业信息
        /// </summary>
        /// <param name="waybillNo">快件</param>
        /// <param name="weight">称重</param>
        private void SaveFromCamera(string waybillNo, string weight)
        {
            // Puts the waybill into the scan box and the weight into the scale box, then runs
            // Save(true).
            txtScan.Text = waybillNo;
            txtWeighWeight.Text = weight;
            Save(true);
        }
        #endregion

        #region 业务逻辑
        /// <summary>
        /// 播放音频
        /// </summary>
        /// <returns>播放报错返回false,成功返回true</returns>
        private bool VoiceLayered(string desOrgCode)
        {
            // Layer lookup order is: the first-yard rule for serverFirstYardCode at the user's
            // station, then the destination's port record. With neither, it returns false and
            // leaves the label untouched.
            string floor = string.Empty;
            //先根据寄件站点查询出指定的首碰层
            var queryFirstPartList = CommonDataService.FindFirstYardTakingByOrgCode(serverFirstYardCode, AuthManager.AuthUserInfo.StationId);
            if (queryFirstPartList != null && queryFirstPartList.Count > 0)
            {
                floor = queryFirstPartList.First().Floors;
            }
            else
            {
                IList<RecordPortInfo> portList = CommonDataService.FindRecordPortByStationCode(desOrgCode);
                if (portList != null && portList.Count > 0)
                {
                    floor = portList.First().LayNumber;
                }
                else
                {
                    return false;
                }
            }
            // The label shows the floor text even when it is outside 1 to 7, though then no sound
            // plays and false is returned.
            lblVioceLayed.Text = floor;
            // Example: floor "3" plays Layer3 and returns true, so AddTaking plays no success
            // sound.
            switch (floor)
            {
                case "1":
                    Sounder.Layer1();
                    return true;
                case "2":
                    Sounder.Layer2();
                    return true;
                case "3":
                    Sounder.Layer3();
                    return true;
                case "4":
                    Sounder.Layer4();
                    return true;
                case "5":
                    Sounder.Layer5();
                    return true;
                case "6":
                    Sounder.Layer6();
                    return true;
                case "7":
                    Sounder.Layer7();
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 清空输入框
        /// </summary>
        /// <param name="clearAll">是否清空所有输入框</param>
        private void ClearInputValue(bool clearAll)
        {
            // Every clear drops the server weight and restores counting.
            serverWeight = string.Empty;
            addCount = true;
            if (clearAll)
            {
                // Full clear: all codes, names and the return bill are emptied, the input weight
                // becomes "0", and every lock and the voice box are unticked.
                txtWaybillNo.Text = txtReturnBillCode.Text = txtEmpCode.Text = txtEmpName.Text = txtCustomer.Text = txtCustomerName.Text = txtDesOrgCode.Text = txtDesOrgName.Text = string.Empty;
                txtInputWeigh.Text = "0";
                chkLockPkg.Checked = chkLockCustomer.Checked = chkLockEmp.Checked = chkLockDesOrg.Checked = chkVoiceSorting.Checked = false;
                lblShowRepeatMsg.Text = string.Empty;
            }
            else
            {
                // Partial clear after a save: input weight, destination and customer are kept when
                // locked. The employee fields are never cleared here, so the employee carries over
                // to the next parcel.
                if (!chkLockPkg.Checked)
                {
                    txtInputWeigh.Text = "0";
                }
                if (!chkLockDesOrg.Checked)
                {
                    txtDesOrgCode.Text = txtDesOrgName.Text = null;
                }
                if (!chkLockCustomer.Checked)
                {
                    txtCustomer.Text = txtCustomerName.Text = string.Empty;
                }
                txtReturnBillCode.Text = txtWaybillNo.Text = txtWeighWeight.Text = string.Empty;
            }
            // The error label is kept when sussFlag is false, so a warning set during the save
            // stays visible.
            if (sussFlag)
            {
                lblShowErrorMsg.Text = string.Empty;
            }

            txtWeighWeight.Text = string.Empty;
            txtScan.Focus();
        }


        /// <summary>
        /// 获取称重数据
        /// </summary>
        private void GetWeighWeight()
        {
            grvDataList.UnselectRow(0);
            try
            {
                var electSacles = ElectrictWeightHelper.Instance;
                // The scale must be receiving data; otherwise an error box ends the call.
                if (!electSacles.CanReceive)
                {
                    CommonUI.ShowErrorMessageBox("电子秤获取数据失败，请确认已连接并打开电子秤.");
                    return;
                }

                // When the scale is not initialised and the operator agrees, it is reset and the
                // setting form opens with GetWeighWeight as its callback. Declining falls through
                // to BindElectWeight.
                if ((!electSacles.IsInited) &&
                    CommonUI.ShowQuestionMessageBox("电子秤连接失败，是否现在配置电子秤?") == DialogResult.Yes)
                {
                    electSacles.Reset();
                    Form frm = new NORRAREL.SubSystem.BaseSetting.FrmBaseSetting(1, GetWeighWeight);
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog();
                    return;
                }
                // Binds the scale reading to txtWeighWeight. Any exception is only logged.
                electSacles.BindElectWeight(txtWeighWeight);
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
            }
        }

        /// <summary>
        /// 计算件数
        /// </summary>
        private void CalculateScannedNo()
        {
            lblScannedNo.Text = string.Format("{0}", scannedTotal);
        }
        #endregion

        #region 数据验证
        /// <summary>
        /// 验证扫描输入框中的快递单号的合法性
        /// </summary>
        /// <returns>true:合法  false:非法</returns>
        private bool CheckActivedMaterial(out NewOpRecordTakingInfo takingInfo)
        {
            // takingInfo is always assigned, so callers get an empty record on failure.
            takingInfo = new NewOpRecordTakingInfo();
            string waybillNo = txtWaybillNo.Text.Trim();
            string invalidMsg = null;
            WaybillCheck checkservice = new WaybillCheck();
            // The local waybill rule is checked first, and no server call is made for a waybill
            // that fails it. The checker's message is shown when it gives one; otherwise a default
            // text is shown.
            if (!checkservice.IsNorrarelWaybillNo(waybillNo, false, true, AuthManager.AuthUserInfo.StationId, ref invalidMsg))
            {
                if (string.IsNullOrEmpty(invalidMsg))
                {
                    Sounder.Failed();
                    lblShowErrorMsg.Text = $"{waybillNo}\r\n非示例快递有效面单，请换单!";
                } else
                {
                    Sounder.Failed();
                    lblShowErrorMsg.Text = $"{waybillNo}\r\n{invalidMsg}";
                }
                takingInfo = new NewOpRecordTakingInfo();
                return false;
            }
            
            Stopwatch clock = new Stopwatch();
            clock.Start();
            // A null result or a null code falls through to the final return false with no
            // message.
            var result = takingBiz.SearchOpRecordTaking(waybillNo);
            if (result?.code != null)
            {
                clock.Stop();
                Logger.Write("单号为：" + waybillNo + "调用揽收查询接口耗时：" + clock.ElapsedMilliseconds + "毫秒，接口返回值:" + result.code + "-------" + result.message + "------" + JsonConvert.SerializeObject(result));
                switch (result.code)
                {
                    // Codes 500 and 400 fail with a fixed message; 621 and 641 fail with a warning
                    // sound.
                    case "500":
                        Sounder.Failed();
                        lblShowErrorMsg.Text = $"{waybillNo}\r\n服务器错误，请稍后再试!";
                        return false;
                    case "400":
                        Sounder.Failed();
                        lblShowErrorMsg.Text = $"{waybillNo}\r\n接口参数异常!";
                        return false;
                    // Code 604 plays its own sound, shows the server message and clears sussFlag.
                    case "604":
                        Sounder.TongJi();
                        sussFlag = false;
                        lblShowErrorMsg.Text = result.message;
                        return false;
                    case "621":
                        Sounder.Warning();
                        lblShowErrorMsg.Text = $"{waybillNo}\r\n此件已在其他网点揽收!";
                        return false;
                    case "641":
                        Sounder.Warning();
                        lblShowErrorMsg.Text = result.message;
                        return false;
                    // Code 629 with no Data only shows the message and fails. With Data, the
                    // parcel goes on uncounted, possibly reusing the server weight.
                    case "629":
                    {
                        //揽发合一改单改发要处理的情况
                        if (result.Data == null)
                        {
                            Sounder.Warning();
                            CommonUI.ShowMessageBox(result.message, "提示");
                            return false;
                        }
                        Sounder.Warning();
                        if (chkIsMsgBox.Checked)
                        {
                            // Example: OneHourLater "True" with Weight "2.4" sets serverWeight to
                            // "2.4"; any other value leaves it empty. Answering No empties the
                            // waybill box and undoes both settings.
                            DialogResult dr = CommonUI.ShowMessageBox(result.message, "提示", MessageBoxStyle.YesNo);
                            serverWeight = result.Data.OneHourLater == "True" ? result.Data.Weight : string.Empty;
                            addCount = false;
                            if (dr == DialogResult.No)
                            {
                                txtWaybillNo.Text = null;
                                serverWeight = string.Empty;
                                addCount = true;
                                return false;
                            }
                        }
                        else
                        {
                            // Without the dialog option, the message goes to the repeat label and
                            // the save continues.
                            lblShowRepeatMsg.Text = $"{waybillNo}\r\n{result.message}";
                            serverWeight = result.Data.OneHourLater == "True" ? result.Data.Weight : string.Empty;
                            addCount = false;
                        }
                        GetServerTakingInfo(result, takingInfo);
                        return true;
                    }

                    case "200":
                        // Code 200 still fails when CheckMeterCode rejects the material code.
                        if (!CheckMeterCode(result.Data, waybillNo))
                        {
                            return false;
                        }

                        GetServerTakingInfo(result, takingInfo);
                        return true;
                    // Any other code shows the server message and fails.
                    default:
                        Sounder.Warning();
                        lblShowErrorMsg.Text = result.message;
                        return false;
                }
            }
            return false;
        }

        private bool CheckMeterCode(TakingCheckResult data, string waybillNo)
        {
            try
            {
                // Any exception here is swallowed and the waybill passes.
                var meterCode = data.MeterialCode;
                // A blocked material code is shown, reported through UploadErrorInfo with "655",
                // and fails the check.
                if (!IsCanNotTaking.CheckMaterialCanTaking(meterCode))
                {
                    Sounder.Warning();
                    lblShowErrorMsg.Text = string.Format("当前单号物料所属网点:{0}因欠费已禁揽", meterCode);
                    OpRecordTakingForThirdPartService.UploadErrorInfo(waybillNo, $"物料所属网点:{meterCode}因欠费已禁揽", "655");
                    return false;
                }
            }
            catch
            {
            }
            return true;
        }
        /// <summary>
        /// 获取服务器上对应的揽收信息
        /// </summary>
        /// <param name="result"></param>
        /// <param name="takingInfo"></param>
        private void GetServerTakingInfo(BodyResponse<TakingCheckResult> result, NewOpRecordTakingInfo takingInfo)
        {
            //获取一分钟内最新目的地和对应的 客户,收派员信息
            if (!string.IsNullOrWhiteSpace(result.Data?.CustomerId) && !chkLockCustomer.Checked)
            {
                // Server customer, destination and employee are copied only when the matching lock
                // is off, with names looked up from the codes. A locked field keeps the form's
                // value because GetAddTakingInfo starts from the boxes.
                takingInfo.CustomerCode = result.Data.CustomerId;
                takingInfo.CustomerName = CustomerService.FindSendCustomerNameByCode(takingInfo.CustomerCode);
            }

            if (!string.IsNullOrWhiteSpace(result.Data?.DesSrcOrg) && !chkLockDesOrg.Checked)
            {
                takingInfo.DesOrgCode = result.Data.DesSrcOrg;
                takingInfo.DesOrgName = OrgDataService.FindOrgName(takingInfo.DesOrgCode);
            }
            if (!string.IsNullOrWhiteSpace(result.Data?.EmpCode) && !chkLockEmp.Checked)
            {
                takingInfo.EmpCode = result.Data.EmpCode;
                takingInfo.EmpName = UserDataService.FindUserNameByCode(takingInfo.EmpCode);
            }
            // The waybill comes from the form, not from the server reply.
            takingInfo.WaybillNo = txtWaybillNo.Text.Trim();
            // Stored for VoiceLayered; it is null when the reply has no Data.
            serverFirstYardCode = result.Data?.FirstYardCode;
        }

        /// <summary>
        /// 初始化检索工具
        /// </summary>
        private void CheckNumber()
        {
            // Numeric binding on the input weight box, using the shared size binding properties.
            controlInput = new ControlInput();
            controlInput.BindNumeric(txtInputWeigh, BaseCommon.GetSizeBindProperties());
        }

        /// <summary>
        /// 获取重量：服务器返回了重量时使用服务器的重量，否则使用电子秤的稳定重量和输入重
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, double> GetWeight()
        {
            if (!string.IsNullOrEmpty(serverWeight))
            {
                return new Dictionary<string, double> { { "W", Convert.ToDouble(serverWeight) }, { "I", Convert.ToDouble(serverWeight) } };
            }
            double stableWeight = 0;
            stableWeight = ElectrictWeightHelper.Instance.GetStableWeight();
            Logger.Write("张三：" + stableWeight, txtInputWeigh.Text.Trim());
            return new Dictionary<string, double>
            {
                {"W",stableWeight},
                {"I",Convert.ToDouble(txtInputWeigh.Text.Trim() == string.Empty ? "0" : txtInputWeigh.Text.Trim())},
            };
        }

        /// <summary>
        /// 验证输入框中的信息-UI验证
        /// </summary>
        /// <returns></returns>
        private NewOpRecordTakingInfo OpRecordTakingInfo
        {
            get
            {
                NewOpRecordTakingInfo takingInfo;
                try
                {
                    // Checks run in order and stop at the first failure, each with its own sound
                    // and message. The overweight and heavy warnings are the exception: they let
                    // the save go on.
                    if (string.IsNullOrWhiteSpace(txtWaybillNo.Text))
                    {
                        Sounder.Warning();
                        lblShowErrorMsg.Text = "运单号码不能为空";
                        return null;
                    }
                    // The R02 prefix is tested on the scan box, not the waybill box.
                    if (txtScan.Text.Trim().ToUpper().StartsWith("R02"))
                    {
                        Sounder.Warning();
                        lblShowErrorMsg.Text = "退回转寄件不能揽收";
                        return null;
                    }
                    // Weights are read before the server check runs for this waybill, and read
                    // again after it when the reply carries a server weight.
                    var weighDic = GetWeight();
                    // Limits use the larger of W and I: above 999 fails, and above 50 asks for
                    // confirmation. Example: scale 0 and typed 60 prompts, and any answer but Yes
                    // cancels.
                    if (weighDic.Values.Max(p => p) > 999)
                    {
                        Sounder.Warning();
                        lblShowErrorMsg.Text = "重量必须小于999";
                        return null;
                    }
                    if (weighDic.Values.Max(p => p) > 50)
                    {
                        Sounder.Warning();
                        if (CommonUI.ShowMessageBox( "重量大于了50公斤，请确认！") != DialogResult.Yes)
                        {
                            return null;
                        }
                    }
                    // At least one of the two weights must be above zero.
                    if (GetMaxWeight(weighDic["W"], weighDic["I"]) <= 0)
                    {
                        Sounder.Warning();
                        lblShowErrorMsg.Text = "称入重，输入重两个中必须有一个值";
                        return null;
                    }
                    //验证物料
                    if (!CheckActivedMaterial(out takingInfo))
                    {
                        return null;
                    }
                    if (!string.IsNullOrEmpty(serverWeight))
                    {
                        weighDic = GetWeight();
                    }
                    // Uses the DesOrgCode filled by the server check, or the form's destination
                    // when the reply had no destination or the destination is locked. Item2 is the
                    // limit shown in the message.
                    string sendDesOrgCode = string.IsNullOrEmpty(takingInfo.DesOrgCode) ? txtDesOrgCode.Text.ToUpper().Trim() : takingInfo.DesOrgCode;
                    var checkResult = OpRecordTakingForThirdPartService.CheckSendingWeight(sendDesOrgCode, weighDic.Values.Max(p => p));
                    if (!checkResult.Item1)
                    {
                        Sounder.Warning();
                        lblShowErrorMsg.Text = $"单号:{takingInfo.WaybillNo}重量超过目的网点{sendDesOrgCode}的最大派件重量{checkResult.Item2}KG！";
                        return null;
                    }

                    //验证重量
                    if (!chkNotCheckBig.Checked)
                    {
                        // Skipped when the no-reminder box is ticked. Above the station maximum
                        // gives a warning, and above the package weight plays a heavy sound. Both
                        // only clear sussFlag and playLayerSound, and the parcel is still saved.
                        string maxWeight = OrgWeightService.FindInputMaxWeight(AuthManager.AuthUserInfo.StationId);
                        string packageWeight = OrgWeightService.FindPackageWeight(AuthManager.AuthUserInfo.StationId);
                        if (OrgWeightService.IsOverWeight(AuthManager.AuthUserInfo.StationId, GetMaxWeight(weighDic["W"], weighDic["I"]), maxWeight))
                        {
                            Sounder.Warning();
                            lblShowErrorMsg.Text = "超重快件！" + GetMaxWeight(weighDic["W"], weighDic["I"]) + "KG重量超过揽收最高重量（" + maxWeight + "KG）！";
                            sussFlag = playLayerSound = false;
                        }
                        else if (OrgWeightService.IsOverWeight(AuthManager.AuthUserInfo.StationId, GetMaxWeight(weighDic["W"], weighDic["I"]), packageWeight))
                        {
                            Sounder.HeavyBill();
                            sussFlag = playLayerSound = false;
                        }
                    }

                    // Weights are set before GetAddTakingInfo copies them into the new record.
                    takingInfo.WeighWeight = weighDic["W"];
                    takingInfo.InputWeight = weighDic["I"];
                    // Replaces the server-filled record with a new one that merges the form fields
                    // and the server values.
                    takingInfo = GetAddTakingInfo(takingInfo);
                    // After the merge, employee and destination must each have both a code and a
                    // name.
                    if (string.IsNullOrEmpty(takingInfo.EmpCode) || string.IsNullOrEmpty(takingInfo.EmpName))
                    {
                        Sounder.Warning();
                        lblShowErrorMsg.Text = "收派员不能为空";
                        return null;
                    }

                    if (string.IsNullOrEmpty(takingInfo.DesOrgCode) || string.IsNullOrEmpty(takingInfo.DesOrgName))
                    {
                        Sounder.Warning();
                        lblShowErrorMsg.Text = "目的地不能为空";
                        return null;
                    }

                    // A destination marked stop-send is rejected with a dialog and reported
                    // through UploadErrorInfo with "656".
                    if (IsCannotSend(takingInfo.DesOrgCode))
                    {
                        Sounder.CantTaking();
                        CommonUI.ShowErrorMessageBox("目的网点已停止派件！");
                        OpRecordTakingForThirdPartService.UploadErrorInfo(takingInfo.WaybillNo, $"目的网点:{takingInfo.DesOrgCode}已停止派件", "656");
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the chain, such as a non-numeric weight, plays Failed and
                    // returns null.
                    Sounder.Failed();
                    CommonUI.HandleUIException(ex);
                    return null;
                }

                return takingInfo;
            }
        }

        /// <summary>
        /// 获取进行作业保存的结果信息
        /// </summary>
        /// <returns></returns>
        private NewOpRecordTakingInfo GetAddTakingInfo(NewOpRecordTakingInfo takingInfo)
        {
            // Each call creates a new Id, so a retried save is a separate record. UploadStatus
            // starts at "1" and AuxOpCode at "NEW", and "-E" is appended to the user name.
            NewOpRecordTakingInfo opRecordTakingInfo = new NewOpRecordTakingInfo()
            {
                Id = BaseCommon.GetGuid<NewOpRecordTakingInfo>(),
                CreateOrgCode = AuthManager.AuthUserInfo.StationId,
                CreateUserCode = AuthManager.AuthUserInfo.UserCode,
                CreateUserName = AuthManager.AuthUserInfo.UserName + "-E",
                AuxOpCode = "NEW",
                WeighWeight = takingInfo.WeighWeight,
                InputWeight = takingInfo.InputWeight,
                WaybillNo = txtWaybillNo.Text.Trim().ToUpper(),
                ReturnWaybillNo = txtReturnBillCode.Text.ToUpper(),
                UploadStatus = "1",
                CreateTime = CoreTime.GetSystemTime,
                SourceOrgCode = AuthManager.AuthUserInfo.StationId,
                OpOrgType = BaseCommon.GetOrgCodeValue<NewOpRecordTakingInfo>(),
                BusinessTypeCode = BaseCommon.GetBusinessTypeCode<NewOpRecordTakingInfo>(),
                OpCode = "310",
                ExpType = "10", //快件类型（10：揽件）
                EmpCode = txtEmpCode.Text.ToUpper().Trim(),
                EmpName = txtEmpName.Text.Trim(),
                CustomerCode = txtCustomer.Text.ToUpper().Trim(),
                CustomerName = txtCustomerName.Text,
                DesOrgCode = txtDesOrgCode.Text.ToUpper().Trim(),
                DesOrgName = txtDesOrgName.Text,
            };
            // Server values win over the boxes when present, and an empty customer name falls back
            // to the code. Example: a server customer code with no name gives CustomerName equal
            // to that code.
            if (!string.IsNullOrEmpty(takingInfo.CustomerCode))
            {
                opRecordTakingInfo.CustomerCode = takingInfo.CustomerCode;
                opRecordTakingInfo.CustomerName = string.IsNullOrEmpty(takingInfo.CustomerName)
                    ? takingInfo.CustomerCode : takingInfo.CustomerName;
            }

            if (!string.IsNullOrEmpty(takingInfo.DesOrgCode))
            {
                opRecordTakingInfo.DesOrgCode = takingInfo.DesOrgCode;
                opRecordTakingInfo.DesOrgName = takingInfo.DesOrgName;
            }

            // The employee is replaced only when both the code and the name came back.
            if (!string.IsNullOrEmpty(takingInfo.EmpCode) && !string.IsNullOrEmpty(takingInfo.EmpName))
            {
                opRecordTakingInfo.EmpCode = takingInfo.EmpCode;
                opRecordTakingInfo.EmpName = takingInfo.EmpName;
            }
            return opRecordTakingInfo;
        }

        private double GetMaxWeight(double a, double b)
        {
            // Returns b on a tie; with 0 and 0 the result is 0, which callers treat as no weight.
            if (a > b)
            {
                return a;
            }
            return b;
        }

        /// <summary>
        ///点击行时取消所有选中行
        /// </summary>
        private void grvDataList_RowClick(Object sender, RowClickEventArgs e)
        {
            // Any row click unticks every ticked row.
            this.UnselectRow();
        }

        private void UnselectRow()
        {
            int[] selectRows = grvDataList.GetSelectedRows();
            foreach (var index in selectRows)
            {
                grvDataList.UnselectRow(index);
            }
        }
        #endregion

        #region 锁定行为
        private void chkLockPkg_CheckedChanged(object sender, EventArgs e)
        {
            // Locking the weight needs a value; with an empty box the lock is undone and focus
            // moves to the box.
            if (chkLockPkg.Checked && string.IsNullOrEmpty(txtInputWeigh.Text))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = "输入重不能为空";
                txtInputWeigh.Focus();
                chkLockPkg.Checked = false;
            }
        }

        private void chkLockDesOrg_CheckedChanged(object sender, EventArgs e)
        {
            // Locking the destination needs a code and a Yes to the caution prompt. Setting
            // Checked here raises this handler again, but with false the outer test skips it.
            if (chkLockDesOrg.Checked)
            {
                if (!string.IsNullOrEmpty(txtDesOrgCode.Text))
                {
                    DialogResult result = CommonUI.ShowMessageBox("目的地为同一个代码，锁定需谨慎！", "提示", MessageBoxStyle.YesNo);
                    chkLockDesOrg.Checked = result == DialogResult.Yes;
                }
                else
                {
                    chkLockDesOrg.Checked = false;
                }
            }
        }

        private void chkLockEmp_CheckedChanged(object sender, EventArgs e)
        {
            // Employee and customer locks need a resolved name; otherwise they are undone
            // silently.
            if (chkLockEmp.Checked && string.IsNullOrEmpty(txtEmpName.Text))
            {
                chkLockEmp.Checked = false;
            }
        }

        private void chkLockCustomer_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLockCustomer.Checked && string.IsNullOrEmpty(txtCustomerName.Text))
            {
                chkLockCustomer.Checked = false;
            }
        }

        #endregion

        #region 加入快捷键:F3,F5

        /// <summary>
        /// 窗口快捷键处理事件
        /// </summary>
        private void FrmTakingNew_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form from any control: F3 deletes, F5
            // cancels, and Enter and Escape return focus to the scan box.
            switch (e.KeyCode)
            {
                case Keys.F3:
                    btnDelete_Click(null, null);
                    break;

                case Keys.F5:
                    btnCancel_Click(null, null);
                    break;

                case Keys.Enter:
                    txtScan.Focus();
                    break;

                case Keys.Escape:
                    txtScan.Focus();
                    break;
            }
        }

        #endregion

        #region 摄像头对接

        /// <summary>
        /// 界面接收取底层状态消息，并播报
        /// </summary>
        /// <param name="stCameraState"></param>
        public bool SetCameraState(Camera_State stCameraState)
        {
            // An empty imageNum keeps the last count. Any other text goes to int.Parse, which
            // throws if it is not a number.
            if (stCameraState.imageNum != "")
            {
                m_iImageNum = int.Parse(stCameraState.imageNum);
                lbl_remainPic.Text = "剩余" + m_iImageNum.ToString() + "张图片未转换";
            }
            // camList holds one entry per device box, so it must not exceed the seven boxes in
            // arrPctbxSelectBtn.
            int iCameraNum = stCameraState.cameraState.camList.Count();
            //先将之前的摄像头状态重置成默认颜色，然后再根据传上来的状态改变摄像头的颜色
            for (int i = 0; i < arrPctbxSelectBtn.Length; i++)
            {
                // All boxes are reset first, so cameras missing from this report show the neutral
                // colour.
                arrPctbxSelectBtn[i].BackColor = Color.FromArgb(233, 234, 235);
            }
            lstCameraState.Clear();
            for (int i = 0; i < iCameraNum; i++)
            {
                lstCameraState.Add(stCameraState.cameraState.camList[i]);
                // camStatus "0" is drawn in the abnormal colour, and any other value in the normal
                // one.
                if (stCameraState.cameraState.camList[i].camStatus == "0")//异常
                {
                    arrPctbxSelectBtn[i].BackColor = Color.FromArgb(193, 73, 86);
                }
                else//正常
                {
                    arrPctbxSelectBtn[i].BackColor = Color.FromArgb(90, 186, 93);
                }
            }
            // Validation and the handle handover happen on the first report only; later reports
            // just recolour and return true.
            if (m_bFirstGet)
            {
                m_bFirstGet = false;
                //传图片显示控件句柄
                ConnectBaseObj.SynSendDataCallBack(SendDataType.发送图片显示控件窗口句柄, pctbx_imgBigShow.Handle.ToString());
                pctbx_wait.Hide();
                label_wait.Hide();
                if (!IsCheckCamera)//调试模式
                {
                    m_bIsAllHKCamera = true;
                    return true;
                }
                if (iCameraNum <= 0)
                {
                    return false;
                }
                //是否为合法对接摄像头
                if (!ConnectBaseObj.IsNorrarelDockingCamera(stCameraState.cameraState.camList[0].ManufacturerName))
                {
                    // Only the first camera's manufacturer is checked. A failure logs the name and
                    // returns false.
                    Logger.Write("ManufacturerName:" + stCameraState.cameraState.camList[0].ManufacturerName);
                    return false;
                }
                // Reported camera numbers are compared with the server list; one matching camNo is
                // enough to accept all the cameras.
                var cameras = CommonDataService.FindCamera();
                if (cameras.Count == 0)
                {
                    lblShowErrorMsg.Text = "非法示例快递对接摄像头,不允许对接！";
                    m_bIsAllHKCamera = false;
                    return false;
                }
                //进行比对
                for (int i = 0; i < iCameraNum; i++)
                {
                    if (cameras.Count(m => m.DeviceNo == stCameraState.cameraState.camList[i].camNo) > 0)
                    {
                        m_bIsAllHKCamera = true;
                        return m_bIsAllHKCamera;
                    }
                }
                lblShowErrorMsg.Text = "非法示例快递对接摄像头,不允许对接！";
                m_bIsAllHKCamera = false;
                return false;
            }
            return true;
        }

        public override bool NotifyClose()
        {
            // Reports false while images are still pending; -1, before any report, counts as done.
            if (m_iImageNum > 0)
            {
                return false;
            }
            return true;
        }

        private void timer_refresh_Tick(object sender, EventArgs e)
        {
            //异常状态闪烁摄像头
            bMark = !bMark;
            // The designer sets the timer to 1000 ms, so abnormal boxes alternate between two
            // colours and finish one blink every two seconds. Normal boxes keep the colour
            // SetCameraState gave them.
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
            for (int i = 0; i < arrPctbxSelectBtn.Length; i++)
            {
                if (sender as PictureBox == arrPctbxSelectBtn[i])
                {
                    // A box with no camera in the latest report gets no tooltip.
                    if (lstCameraState.Count < (i + 1))
                    {
                        break;
                    }
                    // The tooltip shows camModel and camMac of the camera at the same index.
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
                    // Only clears ShowAlways; the tooltip text stays set.
                    tip_CamMac.ShowAlways = false;
                }
            }
        }

        private void pctbx_imgShow_Click(object sender, EventArgs e)
        {
            //实现最大化显示组件的功能
            if (m_bFirstGet)
            {
                // Ignored until the first camera report has handed over a handle.
                return;
            }
            // Both boxes use this handler, so clicking either swaps them, and the visible box's
            // handle is sent each time.
            if (m_bIsMax)
            {
                pctbx_imgBigShow.BringToFront();
                pctbx_imgShow.Hide();
                pctbx_imgBigShow.Show();
                m_bIsMax = false;
                ConnectBaseObj.SynSendDataCallBack(SendDataType.发送图片显示控件窗口句柄, pctbx_imgBigShow.Handle.ToString());
            }
            else
            {
                pctbx_imgShow.Show();
                pctbx_imgShow.BringToFront();
                pctbx_imgBigShow.Hide();
                m_bIsMax = true;
                ConnectBaseObj.SynSendDataCallBack(SendDataType.发送图片显示控件窗口句柄, pctbx_imgShow.Handle.ToString());
            }
        }

        private void SetInfo(string strInfo)
        {
            lblShowErrorMsg.Text = strInfo;
        }

        #endregion

        private void txtScan_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter acts, and the error label is cleared first so each scan starts fresh.
            if (e.KeyCode == Keys.Enter)
            {
                lblShowErrorMsg.Text = string.Empty;
                if (string.IsNullOrEmpty(txtScan.Text.Trim().ToUpper()))
                {
                    Sounder.Warning();
                    lblShowErrorMsg.Text = "扫描区不能为空,不允许扫入";
                    return;
                }
                if (!Utils.TimeCheck(DateTime.Now, CoreTime.SystemTime))
                {
                    return;
                }
                string scanValue = txtScan.Text.Trim().ToUpper();
                //去掉*字符
                if (scanValue.Contains("*"))
                {
                    // Everything from the first '*' on is dropped before the comma split, so
                    // "AB12*9,3" becomes "AB12" and no weight is taken.
                    scanValue = scanValue.Substring(0, scanValue.IndexOf("*"));
                }
                //作业层开始
                if (scanValue.Contains(","))
                {
                    // "AB12,2.5" gives waybill "AB12" and puts "2.5" in the input weight box; only
                    // the first two parts are used.
                    var values = scanValue.Split(',');
                    scanValue = values[0];
                    txtInputWeigh.Text = values[1];
                }
                BarCodeType type = GetBarCodeType(scanValue);
                switch (type)
                {
                    // Code types either fill a field and clear the scan box, or warn and select
                    // the scan text. Only waybill types lead to a save.
                    case BarCodeType.网点部门编号:
                        //目的网点
                        if (OrgDataService.FindOrgByCode(scanValue) is StationInfo model)
                        {
                            txtDesOrgCode.Text = scanValue;
                            // The Tag keeps the scanned code alongside the name.
                            txtDesOrgName.Tag = scanValue;
                            txtDesOrgName.Text = model.Name;
                            txtScan.Text = string.Empty;
                            Sounder.MuDiPlace();
                            txtScan.Focus();
                        }
                        else
                        {
                            Sounder.Warning();
                            lblShowErrorMsg.Text = "网点信息不存在";
                            txtScan.SelectAll();
                        }
                        break;
                    case BarCodeType.收派员编号:
                        //收派员
                        var empName = UserDataService.FindUserNameByCode(scanValue);
                        if (!string.IsNullOrEmpty(empName))
                        {
                            // The employee code is taken from scanValue, the code that was looked up.
                            txtEmpCode.Text = scanValue;
                            txtEmpCode.Tag = scanValue;
                            txtEmpName.Text = empName;
                            txtScan.Text = string.Empty;
                            txtScan.Focus();
                        }
                        else
                        {
                            // An unknown employee empties the employee fields; an unknown customer
                            // does the same for the customer fields below.
                            txtEmpCode.Text = string.Empty;
                            txtEmpCode.Tag = null;
                            txtEmpName.Text = string.Empty;
                            Sounder.Warning();
                            lblShowErrorMsg.Text = "用户信息不存在";
                            txtScan.SelectAll();
                        }

                        break;
                    case BarCodeType.客户编号:
                        //客户
                        var customerName = CustomerService.FindSendCustomerNameByCode(scanValue);
                        if (!string.IsNullOrEmpty(customerName))
                        {
                            txtCustomer.Text = scanValue;
                            txtCustomer.Tag = scanValue;
                            txtCustomerName.Text = customerName;
                            txtScan.Text = string.Empty;
                            txtScan.Focus();
                        }
                        else
                        {
                            txtCustomer.Text = string.Empty;
                            txtCustomer.Tag = null;
                            txtCustomerName.Text = string.Empty;
                            Sounder.Warning();
                            lblShowErrorMsg.Text = "客户信息不存在";
                            txtScan.SelectAll();
                        }
                        break;
                    case BarCodeType.EMS条码:
                    case BarCodeType.其它快递条码:
                    case BarCodeType.圆通单证条码:
                        string temp = scanValue;
                        // The R02T and R02Z prefixes are refused here, before the waybill rule
                        // check.
                        if (temp.StartsWith("R02T") || temp.StartsWith("R02Z"))
                        {
                            Sounder.Warning();
                            lblShowErrorMsg.Text = "退回转寄件，不允许做揽发合一操作";
                            txtScan.SelectAll();
                            return;
                        }
                        //检测快递单号是否合法
                        string invalidMsg = "";
                        // Uses the same waybill rule service as CheckActivedMaterial but with
                        // different flags. A failure shows the checker's message or a default
                        // text.
                        if (!new WaybillCheck().IsNorrarelWaybillNo(temp, true, false, AuthManager.AuthUserInfo.StationId, ref invalidMsg))
                        {
                            Sounder.Warning();
                            if (string.IsNullOrEmpty(invalidMsg))
                            {
                                invalidMsg = "非示例快递有效面单，请换单";
                            }
                            lblShowErrorMsg.Text = invalidMsg;
                            txtScan.SelectAll();
                            return;
                        }
                        // The waybill goes to txtWaybillNo, which OpRecordTakingInfo reads, and
                        // Save(true) runs the full check and store.
                        txtWaybillNo.Text = temp;
                        Save(true);
                        break;
                    // Return bill codes are refused on this screen.
                    case BarCodeType.回单编号:
                        lblShowErrorMsg.Text = "回单不能在做揽发合一操作，请到对应界面操作";
                        txtScan.SelectAll();
                        break;
                    default:
                        Sounder.Warning();
                        lblShowErrorMsg.Text = "未知条码";
                        txtScan.SelectAll();
                        break;
                }
            }
        }

        private void txtDesOrgCode_Leave(object sender, EventArgs e)
        {
            //离开时检测网点对应名称
            if (!String.IsNullOrEmpty(txtDesOrgCode.Text.Trim()))
            {
                // A code with no org name is wiped on leaving the box, so only resolvable codes
                // remain; the employee and customer boxes follow the same rule.
                if (String.IsNullOrEmpty(OrgDataService.FindOrgName(txtDesOrgCode.Text)))
                {
                    //没有名称，则不能保存
                    txtDesOrgCode.Text = null;
                    txtDesOrgName.Text = null;
                }
            }
        }

        private void txtDesOrgCode_EditValueChanged(object sender, EventArgs e)
        {
            // Emptying a code box unticks its lock; the same rule holds for employee, customer and
            // input weight.
            if (string.IsNullOrWhiteSpace(txtDesOrgCode.Text))
            {
                chkLockDesOrg.Checked = false;
            }
        }

        private void txtEmpCode_EditValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtEmpCode.Text))
            {
                chkLockEmp.Checked = false;
            }
        }

        private void txtCustomer_EditValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtCustomer.Text))
            {
                chkLockCustomer.Checked = false;
            }
        }

        private void txtInputWeigh_EditValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtInputWeigh.Text))
            {
                chkLockPkg.Checked = false;
            }
        }

        private void txtEmpCode_Leave(object sender, EventArgs e)
        {
            //离开时检测收派员对应名称
            if (!String.IsNullOrEmpty(txtEmpCode.Text.Trim()))
            {
                if (String.IsNullOrEmpty(UserDataService.FindUserNameByCode(txtEmpCode.Text)))
                {
                    //没有名称，则不能保存
                    txtEmpCode.Text = null;
                    txtEmpName.Text = null;
                }
            }
        }

        private void txtCustomer_Leave(object sender, EventArgs e)
        {
            //离开时检测客户对应名称
            if (!String.IsNullOrEmpty(txtCustomer.Text.Trim()))
            {
                if (String.IsNullOrEmpty(CustomerService.FindSendCustomerNameByCode(txtCustomer.Text)))
                {
                    //没有名称，则不能保存
                    txtCustomer.Text = null;
                    txtCustomerName.Text = null;
                }
            }
        }

        #region 声音分拣

        /// <summary>
        /// 声音分拣处理
        /// </summary>
        private void chkIsAuarterSorting_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking reads the motor settings from the config file and checks them with
            // CheckMotorParams. They are then serialised to JSON for sorterAdpter.Init, and the
            // tick is kept only if IsNorrarelSortingDevice accepts the returned device number.
            if (chkIsAuarterSorting.Checked)
            {
                ScanDeviceSettings deviceSetting = setting.LoadCameraConfigFile();
                AutoSettings autoObj = deviceSetting.AutoSetting;
                string deviceType = autoObj.DeviceType.value;
                string DrumType = autoObj.DrumType.value;
                string port = autoObj.CarComIndex.value;
                string mortorRunTime = autoObj.RunningTime.value;
                string mortorSpeed = autoObj.RunningSpeed.value;
                string mortorDelayTime = autoObj.TimeSpace.value;
                bool bRet = false;

                CheckMotorParams(deviceSetting, out bRet);
                if (!bRet)
                {
                    // On incomplete settings a message is shown and Init is not called.
                    CommonUI.ShowMessageBox("电机初始化失败！请到基础设置中补全参数");
                    chkIsAuarterSorting.Checked = false;
                    return;
                }
                AutoParameterInfo info = new AutoParameterInfo()
                {
                    deviceType = deviceType,
                    motorCylinder = DrumType,
                    port = port,
                    mortorRunTime = mortorRunTime,
                    mortorSpeed = mortorSpeed,
                    mortorDelayTime = mortorDelayTime
                };
                string jsonStr = JsonConvert.SerializeObject(info);
                Logger.Write(jsonStr);
                string deviceNo = sorterAdpter.Init(jsonStr);
                if (!IsNorrarelSortingDevice(deviceNo))
                {
                    // Unticking here raises this handler again, which then runs Uninit.
                    chkIsAuarterSorting.Checked = false;
                    return;
                }
            }
            else
            {
                // Unticking releases the sorter.
                sorterAdpter.Uninit();
            }
        }

        private bool IsNorrarelSortingDevice(string deviceNo)
        {
            // Accepts every device number, so the tick stays whenever Init returns.
            return true;
        }
        #endregion
    }
}
