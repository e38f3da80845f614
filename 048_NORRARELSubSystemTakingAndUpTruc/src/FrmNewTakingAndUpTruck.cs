/*
 * Runs the combined pickup-and-truck-loading screen: each scan is validated, saved through
 * TakingAndUpTruckBiz, put at the top of a shared in-memory list and shown in the grid. SaveData
 * drives a scan. It calls ValidateData, which checks the truck tag, weights, line, next site,
 * frequency, waybill and destination, and fills the record. SaveData then rejects duplicates,
 * saves the record, plays a layer or success sound and locks the truck fields. Two background
 * workers, started when the form is shown, call back into DoRefresh to copy upload results and
 * into DoClear to trim the list. Both marshal onto the main form's thread.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using C5.Common.Client;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Mdm.Service;
using NORRAREL.SubSystem.Model;
using NORRAREL.SubSystem.OsdMonitor;
using NORRAREL.SubSystem.Service.Contract;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TakingAndUpTruck
{
    [View("/TruckLoading/FrmNewTakingAndUpTruck", Title = "揽发合一")]
    public partial class FrmNewTakingAndUpTruck : FrmBase
    {
        #region 字段&属性
        private string extraFlag = "0"; //是否追加车签,  0：普通  1：追加
        private ControlInput controlInput; //输入控制
        /// <summary>
        /// Static, so every instance of the screen shares it. The constructor and FormClosed both
        /// replace it with a new empty list. Newest records sit at index 0.
        /// </summary>
        public static List<OpRecordTakingAndUpTruckInfo> TakingAndUpTruckInfoList { get; private set; } //揽发合一集合
        private TakingAndUpTruckBiz takingAndUpTruckBiz;
        /// <summary>
        /// Counts only parcels that SaveData actually saved; SetScannedNum shows it.
        /// </summary>
        private int scannedNumTotal = 0; //已扫描件数
        /// <summary>
        /// Used as the lookup key for the first-yard floor in VoiceLayered.
        /// </summary>
        string serverFirstYardCode = string.Empty; //种子编码
        MonitorCameraExp cameraExp = new MonitorCameraExp();
        MonitorCameraSettings cameraSettings = MonitorCameraExp.InitMonitorCameraConfig();
        /// <summary>
        /// False until the first record passes validation in SaveData. That record gets OpCode
        /// "130" and every later one gets "131".
        /// </summary>
        private bool isHavingService = false;
        private int scanTotal = 0; //批量上传数 

        /// <summary>
        /// 存储开关状态
        /// </summary>
        private string SwitchFlag { get; set; } = "0000";
        private DataValidation dataValidation;
        /// <summary>
        /// Cleared together with playLayerSound when ValidateData finds a parcel over the pickup
        /// weight limit. While false, SaveData plays no success sound.
        /// </summary>
        bool sussFlag = true; //语音播报开关，可能连台车可能超重
        /// <summary>
        /// When false, SaveData skips the layer announcement even if voice sorting is checked.
        /// </summary>
        bool playLayerSound = true;//控制声音只播放一次

        private IContainer components;
       
        #endregion

        #region 构造函数
        /// <summary>
        /// The designer controls must exist before anything else runs. The shared list is then
        /// reset, so a reopened screen starts with an empty grid.
        /// </summary>
        public FrmNewTakingAndUpTruck()
        {
            InitializeComponent();
            TakingAndUpTruckInfoList = new List<OpRecordTakingAndUpTruckInfo>();
        }
        #endregion
        
        #region 方法
        private void FrmNewTakingAndUpTruck_Load(object sender, EventArgs e)
        {
            // The workers are started from Shown, not Load, so their callbacks do not run before
            // the form is visible. FormClosed stops both of them.
            this.Shown += (ar1, ar2) =>
            {
                // The upload worker is passed 1 at Init, and DoRefresh receives the records it
                // processed.
                ThreadHelper.CreateInstance().Init<UploadTakingAndUpTruckLoading>(1);
                ThreadHelper.CreateInstance().Event<UploadTakingAndUpTruckLoading>(DoRefresh);
                ThreadHelper.CreateInstance().Start<UploadTakingAndUpTruckLoading>();

                // The trim worker is passed 600 at Init, and DoClear receives its argument.
                ThreadHelper.CreateInstance().Init<ClearUploadTakingAndUpTruck>(600);
                ThreadHelper.CreateInstance().Event<ClearUploadTakingAndUpTruck>(DoClear);
                ThreadHelper.CreateInstance().Start<ClearUploadTakingAndUpTruck>();
            };

            // Any exception during setup is only logged, so the form still opens, possibly with
            // some controls left uninitialised.
            try
            {
                takingAndUpTruckBiz = new TakingAndUpTruckBiz();
                NORRAREL.SubSystem.Mdm.Client.MdmAutoCompleteHelper.InitLinesAutoComplete(txtLine, AuthManager.AuthUserInfo.StationId);//初始化线路
                NORRAREL.SubSystem.Mdm.Client.MdmLookUpEditHelper.InitLineFrequency(txtLineFreq,string.Empty,true);//初始化线路频次                              
                this.txtScan.Focus();//光标定位

                GetWeighWeight();
                //DIY数据表格属性
                this.grvDataList.OptionsCustomization.AllowGroup = false;//禁止分组
                this.grvDataList.OptionsBehavior.ReadOnly = true;
                this.grvDataList.OptionsView.EnableAppearanceEvenRow = false;
                this.grvDataList.OptionsView.EnableAppearanceOddRow = false;
                this.grvDataList.OptionsView.ShowGroupPanel = false;
                //初始化复选框状态
                Init();
                //初始化上传成功状态
                EnumBindHelper.InitRepositoryItemLookUpEdit(this.lueUploadStatus, typeof(UploadStatus));

                // Applied on top of the ReadOnly option set above, through the shared helper.
                GridViewHelper.Readonly(this.grvDataList);

                // Unsubscribed again in FormClosed.
                grvDataList.RowCellStyle += grvDataList_RowCellStyle;

                CheckNumber();

                //初始化输入框
                InputSettings.BuildDefaultConfigAndSave();

                //监控相关
                string results = string.Empty;
                // Only the "YES" setting, or a null settings object, leads to any action. With
                // "YES", the text returned in results is shown whether the camera login succeeds
                // or fails, and only when it is non-empty.
                switch (cameraSettings?.IsOpenCamera)
                {
                    case "YES":
                        if (MonitorCameraExp.IsLoginCamera(true, ref results))
                        {
                            if (!string.IsNullOrEmpty(results))
                            {
                                CommonUI.ShowMessageBox(results);
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(results))
                            {
                                CommonUI.ShowMessageBox(results);
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // The form name is included so the log line shows which screen failed.
                Logger.Write("初始化窗体" + this.Name + "报错：" + ex);
            }
        }
        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="item"></param>
        public void DoClear(object item)
        {
            // Called from the trim worker thread, so the work is wrapped in an action and run on
            // the main form's thread.
            Action action = () =>
            {
                int timeCount = (int)item;
                // Nothing is trimmed until the shared list holds more than 1000 records.
                if (TakingAndUpTruckInfoList.Count > 1000)
                {
                    // The worker's argument, cast to int, is the number of records removed. Each
                    // one comes from the end of the list, which holds the oldest scans because
                    // SaveData inserts at index 0. For example, with 1005 records and an argument
                    // of 3, entries 1004, 1003 and 1002 are removed, leaving 1002.
                    for (int i = 1; i <= timeCount; i++)
                    {
                        lock (syncObj)
                        {
                            TakingAndUpTruckInfoList.RemoveAt(TakingAndUpTruckInfoList.Count - 1);
                        }
                        opTakingAndUpbindSource.DataSource = TakingAndUpTruckInfoList;
                        this.grvTakingAndUpCarControl.RefreshDataSource();
                    }
                }
            };
            // If FrmMain is null the action never runs, so nothing is trimmed.
            if (base.FrmMain != null) { base.FrmMain.Invoke(action); }
        }

        /// <summary>
        /// Receives the batch the upload worker processed and copies each item's upload status,
        /// result and time onto the matching grid record by Id. Records whose Id is not in the
        /// batch stay unchanged, and the grid is refreshed either way.
        /// </summary>
        public void DoRefresh(object item)
        {

            Action action = () =>
            {
                IList<OpRecordTakingAndUpTruckInfo> lists = item as IList<OpRecordTakingAndUpTruckInfo>;
                if (lists != null)
                {
                    foreach (OpRecordTakingAndUpTruckInfo tempResult in lists)
                    {
                        // A nested scan over the whole shared list for each uploaded record. Every
                        // record with an equal Id is updated.
                        foreach (OpRecordTakingAndUpTruckInfo webDatalsit in TakingAndUpTruckInfoList)
                        {
                            if (tempResult.Id == webDatalsit.Id)
                            {
                                webDatalsit.UploadStatus = tempResult.UploadStatus;
                                webDatalsit.UploadResult = tempResult.UploadResult;
                                webDatalsit.UploadTime = tempResult.UploadTime;
                            }
                        }
                    }
                }
                this.grvTakingAndUpCarControl.RefreshDataSource();
            };
            // Marshals onto the main form's thread because the grid may only be touched there.
            // Skipped when FrmMain is null.
            if (base.FrmMain != null) { base.FrmMain.Invoke(action); }
        }

        /// <summary>
        /// Clears the static list so its records do not remain after the form closes. Also removes
        /// the cell-style handler and stops both background workers started in Shown.
        /// </summary>
        private void FrmNewTakingAndUpTruck_FormClosed(object sender, FormClosedEventArgs e)
        {
            TakingAndUpTruckInfoList = new List<OpRecordTakingAndUpTruckInfo>();
            grvDataList.RowCellStyle -= grvDataList_RowCellStyle;
            ThreadHelper.CreateInstance().Stop<UploadTakingAndUpTruckLoading>();
            ThreadHelper.CreateInstance().Stop<ClearUploadTakingAndUpTruck>();
        }

        /// <summary>
        /// Handles one scan. The record is validated and built, checked for a duplicate waybill and
        /// a positive weight, saved, announced and added to the grid. The input fields are then
        /// cleared and the truck fields locked. On any rejection, the message has already been set
        /// and the scan box text is selected for the next scan.
        /// </summary>
        public void SaveData()
        {
            OpRecordTakingAndUpTruckInfo takingAndUpTruckInfo;
            if (ValidateData(out takingAndUpTruckInfo))
            {
                // The OpCode is assigned before the duplicate and weight checks. The flag
                // therefore flips on the first validated scan, even if that scan is then rejected.
                if (isHavingService)
                {
                    takingAndUpTruckInfo.OpCode = "131";
                }
                else
                {
                    takingAndUpTruckInfo.OpCode = "130";
                    isHavingService = true;
                }

                // Checks whether this waybill already exists in the business layer. A duplicate
                // gets a warning and is not saved.
                if (takingAndUpTruckBiz.ExistWaybillNo(takingAndUpTruckInfo.WaybillNo))
                {
                    //扫描提示
                    Sounder.Warning();
                    this.lblShowErrorMsg.Text = MessageText.WaybillNoExist_Error;

                    //光标重新定位,便于重新扫描
                    txtScan.SelectAll();

                    return;
                }

                // Combines the weighed and typed weights. ShowWeight displays the result, which
                // must be greater than zero.
                double maxWegith = GetMaxWeight(takingAndUpTruckInfo.WeighWeight, takingAndUpTruckInfo.InputWeight);

                if (maxWegith <= 0)
                {
                    this.lblShowErrorMsg.Text = "称入重或者输入不能为负数！";
                    return;
                }

                ShowWeight(takingAndUpTruckInfo.WaybillNo, maxWegith);

                // Saved through the business layer before the grid list changes. The background
                // uploader then picks up records from there.
                takingAndUpTruckBiz.AddTakingAndUpTruckContainer(takingAndUpTruckInfo);

                // Inserting at index 0 keeps the newest scan at the top and leaves the oldest at
                // the end for DoClear to trim.
                TakingAndUpTruckInfoList.Insert(0, takingAndUpTruckInfo);

              

                //播放声音只播放一次
                if (playLayerSound && chkVoiceSorting.Checked)
                {
                    // If the destination has no recognised layer (VoiceLayered returns false), the
                    // normal success sound plays instead, unless the overweight check cleared
                    // sussFlag.
                    bool isPlaySuccess = this.VoiceLayered(takingAndUpTruckInfo.DesOrgCode);
                    if (!isPlaySuccess && sussFlag)
                    {
                        Sounder.Success();
                    }


                }
                else
                {
                    if (sussFlag) Sounder.Success();
                }

                // The list is reassigned as the data source before the refresh so the grid shows
                // the inserted row.
                opTakingAndUpbindSource.DataSource = TakingAndUpTruckInfoList;
                this.grvTakingAndUpCarControl.RefreshDataSource();

                // Incremented only after a successful save, so rejected scans do not count.
                scannedNumTotal++;
                SetScannedNum();


                // After the first saved parcel, the truck tag, line, frequency, next site and
                // extra-tag controls are disabled. Every later scan therefore goes onto the same
                // truck and line.
                Clear(false);
                SetCarEnabled();

            }

            //清空输入框，便于重新扫描
            txtScan.SelectAll();
        }

        /// <summary>
        /// 语音分拣播报提醒
        /// </summary>
        /// <param name="desOrgCode"></param>
        /// <returns></returns>
        private bool VoiceLayered(string desOrgCode)
        {
            // Two lookups are tried in order. The first is the first-yard floor found by
            // serverFirstYardCode and the user's station. If that finds nothing, the layer number
            // from the record port of the destination site is used.
            var orglayer = string.Empty;
            // 目的网点落格
            IList<FirstYardTakingInfo> firstTaking = CommonDataService.FindFirstYardTakingByOrgCode(serverFirstYardCode, AuthManager.AuthUserInfo.StationId);
            if (firstTaking != null && firstTaking.Count > 0)
            {
                orglayer = firstTaking.First().Floors;
            }
            else //收件网点落格
            {
                IList<RecordPortInfo> recordPort = CommonDataService.FindRecordPortByStationCode(desOrgCode);

                // If neither lookup finds a row, no label is set and no sound plays.
                if (recordPort == null || recordPort.Count <= 0) return false;

                orglayer = recordPort.First().LayNumber;
            }
            // The label shows whatever value was found, even one outside 1–7.
            this.lblVioceLayed.Text = orglayer;
            // Values "1" to "7" play the matching layer sound and return true. For example, "3"
            // plays Layer3. Any other value, such as "8" or an empty string, falls through and
            // returns false, and SaveData then plays the generic success sound.
            switch (orglayer)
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
            }

            return false;
        }

        /// <summary>
        /// 设置车签和线路是否可用
        /// </summary>
        private void SetCarEnabled()
        {
            //车签
            this.txtCarTag.Enabled =
            //线路
            this.txtLine.Enabled =
            //线路选择按钮
            this.btnSelectLine.Enabled =
            //目的地选择按钮
            this.btnSelectStation.Enabled =
            //线路频次选择按钮
            this.txtLineFreq.Enabled = this.txtNexOrg.Enabled = this.chkExtraCar.Enabled = false;
        }

        /// <summary>
        /// 设置已扫描件数
        /// </summary>
        private void SetScannedNum()
        {
            // Shows the running count of saved parcels in the scanned-count label.
            this.lblScannedNo.Text = string.Format("{0}", scannedNumTotal);
        }

        /// <summary>
        /// 获取条码类型
        /// </summary>
        public BarCodeType GetBarCodeType(string billNo)
        {
            // Delegates to BarcodeHelper.GetBarCodeTypeSmall. ValidateData requires the truck tag
            // to classify as ExpressNumber and the waybill to classify as BarCode_25_N or
            // BarCode_25_N_SELF.
            return BarcodeHelper.GetBarCodeTypeSmall(billNo);
        }

        /// <summary>
        /// Shows the last saved waybill and the weight SaveData chose for it.
        /// </summary>
        private void ShowWeight(string billCode, double weight)
        {
            this.lblWeight.Text = weight.ToString();
            this.lblWaybillNo.Text = billCode;
        }
        /// <summary>
        /// 数据验证
        /// </summary>
        public bool ValidateData(out OpRecordTakingAndUpTruckInfo takingAndUpTruckInfo)
        {
            // The out record is assigned before the first check, so a false result still gives the
            // caller an object with WaybillNo set.
            OpRecordTakingAndUpTruckInfo result = new OpRecordTakingAndUpTruckInfo();
            result.WaybillNo = this.txtBarCode.Text.Trim();
            takingAndUpTruckInfo = result;

            //车签
            if (string.IsNullOrEmpty(this.txtCarTag.Text))
            {
                Sounder.Warning();

                this.lblShowErrorMsg.Text = "车签号不能为空";
                return false;
            }

            // A non-empty truck tag is also rejected unless its barcode type is ExpressNumber.
            if (GetBarCodeType(this.txtCarTag.Text) != BarCodeType.ExpressNumber)
            {
                Sounder.Warning();

                this.lblShowErrorMsg.Text = "车签不合法，请换单";
                return false;
            }
            //条码

            Dictionary<string, double> weightDic = GetWeight();


            // The more than 999 check comes first so that very large values get their own message.
            // For example, 1200 is rejected here, while 60 passes this check and is rejected by
            // the 50 kg check below. Both checks test the larger of the values in the weight
            // dictionary.
            if (weightDic.Values.Max() > 999)
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = "重量必须小于999";
                return false;
            }

            if (weightDic.Values.Max() > 50)
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = "重量大于了50公斤，请确认！";
                return false;
            }


            //重量判断
            if (GetMaxWeight(weightDic["W"], weightDic["I"]) <= 0)
            {
                // Rejects the scan when GetMaxWeight of the weighed value ("W") and the typed
                // value ("I") is not above zero.
                Sounder.Warning();
                lblShowErrorMsg.Text = "称入重，输入重两个中必须有一个值";
                return false;
            }

            //揽件的时候计算超重服务
            var maxWeightLimit = OrgWeightService.FindInputMaxWeight(AuthManager.AuthUserInfo.StationId);
            // This check does not reject the scan. An overweight parcel gets a warning and a
            // message, but it is still saved. Only the success and layer sounds are turned off
            // through the two flags.
            if (OrgWeightService.IsOverWeight(AuthManager.AuthUserInfo.StationId, GetMaxWeight(weightDic["W"], weightDic["I"]), maxWeightLimit))
            {
                //声音播放
                Sounder.Warning();
                lblShowErrorMsg.Text = "超重快件！" + GetMaxWeight(weightDic["W"], weightDic["I"]) + "KG重量超过揽收最高重量（" + maxWeightLimit + "KG）！";
                this.sussFlag = playLayerSound = false;
            }

            if (string.IsNullOrEmpty(takingAndUpTruckInfo.WaybillNo))
            {
                Sounder.Warning();

                this.lblShowErrorMsg.Text = "实物条码不能为空";
                return false;
            }

            if (this.txtLine.Text == null || string.IsNullOrEmpty(this.txtLineName.Text))
            {
                Sounder.Warning();

                this.lblShowErrorMsg.Text = "请选择线路";
                return false;
            }
            // The line code typed in must resolve to exactly the name shown, so a code edited
            // after picking a line is caught.
            if (LineDataService.FindLineNameByCode(this.txtLine.Text) != this.txtLineName.Text)
            {
                Sounder.Warning();

                this.lblShowErrorMsg.Text = "线路编号与线路名称不匹配，请确认";
                return false;
            }
            if (this.txtNexOrg.Text == null || string.IsNullOrEmpty(this.txtNexOrgName.Text))
            {
                Sounder.Warning();

                this.lblShowErrorMsg.Text = "请选择下一网点";
                return false;
            }
            // Same consistency rule for the next site: the name looked up by code must equal the
            // displayed name.
            if (OrgDataService.FindOrgByCode(this.txtNexOrg.Text).Name != this.txtNexOrgName.Text)
            {
                Sounder.Warning();

                this.lblShowErrorMsg.Text = "网点编号和网点名称不匹配";
                return false;
            }
            // The frequency must be chosen, meaning neither empty nor the placeholder prompt text.
            if (this.txtLineFreq.Text == "请选择" || string.IsNullOrEmpty(this.txtLineFreq.Text))
            {
                Sounder.Warning();

                this.lblShowErrorMsg.Text = "请选择线路频次";
                return false;
            }

            // The trimmed, upper-cased waybill is used from here on, matching the outer type
            // test below.
            string billNO = takingAndUpTruckInfo.WaybillNo.ToUpper();
            if (GetBarCodeType(txtBarCode.Text.ToUpper().Trim()) == BarCodeType.BarCode_25_N_SELF ||
                GetBarCodeType(txtBarCode.Text.ToUpper().Trim()) == BarCodeType.BarCode_25_N)
            {
                NORRAREL.SubSystem.Mdm.Service.WaybillCheck wc = new WaybillCheck();
                var waybilltype = GetBarCodeType(billNO);
                if (waybilltype == BarCodeType.BarCode_25_N_SELF || waybilltype == BarCodeType.BarCode_25_N)
                {
                    #region ReverseMallHandle
                    // Waybills starting with "R02" are refused for pickup with their own message
                    // before the general waybill check.
                    if (billNO.StartsWith("R02")) //退件转寄不能揽收
                    {
                        Sounder.Warning();
                        this.lblShowErrorMsg.Text = "退回转寄件不能揽收";
                        return false;
                    }
                    #endregion
                    string errorMessage = "";
                    // Asks WaybillCheck whether the number is a valid waybill for the user's
                    // station. Its own error text is shown when it gives one, otherwise a fixed
                    // fallback message.
                    if (!wc.IsNorrarelWaybillNo(billNO, true, false, AuthManager.AuthUserInfo.StationId, ref errorMessage))
                    {
                        Sounder.Warning();
                        if (string.IsNullOrEmpty(errorMessage))
                        {
                            errorMessage = "非Contoso有效面单，请重新登陆尊者!";
                        }
                        this.lblShowErrorMsg.Text = errorMessage;
                        this.txtScan.SelectAll();
                        return false;
                    }
                }
                // CheckActivedMaterial returns false to reject the scan, and it stops validation
                // here.
                if (!CheckActivedMaterial(takingAndUpTruckInfo, billNO)) return false;

                takingAndUpTruckInfo.WeighWeight = weightDic["W"];
                takingAndUpTruckInfo.InputWeight = weightDic["I"];
                takingAndUpTruckInfo.WaybillNo = billNO;
                // GetAddTakingAndUpTruckInfo may return a different object. Because the out
                // parameter is reassigned, SaveData receives the returned record, and later checks
                // read employee and destination from it.
                takingAndUpTruckInfo = GetAddTakingAndUpTruckInfo(takingAndUpTruckInfo);
                // The employee and destination are only known after the record has been filled, so
                // these checks come after it.
                if (string.IsNullOrEmpty(takingAndUpTruckInfo.EmpCode) || string.IsNullOrEmpty(takingAndUpTruckInfo.EmpName))
                {
                    Sounder.Warning();
                    this.lblShowErrorMsg.Text = "收派员不能为空";
                    return false;
                }

                if (string.IsNullOrEmpty(takingAndUpTruckInfo.DesOrgCode) || string.IsNullOrEmpty(takingAndUpTruckInfo.DesOrgName))
                {
                    Sounder.Warning();
                    this.lblShowErrorMsg.Text = "目的地不能为空";
                    return false;
                }


                //网点是否可以派件
                if (IsCannotSend(takingAndUpTruckInfo.DesOrgCode))
                {
                    // A destination that no longer accepts deliveries gets the stop sound and a
                    // modal error. The rejected waybill and the destination code are also reported
                    // through UploadErrorInfo.
                    Sounder.CantTaking();
                    CommonUI.ShowErrorMessageBox("目的网点已停止派件！");
                    TakingAndUpTruckService.UploadErrorInfo(takingAndUpTruckInfo.WaybillNo, string.Format("目的网点:{0}已停止派件", takingAndUpTruckInfo.DesOrgCode), "656");
                    return false;
                }

                //目的网点派件重量限制
                var maxNum = TakingAndUpTruckService.CheckSendingWeight(takingAndUpTruckInfo.DesOrgCode, weightDic.Values.Max());
                // Item1 false means the largest weight is over the destination's delivery limit,
                // and Item2 is that limit, shown in the message.
                if (!maxNum.Item1)
                {
                    Sounder.Warning();
                    lblShowErrorMsg.Text = string.Format("单号:{0}重量超过目的网点{1}的最大派件重量{2}KG！", takingAndUpTruckInfo.WaybillNo, takingAndUpTruckInfo.DesOrgCode, maxNum.Item2);
                    return false;
                }
            }
            else
            {
                // Reached when the upper-cased waybill is neither BarCode_25_N nor
                // BarCode_25_N_SELF, so none of the waybill checks above ran.
                Sounder.Warning();
                this.lblShowErrorMsg.Text = "面单不合法，请换单";
                this.txtScan.SelectAll();
                return false;
            }

            // Returned only after every check passes. An overweight parcel can still get here with
            // its sound flags cleared.
            return true;
        }
        #endregion
    }
}
