/*
 * Runs a counter screen for returned parcels. A scan in txtScan is classified by BarcodeHelper. A
 * branch code fills the destination fields. A waybill-type code is checked, looked up through
 * OpRecordPrintReturnBillService.GetReturnBill and used to fill the waybill, destination and new
 * routing-code fields. Save-and-print or save-and-preview (buttons, F3 or F5) validates the form
 * and rebuilds the record from the server data plus the edited fields. It then stores and uploads
 * the record, adds it to the top of the static OpRecordList and prints a one- or two-part report.
 * A separate reprint box fetches an already processed return by waybill and prints it without
 * saving anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
using Newtonsoft.Json;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.BaseSetting;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Mdm.Service;
using NORRAREL.SubSystem.Model.Printer;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.ReturnBillPrinter
{
    [ViewAttribute("/Printer/FrmReturnBill", Title = "退回件打印")]
    [Description("退回件打印")]
    public class FrmReturnBillPrinter : FrmBase
    {
        /// <summary>
        /// Static lock shared by every instance of the form; it guards only the copy of
        /// OpRecordList.Count into _scannedTotal inside CalcScannedNo.
        /// </summary>
        private static object _syncObj = new object();

        /// <summary>
        /// 已扫描操作记录
        /// </summary>
        private static IList<OpRecordReturnBillDO> OpRecordList { get; set; } = new List<OpRecordReturnBillDO>();

        /// <summary>
        /// Number of records saved and uploaded since the form was last shown, copied from
        /// OpRecordList by CalcScannedNo and displayed in lblScannedNo.
        /// </summary>
        private long _scannedTotal;

        private System.ComponentModel.IContainer components;
        private NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider getFocusChangeColorProvider1;
        private DevExpress.XtraEditors.PanelControl plcTop;
        private DevExpress.XtraEditors.SimpleButton btnSave2Preview;
        private DevExpress.XtraEditors.SimpleButton btnSave2Print;
        private DevExpress.XtraEditors.LabelControl lblScan;
        private DevExpress.XtraEditors.TextEdit txtWaybillNo;
        private DevExpress.XtraEditors.LabelControl lblSign4;
        private DevExpress.XtraEditors.LabelControl lblTransportOrderCode;
        /// <summary>
        /// Typed weight box; its regex mask accepts digits with at most two decimals (e.g. 12 or
        /// 3.45). It is saved as InputWeight, and clearing it also disables and unchecks
        /// chkWeightLocker.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtInputWeight;
        private DevExpress.XtraEditors.LabelControl lblBackOrderCode;
        private NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox txt3SegCode;
        /// <summary>
        /// Scale weight box; disabled for typing and filled by the scale helper bound in
        /// GetWeighWeight. Its text is saved as WeighWeight, and when it is empty the scan path
        /// moves the user to txtInputWeight.
        /// </summary>
        private NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox txtWeight;
        private NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox txtDesOrgCode;
        private DevExpress.XtraEditors.LabelControl lblDesOrg;
        private DevExpress.XtraEditors.LabelControl lblCustomer;
        private DevExpress.XtraEditors.LabelControl lblEmp;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.LabelControl lblSign2;
        private DevExpress.XtraEditors.LabelControl lblSign1;
        private DevExpress.XtraGrid.GridControl gcData;
        private DevExpress.XtraGrid.Views.Grid.GridView grvDataList;
        private DevExpress.XtraGrid.Columns.GridColumn colWaybillNo;
        private DevExpress.XtraGrid.Columns.GridColumn colUploadStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colCreateTime;
        private DevExpress.XtraGrid.Columns.GridColumn colOrgName;
        private DevExpress.XtraGrid.Columns.GridColumn colInputWeight;
        private DevExpress.XtraGrid.Columns.GridColumn colDestOrgName;
        private DevExpress.XtraGrid.Columns.GridColumn colUploadResult;
        private DevExpress.XtraEditors.GroupControl grpCarSignInfo;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueUploadStatus;
        private DevExpress.XtraEditors.TextEdit txtScan;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.LabelControl lblShowErrorMsg;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.LabelControl lblScannedNo;
        private DevExpress.XtraEditors.LabelControl lblScanMsg1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl lblStartTime;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lblActionSiteName;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        /// <summary>
        /// Can be checked only while txtInputWeight holds text; the two change handlers below
        /// enforce this in both directions.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkWeightLocker;
        private DevExpress.XtraGrid.Columns.GridColumn colBarCode;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtDesOrgName;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        /// <summary>
        /// Items carry values "1" and "2", but the code reads SelectedIndex, so index 0 means the
        /// one-part ReturnBillReport and index 1 the two-part ReturnBillMultiReport.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup rgPrintType;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txtPrintWayBillNo;
        private DevExpress.XtraEditors.SimpleButton btnSelectDesOrg;
        private DevExpress.XtraGrid.Columns.GridColumn colWeight;

        /// <summary>构造函数</summary>
        public FrmReturnBillPrinter()
        {
            // Creates the controls and wires Load, KeyUp and FormClosed; the rest of the setup
            // waits for Shown.
            InitializeComponent();
        }

        #region 窗体事件
        /// <summary>
        /// Defers setup to the Shown event, so the form is already on screen when CheckPrinter or
        /// GetWeighWeight open message boxes. Any exception stops the remaining steps and is shown
        /// and logged.
        /// </summary>
        private void Frm_Load(object sender, EventArgs e)
        {
            this.Shown += (ar1, ar2) =>
            {
                try
                {
                    // Resets the static processed list and the counter before anything can be
                    // saved, so each showing of the form starts from zero.
                    Init();
                    ControlUtil.CheckPrinter();

                    //获取电子秤重量
                    GetWeighWeight();
                    //1、设置GridView[运单]不允许分组
                    grvDataList.OptionsCustomization.AllowGroup = false;
                    //2、设置GridView[只读]
                    grvDataList.OptionsBehavior.ReadOnly = true;
                    //3、设置GridView[允许显示奇偶行背景颜色]
                    grvDataList.OptionsView.EnableAppearanceEvenRow = false;
                    grvDataList.OptionsView.EnableAppearanceOddRow = false;
                    grvDataList.OptionsView.ShowGroupPanel = false;
                    //4、设置GridView[无预览行颜色]
                    grvDataList.RowCellStyle += grvDataList_RowCellStyle;

                    #region 扫描输入设置
                    InputSettings.BuildDefaultConfigAndSave();
                    #endregion 扫描输入设置

                    ControlUtil.SetShowRowNo(grvDataList);

                    //聚焦设置
                    txtScan.Focus();
                }
                catch (Exception ex)
                {
                    // If an earlier step throws, the later grid settings and the focus on txtScan
                    // are skipped for this session.
                    string msg = "初始化窗体" + Name + "报错：" + ex;
                    CommonUI.ShowErrorMessageBox(msg);
                    Logger.Write(msg);
                }
            };
        }

        /// <summary>
        /// KeyPreview is on, so these keys work from any focused control. The click handlers are
        /// called with null arguments because neither reads sender or e. Only the F3 path runs the
        /// clock check in btnSave2Print_Click.
        /// </summary>
        private void Frm_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F3:
                    btnSave2Print_Click(null, null);
                    break;
                case Keys.F5:
                    btnSave2Preview_Click(null, null);
                    break;
                case Keys.Escape:
                    txtScan.Focus();
                    break;
                default:
                    break;
            }
        }

        private void Frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            grvDataList.RowCellStyle -= grvDataList_RowCellStyle;
        }
        #endregion

        #region 控件事件

        /// <summary>
        /// Refuses a checked state while there is no typed weight: checking with an empty
        /// txtInputWeight flips the box straight back to unchecked.
        /// </summary>
        private void chkWeightLocker_CheckedChanged(object sender, EventArgs e)
        {
            if (chkWeightLocker.Checked == false)
            {
                return;
            }

            if (string.IsNullOrEmpty(txtInputWeight.Text))
            {
                chkWeightLocker.Checked = false;
            }
        }

        private void txtWeight_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The chained assignment sets Enabled false first and then Checked false. The resulting
        /// CheckedChanged call returns early because the box is now unchecked.
        /// </summary>
        private void txtInputWeight_EditValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtInputWeight.Text))
            {
                chkWeightLocker.Checked = chkWeightLocker.Enabled = false;
            }
            else
            {
                if (!chkWeightLocker.Enabled)
                {
                    chkWeightLocker.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 上传状态列按状态设置字体颜色
        /// </summary>
        private void grvDataList_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Matches the column by name, ignoring case, and colours the status text with
            // ControlUtil.GetUploadColor. Null or DBNull cells keep the default colour.
            if (e.Column.Name.ToLower() == "colUploadStatus".ToLower())
            {
                object obj = grvDataList.GetRowCellValue(e.RowHandle, e.Column);
                if (obj != null && obj != DBNull.Value)
                {
                    Color color = ControlUtil.GetUploadColor(obj);
                    e.Appearance.ForeColor = color;
                }
            }
        }
        /// <summary>
        /// 已扫描表格变色--无效方法
        /// </summary>
        private void grvDataList_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Reads the cell by the string "colUploadStatus" and paints the text red only when
            // that value reads 上传失败; rows without an object or value are left alone.
            var entity = grvDataList.GetRow(e.RowHandle);
            if (entity == null)
            { return; }
            var uploadStatus = grvDataList.GetRowCellValue(e.RowHandle, "colUploadStatus");
            if (uploadStatus == null)
            {
                return;
            }
            if (uploadStatus.ToString() == "上传失败")
            {
                e.Appearance.ForeColor = Color.Red;
            }
        }
        private void grvDataList_CustomDrawRowIndicator1(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }
        /// <summary>
        /// 表格表体前列变色
        /// </summary>
        private void grvDataList_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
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

        /// <summary>
        /// 保存并打印
        /// </summary>
        private void btnSave2Print_Click(object sender, EventArgs e)
        {
            // Nothing is saved unless Utils.TimeCheck accepts the local clock against
            // CoreTime.SystemTime.
            if (!Utils.TimeCheck(DateTime.Now, CoreTime.SystemTime))
            {
                return;
            }
            try
            {
                // SaveData has already played the warning sound and filled lblShowErrorMsg on
                // failure, so this method only stops.
                ExecuteResult<OpRecordReturnBillDO> rltSaveData = SaveData();
                if (!rltSaveData.IsOK)
                {
                    return;
                }
                // dbEnt is the record that was just stored, uploaded and listed. Printing it in
                // Print mode also clears the form and returns focus to the scan box.
                OpRecordReturnBillDO dbEnt = rltSaveData.ReturnObject;

                //保存成功后 补充打印缴费名称
                Print(dbEnt, PrintOPTypeEnum.Print);
            }
            catch (Exception ex)
            {
                // Catches exceptions from both the save chain and the report printing; the record
                // may already be saved when a print error shows here.
                Sounder.Warning();
                CommonUI.HandleUIException(ex);
                CommonUI.ShowErrorMessageBox("保存并打印发生异常:" + ex);
            }

        }


        /// <summary>
        /// 保存并预览
        /// </summary>
        private void btnSave2Preview_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs the same save chain as printing. Preview leaves the fields filled, so
                // saving again builds another record with a new Id for the same waybill.
                ExecuteResult<OpRecordReturnBillDO> rltSaveData = SaveData();
                if (!rltSaveData.IsOK)
                {
                    return;
                }
                OpRecordReturnBillDO dbEnt = rltSaveData.ReturnObject;

                //保存成功后 补充打印缴费名称
                Print(dbEnt, PrintOPTypeEnum.Preview);

            }
            catch (Exception ex)
            {
                Sounder.Warning();
                CommonUI.HandleUIException(ex);
                CommonUI.ShowErrorMessageBox("保存并预览发生异常:" + ex);
            }
        }

        /// <summary>补充打印</summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            AdditionalPrint();
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 获取控件值
        /// </summary>
        private void txtScan_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter starts processing, so a scanner that ends with Enter triggers StartScan
            // once per scan.
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            StartScan();
        }

        /// <summary>
        /// 补充打印输入框键盘事件
        /// </summary>
        private void txtPrintWayBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            AdditionalPrint();
        }

        /// <summary>
        /// 补充打印退回件
        /// </summary>
        private void AdditionalPrint()
        {
            // Reprints from the server's return data via GetExpReturn without storing, uploading
            // or listing anything. It always prints directly with no preview, and an empty box is
            // still sent to the service.
            if (!Utils.IsNullOrEmpty(txtPrintWayBillNo.Text))
            {
                txtPrintWayBillNo.Text = txtPrintWayBillNo.Text.ToUpper();
            }
            lblShowErrorMsg.Text = string.Empty;
            var wayBillNo = txtPrintWayBillNo.Text.Trim();

            var resp = OpRecordPrintReturnBillService.GetExpReturn(new GetExpReturnRequest { WaybillNo = wayBillNo });
            if (!resp.IsRequestOK)
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = resp.message;
                return;
            }
            var data = resp.Data;
            if (data == null)
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = "没有查询到该运单信息";
                return;
            }

            var authUser = AuthManager.AuthUserInfo;

            //打印模板类型 0-一联单 1-两联单
            var printType = rgPrintType.SelectedIndex;


            // An unparsable or empty Amount leaves the amount at 0.
            decimal.TryParse(data.Amount, out decimal amount);

            //退回目的地显示处理
            var dbDestOrgName = data.DestOrgName;
            // Prefers the name from local station data. If FindStationByCode returns null or a
            // blank name, the server's DestOrgName is printed.
            var dbDestOrg = OrgDataService.FindStationByCode(data.DestOrgCode);
            if (dbDestOrg != null && !string.IsNullOrWhiteSpace(dbDestOrg.Name))
            {
                dbDestOrgName = dbDestOrg.Name; //显示目的地
            }
            // The title is "{name}货款" only when GetAmountTypeName returns a non-blank name;
            // otherwise it stays empty.
            var amountTypeName = BillPrintServiceUtil.GetAmountTypeName(data.AmountType);
            string titleText = "";
            if (!string.IsNullOrWhiteSpace(amountTypeName))
            {
                titleText = string.Format("{0}货款", amountTypeName);
            }
            // Weight comes straight from the server's InputWeight string here, not from the scale
            // or the form.
            var entPrint = new View_ReturnBillInfo
            {
                Title = titleText,
                Tag = "退回",
                RMBAmount = amount,
                PrintTime = CoreTime.GetSystemTime,

                BarCode = data.WaybillNo,
                ThreeSegmentCode = data.ThreeCode,
                DestOrgCode = data.DestOrgCode,
                DestOrgName = dbDestOrgName,
                CustomerName = data.CustomerName,
                BizUserName = data.EmpName,
                ReceiverName = data.ReceiverName,
                ReceiverMobilePhone = data.ReceiverTel,
                ReceiverAddress = data.ReceiverDetailAddress,
                SenderDistrict = data.SenderDetailAddress,
                SourceOrgCode = authUser.StationId,
                SourceOrgName = authUser.StationName,
                InputWeight = data.InputWeight,
                BillNo = "",
            };
            var prtEnts = new List<View_ReturnBillInfo> { entPrint };


            XtraReport report = new ReturnBillReport
            {
                DataSource = prtEnts
            };
            // Any index other than 0 selects the two-part report, so with no selection (index -1)
            // this path prints two-part. Print instead tests for exactly 1 and would print
            // one-part.
            if (printType != 0)
            {
                report = new ReturnBillMultiReport
                {
                    DataSource = prtEnts
                };
            }
            // The document must be built before Print can send pages to the printer.
            report.CreateDocument();
            report.Print();

            txtPrintWayBillNo.Focus();
        }


        /// <summary>
        /// 输出到打印机或预览界面对话框
        /// </summary>
        private void Print(OpRecordReturnBillDO dbEnt, PrintOPTypeEnum opType)
        {
            //开始打印
            string titleText = "";
            // AmountType already holds the display name produced by GetAmountTypeName in
            // GenerateEntity4Save, so it is used directly in the title.
            if (!string.IsNullOrWhiteSpace(dbEnt.AmountType))
            {
                titleText = string.Format("{0}货款", dbEnt.AmountType);
            }

            // The printed weight is the larger of the typed and scale weights, with two decimals.
            // For example, typed 1.5 and scale 1.32 print "1.50", and both at 0 print "0.00".
            var entPrint = new View_ReturnBillInfo
            {
                Title = titleText,
                Tag = "退回",
                RMBAmount = dbEnt.Amount,
                PrintTime = CoreTime.GetSystemTime,

                BarCode = dbEnt.WaybillNo,
                ThreeSegmentCode = dbEnt.ThreeCode,
                DestOrgCode = dbEnt.DestOrgCode,
                DestOrgName = dbEnt.DestOrgName,
                CustomerName = dbEnt.CustomerName,
                BizUserName = dbEnt.EmpName,
                ReceiverName = dbEnt.ReceiverName,
                ReceiverMobilePhone = dbEnt.ReceiverTel,
                ReceiverAddress = dbEnt.ReceiverDetailAddress,
                SenderDistrict = dbEnt.SenderDetailAddress,
                SourceOrgCode = dbEnt.OrgCode,
                SourceOrgName = dbEnt.OrgName,
                InputWeight = (dbEnt.InputWeight > dbEnt.WeighWeight ? dbEnt.InputWeight : dbEnt.WeighWeight).ToString("f2"),
                BillNo = "",
            };

            //打印模板类型 0-一联单 1-两联单
            var printType = rgPrintType.SelectedIndex;

            var prtEnts = new List<View_ReturnBillInfo> { entPrint };
            XtraReport report = new ReturnBillReport
            {
                DataSource = prtEnts
            };
            // Only index 1 selects the two-part report; any other index, including -1, prints the
            // one-part report.
            if (printType == 1)
            {
                report = new ReturnBillMultiReport
                {
                    DataSource = prtEnts
                };
            }

            report.CreateDocument();
            // Only a real print clears the fields and refocuses txtScan for the next parcel;
            // preview keeps the fields for another attempt.
            if (opType == PrintOPTypeEnum.Print)
            {
                report.Print();
                CleanFormData();
                txtScan.Focus();
            }
            else
            {
                report.ShowPreview();
            }
        }

        /// <summary>
        /// Fills the form from a waybill typed into txtWaybillNo, using the same lookup as the scan
        /// path. On failure the current fields are left unchanged.
        /// </summary>
        private void FillFormData(string waybillNo)
        {
            var rlt = GenerateEntity(waybillNo);
            if (!rlt.IsOK)
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = rlt.Message;
                return;
            }
            var entBackOrder = rlt.ReturnObject;

            txtWaybillNo.Text = (waybillNo ?? "").ToUpper();
            txtDesOrgCode.Text = entBackOrder.DestOrgCode;
            txtDesOrgName.Text = entBackOrder.DestOrgName;
            txt3SegCode.Text = entBackOrder.ThreeCode;
            // Runs only when the scale box is empty, steering the user to the typed weight; with a
            // scale reading present the step is skipped.
            if (string.IsNullOrWhiteSpace(txtWeight.Text))
            {
                ControlUtil.SimulationClick(this, txtInputWeight, 1);
            }
        }

        /// <summary>清除表单数据</summary>
        private void CleanFormData()
        {
            // txtWeight is left alone because the scale helper owns it. Clearing txtInputWeight
            // also disables and unchecks chkWeightLocker through its change handler.
            txtWaybillNo.Text = "";
            txtDesOrgCode.Text = "";
            txtDesOrgName.Text = "";
            txt3SegCode.Text = "";
            txtInputWeight.Text = "";
        }

        /// <summary>
        /// 补全字段 构造运单数据
        /// </summary>
        private ExecuteResult<OpRecordReturnBillDO> GenerateEntity(string waybillNo)
        {
            // Builds a display record from the server's return data for the current branch; the
            // scan path and FillFormData use only its routing fields. The lookup uses the trimmed
            // upper-case waybill, while WaybillNo keeps the argument as passed.
            OpRecordReturnBillDO entReturnBill = null;
            var execRlt = ExecuteResult<OpRecordReturnBillDO>.CreateSuccessResult(null);

            var authUser = AuthManager.AuthUserInfo;

            var resp = OpRecordPrintReturnBillService.GetReturnBill(new GetReturnBillRequest { OrgCode = authUser.StationId, WaybillNo = waybillNo?.Trim().ToUpper() });
            if (!resp.IsRequestOK)
            {
                // A request failure and an empty response both return a failed result carrying the
                // message; callers show it in lblShowErrorMsg.
                execRlt.SetFail(resp.message);
                return execRlt;
            }
            var data = resp.Data;
            if (data == null)
            {
                execRlt.SetFail("没有查询到该运单信息");
                return execRlt;
            }

            var dbDestOrgName = data.DestOrgName;
            // Same name rule as the reprint path: a non-blank local station name replaces the
            // server's DestOrgName.
            var dbDestOrg = OrgDataService.FindStationByCode(data.DestOrgCode);
            if (dbDestOrg != null && !string.IsNullOrWhiteSpace(dbDestOrg.Name))
            {
                dbDestOrgName = dbDestOrg.Name; //显示目的地 
            }

            string now = CoreTime.GetSystemTime;

            // Weights are read from the form at this moment; empty or unparsable text becomes 0.
            decimal.TryParse(txtInputWeight.Text, out decimal txtInputWeightdec);
            decimal.TryParse(txtWeight.Text, out decimal txtWeightdec);
            decimal.TryParse(data.Amount, out decimal amountdec);
            var bizTypeName = BillPrintServiceUtil.GetAmountTypeName(data.AmountType);

            // New records start in the UploadWait status with an empty result and time, ready for
            // the Upload call in SaveData.
            entReturnBill = new OpRecordReturnBillDO
            {
                Id = Guid.NewGuid().ToString(),
                WaybillNo = waybillNo,
                ThreeCode = data.ThreeCode,
                DestOrgCode = data.DestOrgCode,
                DestOrgName = dbDestOrgName,

                OrgCode = authUser.StationId,
                OrgName = authUser.StationName,
                OrgType = authUser.StationType,
                CustomerCode = "",
                CustomerName = data.CustomerName,
                EmpCode = data.TakingEmpCode,//揽件员工工号
                EmpName = data.EmpName,//揽件员工
                SenderDetailAddress = data.SenderDetailAddress,
                SenderName = data.SenderName,
                ReceiverDetailAddress = data.ReceiverDetailAddress,
                ReceiverName = data.ReceiverName,
                ReceiverTel = data.ReceiverTel,
                InputWeight = txtInputWeightdec,
                WeighWeight = txtWeightdec,
                AmountType = bizTypeName,
                Amount = amountdec,

                UploadResult = "",
                UploadStatus = ((int)UploadStatus.UploadWait).ToString(),
                UploadTime = "",

                IP = ComputerHelper.GetNetCardIP(),
                MacAddress = ComputerHelper.GetNetCardMac(),
                CreateTerminal = "",
                CreateTime = now,
                CreateUserCode = authUser.UserCode,
                CreateUserName = authUser.UserName,
                ModifyTime = now,
                Status = AppConst.Enabled.ToString(),
                Memo = "自动构造退回单插入实体",
                ExtendInfo = "",
            };
            entReturnBill.CreateTerminal = $"{entReturnBill.IP}/{entReturnBill.MacAddress}/{entReturnBill.OrgCode}";
            // Stores the text form of the upload status that the grid's status column binds to and
            // colours.
            entReturnBill.UploadStatusName = EnumHelper.GetDescriptionByEnumKey<UploadStatus>(entReturnBill.UploadStatus);

            execRlt.ReturnObject = entReturnBill;
            return execRlt;
        }


        /// <summary>
        /// 补全字段 构造运单数据
        /// </summary>
        private ExecuteResult<OpRecordReturnBillDO> GenerateEntity4Save(string waybillNo)
        {
            // Differs from GenerateEntity in its sources. Routing code and destination come from
            // the form fields, so a branch picked with btnSelectDesOrg is what gets saved, and the
            // destination name is not replaced from local station data. The server lookup still
            // runs, so the save fails when it fails.
            OpRecordReturnBillDO entReturnBill = null;
            var execRlt = ExecuteResult<OpRecordReturnBillDO>.CreateSuccessResult(null);

            var authUser = AuthManager.AuthUserInfo;

            // Fetching again at save time takes customer, sender, receiver, employee and amount
            // fresh from the server rather than from earlier display data.
            var resp = OpRecordPrintReturnBillService.GetReturnBill(new GetReturnBillRequest { OrgCode = authUser.StationId, WaybillNo = waybillNo?.Trim().ToUpper() });
            if (!resp.IsRequestOK)
            {
                execRlt.SetFail(resp.message);
                return execRlt;
            }
            var data = resp.Data;
            if (data == null)
            {
                execRlt.SetFail("没有查询到该运单信息");
                return execRlt;
            }

            string now = CoreTime.GetSystemTime;

            decimal.TryParse(txtInputWeight.Text, out decimal txtInputWeightdec);
            decimal.TryParse(txtWeight.Text, out decimal txtWeightdec);
            decimal.TryParse(data.Amount, out decimal amountdec);
            var bizTypeName = BillPrintServiceUtil.GetAmountTypeName(data.AmountType);

            entReturnBill = new OpRecordReturnBillDO
            {
                Id = Guid.NewGuid().ToString(),
                WaybillNo = waybillNo,
                ThreeCode = txt3SegCode.Text.Trim(),
                DestOrgCode = txtDesOrgCode.Text.Trim(),
                DestOrgName = txtDesOrgName.Text.Trim(),

                OrgCode = authUser.StationId,
                OrgName = authUser.StationName,
                OrgType = authUser.StationType,
                CustomerCode = "",
                CustomerName = data.CustomerName,
                EmpCode = data.TakingEmpCode,//揽件员工工号
                EmpName = data.EmpName,//揽件员工
                SenderDetailAddress = data.SenderDetailAddress,
                SenderName = data.SenderName,
                ReceiverDetailAddress = data.ReceiverDetailAddress,
                ReceiverName = data.ReceiverName,
                ReceiverTel = data.ReceiverTel,
                InputWeight = txtInputWeightdec,
                WeighWeight = txtWeightdec,
                AmountType = bizTypeName,
                Amount = amountdec,

                UploadResult = "",
                UploadStatus = ((int)UploadStatus.UploadWait).ToString(),
                UploadTime = "",

                IP = ComputerHelper.GetNetCardIP(),
                MacAddress = ComputerHelper.GetNetCardMac(),
                CreateTerminal = "",
                CreateTime = now,
                CreateUserCode = authUser.UserCode,
                CreateUserName = authUser.UserName,
                ModifyTime = now,
                Status = AppConst.Enabled.ToString(),
                Memo = "【保存按钮】自动构造退回单插入实体",
                ExtendInfo = "",
            };
            entReturnBill.CreateTerminal = $"{entReturnBill.IP}/{entReturnBill.MacAddress}/{entReturnBill.OrgCode}";
            entReturnBill.UploadStatusName = EnumHelper.GetDescriptionByEnumKey<UploadStatus>(entReturnBill.UploadStatus);

            execRlt.ReturnObject = entReturnBill;
            return execRlt;
        }


        #region 保存数据

        private void Init()
        {
            // OpRecordList is static, so this replaces any list left from an earlier showing; the
            // grid is bound to it only on the first successful save.
            OpRecordList = new List<OpRecordReturnBillDO>();
            //已扫数
            CalcScannedNo();
        }
        /// <summary>扫描开始</summary>
        private void StartScan()
        {
            // Clears the previous message first, so any message shown afterwards belongs to this
            // scan.
            lblShowErrorMsg.Text = string.Empty;

            string inputCode = txtScan.Text.Trim().ToUpper();
            if (string.IsNullOrEmpty(inputCode))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = "扫描区不能为空,不允许扫入";
                return;
            }
            // The code type decides the path: a branch code fills only the destination,
            // waybill-like codes run a full lookup, and anything else only warns.
            BarCodeType barCodeType = GetBarCodeType(inputCode);
            switch (barCodeType)
            {
                // Tag is set before the lookup and cleared again on failure. A known code fills
                // the code and name and clears the scan box, and when a waybill is present the
                // routing code is fetched again for the new branch.
                case BarCodeType.OrgCode:
                    {
                        txtDesOrgCode.Tag = inputCode;
                        var stationCode = OrgDataService.FindOrgByCode(inputCode);
                        if (stationCode != null)
                        {
                            txtDesOrgCode.Text = inputCode;
                            txtDesOrgCode.Tag = inputCode;
                            txtDesOrgName.Text = stationCode.Name;
                            txtScan.Text = "";
                            if (!string.IsNullOrWhiteSpace(txtWaybillNo.Text))
                            {
                                var resp = OpRecordPrintReturnBillService.GetThreeCode(new GetThreeCodeRequest
                                {
                                    WaybillNo = txtWaybillNo.Text.Trim(),
                                    DestOrgCode = inputCode,
                                    OrgCode = AuthManager.AuthUserInfo.StationId
                                });
                                txt3SegCode.Text = (resp.IsRequestOK && resp.Data != null) ? resp.Data.ThreeCode : string.Empty;
                                if (string.IsNullOrWhiteSpace(txt3SegCode.Text))
                                {
                                    Sounder.Warning();
                                    lblShowErrorMsg.Text = resp.IsRequestOK ? "没有查询到该运单三段码信息" : resp.message;
                                }
                            }
                            break;
                        }
                        else
                        {
                            // An unknown branch stays in the scan box for correction. Both
                            // destination fields are emptied, and focus moves to the picker
                            // button.
                            txtScan.Text = inputCode;

                            txtDesOrgCode.Text = string.Empty;
                            txtDesOrgCode.Tag = null;
                            txtDesOrgName.Text = string.Empty;

                            Sounder.Warning();
                            lblShowErrorMsg.Text = "退回目的网点不存在";
                            btnSelectDesOrg.Focus();
                            return;
                        }
                    }

                // All of these code types go through the same waybill check and lookup, so a bag
                // or order code must also pass CheckWayBillNo before any data is fetched.
                case BarCodeType.WaybillNo:
                case BarCodeType.ShortCode:
                case BarCodeType.ForeignShortCode:
                case BarCodeType.BagCode:
                case BarCodeType.OrderCode:
                    {
                        //由于要判断运单，所以此处单独处理，而不使用BarCodeType.VerifyCode
                        var resultCheckWayBillNo = CheckWayBillNo(inputCode);
                        if (!resultCheckWayBillNo.IsOK)
                        {
                            Sounder.Warning();
                            lblShowErrorMsg.Text = resultCheckWayBillNo.Message;
                            txtScan.SelectAll();
                            return;
                        }
                        //生成含三段码运单信息
                        var timeWatcher = Stopwatch.StartNew();
                        //根据查询到的结果生成实体
                        var execRlt = GenerateEntity(inputCode);
                        if (!execRlt.IsOK)
                        {
                            Sounder.Warning();
                            lblShowErrorMsg.Text = execRlt.Message;
                            return;
                        }
                        var entBackOrder = execRlt.ReturnObject;

                        // The scan box is cleared only after a successful lookup; on a failed
                        // check the text is selected so the next scan overwrites it.
                        txtWaybillNo.Text = (entBackOrder.WaybillNo ?? "").ToUpper();
                        txtDesOrgCode.Text = entBackOrder.DestOrgCode;
                        txtDesOrgName.Text = entBackOrder.DestOrgName;
                        txt3SegCode.Text = entBackOrder.ThreeCode;
                        txtScan.Text = "";
                        if (string.IsNullOrWhiteSpace(txtWeight.Text))
                        {
                            ControlUtil.SimulationClick(this, txtInputWeight, 1);
                        }
                    }
                    break;
                // UnKnow means the helper could not classify the code; the default case covers
                // types it recognised but this form does not handle.
                case BarCodeType.UnKnow:
                    Sounder.Warning();
                    lblShowErrorMsg.Text = inputCode + "\n未知条码！";
                    txtScan.SelectAll();
                    break;
                default:
                    Sounder.Warning();
                    lblShowErrorMsg.Text = inputCode + "\n页面无此对应条码!";
                    txtScan.SelectAll();
                    break;
            }
        }
        /// <summary>
        /// Checks run in a fixed order, and only the first failure is reported. Empty waybill,
        /// branch and routing code together report just the waybill message. At least one of the
        /// two weights must be present.
        /// </summary>
        private ExecuteResult<string> CheckToSave()
        {
            var execRlt = ExecuteResult<string>.CreateSuccessResult("");

            if (string.IsNullOrWhiteSpace(txtWaybillNo.Text))
            {
                execRlt.SetFail("运单号不能为空！");
            }
            else if (string.IsNullOrWhiteSpace(txtDesOrgCode.Text))
            {
                execRlt.SetFail("退回目的网点不能为空！");
            }
            else if (string.IsNullOrWhiteSpace(txtDesOrgName.Text))
            {
                execRlt.SetFail("退回目的网点名称不能为空！");
            }
            else if (string.IsNullOrWhiteSpace(txtWeight.Text) && string.IsNullOrWhiteSpace(txtInputWeight.Text))
            {
                execRlt.SetFail("称入重或输入重必许选填一项");
            }
            else if (string.IsNullOrWhiteSpace(txt3SegCode.Text))
            {
                execRlt.SetFail("新三段码不能为空！");
            }
            return execRlt;
        }
        /// <summary>保存</summary>
        private ExecuteResult<OpRecordReturnBillDO> SaveData()
        {
            // A code left in the scan box without pressing Enter becomes the waybill number when
            // the waybill box is empty. For example, "ab123" becomes "AB123".
            if (!string.IsNullOrWhiteSpace(txtScan.Text) && string.IsNullOrWhiteSpace(txtWaybillNo.Text))
            {
                txtWaybillNo.Text = txtScan.Text.Trim().ToUpper();
            }

            if (!Utils.IsNullOrEmpty(txtWaybillNo.Text))
            {
                txtWaybillNo.Text = txtWaybillNo.Text.ToUpper();
            }

            lblShowErrorMsg.Text = string.Empty;
            var execRlt = ExecuteResult<OpRecordReturnBillDO>.CreateSuccessResult(null);
            var rltToSave = CheckToSave();
            if (!rltToSave.IsOK)
            {
                execRlt.SetFail(rltToSave.Message);

                Sounder.Warning();
                lblShowErrorMsg.Text = rltToSave.Message;
                return execRlt;
            }

            // Times the whole chain of rebuilding, storing and uploading for the log line below.
            var timeWatcher = Stopwatch.StartNew();
            //plain data
            var rltPlainData = GenerateEntity4Save(txtWaybillNo.Text.Trim());
            if (!rltPlainData.IsOK)
            {
                execRlt.SetFail(rltPlainData.Message);

                Sounder.Warning();
                lblShowErrorMsg.Text = rltPlainData.Message;
                return execRlt;
            }
            var dbEnt = rltPlainData.ReturnObject;
            //save
            ExecuteResult<string> rlt = EasySington<OpRecordReturnBillBiz>.GetInstance().Add(dbEnt);
            if (!rlt.IsOK)
            {
                execRlt.SetFail(rlt.Message);

                Sounder.Failed();
                lblShowErrorMsg.Text = rlt.Message;
                return execRlt;
            }
            //upload
            var rltUpload = EasySington<OpRecordReturnBillBiz>.GetInstance().Upload(dbEnt);
            if (!rltUpload.IsOK)
            {
                execRlt.SetFail(rltUpload.Message);

                Sounder.Failed();
                lblShowErrorMsg.Text = rltUpload.Message;
                return execRlt;
            }

            execRlt.ReturnObject = dbEnt;

            //添加到已处理的集合中方便显示
            OpRecordList.Insert(0, dbEnt);
            Thread.Sleep(0);
            timeWatcher.Stop();

            Sounder.Success();
            Logger.Write($"【退回单】保存： {JsonConvert.SerializeObject(dbEnt)}");
            Logger.Write($"【退回单】保存和上传共耗时：{timeWatcher.ElapsedMilliseconds}毫秒");

            // Invoke runs the refresh on the form's thread before SaveData returns. The data
            // source is reassigned and refreshed because the plain list raises no change events.
            Action action = () =>
            {
                CalcScannedNo();
                //已操作记录
                gcData.DataSource = OpRecordList;
                gcData.RefreshDataSource();
                grvDataList.FocusedRowHandle = 0;
            };
            Invoke(action);

            return execRlt;
        }
        #endregion

        #region 其他方法
        /// <summary>已扫描数</summary>
        private void CalcScannedNo()
        {
            // With 3 saved records the label text becomes the count 3 in size 22 red, followed by
            // 件 in size 14.
            lock (_syncObj)
            {
                _scannedTotal = OpRecordList.Count;
            }
            lblScannedNo.Text = string.Format("<size=22><color=255, 0, 0>{0}</color></size>", _scannedTotal) + " <size=14>件</size>";
            // HTML rendering and horizontal auto-size are reapplied on every call so the formatted
            // text displays and the label widens with the count.
            lblScannedNo.AllowHtmlString = true;
            lblScannedNo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            lblScannedNo.Appearance.Options.UseTextOptions = true;
            lblScannedNo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        }
        /// <summary>
        /// 检验运单号
        /// </summary>
        private ExecuteResult<string> CheckWayBillNo(string wayBillNo)
        {
            // An empty code returns success; StartScan has already rejected empty input before
            // this is called.
            var execRlt = ExecuteResult<string>.CreateSuccessResult(null);

            if (string.IsNullOrEmpty(wayBillNo)) return execRlt;

            var waybillCheck = new WaybillCheck();
            string wayBillNoErrMsg = "";
            // The checker is given the current branch's StationId. When it rejects the code
            // without a message, a default message naming the code is used.
            if (!waybillCheck.IsNorrarelWaybillNo(wayBillNo, true, false, AuthManager.AuthUserInfo.StationId, ref wayBillNoErrMsg))
            {
                if (string.IsNullOrEmpty(wayBillNoErrMsg))
                {
                    wayBillNoErrMsg = wayBillNo + "\n非示例快递有效面单，请换单!";
                }
                execRlt.SetFail(wayBillNoErrMsg);
            }

            return execRlt;
        }

        /// <summary>获取电子秤重量</summary>
        private void GetWeighWeight()
        {
            // Has three outcomes. If the scale cannot receive, an error box is shown and nothing
            // is bound. If it is not set up and the user agrees, the settings dialog opens with
            // this method as its callback. In all other cases, including a No answer, the scale is
            // bound to txtWeight. Exceptions are only logged.
            try
            {
                var weightHelper = ElectrictWeightHelper.Instance;
                if (!weightHelper.CanReceive)
                {
                    CommonUI.ShowErrorMessageBox("电子秤获取数据失败，请确认已连接并打开电子秤.");
                    return;
                }
                if (!weightHelper.IsInited && CommonUI.ShowQuestionMessageBox("电子秤连接失败，是否现在配置电子秤?") == DialogResult.Yes)
                {
                    weightHelper.Reset();
                    Form frm = new FrmBaseSetting(1, new Action(GetWeighWeight));
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog();
                    return;
                }
                weightHelper.BindElectWeight(txtWeight);
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
            }
        }

        /// <summary>获取条码类型</summary>
        public BarCodeType GetBarCodeType(string billNo)
        {
            // Kept public so the classification can be called from outside the form; it defers
            // entirely to BarcodeHelper.
            return BarcodeHelper.GetBarCodeType(billNo);
        }
        #endregion
        #endregion

        /// <summary>网点选择</summary>
        private void btnSelectDesOrg_Click(object sender, EventArgs e)
        {
            //网点选择器
            string selOrgCode = string.Empty;
            // Cancelling the picker leaves the destination fields unchanged and ends here without
            // any lookup.
            using (var frm = new FrmStationList())
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    txtDesOrgCode.Text = frm.StationCode;
                    txtDesOrgName.Text = frm.StationName;
                    selOrgCode = frm.StationCode;
                }
            }

            if (string.IsNullOrWhiteSpace(selOrgCode))
            {
                return;
            }

            var authUser = AuthManager.AuthUserInfo;
            // Fetches the new routing code for the current waybill and the chosen branch; with no
            // waybill entered yet, the request carries an empty waybill.
            var resp = OpRecordPrintReturnBillService.GetThreeCode(new GetThreeCodeRequest
            {
                WaybillNo = txtWaybillNo.Text.Trim(),
                DestOrgCode = selOrgCode,
                OrgCode = authUser.StationId
            });
            // On a failed lookup the chosen branch stays in the fields while txt3SegCode keeps its
            // previous value.
            if (!resp.IsRequestOK)
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = resp.message;
                return;
            }
            var data = resp.Data;
            if (data == null)
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = "没有查询到该运单三段码信息";
                return;
            }
            txt3SegCode.Text = data.ThreeCode;
        }


        /// <summary>运单回车自动切换电子秤称重</summary>
        private void txtWaybillNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the waybill box runs the lookup through FillFormData, which fills the
            // destination, name and routing code.
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            FillFormData(txtWaybillNo.Text.Trim());
        }

        private void txtInputWeight_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the component container when it exists, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires their events. Grid columns bind by FieldName
        /// to record properties such as StrWeighWeight, StrInputWeight and UploadStatusName, and
        /// KeyPreview is turned on so Frm_KeyUp sees F3, F5 and Escape.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            this.lueUploadStatus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.getFocusChangeColorProvider1 = new NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider();
            this.txtWaybillNo = new DevExpress.XtraEditors.TextEdit();
            this.txtInputWeight = new DevExpress.XtraEditors.TextEdit();
            this.txt3SegCode = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.txtWeight = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.txtDesOrgCode = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.txtScan = new DevExpress.XtraEditors.TextEdit();
            this.chkWeightLocker = new DevExpress.XtraEditors.CheckEdit();
            this.txtDesOrgName = new DevExpress.XtraEditors.TextEdit();
            this.txtPrintWayBillNo = new DevExpress.XtraEditors.TextEdit();
            this.rgPrintType = new DevExpress.XtraEditors.RadioGroup();
            this.plcTop = new DevExpress.XtraEditors.PanelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.gcData = new DevExpress.XtraGrid.GridControl();
            this.grvDataList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWaybillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDestOrgName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrgName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInputWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUploadStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUploadResult = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lblStartTime = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblActionSiteName = new DevExpress.XtraEditors.LabelControl();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.lblShowErrorMsg = new DevExpress.XtraEditors.LabelControl();
            this.grpCarSignInfo = new DevExpress.XtraEditors.GroupControl();
            this.btnSelectDesOrg = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave2Preview = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave2Print = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblTransportOrderCode = new DevExpress.XtraEditors.LabelControl();
            this.lblDesOrg = new DevExpress.XtraEditors.LabelControl();
            this.lblBackOrderCode = new DevExpress.XtraEditors.LabelControl();
            this.lblSign1 = new DevExpress.XtraEditors.LabelControl();
            this.lblSign2 = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomer = new DevExpress.XtraEditors.LabelControl();
            this.lblEmp = new DevExpress.XtraEditors.LabelControl();
            this.lblSign4 = new DevExpress.XtraEditors.LabelControl();
            this.lblScan = new DevExpress.XtraEditors.LabelControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.lblScannedNo = new DevExpress.XtraEditors.LabelControl();
            this.lblScanMsg1 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.lueUploadStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaybillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt3SegCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesOrgCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWeightLocker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesOrgName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrintWayBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgPrintType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plcTop)).BeginInit();
            this.plcTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDataList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpCarSignInfo)).BeginInit();
            this.grpCarSignInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // lueUploadStatus
            // 
            this.lueUploadStatus.AutoHeight = false;
            this.lueUploadStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueUploadStatus.Name = "lueUploadStatus";
            // 
            // txtWaybillNo
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtWaybillNo, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtWaybillNo.Location = new System.Drawing.Point(100, 48);
            this.txtWaybillNo.Name = "txtWaybillNo";
            this.txtWaybillNo.Size = new System.Drawing.Size(210, 20);
            this.txtWaybillNo.TabIndex = 2;
            this.txtWaybillNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWaybillNo_KeyDown);
            // 
            // txtInputWeight
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtInputWeight, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtInputWeight.Location = new System.Drawing.Point(371, 128);
            this.txtInputWeight.Name = "txtInputWeight";
            this.txtInputWeight.Properties.DisplayFormat.FormatString = "0.00";
            this.txtInputWeight.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtInputWeight.Properties.Mask.EditMask = "\\d+(\\.\\d{0,2})?";
            this.txtInputWeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtInputWeight.Size = new System.Drawing.Size(210, 20);
            this.txtInputWeight.TabIndex = 3;
            this.txtInputWeight.EditValueChanged += new System.EventHandler(this.txtInputWeight_EditValueChanged);
            this.txtInputWeight.Click += new System.EventHandler(this.txtInputWeight_Click);
            // 
            // txt3SegCode
            // 
            this.txt3SegCode.Enabled = false;
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txt3SegCode, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txt3SegCode.ItemCount = 0;
            this.txt3SegCode.Location = new System.Drawing.Point(100, 167);
            this.txt3SegCode.Name = "txt3SegCode";
            this.txt3SegCode.PopupOffset = new System.Drawing.Point(12, 0);
            this.txt3SegCode.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.txt3SegCode.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.txt3SegCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.txt3SegCode.SelectAll = false;
            this.txt3SegCode.SelectItem = null;
            this.txt3SegCode.SelectValue = null;
            this.txt3SegCode.Size = new System.Drawing.Size(210, 20);
            this.txt3SegCode.TabIndex = 32;
            this.txt3SegCode.TriggersEnabled = true;
            // 
            // txtWeight
            // 
            this.txtWeight.Enabled = false;
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtWeight, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtWeight.ItemCount = 0;
            this.txtWeight.Location = new System.Drawing.Point(100, 127);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.PopupOffset = new System.Drawing.Point(12, 0);
            this.txtWeight.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.txtWeight.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtWeight.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.txtWeight.Properties.Appearance.Options.UseBackColor = true;
            this.txtWeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.txtWeight.Properties.Mask.EditMask = "\\d+(\\.\\d{0,2})?";
            this.txtWeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtWeight.SelectAll = false;
            this.txtWeight.SelectItem = null;
            this.txtWeight.SelectValue = null;
            this.txtWeight.Size = new System.Drawing.Size(210, 20);
            this.txtWeight.TabIndex = 1;
            this.txtWeight.TriggersEnabled = true;
            this.txtWeight.EditValueChanged += new System.EventHandler(this.txtWeight_EditValueChanged);
            // 
            // txtDesOrgCode
            // 
            this.txtDesOrgCode.Enabled = false;
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtDesOrgCode, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtDesOrgCode.ItemCount = 0;
            this.txtDesOrgCode.Location = new System.Drawing.Point(100, 87);
            this.txtDesOrgCode.Name = "txtDesOrgCode";
            this.txtDesOrgCode.PopupOffset = new System.Drawing.Point(12, 0);
            this.txtDesOrgCode.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.txtDesOrgCode.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtDesOrgCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", null, null, true)});
            this.txtDesOrgCode.SelectAll = false;
            this.txtDesOrgCode.SelectItem = null;
            this.txtDesOrgCode.SelectValue = null;
            this.txtDesOrgCode.Size = new System.Drawing.Size(210, 20);
            this.txtDesOrgCode.TabIndex = 30;
            this.txtDesOrgCode.TriggersEnabled = true;
            // 
            // txtScan
            // 
            this.txtScan.EditValue = "";
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtScan, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtScan.Location = new System.Drawing.Point(96, 266);
            this.txtScan.Name = "txtScan";
            this.txtScan.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtScan.Properties.Appearance.Options.UseFont = true;
            this.txtScan.Properties.AutoHeight = false;
            this.txtScan.Size = new System.Drawing.Size(430, 40);
            this.txtScan.TabIndex = 1;
            this.txtScan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtScan_KeyDown);
            // 
            // chkWeightLocker
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.chkWeightLocker, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.chkWeightLocker.Location = new System.Drawing.Point(587, 129);
            this.chkWeightLocker.Name = "chkWeightLocker";
            this.chkWeightLocker.Properties.Caption = "锁定";
            this.chkWeightLocker.Size = new System.Drawing.Size(43, 19);
            this.chkWeightLocker.TabIndex = 80;
            this.chkWeightLocker.CheckedChanged += new System.EventHandler(this.chkWeightLocker_CheckedChanged);
            // 
            // txtDesOrgName
            // 
            this.txtDesOrgName.Enabled = false;
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtDesOrgName, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtDesOrgName.Location = new System.Drawing.Point(371, 87);
            this.txtDesOrgName.Name = "txtDesOrgName";
            this.txtDesOrgName.Size = new System.Drawing.Size(210, 20);
            this.txtDesOrgName.TabIndex = 31;
            // 
            // txtPrintWayBillNo
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtPrintWayBillNo, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtPrintWayBillNo.Location = new System.Drawing.Point(60, 54);
            this.txtPrintWayBillNo.Name = "txtPrintWayBillNo";
            this.txtPrintWayBillNo.Size = new System.Drawing.Size(163, 20);
            this.txtPrintWayBillNo.TabIndex = 87;
            this.txtPrintWayBillNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrintWayBillNo_KeyDown);
            // 
            // rgPrintType
            // 
            this.rgPrintType.EditValue = "1";
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.rgPrintType, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.rgPrintType.Location = new System.Drawing.Point(367, 46);
            this.rgPrintType.Name = "rgPrintType";
            this.rgPrintType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgPrintType.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rgPrintType.Properties.Appearance.Options.UseBackColor = true;
            this.rgPrintType.Properties.Appearance.Options.UseFont = true;
            this.rgPrintType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgPrintType.Properties.Columns = 2;
            this.rgPrintType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("1", "一联单(76*130)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("2", "两联单(100*180)")});
            this.rgPrintType.Size = new System.Drawing.Size(256, 23);
            this.rgPrintType.TabIndex = 86;
            // 
            // plcTop
            // 
            this.plcTop.Controls.Add(this.panelControl1);
            this.plcTop.Controls.Add(this.panelControl2);
            this.plcTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plcTop.Location = new System.Drawing.Point(0, 0);
            this.plcTop.Name = "plcTop";
            this.plcTop.Size = new System.Drawing.Size(1244, 711);
            this.plcTop.TabIndex = 7;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.panelControl3);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(2, 333);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1240, 376);
            this.panelControl1.TabIndex = 50;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.gcData);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(2, 2);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1236, 372);
            this.panelControl3.TabIndex = 6;
            // 
            // gcData
            // 
            this.gcData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcData.Location = new System.Drawing.Point(0, 0);
            this.gcData.MainView = this.grvDataList;
            this.gcData.Name = "gcData";
            this.gcData.Size = new System.Drawing.Size(1236, 372);
            this.gcData.TabIndex = 5;
            this.gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDataList});
            // 
            // grvDataList
            // 
            this.grvDataList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWaybillNo,
            this.colBarCode,
            this.colDestOrgName,
            this.colOrgName,
            this.colWeight,
            this.colInputWeight,
            this.colCreateTime,
            this.colUploadStatus,
            this.colUploadResult});
            this.grvDataList.GridControl = this.gcData;
            this.grvDataList.IndicatorWidth = 40;
            this.grvDataList.Name = "grvDataList";
            this.grvDataList.OptionsEditForm.EditFormColumnCount = 1;
            this.grvDataList.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.grvDataList.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.grvDataList.OptionsSelection.UseIndicatorForSelection = false;
            this.grvDataList.OptionsView.ColumnAutoWidth = false;
            this.grvDataList.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.False;
            this.grvDataList.OptionsView.ShowDetailButtons = false;
            this.grvDataList.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grvDataList.OptionsView.ShowGroupPanel = false;
            this.grvDataList.OptionsView.ShowIndicator = false;
            this.grvDataList.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.grvDataList_CustomDrawRowIndicator);
            this.grvDataList.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grvDataList_CustomDrawCell);
            // 
            // colWaybillNo
            // 
            this.colWaybillNo.Caption = "运单号";
            this.colWaybillNo.FieldName = "WaybillNo";
            this.colWaybillNo.Name = "colWaybillNo";
            this.colWaybillNo.Visible = true;
            this.colWaybillNo.VisibleIndex = 0;
            this.colWaybillNo.Width = 148;
            // 
            // colBarCode
            // 
            this.colBarCode.Caption = "新三段码";
            this.colBarCode.FieldName = "ThreeCode";
            this.colBarCode.Name = "colBarCode";
            this.colBarCode.Visible = true;
            this.colBarCode.VisibleIndex = 1;
            this.colBarCode.Width = 128;
            // 
            // colDestOrgName
            // 
            this.colDestOrgName.Caption = "揽收网点";
            this.colDestOrgName.FieldName = "DestOrgName";
            this.colDestOrgName.Name = "colDestOrgName";
            this.colDestOrgName.Visible = true;
            this.colDestOrgName.VisibleIndex = 2;
            this.colDestOrgName.Width = 148;
            // 
            // colOrgName
            // 
            this.colOrgName.Caption = "操作网点";
            this.colOrgName.FieldName = "OrgName";
            this.colOrgName.Name = "colOrgName";
            this.colOrgName.Visible = true;
            this.colOrgName.VisibleIndex = 3;
            this.colOrgName.Width = 148;
            // 
            // colWeight
            // 
            this.colWeight.Caption = "秤入量";
            this.colWeight.FieldName = "StrWeighWeight";
            this.colWeight.Name = "colWeight";
            this.colWeight.Visible = true;
            this.colWeight.VisibleIndex = 4;
            // 
            // colInputWeight
            // 
            this.colInputWeight.Caption = "输入量";
            this.colInputWeight.FieldName = "StrInputWeight";
            this.colInputWeight.Name = "colInputWeight";
            this.colInputWeight.Visible = true;
            this.colInputWeight.VisibleIndex = 5;
            this.colInputWeight.Width = 80;
            // 
            // colCreateTime
            // 
            this.colCreateTime.Caption = "扫描时间";
            this.colCreateTime.FieldName = "CreateTime";
            this.colCreateTime.Name = "colCreateTime";
            this.colCreateTime.Visible = true;
            this.colCreateTime.VisibleIndex = 7;
            this.colCreateTime.Width = 128;
            // 
            // colUploadStatus
            // 
            this.colUploadStatus.Caption = "状态";
            this.colUploadStatus.FieldName = "UploadStatusName";
            this.colUploadStatus.Name = "colUploadStatus";
            this.colUploadStatus.Visible = true;
            this.colUploadStatus.VisibleIndex = 6;
            this.colUploadStatus.Width = 60;
            // 
            // colUploadResult
            // 
            this.colUploadResult.Caption = "提示/警告信息";
            this.colUploadResult.FieldName = "UploadResult";
            this.colUploadResult.Name = "colUploadResult";
            this.colUploadResult.Visible = true;
            this.colUploadResult.VisibleIndex = 8;
            this.colUploadResult.Width = 260;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.groupControl2);
            this.panelControl2.Controls.Add(this.panelControl8);
            this.panelControl2.Controls.Add(this.grpCarSignInfo);
            this.panelControl2.Controls.Add(this.lblScan);
            this.panelControl2.Controls.Add(this.txtScan);
            this.panelControl2.Controls.Add(this.panelControl6);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(2, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1240, 331);
            this.panelControl2.TabIndex = 53;
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.groupControl2.AppearanceCaption.ForeColor = System.Drawing.Color.DarkOrchid;
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.AppearanceCaption.Options.UseForeColor = true;
            this.groupControl2.Controls.Add(this.btnPrint);
            this.groupControl2.Controls.Add(this.labelControl7);
            this.groupControl2.Controls.Add(this.txtPrintWayBillNo);
            this.groupControl2.Controls.Add(this.lblStartTime);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Controls.Add(this.lblActionSiteName);
            this.groupControl2.Location = new System.Drawing.Point(1007, 5);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(230, 240);
            this.groupControl2.TabIndex = 58;
            this.groupControl2.Text = "补充打印";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(82, 203);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl7.Location = new System.Drawing.Point(5, 57);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(7, 14);
            this.labelControl7.TabIndex = 88;
            this.labelControl7.Text = "*";
            // 
            // lblStartTime
            // 
            this.lblStartTime.Location = new System.Drawing.Point(97, 39);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(0, 14);
            this.lblStartTime.TabIndex = 2;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(18, 55);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(36, 14);
            this.labelControl5.TabIndex = 1;
            this.labelControl5.Text = "运单号";
            // 
            // lblActionSiteName
            // 
            this.lblActionSiteName.Location = new System.Drawing.Point(131, 2);
            this.lblActionSiteName.Name = "lblActionSiteName";
            this.lblActionSiteName.Size = new System.Drawing.Size(0, 14);
            this.lblActionSiteName.TabIndex = 0;
            // 
            // panelControl8
            // 
            this.panelControl8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl8.Controls.Add(this.lblShowErrorMsg);
            this.panelControl8.Location = new System.Drawing.Point(546, 265);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new System.Drawing.Size(691, 65);
            this.panelControl8.TabIndex = 0;
            // 
            // lblShowErrorMsg
            // 
            this.lblShowErrorMsg.Appearance.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShowErrorMsg.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblShowErrorMsg.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblShowErrorMsg.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblShowErrorMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShowErrorMsg.Location = new System.Drawing.Point(0, 0);
            this.lblShowErrorMsg.Name = "lblShowErrorMsg";
            this.lblShowErrorMsg.Size = new System.Drawing.Size(691, 0);
            this.lblShowErrorMsg.TabIndex = 53;
            // 
            // grpCarSignInfo
            // 
            this.grpCarSignInfo.Controls.Add(this.btnSelectDesOrg);
            this.grpCarSignInfo.Controls.Add(this.btnSave2Preview);
            this.grpCarSignInfo.Controls.Add(this.btnSave2Print);
            this.grpCarSignInfo.Controls.Add(this.rgPrintType);
            this.grpCarSignInfo.Controls.Add(this.labelControl6);
            this.grpCarSignInfo.Controls.Add(this.txtDesOrgName);
            this.grpCarSignInfo.Controls.Add(this.labelControl4);
            this.grpCarSignInfo.Controls.Add(this.chkWeightLocker);
            this.grpCarSignInfo.Controls.Add(this.lblTransportOrderCode);
            this.grpCarSignInfo.Controls.Add(this.lblDesOrg);
            this.grpCarSignInfo.Controls.Add(this.txtWeight);
            this.grpCarSignInfo.Controls.Add(this.lblBackOrderCode);
            this.grpCarSignInfo.Controls.Add(this.lblSign1);
            this.grpCarSignInfo.Controls.Add(this.lblSign2);
            this.grpCarSignInfo.Controls.Add(this.txtWaybillNo);
            this.grpCarSignInfo.Controls.Add(this.lblCustomer);
            this.grpCarSignInfo.Controls.Add(this.lblEmp);
            this.grpCarSignInfo.Controls.Add(this.txt3SegCode);
            this.grpCarSignInfo.Controls.Add(this.txtDesOrgCode);
            this.grpCarSignInfo.Controls.Add(this.txtInputWeight);
            this.grpCarSignInfo.Controls.Add(this.lblSign4);
            this.grpCarSignInfo.Location = new System.Drawing.Point(5, 5);
            this.grpCarSignInfo.Name = "grpCarSignInfo";
            this.grpCarSignInfo.Size = new System.Drawing.Size(670, 240);
            this.grpCarSignInfo.TabIndex = 49;
            this.grpCarSignInfo.Text = "运单信息";
            // 
            // btnSelectDesOrg
            // 
            this.btnSelectDesOrg.Location = new System.Drawing.Point(323, 87);
            this.btnSelectDesOrg.Name = "btnSelectDesOrg";
            this.btnSelectDesOrg.Size = new System.Drawing.Size(34, 20);
            this.btnSelectDesOrg.TabIndex = 87;
            this.btnSelectDesOrg.Text = "选择";
            this.btnSelectDesOrg.Click += new System.EventHandler(this.btnSelectDesOrg_Click);
            // 
            // btnSave2Preview
            // 
            this.btnSave2Preview.Location = new System.Drawing.Point(442, 202);
            this.btnSave2Preview.Name = "btnSave2Preview";
            this.btnSave2Preview.Size = new System.Drawing.Size(75, 23);
            this.btnSave2Preview.TabIndex = 0;
            this.btnSave2Preview.Text = "保存并预览";
            this.btnSave2Preview.Click += new System.EventHandler(this.btnSave2Preview_Click);
            // 
            // btnSave2Print
            // 
            this.btnSave2Print.Location = new System.Drawing.Point(139, 202);
            this.btnSave2Print.Name = "btnSave2Print";
            this.btnSave2Print.Size = new System.Drawing.Size(75, 24);
            this.btnSave2Print.TabIndex = 0;
            this.btnSave2Print.Text = "保存并打印";
            this.btnSave2Print.Click += new System.EventHandler(this.btnSave2Print_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(317, 51);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(48, 14);
            this.labelControl6.TabIndex = 85;
            this.labelControl6.Text = "打印类型";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl4.Location = new System.Drawing.Point(30, 173);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(7, 14);
            this.labelControl4.TabIndex = 83;
            this.labelControl4.Text = "*";
            // 
            // lblTransportOrderCode
            // 
            this.lblTransportOrderCode.Location = new System.Drawing.Point(55, 50);
            this.lblTransportOrderCode.Name = "lblTransportOrderCode";
            this.lblTransportOrderCode.Size = new System.Drawing.Size(36, 14);
            this.lblTransportOrderCode.TabIndex = 47;
            this.lblTransportOrderCode.Text = "运单号";
            // 
            // lblDesOrg
            // 
            this.lblDesOrg.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblDesOrg.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDesOrg.Location = new System.Drawing.Point(22, 90);
            this.lblDesOrg.Name = "lblDesOrg";
            this.lblDesOrg.Size = new System.Drawing.Size(73, 14);
            this.lblDesOrg.TabIndex = 12;
            this.lblDesOrg.Text = "退回目的网点";
            // 
            // lblBackOrderCode
            // 
            this.lblBackOrderCode.Location = new System.Drawing.Point(323, 130);
            this.lblBackOrderCode.Name = "lblBackOrderCode";
            this.lblBackOrderCode.Size = new System.Drawing.Size(36, 14);
            this.lblBackOrderCode.TabIndex = 29;
            this.lblBackOrderCode.Text = "输入重";
            // 
            // lblSign1
            // 
            this.lblSign1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSign1.Location = new System.Drawing.Point(41, 133);
            this.lblSign1.Name = "lblSign1";
            this.lblSign1.Size = new System.Drawing.Size(7, 14);
            this.lblSign1.TabIndex = 1;
            this.lblSign1.Text = "*";
            // 
            // lblSign2
            // 
            this.lblSign2.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSign2.Location = new System.Drawing.Point(11, 90);
            this.lblSign2.Name = "lblSign2";
            this.lblSign2.Size = new System.Drawing.Size(7, 14);
            this.lblSign2.TabIndex = 14;
            this.lblSign2.Text = "*";
            // 
            // lblCustomer
            // 
            this.lblCustomer.Location = new System.Drawing.Point(43, 170);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(48, 14);
            this.lblCustomer.TabIndex = 10;
            this.lblCustomer.Text = "新三段码";
            // 
            // lblEmp
            // 
            this.lblEmp.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblEmp.Location = new System.Drawing.Point(55, 130);
            this.lblEmp.Name = "lblEmp";
            this.lblEmp.Size = new System.Drawing.Size(36, 14);
            this.lblEmp.TabIndex = 0;
            this.lblEmp.Text = "称入重";
            // 
            // lblSign4
            // 
            this.lblSign4.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSign4.Location = new System.Drawing.Point(41, 51);
            this.lblSign4.Name = "lblSign4";
            this.lblSign4.Size = new System.Drawing.Size(7, 14);
            this.lblSign4.TabIndex = 29;
            this.lblSign4.Text = "*";
            // 
            // lblScan
            // 
            this.lblScan.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScan.Location = new System.Drawing.Point(12, 271);
            this.lblScan.Name = "lblScan";
            this.lblScan.Size = new System.Drawing.Size(75, 29);
            this.lblScan.TabIndex = 37;
            this.lblScan.Text = "扫描区";
            // 
            // panelControl6
            // 
            this.panelControl6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl6.Controls.Add(this.layoutControl1);
            this.panelControl6.Location = new System.Drawing.Point(678, 5);
            this.panelControl6.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(326, 240);
            this.panelControl6.TabIndex = 8;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutControl1.Controls.Add(this.panelControl5);
            this.layoutControl1.Location = new System.Drawing.Point(2, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(911, 52, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(322, 236);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelControl5
            // 
            this.panelControl5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl5.Controls.Add(this.lblScannedNo);
            this.panelControl5.Controls.Add(this.lblScanMsg1);
            this.panelControl5.Location = new System.Drawing.Point(2, 2);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(318, 232);
            this.panelControl5.TabIndex = 30;
            // 
            // lblScannedNo
            // 
            this.lblScannedNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScannedNo.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblScannedNo.Location = new System.Drawing.Point(20, 98);
            this.lblScannedNo.Name = "lblScannedNo";
            this.lblScannedNo.Size = new System.Drawing.Size(18, 39);
            this.lblScannedNo.TabIndex = 22;
            this.lblScannedNo.Text = "0";
            // 
            // lblScanMsg1
            // 
            this.lblScanMsg1.Appearance.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScanMsg1.Location = new System.Drawing.Point(20, 53);
            this.lblScanMsg1.Name = "lblScanMsg1";
            this.lblScanMsg1.Size = new System.Drawing.Size(96, 31);
            this.lblScanMsg1.TabIndex = 21;
            this.lblScanMsg1.Text = "已扫描数";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(322, 236);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panelControl5;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(322, 236);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // FrmReturnBillPrinter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1244, 711);
            this.Controls.Add(this.plcTop);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(1260, 700);
            this.Name = "FrmReturnBillPrinter";
            this.Text = "退回件扫描";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_FormClosed);
            this.Load += new System.EventHandler(this.Frm_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Frm_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.lueUploadStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaybillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt3SegCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesOrgCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWeightLocker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesOrgName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrintWayBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgPrintType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plcTop)).EndInit();
            this.plcTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDataList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpCarSignInfo)).EndInit();
            this.grpCarSignInfo.ResumeLayout(false);
            this.grpCarSignInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
