/*
 * Drives the combined pickup-and-bagging screen from the single scan box. Each Enter in txtScan
 * classifies the barcode and runs CheckActivedMaterial, which makes the server bag and waybill
 * checks, the weight limit check and the bagging-rule check. BindValue then copies the value into
 * its field, and once the required fields are filled a record is built, stored through packageBiz
 * and shown in the grid list SourceList. A background UploadTakingAndBuildThread reports upload
 * outcomes back through DoRefresh, which patches grid rows by Id. Scans share the per-bag cache
 * packageinfos, the last server detail CurrentDetailFromServer, the counters redrawn by FreshSum,
 * and lock boxes that keep field values between scans and feed SwitchFlag.
 */
using DevExpress.XtraEditors;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.BaseSetting;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Mdm.Service;
using NORRAREL.SubSystem.Service.Contract;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TakingAndBuildPackage
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Views.Grid;
    using ViewAttribute = NORRAREL.Framework.Client.CoreManager.ViewAttribute;

    [View("/Package/TakingAndBuildPackage", Title = "揽建合一")]
    public partial class FrmTakingAndBuild : FrmBase
    {
        /// <summary>
        /// Created in CheckNumber to bind numeric input rules to the typed weight box.
        /// </summary>
        private ControlInput controlInput;
        /// <summary>
        /// Local store used to persist new records, to find one by waybill for deletion, and to
        /// delete records by Id.
        /// </summary>
        private TakingAndBuildPackageBiz packageBiz;
        /// <summary>
        /// Rows shown in the grid, newest first. Because it is static, every open instance of this
        /// form shares one list, and Init replaces it with a new empty list on each load. DoRefresh
        /// and DeleteLocalData both search it by record Id.
        /// </summary>
        public static List<OpRecordTakingAndBuildPackage> SourceList;
        /// <summary>
        /// Records saved in this session; it is the operator's operation count and the numerator of
        /// the per-hour average.
        /// </summary>
        private int scanTotal;
        /// <summary>
        /// Pieces in the current bag. ValidScanBagCode seeds it from the server's bag total, the
        /// first save into a bag with no cached destination resets it to 0, each save adds one and
        /// each local delete of one of its rows takes one away.
        /// </summary>
        private int innerTotal;
        /// <summary>
        /// Running weight of the current bag in kilograms, moved in step with innerTotal.
        /// </summary>
        private double weightTotal;

        /// <summary>
        /// Set once, on the first save, by StartOperationSite; the time elapsed since then drives
        /// the duration and the average shown in the statistics panel.
        /// </summary>
        private DateTime StartTime;
        /// <summary>
        /// Server data for the last checked waybill. It is cleared at the start of each waybill
        /// check and read by BindValue and by the record builder, where its non-empty fields take
        /// precedence over what is typed on screen.
        /// </summary>
        private CurrentPackageDetail CurrentDetailFromServer;

        /// <summary>
        /// Set by ValidScanBillCode: false when the detail check returned plain success, true when
        /// it returned the other accepted code. It is copied into each record as OnlyPkgFlag.
        /// </summary>
        private bool onlyPkgFlag;
        /// <summary>
        /// Guards StartOperationSite so that the start time and the helper's Start run once per
        /// form instance.
        /// </summary>
        private bool operationStarted;
        /// <summary>
        /// Bag code last loaded by ValidScanBagCode; it is compared case-insensitively to tell a
        /// rescan of the same bag from a change of bag.
        /// </summary>
        private string bagNo = string.Empty;
        /// <summary>
        /// Decides whether the success sound plays after a save. Every Enter sets it true, and the
        /// overweight check sets it false so the heavy-bill sound is not followed by a success
        /// sound.
        /// </summary>
        private bool soundSuss;
        /// <summary>
        /// True while the current bag's unpacking place may still change. It turns false once the
        /// server or the cache supplies that place, or once a record is saved, and from then on
        /// CheckActivedMaterial refuses station scans.
        /// </summary>
        private bool canSetTargetPlace;

        /// <summary>
        /// Per-bag cache keyed by the upper-case bag code, holding destination, piece count and
        /// weight. An entry is added the first time a bag is scanned and nothing here removes it,
        /// so FreshSum can count the bags that have a destination.
        /// </summary>
        private Dictionary<string,CurrentPagePackages> packageinfos=new Dictionary<string,CurrentPagePackages>();

        /// <summary>
        /// Checks weight before a record is built. It returns null, after a warning, when the
        /// screen weight and the server weight are both zero, and also on any exception. Overweight
        /// only changes the sound and does not stop the save. SaveToServer treats null as "do not
        /// save".
        /// </summary>
        private OpRecordTakingAndBuildPackage CurrentPackageDetailInfo
        {
            get
            {
                try
                {
                    // GetLastWeight takes the larger of the scale and typed weights, so this fails
                    // only when both screen boxes and the server weight all give 0.
                    if (GetLastWeight() == 0 && CurrentDetailFromServer.Weight==0)
                    {
                        Sounder.Warning();
                        lblShowErrorMsg.Text = "称入重，输入重两个中必须有一个值";
                        return null;
                    }

                    // The station's weight rule is looked up once and applied to both the screen
                    // weight and the server weight; if either is over, the scan counts as heavy.
                    var nowWeightRule = OrgWeightService.FindPackageWeight(AuthManager.AuthUserInfo.StationId);
                    if (OrgWeightService.IsOverWeight(AuthManager.AuthUserInfo.StationId,GetLastWeight(), nowWeightRule) || OrgWeightService.IsOverWeight(AuthManager.AuthUserInfo.StationId,CurrentDetailFromServer.Weight, nowWeightRule))
                    {
                        Sounder.HeavyBill();
                        // Stops SaveToServer from playing the success sound after the heavy-bill
                        // sound.
                        soundSuss = false;
                    }
                }
                catch (Exception exception)
                {
                    Sounder.Warning();
                    CommonUI.HandleUIException(exception);
                    return null;
                }
                return BuildPackageDetailInfo();
            }
        }

        /// <summary>
        /// Builds the record to store from the screen fields and CurrentDetailFromServer, with a
        /// new Guid Id and NoUpload status. The bag code and waybill are cut at any '*' and
        /// upper-cased. Customer, destination org and employee come from the server when it
        /// supplied them, otherwise from the text boxes. packageinfos must already hold the bag
        /// code, which CheckActivedMaterial ensures.
        /// </summary>
        private OpRecordTakingAndBuildPackage BuildPackageDetailInfo()
        {
            var weight = CurrentDetailFromServer.Weight;
            // A non-zero server weight wins; otherwise the larger screen weight is used. E.g.
            // server 0, scale 3.2 and typed 2.5 gives 3.2.
            weight = weight == 0 ? GetLastWeight() : weight;

            string websiteWaybillNo = this.txtWaybillNo.Text.Trim().ToUpper();
            // This key must match the packageinfos key, which CheckActivedMaterial stores in the
            // same cut, trimmed, upper-cased form.
            string packageCode = TimeLineSpliter(this.txtPackageNo.Text.Trim().ToUpper());
            // OpCode is "110" when the cached bag entry has NeedBuildPackage set, otherwise "111".
            // Customer code and name both depend on whether the server gave a CustomerId, so the
            // pair always comes from the same source.
            var opinfo = new OpRecordTakingAndBuildPackage()
            {
                Id = Guid.NewGuid().ToString(),
                AuxOpCode = "NEW",
                CreateOrgCode = AuthManager.AuthUserInfo.StationCode.ToUpper(),
                CreateTime = CoreTime.GetSystemTime,
                CreateUserCode = AuthManager.AuthUserInfo.UserCode.ToUpper(),
                CreateUserName = AuthManager.AuthUserInfo.UserName,
                DestOrgCode = this.txtTagPlaceCode.Text.Trim().ToUpper(),
                DestOrgName = this.txtTagPlaceName.Text.Trim().ToUpper(),
                NextOrgCode = "",
                CustomerCode=string.IsNullOrWhiteSpace(CurrentDetailFromServer.CustomerId)?this.txtCustomer.Text.Trim():CurrentDetailFromServer.CustomerId,
                CustomerName=string.IsNullOrWhiteSpace(CurrentDetailFromServer.CustomerId)?this.txtCustomerName.Text.Trim():CurrentDetailFromServer.CustomerName,
                DesSrcOrg=string.IsNullOrWhiteSpace(CurrentDetailFromServer.DesSrcOrg)?this.txtDesOrgCode.Text.Trim():CurrentDetailFromServer.DesSrcOrg,
                EmpCode=string.IsNullOrWhiteSpace(CurrentDetailFromServer.EmpCode)?this.txtEmpCode.Text.Trim():CurrentDetailFromServer.EmpCode,
                EmpName=string.IsNullOrWhiteSpace(CurrentDetailFromServer.EmpName)?this.txtEmpName.Text.Trim():CurrentDetailFromServer.EmpName,
                GreenPkgCardNo = "",
                OpCode = packageinfos[packageCode].NeedBuildPackage==true? "110" : "111",
                OpOrgType = "BRANCH",
                ContainerNo = packageCode,
                WaybillNo = TimeLineSpliter(websiteWaybillNo),
                Weight=weight,
                UploadStatus=(short)UploadStatus.NoUpload,
                OnlyPkgFlag = onlyPkgFlag,
                CardNoChangeFlag=false,
                SwitchFlag=SwitchFlag
            };
            return opinfo;
        }


        /// <summary>
        /// Four-character flag string that BuildSwitch rebuilds from the lock and rule-check boxes;
        /// every new record copies it.
        /// </summary>
        private string SwitchFlag { get; set; } = "0000";

        public FrmTakingAndBuild()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setup run once from Load: the scan mask, numeric weight binding, autocomplete sources
        /// for the four code boxes, the upload-status lookup for the grid, a read-only grid, and a
        /// new empty grid list bound through bdsPackageInfo.
        /// </summary>
        private void Init()
        {
            packageBiz = new TakingAndBuildPackageBiz();
            // Restricts scan input to the mask from SetValidationMask and upper-cases typed
            // letters.
            SetValidationMask(txtScan);
            soundSuss = canSetTargetPlace = true;
            CheckNumber();
            MdmAutoCompleteHelper.InitStationAutoComplete(txtTagPlaceCode);
            MdmAutoCompleteHelper.InitStationAutoComplete(txtDesOrgCode);
            MdmAutoCompleteHelper.InitStationUserAutoComplete(txtEmpCode);
            MdmAutoCompleteHelper.InitSendCustomerAutoComplete(txtCustomer);
            C5.Common.Client.EnumBindHelper.InitRepositoryItemLookUpEdit(this.lueUploadStatus,typeof(UploadStatus));
            NORRAREL.Framework.Client.CoreManager.GridViewHelper.Readonly(this.grvDataList);
            this.txtScan.Focus();
            // Replacing the static list here discards rows left by any earlier instance; the
            // binding source and the grid are then pointed at the new list.
            SourceList = new List<OpRecordTakingAndBuildPackage>();
            bdsPackageInfo.DataSource = SourceList;
            grdPackageInfo.DataSource = bdsPackageInfo;
        }


        /// <summary>
        /// 检测网点是否欠费
        /// </summary>
        private void CheckAllowTaking()
        {
            // When IsCanNotTaking reports the station as abnormal, the scan box is disabled and
            // the message explains why.
            if (IsCanNotTaking.TakingOrgIsAbnormal())
            {
                Sounder.Warning();
                txtScan.Enabled = false;
                lblShowErrorMsg.Text = "当前网点欠费禁揽，请及时充值";
            }
        }

        private void CheckNumber()
        {
            controlInput = new ControlInput();
            // Applies the numeric rules from BaseCommon.GetSizeBindProperties to the typed weight
            // box.
            controlInput.BindNumeric(txtInputWeigh, BaseCommon.GetSizeBindProperties());
        }

        /// <summary>
        /// Connects the electronic scale to the read-only scale weight box. If the scale cannot
        /// receive, an error is shown and the method stops. If the scale is not initialised and the
        /// operator agrees, it is reset and the settings form opens, given this method as its
        /// callback; otherwise the scale is bound to txtWeighWeight. Exceptions are only logged, so
        /// a missing scale does not stop the form from loading.
        /// </summary>
        private void GetWeighWeight()
        {
            grvDataList.UnselectRow(0);
            try
            {
                ElectrictWeightHelper ewHelper = ElectrictWeightHelper.Instance;

                if (!ewHelper.CanReceive)
                {
                    CommonUI.ShowErrorMessageBox("电子秤获取数据失败，请确认已连接并打开电子秤.");
                    return;
                }
                // Because && short-circuits, the question appears only when the scale is not
                // initialised; answering No falls through to the binding below.
                if (!ewHelper.IsInited && CommonUI.ShowQuestionMessageBox("电子秤连接失败，是否现在配置电子秤?") == DialogResult.Yes)
                {
                    ewHelper.Reset();
                    Form frmBaseSetting = new FrmBaseSetting(1, GetWeighWeight);
                    frmBaseSetting.StartPosition = FormStartPosition.CenterParent;
                    frmBaseSetting.ShowDialog();
                    return;
                }
                ewHelper.BindElectWeight(txtWeighWeight);

            }
            catch (Exception ex)
            {
                Logger.Write(ex);
            }
        }

        /// <summary>
        /// Limits an editor to one or more letters, digits, '*', ',' or '.', and forces upper case.
        /// Scanned codes may therefore keep a '*' suffix, which txtScan_KeyDown and TimeLineSpliter
        /// later cut off.
        /// </summary>
        protected void SetValidationMask(TextEdit edit)
        {
            edit.Properties.Mask.MaskType = MaskType.RegEx;
            edit.Properties.Mask.EditMask = @"[a-zA-Z0-9\*\,\.]+";
            edit.Properties.CharacterCasing = CharacterCasing.Upper;
        }

        /// <summary>
        /// Returns the larger of the scale and typed weights. Text that does not parse counts as 0,
        /// so one empty box does not fail the call; e.g. scale "1.50" and typed "abc" gives 1.5.
        /// </summary>
        private double GetLastWeight()
        {
            string wrieghLastData = this.txtWeighWeight.Text.Trim();
            string inputLastData = this.txtInputWeigh.Text.Trim();
            double num1, num2;
            double.TryParse(wrieghLastData, out num1);
            double.TryParse(inputLastData, out num2);
            return Math.Max(num1, num2);
        }

        #region 显示当前操作统计信息20170220

        //开始显示操作统计相关信息
        private void InitOperationSite()
        {
            // The local labels are reset first, so the panel shows zeros even when the remote
            // statistics are not configured.
            InitLocalOperationSiteInfo();
            InitRemoteOperationSiteInfo();
        }

        //初始化本机相关显示信息
        private void InitLocalOperationSiteInfo()
        {
            lblActionSiteName.Text = "本机";
            lblTotalTime.Text = "0小时0分";
            lblActionNo.Text = "0";
            lblAveNo.Text = "0件/小时";
        }

        //初始化远程操作统计信息
        private void InitRemoteOperationSiteInfo()
        {

            // Registers this form with the shared statistics helper, giving it GetNowTotalInfo to
            // build requests and RefreshInfo to redraw the local labels. Registration happens even
            // when the helper is not set up; only the labels and the event subscription depend on
            // IsSeted.
            OperationSiteHelper.Instance.Register(
                new OperSiteRequestConfigure
                {
                    FrmBase = this,
                    ServerRequestCall = GetNowTotalInfo,
                    RefreshLocal = RefreshInfo

                });
            if (!OperationSiteHelper.Instance.IsSeted)
                return;

            lblActionSiteName.Text = OperationSiteHelper.Instance.OperationSiteSetting?.ActionSiteName;
             lblMax.Text = $"{0}件/小时";
             lblCurrOrder.Text = "1/1";
             
          
            // Subscribed only when the helper is set up. FormClosed unsubscribes and unregisters,
            // so the shared instance stops calling into a closed form.
            OperationSiteHelper.Instance.RefreshOperSiteInfo +=Instance_RefreshOperSiteInfo;
        }

        //开始操作
        private void StartOperationSite()
        {
            // Called on every save but does its work once: it records the start time from
            // CoreTime.SystemTime and tells the helper to start for this form.
            if (!operationStarted)
            {
                StartTime = new DateTime(CoreTime.SystemTime.Ticks);
                lblStartTime.Text = StartTime.ToString("yyyy-MM-dd HH:mm:ss");
                operationStarted = true;
                OperationSiteHelper.Instance.Start(this);
            }

        }

        //获取服务器返回的统计信息
        private OperSiteRequest GetNowTotalInfo()
        {
            // Average pieces per hour since the start; e.g. 30 saves over 90 minutes gives 30 * 60
            // / 90 = 20. A negative result is clamped to 0.
            int averagePerf = (int)Math.Round((scanTotal * 60 + 0)
                / (CoreTime.SystemTime - StartTime).TotalMinutes, 0);
            averagePerf = averagePerf < 0 ? 0 : averagePerf;
            return new OperSiteRequest
            {
                averagePerf = averagePerf,//当前班次平均效率
                opCode = "111",
                macAddress = ComputerHelper.GetWireNetCardMac(),
                opTotal = scanTotal,//当前班次操作量
                opStartTime = StartTime.ToString("yyyy-MM-dd HH:mm:ss"),//当前班次开始时间
            };
        }

        /// <summary>
        /// 刷新显示信息
        /// </summary>
        private void RefreshInfo(bool isAll = false)
        {

            // Redraws the count on every call, and the duration and average only when isAll is
            // true. FreshSum calls it without isAll, so only the count changes there.
            Action<bool> refresh = (isall) =>
            {
                lblActionNo.Text = $"{scanTotal}";
                if (isall)
                {
                    var punchtime = CoreTime.SystemTime - StartTime;
                    int averagePerf = (int)Math.Round((scanTotal * 60 + 0) / punchtime.TotalMinutes, 0);
                    averagePerf = averagePerf < 0 ? 0 : averagePerf;
                    lblTotalTime.Text = $"{punchtime.Hours}小时{punchtime.Minutes}分";//操作时长

                    lblAveNo.Text = $"{averagePerf}件/小时";//平均效率
                }

            };
            // Invoke runs the update on the thread that owns the form, whichever thread calls
            // RefreshInfo.
            this.Invoke(refresh, isAll);
        }

        //响应服务器通知线程
        void Instance_RefreshOperSiteInfo(object sender, OperSiteResponseArgs e)
        {
            // The event comes from the shared helper instance, so responses meant for other
            // registered forms are ignored.
            if (!e.FrmBase.Equals(this)) return;

            Action refreshmax = () =>
            {
                lblMax.Text = $"{e.ServerResponse.MaxAveragePerf}件/小时"; //最高效率
                lblCurrOrder.Text = $"{e.ServerResponse.RankSelf}/{e.ServerResponse.RankTotal}";//班次排名
            };

            this.Invoke(refreshmax);
        }
        #endregion

        #region 数据校验和保存
        /// <summary>
        /// Returns false when the grid already holds a row for the scan text's waybill. In that
        /// case the row's CreateTime becomes the current system time, the grid is refreshed, the
        /// first row is focused and the scan box is cleared, so no duplicate record is saved.
        /// </summary>
        protected bool PreValidation()
        {
            var exist = GetPackageInfo(this.txtScan.Text);
            if (exist != null)
            {
                //记录使用真实时间
                exist.CreateTime = CoreTime.GetSystemTime;
                //更新显示
                bdsPackageInfo.ResetBindings(false);
                grvDataList.FocusedRowHandle =0;
              

                this.txtScan.Text = string.Empty;
                return false;
            }
            return true;
        }

       

        private OpRecordTakingAndBuildPackage GetPackageInfo(string wayBillNo)
        {
            // Waybills are compared case-insensitively, and the first match in the binding list is
            // returned, or null if none.
            var list = (from OpRecordTakingAndBuildPackage item in bdsPackageInfo.List select item).Where(p => p.WaybillNo.ToUpper() == wayBillNo.ToUpper());
            return list.FirstOrDefault();
        }
        #endregion

        #region 业务方法
        //判断运单是否为物料劵，进来的东西不能包含物料劵
        private bool CheckActivedMaterial(TextEdit edit, BarCodeType type)
        {
            // Gatekeeper run before BindValue on every scan; it returns false, with a sound and a
            // message, when the scan must not be bound. Waybills go to the server checks, bag
            // codes load the bag, station codes are refused once the bag's place is fixed, and
            // material-type or unknown codes are rejected.
            string code = edit.Text.Trim().ToUpper();
            // Codes with these two prefixes are refused whatever their type; the message directs
            // the operator to ordinary bagging.
            if (code.StartsWith("R02T") || code.StartsWith("R02Z"))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = "退回/转寄运单不能操作揽建合一!请使用普通方式直接建包。";
                return false;
            }
            switch (type)
            {
                case BarCodeType.WaybillCode:
                case BarCodeType.StandardWaybillCode:
                case BarCodeType.OfflineWaybillCode:
                case BarCodeType.TrunkWaybillCode:
                case BarCodeType.ThirdPartyWaybillCode:
                    {
                        //检查扫描之前必须输入包签号码
                        if (string.IsNullOrEmpty(this.txtPackageNo.Text.Trim().ToUpper()))
                        {
                            Sounder.Warning();
                            lblShowErrorMsg.Text ="请先录入包签信息!";
                            return false;
                        }
                        // The bag code and the unpacking place must both be set before a waybill
                        // is checked, because the server detail check and the bagging rules use
                        // them.
                        if (string.IsNullOrWhiteSpace(this.txtTagPlaceCode.Text))
                        {
                            Sounder.Warning();
                            lblShowErrorMsg.Text ="请先请选择拆包地!";
                            return false;
                        }
                        // Any '*' suffix is cut off before the server check.
                        string billCode = TimeLineSpliter(code);
                        return ValidScanBillCode(billCode);
                    }
                case BarCodeType.PackageNo:
                    {
                        string packageNO=TimeLineSpliter(code).Trim().ToUpper();
                        // The cache entry must exist before ValidScanBagCode runs, because that
                        // method writes into it without checking.
                        if (!packageinfos.Keys.Contains(packageNO))
                        {
                            packageinfos.Add(packageNO,new CurrentPagePackages());
                        }
                        return ValidScanBagCode(packageNO);
                    }
                case BarCodeType.BagPullCode:  //如果包签还没扫描则不能设置网点
                    {
                        if (string.IsNullOrWhiteSpace(this.txtPackageNo.Text))
                        {
                            lblShowErrorMsg.Text ="请先录入包签信息!";
                            return false;
                        }
                        else
                        {
                            // ValidScanBagCode or a save sets this false; after that any station
                            // scan is refused here, before BindValue decides whether it sets the
                            // unpacking place or the destination.
                            if (!canSetTargetPlace)
                            {
                                Sounder.Warning();
                                lblShowErrorMsg.Text= "当前包签已绑定拆包地,不能再设置或修改!";
                                return false;
                            }
                            return true;
                        }
                    }
                case BarCodeType.Employee:
                    return true;
                case BarCodeType.CustomerCode:
                    return true;
                // Material-type codes break out of the switch to the common "barcode error" ending
                // below.
                case BarCodeType.MaterialCode:
                case BarCodeType.TransferCode:
                case BarCodeType.RepairCode:
                case BarCodeType.RebackCode:
                case BarCodeType.BatchMaterial:
                    break;
                // Others gets the unknown-barcode message; any other unlisted type falls through
                // to the barcode-error ending.
                default:
                    if (type == BarCodeType.Others)
                    {
                        Sounder.Warning();
                        lblShowErrorMsg.Text = "未知条形码";
                        return false;
                    }
                    break;
            }
            Sounder.Warning();
            lblShowErrorMsg.Text = "条码错误";
            return false;
        }

        //校验包签号码是否符合规则_2017.2.16
        private bool ValidScanBagCode(string packageNo)
        {
            // Loads the bag from the server and makes it current. The unpacking place comes from
            // the server, else from the cache, else it stays open; the bag's piece count and
            // weight seed the counters; and a change of bag clears the waybill and, unless locked,
            // the typed weight. The bag box is then disabled and the totals redrawn. The method
            // returns false only when the call fails or is rejected.
            var apiResult = TakingAndBuildPackageService.CheckPackage(new PackageValidateInput() {ContainerNo = packageNo });
            // A null response or an empty code counts as a failed call, which is reported apart
            // from a rejection that carries a message.
            if (string.IsNullOrWhiteSpace(apiResult?.code))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = "调用包签校验接口失败,请稍后重试.";
                return false;
            }
            // Since && binds tighter than ||, this means: rejected when the code is neither
            // success nor "record existed", or when Data is null. An existing bag is therefore
            // accepted.
            if (apiResult.code != PdaHttpStatus.SERVER_SUCCESS && apiResult.code != PdaHttpStatus.RECORD_EXISTED ||apiResult.Data==null)
            {
                Sounder.Warning();
                lblShowErrorMsg.Text= apiResult.message;
                return false;
            }

            packageNo = packageNo.Trim().ToUpper();

            //首先检验目的地
            if (!string.IsNullOrWhiteSpace(apiResult.Data.DestOrgCode)) 
            {
                // A destination from the server is cached and written to the box with triggers
                // off. Then the box, its select button and canSetTargetPlace are all locked.
                packageinfos[packageNo].DestOrgCode = apiResult.Data.DestOrgCode;
                this.txtTagPlaceCode.TriggersEnabled = false;
                this.txtTagPlaceCode.Text = apiResult.Data.DestOrgCode;
                this.txtTagPlaceCode.TriggersEnabled = true;
                this.txtTagPlaceCode.Enabled = this.btnSelectDesOrg.Enabled = canSetTargetPlace = false;
                // The name comes from the server first, then the cache, then master data by code.
                // Whichever is used is written back to the cache.
                if (!string.IsNullOrWhiteSpace(apiResult.Data.DestOrgName))
                {
                    this.txtTagPlaceName.Text = apiResult.Data.DestOrgName;
                }
                else if (packageinfos.Keys.Contains(packageNo) &&!string.IsNullOrWhiteSpace(packageinfos[packageNo].DestOrgName))
                {
                    this.txtTagPlaceName.Text = packageinfos[packageNo].DestOrgName;
                }
                else
                {
                    this.txtTagPlaceName.Text= OrgDataService.FindOrgName(apiResult.Data.DestOrgCode);
                }
                packageinfos[packageNo].DestOrgName = this.txtTagPlaceName.Text;
            }
            else if (packageinfos.Keys.Contains(packageNo) &&!string.IsNullOrWhiteSpace(packageinfos[packageNo].DestOrgCode))
            {
                // The server gave no destination but one is cached from an earlier save, so that
                // one is restored and locked in the same way.
                this.txtTagPlaceCode.TriggersEnabled = false;
                this.txtTagPlaceCode.Text = packageinfos[packageNo].DestOrgCode;
                this.txtTagPlaceName.Text = packageinfos[packageNo].DestOrgName;
                this.txtTagPlaceCode.TriggersEnabled = true;
                this.txtTagPlaceCode.Enabled = this.btnSelectDesOrg.Enabled = canSetTargetPlace = false;
            }
            else
            {
                // Neither source has a destination, so the operator may still choose the unpacking
                // place.
                this.txtTagPlaceCode.Enabled = this.btnSelectDesOrg.Enabled = canSetTargetPlace = true;
            }



             //记录当前包签操作总数量和总重量
            packageinfos[packageNo].InnerTotalNum = apiResult.Data.TotalNum;
            // Server totals replace both the cached and the on-screen counters, so rescanning a
            // bag shows the server's count, not the local one.
            packageinfos[packageNo].InnerTotalWeight = apiResult.Data.TotalWeight;
            innerTotal =  apiResult.Data.TotalNum;
            weightTotal =  apiResult.Data.TotalWeight;

            //包签更换的情况下再清空
            if(packageNo.ToUpper() != bagNo.ToUpper())
            {
                // A rescan of the same bag, compared case-insensitively, keeps the waybill and
                // weight fields; only a different bag clears them.
                bagNo = packageNo.Trim().ToUpper();
                this.txtWaybillNo.Text = string.Empty;
                // A locked typed weight survives the change of bag.
                if (!chkLockPkg.Checked) this.txtInputWeigh.Text = string.Empty;
                // The unpacking place is cleared only when neither the server nor the cache gave one.
                if (string.IsNullOrWhiteSpace(packageinfos[packageNo].DestOrgCode))
                {
                    this.txtTagPlaceCode.Text = this.txtTagPlaceName.Text = string.Empty;
                } 
            }

            // The bag box is disabled once a bag is loaded, so later bag changes come through the
            // scan box.
            this.txtPackageNo.Enabled = false;
             
            //刷新操作统计和操作统计分'包签件数'和'该网点总计件数'
            FreshSum(packageNo, scanTotal, innerTotal, weightTotal);

            return true;
        }

        //校验扫描的信息是否符合规范
        private bool ValidScanBillCode(string billCode)
        {
            // Checks one waybill against the local format rules, the server's bag-detail check,
            // material fees, the destination's sending-weight limit and, unless switched off, the
            // bagging rules. Along the way it fills CurrentDetailFromServer and, where not locked,
            // the destination, employee, customer and typed weight boxes. It returns true when the
            // waybill may be saved.
            string result = string.Empty;
            // Cleared first, so a failed check never leaves the previous waybill's server data for
            // BindValue or the record builder, and a check accepted without data leaves them the boxes.
            CurrentDetailFromServer = new CurrentPackageDetail();
            var service = new WaybillCheck();
            if (!service.IsNorrarelWaybillNo(billCode, true, false, AuthManager.AuthUserInfo.StationId, ref result))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text= result;
                return false;
            }

            // IoType and InFlag are sent as fixed strings, and the bag code is the raw trimmed
            // text of the bag box.
            var apiResult = TakingAndBuildPackageService.CheckPackageDetail(new PackageDetailValidateInput()
            {
                OrgCode =AuthManager.AuthUserInfo.StationCode,
                ContainerNo = this.txtPackageNo.Text.Trim(),
                WaybillNo = billCode,
                IoType = "01",
                InFlag = "false"
            });
            if (string.IsNullOrWhiteSpace(apiResult?.code))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text= "调用包明细校验接口失败,请稍后重试.";
                return false;
            }
            // Success and "662" are both accepted. Any other code is a rejection that shows the
            // server message, with a different sound for "604".
            if (apiResult.code != PdaHttpStatus.SERVER_SUCCESS && apiResult.code !="662")
            {
                if (apiResult.code == "604")
                {
                    Sounder.TongJi();
                }
                else
                {
                    Sounder.Warning();
                }
                lblShowErrorMsg.Text= apiResult.message;
                return false;
            }

            // "662" is accepted but marks the record through onlyPkgFlag and leaves the server
            // message on screen; SaveToServer keeps that message instead of clearing it.
            if (apiResult.code == PdaHttpStatus.SERVER_SUCCESS)
            {
                onlyPkgFlag = false;
            }
            else
            {
                onlyPkgFlag = true;
                lblShowErrorMsg.Text = $"{billCode}:{apiResult.message}";
            }


            
            if (apiResult.Data != null)
            {
                //校验物料是否欠费禁揽
                if (!this.CheckMeterCode(apiResult.Data.MeterialCode,billCode))
                {
                    return false;
                }


                //更新源数据
                string customerName = string.Empty;
                // The customer name lookup is best effort: failures are swallowed, and the name
                // then falls back to the CustomerId itself.
                try
                {
                    if (!string.IsNullOrWhiteSpace(apiResult.Data?.CustomerId))
                    {
                        customerName = CustomerService.FindSendCustomerNameByCode(apiResult.Data?.CustomerId);
                    }
                }
                catch
                {
                }

                // Weight defaults to 0 when the server gave none, which the record builder reads
                // as "use the screen weight".
                CurrentDetailFromServer = new CurrentPackageDetail()
                {
                    CustomerId = apiResult.Data?.CustomerId,
                    CustomerName = string.IsNullOrWhiteSpace(customerName) ? apiResult.Data?.CustomerId : customerName,
                    DesSrcOrg = apiResult.Data?.DesSrcOrg, 
                    EmpCode = apiResult.Data?.EmpCode, 
                    MeterialCode = apiResult.Data?.MeterialCode,
                    Weight =apiResult.Data?.Weight??0
                };
            }


            //接口返回目的网点
            if (!chkLockDesOrg.Checked)
            {
                // Each block below fills a box from the server only when its lock box is clear, so
                // a locked value survives every scan.
                if (!string.IsNullOrWhiteSpace(apiResult.Data?.DesSrcOrg))
                {
                    this.txtDesOrgCode.Text = apiResult.Data.DesSrcOrg;
                    try
                    {
                        this.txtDesOrgName.Text = OrgDataService.FindOrgName(apiResult.Data.DesSrcOrg);
                    }
                    catch
                    {
                    }
                }
            }

            //接口返回收派员信息
            if (!chkLockEmp.Checked)
            {
                if (!string.IsNullOrWhiteSpace(apiResult.Data?.EmpCode))
                {
                    this.txtEmpCode.Text = apiResult.Data.EmpCode;
                    try
                    {
                        this.txtEmpName.Text = UserDataService.FindUserByCode(apiResult.Data.EmpCode)?.Name;
                    }
                    catch
                    {
                    }
                }
            }

            //接口返回寄件客户代码
            if (!chkLockCustomer.Checked)
            {
                if (!string.IsNullOrWhiteSpace(apiResult.Data?.CustomerId))
                {
                    this.txtCustomer.Text = apiResult.Data?.CustomerId;
                    // The name reuses the value resolved into CurrentDetailFromServer above.
                    this.txtCustomerName.Text = CurrentDetailFromServer.CustomerName;
                }
            }

            //更新称入重  
            if (!chkLockPkg.Checked)
            {
                // A zero server weight leaves the typed weight as it is.
                if (apiResult.Data?.Weight != 0)
                {
                    this.txtInputWeigh.Text = apiResult.Data?.Weight.ToString("0.00");
                }
            }

            //检验发件量
            double.TryParse(this.txtWeighWeight.Text, out double num1);
            double.TryParse(this.txtInputWeigh.Text, out double num2);
            var maxnum = Math.Max(num1, num2);
            // The limit is checked against the destination org box and the larger screen weight,
            // after the server weight may have been copied into the typed box. Item2 holds the
            // limit shown in the message.
            var res1 = TakingAndBuildPackageService.CheckSendingWeight(this.txtDesOrgCode.Text.Trim(), maxnum);
            if (!res1.Item1)
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = $"单号:{billCode}重量超过目的网点{this.txtDesOrgCode.Text.Trim()}的最大派件重量{res1.Item2}KG！";
                return false;
            }

           
            //检测是否需要用户确认/是否需要中转  
            if (!chkCompare.Checked)
            {
                // A PACKAGE_DES_ORG business rule whose value is "FALSE", in any case, skips the
                // bagging-rule check and accepts the waybill.
                IList<OrgBusinessRuleInfo> bagRule=new OrgBusinessRuleDao().FindOrgBusinessRule(x => x.Keys== "PACKAGE_DES_ORG");
                if (bagRule != null && bagRule.Count > 0 && bagRule.First().Value.ToUpper()=="FALSE") return true;

                //校验规则
                string previewBagNoStr0 = this.txtPackageNo.Text.Trim().ToUpper();
                // A 12-character bag code starting with one of these four prefixes asks for rules
                // of package type "HK", and any other bag asks with an empty type. E.g.
                // "HZB123456789" qualifies and "HZB12345" does not.
                bool IsFlyPackage = (previewBagNoStr0.StartsWith("HZB")
                                     || previewBagNoStr0.StartsWith("HWB")
                                     || previewBagNoStr0.StartsWith("NHZ")
                                     || previewBagNoStr0.StartsWith("NHW")) && previewBagNoStr0.Length == 12;//飞机包规则


                var bagRules = new BagRuleDao().IsFilted(new BagRuleInfo()
                {
                    DestOrgCode = apiResult.Data?.DesSrcOrg,
                    ExeOrgCode = AuthManager.AuthUserInfo.StationCode,
                    PackageType = IsFlyPackage ? "HK" : ""
                });
                // No matching rule at all counts as a failure, not a pass.
                if (bagRules == null || bagRules.Count == 0)
                {
                    Sounder.Warning();
                    lblShowErrorMsg.Text = "无可用建包规则,请尝试一键检测基础资料后再操作!";
                    return false;
                }
                //如果当前编辑的包签不在锁定的(可用的)建包规则里
                if (!bagRules.Select(r => r.PackageOrgCode.ToUpper()).Contains(this.txtTagPlaceCode.Text.Trim().ToUpper()))
                {

                    // The unpacking place must be one of the rules' package orgs. Otherwise the
                    // distinct bag names of the matching rules are listed for the operator, and
                    // the wrong scan is reported to the server.
                    var strBagNos = bagRules.Select(r => r.BuildPageName.ToUpper()).Distinct();

                    Sounder.Warning();
                    lblShowErrorMsg.Text = $"当前运单应该建入以下包中：\r\n{String.Join(",", strBagNos)}";
                    TakingAndBuildPackageService.UploadErrorTakingInfo(this.txtPackageNo.Text.Trim(),billCode, "01", $"建包错误,包目的地:{this.txtTagPlaceCode.Text}", "657");

                    return false;
                }
            }
            return true;
        }
        //物料所属网点欠费禁揽校验
        private bool CheckMeterCode(string meterialCode,string waybillNo)
        {
            // An empty material code passes. Otherwise the material's station must be allowed to
            // take, or the scan is reported and refused.
            if (!string.IsNullOrWhiteSpace(meterialCode))
            {
                if (!IsCanNotTaking.CheckMaterialCanTaking(meterialCode))
                {
                    Sounder.Warning();
                    lblShowErrorMsg.Text = $"当前单号物料所属网点:{meterialCode}因欠费已禁揽";
                    TakingAndBuildPackageService.UploadErrorTakingInfo(this.txtPackageNo.Text.Trim().ToUpper(),waybillNo, "01", $"物料所属网点:{meterialCode}因欠费已禁揽", "655");
                    return false;
                }
            }
            return true;
        }
        //判断网点是否可寄件代码_2017.2.15
        private bool IsCannotSend(string stationCode)
        {
            // Returns true when the station's IsStopSend flag is "Y"; a code missing from master
            // data has no flag and is not refused.
            StationInfo info = OrgDataService.FindOrgByCode(stationCode);
            if (info?.IsStopSend == "Y")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Starts the statistics clock on the first save whatever status is passed, and saves only
        /// when status is true.
        /// </summary>
        private void Save(bool status)
        {
            StartOperationSite();
            if (status)
            {
                SaveToServer();
            }
        }

        /// <summary>
        /// Turns the current fields into a stored record. The grid row is added first, then
        /// packageBiz stores it. On success the scan and waybill boxes and every unlocked box are
        /// cleared, the bag's place is locked and the counters move on. If storing fails, the row
        /// stays in the grid and an error is shown; exceptions play a failure sound and go to
        /// CommonUI.
        /// </summary>
        private void SaveToServer()
        {
            try
            {
                var DetailInfo = this.CurrentPackageDetailInfo;
                if (DetailInfo == null)
                {
                    this.txtScan.SelectAll();
                    return;
                }

                // While onlyPkgFlag is set, the server's note from the detail check stays visible.
                if(!onlyPkgFlag) lblShowErrorMsg.Text =string.Empty;

                // The property's check only rejects zero, so a negative weight reaches this point
                // and is refused here.
                if (DetailInfo.Weight < 0)
                {
                    lblShowErrorMsg.Text = "称入重或者输入不能为负数！";
                    return;
                }
                // Inserted at the top so the newest record shows first.
                SourceList.Insert(0, DetailInfo);
                // Trims the list once it goes past 500: at 501 rows, RemoveRange(300, 201) leaves
                // the newest 300. Only the grid list is trimmed; stored records are not touched
                // here.
                if (SourceList.Count > 500)
                {
                    SourceList.RemoveRange(300, SourceList.Count - 300);
                }
                grdPackageInfo.RefreshDataSource();
                // Stored through packageBiz; its upload outcome arrives later through DoRefresh
                // and is matched by Id.
                if (packageBiz.AddPackageDetailInfo(DetailInfo))
                {
                    if (soundSuss)
                    {
                        Sounder.Success();
                    }
                    //清空扫描框
                    this.txtWaybillNo.Text = this.txtScan.Text = string.Empty;
                    if (!chkLockDesOrg.Checked) this.txtDesOrgCode.Text = this.txtDesOrgName.Text = string.Empty;
                    if (!chkLockEmp.Checked) this.txtEmpCode.Text = this.txtEmpName.Text = string.Empty;
                    if (!chkLockCustomer.Checked) this.txtCustomer.Text = this.txtCustomerName.Text = string.Empty;
                    if (!chkLockPkg.Checked) this.txtInputWeigh.Text = string.Empty;

                    //统计信息
                    if (string.IsNullOrWhiteSpace(packageinfos[DetailInfo.ContainerNo].DestOrgCode))
                    {
                        // First record into a bag whose cache has no destination: the server's
                        // seed counts are dropped, counting starts again from this record, and the
                        // bag takes the record's destination so that FreshSum now counts it.
                        innerTotal = 0;
                        weightTotal = 0;
                        packageinfos[DetailInfo.ContainerNo].DestOrgCode = DetailInfo.DestOrgCode;
                        packageinfos[DetailInfo.ContainerNo].DestOrgName = DetailInfo.DestOrgName;
                    }
                    // After the first save into a bag, its unpacking place can no longer be
                    // changed.
                    this.txtTagPlaceCode.Enabled = this.btnSelectDesOrg.Enabled = canSetTargetPlace = false;
                    // The pre-increments pass the new values. E.g. scanTotal 4, innerTotal 2,
                    // weightTotal 5.0 and a 1.5 kg record pass 5, 3 and 6.5.
                    FreshSum(DetailInfo.ContainerNo, ++scanTotal, ++innerTotal, weightTotal += DetailInfo.Weight);
                }
                else
                {
                    Sounder.Failed();
                    this.lblShowErrorMsg.Text = $"{DetailInfo.WaybillNo}\r\n保存数据失败!";
                    this.txtScan.SelectAll();
                }
            }
            catch (Exception exp)
            {
                Sounder.Failed();
                CommonUI.HandleUIException(exp);
            }
        }
        #endregion


        //窗体载入
        private void FrmTakingAndBuild_Load(object sender, EventArgs e)
        {

            //开启上传线程
            ThreadHelper.CreateInstance().Init<UploadTakingAndBuildThread>(1);
            //绑定服务端结果处理事件
            ThreadHelper.CreateInstance().Event<UploadTakingAndBuildThread>(DoRefresh);
            // The upload thread is set up with Init, bound to DoRefresh for results and started.
            // This runs before the try, so a failure in the setup below does not stop it.
            ThreadHelper.CreateInstance().Start<UploadTakingAndBuildThread>();


            try
            {
                //初始化输入框配置
                InputSettings.BuildDefaultConfigAndSave();

                // Init must run first because it creates packageBiz and SourceList, which scans
                // rely on; the scale and the statistics follow. Any exception is only logged and
                // leaves the form open.
                Init();
                GetWeighWeight();
                InitOperationSite();//初始化操作统计信息，调用统一服务端统计信息
            }
            catch (Exception exp)
            {
                Logger.Write("初始化窗体" + this.Name + "报错：" + exp);
            }
        }

        //刷新处理结果
        private void DoRefresh(object item)
        {
            // Takes upload results and copies UploadStatus, UploadResult and UploadTime onto the
            // grid rows with the same Id, then refreshes the grid. Anything that is not a
            // non-empty list only triggers the refresh. Nothing runs before the window handle
            // exists, because Invoke needs it.
            Action action=new Action(() =>
             {
                 var uploadResult =item as IList<OpRecordTakingAndBuildPackage>;
                 if(uploadResult!=null&&uploadResult.Count>0 )
                 {

                     #region 取ID交集
                     var ids = from c in uploadResult
                         select c.Id;

                     // For each result, the rows whose Id is in the batch are scanned and only the
                     // row with the matching Id is updated; rows already trimmed from SourceList
                     // are simply not found.
                     foreach (var r in uploadResult)
                     {
                         var oldInfos = from s in SourceList
                             where ids.Contains(s.Id)
                             select s;
                         foreach (var o in oldInfos)
                         {
                             if (o.Id == r.Id)
                             {
                                 o.UploadStatus = r.UploadStatus;
                                 o.UploadResult = r.UploadResult;
                                 o.UploadTime = r.UploadTime;
                             }
                         }
                     }
                     #endregion
                 }
                 grdPackageInfo.RefreshDataSource();
             });

             if (this.IsHandleCreated)
             {
                 this.Invoke(action);
             }

        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void FrmTakingAndBuild_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unhooks from the statistics helper and stops the upload thread. Failures are
            // ignored, so closing always completes.
            try
            {
                //关闭定时器
                OperationSiteHelper.Instance.RefreshOperSiteInfo -=
                     Instance_RefreshOperSiteInfo;
                OperationSiteHelper.Instance.UnRegister(this);

                //关闭上传线程
                ThreadHelper.CreateInstance().Stop<UploadTakingAndBuildThread>();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Picks a station from the list form into the unpacking place boxes.
        /// </summary>
        private void btnSelectDesOrg_Click(object sender, EventArgs e)
        {

            using (FrmStationList frm = new FrmStationList())
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    this.txtTagPlaceCode.Text = frm.StationCode;
                    this.txtTagPlaceName.Text = frm.StationName;
                }
            }

        }

        /// <summary>
        /// Picks a station into the destination org boxes and returns focus to the scan box.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            using (FrmStationList frm = new FrmStationList())
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    txtDesOrgCode.Text = frm.StationCode;
                    txtDesOrgName.Text = frm.StationName;
                    this.txtScan.Focus();
                }
            }
        }

        private void btnSelectEmp_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmUserList())
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    this.txtEmpCode.Text = frm.AutoCompleteCode;
                    this.txtEmpName.Text = frm.AutoCompleteName;
                    this.txtScan.Focus();
                }
            }
        }

        private void btnSelectCustomer_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmCustomerList())
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    this.txtCustomer.Text = frm.CustomerCode;
                    this.txtCustomerName.Text = frm.CustomerName;
                    this.txtScan.Focus();
                }
            }
        }

        /// <summary>
        /// Deletes one record, chosen by a selected grid row, by a waybill typed into the scan box,
        /// or by both when they agree. A record whose status is NoUpload or Uploaded is deleted on
        /// the server first and kept if that fails; records in other states are removed only
        /// locally. Every path asks for confirmation.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // A failed TimeCheck of the local clock against CoreTime.SystemTime stops the delete.
            if (!Utils.TimeCheck(DateTime.Now, CoreTime.SystemTime)) return;
            
            try
            {
                var slctIDRows = this.grvDataList.GetSelectedRows();
                if (string.IsNullOrWhiteSpace(this.txtScan.Text) && slctIDRows.Length == 0)
                {
                    Sounder.Warning();
                    lblShowErrorMsg.Text= "请选择需要删除的数据!";
                    return;
                }


                if (string.IsNullOrWhiteSpace(this.txtScan.Text) && slctIDRows.Length != 0)
                {
                    if (CommonUI.ShowQuestionMessageBox("你真的确定执行删除操作吗？") == DialogResult.Yes)
                    {
                        // Only the first selected row is used; SelectionChanged keeps the
                        // selection to one row.
                        var details = this.grvDataList.GetRow(slctIDRows[0]) as OpRecordTakingAndBuildPackage;
                        if (details.UploadStatus == (int)UploadStatus.NoUpload || details.UploadStatus == (int)UploadStatus.Uploaded)
                        {
                            if(!DeleteDetail(details))
                            {
                                return;
                            }
                        }
                        DeleteLocalData(details);
                    }
                }
                else if (!string.IsNullOrWhiteSpace(this.txtScan.Text) && slctIDRows.Length == 0)
                {
                    if (CommonUI.ShowQuestionMessageBox("你真的确定执行删除操作吗？") == DialogResult.Yes)
                    {
                        string errorMessage = string.Empty;
                        //验证扫描的正确性_2017.13
                        string websiteWaybillNo = this.txtScan.Text.Trim().ToUpper();
                        // The typed waybill goes through the same format rules as a scan before
                        // the local store is searched by waybill.
                        if (!new WaybillCheck().IsNorrarelWaybillNo(websiteWaybillNo, true, false, AuthManager.AuthUserInfo.StationId, ref errorMessage))
                        {
                            Sounder.Warning();
                            CommonUI.ShowErrorMessageBox(errorMessage);
                            return;
                        }

                        //检索出本地对应的组织码信息
                        OpRecordTakingAndBuildPackage searchDetail = packageBiz.SearchDetailByCode(websiteWaybillNo);
                        if (searchDetail == null)
                        {
                            Sounder.Warning();
                            lblShowErrorMsg.Text = $"{websiteWaybillNo}\r\n当前输入的运单号在本地不存在揽建合一操作记录!";
                            this.txtScan.SelectAll();
                            return;
                        }

                        if (searchDetail.UploadStatus == (int)UploadStatus.NoUpload || searchDetail.UploadStatus == (int)UploadStatus.Uploaded)
                        {
                            if (!DeleteDetail(searchDetail))
                            {
                                return;
                            }
                        }
                        DeleteLocalData(searchDetail);
                    }
                }
                else if (!string.IsNullOrWhiteSpace(this.txtScan.Text) && slctIDRows.Length != 0)
                {
                    OpRecordTakingAndBuildPackage gridData = this.grvDataList.GetRow(slctIDRows[0]) as OpRecordTakingAndBuildPackage;
                    // When both are given they must name the same waybill, compared with the
                    // upper-cased scan text; otherwise nothing is deleted.
                    if (this.txtScan.Text.Trim().ToUpper() !=gridData?.WaybillNo)
                    {
                        Sounder.Warning();
                        lblShowErrorMsg.Text = "每次只能删除一条数据！选择框与扫描区数据不能同时删除!";
                        this.txtScan.SelectAll();
                        return;

                    }
                    if (CommonUI.ShowQuestionMessageBox("你真的确定执行删除操作吗？") == DialogResult.Yes)
                    {
                        if (gridData.UploadStatus == (int)UploadStatus.NoUpload || gridData.UploadStatus == (int)UploadStatus.Uploaded)
                        {
                            if (!DeleteDetail(gridData))
                            {
                                return;
                            }
                        }
                        DeleteLocalData(gridData);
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
        /// Asks the server to delete the record and returns true only on the success code. The
        /// server message is shown either way, and a null response is reported as a failed call.
        /// </summary>
        private bool DeleteDetail(OpRecordTakingAndBuildPackage detail)
        {
            var resFormServer = TakingAndBuildPackageService.DeletePackageDetail(detail);
            if (resFormServer == null)
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = $"尝试删除服务端数据失败,请稍后重试\r\n单号:{detail.WaybillNo}";
                return false;
            }
            bool flag = resFormServer.code == PdaHttpStatus.SERVER_SUCCESS;
            if (!flag)
            {
                Sounder.Warning();
                txtScan.SelectAll();
            }
            lblShowErrorMsg.Text = resFormServer.message;
            return flag;
        }

        /// <summary>
        /// Removes the grid row with the same Id, if there is one, and takes one piece and its
        /// weight off the counters of its bag. It then deletes the stored record by Id, logging any
        /// failure, and plays the success sound in every case.
        /// </summary>
        private void DeleteLocalData(OpRecordTakingAndBuildPackage detail)
        {
            if (SourceList?.Count > 0 && SourceList.Any(p => p.Id == detail.Id))
            {
                OpRecordTakingAndBuildPackage gridDataInfo = SourceList.First(p => p.Id == detail.Id);
                SourceList.Remove(gridDataInfo);
                var containerNo = gridDataInfo.ContainerNo;
                if (containerNo.ToUpper() == bagNo)
                {
                    // The pre-decrements pass the new values. E.g. scanTotal 5, innerTotal 3,
                    // weightTotal 6.5 and a 1.5 kg row pass 4, 2 and 5.0.
                    FreshSum(containerNo, --scanTotal, --innerTotal, weightTotal -= gridDataInfo.Weight);
                }
                else
                {
                    // A row of another bag comes off that bag's cache entry, and the current
                    // bag's counters are redrawn unchanged.
                    packageinfos[containerNo.ToUpper()].InnerTotalNum--;
                    packageinfos[containerNo.ToUpper()].InnerTotalWeight -= gridDataInfo.Weight;
                    FreshSum(bagNo, --scanTotal, innerTotal, weightTotal);
                }
                grdPackageInfo.RefreshDataSource();
            }
            //根据运单号码和扫描类型删除原来的操作
            try
            {
                packageBiz.DeletePackageDetailByIds(new string[] { detail.Id });
            }
            catch (Exception ex)
            {
                Logger.Write(ex.ToString());
            }
            Sounder.Success();
            txtScan.SelectAll();
        }


        /// <summary>
        /// Fills the code and name from an autocomplete pick, with triggers off while the code text
        /// is set, then returns focus to the scan box. The three handlers below do the same for
        /// destination, employee and customer.
        /// </summary>
        private void txtTagPlaceCode_ItemSelected(object obj)
        {
            try
            {
                StationInfo entry = obj as StationInfo;
                if (entry != null)
                {
                    this.txtTagPlaceCode.TriggersEnabled = false;
                    this.txtTagPlaceCode.Text = entry.Code;
                    this.txtTagPlaceName.Text = entry.Name;
                    this.txtTagPlaceCode.TriggersEnabled = true;
                    this.txtScan.Focus();
                }
            }
            catch (Exception ex)
            {
                Sounder.Failed();
                CommonUI.HandleUIException(ex);
            }
        }

        void txtDesOrgCode_ItemSelected(object obj)
        {
            try
            {
                StationInfo entry = obj as StationInfo;
                if (entry != null)
                {
                    this.txtDesOrgCode.TriggersEnabled = false;
                    this.txtDesOrgCode.Text = entry.Code;
                    this.txtDesOrgName.Text = entry.Name;
                    this.txtDesOrgCode.TriggersEnabled = true;
                    this.txtScan.Focus();
                }
            }
            catch (Exception ex)
            {
                Sounder.Failed();
                CommonUI.HandleUIException(ex);
            }
        }

        void txtEmpCode_ItemSelected(object obj)
        {
            try
            {
                EmployeeInfo entry = obj as EmployeeInfo;
                if (entry != null)
                {
                    this.txtEmpCode.TriggersEnabled = false;
                    this.txtEmpCode.Text = entry.Code;
                    this.txtEmpName.Text = entry.Name;
                    this.txtEmpCode.TriggersEnabled = true;
                    this.txtScan.Focus();
                }
            }
            catch (Exception ex)
            {
                Sounder.Failed();
                CommonUI.HandleUIException(ex);
            }
        }

        void txtCustomer_ItemSelected(object obj)
        {
            try
            {
                CustomerInfo entry = obj as CustomerInfo;
                if (entry != null)
                {
                    this.txtCustomer.TriggersEnabled = false;
                    this.txtCustomer.Text = entry.Code;
                    this.txtCustomerName.Text = entry.Name;
                    this.txtCustomer.TriggersEnabled = true;
                    this.txtScan.Focus();
                }
            }
            catch (Exception ex)
            {
                Sounder.Failed();
                CommonUI.HandleUIException(ex);
            }
        }


        /// <summary>
        /// 清空按钮事件
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {

            // Clears every code, name, bag, waybill and scan box and the message. The weight
            // boxes, lock boxes, bag cache, counters and bagNo stay as they are.
            this.txtCustomerName.Text = this.lblShowErrorMsg.Text = this.txtCustomer.Text = this.txtEmpName.Text = this.txtEmpCode.Text = this.txtDesOrgName.Text = this.txtDesOrgCode.Text = this.txtTagPlaceName.Text = this.txtTagPlaceCode.Text = this.txtWaybillNo.Text = this.txtPackageNo.Text = this.txtScan.Text = string.Empty;
            this.txtEmpCode.Enabled = this.txtCustomer.Enabled = true;
            this.txtDesOrgCode.Enabled =this.txtTagPlaceCode.Enabled= true;
           this.txtScan.Focus();

        }

        /// <summary>
        /// The lock box can be used only while its code box has text, and emptying the code also
        /// unlocks it, so a lock never holds an empty value. The next three handlers apply the same
        /// rule to employee, customer and typed weight.
        /// </summary>
        private void txtDesOrgCode_EditValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(this.txtDesOrgCode.Text))
            {
                chkLockDesOrg.Checked = false;
                chkLockDesOrg.Enabled = false;
            }
            else
            {
                chkLockDesOrg.Enabled = true;
            }
        }

        /// <summary>
        /// 收派员资料TextBox代码框
        /// </summary>
        private void txtEmpCode_EditValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(this.txtEmpCode.Text))
            {
                chkLockEmp.Checked = false;
                chkLockEmp.Enabled = false;
            }
            else
            {
                chkLockEmp.Enabled = true;
            }
        }

        private void txtCustomer_EditValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(this.txtCustomer.Text))
            {
                chkLockCustomer.Checked = false;
                chkLockCustomer.Enabled = false;
            }
            else
            {
                chkLockCustomer.Enabled = true;
            }
        }

        private void txtInputWeigh_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(this.txtInputWeigh.Text))
            {
                chkLockPkg.Checked = false;
                chkLockPkg.Enabled = false;
            }
            else
            {
                chkLockPkg.Enabled = true;
            }
        }

        /// <summary>
        /// On leaving the box, an empty code clears the name, an unknown code clears both code and
        /// name, and a known code is replaced by the master-data code and name. The next three
        /// handlers do the same for destination, employee and customer.
        /// </summary>
        private void txtTagPlaceCode_Leave(object sender, EventArgs e)
        {
            string tagPlaceCode = this.txtTagPlaceCode.Text.Trim();
            if (string.IsNullOrWhiteSpace(tagPlaceCode))
            {
                this.txtTagPlaceName.Text = string.Empty;
                return;
            }

            var tagStationInfo = OrgDataService.FindOrgByCode(tagPlaceCode);
            if (tagStationInfo == null)
            {
                this.txtTagPlaceCode.Text = this.txtTagPlaceName.Text = string.Empty;
                return;
            }
            this.txtTagPlaceCode.Text = tagStationInfo.Code;
            this.txtTagPlaceName.Text = tagStationInfo.Name;
        }

        private void txtDesOrgCode_Leave(object sender, EventArgs e)
        {
            string desorgcode = this.txtDesOrgCode.Text.Trim();
            if (string.IsNullOrWhiteSpace(desorgcode))
            {
                this.txtDesOrgName.Text = string.Empty;
                return;
            }

            var tagStationInfo = OrgDataService.FindOrgByCode(desorgcode);
            if (tagStationInfo == null)
            {
                this.txtDesOrgCode.Text = this.txtDesOrgName.Text = string.Empty;
                return;
            }
            this.txtDesOrgCode.Text = tagStationInfo.Code;
            this.txtDesOrgName.Text = tagStationInfo.Name;
        }

        private void txtEmpCode_Leave(object sender, EventArgs e)
        {
            string empcode = this.txtEmpCode.Text.Trim();
            if (string.IsNullOrWhiteSpace(empcode))
            {
                this.txtEmpName.Text = string.Empty;
                return;
            }

            var tagStationInfo = UserDataService.FindUserByCode(empcode);
            if (tagStationInfo == null)
            {
                this.txtEmpCode.Text = this.txtEmpName.Text = string.Empty;
                return;
            }
            this.txtEmpCode.Text = tagStationInfo.Code;
            this.txtEmpName.Text = tagStationInfo.Name;
        }

        private void txtCustomer_Leave(object sender, EventArgs e)
        {
            string code = this.txtCustomer.Text.Trim();
            if (string.IsNullOrWhiteSpace(code))
            {
                this.txtCustomerName.Text = string.Empty;
                return;
            }

            // Customers are matched by exact code in the full list from FinCustomer, and the typed
            // code is kept as entered.
            var tagStationInfo = CustomerService.FinCustomer().FirstOrDefault(c=>c.code==code);
            if (tagStationInfo == null)
            {
                this.txtCustomer.Text = this.txtCustomerName.Text = string.Empty;
                return;
            }
            this.txtCustomer.Text = code;
            this.txtCustomerName.Text = tagStationInfo.Name;
        }

        #region 扫描条码
        /// <summary>
        /// Only an Enter that is not already handled starts a scan. The finally block returns focus
        /// to the scan box and selects its text on every path, early returns included.
        /// </summary>
        private void txtScan_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode && !e.Handled)
            {
                try
                {
                    // Reset for each scan; the overweight check may turn it off for this scan.
                    soundSuss = true;
                    //清空之前错误提示
                    this.lblShowErrorMsg.Text = string.Empty;
                    // A failed TimeCheck of the local clock against CoreTime.SystemTime ignores
                    // the scan.
                    if (!Utils.TimeCheck(DateTime.Now, CoreTime.SystemTime)) return;
                    if (this.txtScan.Text.Contains("*"))
                    {
                        // Cuts off everything from the first '*'; e.g. "ABC123*2" becomes
                        // "ABC123". A scan that starts with '*' becomes empty and is refused
                        // below.
                        this.txtScan.Text = this.txtScan.Text.ToUpper().Substring(0, this.txtScan.Text.ToUpper().IndexOf("*", StringComparison.Ordinal));
                    }
                    if (string.IsNullOrWhiteSpace(this.txtScan.Text))
                    {
                        lblShowErrorMsg.Text = "条码错误！";
                        Sounder.Warning();
                        return;
                    }
                    // The classification decides every later branch in CheckActivedMaterial and
                    // BindValue.
                    BarCodeType type = BarcodeHelper.GetBarCodeTypeSmall(this.txtScan.Text.Trim());
                    //检查是否是未使用物料
                    if (!CheckActivedMaterial(txtScan, type))
                    {
                        this.txtScan.SelectAll();
                        return;
                    }
                    // Every successful bind, not only waybills, goes on to the duplicate check and
                    // CanSave. After a save the waybill box is empty, so CanSave blocks another
                    // save until the next waybill arrives.
                    if (BindValue(type))
                    {
                        //先调用检验数据因为会校验扫描的运单是否存在服务端
                        if (!PreValidation()) return;
                        this.txtScan.Text = string.Empty;
                        if (CanSave())
                        {
                            Save(true);
                        }
                    }
                    else
                    {
                        this.txtScan.SelectAll();
                    }
                }
                finally
                {
                    this.txtScan.Focus();
                    this.txtScan.SelectAll();
                }
            }
        }

        //绑定输入的值
        private bool BindValue(BarCodeType bct)
        {
            // Copies a classified scan into its field. A waybill needs a destination org and an
            // employee, taken from the server data or the boxes. A station code sets the unpacking
            // place when that is empty, and otherwise sets the destination org after a stop-send
            // check. Employee and customer codes fill their boxes, with names looked up through
            // BaseCommon. Material-type and unknown codes return false.
            string enterInfo = this.txtScan.Text.ToUpper();
            string valueName = string.Empty;
            bool isMatchCode;

            switch (bct)
            {
                case BarCodeType.Others:
                    Sounder.Warning();
                    lblShowErrorMsg.Text = "未知条形码";
                    return false;
                case BarCodeType.WaybillCode:
                case BarCodeType.StandardWaybillCode:
                case BarCodeType.OfflineWaybillCode:
                case BarCodeType.TrunkWaybillCode:
                case BarCodeType.ThirdPartyWaybillCode:
                    //检验网点和作业员
                    if (string.IsNullOrEmpty(CurrentDetailFromServer.DesSrcOrg) && string.IsNullOrEmpty(this.txtDesOrgCode.Text))
                    {
                        Sounder.Warning();
                        lblShowErrorMsg.Text = "目的网点不能为空";
                        return false;
                    }
                    else if (string.IsNullOrEmpty(CurrentDetailFromServer.EmpCode) && string.IsNullOrEmpty(this.txtEmpCode.Text))
                    {
                        Sounder.Warning();
                        lblShowErrorMsg.Text ="收派员不能为空";
                        return false;
                    }
                   
                    this.txtWaybillNo.Text = enterInfo;
                    return true;
                case BarCodeType.PackageNo:
                    Sounder.BaoQian();
                    this.txtPackageNo.Text  = enterInfo;//包签代码
                    return true;
                case BarCodeType.BagPullCode:
                    // One barcode type feeds two fields: the first station scan sets the unpacking
                    // place, and later ones set the destination org.
                    if (string.IsNullOrWhiteSpace(this.txtTagPlaceCode.Text))
                    {
                        this.txtTagPlaceCode.Text = enterInfo;
                        valueName = BaseCommon.GetValueByCode(bct, enterInfo, out isMatchCode);
                        if (isMatchCode)
                        {
                            this.txtTagPlaceName.Text = valueName;
                            Sounder.Chai();
                        }
                    }
                    else
                    {
                        // A destination that has stopped sending is refused with a dialog and
                        // reported to the server against the current bag.
                        if (IsCannotSend(enterInfo))
                        {
                            Sounder.CantTaking();
                            CommonUI.ShowErrorMessageBox("目的网点已停止派件！");
                            TakingAndBuildPackageService.UploadErrorTakingInfo(this.txtPackageNo.Text.Trim().ToUpper(),enterInfo, "01", "目的网点已停止派件", "656");
                            return false;
                        }
                        this.txtDesOrgCode.Text = enterInfo;
                        valueName = BaseCommon.GetValueByCode(bct, enterInfo, out isMatchCode);
                        if (isMatchCode)
                        {
                            this.txtDesOrgName.Text = valueName;
                            Sounder.MuDiPlace();
                        }
                    }
                    return true;
                case BarCodeType.Employee:
                    this.txtEmpCode.Text = enterInfo;
                    valueName = BaseCommon.GetValueByCode(bct, enterInfo, out isMatchCode);
                    if (isMatchCode)
                    {
                        this.txtEmpName.Text = valueName;
                        Sounder.Employee();
                    }
                    return true;
                case BarCodeType.CustomerCode:
                    this.txtCustomer.Text = enterInfo;
                    valueName = BaseCommon.GetValueByCode(bct, enterInfo, out isMatchCode);
                    if (isMatchCode)
                    {
                        this.txtCustomerName.Text = valueName;
                    }
                    // Customer scans play the success sound whether or not a name was found.
                    Sounder.Success();
                    return true;
                //添加一条，扫描为物料必须不让其保存
                case BarCodeType.MaterialCode:
                case BarCodeType.TransferCode:
                case BarCodeType.RepairCode:
                case BarCodeType.RebackCode:
                case BarCodeType.BatchMaterial:
                    return false;
                default:
                    return false;
            }

        }
        
        //验证输入的合法性
        private bool CanSave()
        {
            // A record can be saved only when the unpacking place, waybill, destination org and
            // employee boxes are filled; customer and weight are not required here.
            return !(string.IsNullOrWhiteSpace(this.txtTagPlaceCode.Text) || string.IsNullOrWhiteSpace(this.txtWaybillNo.Text) || string.IsNullOrWhiteSpace(this.txtTagPlaceCode.Text) || string.IsNullOrWhiteSpace(this.txtDesOrgCode.Text) || string.IsNullOrWhiteSpace(this.txtEmpCode.Text) );
        }
        #endregion

        //根据记录记录返回的状态来进行处理
        private void grvDataList_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Colours the status column by upload state: blue for NoUpload, green for Uploaded,
            // red for NoUploadFail; any other value keeps the default colour. The cell's text is
            // read with short.Parse.
            if (!string.IsNullOrEmpty(e.Column.Name) && e.Column.Name == "colState")
            {
                if (grvDataList.GetRowCellValue(e.RowHandle, e.Column) != null && grvDataList.GetRowCellValue(e.RowHandle, e.Column)!= DBNull.Value)
                {
                    object value = grvDataList.GetRowCellValue(e.RowHandle, e.Column);
                    if (value != null)
                        switch (short.Parse(value.ToString()))
                        {
                            case (short)UploadStatus.NoUpload:
                                e.Appearance.ForeColor = Color.Blue;
                                break;
                            case (short)UploadStatus.Uploaded:
                                e.Appearance.ForeColor = Color.Green;
                                break;
                            case ((short)UploadStatus.NoUploadFail):
                                e.Appearance.ForeColor = Color.Red;
                                break;
                        }
                }
            }
        }
        //更新控件显示信息
        private void FreshSum(string packageNo,int totalNo,int inerNo,double inerWeight)
        {
            // Writes the bag's counts into the cache, then redraws the three totals and the
            // statistics count on the UI thread. In lblTotalNo the first number is the session
            // count and the second is the number of cached bags with a destination, e.g. "12/3".
            packageNo = packageNo.ToUpper();
            packageinfos[packageNo].InnerTotalNum = inerNo;
            packageinfos[packageNo].InnerTotalWeight = inerWeight;

            this.Invoke(new Action(() =>
            {
                this.lblInnerTotal.Text =inerNo.ToString();
                this.lblTotalNo.Text =string.Format("{0}/{1}",totalNo.ToString(), this.packageinfos.Count(p=>!string.IsNullOrWhiteSpace(p.Value.DestOrgCode)));
                this.lblWeightTotal.Text = inerWeight.ToString("0.00");
                RefreshInfo();//刷新操作统计侧边信息
            }));
        }
       
        /// <summary>
        /// Keeps at most one row selected in the checkbox grid. When an addition leaves more than
        /// one row selected, the selection is cleared and only the newly added row is kept; the
        /// delete logic relies on this.
        /// </summary>
        private void grvDataList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int currentRowHandle = e.ControllerRow;

            if (e.Action == CollectionChangeAction.Add
                && grvDataList.SelectedRowsCount > 1)
            {
                grvDataList.ClearSelection();
                grvDataList.SelectRow(currentRowHandle);
            }

        }

        /// <summary>
        /// Form-level shortcuts, seen before child controls because KeyPreview is on: F3 deletes,
        /// F5 clears the fields, and Escape or Enter returns focus to the scan box.
        /// </summary>
        private void FrmTakingAndBuild_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F3:
                    this.btnDelete_Click(this.btnDelete,EventArgs.Empty);
                    break;
                case Keys.F5:
                    this.btnCancel_Click(this.btnCancel,EventArgs.Empty);
                    break;
                case Keys.Escape:
                case Keys.Return:
                    this.txtScan.Focus();
                    break;
            }
        }

        /// <summary>
        /// Locking the destination asks for confirmation when a code is present and is undone when
        /// there is none. Any change rebuilds SwitchFlag.
        /// </summary>
        private void chkLockDesOrg_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLockDesOrg.Checked)
            {

                if (! string.IsNullOrEmpty(this.txtDesOrgCode.Text))
                {
                    var flag = CommonUI.ShowMessageBox("目的地为同一个代码，锁定需谨慎！", "提示", MessageBoxStyle.OKCancel);
                    this.chkLockDesOrg.Checked = flag == DialogResult.OK;
                }
                else
                {
                    chkLockDesOrg.Checked = false;
                }
            }
            this.BuildSwitch();
        }

        private void chkLockEmp_CheckedChanged(object sender, EventArgs e)
        {
            this.BuildSwitch();
        }

       
        private void chkLockPkg_CheckedChanged(object sender, EventArgs e)
        {
            this.BuildSwitch();
        }

        /// <summary>
        /// Turning the bagging-rule check off asks for confirmation. Refusing unchecks the box,
        /// which raises this handler again with Checked false. SwitchFlag is rebuilt either way.
        /// </summary>
        private void chkCompare_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCompare.Checked)
            {
                Sounder.Warning();
                if (CommonUI.ShowQuestionMessageBox("你确定要关闭建包规则开关吗?") != DialogResult.Yes)
                {
                    chkCompare.Checked = false;
                };
            }
            BuildSwitch();
        }

        /// <summary>
        /// Returns the part before the first '*', or the whole code if there is none; e.g.
        /// "BAG01*3" gives "BAG01".
        /// </summary>
        private string TimeLineSpliter(string code)
        {
            if (code.Contains("*"))
            {
                return code.Substring(0, code.IndexOf('*'));
            }
            return code;
        }

        #region 操作统计栏收放设置
        /// <summary>
        /// Collapses the statistics panel to 12 px and moves it right by 211 (223 - 12) while the
        /// counters panel widens by the same amount, so the right edge stays where it was. openList
        /// reverses these steps exactly.
        /// </summary>
        private void closeList_Click(object sender, EventArgs e)
        {
            grpSelfOpList.Width = 12;
            panelControl4.Width += 211;
            grpSelfOpList.Location = new Point(grpSelfOpList.Location.X + 211, grpSelfOpList.Location.Y);

            closeList.Visible = false;
            openList.Visible = true;
        }

        private void openList_Click(object sender, EventArgs e)
        {

            grpSelfOpList.Width = 223;
            panelControl4.Width -= 211;

            grpSelfOpList.Location = new Point(grpSelfOpList.Location.X - 211, grpSelfOpList.Location.Y);

            closeList.Visible = true;
            openList.Visible = false;
        }

        #endregion

        /// <summary>
        /// Builds SwitchFlag from four boxes in this order: typed-weight lock, destination lock,
        /// employee lock, rule check off. E.g. only the weight lock and rule check off gives
        /// "1001". The customer lock is not part of it.
        /// </summary>
        private void BuildSwitch()
        {
            string lockPkgSwtich = chkLockPkg.Checked ? "1" : "0";
            string lockDesOrgSwitch = chkLockDesOrg.Checked ? "1" : "0";
            string lockEmpSwitch = chkLockEmp.Checked ? "1" : "0";
            string checkSwitch=chkCompare.Checked?"1":"0";

            SwitchFlag = $"{lockPkgSwtich}{lockDesOrgSwitch}{lockEmpSwitch}{checkSwitch}";
        }
    }
}
