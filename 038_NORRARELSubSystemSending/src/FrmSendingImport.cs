/*
 * Searches the server for arrivals at the user's station, and optionally at its subordinate
 * stations, within a chosen time range. It stores them locally and shows counts per organisation.
 * btnSearch_Click drives the flow: SearchDatas downloads and stamps two lists, the dispatchable
 * arrivals get organisation names and are written to the local store through SendingBillBiz, and
 * SearchLocalData reads that store back into the count labels and the grid. The wanted list stays
 * only in memory, in searchedWantedList, for its detail window. After a search that returned
 * arrivals, the search button is frozen for 300 seconds, and the start time is kept in DataCache
 * so a reopened form resumes the countdown. Failed rows in the local store can be exported to an
 * .xls file with NPOI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Model;
using NORRAREL.SubSystem.Service.Contract;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Sending
{
    /// <summary>
    /// Form for one-key dispatch; it holds the search-freeze countdown and the in-memory wanted
    /// list between searches, while SendingBillBiz holds the arrivals themselves.
    /// </summary>
    [View("/Sending/FrmSendingImport", Title = "一键派件")]
    public class FrmSendingImport : FrmBase
    {
        /// <summary>
        /// 错误数量
        /// </summary>
        private int errorCount;

        /// <summary>
        /// 成功数量
        /// </summary>
        private int successCount;

        /// <summary>
        /// 按钮冻结时间
        /// </summary>
        private int freezenSeconds = 0;

        /// <summary>
        /// 剩余冻结时间
        /// </summary>
        private int showSeconds;

        /// <summary>
        /// 按钮冻结常量key
        /// </summary>
        private const string FreezenTime = "SENDING_FREEZEN_SEARCH_TIME";



        /// <summary>
        /// Assigned in the Load handler; when invoked it writes the running checked total,
        /// errorCount plus successCount, into lblMsg.
        /// </summary>
        private event Action fresh;
        private object locker = new object();

        /// <summary>
        /// Refilled by each search from the second downloaded list, sorted by Datoubi, and handed
        /// as a copy to FrmWantedList; it is never written to the local store.
        /// </summary>
        private List<OneKeyBillSendingInfo> searchedWantedList = new List<OneKeyBillSendingInfo>();   //查询到的下车的通缉件集合
        /// <summary>
        /// This list and needUploadList are emptied at the start of every SearchDatas call.
        /// </summary>
        private List<OneKeyBillSendingInfo> selectList = new List<OneKeyBillSendingInfo>();  //选中的派件明细列表，分派件界面执行派件操作
        private List<OneKeyBillSendingInfo> needUploadList = new List<OneKeyBillSendingInfo>();  //需要上传的派件数据

        private Boolean showflag = true;  //设置是显示还是隐藏
        /// <summary>
        /// Gateway to the local store: every count and list on this form except the wanted list is
        /// read back through it.
        /// </summary>
        private SendingBillBiz sendingBiz;//批量派件Biz

        /// <summary>
        /// Only the controls and the biz object are built here; dates, limits and the freeze state
        /// are set later by Init from the Load handler.
        /// </summary>
        public FrmSendingImport()
        {
            InitializeComponent();
            sendingBiz = new SendingBillBiz();
        }

        /// <summary>
        /// 批量派件Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSendingImport_Load(object sender, EventArgs e)
        {
            this.Init();
            this.fresh = () =>
            {
                // Skips the write when the label has no handle yet or is being disposed, so a late
                // call cannot touch a dead control.
                if (lblMsg.IsHandleCreated && !lblMsg.Disposing && !lblMsg.IsDisposed)
                {
                    lblMsg.Text = string.Format("正在进行校验,已校验{0}条数据.", this.errorCount + this.successCount);
                }
            };

        }

        /// <summary>
        /// 初始化时间和GridControl数据源
        /// </summary>
        private void Init()
        {
            this.saveFileDialog1.Filter = "Excel文件|*.xls";
            this.saveFileDialog1.Title = "另存为";
            this.grvSendInfo.OptionsBehavior.Editable = false;
            this.lblMsg.Text = string.Empty;
            GridViewHelper.Readonly(this.grvSendInfo);
            C5.Common.Client.EnumBindHelper.InitRepositoryItemLookUpEdit(this.lueUploadStatus, typeof(NORRAREL.SubSystem.Common.UploadStatus));
            // Starting limits: the start may not pass today and the end may not fall before
            // yesterday; the EditValueChanged handlers tighten these as the dates change.
            this.dateEnd.Properties.MinValue = DateTime.Today.AddDays(-1);
            this.dateStart.Properties.MaxValue = DateTime.Today;
            // Default range runs from yesterday 00:00:00 to today 23:59:59, which is 48 hours less
            // one second.
            this.dateStart.Text = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss");
            this.dateEnd.Text = DateTime.Today.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss"); ;

            // Must be set before FreezenSearchButton(true), which computes the remaining freeze
            // from it; the 1000 ms interval makes each tick one second of countdown.
            freezenSeconds = 300;
            visTimer.Interval = 1000; //1秒执行一次
            this.FreezenSearchButton(true);

        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Empties the local arrival table first, so the counts shown afterwards describe this
            // search only.
            sendingBiz.ClearOneKeyBillTable();


            // Stops here when Utils.TimeCheck rejects DateTime.Now against CoreTime.SystemTime;
            // the table has already been emptied by then.
            if (!NORRAREL.SubSystem.Common.Utils.TimeCheck(DateTime.Now, CoreTime.SystemTime))
            {
                return;
            }
            this.lblMsg.Text = string.Empty;
            // The service download, the local store write and the local read are each timed and
            // logged in milliseconds.
            Stopwatch stopwatch = new Stopwatch(); stopwatch.Start();
            Tuple<List<OneKeyBillSendingInfo>, List<OneKeyBillSendingInfo>> downloadSendingDatas = SearchDatas();
            stopwatch.Stop(); Logger.Write("一键派件获取服务数据耗时：" + stopwatch.ElapsedMilliseconds + "毫秒！");
            List<OneKeyBillSendingInfo> sendingList = new List<OneKeyBillSendingInfo>();
            sendingList = downloadSendingDatas.Item1.OrderBy(s => s.Datoubi).ToList();
            // The freeze only starts when the search returned dispatchable arrivals; an empty
            // result leaves the button enabled for another try.
            if (sendingList.Count > 0)
            {
                System.Diagnostics.Stopwatch w1 = new System.Diagnostics.Stopwatch(); w1.Start();
                FreezenSearchButton(false);
                foreach (var s in sendingList)
                {
                    string orgName = OrgDataService.FindStationName(s.OrgCode);
                    // Falls back to OrgCode when the lookup returns null or empty, so a stored row
                    // never has a blank organisation name.
                    s.OrgName = string.IsNullOrEmpty(orgName) ? s.OrgCode : orgName;
                }
                sendingBiz.StoreOneKeyInfo(sendingList);
                w1.Stop(); Logger.Write("一键派件落本地库耗时：" + w1.ElapsedMilliseconds + "毫秒！");
            }
            Stopwatch stopwatch2 = new Stopwatch(); stopwatch2.Start();
            // Wanted parcels are only counted and kept in memory here, not stored with the others.
            searchedWantedList = downloadSendingDatas.Item2.OrderBy(s => s.Datoubi).ToList();
            lb_WantedNum.Text = searchedWantedList?.Count.ToString();

            // Reads everything back from the local store rather than from sendingList, so the
            // labels and grid reflect what StoreOneKeyInfo wrote.
            SearchLocalData();

            stopwatch2.Stop(); Logger.Write("一键派件查询本地库耗时：" + stopwatch2.ElapsedMilliseconds + "毫秒！");
        }

        /// <summary>
        /// Refreshes labels and grid from the local store alone; the detail dialogs also call it
        /// after closing with OK, so it must not depend on the last download.
        /// </summary>
        public void SearchLocalData()
        {
            //获取本地库中未下载至本地且未删除的一键派件数据
            List<OneKeyBillSendingInfo> selectSendingInfoUploadStatus1 = sendingBiz.GetOneKeyBillSending(null, 1);
            // Rows fetched with status 3 feed the not-dispatched label, and those among them with
            // an empty EmpCode give the no-courier count; for example 10 such rows, 4 without
            // EmpCode, show 10 and 4. A null list leaves the label text null.
            List<OneKeyBillSendingInfo> selectNotSendData = sendingBiz.GetOneKeyBillSending(null, 3);

            lb_NotSendNum.Text = selectNotSendData?.Count.ToString();
            lb_NoEmpNum.Text = selectNotSendData?.Where(n => string.IsNullOrEmpty(n.EmpCode)).ToList().Count.ToString();

            List<SendDisplay> bindList = new List<SendDisplay>();
            // Per-organisation totals come from GetSendGroupByOrgCodeList; binding through
            // bindingSource1 lets btnOperator_ButtonClick read the clicked row as Current.
            bindList = sendingBiz.GetSendGroupByOrgCodeList();
            bindingSource1.DataSource = bindList;
            gridControl1.DataSource = bindingSource1;
            // The total in the message counts the status-1 rows; zero rows or a null list shows
            // the no-data text instead.
            this.lblMsg.Text = selectSendingInfoUploadStatus1?.Count > 0 ? String.Format("合计可参与批量派件{0}条（明细中不包含以下运单：无订单、三段码不完整、目的网点非当前网点及下属分部、通缉件）", selectSendingInfoUploadStatus1.Count) : "没有查询到数据";
        }

        /// <summary>
        /// 从服务端获取要查询的时间段的批量派件数据
        /// </summary>
        private Tuple<List<OneKeyBillSendingInfo>, List<OneKeyBillSendingInfo>> SearchDatas()
        {
            // Dates go to the service as the editors' display text, in yyyy-MM-dd HH:mm:ss form.
            string DateStart = this.dateStart.Text;
            string DateEnd = this.dateEnd.Text;
            if (string.IsNullOrWhiteSpace(DateStart) || string.IsNullOrWhiteSpace(DateEnd))
            {
                this.lblMsg.Text = "请先选择要查询的时段";
            }
            // In-memory lists are cleared before the download, so nothing from the previous search
            // survives.
            this.searchedWantedList.Clear();
            this.needUploadList.Clear();
            this.selectList.Clear();
            List<OneKeyBillSendingInfo> downsendingList = new List<OneKeyBillSendingInfo>();
            List<OneKeyBillSendingInfo> downWantedList = new List<OneKeyBillSendingInfo>();
            string stationId = AuthManager.AuthUserInfo.StationId;

            //查询当前网点及下属分部的下车记录
            List<string> lstOrgCode = new List<string>();
            // Subordinate stations are added only when the checkbox is ticked; the user's own
            // station is then inserted at index 0, so it is always present and always first.
            if (chkSubSite.Checked)
            {
                var stationlist = OrgDataService.FindDownStation(stationId).Select(o => o.Code).ToList();
                lstOrgCode.AddRange(stationlist);
            }
            lstOrgCode.Insert(0, string.Format("{0}", stationId));

            Tuple<List<OneKeyBillSendingInfo>, List<OneKeyBillSendingInfo>> downloadData = SendingService.DownloadSendingDatas(DateStart, DateEnd, lstOrgCode);

            // Null records are dropped and duplicates by WaybillNo reduced to the first one seen:
            // records A, B, A2, where A and A2 share a waybill, become A, B. The wanted list is
            // reduced the same way.
            downsendingList = downloadData.Item1.Where(l => l != null).GroupBy(s => s?.WaybillNo).Select(g => g?.First()).ToList();
            downWantedList = downloadData.Item2.Where(l => l != null).GroupBy(s => s?.WaybillNo).Select(g => g?.First()).ToList();

            // Both sides are upper-cased, so any casing of BRANCH maps to BRANCH; every other
            // station type maps to SUB_DEPARTMENT.
            string logType = AuthManager.AuthUserInfo.StationType.ToUpper() == "BRANCH".ToUpper() ? "BRANCH" : "SUB_DEPARTMENT";
            // Each record gets a fresh Id, UploadStatus 1 and AuxOpCode NEW, plus the creating
            // station, user and server time, before it reaches the local store.
            downsendingList.ForEach(s =>
            {
                s.Id = Guid.NewGuid().ToString();
                s.UploadStatus = 1; s.AuxOpCode = "NEW";
                s.CreateOrgCode = AuthManager.AuthUserInfo.StationId.ToUpper();
                s.CreateTime = CoreTime.GetSystemTime;
                s.CreateUserCode = AuthManager.AuthUserInfo.UserCode.ToUpper();
                s.CreateUserName = AuthManager.AuthUserInfo.UserName;
                s.EmpPhone = "1";
                s.OpCode = 710;
                s.OpOrgType = logType; //"BRANCH"
                s.OrgCityName = ""; s.BusinessTypeCode = ""; s.DeviceType = "PC-N";
                s.IsDD = false; s.OrgType = logType; //"BRANCH"
            });
            // Stamped like the first list except for EmpPhone, which is 2 here instead of 1.
            downWantedList.ForEach(s =>
            {
                s.Id = Guid.NewGuid().ToString();
                s.UploadStatus = 1;
                s.AuxOpCode = "NEW";
                s.CreateOrgCode = AuthManager.AuthUserInfo.StationId.ToUpper();
                s.CreateTime = CoreTime.GetSystemTime;
                s.CreateUserCode = AuthManager.AuthUserInfo.UserCode.ToUpper();
                s.CreateUserName = AuthManager.AuthUserInfo.UserName;
                s.EmpPhone = "2";
                s.OpCode = 710;
                s.OpOrgType = logType;
                s.OrgCityName = ""; s.BusinessTypeCode = ""; s.DeviceType = "PC-N"; s.IsDD = false; s.OrgType = logType;
            });
            return new Tuple<List<OneKeyBillSendingInfo>, List<OneKeyBillSendingInfo>>(downsendingList, downWantedList);
        }

        /// <summary>
        /// 操作列按钮操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOperator_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Current is the grid row whose button was pressed, because the grid is bound through
            // bindingSource1.
            SendDisplay current = this.bindingSource1.Current as SendDisplay;
            int index = e.Button.Index;
            try
            {

                // Only button index 0, the detail button, does anything; index 1 and any other
                // index fall through.
                switch (index)
                {
                    case 0:
                                try
                                {
                                    using (FrmToBeSendList frm = new FrmToBeSendList(current))
                                    {
                                        frm.StartPosition = FormStartPosition.CenterScreen;
                                        frm.ShowDialog();
                                        if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                                        {
                                            // After OK from the detail window, counts and grid are
                                            // reloaded from the local store.
                                            SearchLocalData();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    CommonUI.HandleUIException(ex);
                                }
                        break;
                    case 1:
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors raised outside the inner dialog block are reported through
                // CommonUI.HandleUIException.
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 按钮-重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Restores the defaults set in Init and re-ticks the subordinate checkbox; it does not
            // start a search.
            this.dateStart.Text = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss");
            this.dateEnd.Text = DateTime.Today.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss");
            this.chkSubSite.Checked = true;
        }
        /// <summary>
        /// 导出失败明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportFail_Click(object sender, EventArgs e)
        {
            try
            {
                //获取本地库中派件失败的一键派件数据
                List<OneKeyBillSendingInfo> selectData = sendingBiz.GetOneKeyBillSending(null, 5);
                // Rows fetched with status 5 are exported; the header takes row 0, so data row i
                // lands in sheet row i + 1.
                HSSFWorkbook workbook = new HSSFWorkbook();
                HSSFSheet sheet = (HSSFSheet)workbook.CreateSheet();
                HSSFRow headerRow = (HSSFRow)sheet.CreateRow(0);
                headerRow.CreateCell(0).SetCellValue("运单号码");
                headerRow.CreateCell(1).SetCellValue("第三段码");
                headerRow.CreateCell(2).SetCellValue("所属组织");
                headerRow.CreateCell(3).SetCellValue("派件员工号");
                headerRow.CreateCell(4).SetCellValue("派件员姓名");
                headerRow.CreateCell(5).SetCellValue("派件状态");
                headerRow.CreateCell(6).SetCellValue("失败原因");

                if (selectData != null && selectData.Count > 0)
                {
                    for (int i = 0; i < selectData.Count; i++)
                    {
                        #region 遍历列表
                        HSSFRow irow = (HSSFRow)sheet.CreateRow(i + 1);
                        irow.CreateCell(0).SetCellValue(selectData[i].WaybillNo);
                        irow.CreateCell(1).SetCellValue(selectData[i].Datoubi);
                        // The organisation name is looked up per row, without the OrgCode fallback
                        // used when searching.
                        irow.CreateCell(2).SetCellValue(OrgDataService.FindStationName(selectData[i].OrgCode));
                        irow.CreateCell(3).SetCellValue(selectData[i].EmpCode);
                        irow.CreateCell(4).SetCellValue(selectData[i].EmpName);
                        irow.CreateCell(5).SetCellValue("失败");
                        irow.CreateCell(6).SetCellValue(selectData[i].UploadResult);
                        #endregion
                    }
                    // The file name carries the server time down to the second, so exports made in
                    // different seconds get different names.
                    this.saveFileDialog1.FileName = string.Format("批量派件错误详情信息{0}", CoreTime.SystemTime.ToString("yyyyMMddHHmmss"));
                    // Cancelling the dialog discards the workbook without writing anything.
                    if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        using (FileStream stream = File.Create(this.saveFileDialog1.FileName))
                        {
                            workbook.Write(stream);
                        }
                        CommonUI.ShowMessageBox("文件下载成功");
                    }
                }
                else
                {
                    // With no failed rows, no dialog appears and only the message label changes.
                    lblMsg.Text = "当前无上传失败信息可导出";
                }
            }
            catch (Exception ex)
            {
                Framework.Client.CoreManager.CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 开始时间改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateStart_EditValueChanged(object sender, EventArgs e)
        {
            DateTime currDateStart = DateTime.Now;
            // The end's minimum becomes the start's date at midnight: a start of yesterday 15:00
            // gives an end minimum of yesterday 00:00:00.
            if (DateTime.TryParse(this.dateStart.Text, out currDateStart))
            {
                this.dateEnd.Properties.MinValue = currDateStart.Date;
            }
            // The end's maximum is reset to today 23:59:59 on every change, whether or not the
            // start text parsed.
            this.dateEnd.Properties.MaxValue = DateTime.Today.AddDays(1).AddSeconds(-1);
        }

        /// <summary>
        /// 结束时间改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateEnd_EditValueChanged(object sender, EventArgs e)
        {
            DateTime currDateEnd = DateTime.Now;
            // The start's minimum stays at yesterday midnight, while its maximum follows the
            // parsed end, including the time of day.
            this.dateStart.Properties.MinValue = DateTime.Today.AddDays(-1);
            if (DateTime.TryParse(this.dateEnd.Text, out currDateEnd))
            {
                this.dateStart.Properties.MaxValue = currDateEnd;
            }
        }

        /// <summary>
        /// 无法匹配派件人员件明细按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void searchNoEmpDetail_Click(object sender, EventArgs e)
        {
            // Closing the no-courier window with OK reloads the local counts.
            using (FrmNoEmpList frm = new FrmNoEmpList())
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    SearchLocalData();
                }
            }
        }

        /// <summary>
        /// 查看匹配的通缉件明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void searchWantedDetail_Click(object sender, EventArgs e)
        {
            // ToList hands the dialog a new list, so the dialog cannot change which items
            // searchedWantedList holds.
            using (FrmWantedList frm = new FrmWantedList(searchedWantedList?.ToList()))
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 计时器，实现冻结时间内只能访问1次
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void visTimer_Tick(object sender, EventArgs e)
        {
            // Each tick subtracts one second. At zero, freezenSeconds goes back to 300 for the
            // next search, the button caption and enabled state are restored, and the timer stops;
            // otherwise the caption shows the seconds left, such as 299, then 298.
            Action action = () =>
            {
                this.showSeconds--;
                if (this.showSeconds <= 0)
                {
                    this.freezenSeconds = 300;
                    this.btnSearch.Text = "查询";
                    this.btnSearch.Enabled = true;
                    visTimer.Enabled = false;
                }
                else
                {
                    this.btnSearch.Text = string.Format("查询({0})", showSeconds);
                }
            };
            // The update runs only once the form's handle exists; ticks before that are skipped.
            if (this.IsHandleCreated)
            {
                this.Invoke(action);
            }     
        }

        /// <summary>
        /// 冻结按钮
        /// </summary>
        /// <param name="isInit"></param>
        private void FreezenSearchButton(bool isInit = false)
        {
            // isInit false starts a freeze now: the cache entry holds the server time of the
            // search and expires after freezenSeconds.
            if (!isInit)
            {
                visTimer.Enabled = true;
                this.btnSearch.Enabled = false;
                DataCache.SetData(FreezenTime, CoreTime.SystemTime.ToString(), DateTimeOffset.Now.AddSeconds(freezenSeconds));
            }
            else
            {
                // isInit true resumes a freeze from an earlier opening of the form; an entry still
                // present means its expiry has not passed.
                string timeData = DataCache.GetData<string>(FreezenTime);
                if (!string.IsNullOrWhiteSpace(timeData))
                {
                    this.btnSearch.Enabled = false;
                    visTimer.Enabled = true;
                    DateTime executeTime = CoreTime.SystemTime;
                    bool res = DateTime.TryParse(timeData, out executeTime);
                    if (res)
                    {
                        // Remaining seconds are the search time plus 300 minus now, so a search
                        // 120 seconds ago leaves 180; if the cached text does not parse, the full
                        // 300 remain.
                        this.freezenSeconds = (int)(executeTime.AddSeconds(freezenSeconds) - CoreTime.SystemTime).TotalSeconds;
                    }
                }
            }
            // showSeconds is the counter that visTimer_Tick decrements; with no cache entry it is
            // 300, but the timer is not started.
            this.showSeconds = this.freezenSeconds;
        }

        /// <summary>
        /// Owns visTimer and bindingSource1, which are created with it in InitializeComponent, so
        /// Dispose releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraEditors.LabelControl lblMsg;
        private DevExpress.XtraEditors.SimpleButton btnExportFail;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraGrid.Columns.GridColumn colSendFaildNum;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueUploadStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colSendNum;
        private DevExpress.XtraGrid.Views.Grid.GridView grvSendInfo;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraEditors.GroupControl SearchNoEmp;
        private DevExpress.XtraEditors.DateEdit dateEnd;
        private DevExpress.XtraEditors.DateEdit dateStart;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnReset;
        private DevExpress.XtraEditors.SimpleButton btnSearch;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit chkSubSite;
        private System.Windows.Forms.Timer visTimer;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl lb_NotSendNum;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.HyperlinkLabelControl searchNoEmpDetail;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lb_NoEmpNum;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraGrid.Columns.GridColumn colOrgName;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalNum;
        private DevExpress.XtraEditors.HyperlinkLabelControl searchWantedDetail;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl lb_WantedNum;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraGrid.Columns.GridColumn colOrgCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemFontEdit repositoryItemFontEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnOperator;
        private DevExpress.XtraGrid.Columns.GridColumn colOperator;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal; base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires the handlers for search, reset, export, both
        /// detail links, the grid's detail button, both date editors, the timer tick and Load. The
        /// grid shows OrgCode, OrgName, TotalNum, SendNum and SendFaildNum from SendDisplay rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.lblMsg = new DevExpress.XtraEditors.LabelControl();
            this.btnExportFail = new DevExpress.XtraEditors.SimpleButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.colSendFaildNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lueUploadStatus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colSendNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grvSendInfo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOperator = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnOperator = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colOrgCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrgName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.repositoryItemFontEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemFontEdit();
            this.SearchNoEmp = new DevExpress.XtraEditors.GroupControl();
            this.searchWantedDetail = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lb_WantedNum = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.searchNoEmpDetail = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lb_NoEmpNum = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.lb_NotSendNum = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.chkSubSite = new DevExpress.XtraEditors.CheckEdit();
            this.btnReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.dateEnd = new DevExpress.XtraEditors.DateEdit();
            this.dateStart = new DevExpress.XtraEditors.DateEdit();
            this.visTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueUploadStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvSendInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOperator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchNoEmp)).BeginInit();
            this.SearchNoEmp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSubSite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(20, 195);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(0, 14);
            this.lblMsg.TabIndex = 10;
            // 
            // btnExportFail
            // 
            this.btnExportFail.Location = new System.Drawing.Point(109, 160);
            this.btnExportFail.Name = "btnExportFail";
            this.btnExportFail.Size = new System.Drawing.Size(118, 31);
            this.btnExportFail.TabIndex = 3;
            this.btnExportFail.Text = "导出失败明细";
            this.btnExportFail.Click += new System.EventHandler(this.btnExportFail_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // colSendFaildNum
            // 
            this.colSendFaildNum.AppearanceCell.ForeColor = System.Drawing.Color.Red;
            this.colSendFaildNum.AppearanceCell.Options.UseForeColor = true;
            this.colSendFaildNum.AppearanceCell.Options.UseTextOptions = true;
            this.colSendFaildNum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSendFaildNum.AppearanceHeader.Options.UseTextOptions = true;
            this.colSendFaildNum.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSendFaildNum.Caption = "派件失败数";
            this.colSendFaildNum.FieldName = "SendFaildNum";
            this.colSendFaildNum.Name = "colSendFaildNum";
            this.colSendFaildNum.Visible = true;
            this.colSendFaildNum.VisibleIndex = 4;
            this.colSendFaildNum.Width = 133;
            // 
            // lueUploadStatus
            // 
            this.lueUploadStatus.AutoHeight = false;
            this.lueUploadStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueUploadStatus.Name = "lueUploadStatus";
            // 
            // colSendNum
            // 
            this.colSendNum.AppearanceCell.ForeColor = System.Drawing.Color.Green;
            this.colSendNum.AppearanceCell.Options.UseForeColor = true;
            this.colSendNum.AppearanceCell.Options.UseTextOptions = true;
            this.colSendNum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSendNum.AppearanceHeader.Options.UseTextOptions = true;
            this.colSendNum.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSendNum.Caption = "已派件数";
            this.colSendNum.FieldName = "SendNum";
            this.colSendNum.Name = "colSendNum";
            this.colSendNum.Visible = true;
            this.colSendNum.VisibleIndex = 3;
            this.colSendNum.Width = 153;
            // 
            // colTotalNum
            // 
            this.colTotalNum.AppearanceCell.Options.UseTextOptions = true;
            this.colTotalNum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTotalNum.AppearanceHeader.Options.UseTextOptions = true;
            this.colTotalNum.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTotalNum.Caption = "总件数";
            this.colTotalNum.FieldName = "TotalNum";
            this.colTotalNum.Name = "colTotalNum";
            this.colTotalNum.Visible = true;
            this.colTotalNum.VisibleIndex = 2;
            this.colTotalNum.Width = 172;
            // 
            // grvSendInfo
            // 
            this.grvSendInfo.Appearance.FilterPanel.Options.UseTextOptions = true;
            this.grvSendInfo.Appearance.FilterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grvSendInfo.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.grvSendInfo.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grvSendInfo.Appearance.ViewCaption.Options.UseTextOptions = true;
            this.grvSendInfo.Appearance.ViewCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grvSendInfo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOperator,
            this.colOrgCode,
            this.colOrgName,
            this.colTotalNum,
            this.colSendNum,
            this.colSendFaildNum});
            this.grvSendInfo.GridControl = this.gridControl1;
            this.grvSendInfo.Name = "grvSendInfo";
            this.grvSendInfo.OptionsSelection.MultiSelect = true;
            this.grvSendInfo.OptionsView.ShowGroupPanel = false;
            // 
            // colOperator
            // 
            this.colOperator.Caption = "操作";
            this.colOperator.ColumnEdit = this.btnOperator;
            this.colOperator.Name = "colOperator";
            this.colOperator.Visible = true;
            this.colOperator.VisibleIndex = 5;
            // 
            // btnOperator
            // 
            this.btnOperator.AutoHeight = false;
            this.btnOperator.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "查看详情", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.btnOperator.Name = "btnOperator";
            this.btnOperator.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnOperator.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnOperator_ButtonClick);
            // 
            // colOrgCode
            // 
            this.colOrgCode.Caption = "组织代码";
            this.colOrgCode.FieldName = "OrgCode";
            this.colOrgCode.Name = "colOrgCode";
            this.colOrgCode.Visible = true;
            this.colOrgCode.VisibleIndex = 0;
            this.colOrgCode.Width = 99;
            // 
            // colOrgName
            // 
            this.colOrgName.AppearanceCell.Options.UseTextOptions = true;
            this.colOrgName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOrgName.Caption = "组织名称";
            this.colOrgName.FieldName = "OrgName";
            this.colOrgName.Name = "colOrgName";
            this.colOrgName.Visible = true;
            this.colOrgName.VisibleIndex = 1;
            this.colOrgName.Width = 236;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 217);
            this.gridControl1.MainView = this.grvSendInfo;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lueUploadStatus,
            this.repositoryItemFontEdit1,
            this.btnOperator});
            this.gridControl1.Size = new System.Drawing.Size(1087, 433);
            this.gridControl1.TabIndex = 6;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvSendInfo});
            // 
            // repositoryItemFontEdit1
            // 
            this.repositoryItemFontEdit1.AutoHeight = false;
            this.repositoryItemFontEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemFontEdit1.Name = "repositoryItemFontEdit1";
            // 
            // SearchNoEmp
            // 
            this.SearchNoEmp.Controls.Add(this.searchWantedDetail);
            this.SearchNoEmp.Controls.Add(this.labelControl8);
            this.SearchNoEmp.Controls.Add(this.lb_WantedNum);
            this.SearchNoEmp.Controls.Add(this.labelControl10);
            this.SearchNoEmp.Controls.Add(this.labelControl5);
            this.SearchNoEmp.Controls.Add(this.searchNoEmpDetail);
            this.SearchNoEmp.Controls.Add(this.labelControl4);
            this.SearchNoEmp.Controls.Add(this.lb_NoEmpNum);
            this.SearchNoEmp.Controls.Add(this.labelControl7);
            this.SearchNoEmp.Controls.Add(this.labelControl3);
            this.SearchNoEmp.Controls.Add(this.labelControl11);
            this.SearchNoEmp.Controls.Add(this.lb_NotSendNum);
            this.SearchNoEmp.Controls.Add(this.labelControl6);
            this.SearchNoEmp.Controls.Add(this.chkSubSite);
            this.SearchNoEmp.Controls.Add(this.btnReset);
            this.SearchNoEmp.Controls.Add(this.btnSearch);
            this.SearchNoEmp.Controls.Add(this.labelControl2);
            this.SearchNoEmp.Controls.Add(this.labelControl1);
            this.SearchNoEmp.Controls.Add(this.dateEnd);
            this.SearchNoEmp.Controls.Add(this.dateStart);
            this.SearchNoEmp.Controls.Add(this.lblMsg);
            this.SearchNoEmp.Controls.Add(this.btnExportFail);
            this.SearchNoEmp.Dock = System.Windows.Forms.DockStyle.Top;
            this.SearchNoEmp.Location = new System.Drawing.Point(0, 0);
            this.SearchNoEmp.Name = "SearchNoEmp";
            this.SearchNoEmp.Size = new System.Drawing.Size(1087, 217);
            this.SearchNoEmp.TabIndex = 5;
            this.SearchNoEmp.Text = "查询操作";
            // 
            // searchWantedDetail
            // 
            this.searchWantedDetail.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.searchWantedDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.searchWantedDetail.Location = new System.Drawing.Point(792, 119);
            this.searchWantedDetail.Name = "searchWantedDetail";
            this.searchWantedDetail.Size = new System.Drawing.Size(56, 16);
            this.searchWantedDetail.TabIndex = 63;
            this.searchWantedDetail.Text = "查看明细";
            this.searchWantedDetail.Click += new System.EventHandler(this.searchWantedDetail_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl8.Location = new System.Drawing.Point(765, 119);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(14, 17);
            this.labelControl8.TabIndex = 62;
            this.labelControl8.Text = "票";
            this.labelControl8.ToolTip = "btnImport";
            // 
            // lb_WantedNum
            // 
            this.lb_WantedNum.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.lb_WantedNum.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lb_WantedNum.Location = new System.Drawing.Point(706, 119);
            this.lb_WantedNum.Name = "lb_WantedNum";
            this.lb_WantedNum.Size = new System.Drawing.Size(8, 18);
            this.lb_WantedNum.TabIndex = 61;
            this.lb_WantedNum.Text = "0";
            this.lb_WantedNum.ToolTip = "btnImport";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl10.Location = new System.Drawing.Point(547, 119);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(154, 17);
            this.labelControl10.TabIndex = 60;
            this.labelControl10.Text = "无法派件的通缉件数量：";
            this.labelControl10.ToolTip = "btnImport";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(20, 168);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(48, 14);
            this.labelControl5.TabIndex = 59;
            this.labelControl5.Text = "导入结果";
            // 
            // searchNoEmpDetail
            // 
            this.searchNoEmpDetail.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.searchNoEmpDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.searchNoEmpDetail.Location = new System.Drawing.Point(348, 116);
            this.searchNoEmpDetail.Name = "searchNoEmpDetail";
            this.searchNoEmpDetail.Size = new System.Drawing.Size(56, 16);
            this.searchNoEmpDetail.TabIndex = 58;
            this.searchNoEmpDetail.Text = "查看明细";
            this.searchNoEmpDetail.Click += new System.EventHandler(this.searchNoEmpDetail_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl4.Location = new System.Drawing.Point(321, 116);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(14, 17);
            this.labelControl4.TabIndex = 57;
            this.labelControl4.Text = "票";
            this.labelControl4.ToolTip = "btnImport";
            // 
            // lb_NoEmpNum
            // 
            this.lb_NoEmpNum.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.lb_NoEmpNum.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lb_NoEmpNum.Location = new System.Drawing.Point(262, 116);
            this.lb_NoEmpNum.Name = "lb_NoEmpNum";
            this.lb_NoEmpNum.Size = new System.Drawing.Size(8, 18);
            this.lb_NoEmpNum.TabIndex = 56;
            this.lb_NoEmpNum.Text = "0";
            this.lb_NoEmpNum.ToolTip = "btnImport";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl7.Location = new System.Drawing.Point(40, 116);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(210, 17);
            this.labelControl7.TabIndex = 55;
            this.labelControl7.Text = "下车且无法匹配派件人员件数量：";
            this.labelControl7.ToolTip = "btnImport";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl3.Location = new System.Drawing.Point(71, 3);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(504, 14);
            this.labelControl3.TabIndex = 54;
            this.labelControl3.Text = "您可查询指定时间段内本网点的下车记录进行一键派件，三段码对应唯一业务员的才可派件成功";
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl11.Location = new System.Drawing.Point(321, 81);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(14, 17);
            this.labelControl11.TabIndex = 53;
            this.labelControl11.Text = "票";
            this.labelControl11.ToolTip = "btnImport";
            // 
            // lb_NotSendNum
            // 
            this.lb_NotSendNum.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.lb_NotSendNum.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lb_NotSendNum.Location = new System.Drawing.Point(262, 80);
            this.lb_NotSendNum.Name = "lb_NotSendNum";
            this.lb_NotSendNum.Size = new System.Drawing.Size(8, 18);
            this.lb_NotSendNum.TabIndex = 52;
            this.lb_NotSendNum.Text = "0";
            this.lb_NotSendNum.ToolTip = "btnImport";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl6.Location = new System.Drawing.Point(124, 82);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(126, 17);
            this.labelControl6.TabIndex = 51;
            this.labelControl6.Text = "下车且未派件数量：";
            this.labelControl6.ToolTip = "btnImport";
            // 
            // chkSubSite
            // 
            this.chkSubSite.EditValue = true;
            this.chkSubSite.Location = new System.Drawing.Point(547, 44);
            this.chkSubSite.Name = "chkSubSite";
            this.chkSubSite.Properties.Caption = "包含下属分部";
            this.chkSubSite.Size = new System.Drawing.Size(94, 19);
            this.chkSubSite.TabIndex = 19;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(871, 39);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(76, 31);
            this.btnReset.TabIndex = 18;
            this.btnReset.Text = "重置";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(765, 39);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(76, 31);
            this.btnSearch.TabIndex = 17;
            this.btnSearch.Text = "查询";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Location = new System.Drawing.Point(298, 45);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(12, 19);
            this.labelControl2.TabIndex = 16;
            this.labelControl2.Text = "~";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(39, 48);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 15;
            this.labelControl1.Text = "下车时间";
            // 
            // dateEnd
            // 
            this.dateEnd.EditValue = null;
            this.dateEnd.Location = new System.Drawing.Point(321, 45);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEnd.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.dateEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEnd.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.dateEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEnd.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
            this.dateEnd.Size = new System.Drawing.Size(180, 20);
            this.dateEnd.TabIndex = 14;
            this.dateEnd.EditValueChanged += new System.EventHandler(this.dateEnd_EditValueChanged);
            // 
            // dateStart
            // 
            this.dateStart.EditValue = null;
            this.dateStart.Location = new System.Drawing.Point(109, 45);
            this.dateStart.Name = "dateStart";
            this.dateStart.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateStart.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateStart.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.dateStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateStart.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.dateStart.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateStart.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
            this.dateStart.Size = new System.Drawing.Size(180, 20);
            this.dateStart.TabIndex = 13;
            this.dateStart.EditValueChanged += new System.EventHandler(this.dateStart_EditValueChanged);
            // 
            // visTimer
            // 
            this.visTimer.Tick += new System.EventHandler(this.visTimer_Tick);
            // 
            // FrmSendingImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1087, 650);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.SearchNoEmp);
            this.Name = "FrmSendingImport";
            this.Text = "一键派件";
            this.Load += new System.EventHandler(this.FrmSendingImport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueUploadStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvSendInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOperator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchNoEmp)).EndInit();
            this.SearchNoEmp.ResumeLayout(false);
            this.SearchNoEmp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSubSite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
