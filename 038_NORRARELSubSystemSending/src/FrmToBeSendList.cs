/*
 * Shows a grid of couriers with their parcel counts for one organisation code, and uploads the
 * pending delivery records of the ticked couriers to the central service in repeated batches. Load
 * creates the SendingBillBiz instance that every later query and update uses, then fills the grid
 * through SelectLine. The one-key send handler keeps fetching records still in UNUpLoad status and
 * passes each batch to UploadBatch, which writes UpLoaded or ErrorUpLoad back to the local store.
 * The handler stops when a fetch comes back empty or holds only records already sent. Row buttons open the details or
 * substitute-delivery dialogs and re-query the grid when they return OK.
 */
using C5.Common.Client;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Sending
{
    public partial class FrmToBeSendList : FrmBase
    {
        #region fileds

        /// <summary>
        /// The passed SendDisplay is kept only for its OrgCode, which scopes every query on this
        /// screen.
        /// </summary>
        public FrmToBeSendList(SendDisplay sendingInfo)
        {
            InitializeComponent();
            haveEmpInfo = sendingInfo;
        }

        private SendingBillBiz sendBillBiz;

        private int freezenSeconds;

        /// <summary>
        /// 时间显示
        /// </summary>
        private int showSeconds;

        private SendDisplay haveEmpInfo { get; set; }

        private event Action fresh;

        private List<SendDisplay> displayList = new List<SendDisplay>();

        #endregion

        #region methodes

        private void FrmToBeSendList_Load(object sender, EventArgs e)
        {
            // Created here rather than in the constructor, so SelectLine and the click handlers
            // must not run before Load.
            sendBillBiz = new SendingBillBiz();

            EnumBindHelper.InitRepositoryItemLookUpEdit(lueUploadStatus, typeof(UploadStatus));

            GridViewHelper.Readonly(grvSendInfo);
            SelectLine();
        }

        /// <summary>
        /// Re-reads the per-courier summary for the organisation and rebinds it. It runs on load,
        /// after an upload run and after either dialog returns OK, so the counts reflect the latest
        /// local status. If the query throws, the error goes to HandleUIException and the previous
        /// rows stay bound.
        /// </summary>
        private void SelectLine()
        {
            try
            {
                OneKeyBillSendingInfo info = new OneKeyBillSendingInfo()
                {
                    OrgCode = haveEmpInfo.OrgCode,
                };
                displayList = sendBillBiz.GetSendGroupByOrgCodeList(info.OrgCode);

                bindingSource1.DataSource = displayList;

                gridControl1.DataSource = bindingSource1;
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // When the time check fails, the handler stops before reading the selection or
            // touching any data.
            if (!Utils.TimeCheck(DateTime.Now, CoreTime.SystemTime))
            {
                return;
            }

            List<string> name = new List<string>();
            // With CheckBoxRowSelect the selected rows are the ticked ones. Each one adds its
            // EmpCode, and rows that are not a SendDisplay are skipped.
            foreach (var index in grvSendInfo.GetSelectedRows())
            {
                var sending = this.grvSendInfo.GetRow(index) as SendDisplay;
                if (sending != null)
                {
                    name.Add(sending.EmpCode);
                }
            }
            if (name.Count < 1)
            {
                lblMsg.Text = "请勾选需要一件派件的业务员！";
                return;
            }
            // Counting first means the button is disabled and the progress shown only when at
            // least one UNUpLoad record exists for the ticked couriers.
            if (sendBillBiz.GetOneKeyBillSendingCount(haveEmpInfo.OrgCode, name.ToArray(), (int)UploadStatus.UNUpLoad) < 1)
            {
                lblMsg.Text = "没有需要一件派件的数据！";
                return;
            }
            this.btnSelect.Enabled = false;
            ShowProgress("保存中，数据较多，请耐心等待……", this);

            lblMsg.Text = "校验完成,正在上传......";

            int failCount = 0;//失败数
            int successCount = 0;//成功数
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            try
            {
                // Each pass fetches whatever is still UNUpLoad for the ticked couriers.
                // UploadBatch moves the records it gets an answer for to UpLoaded or ErrorUpLoad,
                // so they drop out of the next fetch, and the loop ends on the first empty fetch,
                // or on a fetch that holds only records already sent in an earlier pass.
                // An exception inside a pass is logged, shows a retry message and also ends the
                // loop.
                HashSet<string> attemptedIds = new HashSet<string>();
                while (true)
                {
                    try
                    {
                        var selectList = sendBillBiz.GetOneKeyBillSendingList(haveEmpInfo.OrgCode, name.ToArray(), (int)UploadStatus.UNUpLoad);

                        bool hasNew = false;
                        foreach (var item in selectList)
                        {
                            // UploadBatch sends these same objects, so the blanked Datoubi is the
                            // value that goes to the central service.
                            item.Datoubi = string.Empty;
                            hasNew |= attemptedIds.Add(item.Id);
                        }
                        if (selectList.Count > 0 && !hasNew)
                        {
                            break;
                        }

                        int successUploadCount = 0;
                        int failUploadCount = 0;
                        // UploadBatch sets the two values rather than adding to them, so they
                        // start at zero on each pass and are summed here. For example, a batch of
                        // 100 with 95 IDs in SuccessList and 5 entries in ErrorDetails adds 95 to
                        // successCount and 5 to failCount.
                        UploadBatch(selectList, ref successUploadCount, ref failUploadCount);
                        failCount += failUploadCount;
                        successCount += successUploadCount;

                        // The empty-list test comes after the upload, so the last pass hands
                        // UploadBatch an empty list before breaking.
                        if (selectList.Count < 1)
                        {
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(ex);
                        CommonUI.ShowMessageBox("派件异常，请重试！");
                        break;
                    }
                }
                stopwatch.Stop();
                HideProgress();
            }
            catch (Exception ex)
            {
                stopwatch.Stop();
                HideProgress();
                CommonUI.HandleUIException(ex);
            }
            // Reached after both normal and failed runs, so the button is re-enabled and the grid
            // re-queried either way.
            this.btnSelect.Enabled = true;

            SelectLine();
            Logger.Write("一键操作数据总耗时：" + stopwatch.ElapsedMilliseconds + "毫秒！");
            lblMsg.Text = string.Format("合计批量派件成功{0}条，派件不成功{1}条，不成功明细请点击[导出失败明细]下载查看。\r\n失败数据请手动派件操作。", successCount, failCount);
        }

        //批量调用中心库上传接口,将中心库上传成功和上传异常的数据分别更新到本地库相应记录中
        private void UploadBatch(List<OneKeyBillSendingInfo> selectList, ref int successUploadCount, ref int failUploadCount)
        {
            // Any exception here is only logged. The counts keep whatever was assigned before the
            // throw, and the records keep whatever status was already written.
            try
            {
                IEnumerable<string> unUploadIds = selectList.Select(n => n.Id);
                // Filters selectList by its own IDs, so waitSendingList holds every record of the
                // batch.
                var waitSendingList = selectList.Where(a => unUploadIds.Contains(a.Id)).ToList();
                var realPaidList = SendingService.UploadBatchSendingDatas(waitSendingList);
                // Both codes are treated as a per-record answer read from Data. Any other code, or
                // a null response, falls to the else branch and fails the whole batch.
                if (realPaidList?.code == PdaHttpStatus.SERVER_SUCCESS || realPaidList?.code == PdaHttpStatus.REQUEST_ERROR)
                {
                    var successList = realPaidList.Data?.SuccessList;
                    OneKeyBillSendingInfo updateInfoSuccess = new OneKeyBillSendingInfo { UploadStatus = (int)UploadStatus.UpLoaded, UploadResult = "上传成功", UploadTime = CoreTime.GetSystemTime };
                    if (successList != null && successList.Count > 0)
                    {
                        successUploadCount = successList.Count;
                        // All success IDs are written in one call that shares the same status,
                        // result text and time.
                        sendBillBiz.UpdateSendingByIdArray(successList.ToArray(), updateInfoSuccess);
                    }

                    var errorDetails = realPaidList.Data?.ErrorDetails;
                    if (errorDetails != null && errorDetails.Count > 0)
                    {
                        failUploadCount = errorDetails.Count;

                        // Each failed ID is written separately because each carries its own
                        // message from ErrorDetails. A record named in neither collection keeps
                        // its UNUpLoad status.
                        foreach (var key in errorDetails.Keys)
                        {
                            OneKeyBillSendingInfo updateInfoFail = new OneKeyBillSendingInfo { Id = key, UploadStatus = (int)UploadStatus.ErrorUpLoad, UploadResult = errorDetails[key], UploadTime = CoreTime.GetSystemTime };
                            sendBillBiz.UpdateSendingById(updateInfoFail);
                        }
                    }
                }
                else
                {
                    // The whole batch is marked ErrorUpLoad with the service message when it is
                    // not blank, otherwise with the default text. failUploadCount becomes the
                    // batch size and successUploadCount stays zero.
                    var ids = waitSendingList.Select(t => t.Id);
                    foreach (var updateInfo in selectList.Where(t => ids.Contains(t.Id)))
                    {
                        updateInfo.UploadStatus = (int)UploadStatus.ErrorUpLoad;
                        updateInfo.UploadResult = (!string.IsNullOrWhiteSpace(realPaidList?.message)) ? realPaidList.message : "调用上传接口失败";
                        updateInfo.UploadTime = CoreTime.GetSystemTime;
                        sendBillBiz.UpdateSendingById(updateInfo);
                    }

                    failUploadCount = waitSendingList.Count;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("上传派件数据发生异常:" + ex);
            }
        }

        #endregion

        private void btnGoBack_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal form. Together with the FormClosed handler, this
            // makes the caller see OK however the screen is left.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void FrmToBeSendList_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnOperator_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The courier acted on is the binding source's current item. It is null when the grid
            // is empty, and then neither button does anything.
            SendDisplay sendInfo = this.bindingSource1.Current as SendDisplay;
            int index = e.Button.Index;
            try
            {
                // Index 0 is the first editor button (details) and 1 is the second (substitute
                // delivery), in the order set up in the designer.
                switch (index)
                {
                    case 0:
                        // Exceptions from building or showing the details dialog are swallowed
                        // here, so they never reach HandleUIException below.
                        try
                        {
                            if (sendInfo != null)
                            {
                                OneKeyBillSendingInfo sendingInfo = new OneKeyBillSendingInfo();
                                sendingInfo.EmpCode = sendInfo.EmpCode;
                                sendingInfo.EmpName = sendInfo.EmpName;
                                sendingInfo.Datoubi = sendInfo.Datoubi;
                                sendingInfo.OrgCode = sendInfo.OrgCode;
                                sendingInfo.OrgName = sendInfo.OrgName;

                                using (FrmSendDetail oth = new FrmSendDetail(sendingInfo))
                                {
                                    oth.StartPosition = FormStartPosition.CenterScreen;
                                    oth.ShowDialog();
                                    if (oth.DialogResult == DialogResult.OK)
                                    {
                                        SelectLine();
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        break;
                    case 1:
                        if (sendInfo != null)
                        {
                            var sendBill = new OneKeyBillSendingInfo()
                            {
                                EmpCode = sendInfo.EmpCode,
                                EmpName = sendInfo.EmpName,
                                Datoubi = sendInfo.Datoubi,
                                OrgCode = sendInfo.OrgCode,
                                OrgName = sendInfo.OrgName
                            };
                            // The substitute dialog opens only when the courier still has
                            // ErrorUpLoad records. Otherwise a message says the courier's
                            // deliveries are finished.
                            if (sendBillBiz.GetOneKeyBillSending(sendBill, (int)UploadStatus.ErrorUpLoad).Count < 1)
                            {
                                CommonUI.ShowMessageBox("该业务员已经派件完成，不能再待派！");
                            }
                            else
                            {
                                using (FrmWaitSend oth = new FrmWaitSend(sendBill))
                                {
                                    oth.StartPosition = FormStartPosition.CenterScreen;
                                    oth.ShowDialog();
                                    if (oth.DialogResult == DialogResult.OK)
                                    {
                                        SelectLine();
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }
    }

    /// <summary>
    /// Holds the outcome of a batch upload: IDs handled, IDs that failed, and a message keyed by
    /// each failed ID. The initialisers give a new instance empty, non-null collections.
    /// </summary>
    public class SendingBatchResult
    {
        /// <summary>
        /// 处理成功
        /// </summary>
        public List<string> SuccessList { get; set; } = new List<string>();
        /// <summary>
        /// 出现异常
        /// </summary>
        public List<string> ErrorList { get; set; } = new List<string>();
        /// <summary>
        /// 异常信息
        /// </summary>
        public Dictionary<string, string> ErrorDetails { get; set; } = new Dictionary<string, string>();
    }
}
