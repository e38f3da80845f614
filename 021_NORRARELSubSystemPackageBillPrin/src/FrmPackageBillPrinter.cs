/*
 * Lets a station clerk list bag labels still owed, check rows and set a count for each, then fetch
 * label numbers from the service and print or preview them. It also pages through labels already
 * printed. Queries run on the queryWorker background worker, which picks the pending-list or
 * history query from the selected tab and sends grid and pager updates back with Invoke; paging,
 * tab clicks and the query buttons all go through AutoQueryDataList. Printing runs on the UI
 * thread: SafePreviewOrPrint validates the checked rows, GeneratePrintEntList turns them into
 * label entities, PullToPrint uploads them with retries and expands the reply into one entity per
 * returned number, and BatchPrint or BatchPreview merge one report per label into a single
 * document. The dialog date range, the page numbers and the printed-count mode flag are form
 * fields that the query methods share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

using System.Threading;
using NORRAREL.SubSystem.Model.Printer;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Common.BaseModel;
using NORRAREL.SubSystem.Common.UserControl;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Service.Contract.Model;
using Newtonsoft.Json;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

namespace NORRAREL.SubSystem.PackageBillPrinter
{
    [Description("包签打印")]
    [View("/BillPrint/PackagePrint", Title = "包签打印")]
    public partial class FrmPackageBillPrinter : FrmBase
    {
        #region 提示信息

        /// <summary>
        /// The limits these messages name match checks below: a count of 1 to 200 per row in the
        /// count editor and in GeneratePrintEntList, and a total of 2000 in SafePreviewOrPrint via
        /// _maxPrintNum.
        /// </summary>
        private const string NotLegalInputPackageNum = "打印数量仅支持输入3位数字";

        private const string PleaseInputLegalPackageNum = "请输入1-200的数字";

        private const string PackageAmountNotEnough = "包签总量不足，无法打印！";

        private const string PleaseSelectPackages = "请选择需要打印的包签！";

        private const string PrintNumIsNotLegal = "单个包签打印数量需在1-200之间！";

        private const string OverPrintMaxNumEachTime = "单次打印不得超过2000张";


        /// <summary>
        /// Set only by the two query dialogs and shared by both; GetStartTime and GetEndTime
        /// reformat it before it goes into requests, and a null or blank value is sent unchanged.
        /// </summary>
        private string _startTime; //包签时间

        private string _endTime; //包签时间

        /// <summary>
        /// Waybill numbers from the history dialog; when any are given, QueryOPRecordList drops the
        /// date range from the request.
        /// </summary>
        private string _waybillNos;//已打印明细运单号
        #endregion

        /// <summary>
        /// Header check box state for the pending grid; grv_Click flips it and the header painter
        /// reads it.
        /// </summary>
        private bool m_checkStatus = false; //表头全选状态

        /// <summary>
        /// The pager events update the page sizes and current pages, which are sent as Rows and
        /// Page; each new query from the buttons resets its current page to 1.
        /// </summary>
        private long _pageSize = 25;

        private long _historyPageSize = 25;

        private long _currentPackagePage = 1;

        private long _currentRecordPage = 1;

        private PowerLoadingLayer loadingCtrl = null;

        /// <summary>
        /// Upper bound on the summed row counts of one print or preview; 11 rows of 200 give 2200,
        /// and that job is refused.
        /// </summary>
        private long _maxPrintNum = 2000;

        /// <summary>
        /// Chooses which service QueryPackageList calls for the pending tab: true after the
        /// printed-count dialog, false after the plain query; tab clicks repeat the last mode.
        /// </summary>
        private bool _isQueryPrintedNum = false;

        #region 构造和初始化

        public FrmPackageBillPrinter()
        {
            InitializeComponent();
            // Created after InitializeComponent because the layer is added to plcTop, which must
            // already exist.
            InitLoadingCtrl();
        }

        /// <summary>
        /// 窗体第一次加载, 绑定事件
        /// </summary>
        private void Frm_Load(object sender, EventArgs e)
        {
            Localizer.Active = new ChEditLocalizer();//汉化office编辑器

            // Setup runs on Shown, once the form is on screen, and any failure is shown and logged
            // so the form still opens. The grids start read-only here; the query methods make them
            // editable when data arrives.
            this.Shown += (ar1, ar2) =>
            {
                try
                {
                    Init();
                    ControlUtil.CheckPrinter();
                    this.grvOpList.OptionsCustomization.AllowGroup = false;
                    this.grvOpList.OptionsBehavior.ReadOnly = true;
                    this.grvOpList.OptionsView.EnableAppearanceEvenRow = false;
                    this.grvOpList.OptionsView.EnableAppearanceOddRow = false;
                    this.grvOpList.OptionsView.ShowGroupPanel = false;
                    //操作记录-设置"上传状态"颜色
                    this.grvOpList.RowCellStyle += grvDataList_RowCellStyle;
                    this.grvPackage.OptionsCustomization.AllowGroup = false;
                    this.grvPackage.OptionsBehavior.ReadOnly = true;
                    this.grvPackage.OptionsView.EnableAppearanceEvenRow = false;
                    this.grvPackage.OptionsView.EnableAppearanceOddRow = false;
                    this.grvPackage.OptionsView.ShowGroupPanel = false;
                    //包签-设置"上传状态"颜色
                    this.grvPackage.RowCellStyle += grvPackageRecord_RowCellStyle;
                    this.grvPackage.CellValueChanged += GrvPackageRecord_CellValueChanged;
                    InputSettings.BuildDefaultConfigAndSave();
                    //绑定勾选事件
                    this.grvPackage.Click += grv_Click;
                    //自定义表头
                    this.grvPackage.CustomDrawColumnHeader += grv_CustomDrawColumnHeader;
                    //绑定数据更新时的处理表头CheckBox
                    this.grvPackage.DataSourceChanged += grv_DataSourceChanged;
                    // Each pager stores its new page and size and starts a query; which list
                    // reloads depends on the selected tab, not on which pager fired.
                    this.ucPagerPackage.myPagerEvents += UcPagerPackage_myPagerEvents;
                    this.ucPagerOpRecord.myPagerEvents += UcPagerOpRecord_myPagerEvents;
                    ControlUtil.SetShowRowNo(this.grvPackage);
                    ControlUtil.SetShowRowNo(this.grvOpList);
                }
                catch (Exception ext)
                {
                    var errorMsg = "初始化窗体" + Name + "报错：" + ext;
                    CommonUI.ShowErrorMessageBox(errorMsg);
                    Logger.Write(errorMsg);
                }
            };

        }

        /// <summary>
        /// 快捷键
        /// F3 预览
        /// F5 打印
        /// </summary>
        void Frm_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on for this form, so F3 and F5 reach here even while a grid has focus;
            // F3 works even though the preview button is hidden.
            switch (e.KeyCode)
            {
                case Keys.F3:
                    btnPreview_Click(null, null);
                    break;
                case Keys.F5:
                    btnPrint_Click(null, null);
                    break;
            }
        }

        private void UcPagerPackage_myPagerEvents(long curPage, long pageSize)
        {
            _currentPackagePage = curPage;
            _pageSize = pageSize;
            AutoQueryDataList();
        }

        private void UcPagerOpRecord_myPagerEvents(long curPage, long pageSize)
        {
            _currentRecordPage = curPage;
            _historyPageSize = pageSize;
            AutoQueryDataList();
        }

        private void GrvPackageRecord_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {

        }

        private void repositoryItemMemoEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // Runs on every edit of the count cell. Blank input returns before the try, so nothing
            // is posted. Input that is not an integer, such as "abc", or an integer outside 1 to
            // 200, such as "250" or "0", clears the cell with a warning. In every case past the
            // blank check, the finally posts the editor so the row's NotPrintNum receives the
            // value.
            MemoEdit txt1 = sender as MemoEdit;
            string value = txt1.EditValue?.ToString();
            if (string.IsNullOrWhiteSpace(value))
            {
                return;
            }

            int vn = 0;
            bool isOk = int.TryParse(value, out vn);
            try
            {
                if (isOk == false)
                {
                    txt1.EditValue = "";
                    Sounder.Warning();
                    CommonUI.ShowErrorMessageBox(NotLegalInputPackageNum);
                    return;
                }
                if (vn > 200 || vn < 1)
                {
                    Sounder.Warning();
                    CommonUI.ShowErrorMessageBox(PleaseInputLegalPackageNum);
                    txt1.EditValue = "";
                    return;
                }
            }
            finally
            {
                this.grvPackage.PostEditor();
            }
        }

        private void repositoryItemMemoEdit1_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// 窗口关闭事件
        /// </summary>
        void Frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaches the cell-style handlers that the Shown handler added.
            grvOpList.RowCellStyle -= grvDataList_RowCellStyle;
            grvPackage.RowCellStyle -= grvPackageRecord_RowCellStyle;

        }

        /// <summary>
        /// 操作记录-设置"上传状态"颜色
        /// </summary>
        void grvDataList_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Colours only the column whose Name is colUploadStatus, matched case-insensitively;
            // null and DBNull cells keep the default colour, and ControlUtil.GetUploadColor
            // chooses the colour from the cell value.
            if (string.Compare(e.Column.Name, "colUploadStatus", true) != 0)
            {
                return;
            }
            var val = this.grvOpList.GetRowCellValue(e.RowHandle, e.Column);
            if (val == null || val == DBNull.Value)
            {
                return;
            }
            var color = ControlUtil.GetUploadColor(val);
            e.Appearance.ForeColor = color;
        }

        /// <summary>
        ///  包签-设置"上传状态"颜色
        /// </summary>
        void grvPackageRecord_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Same rule as the history grid handler, applied to grvPackage.
            if (string.Compare(e.Column.Name, "colUploadStatus", true) != 0)
            {
                return;
            }
            var val = this.grvPackage.GetRowCellValue(e.RowHandle, e.Column);
            if (val == null || val == DBNull.Value)
            {
                return;
            }
            var color = ControlUtil.GetUploadColor(val);
            e.Appearance.ForeColor = color;
        }

        /// <summary>
        /// 操作记录-设置"上传状态"颜色  --旧---
        /// </summary>
        void grvDataList_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Paints the status cell red when its text equals the upload-failed literal; rows with
            // no object or no value are left as drawn.
            var row = this.grvOpList.GetRow(e.RowHandle);
            if (row == null)
            {
                return;
            }
            var val = grvOpList.GetRowCellValue(e.RowHandle, "colUploadStatus");
            if (val == null)
            {
                return;
            }
            if (val.ToString() == "上传失败")
            {
                e.Appearance.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// 操作记录-序号
        /// </summary>
        private void grvDataList_CustomDrawRowIndicator1(object sender, RowIndicatorCustomDrawEventArgs e)
        {
        }

        /// <summary>
        /// 操作记录-序号
        /// </summary>
        private void grvDataList_CustomDrawRowIndicator(Object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            //设置序列号靠右对齐
            e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            // Data rows get a 1-based number, so handle 0 shows 1. Negative handles from -1 to
            // -999 are group rows and show "G" plus the handle, for example "G-1", on a tinted
            // background.
            if (e.Info.IsRowIndicator)
            {
                if (e.RowHandle >= 0)
                {
                    e.Info.DisplayText = (e.RowHandle + 1).ToString();
                }
                else if (e.RowHandle < 0 && e.RowHandle > -1000)
                {
                    e.Info.Appearance.BackColor = Color.AntiqueWhite;
                    e.Info.DisplayText = "G" + e.RowHandle.ToString();
                }

            }
        }
        #endregion

        #region 事件

        /// <summary>
        /// 切换TAB页
        /// </summary>
        private void tcPackage_Click(object sender, EventArgs e)
        {
            // A tab click only queries when that tab's grid is empty, so switching back keeps the
            // loaded page. On the pending tab the last mode is repeated: printed-count mode
            // reopens its dialog, and otherwise the list reloads from page 1. On the history tab
            // the dialog always opens.
            if (tcPackage.SelectedTabPage == this.tpPackageList)
            {
                var reqEnt1 = this.grvPackage.DataSource as List<PackageNotPrintNumInfo>;
                if (reqEnt1 != null && reqEnt1.Count > 0)
                {

                    return;
                }
                if (_isQueryPrintedNum)
                {
                    btnQueryPrintedNum_Click(null, null);
                }
                else
                {
                    _currentPackagePage = 1;
                    AutoQueryDataList();
                }
            }
            else
            {
                var reqEnt1 = this.grvOpList.DataSource as List<PackageHavePrintInfo>;
                if (reqEnt1 != null && reqEnt1.Count > 0)
                {

                    return;
                }
                btnQueryPrinted_Click(null, null);
            }
        }

        /// <summary>
        /// 查询按钮
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns the pending tab to not-printed mode and page 1; the tab is switched
                // first because queryWorker_DoWork picks the query from the selected tab.
                _isQueryPrintedNum = false;
                _currentPackagePage = 1;
                if (tcPackage.SelectedTabPage != this.tpPackageList)
                {
                    this.tcPackage.SelectedTabPage = tpPackageList;//默认选中待打印列表
                }
                AutoQueryDataList();
            }
            catch (Exception extp)
            {
                Sounder.Warning();
                CommonUI.HandleUIException(extp);
                CommonUI.ShowErrorMessageBox("查询发生异常:" + extp);
            }
        }

        /// <summary>
        /// 重置
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the name and area text, then selects the first item of each radio group.
                InitInput();
                rgPackageType.SelectedIndex = 0;
                rgProductType.SelectedIndex = 0;
            }
            catch (Exception extp)
            {
                Sounder.Warning();
                CommonUI.HandleUIException(extp);
                CommonUI.ShowErrorMessageBox("重置发生异常:" + extp);
            }
        }




        private void btnQueryPrinted_Click(object sender, EventArgs e)
        {
            // The dialog is disposed before querying; a cancel leaves the stored range and waybill
            // numbers untouched and runs no query.
            bool isNeedQuery = false;
            using (var frm = new FrmQueryCondition())
            {
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    this._startTime = frm.StartTime;
                    this._endTime = frm.EndTime;
                    this._waybillNos = frm.WaybillNos;
                    isNeedQuery = true;
                }
            }
            if (!isNeedQuery)
            {
                return;
            }

            // Switches to the history tab so the worker runs the history query.
            if (tcPackage.SelectedTabPage == this.tpPackageList)
            {
                tcPackage.SelectedTabPage = this.tpOpRecordList;//默认选中打印历史
            }
            try
            {
                _currentRecordPage = 1;
                AutoQueryDataList();
            }
            catch (Exception extp)
            {
                Sounder.Warning();
                CommonUI.HandleUIException(extp);
                CommonUI.ShowErrorMessageBox("查询发生异常:" + extp);
            }
        }

        private void btnQueryPrintedNum_Click(object sender, EventArgs e)
        {
            bool isNeedQuery = false;
            using (var frm = new FrmQueryNumCondition())
            {
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    // Overwrites the same range fields the history dialog uses; _waybillNos is
                    // left as it was.
                    this._startTime = frm.StartTime;
                    this._endTime = frm.EndTime;
                    isNeedQuery = true;
                }
            }
            if (!isNeedQuery)
            {
                return;
            }

            try
            {
                _isQueryPrintedNum = true;
                _currentPackagePage = 1;
                if (tcPackage.SelectedTabPage != this.tpPackageList)
                {
                    this.tcPackage.SelectedTabPage = tpPackageList;//默认选中
                }
                AutoQueryDataList();
            }
            catch (Exception extp)
            {
                Sounder.Warning();
                CommonUI.HandleUIException(extp);
                CommonUI.ShowErrorMessageBox("查询发生异常:" + extp);
            }
        }

        /// <summary>
        /// 预览
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // HideProgress runs, and the button is enabled again, in the finally whether
                // SafePreviewOrPrint finished, returned early or threw.
                SafePreviewOrPrint(PrintOPTypeEnum.Preview);
                Thread.Sleep(1000);
            }
            catch (Exception extp)
            {
                Sounder.Warning();
                CommonUI.HandleUIException(extp);
                CommonUI.ShowErrorMessageBox("预览发生异常:" + extp);
            }
            finally
            {
                HideProgress();
                btnPreview.Enabled = true;
            }

        }

        /// <summary>
        /// 打印
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                SafePreviewOrPrint(PrintOPTypeEnum.Print);
                Thread.Sleep(1000);
            }
            catch (Exception extp)
            {
                Sounder.Warning();
                CommonUI.HandleUIException(extp);
                CommonUI.ShowErrorMessageBox("打印发生异常:" + extp);
            }
            finally
            {
                HideProgress();
                btnPrint.Enabled = true;
            }

        }

        /// <summary>
        /// 包签拆包地变更
        /// </summary>
        private void ucCheckedListExt_EditValueChanged(object sender, EventArgs e)
        {
            var packageAreaName = ucTxtOpenPackageArea.Text;
            var packageAreaCodes = ucTxtOpenPackageArea.EditValue?.ToString();
        }

        #endregion

        #region 异步查询
        private void queryWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            long total = 0;
            Action refreshUIAct = null;
            // Runs on the worker thread. The selected tab decides which query runs, and each query
            // returns the total row count the pager needs. The pager refresh is sent to the UI
            // thread with Invoke, which blocks until it completes.
            if (tcPackage.SelectedTabPage == this.tpPackageList)
            {
                total = QueryPackageList();
                refreshUIAct = () =>
                {
                    ucPagerPackage.RefreshPager(_pageSize, total, _currentPackagePage);
                };
            }
            else
            {
                total = QueryOPRecordList();
                refreshUIAct = () =>
                {
                    ucPagerOpRecord.RefreshPager(_historyPageSize, total, _currentRecordPage);
                };
            }
            Invoke(refreshUIAct);
            Thread.Sleep(100);
        }

        private void queryWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Console.WriteLine("异步查询结束");
            // A query that threw skipped its own HideLoadingLayer, and the buttons' catch never sees it.
            if (e.Error != null)
            {
                HideLoadingLayer();
                Sounder.Warning();
                CommonUI.HandleUIException(e.Error);
                CommonUI.ShowErrorMessageBox("查询发生异常:" + e.Error);
            }
        }

        #endregion

        #region 私有方法

        private void Init()
        {
            // Enum lists fill the radio groups: the package-type group uses each item's EnumName
            // as its value, and the product-type group uses EnumValue as a string.
            // GeneratePrintEntList and the queries read these EditValues back.
            ControlUtil.SetWatermark(txtPackageName, "输入多个包签名时请换行");

            var packageTimeList = EnumHelper.EnumToList<PackageTimeTypeEnum>();
            var packageTimeSource = packageTimeList.Select(x => new NameVal() { Name = x.Desction, Value = x.EnumName })
                .ToList();
            ControlUtil.RadioBinds(packageTimeSource, this.rgPackageType, "Value", "Name", false);

            var productList = EnumHelper.EnumToList<PackageProductTypeEnum>();
            var productSource = productList.Select(x => new NameVal() { Name = x.Desction, Value = x.EnumValue.ToString() })
                .ToList();
            ControlUtil.RadioBinds(productSource, this.rgProductType, "Value", "Name", false);

            InitInput();

            //初始化拆包组织名称
            var spaceList = OrgDataService.FindAllStation().Select(x => new StationInfo() { Code = x.Code, Name = x.Name }).ToList();
            var dataTable = Utils.ToDataTable(spaceList);
            ucTxtOpenPackageArea.DataSource = dataTable;
        }

        private void InitInput()
        {
            var lastWeekTime = CoreTime.SystemTime.Date.AddDays(-7);

            this.txtPackageName.Text = string.Empty;
            this.ucTxtOpenPackageArea.Text = string.Empty;
        }

        #region 打印

        private void SafePreviewOrPrint(PrintOPTypeEnum opType)
        {
            // Validation stops the job before the progress layer appears or the button is
            // disabled: when no rows are checked, when any checked row has a count outside 1 to
            // 200, or when the total exceeds _maxPrintNum.
            var checkSelman = CheckSelectPrintRows();
            if (!checkSelman.IsOK)
            {
                Sounder.Failed();
                CommonUI.ShowErrorMessageBox(checkSelman.Message);
                return;
            }

            var rowEnts = GetSelectedRows();

            var printEntList = GeneratePrintEntList();
            // A checked row with a count outside 1 to 200 is dropped by GeneratePrintEntList, so
            // the counts differ. For example, counts of 5, 0 and 10 give two entities against
            // three rows, and the whole job is refused rather than printed in part.
            if (!printEntList.Any() || printEntList.Count != rowEnts.Count)
            {
                Sounder.Warning();
                CommonUI.ShowErrorMessageBox(PrintNumIsNotLegal);
                return;
            }
            var totalPrintNum = printEntList.Sum(m => m.InputPrintNum);
            if (totalPrintNum > _maxPrintNum)
            {
                Sounder.Warning(); CommonUI.ShowErrorMessageBox(OverPrintMaxNumEachTime);
                return;
            }

            // The button for the chosen operation is disabled while the upload and printing run
            // and is re-enabled at the end, and by the caller's finally when they throw.
            var showInfo = "打印";
            var btn = this.btnPrint;
            if (opType == PrintOPTypeEnum.Preview)
            {
                showInfo = "预览";
                btn = this.btnPreview;
            }
            btn.Enabled = false;
            ShowProgress($"{showInfo}处理中，请稍候...", this);
            Stopwatch sw = Stopwatch.StartNew();
            //1、拉单
            var tempList = PullToPrint(printEntList); //先拉单号,再打印
            sw.Stop();
            Logger.Write($"包签拉取单号打印总耗时：{sw.ElapsedMilliseconds}毫秒");

            sw = Stopwatch.StartNew();
            //2、打印
            if (tempList.Any())
            {
                if (opType == PrintOPTypeEnum.Preview)
                {
                    BatchPreview(tempList, opType);
                }
                else if (opType == PrintOPTypeEnum.Print)
                {
                    BatchPrint(tempList, opType);
                }
            }
            sw.Stop();
            // After PullToPrint every entity has InputPrintNum 1, so this sum is the number of
            // labels fetched.
            Logger.Write($"包签打印，总共打印记录数：{tempList.Sum(m => m.InputPrintNum)}，总耗时：{sw.ElapsedMilliseconds}毫秒");
            btn.Enabled = true;
        }

        /// <summary>
        /// 包签打印（单条）
        /// </summary>
        private void SinglePrint(View_PackageBillInfo ent, PrintOPTypeEnum opType)
        {
            // Builds a one-row report, applies the QR text and watermark (which also renders it),
            // then prints or previews it.
            var printEntList = new List<View_PackageBillInfo>() { ent };

            var rep = new PackageBillReport()
            {
                DataSource = printEntList
            };
            CreateWatermark(rep, ent);
            if (opType == PrintOPTypeEnum.Print)
            {
                rep.Print();
            }
            else
            {
                rep.ShowPreview();
            }
        }

        /// <summary>
        /// 批打印
        /// </summary>
        private void BatchPreview(List<View_PackageBillInfo> entList, PrintOPTypeEnum opType)
        {
            var f = new Font("微软雅黑", 27, FontStyle.Bold);

            // Renders the first entity into the base report, then appends the pages of a
            // separately rendered report for each further entity, one page set per entity
            // regardless of InputPrintNum. First throws on an empty list, so the caller calls this
            // only when tempList has entries.
            var ent = entList.First();
            var printEntList = new List<View_PackageBillInfo>() { ent };
            var rep = new PackageBillReport()
            {
                DataSource = printEntList
            };
            CreateWatermark(rep, ent);

            //同包名的后续包拼接到首包
            for (int i = 1; i < entList.Count; i++)
            {
                ent = entList[i];
                printEntList = new List<View_PackageBillInfo>() { ent };
                var repTemp = new PackageBillReport()
                {
                    DataSource = printEntList
                };

                CreateWatermark(repTemp, ent);
                rep.Pages.AddRange(repTemp.Pages);
            }


            // Numbers pages across the whole merged set instead of restarting for each appended
            // report.
            rep.PrintingSystem.ContinuousPageNumbering = true;
            var tool = new ReportPrintTool(rep);
            if (opType == PrintOPTypeEnum.Print)
            {
                rep.Print();
            }
            else
            {
                tool.ShowPreview();
            }
          
        }

        /// <summary>
        /// 批打印
        /// </summary>
        private void BatchPrint(List<View_PackageBillInfo> entList, PrintOPTypeEnum opType)
        {
            var f = new Font("微软雅黑", 27, FontStyle.Bold);

            // The first entity's report already holds one copy, so its loop starts at 1 and adds
            // InputPrintNum - 1 more, while later entities add InputPrintNum copies each. Counts
            // of 3 and 2 give 3 + 2 = 5 pages; after PullToPrint every count is 1, so there is one
            // page per fetched number.
            var ent = entList.First();
            var printEntList = new List<View_PackageBillInfo>() { ent };
            var rep = new PackageBillReport()
            {
                DataSource = printEntList
            };
            CreateWatermark(rep, ent);
            for (int i = 1; i < ent.InputPrintNum; i++) //打印数量
            {
                var repTemp = new PackageBillReport()
                {
                    DataSource = printEntList
                };
                CreateWatermark(repTemp, ent);
                rep.Pages.AddRange(repTemp.Pages);
            }

            //同包名的后续包拼接到首包

            for (int i = 1; i < entList.Count; i++)
            {
                ent = entList[i];
                printEntList = new List<View_PackageBillInfo>() { ent };
                for (int j = 0; j < ent.InputPrintNum; j++) //打印数量
                {
                    var repTemp = new PackageBillReport()
                    {
                        DataSource = printEntList
                    };
                    CreateWatermark(repTemp, ent);
                    rep.Pages.AddRange(repTemp.Pages);
                }
            }


            rep.PrintingSystem.ContinuousPageNumbering = true;
            var tool = new ReportPrintTool(rep);
            // Sends the merged document to the printer through ReportPrintTool, with no preview.
            tool.Print();
        }

        /// <summary>
        /// 拉单
        /// </summary>
        /// <param name="entList"></param>
        /// <returns></returns>
        private List<View_PackageBillInfo> PullToPrint(List<View_PackageBillInfo> entList)
        {
            // The request carries one entry per entity. Each entry holds the package name, built
            // as DestBigAddress and Dtb joined by a hyphen, the unpacking org, the package and
            // product type and the count, plus the station and operator of the logged-in user.
            var tempList = new List<View_PackageBillInfo>();

            var authInfo = AuthManager.AuthUserInfo;

            var req = new UploadPackageBillRequest();
            req.EntList = new List<UploadPackageBillReqEnt>();
            foreach (var m in entList)
            {
                var reqEnt1 = new UploadPackageBillReqEnt()
                {
                    PackageName = $"{m.DestBigAddress}-{m.Dtb}",//包名称规则在接口做处理
                    TakeApartOrgCode = m.DestOrgCode,
                    TakeApartOrgName = m.DestAddress,
                    PackageType = m.PackageType,
                    ProductType = EnumHelper.GetDescriptionByEnumKey<PackageProductTypeEnum>(m.ProductType),
                    PrintNum = m.InputPrintNum,
                    CreateTime = CoreTime.GetSystemTime,
                    CreateOrgCode = authInfo.StationId,
                    CreateOrgName = authInfo.StationName,
                    OpOrgType = authInfo.StationType,
                    CreateUserCode = authInfo.UserCode,
                    CreateUserName = authInfo.UserName
                };
                req.EntList.Add(reqEnt1);
            }


            // A failed request is retried up to AppConst.MaxRetryCount times with growing waits:
            // 500 ms before the first retry, 1000 ms before the second, and so on. The loop stops
            // at the first success, and every wait blocks the UI thread.
            var response = OpRecordPackageService.UploadPackageBill(req);

            if (response.IsRequestOK == false)
            {
                for (int index = 1; index <= AppConst.MaxRetryCount; index++)
                {
                    Thread.Sleep(index * 500);
                    response = OpRecordPackageService.UploadPackageBill(req);
                    if (response.IsRequestOK)
                    {
                        break;
                    }
                }
            }

            // After the last failure the service message is shown and an empty list is returned,
            // which SafePreviewOrPrint treats as nothing to print.
            if (!response.IsRequestOK)
            {
                CommonUI.ShowErrorMessageBox($"拉取单号打印，调用接口失败：{response.message}");
                return tempList;
            }

            List<UploadPackageBillRespEnt> uploadPackageBillRespEnts = null;
            var data = response.Data;
            if (data != null)
            {
                uploadPackageBillRespEnts = data.EntList;
            }

            if (uploadPackageBillRespEnts == null)
            {
                uploadPackageBillRespEnts = new List<UploadPackageBillRespEnt>();
            }

            // Each reply entry is matched to entities with the same unpacking org code and the
            // same package name, compared case-insensitively. Every match becomes a clone carrying
            // the entry's waybill number as BarCode, its expiry as PackageEndTime and a count of
            // 1. An entity that asked for 3 labels and gets 3 matching entries yields 3 clones;
            // entities without matches drop out.
            foreach (var item in entList)
            {
                var packageName = $"{item.DestBigAddress}-{item.Dtb}";
                var tempResultList = uploadPackageBillRespEnts.Where(x => x.TakeApartOrgCode == item.DestOrgCode).Where(x => string.Compare(x.PackageName, packageName, true) == 0).ToList();
                foreach (var temp in tempResultList)
                {
                    var cloneItem = ReflectUtil.CloneObject<View_PackageBillInfo, View_PackageBillInfo>(item);
                    cloneItem.BarCode = temp.WaybillNo;
                    cloneItem.PackageEndTime = temp.ExpireTime;
                    cloneItem.InputPrintNum = 1;
                    tempList.Add(cloneItem);
                }
            }

            return tempList;

        }

        /// <summary>
        /// 生成二维码内容和水印
        /// </summary>
        private void CreateWatermark(PackageBillReport report, View_PackageBillInfo ent)
        {
            // QR text is rebuilt here from the current BarCode, so it holds the number from
            // PullToPrint rather than the one set in GeneratePrintEntList. It must be set before
            // CreateDocument renders the row.
            var queryData = new View_PackageJsonInfo()
            {
                mn = ent.BarCode,
                dest = ent.DestOrgCode,
                dtb = ent.Dtb,
                src = ent.SendOrgCode,//发货站
            };
            ent.QRCode = JsonConvert.SerializeObject(queryData);

            var f = new Font("微软雅黑", 31, FontStyle.Bold);
            var watermarkText = "";
            var packageTimeType = EnumHelper.GetEnumByEnumKey<PackageTimeTypeEnum>(ent.PackageType);
            var productType = EnumHelper.GetEnumByEnumKey<PackageProductTypeEnum>(ent.ProductType);
            // The watermark text is the product-type description for YZD, the package-type
            // description for HK, or both joined by two spaces when both apply. Any other
            // combination sets no watermark.
            if (productType == PackageProductTypeEnum.YZD)
            {
                watermarkText = EnumHelper.GetEnumDescription<PackageProductTypeEnum>(productType);
            }
            if (packageTimeType == PackageTimeTypeEnum.HK)
            {
                if (string.IsNullOrWhiteSpace(watermarkText))
                {
                    watermarkText = EnumHelper.GetEnumDescription<PackageTimeTypeEnum>(packageTimeType);
                }
                else
                {
                    watermarkText = watermarkText + "  " + EnumHelper.GetEnumDescription<PackageTimeTypeEnum>(packageTimeType);
                }
            }
            if (!string.IsNullOrWhiteSpace(watermarkText))
            {
                // The watermark is drawn horizontally in front of the content and is partly
                // transparent (120 on the 0 to 255 scale).
                report.Watermark.Text = watermarkText;
                report.Watermark.TextDirection = DevExpress.XtraPrinting.Drawing.DirectionMode.Horizontal;
                report.Watermark.Font = f;
                report.Watermark.ForeColor = Color.Black;
                report.Watermark.TextTransparency = 120;
                report.Watermark.ShowBehind = false;
                report.Watermark.PageRange = "1-5001";
            }
            // Rendering here fills report.Pages, which BatchPrint and BatchPreview copy into the
            // base report.
            report.CreateDocument();
        }

        #endregion



        #region 分页查询

        /// <summary>
        /// 异步查询
        /// </summary>
        private void AutoQueryDataList()
        {
            // A query requested while the worker is busy is dropped, not queued.
            if (queryWorker.IsBusy)
            {
                return;
            }
            queryWorker.RunWorkerAsync();
        }

        private void BindPagerPackageList()
        {
            // Synchronous form of the pending-list branch of queryWorker_DoWork, refreshing the
            // pager directly.
            var total = QueryPackageList();
            ucPagerPackage.RefreshPager(_pageSize, total, _currentPackagePage);
        }

        //包签-待打印查询--出数据
        private long QueryPackageList()
        {
            // Called from the worker thread; the loading layer is shown and hidden through
            // SafeOpLoading, which passes the change to the UI thread.
            ShowLoadingLayer();
            long total = 0;
            var authInfo = AuthManager.AuthUserInfo;
            var startTime = GetStartTime();
            var endTime = GetEndTime();
            var reqEnt = new GetNotPrintNumRequest()
            {
                OrgCode = authInfo.StationId,
                PackageName = txtPackageName.Text.Trim(),
                PageOrgCode = ucTxtOpenPackageArea.EditValue?.ToString(),
                PackageType = rgPackageType.EditValue?.ToString(),
                Page = _currentPackagePage,
                Rows = _pageSize
            };
            BodyResponse<GetNotPrintNumResponse> result = null;
            // In printed-count mode GetPrintedNum, with the dialog date range, replaces
            // GetNotPrintNum. Both return the same row type, so the grid and selection code are
            // the same in both modes.
            if (_isQueryPrintedNum)
            {
                var reqEnt1 = new GetPrintedNumRequest()
                {
                    OrgCode = authInfo.StationId,
                    PrintStartDate = startTime,
                    PrintEndDate = endTime,
                    PackageType = rgPackageType.EditValue?.ToString(),
                    Page = _currentPackagePage,
                    Rows = _pageSize
                };
                result = OpRecordPackageService.GetPrintedNum(reqEnt1);
            }
            else
            {
                result = OpRecordPackageService.GetNotPrintNum(reqEnt);
            }

            // A reply with no Data shows the service message and reports a total of 0.
            if (result.Data == null)
            {

                CommonUI.ShowErrorMessageBox(result.message);
                HideLoadingLayer();
                return total;
            }
            var rowsList = result.Data.Rows ?? new List<PackageNotPrintNumInfo>();
            total = result.Data.Total;

            // The stock total shown in the red label comes from a second call for the station; if
            // that reply has no Data, the label shows 0.
            long stockNum = 0;
            var reqEnt2 = new GetPackageStockNumRequest()
            {
                OrgCode = authInfo.StationId
            };
            var result2 = OpRecordPackageService.GetPackageStockNum(reqEnt2);
            if (result2.Data != null)
            {
                stockNum = result2.Data.Total;
            }
            Action op = () =>
            {
                // The grid is made editable so the check box and count columns can be changed.
                // Focus goes to the first row and columns are fitted after the new list is bound.
                this.grvPackage.OptionsBehavior.ReadOnly = false; //可编辑
                this.grvPackage.OptionsBehavior.Editable = true;
                gcPackageList.DataSource = rowsList;
                gcPackageList.RefreshDataSource();
                this.grvPackage.FocusedRowHandle = 0;
                this.grvPackage.BestFitColumns();


                lblTotalNum.Text = stockNum.ToString();
            };
            this.Invoke(op);
            Thread.Sleep(200);
            HideLoadingLayer();
            return total;
        }

        private void BindPagerOpRecordList()
        {
            var total = QueryOPRecordList();
            ucPagerOpRecord.RefreshPager(_historyPageSize, total, _currentRecordPage);
        }

        //op——记录查询
        private long QueryOPRecordList()
        {
            ShowLoadingLayer();
            long total = 0;
            var authInfo = AuthManager.AuthUserInfo;
            var startTime = GetStartTime();
            var endTime = GetEndTime();
            // The history page size is capped at 25: a larger size chosen on the pager is reset
            // with a message before the request, and the pager is then refreshed with 25.
            if (_historyPageSize > 25)
            {
                CommonUI.ShowErrorMessageBox("打印明细每次最多支持查询25条");
                _historyPageSize = 25;
            }

            var reqEnt = new GetHavePrintRequest()
            {
                OrgCode = authInfo.StationId,
                PrintStartDate = startTime,
                PrintEndDate = endTime,
                WaybillNos = this._waybillNos,
                PackageType = rgPackageType.EditValue?.ToString(),
                Page = _currentRecordPage,
                Rows = _historyPageSize
            };
            // Waybill numbers take precedence: when any are given, the date range is removed and
            // the lookup is by number alone.
            if (!string.IsNullOrEmpty(this._waybillNos))
            {
                reqEnt.PrintStartDate = null;
                reqEnt.PrintEndDate = null;
            }
            var result = OpRecordPackageService.GetHavePrint(reqEnt);
            if (result.Data == null)
            {
                CommonUI.ShowErrorMessageBox(result.message);
                HideLoadingLayer();
                return total;
            }
            var rowsList = result.Data.Rows ?? new List<PackageHavePrintInfo>();
            Action op = () =>
            {
                this.grvOpList.OptionsBehavior.ReadOnly = false; //可编辑
                this.grvOpList.OptionsBehavior.Editable = true;
                gcOpList.DataSource = rowsList;
                gcOpList.RefreshDataSource();
                this.grvOpList.FocusedRowHandle = 0;
                this.grvOpList.BestFitColumns();
            };
            this.Invoke(op);
            // The total is read after the grid update and returned to the worker for the pager.
            total = result.Data.Total;
            Thread.Sleep(200);
            HideLoadingLayer();
            return total;
        }

        #endregion


        #region 打印

        /// <summary>
        /// Passes a null or blank value through; otherwise parses it and rewrites it in
        /// AppConst.DateFormatLong. A string DateTime.Parse cannot read throws FormatException to
        /// the caller.
        /// </summary>
        private string GetEndTime()
        {
            var endTime = this._endTime;
            if (!string.IsNullOrWhiteSpace(endTime))
            {
                endTime = DateTime.Parse(endTime).ToString(AppConst.DateFormatLong);
            }
            return endTime;
        }

        /// <summary>
        /// Same conversion as GetEndTime, applied to the start of the range.
        /// </summary>
        private string GetStartTime()
        {
            var startTime = this._startTime;
            if (!string.IsNullOrWhiteSpace(startTime))
            {
                startTime = DateTime.Parse(startTime).ToString(AppConst.DateFormatLong);
            }
            return startTime;
        }

        private ExecuteResult<string> CheckSelectPrintRows()
        {
            // Only checks that at least one row is checked; SafePreviewOrPrint checks the counts
            // later.
            ExecuteResult<string> res = ExecuteResult<string>.CreateSuccessResult("");
            var rowEnts = GetSelectedRows();
            if (!rowEnts.Any())
            {
                res.SetFail(PleaseSelectPackages);
                return res;
            }

            return res;
        }
        /// <summary>
        /// 要打印的包
        /// </summary>
        /// <returns></returns>
        private List<View_PackageBillInfo> GeneratePrintEntList()
        {
            var printEntList = new List<View_PackageBillInfo>();
            var selectRows = GetSelectedRows();
            // Keeps checked rows whose NotPrintNum is 1 to 200; the caller compares the result's
            // count with the checked rows to detect dropped ones.
            var rgPrintEnts = selectRows
                .Where(x => x.CheckState)
                .Where(x => x.NotPrintNum >= 1 && x.NotPrintNum <= 200)
                .ToList();

            var authInfo = AuthManager.AuthUserInfo;
            foreach (var ent in rgPrintEnts)
            {
                // Product type comes from the radio group and applies to every row, while package
                // type comes from each row. BarCode and PackageEndTime here are provisional:
                // PullToPrint replaces them on each clone with the fetched number and expiry.
                var printEnt = new View_PackageBillInfo()
                {
                    Dtb = ent.OneSegNo,
                    SendTag = "始发地",
                    DestTag = "目的地",
                    SendOrgCode = authInfo.StationId,
                    PrintTime = CoreTime.GetSystemTime,
                    PackageEndTime = DateTime.Now.AddDays(-3).ToString(AppConst.DateFormat),
                    BarCode = ent.WaybillNo,
                    DestOrgCode = ent.WebsiteCode,
                    DestAddress = ent.TakeApartOrgName,
                    DestBigAddress = ent.PackageShowName,
                    InputPrintNum = ent.NotPrintNum,
                    PackageType = EnumHelper.GetEnumByEnumKey<PackageTimeTypeEnum>(ent.PackageType).ToString(),
                    ProductType = EnumHelper.GetEnumByEnumKey<PackageProductTypeEnum>(this.rgProductType.EditValue.ToString()).ToString(),
                };
                var queryData = new View_PackageJsonInfo()
                {
                    mn = printEnt.BarCode,
                    dest = printEnt.DestOrgCode,
                    dtb = printEnt.Dtb,
                    src = printEnt.SendOrgCode,//发货站
                };
                printEnt.QRCode = JsonConvert.SerializeObject(queryData);
                printEntList.Add(printEnt);
            }
            return printEntList;
        }

        /// <summary>
        /// 当前选中的包签
        /// </summary>
        /// <returns></returns>
        private List<PackageNotPrintNumInfo> GetSelectedRows()
        {
            var rowEnts = new List<PackageNotPrintNumInfo>();
            // Reads the checked rows straight from the bound list rather than from the view, so
            // rows hidden by sorting or filtering still count. With no bound list the result is
            // empty.
            var data = this.grvPackage.DataSource as List<PackageNotPrintNumInfo>;
            if (data == null)
            {
                return rowEnts;
            }
            rowEnts = data.Where(x => x.CheckState).ToList();
            return rowEnts;
        }

        #endregion

        #endregion

        #region 窗口事件

        /// <summary>
        /// 单击表头CheckBox控制全选、取消全选
        /// </summary>
        void grv_Click(object sender, EventArgs e)
        {
            // The header state flips only when ControlUtil.ClickGridCheckBox returns true for this
            // click; the next header paint reads the new state.
            if (ControlUtil.ClickGridCheckBox(grvPackage, AppConst.CheckState, m_checkStatus))
            {
                m_checkStatus = !m_checkStatus;
            }
        }

        /// <summary>
        /// 自定义表头CheckBox绘制
        /// </summary>
        void grv_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            //清空col表头中的checkbox
            if (e.Column != null && e.Column.FieldName == AppConst.CheckState)
            {
                // Removes the built-in header elements, paints the bare header, draws the box from
                // m_checkStatus, and marks the event handled so the default header is not painted
                // over it.
                e.Info.InnerElements.Clear();
                e.Painter.DrawObject(e.Info);

                //绘制自定义表头的复选框
                ControlUtil.DrawCheckBox(e, m_checkStatus);
                e.Handled = true;
            }
        }

        /// <summary>
        /// 控制表头CheckBox显示隐藏
        /// </summary>
        void grv_DataSourceChanged(object sender, EventArgs e)
        {
            //获取正在显示的列
            GridColumn col = grvPackage.Columns.ColumnByFieldName(AppConst.CheckState);
            // Reapplied on every rebind: the check column gets a fixed width, no caption and a
            // check editor so the bool CheckState shows as a box.
            if (col != null)
            {
                col.Width = 80;
                col.OptionsColumn.ShowCaption = false;
                //增加repositoryItemCheckEdit，以便显示复选,不加不显示
                col.ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            }
        }
        #endregion

        #region 加载层

        private void InitLoadingCtrl()
        {
            // A hidden overlay docked over plcTop and kept in front, so when shown it covers the
            // whole form content.
            loadingCtrl = new PowerLoadingLayer(66, true);
            this.plcTop.Controls.Add(loadingCtrl);
            loadingCtrl.Dock = DockStyle.Fill;
            loadingCtrl.BringToFront();
            loadingCtrl.Visible = false;
        }

        protected void ShowLoadingLayer()
        {
            SafeOpLoading(true);
        }

        protected void HideLoadingLayer()
        {
            SafeOpLoading(false);
        }

        private void SafeOpLoading(bool isShow)
        {
            // Before InitLoadingCtrl runs there is no layer, and calls do nothing. From a non-UI
            // thread the call is re-posted with BeginInvoke, so it returns before the layer
            // actually changes.
            if (loadingCtrl == null)
            {
                return;
            }
            if (loadingCtrl.InvokeRequired)
            {
                Action<bool> act = SafeOpLoading;
                this.BeginInvoke(act, isShow);
                return;
            }
            loadingCtrl.Enabled = isShow;
            loadingCtrl.Visible = isShow;
        }

        #endregion

    }
}
