  /*
   * Runs a scan-and-print intake screen: the operator picks a code type (GXM, XKM or MIX), a
   * material and, for XKM, a province, then scans into txtScan, which dataValidation routes
   * through DataValidation_PreScan, DataValidation_CheckEvent and Save. Save reads the
   * OpRecordTakingInfo property, which checks the inputs, binds the code to an order through
   * ValidScanCode and BindViewData, and resolves the destination. Print then sends the label, and
   * AddTaking, on a background task, stores the record locally and inserts it at the top of the
   * static OpRecordTakingList shown in the grid. Two ThreadHelper threads call back into DoRefresh
   * and DoClear, and syncObj guards that list among them. The ranking panel works out throughput
   * from scannedTotal and StartTime, which the first save sets.
   */
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Drawing;
  using System.Linq;
  using System.Threading.Tasks;
  using System.Windows.Forms;
  using DevExpress.XtraEditors;
  using NORRAREL.Framework.Client.CoreManager;
  using NORRAREL.SubSystem.Common;
  using NORRAREL.SubSystem.Mdm.Client;
  using NORRAREL.SubSystem.Mdm.Contract;
  using NORRAREL.SubSystem.Mdm.Service;
  using NORRAREL.SubSystem.Service.Contract.Model;
  using NORRAREL.SubSystem.Model;
  using NORRAREL.Framework.Client.Net;
  using NORRAREL.Framework.Core;
  using NORRAREL.SecurityCenter.Core;
  using System.Collections.Concurrent;
  
  namespace NORRAREL.SubSystem.AliPayPrinter
  {
      /// <summary>
      /// 支付宝打印
      /// </summary>
      [View("/Printer/FrmTaking", Title = "支付宝打印")]
      public partial class FrmPrinterNew : FrmBase
      {
          /// <summary>
          /// Only builds the controls; everything that needs services or lookups waits for the Load
          /// and Shown handlers.
          /// </summary>
          public FrmPrinterNew()
          {
              InitializeComponent();
          }
  
          /// <summary>
          /// Static lock shared by every form instance and by the upload and clear callbacks; hold
          /// it whenever rows are added to or removed from OpRecordTakingList.
          /// </summary>
          private static object syncObj = new object();
          //任务列表
          public static IList<NewOpRecordTakingInfo> OpRecordTakingList { get; set; }
  
          /// <summary>
          /// 当前扫描个数
          /// </summary>
          int scannedTotal = 0;
          /// <summary>
          /// 服务器返回来的重量
          /// </summary>
          public static string serverWeight = string.Empty;
  
          /// <summary>
          /// 服务器返回来的更新时间
          /// </summary>
          public static string serverUpdateTime = string.Empty;
  
          /// <summary>
          /// 总重量
          /// </summary>
          double weightTotal = 0.00;
          /// <summary>
          /// 服务器返回来的目的地网点编号（检查目的地网点时使用）
          /// </summary>
          string serverDescOrgCode = string.Empty;
          /// <summary>
          /// 服务器返回来的目的地网点名称（检查目的地网点时使用）
          /// </summary>
          string serverDescOrgName = string.Empty;
  
          /// <summary>
          /// Print payload returned by the last successful binding. ValidScanCode clears it,
          /// BindViewData sets it, and Print sends it for GXM and MIX labels.
          /// </summary>
          private string printData = string.Empty;
  
          /// <summary>
          /// Local record store. It is created in the Shown handler, so any save, delete or lookup
          /// that runs before Shown finds it null.
          /// </summary>
          private OpRecordTakingBiz takingBiz;
  
          /// <summary>
          /// 数据验证
          /// </summary>
          private DataValidation dataValidation;
  
          #region 快递超市
          //开始时间
          private DateTime StartTime;
  
          //新空码物料
          Dictionary<string,string> xkmDic;
          //个性码
          Dictionary<string, string> gxmDic;
          //套组码
          Dictionary<string, string> tzmDic;
  
          /// <summary>
          /// Trimmed, upper-cased TypeCode of the selected code type, so one of "GXM", "XKM" or
          /// "MIX"; it is null when nothing is selected, and every string comparison on it is then
          /// false.
          /// </summary>
          private string CurrentMaterialType {
              get { return lueCodeFlag.EditValue?.ToString().Trim().ToUpper(); }
          }
  
          /// <summary>
          /// Province choices in the order they appear in lueProv after a leading placeholder; for
          /// XKM the chosen entry is sent as the bill number in ValidScanCode.
          /// </summary>
          private static string[] AliPayProvinces = new string[] { "新疆维吾尔自治区", "香港特别行政区", "澳门特别行政区", "西藏自治区", "广西壮族自治区", "宁夏回族自治区", "湖北省", "内蒙古自治区", "重庆", "四川省", "云南省", "陕西省", "河北省", "台湾省", "贵州省", "福建省", "青海省", "辽宁省", "江西省", "湖南省", "海南省", "甘肃省", "吉林省", "山西省", "安徽省", "黑龙江省", "浙江省", "山东省", "江苏省", "广东省", "天津", "北京", "上海", "河南省" };
          /// <summary>
          /// Order returned by the last successful binding. Print reads it field by field for XKM
          /// local printing, so a binding must have succeeded for the current scan first.
          /// </summary>
          private AlipayOrderItem serverItem;
          #endregion
  
          /// <summary>
          /// 已扫描单号缓存
          /// </summary>
          private List<ScanedCache> ScanedBills = new List<ScanedCache>();
  
          /// <summary>
          /// Set only by the first save. Until then StartTime keeps its default value and the
          /// ranking panel shows the placeholders from InitLocalOperationSiteInfo.
          /// </summary>
          private bool operationStarted = false;
          /// <summary>
          /// Length in seconds of the duplicate-scan window used by HasScanedIn5Seconds; the same
          /// value appears in the rejection message.
          /// </summary>
          private const int FrezenTime = 5;
          /// <summary>
          /// Guards ScanedBills, which HasScanedIn5Seconds both reads and prunes.
          /// </summary>
          private readonly Object checkerlocker = new Object();
          /// <summary>
          /// Each background worker is set up in the same order: Init with its argument, Event with
          /// the callback that runs on each cycle, then Start. The rest of the setup waits for
          /// Shown.
          /// </summary>
          private void FrmTakingNew_Load(object sender, EventArgs e)
          {
              //启动上传线程
              ThreadHelper.CreateInstance().Init<UploadTakingThread>(1);
              ThreadHelper.CreateInstance().Event<UploadTakingThread>(DoRefresh);
              ThreadHelper.CreateInstance().Start<UploadTakingThread>();
  
              //启动数据清理线程
              ThreadHelper.CreateInstance().Init<ClearTakingThread>(10 * 60);
              ThreadHelper.CreateInstance().Event<ClearTakingThread>(DoClear);
              ThreadHelper.CreateInstance().Start<ClearTakingThread>();
  
  
              // Runs once the form is visible. BindEvent and Init come before the list and store
              // are created, and an exception anywhere here is only logged, so the form can stay
              // open partly initialised.
              this.Shown += (ar1, ar2) =>
              {
                  try
                  {
                      //事件绑定
                      BindEvent();
                      Init();
  
                      // A fresh list each time the form is shown; DoRefresh, DoClear and AddTaking
                      // all work on whatever list this property holds at that moment.
                      OpRecordTakingList = new List<NewOpRecordTakingInfo>();
                      //任务保存
                      takingBiz = new OpRecordTakingBiz();
                      // Makes the grid display-only with no grouping and no alternate-row
                      // colouring, so the upload-status colours from grvDataList_RowCellStyle are
                      // the only row cues.
                      grvDataList.OptionsCustomization.AllowGroup = false;
                      grvDataList.OptionsBehavior.ReadOnly = true;
                      grvDataList.OptionsView.EnableAppearanceEvenRow = false;
                      grvDataList.OptionsView.EnableAppearanceOddRow = false;
                      ////显示顶排
                      grvDataList.OptionsView.ShowGroupPanel = false;
                      //绑定上传状态
                      C5.Common.Client.EnumBindHelper.InitRepositoryItemLookUpEdit(lueUploadStatus, typeof(UploadStatus));
  
                      //绑定根据类型改变颜色的事件
                      this.grvDataList.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(grvDataList_RowCellStyle);
  
                      //初始化实时绩效
                      InitOperationSite();
  
                      //写用户配置
                      InputSettings.BuildDefaultConfigAndSave();
                  }
                  catch (Exception ex)
                  {
                      // The error is written to the log only; the operator gets no message.
                      Logger.Write("初始化窗体" + this.Name + "报错：" + ex);
                  }
              };
          }
  
          #region 操作实时看板
  
          /// <summary>
          /// 初始化页面上的实时绩效情况
          /// </summary>
          private void InitOperationSite()
          {
              //拿本机数据
              InitLocalOperationSiteInfo();
              //初始化与服务器同步的数据
              InitRemoteOperationSiteInfo();
          }
          
          /// <summary>
          /// 只拿本机的服务数据
          /// </summary>
          private void InitLocalOperationSiteInfo()
          {
              // Placeholders for this machine, shown until the first save and the first ranking
              // response overwrite them.
              this.lblActionSiteName.Text = "本机";
              this.lblTotalTime.Text = "0小时0分";
              this.lblActionNo.Text = "0";
              this.lblAveNo.Text = "0件/小时";
          }
  
          /// <summary>
          /// 拿服务器的数据
          /// </summary>
          private void InitRemoteOperationSiteInfo()
          {
              // Hands the helper two callbacks: GetNowTotalInfo builds the request it sends, and
              // RefreshInfo updates the local labels. The helper decides when each one runs.
              OperationSiteHelper.Instance.Register(new OperSiteRequestConfigure()
              {
                  FrmBase = this,
                  ServerRequestCall = GetNowTotalInfo,
                  RefreshLocal = this.RefreshInfo,
              });
              // The site name and ranking subscription apply only when the helper is already
              // configured; otherwise the panel keeps the local placeholders, and "1/1" stays
              // until a server response arrives.
              if (OperationSiteHelper.Instance.IsSeted)
              {
                  this.lblActionSiteName.Text = OperationSiteHelper.Instance.OperationSiteSetting?.ActionSiteName;
                  this.lblMax.Text = string.Format("{0}件/小时", 0);
                  this.lblCurrOrder.Text = "1/1";
                  //注册服务端刷新
                  OperationSiteHelper.Instance.RefreshOperSiteInfo += Instance_RefreshOperSiteInfo;
              }
          }
  
          /// <summary>
          /// 开始操作开始时间
          /// </summary>
          /// <returns></returns>
          private void StartOperationSite()
          {
              // Only the first call does anything. It fixes StartTime from the shared system
              // clock, shows it, and starts the helper's reporting for this form; later saves
              // leave the start time unchanged.
              if (!operationStarted)
              {
                  StartTime = new DateTime(CoreTime.SystemTime.Ticks);
                  this.lblStartTime.Text = StartTime.ToString("yyyy-MM-dd HH:mm:ss");
                  operationStarted = true;
                  OperationSiteHelper.Instance.Start(this);
              }
          }
  
          /// <summary>
          /// Builds the throughput report. Scans per hour equals scannedTotal × 60 divided by the
          /// minutes since StartTime, rounded, so 45 scans in 30 minutes gives 45 × 60 / 30 = 90.
          /// Negative results are reported as 0.
          /// </summary>
          private OperSiteRequest GetNowTotalInfo()
          {
              //计算当前处理的平均效率
              var aveno = (int)Math.Round((this.scannedTotal * 60.00 + 0) / (CoreTime.SystemTime - this.StartTime).TotalMinutes,0);
              aveno = aveno < 0 ? 0 : aveno;
              return new OperSiteRequest()
              {
                  averagePerf = aveno,
                  opCode = "310",
                  macAddress = ComputerHelper.GetWireNetCardMac(),
                  opTotal = this.scannedTotal,
                  opStartTime = this.StartTime.ToString("yyyy-MM-dd HH:mm:ss")
              };
          }
  
          /// <summary>
          /// 刷新当前排名
          /// </summary>
          /// <param name="sender"></param>
          /// <param name="e"></param>
          void Instance_RefreshOperSiteInfo(object sender, OperSiteResponseArgs e)
          {
              // The helper raises this event for every registered form, so only responses
              // addressed to this form are handled; the labels are updated through Invoke on the
              // form's thread.
              if (e.FrmBase.Equals(this))
              {
                  Action action = () =>
                  {
                      this.lblMax.Text = string.Format("{0}件/小时", e.ServerResponse.MaxAveragePerf);
                      this.lblCurrOrder.Text = string.Format("{0}/{1}", e.ServerResponse.RankSelf, e.ServerResponse.RankTotal);
                  };
                  this.Invoke(action);
              }
          }
  
          #endregion
  
          /// <summary>
          /// 定时清理定时加载进内存的数据
          /// </summary>
          /// <param name="item"></param>
          private void DoClear(object item)
          {
              // Trims the shared list only when it holds more than 1000 rows. clearCount comes
              // from the clear thread's cycle argument, the removal runs under syncObj, and the
              // grid is then rebound and redrawn. FrmMain?.Invoke runs the work on the main
              // window's thread and skips it when FrmMain is null.
              Action action = () =>
              {
                  var clearCount = (int)item;
                  if (OpRecordTakingList.Count > 1000)
                  {
                      lock (syncObj)
                      {
                          for (int i = 1; i <= clearCount; i++)
                          {
                              OpRecordTakingList.RemoveAt(OpRecordTakingList.Count - 1);
                          }
                      }
                      opRecordTakingInfoBindingSource.DataSource = OpRecordTakingList;
                      //刷新数据
                      this.grvTakingData.RefreshDataSource();
                  }
              };
              this.FrmMain?.Invoke(action);
          }
  
          //刷新列表数据图标
          private void DoRefresh(object item)
          {
              // Receives the rows the upload thread has just processed and copies their status,
              // result and upload time onto the grid rows with the same Id. Existing objects are
              // updated rather than replaced, under syncObj so that AddTaking's insert waits, and
              // the grid is redrawn even when item is not a list.
              Action action = () =>
              {
                  var termList = item as IList<NewOpRecordTakingInfo>;
                  if (termList != null)
                  {
                      lock (syncObj)
                      {
                          foreach (var newItem in termList)
                          {
                              foreach (var oldItem in OpRecordTakingList)
                              {
                                  if (newItem.Id == oldItem.Id)
                                  {
                                      oldItem.UploadStatus = newItem.UploadStatus;
                                      oldItem.UploadResult = newItem.UploadResult;
                                      oldItem.UploadTime = newItem.UploadTime;
                                  }
                              }
                          }
                      }
                  }
                  this.grvTakingData.RefreshDataSource();
              };
              this.FrmMain?.Invoke(action);
          }
  
          /// <summary>
          /// 刷新界面显示信息
          /// </summary>
          /// <param name="isAll">是否更新操作时长和平均效率</param>
          private void RefreshInfo(bool isAll = false)
          {
              // Always refreshes the two scan counters. With isAll it also shows elapsed time and
              // rate, so 2 h 5 min and 250 scans shows "2小时5分" and 250 × 60 / 125 = 120件/小时.
              // AddTaking and the delete paths call it with the default false; the helper receives
              // it as RefreshLocal. Invoke blocks until the UI thread has run it.
              Action<bool> action = (isall) =>
              {
                  this.lblScannedNo.Text = scannedTotal.ToString();
                  this.lblActionNo.Text = string.Format("{0}", scannedTotal);
                  //统计操作时长和平均效率
                  if (isall)
                  {
                      var diff = CoreTime.SystemTime - this.StartTime;
                      var aveno = (int)Math.Round((this.scannedTotal * 60.00 + 0) / diff.TotalMinutes, 0);
                      aveno = aveno < 0 ? 0 : aveno;
                      this.lblTotalTime.Text = string.Format("{0}小时{1}分", diff.Hours, diff.Minutes);
                      this.lblAveNo.Text = string.Format("{0}件/小时", aveno);
                  }
              };
              this.Invoke(action, new object[] { isAll });
          }
  
          /// <summary>
          /// 页面关闭后清理任务并注销事件
          /// </summary>
          /// <param name="sender"></param>
          /// <param name="e"></param>
          private void FrmTakingNew_FormClosed(object sender, FormClosedEventArgs e)
          {
              // Undoes the setup from Load and Shown: it replaces the shared list, detaches the
              // cell-style handler, stops both background threads, and unsubscribes from and
              // unregisters with the ranking helper.
              OpRecordTakingList = new List<NewOpRecordTakingInfo>();
              this.grvDataList.RowCellStyle -= new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(grvDataList_RowCellStyle);
              ThreadHelper.CreateInstance().Stop<UploadTakingThread>();
              ThreadHelper.CreateInstance().Stop<ClearTakingThread>();
              OperationSiteHelper.Instance.RefreshOperSiteInfo -= Instance_RefreshOperSiteInfo;
              OperationSiteHelper.Instance.UnRegister(this);
          }
  
          #region 事件
  
          /// <summary>
          /// Attaches auto-complete sources to the destination, employee, customer and material
          /// boxes before the code-type, province and material setup in InitAliPay.
          /// </summary>
          private void Init()
          {
              MdmAutoCompleteHelper.InitStationAutoComplete(this.txtDesOrgCode);
              MdmAutoCompleteHelper.InitStationUserAutoComplete(this.txtEmpCode);
              MdmAutoCompleteHelper.InitSendCustomerAutoComplete(this.txtCustomer);
              MdmAutoCompleteHelper.InitAliPayMaterialAutoComplete(this.txtMaterialName);
              InitAliPay();
          }
  
          private void InitAliPay()
          {
              // The three TypeCode values here are what CurrentMaterialType returns and what every
              // branch compares against. ItemIndex 0 makes GXM the starting type.
              var xkmPrinterList = new List<AliPayMaterialType> { new AliPayMaterialType{TypeCode="GXM",TypeName="个性码"},
                                                               new AliPayMaterialType{TypeCode="XKM",TypeName="新空码"},
                                                               new AliPayMaterialType{TypeCode="MIX",TypeName="个性码&新空码"} };
              lueCodeFlag.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TypeName", "码别"));
              lueCodeFlag.Properties.ValueMember = "TypeCode";
              lueCodeFlag.Properties.DisplayMember = "TypeName";
              lueCodeFlag.Properties.DataSource = xkmPrinterList;
              lueCodeFlag.ItemIndex = 0;
  
  
              // The first entry is a placeholder with an empty Key, so an untouched province reads
              // as blank and CheckView rejects it. The box starts hidden because only XKM shows
              // it.
              var provList = new List<object> { new {Key="",Value="请选择" } };
              foreach (var x in AliPayProvinces)
              {
                  provList.Add(new {Key=x,Value=x });
              }
              lueProv.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "省份"));
              lueProv.Properties.ValueMember = "Key";
              lueProv.Properties.DisplayMember = "Value";
              lueProv.Properties.DataSource = provList;
              lueProv.ItemIndex = 0;
              lueProv.Hide();
  
              // Loads one material dictionary per code type, using service arguments "0", "1" and
              // "2" for gxmDic, xkmDic and tzmDic. Any failure shows its own message and returns,
              // so the later dictionaries stay unloaded and InitMaterialInfo is not reached.
              try
              {
                  gxmDic = OpRecordPrintTakingService.GetAliPayMaterial("0");
              }
              catch
              {
                  lblShowErrorMsg.Text = "初始化个性码物料数据出错";
                  return;
              }
              try
              {
                  xkmDic = OpRecordPrintTakingService.GetAliPayMaterial("1");
              }
              catch
              {
                  lblShowErrorMsg.Text = "初始化新空码物料数据出错";
                  return;
              }
              try
              {
                  tzmDic = OpRecordPrintTakingService.GetAliPayMaterial("2");
              }
              catch
              {
                  lblShowErrorMsg.Text = "初始化套组码物料数据出错";
                  return;
              }
              InitMaterialInfo();
          }
  
          /// <summary>
          /// Disables the scan box and shows a message when cloud printing is not ready. Only
          /// lueCodeFlag_EditValueChanged re-enables it, on the next type change.
          /// </summary>
          private void CheckCloudPrinter()
          {
              if (!new OpRecordPrintTakingService().CloudPrintInited)
              {
                  this.txtScan.Enabled = false;
                  lblShowErrorMsg.Text = "请先安装并打开菜鸟云打印插件后再进行云打印操作";
              }
  
          }
  
          /// <summary>
          /// Clears the chosen material and tells the shared material service which dictionary
          /// belongs to each type (MIX uses the tzmDic set) and which type is current.
          /// txtMaterialName_Leave then looks names up only in that set. It runs on start-up and on
          /// every type change, so a material chosen under one type does not carry over.
          /// </summary>
          private void InitMaterialInfo()
          {
              txtMaterialId.Text = txtMaterialName.Text = string.Empty;
  
              var sourceDicList = new Dictionary<string, Dictionary<string, string>>
              {
                  {"GXM",gxmDic },
                  {"XKM",xkmDic},
                  { "MIX",tzmDic},
              };
              AliPayMaterialDataService.Instance.SetMaterialSource(sourceDicList);
              AliPayMaterialDataService.Instance.MaterialType = CurrentMaterialType;
          }
  
          private void BindEvent()
          {
              // Ties txtScan to Save and txtWaybillNo, then registers the target box for each
              // barcode kind. Blank codes go to the hidden txtScanXkm. PreScan and CheckEvent can
              // each return false, after showing a message, to reject a scan.
              dataValidation = BaseCommon.GetScanBarCodeTakingType(this.txtScan, "条码错误", Save, this.txtWaybillNo, null);
              //员工
              dataValidation.ValidationControl(BarCodeType.EmpBarCode, this.txtEmpCode, "收派员格式不合法", this.txtEmpName, Employee);
              //客户编码
              dataValidation.ValidationControl(BarCodeType.CustomerBarCode, this.txtCustomer, "寄件客户格式错误", this.txtCustomerName);
              //网点目的
              dataValidation.ValidationControl(BarCodeType.Site, this.txtDesOrgCode, "目的网点不合法", this.txtDesOrgName, DesOrgCode);
              dataValidation.ValidationControl(BarCodeType.XkmBarCode, this.txtScanXkm, "未知条形码");
              dataValidation.CheckEvent += DataValidation_CheckEvent;
              dataValidation.MsgPlace = this.lblShowErrorMsg;
              dataValidation.PreScan += DataValidation_PreScan;
          }
  
          /// <summary>
          /// Duplicate guard that runs before type checks. Blank codes are checked only under XKM
          /// or MIX and only when 16 or 18 characters long; ENS, ENA, ENE, ENAB and EMS codes are
          /// always checked; other kinds pass. A checked scan is recorded even when it passes.
          /// </summary>
          private bool DataValidation_PreScan(BarCodeType type)
          {
              var scanCode = txtScan.Text.Trim();
              bool repeat;
              switch (type)
              {
                  case BarCodeType.XkmBarCode:
                      if ((this.CurrentMaterialType == "XKM" || this.CurrentMaterialType == "MIX") && !string.IsNullOrWhiteSpace(scanCode) && (scanCode.Length == 16 || scanCode.Length == 18))
                      {
                          repeat = HasScanedIn5Seconds(scanCode);
                          if (repeat)
                          {
                              Sounder.Warning();
                              lblShowErrorMsg.Text = $"相同单号{FrezenTime}秒内不能重复扫描";
                              return false;
                          }
                      }
                      break;
                  case BarCodeType.ENS:
                  case BarCodeType.ENA:
                  case BarCodeType.ENE:
                  case BarCodeType.ENAB:
                  case BarCodeType.EMS:
                      repeat = HasScanedIn5Seconds(scanCode);
                      if (repeat)
                      {
                          Sounder.Warning();
                          lblShowErrorMsg.Text = $"相同单号{FrezenTime}秒内不能重复扫描";
                          return false;
                      }
                      break;
              }
              return true;
          }
  
          /// <summary>
          /// The clock check comes first, and any failure rejects the scan. For blank codes, GXM
          /// rejects them, only 16 or 18 characters are accepted, and MIX requires a personalised
          /// code already placed in txtWaybillNo. The code is then copied into txtScanXkm; XKM
          /// binds it at once, while MIX binds later inside OpRecordTakingInfo, before Save(true).
          /// </summary>
          private bool DataValidation_CheckEvent(TextEdit edit, BarCodeType type)
          {
              if (!Utils.TimeCheck(DateTime.Now, CoreTime.SystemTime))
              {
                  return false;
              }
              switch (type)
              {
                  case BarCodeType.XkmBarCode:
                      var scanCode = txtScan.Text.Trim();
                      if (this.CurrentMaterialType=="GXM")
                      {
                          Sounder.Warning();
                          lblShowErrorMsg.Text = "未知条形码";
                          return false;
                      }
                      if (!string.IsNullOrWhiteSpace(scanCode) && (scanCode.Length == 16 || scanCode.Length == 18))
                      {
                        if (this.CurrentMaterialType == "MIX")
                        {
                            // In MIX the personalised code must come first; its scan leaves
                            // txtWaybillNo filled, and this blank-code scan completes the pair.
                            if (string.IsNullOrWhiteSpace(txtWaybillNo.Text)) {
                                Sounder.Warning();
                                lblShowErrorMsg.Text = "请先扫描个性码再扫描新空码";
                                return false;
                            }
                        }
                        // Material and, for XKM, province must be chosen before the code is stored
                        // or bound.
                        if (!CheckView()) return false;
                          txtScanXkm.Text = scanCode;
                        // XKM is bound here because its waybill number comes back from the
                        // binding; OpRecordTakingInfo skips ValidScanCode for XKM for the same
                        // reason.
                        if (CurrentMaterialType == "XKM" && !ValidScanCode())
                        {
                            return false;
                        }
                        // Save runs directly from this handler for blank codes, with txtScanXkm
                        // already filled so the MIX guard in Save lets it through.
                        Save(true);
                          return true;
                      }
                      Sounder.Warning();
                      lblShowErrorMsg.Text = "未知条形码";
                      return false;
                  case BarCodeType.ENS:
                  case BarCodeType.ENA:
                  case BarCodeType.ENE:
                  case BarCodeType.ENAB:
                  case BarCodeType.EMS:
                      // Personalised and other waybill codes are refused while XKM is selected.
                      // Under MIX, any earlier blank code is cleared so that Save waits for a
                      // fresh one to pair with this waybill.
                      if (this.CurrentMaterialType == "XKM")
                      {
                          Sounder.Warning();
                          lblShowErrorMsg.Text = "未知条形码";
                          return false;
                      }
                      if (this.CurrentMaterialType == "MIX") this.txtScanXkm.Text = string.Empty;
                      break;
              };
              return true;
          }
  
          /// <summary>
          /// 5秒内是否重复扫描
          /// </summary>
          /// <param name="scanCode"></param>
          /// <returns>重复返回true，不重复返回false</returns>
          private bool HasScanedIn5Seconds(string scanCode)
          {
              // The code is normalised to trimmed upper case. Under the lock, it reports a repeat
              // if the same code was recorded within the last FrezenTime seconds, drops entries
              // older than that, and always records this scan. Scanning A at :00 and :04 blocks
              // the second; a third at :08 is still blocked because of the :04 entry; one at :14
              // passes.
              var result = false;
              scanCode = scanCode.Trim().ToUpper();
              DateTime now;
              lock (checkerlocker)
              {
                  now = CoreTime.SystemTime;
                  var checkTime = now.AddSeconds(-FrezenTime);
                  //检查缓存中冻结时间内是否包含该次的扫描信息
                  if (ScanedBills.Any(s => s.ScanedNo == scanCode && s.ScanedTime >= checkTime))
                  {
                      result = true;
                  }
                  //清理超过冻结时间的扫描记录
                  ScanedBills.RemoveAll(s => s.ScanedTime < checkTime);
                  //写快件缓存池
                  ScanedBills.Add(new ScanedCache()
                  {
                      ScanedNo = scanCode,
                      ScanedTime = now
                  });
              }
              return result;
          }
  
          /// <summary>
          /// 目的网点回车列表
          /// </summary>
          /// <param name="sender"></param>
          /// <param name="e"></param>
          private void DesOrgCode(object sender, KeyEventArgs e)
          {
              Sounder.MuDiPlace();
          }
  
          /// <summary>
          /// 员工回车列表
          /// </summary>
          /// <param name="sender"></param>
          /// <param name="e"></param>
          private void Employee(object sender, KeyEventArgs e)
          {
              Sounder.Employee();
          }
  
          private bool IsCannotSend(string stationCode)
          {
              // Returns true only when the station's IsStopSend flag is exactly "Y"; any other
              // value lets the pickup continue.
              StationInfo stationInfo = OrgDataService.FindOrgByCode(stationCode);
              //始发是否允许派件
              if (stationInfo.IsStopSend == "Y")
              {
                  return true;
              }
              else
                  return false;
          }
  
          /// <summary>
          /// 表格出现不同类型设置字颜色
          /// </summary>
          /// <param name="sender"></param>
          /// <param name="e"></param>
          private void grvDataList_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
          {
              //判断列名
              if (!string.IsNullOrEmpty(e.Column.Name) && e.Column.Name == "colUploadStatus")
              {
                  //判断是否有数值
                  if (this.grvDataList.GetRowCellValue(e.RowHandle, e.Column) != null && this.grvDataList.GetRowCellValue(e.RowHandle, e.Column) != System.DBNull.Value)
                  {
                      // Colours only the status column: 1 is blue, 2 green and 4 red; any other
                      // value keeps the default colour.
                      var status = this.grvDataList.GetRowCellValue(e.RowHandle, e.Column);
                      if (status != null)
                      {
                          switch (Int16.Parse(status.ToString()))
                          {
                              case 1://等待上传
                                  e.Appearance.ForeColor = Color.Blue;
                                  break;
                              case 2://上传成功
                                  e.Appearance.ForeColor = Color.Green;
                                  break;
                              case 4://上传失败
                                  e.Appearance.ForeColor = Color.Red;
                                  break;
                          }
                      }
                  }
              }
          }
  
          /// <summary>
          /// 删除按钮点击事件
          /// </summary>
          /// <param name="sender"></param>
          /// <param name="e"></param>
          private void btnDelete_Click(object sender, EventArgs e)
          {
              // Deleting is refused entirely when the local clock fails the check against the
              // system time.
              if (!Utils.TimeCheck(DateTime.Now, CoreTime.SystemTime))
              {
                  return;
              }
              try
              {
                  string reason = "";
                  //无输入信息
                  if (string.IsNullOrEmpty(this.txtScan.Text.ToUpper().Trim())
                      && this.grvDataList.GetSelectedRows().Length == 0)
                  {
                      // A delete needs either a selected row or a code typed into the scan box.
                      Sounder.Failed();
                      this.lblShowErrorMsg.Text = "请选择需要删除的数据!";
                      return;
                  }
  
                  //当选择数据大于1时，不能删除
                  if (this.grvDataList.GetSelectedRows().Length > 1)
                  {
                      // Selection is kept to one row by grvDataList_SelectionChanged, but this
                      // check also blocks a multi-row delete that reaches here.
                      Sounder.Failed();
                      this.lblShowErrorMsg.Text = "每次只能删除一条数据!";
                      return;
                  }
  
                  // Nothing is changed unless the operator confirms.
                  if (CommonUI.ShowQuestionMessageBox("你确定要删除该条记录吗？") != DialogResult.Yes)
                  {
                      return;
                  }
  
                  NewOpRecordTakingInfo takingInfo = new NewOpRecordTakingInfo();
  
                  // There are two paths. With a row selected, the selected row is the record to
                  // delete; otherwise the typed code is looked up in the local store and, failing
                  // that, deleted online.
                  var selectTakings = this.grvDataList.GetSelectedRows();
                  //页面上选择了数据
                  if (selectTakings.Length != 0)
                  {
                      takingInfo = this.grvDataList.GetRow(selectTakings[0]) as NewOpRecordTakingInfo;
                      if (takingInfo == null)
                      {
                          return;
                      }
  
                      //输入运单号和选择的运单号不一致
                      if (!string.IsNullOrEmpty(this.txtScan.Text.ToUpper().Trim()) && this.txtScan.Text.ToUpper().Trim() != takingInfo.WaybillNo)
                      {
                          // When a code is also typed, it must equal the selected row's waybill
                          // number, so a mistyped code cannot delete a different row.
                          Sounder.Failed();
                          this.lblShowErrorMsg.Text = "选择的数据与输入的数据不一致，不能删除!";
                          return;
                      }
  
                      // The selected row must still exist in the local store before the delete is
                      // attempted.
                      if (!takingBiz.ExistWaybillNo(takingInfo.WaybillNo))
                      {
                          Sounder.Failed();
                          this.lblShowErrorMsg.Text = "本地库数据不存在，不能删除！";
                          return;
                      }
  
                      // The record is re-marked with AuxOpCode "DELETE" before it is passed to the
                      // store, and any failure text comes back through reason.
                      takingInfo.AuxOpCode = "DELETE";
  
                      bool rs = takingBiz.DeleteOpRecordTaking(takingInfo, true, ref reason);
                      if (!rs)
                      {
                          Sounder.Failed();
                          this.lblShowErrorMsg.Text = reason;
                          return;
                      }
  
                      Sounder.Success();
                      this.lblShowErrorMsg.Text = string.Format("{0} 删除成功", takingInfo.WaybillNo);
                      //取出lbl的某个操作数据单号的图标
                      List<NewOpRecordTakingInfo> temps = OpRecordTakingList.Where(p => p.WaybillNo == takingInfo.WaybillNo).ToList();
                      // Every grid row with the same waybill number is removed under syncObj, and
                      // scannedTotal drops by one per row, so two rows for one waybill lower the
                      // count by 2.
                      if (temps.Count > 0)
                      {
                          lock (syncObj)
                          {
                              foreach (var del in temps)
                              {
                                  OpRecordTakingList.Remove(del);
                                  //删除成功操作计数减少1
                                  scannedTotal -= 1;
                              }
                          }
                          opRecordTakingInfoBindingSource.ResetBindings(false);
                          this.grvTakingData.RefreshDataSource();
                          this.lblScannedNo.Text = scannedTotal.ToString();
                          //刷新右侧界面
                          RefreshInfo();
                          //解除选中
                          this.grvDataList.UnselectRow(0);
                      }
                  }
                  else//未选中
                  {
                      // No row is selected, so the typed code is looked up in the local store;
                      // only the first match is deleted.
                      var takingInfos = takingBiz.OpRecordTakingInfoList(this.txtScan.Text.ToUpper().Trim());
                      if (takingInfos != null && takingInfos.Count > 0)
                      {
                          takingInfo = takingInfos[0];
                          takingInfo.AuxOpCode = "DELETE";
  
                          bool rs = takingBiz.DeleteOpRecordTaking(takingInfo, true, ref reason);
                          if (!rs)
                          {
                              Sounder.Failed();
                              this.lblShowErrorMsg.Text = reason;
                              return;
                          }
  
                          Sounder.Success();
                          this.lblShowErrorMsg.Text = string.Format("{0} 删除成功", takingInfo.WaybillNo);
                          //取出lbl的某个操作数据单号的图标
                          List<NewOpRecordTakingInfo> temps = OpRecordTakingList.Where(p => p.WaybillNo == takingInfo.WaybillNo).ToList();
                          if (temps.Count > 0)
                          {
                              lock (syncObj)
                              {
                                  foreach (var del in temps)
                                  {
                                      OpRecordTakingList.Remove(del);
                                      //删除成功操作计数减少1
                                      scannedTotal -= 1;
                                  }
                              }
                              opRecordTakingInfoBindingSource.ResetBindings(false);
                              this.lblScannedNo.Text = scannedTotal.ToString();
                              //刷新右侧界面
                              RefreshInfo();
                              //解除选中
                              this.grvDataList.UnselectRow(0);
                          }
                      }
                      else//本地库无单号
                      {
                          // The code is not stored locally. A blank code is refused here; any
                          // other code is sent for deletion online, with the outcome shown next to
                          // the code and the scan text selected for the next entry.
                          BarCodeType barcodeType = this.GetBarCodeType(this.txtScan.Text.ToUpper().Trim());
                          if (barcodeType == BarCodeType.XkmBarCode)
                          {
                              Sounder.Warning();
                              this.lblShowErrorMsg.Text = "不符合条码规则,不能删除！";
                              this.txtScan.SelectAll();
                              return;
                          }
                          string errMsg = string.Empty;
                          bool rs = takingBiz.DeleteTakingOnline(this.txtScan.Text.ToUpper().Trim(), true, ref errMsg);
                          if (rs)
                          {
                              Sounder.Success();
                              this.lblShowErrorMsg.Text = this.txtScan.Text.ToUpper().Trim() + "删除成功";
                              //解除选中
                              this.txtScan.SelectAll();
                          }
                          else
                          {
                              Sounder.Failed();
                              this.lblShowErrorMsg.Text = this.txtScan.Text.ToUpper().Trim() + "删除失败" + errMsg;
                              //解除选中
                              this.txtScan.SelectAll();
                          }
                      }
                  }
              }
              catch (Exception ex)
              {
                  // Any exception during delete gives a warning sound and goes to the shared UI
                  // exception handler.
                  Sounder.Warning();
                  CommonUI.HandleUIException(ex);
              }
          }
  
          #endregion
  
          /// <summary>
          /// 判断输入单号类型
          /// </summary>
          /// <param name="billNo"></param>
          /// <returns></returns>
          private BarCodeType GetBarCodeType(string billNo)
          {
              return BarcodeHelper.GetBarCodeType(billNo);
          }
  
          #region 提示选择
  
          /// <summary>
          /// 目的地提示选择
          /// </summary>
          /// <param name="obj"></param>
          private void txtDesOrgCode_ItemSelected(object obj)
          {
              try
              {
                  StationInfo model = obj as StationInfo;
                  if (model != null)
                  {
                      // Triggers are turned off while the code is written, so filling the box from
                      // the chosen item does not set off its own auto-complete handling; focus
                      // then returns to the scan box.
                      this.txtDesOrgCode.TriggersEnabled = false;
                      this.txtDesOrgCode.Text = model.Code;
                      this.txtDesOrgName.Text = model.Name;
                      this.txtDesOrgCode.TriggersEnabled = true;
                      this.txtScan.Focus();
                  }
              }
              catch (Exception exp)
              {
                  Sounder.Failed();
                  CommonUI.HandleUIException(exp);
              }
          }
  
          /// <summary>
          /// 员工提示选择
          /// </summary>
          /// <param name="obj"></param>
          private void txtEmpCode_ItemSelected(object obj)
          {
              try
              {
                  EmployeeInfo model = obj as EmployeeInfo;
                  if (model != null)
                  {
                      this.txtEmpCode.TriggersEnabled = false;
                      this.txtEmpCode.Text = model.Code;
                      this.txtEmpName.Text = model.Name;
                      this.txtEmpCode.TriggersEnabled = true;
                      this.txtScan.Focus();
                  }
              }
              catch (Exception exp)
              {
                  Sounder.Failed();
                  CommonUI.HandleUIException(exp);
              }
          }
  
          /// <summary>
          /// 客户提示选择
          /// </summary>
          /// <param name="obj"></param>
          private void txtCustomer_ItemSelected(object obj)
          {
              try
              {
                  CustomerInfo model = obj as CustomerInfo;
                  if (model != null)
                  {
                      this.txtCustomer.TriggersEnabled = false;
                      this.txtCustomer.Text = model.Code;
                      this.txtCustomerName.Text = model.Name;
                      this.txtCustomer.TriggersEnabled = true;
                      this.txtScan.Focus();
                  }
              }
              catch (Exception exp)
              {
                  Sounder.Failed();
                  CommonUI.HandleUIException(exp);
              }
          }
  
  
          /// <summary>
          /// 物料提示选择
          /// </summary>
          /// <param name="obj"></param>
          private void txtMaterialName_ItemSelected(object obj)
          {
              try
              {
                  var model = obj as Mdm.Contract.AliPayMaterial;
                  if (model != null)
                  {
                      this.txtMaterialName.TriggersEnabled = false;
                      this.txtMaterialName.Text = model.MaterName;
                      this.txtMaterialId.Text = model.MaterId;
                      this.txtMaterialName.TriggersEnabled = true;
                      this.txtScan.Focus();
                  }
              }
              catch (Exception exp)
              {
                  Sounder.Failed();
                  CommonUI.HandleUIException(exp);
              }
          }
  
          #endregion
  
          #region 选择按钮
  
          /// <summary>
          /// 目的地选择
          /// </summary>
          /// <param name="sender"></param>
          /// <param name="e"></param>
          private void btnSelectDesOrg_Click(object sender, EventArgs e)
          {
              using (FrmStationList frmStationList = new FrmStationList())
              {
                  frmStationList.StartPosition = FormStartPosition.CenterScreen;
                  frmStationList.ShowDialog();
                  // Fields change only when the picker closes with OK; cancelling leaves the
                  // current values in place.
                  if (frmStationList.DialogResult == DialogResult.OK)
                  {
                      this.txtDesOrgCode.Text = frmStationList.StationCode;
                      this.txtDesOrgName.Text = frmStationList.StationName;
                      this.txtScan.Focus();
                  }
              }
          }
  
          /// <summary>
          /// 客户选择
          /// </summary>
          /// <param name="sender"></param>
          /// <param name="e"></param>
          private void btnSelectCustomer_Click(object sender, EventArgs e)
          {
              using (FrmCustomerList frmCustomerList = new FrmCustomerList())
              {
                  frmCustomerList.StartPosition = FormStartPosition.CenterScreen;
                  frmCustomerList.ShowDialog();
                  if (frmCustomerList.DialogResult == DialogResult.OK)
                  {
                      this.txtCustomer.Text = frmCustomerList.CustomerCode;
                      this.txtCustomerName.Text = frmCustomerList.CustomerName;
                      this.txtScan.Focus();
                  }
              }
          }
  
          /// <summary>
          /// 员工选择
          /// </summary>
          /// <param name="sender"></param>
          /// <param name="e"></param>
          private void btnSelectEmp_Click(object sender, EventArgs e)
          {
              using (FrmUserList frmUserList = new FrmUserList())
              {
                  frmUserList.StartPosition = FormStartPosition.CenterScreen;
                  frmUserList.ShowDialog();
                  if (frmUserList.DialogResult == DialogResult.OK)
                  {
                      this.txtEmpCode.Text = frmUserList.AutoCompleteCode;
                      this.txtEmpName.Text = frmUserList.AutoCompleteName;
                      this.txtScan.Focus();
                  }
              }
          }
  
          #endregion
  
  
          /// <summary>
          /// 取消按钮
          /// </summary>
          /// <param name="sender"></param>
          /// <param name="e"></param>
          private void btnCancel_Click(object sender, EventArgs e)
          {
              // Clears every input and also unticks the destination, employee and customer locks.
              ClearInputValue(true);
          }
  
          #region 数据保存
  
          /// <summary>
          /// 快件保存
          /// </summary>
          private void Save(bool status)
          {
              // In MIX mode a save without a blank code stops here, which is what lets a
              // personalised-code scan wait for its blank partner. The first save that gets past
              // this line starts the timing, and only status true goes on to binding and printing.
              if (CurrentMaterialType == "MIX" && string.IsNullOrWhiteSpace(txtScanXkm.Text)) return;
              this.lblShowRepeatMsg.Text = string.Empty;
              //开始
              StartOperationSite();
              if (status)
                  SaveToServer();
          }
  
          /// <summary>
          /// 保存到服务器
          /// </summary>
          private void SaveToServer()
          {
              // Reading OpRecordTakingInfo does all the checks, the remote binding and the
              // destination lookup; null or a blank waybill means a message was already shown. The
              // label is printed before the record is stored.
              NewOpRecordTakingInfo takingInfo = OpRecordTakingInfo;
              if (string.IsNullOrWhiteSpace(takingInfo?.WaybillNo)) { return; }
              Print();
              try
              {
                  System.Diagnostics.Stopwatch swatch = new System.Diagnostics.Stopwatch();
                  swatch.Start();
                  // The record is stored and added to the grid on a pool thread and passed in as
                  // the task state; AddTaking moves its UI work back with Invoke. The stopwatch
                  // and success sound do not wait for it; a failure to store is warned of and
                  // shown on the UI thread when it comes.
                  Task.Factory.StartNew((o) =>
                  {
                      try
                      {
                          if (o is NewOpRecordTakingInfo item)
                              AddTaking(item);
                      }
                      catch (Exception ex)
                      {
                          this.Invoke(new Action(() => { Sounder.Warning(); CommonUI.HandleUIException(ex); }));
                      }
                  }, takingInfo);
                  swatch.Stop();
                  Logger.Write("单号为：" + takingInfo.WaybillNo + ",异步落本地库和放gridView耗时：" + swatch.ElapsedMilliseconds + "毫秒");
                  Sounder.Success();
              }
              catch (Exception ex)
              {
                  Sounder.Warning();
                  CommonUI.HandleUIException(ex);
              }
          }
  
          /// <summary>
          /// 增加收件，保存到本地库后加入列表
          /// </summary>
          /// <param name="takingInfo">收件对象</param>
          private void AddTaking(NewOpRecordTakingInfo takingInfo)
          {
              // Records with no waybill, or with neither input nor weighed weight above zero, are
              // discarded without a message.
              if (string.IsNullOrEmpty(takingInfo.WaybillNo))
              {
                  return;
              }
  
              if (takingInfo.InputWeight <= 0 && takingInfo.WeighWeight <= 0)
              {
                  return;
              }
  
              ////存放完成列表并放到数据集中
              if (takingBiz.AddOpRecordTaking(takingInfo))
              {
                  // The list is changed and counted only after the local store accepts the record.
                  // The newest record goes to index 0, and weightTotal holds the latest record's
                  // input weight rather than a running sum.
                  lock (syncObj)
                  {
                      OpRecordTakingList.Insert(0, takingInfo);
                      //扫描货信息加1
                      scannedTotal += 1;
                      //记录称重重量
                      weightTotal = takingInfo.InputWeight;
                  }
                  // The grid rebind, the focus on row 0 (the record just added) and the counters
                  // all run on the UI thread through Invoke.
                  Action action = () =>
                  {
                      //计算扫描个数
                      CalculateScannedNo();
                      //数据放入表格
                      opRecordTakingInfoBindingSource.DataSource = OpRecordTakingList;
                      //刷新表格显示
                      grvTakingData.RefreshDataSource();
                      //显示列表的焦点显示在最新的任务上
                      grvDataList.FocusedRowHandle = 0;
                      RefreshInfo();
                  };
                  this.Invoke(action);
              }
          }
  
          /// <summary>
          /// 清除输入栏的值
          /// </summary>
          /// <param name="clearAll">true 清除所有 false 清除非锁定</param>
          private void ClearInputValue(bool clearAll)
          {
              // With clearAll false, a locked destination is kept and the employee and customer
              // are left alone, while the waybill, weight and message are cleared.
              serverWeight = string.Empty;
              if (clearAll)
              {
                  this.txtWaybillNo.Text = this.txtInputWeight.Text = this.txtEmpCode.Text = this.txtEmpName.Text
                      = this.txtDesOrgCode.Text = this.txtDesOrgName.Text = this.txtCustomer.Text = this.txtCustomerName.Text=string.Empty;
                  this.txtScanXkm.Text = this.lblShowErrorMsg.Text = lblShowRepeatMsg.Text = string.Empty;
                  chkLockDesOrg.Checked = chkLockEmp.Checked = chkLockCustomer.Checked = false;
              }
              else
              {
                  if (!chkLockDesOrg.Checked)
                  {
                      this.txtDesOrgCode.Text = this.txtDesOrgName.Text = null;
                  }
                  this.txtWaybillNo.Text = this.txtInputWeight.Text = this.lblShowErrorMsg.Text = null;
              }
              this.txtScan.Focus();
          }
  
          /// <summary>
          /// 收件计数
          /// </summary>
          private void CalculateScannedNo()
          {
              lblScannedNo.Text = string.Format("{0}", scannedTotal);
          }
  
          /// <summary>
          /// 组装任务信息
          /// </summary>
          private NewOpRecordTakingInfo OpRecordTakingInfo
          {
              // The checks run in order: waybill, a scan text that must not start with "R02",
              // weight, employee, then CheckView. Binding runs here for GXM and MIX, then the
              // destination is resolved, and each failure shows a message and returns null. A
              // stopped destination also sends an error report with code "656".
              get
              {
                  NewOpRecordTakingInfo takingInfo;
                  try
                  {
                      //运单号
                      if (string.IsNullOrWhiteSpace(txtWaybillNo.Text))
                      {
                          Sounder.Warning();
                          this.lblShowErrorMsg.Text = "运单号码不能为空";
                          return null;
                      }
                      if (this.txtScan.Text.Trim().ToUpper().StartsWith(@"R02"))
                      {
                          Sounder.Warning();
                          this.lblShowErrorMsg.Text = "退回转寄件不能揽收";
                          return null;
                      }
                      //输入重
                      if (string.IsNullOrWhiteSpace(txtInputWeight.Text))
                      {
                          Sounder.Warning();
                          this.lblShowErrorMsg.Text = "输入重不能为空";
                          return null;
                      }
                      //收派员
                      if (string.IsNullOrEmpty(this.txtEmpCode.Text.Trim()) || string.IsNullOrEmpty(this.txtEmpName.Text.Trim()))
                      {
                          Sounder.Warning();
                          this.lblShowErrorMsg.Text = "收派员不能为空";
                          return null;
                      }
                    if (!CheckView()) return null;
                    if (CurrentMaterialType != "XKM" && !ValidScanCode())
                    {
                        return null;
                    }
                    try
                    {
                        // The name of the server-given destination is looked up and shown unless
                        // the destination is locked; a failed lookup is ignored here and caught by
                        // the emptiness check below.
                        serverDescOrgName = OrgDataService.FindOrgName(serverDescOrgCode);
                        if (!chkLockDesOrg.Checked)
                            this.txtDesOrgName.Text = serverDescOrgName;
                    }
                    catch { }
                    //目的网点不存在或不合法
                    if ((string.IsNullOrWhiteSpace(serverDescOrgCode) || string.IsNullOrWhiteSpace(serverDescOrgName)) && (string.IsNullOrWhiteSpace(txtDesOrgCode.Text) || string.IsNullOrWhiteSpace(txtDesOrgName.Text)))
                    {
                        Sounder.Warning();
                        this.lblShowErrorMsg.Text = "目的地不能为空";
                        return null;
                    }
                    //判断输入网点是否为始发停发网点
                    var code = !(string.IsNullOrWhiteSpace(serverDescOrgCode) || chkLockDesOrg.Checked) ? serverDescOrgCode : txtDesOrgCode.Text.Trim();
                    if (IsCannotSend(code))
                    {
                        Sounder.CantTaking();
                        CommonUI.ShowErrorMessageBox("目的网点已停止派件！");
                        UploadErrorInfo(this.txtWaybillNo.Text.Trim().ToUpper(), $"目的网点:{code}已停止派件", "656");
                        return null;
                    }
                    takingInfo = GetAddTakingInfo();
                  }
                  catch (Exception ex)
                  {
                      Sounder.Failed();
                      CommonUI.HandleUIException(ex);
                      return null;
                  }
                  return takingInfo;
              }
          }
  
        private bool CheckView()
        {
            // The name must be filled and not the placeholder text. Province is required only for
            // XKM, and the empty placeholder key fails the blank test.
            if (string.IsNullOrWhiteSpace(txtMaterialName.Text) || txtMaterialName.Text == "请选择")
            {
                Sounder.Warning();
                this.lblShowErrorMsg.Text = "物料名称未选择";
                return false;
            }
            if (CurrentMaterialType == "XKM")
            {
                if (string.IsNullOrWhiteSpace(lueProv.EditValue.ToString()) || lueProv.EditValue.ToString() == "请选择")
                {
                    Sounder.Warning();
                    this.lblShowErrorMsg.Text = "请选择省份";
                    return false;
                }
            }
            return true;
        }
  
        private NewOpRecordTakingInfo GetAddTakingInfo()
          {
              // Builds a new record with AuxOpCode "NEW" and UploadStatus "1", which the grid
              // shows in blue. WeighWeight is 0, and InputWeight is parsed from the masked weight
              // box, whose mask allows only digits with up to two decimals. GXM records carry an
              // empty BarCode. A server-given destination replaces the typed one unless the lock
              // is ticked.
              NewOpRecordTakingInfo addTaking = new NewOpRecordTakingInfo();
              addTaking.Id = BaseCommon.GetGuid<NewOpRecordTakingInfo>();
              addTaking.CreateOrgCode = AuthManager.AuthUserInfo.StationId;
              addTaking.CreateUserCode = AuthManager.AuthUserInfo.UserCode;
              addTaking.CreateUserName = AuthManager.AuthUserInfo.UserName;
              addTaking.AuxOpCode = "NEW";
              //称重计费要修改
              addTaking.WeighWeight = 0;
              addTaking.InputWeight = double.Parse(this.txtInputWeight.Text.Trim());
              addTaking.WaybillNo = this.txtWaybillNo.Text.Trim().ToUpper();
              addTaking.ReturnWaybillNo = "";
              addTaking.UploadStatus = "1";
              addTaking.CreateTime = CoreTime.GetSystemTime;
              addTaking.SourceOrgCode = AuthManager.AuthUserInfo.StationId;
              addTaking.OpOrgType = BaseCommon.GetOrgCodeValue<NewOpRecordTakingInfo>();
              addTaking.BusinessTypeCode = BaseCommon.GetBusinessTypeCode<NewOpRecordTakingInfo>();
              addTaking.OpCode = "310";
              addTaking.ExpType = "10";
              addTaking.EmpCode = this.txtEmpCode.Text.ToUpper().Trim();
              addTaking.EmpName = this.txtEmpName.Text.Trim();
              addTaking.CustomerCode = this.txtCustomer.Text.ToUpper().Trim();
              addTaking.CustomerName = this.txtCustomerName.Text;
              addTaking.DesOrgCode = this.txtDesOrgCode.Text.ToUpper().Trim();
              addTaking.DesOrgName = this.txtDesOrgName.Text;
              addTaking.IsAlipay = true;
              addTaking.BarCode = CurrentMaterialType == "GXM" ? "" : txtScanXkm.Text.Trim();
              if (!string.IsNullOrEmpty(serverDescOrgCode) && !chkLockDesOrg.Checked)
              {
                  addTaking.DesOrgCode = serverDescOrgCode;
                  addTaking.DesOrgName = serverDescOrgName;
              }
              return addTaking;
          }
  
          #endregion
          
          #region 事件
  
          #region 表格点击事件
  
          /// <summary>
          /// 选择行点击事件
          /// </summary>
          /// <param name="sender"></param>
          /// <param name="e"></param>
          private void grvDataList_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
          {
              // Any row click clears the selection, so delete falls back to the typed code unless
              // a row is ticked again.
              UnselectRow();
          }
  
          /// <summary>
          /// 行解除选中
          /// </summary>
          private void UnselectRow()
          {
              var selectLists = this.grvDataList.GetSelectedRows();
              for (int i = 0; i < selectLists.Length; i++)
              {
                  this.grvDataList.UnselectRow(selectLists[i]);
              }
          }
          #endregion
  
          #region check事件
  
          private void chkWeightLocker_CheckedChanged(object sender, EventArgs e)
          {
              //输入重为空则不选锁定
              if (chkWeightLocker.Checked)
              {
                  if (string.IsNullOrEmpty(txtInputWeight.Text)) chkWeightLocker.Checked = false;
              }
          }
  
  
          private void chkLockDesOrg_CheckedChanged(object sender, EventArgs e)
          {
              // Locking a filled destination needs a Yes in the confirmation dialog; with an empty
              // destination the tick is undone at once.
              if (chkLockDesOrg.Checked)
              {
                  //目的地不空则提示二次确认，目的地为空则无法勾选锁定
                  if (!string.IsNullOrEmpty(txtDesOrgCode.Text))
                  {
                      var dialogRes = CommonUI.ShowMessageBox("目的地为同一个代码，锁定需谨慎！", "提示", MessageBoxStyle.Common);
                      chkLockDesOrg.Checked = dialogRes == DialogResult.Yes;
                  }
                  else { chkLockDesOrg.Checked = false; }
              }
          }
  
          private void chkLockEmp_CheckedChanged(object sender, EventArgs e)
          {
              // The lock is undone when no employee name has been resolved, so it cannot lock an
              // empty value.
              if (chkLockEmp.Checked)
              {
                  //员工为空则无法勾选锁定
                  if (string.IsNullOrEmpty(txtEmpName.Text))
                  {
                      chkLockEmp.Checked = false;
                  }
              }
          }
  
          private void chkLockCustomer_CheckedChanged(object sender, EventArgs e)
          {
              // The lock is undone when no customer name has been resolved, so it cannot lock an
              // empty value.
              if (chkLockCustomer.Checked)
              {
                  //客户为空则无法勾选锁定
                  if (string.IsNullOrEmpty(txtCustomerName.Text))
                  {
                      chkLockCustomer.Checked = false;
                  }
              }
          }
  
          #endregion
  
          #region 快捷键
  
          private void FrmTakingNew_KeyUp(object sender, KeyEventArgs e)
          {
              // The form has KeyPreview set, so these keys work from any field: F3 deletes, F5
              // clears like Cancel, and Escape or Enter returns focus to the scan box.
              switch (e.KeyCode)
              {
                  case Keys.F3:
                      this.btnDelete_Click(null, null);
                      break;
                  case Keys.F5:
                      this.btnCancel_Click(null, null);
                      break;
                  case Keys.Escape:
                      this.txtScan.Focus();
                      break;
                  case Keys.Return:
                      this.txtScan.Focus();
                      break;
              }
          }
  
          #endregion
  
          #endregion
  
          #region 支付宝打印
          /// <summary>
          /// 验证并绑定物料信息
          /// </summary>
          /// <returns></returns>
          private bool ValidScanCode()
          {
              // Arguments depend on the type. GXM sends an empty bill number and the waybill as
              // the code; MIX sends the waybill and the blank code; XKM sends the province key and
              // the blank code. Server results are cleared first so a failure leaves no stale
              // destination or print data. The service's message is shown when a response code
              // exists, otherwise a generic retry message.
              var billNo = CurrentMaterialType == "GXM" ? "" : (CurrentMaterialType=="MIX"?this.txtWaybillNo.Text.Trim().ToUpper():lueProv.EditValue.ToString());
              var barCode = CurrentMaterialType == "GXM" ? this.txtWaybillNo.Text.Trim().ToUpper() : this.txtScanXkm.Text.Trim().ToUpper();
              var materId = txtMaterialId.Text;
              serverDescOrgName = serverDescOrgCode = printData = string.Empty;
              BodyResponse<AlipayOrderItem> response = OpRecordPrintTakingService.GetAliPayredPacket(billNo, CurrentMaterialType, barCode, materId);
              if (response?.code == PdaHttpStatus.SERVER_SUCCESS)
              {
                  BindViewData(response.Data);
                  return true;
              }
              else
              {
                  Sounder.Warning();
                  lblShowErrorMsg.Text = !string.IsNullOrWhiteSpace(response?.code) ? response?.message : "调用物料绑定接口失败,请重试";
              }
              return false;
          }
  
          /// <summary>
          /// 云打印
          /// </summary>
          private void Print()
          {
              // GXM and MIX go to the cloud printer with printData; a failure there is logged and
              // shown, but the save still goes on. XKM prints locally from serverItem and falls
              // back to the typed destination when the server gave none.
              if (CurrentMaterialType == "GXM"||CurrentMaterialType=="MIX")
              {
                  try
                  {
                      OpRecordPrintTakingService.CloudPrint(txtWaybillNo.Text.Trim(), printData);
                  }
                  catch (Exception ex)
                  {
                      Logger.Write(ex);
                      lblShowErrorMsg.Text = "请先安装并打开菜鸟云打印插件后再进行云打印操作";
                  }
              }
              else if (CurrentMaterialType == "XKM")
              {
                  OpRecordPrintTakingService.NormalPrint(new View_OrderInfo()
                  {
                      Big_pen = serverItem.Datoubi,
                      Buy_mobile = serverItem.ToPhone,
                      Buy_name = serverItem.ToName,
                      Buy_address = serverItem.ToAddress,
                      Buy_telphone = "",
                      Buy_prov = serverItem.ToProvince,
                      Buy_city = serverItem.ToCity,
                      Buy_district = serverItem.ToDistrict,
                      Sale_name = serverItem.FromName,
                      Sale_address = serverItem.FromAddress,
                      SaleProv = serverItem.FromProvince,
                      SaleCity = serverItem.FromCity,
                      SaleDistrict = serverItem.FromDistrict,
                      MailNo = serverItem.LogisticsNo,
                      Tx_logistic_id = serverItem.AssignItemId,
                      Item_number = serverItem.Amount,
                      Cost_weight = txtInputWeight.Text.Trim(),
                      Des_Org_Code = string.IsNullOrWhiteSpace(serverItem.DesOrgcode)?txtDesOrgCode.Text.Trim():serverItem.DesOrgcode,
                      TradeNo = txtScanXkm.Text
                  });
              }
              // Always cleared after printing, so MIX needs a new blank-code scan before the next
              // save.
              txtScanXkm.Text = string.Empty;
          }
          #endregion
  
          private void txtInputWeight_EditValueChanged(object sender, EventArgs e)
          {
              //重量没有值时不可选择锁定状态
              if (string.IsNullOrWhiteSpace(txtInputWeight.Text)) chkWeightLocker.Checked = chkWeightLocker.Enabled = false;
              else if (this.chkWeightLocker.Enabled == false) chkWeightLocker.Enabled = true;
          }
  
          /// <summary>
          /// 绑定服务器返回的物料订单信息
          /// </summary>
          /// <param name="item"></param>
          public void BindViewData(AlipayOrderItem item)
          {
              // Keeps the order, destination code and print payload for Print and
              // OpRecordTakingInfo. The waybill box takes the returned logistics number, and the
              // destination boxes are overwritten only while the lock is off.
              serverItem = item;
              serverDescOrgCode = item.DesOrgcode;
              printData = item.PrintData;
              this.txtWaybillNo.Text = item.LogisticsNo;
              if (!chkLockDesOrg.Checked)
              {
                  this.txtDesOrgCode.Text = item.DesOrgcode;
                  this.txtDesOrgName.Text = OrgDataService.FindOrgName(serverDescOrgCode);
              }
          }
  
          private void closeList_Click(object sender, EventArgs e)
          {
              // Collapses the ranking panel from 230 to 12 pixels wide and moves it right by the
              // 218-pixel difference, widening panelControl6 by the same amount; openList_Click
              // reverses both exactly.
              grpSelfOpList.Width = 12;
              panelControl6.Width = panelControl6.Width + 218;
              grpSelfOpList.Location = new Point(grpSelfOpList.Location.X + 218, grpSelfOpList.Location.Y);
              closeList.Visible = false;
              openList.Visible = true;
  
          }
  
          private void openList_Click(object sender, EventArgs e)
          {
              grpSelfOpList.Width = 230;
              panelControl6.Width = panelControl6.Width - 218;
              grpSelfOpList.Location = new Point(grpSelfOpList.Location.X - 218, grpSelfOpList.Location.Y);
              closeList.Visible = true;
              openList.Visible = false;
          }
  
          /// <summary>
          /// 物料选择
          /// </summary>
          /// <param name="sender"></param>
          /// <param name="e"></param>
          private void txtMaterialName_Enter(object sender, EventArgs e)
          {
              // Opens the suggestion list as soon as the material box gets focus.
              this.txtMaterialName.ShowList();
          }
  
          private void grvDataList_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
          {
              var rowIndex = e.ControllerRow;
              // Keeps at most one row ticked: when a second row is added, the selection is cleared
              // and only the newly added row is reselected.
              if (e.Action == System.ComponentModel.CollectionChangeAction.Add)
              {
                  if (this.grvDataList.SelectedRowsCount > 1)
                  {
                      this.grvDataList.ClearSelection();
                      this.grvDataList.SelectRow(rowIndex);
                  }
              }
          }
          
          private void lueCodeFlag_EditValueChanged(object sender, EventArgs e)
          {
              // Each type change re-enables scanning and clears the message. GXM and MIX hide the
              // province and check the cloud printer, which may disable the scan box again. XKM
              // resets and shows the province. The materials are then reset for the new type.
              txtScan.Enabled = true;
              lblShowErrorMsg.Text = string.Empty;
              if (CurrentMaterialType == "GXM"||CurrentMaterialType=="MIX")
              {
                  lueProv.Hide();
                  labelControl4.Hide();
                  CheckCloudPrinter();
              }
              else
              {
                  lueProv.ItemIndex = 0;
                  lueProv.Show();
                  labelControl4.Show();
              }
              InitMaterialInfo();
          }
          
          private void txtMaterialName_Leave(object sender, EventArgs e)
          {
              // Accepts either a material id or a name, ignoring case. A typed id such as "m01"
              // fills in the matching id, "M01", with its name shown; a typed name is kept, and the
              // first id whose name matches is filled in. Anything unmatched clears both boxes.
              var materName = txtMaterialName.Text.Trim();
              Dictionary<string, string> source = AliPayMaterialDataService.Instance.GetMaterialData();
              if (source.Keys.Any(k => k.Trim().ToLower() == materName.ToLower()))
              {
                  txtMaterialId.Text = source.Keys.First(k => k.Trim().ToLower() == materName.ToLower());
                  txtMaterialName.Text = source[txtMaterialId.Text];
              }
              else if (source.Values.Any(v => v.Trim().ToLower() == materName.ToLower()))
              {
                  txtMaterialId.Text = source.Keys.First(k => source[k].Trim().ToLower() == materName.ToLower());
                  txtMaterialName.Text = materName;
              }
              else
              {
                  txtMaterialName.Text = "";
                  txtMaterialId.Text = "";
              }
          }
  
          private void UploadErrorInfo(string waybill, string msg,string errorCode)
          {
              // Sends an error report for the waybill with a new dashless GUID as its Id; the
              // signed-in user's code fills both the creator and employee fields, and the station
              // code is upper-cased.
              OpRecordPrintTakingService.UpdateErrorData(new ErrorUploadInput()
              {
                  Message = msg,
                  ContainerNo = "",
                  CreateUserCode = AuthManager.AuthUserInfo.UserCode,
                  EmpCode = AuthManager.AuthUserInfo.UserCode,
                  ErrorCode = errorCode,
                  Id = Guid.NewGuid().ToString("N"),
                  IoType = "",
                  OpOrgCode = AuthManager.AuthUserInfo.StationCode.ToUpper(),
                  OpCode = "310",
                  OpTime = CoreTime.GetSystemTime,
                  WaybillNo = waybill
              });
          }
      }
  }
