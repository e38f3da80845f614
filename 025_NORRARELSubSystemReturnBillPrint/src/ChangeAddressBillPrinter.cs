/*
 * Implements a desk screen that builds, saves, uploads and prints relabel slips for parcels whose
 * address has changed. A scanned or typed parcel number passes through GetBarCodeType and
 * CheckWayBillNo. GenerateEntity then fetches the parcel's record from
 * OpRecordChangeAddressService, and AutoSetTxtData copies it into whichever fields are still
 * empty. The address parser and the province, city and district pickers (SpecialSetArea,
 * ProcessArea and the three EditValueChanged handlers) fill in the region. Saving runs
 * CheckToSave, GenerateEntity4Save, a local Add and an Upload in that order, then prepends the
 * record to the static OpRecordList that the paged grid shows. Print and AdditionalPrint each turn
 * one record into a one-row data source for a single-part or two-part report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using Newtonsoft.Json;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.BaseSetting;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Common.Helper;
using NORRAREL.SubSystem.Common.UserControl;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Mdm.Service;
using NORRAREL.SubSystem.Model.Printer;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.ReturnBillPrinter
{
    [Description("更址件打印")]
    [View("/Printer/ChangeAddressBill", Title = "更址件打印")]
    public class ChangeAddressBillPrinter : FrmBase
    {
        /// <summary>
        /// Copy of OpRecordList.Count that CalcScannedNo takes under _syncObj and shows in
        /// lblScannedNo as the scanned-parcel counter.
        /// </summary>
        private long _scannedTotal = 0;
        /// <summary>
        /// Watermark text for txtNewDetailAddress. btnResolveAddress_Click and AutoSetTxtData
        /// compare the field's text against it, so an untouched hint counts as empty input rather
        /// than as an address.
        /// </summary>
        private const string PlaceHolderStr = "输入收件人详细信息，系统自动识别(输入顺序:地址、姓名、电话，均用空格隔开)";
        /// <summary>
        /// Rows per grid page. UcPager_myPagerEvents replaces it, and BindDataList uses it as both
        /// the Take count and the page stride.
        /// </summary>
        private long _pageSize = 20;
        /// <summary>
        /// 1-based page number. BindDataList skips (page - 1) * size rows, so page 3 at size 20
        /// shows records 40 to 59 of OpRecordList.
        /// </summary>
        private long _currentPage = 1;
        /// <summary>
        /// Static lock object shared by every instance of the form. Only CalcScannedNo takes it,
        /// while reading the list count.
        /// </summary>
        private static object _syncObj = new object();
        /// <summary>
        /// Records saved and uploaded in this session, newest first because SaveData inserts at
        /// index 0. It is static, so all open instances share it, but Init assigns a fresh list
        /// each time a form is shown, which resets the counter and the grid to zero.
        /// </summary>
        private static IList<OpRecordChangeAddressBillDO> OpRecordList { get; set; } = new List<OpRecordChangeAddressBillDO>();

        private System.ComponentModel.IContainer components;
        private GetFocusChangeColorProvider getFocusChangeColorProvider1;
        private DevExpress.XtraEditors.PanelControl plcTop;
        private DevExpress.XtraEditors.SimpleButton btnSave2Preview;
        private DevExpress.XtraEditors.SimpleButton btnSave2Print;
        private DevExpress.XtraEditors.LabelControl lblScan;
        private DevExpress.XtraEditors.TextEdit txtWaybillNo;
        private DevExpress.XtraEditors.LabelControl lblSign4;
        private DevExpress.XtraEditors.LabelControl lblTransportOrderCode;
        private DevExpress.XtraEditors.TextEdit txtInputWeight;
        private DevExpress.XtraEditors.LabelControl lblBackOrderCode;
        private AutoCompleteTextBox txt3SegCode;
        private AutoCompleteTextBox txtWeight;
        private DevExpress.XtraEditors.LabelControl lblCustomer;
        private DevExpress.XtraEditors.LabelControl lblEmp;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.LabelControl lblSign1;
        private DevExpress.XtraEditors.GroupControl grpCarSignInfo;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueUploadStatus;
        private DevExpress.XtraEditors.TextEdit txtScan;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.LabelControl lblShowErrorMsg;
        private DevExpress.XtraEditors.LabelControl lblShowRepeatMsg;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl lblStartTime;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lblActionSiteName;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.CheckEdit chkWeightLocker;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.RadioGroup rgPrintType;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txtPrintWayBillNo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.LabelControl lblScannedNo;
        private DevExpress.XtraEditors.LabelControl lblScanMsg1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private AutoCompleteTextBox txtReceiverPhone;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private AutoCompleteTextBox txtReceiver;
        private DevExpress.XtraEditors.SimpleButton btnResolveAddress;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private AutoCompleteTextBox txtDetailAddress;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private CustomCheckedListBoxControlExt ucProvince;
        private CustomCheckedListBoxControlExt ucDistrict;
        private CustomCheckedListBoxControlExt ucCity;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit txtNewDetailAddress;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private UcPager ucPager;
        private DevExpress.XtraGrid.GridControl gcData;
        private DevExpress.XtraGrid.Views.Grid.GridView grvDataList;
        private DevExpress.XtraGrid.Columns.GridColumn colWaybillNo;
        private DevExpress.XtraGrid.Columns.GridColumn colBarCode;
        private DevExpress.XtraGrid.Columns.GridColumn colDestOrgName;
        private DevExpress.XtraGrid.Columns.GridColumn colWeight;
        private DevExpress.XtraGrid.Columns.GridColumn colOrgName;
        private DevExpress.XtraGrid.Columns.GridColumn colUploadStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colUploadResult;
        private DevExpress.XtraGrid.Columns.GridColumn colCreateTime;
        private DevExpress.XtraGrid.Columns.GridColumn colInputWeight;
        private AutoCompleteTextBox txtDesOrgCode;

        public ChangeAddressBillPrinter()
        {
            InitializeComponent();
        }

        #region 事件

        #region WinForm事件

        /// <summary>
        /// Setup is attached to Shown rather than run in Load, so it runs once the form is on
        /// screen. This matters because GetWeighWeight may pop message boxes or a modal
        /// configuration dialog. Any exception during setup is shown and logged, and the form stays
        /// open with whatever had been set up before the failure.
        /// </summary>
        private void Frm_Load(object sender, EventArgs e)
        {
            Shown += (ar1, ar2) =>
            {
                try
                {
                    // Init must run first: it resets OpRecordList and fills the area pickers that
                    // the later steps and the address parser rely on.
                    Init();
                    ControlUtil.CheckPrinter();
                    GetWeighWeight();
                    grvDataList.OptionsCustomization.AllowGroup = false;
                    grvDataList.OptionsBehavior.ReadOnly = true;
                    grvDataList.OptionsView.EnableAppearanceEvenRow = false;
                    grvDataList.OptionsView.EnableAppearanceOddRow = false;
                    grvDataList.OptionsView.ShowGroupPanel = false;
                    // Paired with the removal in Frm_FormClosed, so the handler does not outlive
                    // the form.
                    grvDataList.RowCellStyle += grvDataList_RowCellStyle;
                    InputSettings.BuildDefaultConfigAndSave();
                    ControlUtil.SetShowRowNo(grvDataList);
                    // The pager calls back with the new page and size; without this subscription
                    // the grid would stay on its first page.
                    ucPager.myPagerEvents += UcPager_myPagerEvents;
                }
                catch (Exception ex)
                {
                    var msg = "初始化窗体" + Name + "报错：" + ex.ToString();
                    CommonUI.ShowErrorMessageBox(msg);
                    Logger.Write(msg);
                }
            };
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these shortcuts fire even while a text box
        /// has focus. The click handlers ignore sender and e, which is why null is passed for both.
        /// </summary>
        private void Frm_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F3://保存并打印
                    btnSave2Print_Click(null, null);
                    break;
                case Keys.F5://保存并预览
                    btnSave2Preview_Click(null, null);
                    break;
                case Keys.Escape://返回运单号
                    txtScan.Focus();
                    break;
            }
        }

        /// <summary>
        /// Stores the pager's page and size, redraws the pager against the current list length,
        /// then rebinds the grid to the matching slice.
        /// </summary>
        private void UcPager_myPagerEvents(long curPage, long pageSize)
        {
            _currentPage = curPage;
            _pageSize = pageSize;
            ucPager.RefreshPager(_pageSize, OpRecordList.Count, _currentPage);
            BindDataList();
        }

        private void Frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            grvDataList.RowCellStyle -= grvDataList_RowCellStyle;
        }

        #endregion

        /// <summary>
        /// The weight lock may only be switched on while an input weight exists; otherwise it is
        /// unchecked at once. That re-raises CheckedChanged with Checked false, which returns at
        /// the first test, so there is no loop.
        /// </summary>
        private void chkWeightLocker_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkWeightLocker.Checked)
                return;
            if (string.IsNullOrEmpty(txtInputWeight.Text))
            {
                chkWeightLocker.Checked = false;
            }
        }

        private void txtWeight_EditValueChanged(object sender, EventArgs e)
        {
            var changeValue = txtWeight.Text;
            if (string.IsNullOrWhiteSpace(changeValue))
            {
                return;
            }
        }

        /// <summary>
        /// Keeps the lock tied to the input weight: clearing the text both unchecks and disables
        /// the lock, and any non-blank value re-enables it without checking it. CleanFormData
        /// relies on this when it blanks txtInputWeight.
        /// </summary>
        private void txtInputWeight_EditValueChanged(object sender, EventArgs e)
        {
            var changeValue = txtInputWeight.Text;
            if (string.IsNullOrWhiteSpace(changeValue))
            {
                chkWeightLocker.Checked = chkWeightLocker.Enabled = false;
                return;
            }
            if (!chkWeightLocker.Enabled)
                chkWeightLocker.Enabled = true;
        }

        /// <summary>
        /// Colours only the upload status column. The column name comparison ignores case, null and
        /// DBNull cells keep the default colour, and the colour for any other value comes from
        /// ControlUtil.GetUploadColor.
        /// </summary>
        private void grvDataList_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (string.Compare(e.Column.Name, "colUploadStatus", true) != 0)
            {
                return;
            }
            var value = grvDataList.GetRowCellValue(e.RowHandle, e.Column);
            if (value == null || value == DBNull.Value)
            {
                return;
            }
            var color = ControlUtil.GetUploadColor(value);
            e.Appearance.ForeColor = color;
        }

        private void grvDataList_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = grvDataList;
            if (view.GetRow(e.RowHandle) == null)
            {
                return;
            }
            object value = view.GetRowCellValue(e.RowHandle, "colUploadStatus");
            if (value == null)
            {
                return;
            }
            if (value.ToString() == "上传失败")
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

        private void grvDataList_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;

            if (e.Info.IsRowIndicator)
            {
                if (e.RowHandle >= 0)
                {
                    e.Info.DisplayText = (e.RowHandle + 1).ToString();
                }
                else if (e.RowHandle < 0 && e.RowHandle > -1000)//应对分组的情况
                {
                    e.Info.Appearance.BackColor = Color.AntiqueWhite;
                    e.Info.DisplayText = "G" + e.RowHandle.ToString();
                }
            }
        }

        #region 按钮事件

        /// <summary>
        /// 保存并打印
        /// </summary>
        private void btnSave2Print_Click(object sender, EventArgs e)
        {
            try
            {
                // SaveData already plays the warning or failure sound and shows its own error box,
                // so a failed save just returns here without printing.
                var ret = SaveData();
                if (!ret.IsOK)
                {
                    return;
                }
                // Print mode sends the slip straight to the printer and then clears the form for
                // the next parcel.
                Print(ret.ReturnObject, PrintOPTypeEnum.Print);
            }
            catch (Exception exp)
            {
                // Catches anything thrown by saving or printing; the record may already have been
                // saved and uploaded by the time this runs.
                Sounder.Warning();
                CommonUI.HandleUIException(exp);
                CommonUI.ShowErrorMessageBox("保存并打印发生异常:" + exp);
            }
        }

        /// <summary>
        /// 保存并预览
        /// </summary>
        private void btnSave2Preview_Click(object sender, EventArgs e)
        {
            try
            {
                var ret = SaveData();
                if (!ret.IsOK)
                {
                    return;
                }
                // Preview leaves every field filled. Because saving runs again on each click, a
                // later Print click adds a second record for the same parcel.
                Print(ret.ReturnObject, PrintOPTypeEnum.Preview);
            }
            catch (Exception exp)
            {
                Sounder.Warning();
                CommonUI.HandleUIException(exp);
                CommonUI.ShowErrorMessageBox("保存并预览发生异常:" + exp);
            }
        }

        /// <summary>
        /// 补打
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Reprints from the number in txtPrintWayBillNo using the server copy of the record,
            // not the form fields.
            AdditionalPrint();
        }

        #endregion

        private void txtScan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;
            // Enter ends a scan; only then is the text classified and checked.
            StartScan();
        }


        private void txtPrintWayBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;
            AdditionalPrint();
        }

        private void txtWaybillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;
            // Unlike StartScan, this path skips barcode-type classification and CheckWayBillNo and
            // goes straight to the server lookup.
            FillFormData(txtWaybillNo.Text.Trim());
        }

        private void txtWaybillNo_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends the free text to SmartParseAddress and spreads the reply over the form. Waybill
        /// number, input weight, receiver, phone and detail address only replace the form's values
        /// when the reply has non-blank values for them, while the three-segment code and
        /// destination are always replaced. The region pickers are then set from the parsed names.
        /// </summary>
        private void btnResolveAddress_Click(object sender, EventArgs e)
        {
            var addressAll = txtNewDetailAddress.Text.Trim();
            // The watermark text counts as no input, so it is never sent to the parser.
            if (Utils.IsNullOrWhiteSpace(addressAll) || PlaceHolderStr == addressAll)
            {
                Sounder.Warning();
                CommonUI.ShowErrorMessageBox("请输入新收件地址");
                return;
            }
            // A request failure shows the service's own message; a successful request with no data
            // gets a generic one.
            var invoke = OpRecordChangeAddressService.SmartParseAddress(new SmartParseAddressRequest() { DetailAddress = addressAll, });
            if (!invoke.IsRequestOK)
            {
                Sounder.Warning();
                CommonUI.ShowErrorMessageBox(invoke.message);
                return;
            }
            var responseData = invoke.Data;
            if (responseData == null)
            {
                Sounder.Warning();
                CommonUI.ShowErrorMessageBox("智能解析地址信息错误");
                return;
            }

            if (!string.IsNullOrWhiteSpace(responseData.WaybillNo))
            {
                txtWaybillNo.Text = responseData.WaybillNo;
            }
            if (!string.IsNullOrWhiteSpace(responseData.InputWeight))
            {
                txtInputWeight.Text = responseData.InputWeight;
            }
            if (!string.IsNullOrWhiteSpace(responseData.Receiver))
            {
                txtReceiver.Text = responseData.Receiver;
            }
            if (!string.IsNullOrWhiteSpace(responseData.ReceiverPhone))
            {
                txtReceiverPhone.Text = responseData.ReceiverPhone;
            }
            if (!string.IsNullOrWhiteSpace(responseData.DetailAddress))
            {
                txtDetailAddress.Text = responseData.DetailAddress;
            }
            // Written unconditionally, so a reply without a code clears the field. CheckToSave
            // then blocks saving until a code is present.
            txt3SegCode.Text = responseData.ThreeCode;
            // Tag holds the destination code that saving reads, while Text only shows the name. If
            // the station is unknown, the name is blank but the code is still kept.
            var station = OrgDataService.FindStationByCode(responseData.DestOrgCode);//是否要用目的站点
            txtDesOrgCode.Text = station?.Name;
            txtDesOrgCode.Tag = responseData.DestOrgCode;

            // Arguments run region, city, province, the reverse of the order the names usually
            // appear in an address.
            SpecialSetArea(responseData.RegionName, responseData.CityName, responseData.ProvinceName);
            // Moves the cursor to the input weight only when the scale has not supplied a weight
            // and the parser returned an address.
            if (string.IsNullOrWhiteSpace(txtWeight.Text) && !string.IsNullOrWhiteSpace(responseData.DetailAddress))
            {
                ControlUtil.SimulationClick(this, txtInputWeight);
            }
        }

        private void txtNewDetailAddress_MouseDown(object sender, MouseEventArgs e)
        {
            MouseHoverNewAddress();
        }

        private void txtNewDetailAddress_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveNewAddress();
        }

        private void txtNewDetailAddress_EditValueChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region 方法

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // Init is called once per showing. It sets the watermark, resets the shared record
            // list, shows a count of 0, and loads the full province, city and district tables into
            // the pickers.
            ControlUtil.SetWatermark(txtNewDetailAddress, PlaceHolderStr);
            OpRecordList = new List<OpRecordChangeAddressBillDO>();
            CalcScannedNo();

            ucProvince.DataSource = AreaHelper.GetDtProvince();
            ucCity.DataSource = AreaHelper.GetDtCity();
            ucDistrict.DataSource = AreaHelper.GetDtDistrict();
        }

        /// <summary>
        /// 扫描
        /// </summary>
        private void StartScan()
        {
            // Clears the previous error first, so a successful scan leaves the label empty.
            lblShowErrorMsg.Text = string.Empty;
            // Upper-casing makes lookups and the saved number independent of how the code was
            // typed.
            var tempCode = txtScan.Text.Trim().ToUpper();

            if (string.IsNullOrEmpty(tempCode))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = "扫描区不能为空,不允许扫入";
                return;
            }

            var bType = GetBarCodeType(tempCode);
            switch (bType)
            {
                // An organisation code does not load a parcel. It only sets the destination: code
                // in Tag, name in Text, then the scan box is cleared and the method returns.
                case BarCodeType.Org://网点编号
                    #region 网点编号

                    txtDesOrgCode.Tag = tempCode;//记录网点编号
                    var orgInfo = OrgDataService.FindOrgByCode(tempCode);
                    if (orgInfo != null)
                    {
                        txtDesOrgCode.Text = orgInfo.Name;
                        txtDesOrgCode.Tag = tempCode;//记录网点编号
                        txtScan.Text = "";
                    }
                    else
                    {
                        // An unknown code stays in the scan box, and the destination code and name
                        // are both cleared, so a stale destination cannot be saved.
                        txtScan.Text = tempCode;
                        txtDesOrgCode.Text = string.Empty;
                        txtDesOrgCode.Tag = string.Empty;
                        Sounder.Warning();
                        lblShowErrorMsg.Text = "目的网点不存在";
                        return;
                    }
                    txtScan.Text = string.Empty;
                    return;

                    #endregion
                // All parcel-number types share the same validity check and then fall through to
                // the lookup below.
                case BarCodeType.WaybillNo:
                case BarCodeType.OuterWaybillNo://外单
                case BarCodeType.NorrarelMainWaybillNo://主单
                case BarCodeType.NorrarelBranchWaybillNo://子单
                case BarCodeType.ThirdWaybillNo://第三方运单
                    #region 运单号

                    #region 面单校验

                    var checkResult = CheckWayBillNo(tempCode);
                    if (!checkResult.IsOK)
                    {
                        Sounder.Warning();
                        lblShowErrorMsg.Text = checkResult.Message;
                        // Selecting the text lets the next scan overwrite the rejected code
                        // instead of appending to it.
                        txtScan.SelectAll();
                        return;
                    }

                    #endregion

                    #endregion

                    break;
                case BarCodeType.Unknown:
                    Sounder.Warning();
                    lblShowErrorMsg.Text = tempCode + "\n" + "未知条码！";
                    txtScan.SelectAll();
                    return;
                // Recognised barcode types that this screen does not handle are rejected with
                // their own message.
                default:
                    Sounder.Warning();
                    lblShowErrorMsg.Text = tempCode + "\n" + "页面无此对应条码!";
                    txtScan.SelectAll();
                    return;
            }

            Stopwatch sw = Stopwatch.StartNew();
            // Fetches the parcel's existing record. On failure the number is still put into
            // txtWaybillNo so staff can fill in the rest by hand.
            var result = GenerateEntity(tempCode);
            if (!result.IsOK)
            {
                txtWaybillNo.Text = tempCode;
            }
            else
            {
                var dbEnt = result.ReturnObject;
                // AutoSetTxtData fills only fields that are still blank, so values already parsed
                // or typed are kept.
                AutoSetTxtData(dbEnt);
            }

            txtScan.Text = "";
            if (string.IsNullOrWhiteSpace(txtWeight.Text))
            {
                // Moves the cursor to the input weight when the scale has not supplied a weight.
                ControlUtil.SimulationClick(this, txtInputWeight);
            }
        }

        /// <summary>
        /// Returns success for an empty number. Otherwise it asks WaybillCheck whether the number
        /// is valid for the logged-in station, and uses the checker's own message or, when that is
        /// empty, a default message containing the number.
        /// </summary>
        private ExecuteResult<string> CheckWayBillNo(string wayBillNo)
        {
            ExecuteResult<string> result = ExecuteResult<string>.CreateSuccessResult(null);

            if (string.IsNullOrEmpty(wayBillNo))
                return result;
            WaybillCheck check = new WaybillCheck();
            string msg = "";
            if (!check.IsNorrarelWaybillNo(wayBillNo, true, false, AuthManager.AuthUserInfo.StationId, ref msg))
            {
                if (string.IsNullOrEmpty(msg))
                {
                    msg = wayBillNo + "\n" + "非YTO有效面单，请换单!";
                }
                result.SetFail(msg);
            }
            return result;
        }

        /// <summary>
        /// Checks the rules in a fixed order and reports only the first failure: waybill number,
        /// destination code in txtDesOrgCode.Tag (not the displayed name), at least one of the two
        /// weights, then the three-segment code. For example, with both weights and the code blank,
        /// only the weight message appears.
        /// </summary>
        private ExecuteResult<string> CheckToSave()
        {
            var result = ExecuteResult<string>.CreateSuccessResult("");

            if (string.IsNullOrWhiteSpace(txtWaybillNo.Text))
            {
                result.SetFail("运单号不能为空！");
            }
            else if (string.IsNullOrWhiteSpace(txtDesOrgCode.Tag?.ToString()))
            {
                result.SetFail("目的网点不能为空！");
            }
            else if (string.IsNullOrWhiteSpace(txtWeight.Text) && string.IsNullOrWhiteSpace(txtInputWeight.Text))
            {
                result.SetFail("称入重或输入重必许选填一项");
            }
            else if (string.IsNullOrWhiteSpace(txt3SegCode.Text))
            {
                result.SetFail("新三段码不能为空！");
            }
            return result;
        }

        /// <summary>
        /// Save pipeline: validate the form, build the entity from the controls, store it locally
        /// through OpRecordChangeAddressBillBiz.Add, then Upload. Each failure plays a sound, shows
        /// a box and returns a failed result with the same message. If Add succeeds but Upload
        /// fails, the record is not added to OpRecordList and the grid is not refreshed.
        /// </summary>
        private ExecuteResult<OpRecordChangeAddressBillDO> SaveData()
        {
            var result = ExecuteResult<OpRecordChangeAddressBillDO>.CreateSuccessResult(null);
            var checkResult = CheckToSave();
            if (!checkResult.IsOK)
            {
                result.SetFail(checkResult.Message);
                Sounder.Warning();
                CommonUI.ShowErrorMessageBox(checkResult.Message);
                return result;
            }

            Stopwatch sw = Stopwatch.StartNew();
            var genResult = GenerateEntity4Save(txtWaybillNo.Text.Trim());
            if (!genResult.IsOK)
            {
                result.SetFail(genResult.Message);
                Sounder.Warning();
                CommonUI.ShowErrorMessageBox(genResult.Message);
                return result;
            }

            OpRecordChangeAddressBillDO obj = genResult.ReturnObject;
            //记录数据库
            var dbResult = EasySington<OpRecordChangeAddressBillBiz>.GetInstance().Add(obj);
            if (!dbResult.IsOK)
            {
                result.SetFail(dbResult.Message);
                Sounder.Failed();
                CommonUI.ShowErrorMessageBox(dbResult.Message);
                return result;
            }

            var uploadResult = EasySington<OpRecordChangeAddressBillBiz>.GetInstance().Upload(obj);
            if (!uploadResult.IsOK)
            {
                result.SetFail(uploadResult.Message);
                Sounder.Failed();
                CommonUI.ShowErrorMessageBox(uploadResult.Message);
                return result;
            }

            result.ReturnObject = obj;
            // Inserting at index 0 keeps the newest record at the top of page 1.
            OpRecordList.Insert(0, obj);
            Thread.Sleep(0);
            sw.Stop();
            Sounder.Success();
            // The whole entity is logged as JSON alongside the combined save and upload time.
            Logger.Write($"【更址件】保存： { JsonConvert.SerializeObject(obj)}");
            Logger.Write("【更址件】保存和上传共耗时：" + sw.ElapsedMilliseconds + "毫秒");

            // Rebinds the current page and updates the pager's total, so the counter and grid
            // include the new record.
            BindPagerDataList();
            return result;
        }


        /// <summary>
        /// Binds first and then refreshes the pager, so the pager's total comes from the same list
        /// the grid has just shown.
        /// </summary>
        private void BindPagerDataList()
        {
            BindDataList();
            ucPager.RefreshPager(_pageSize, OpRecordList.Count, _currentPage);
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindDataList()
        {
            // Runs through Invoke so the grid and label are updated on the UI thread. It recounts,
            // then takes one page: with 25 records, page 2 at size 20 skips 20 and shows the last
            // 5.
            Action action = () =>
            {
                CalcScannedNo();
                var list = OpRecordList.Skip(((int)_currentPage - 1) * (int)_pageSize).Take((int)_pageSize).ToList();

                grvDataList.OptionsBehavior.ReadOnly = false;
                grvDataList.OptionsBehavior.Editable = true;
                gcData.DataSource = list;
                gcData.RefreshDataSource();
                // Puts focus on the first row of the new page; the newest record is first on page
                // 1.
                grvDataList.FocusedRowHandle = 0;
                grvDataList.BestFitColumns();
            };
            Invoke(action);
        }

        /// <summary>
        /// Reads the count under the shared lock, then writes it into the label as HTML-style
        /// markup: the number large and red, followed by a smaller unit. AllowHtmlString must be on
        /// for the tags to be interpreted rather than shown as text.
        /// </summary>
        private void CalcScannedNo()
        {
            lock (_syncObj)
            {
                _scannedTotal = OpRecordList.Count;
            }
            lblScannedNo.Text = string.Format("<size=22><color=255, 0, 0>{0}</color></size>", _scannedTotal) + " <size=14>件</size>";
            lblScannedNo.AllowHtmlString = true;
            lblScannedNo.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            lblScannedNo.Appearance.Options.UseTextOptions = true;
        }

        /// <summary>
        /// 补打
        /// </summary>
        private void AdditionalPrint()
        {
            // Reprints from the server copy returned by GetExpChangeAddressBill. The number is
            // only trimmed, with no local check, and nothing is saved or added to the grid.
            var wayBillNo = txtPrintWayBillNo.Text.Trim();
            var invoke = OpRecordChangeAddressService.GetExpChangeAddressBill(new GetExpChangeAddressBillRequest() { WaybillNo = wayBillNo, });
            if (!invoke.IsRequestOK)
            {
                Sounder.Warning();
                CommonUI.ShowErrorMessageBox(invoke.message);
                return;
            }

            var dbEnt = invoke.Data;
            if (dbEnt == null)
            {
                Sounder.Warning();
                CommonUI.ShowErrorMessageBox("没有查询到该运单信息");
                return;
            }


            var employee = AuthManager.AuthUserInfo;
            var printType = rgPrintType.SelectedIndex;
            decimal rmbAmount = 0;
            // Amount arrives as text; if it cannot be parsed, the slip shows 0.
            Decimal.TryParse(dbEnt.Amount, out rmbAmount);

            // The destination name comes from the local station table and stays blank when the
            // code is unknown.
            var destOrgName = "";
            var stationDest = OrgDataService.FindStationByCode(dbEnt.DestOrgCode);
            if (stationDest != null && !string.IsNullOrWhiteSpace(stationDest.Name))
            {
                destOrgName = stationDest.Name;
            }

            // The title is the amount-type name with a suffix appended, and only when
            // GetAmountTypeName returns a non-blank name; otherwise it is empty.
            var amountType = BillPrintServiceUtil.GetAmountTypeName(dbEnt.AmountType);
            var title = "";
            if (!string.IsNullOrWhiteSpace(amountType))
            {
                title = $"{amountType}货款";
            }

            // If the record has no operating organisation, the logged-in user's station is used.
            // The name starts as the user's station name and is replaced by the looked-up station
            // name when one exists.
            var sourceOrgCode = dbEnt.OpOrgCode;
            if (string.IsNullOrWhiteSpace(sourceOrgCode))
            {
                sourceOrgCode = employee.StationId;
            }
            var sourceOrgName = employee.StationName;
            var stationSource = OrgDataService.FindStationByCode(sourceOrgCode);
            if (stationSource != null && !string.IsNullOrWhiteSpace(stationSource.Name))
            {
                sourceOrgName = stationSource.Name;
            }
            var printMode = new View_ChangeAddressBillInfo
            {
                Title = title,
                Tag = "更址",
                SenderName = dbEnt.Sender,
                RMBAmount = rmbAmount,
                PrintTime = CoreTime.GetSystemTime,
                BarCode = dbEnt.WaybillNo,
                ThreeSegmentCode = dbEnt.ThreeCode,
                DestOrgCode = dbEnt.DestOrgCode,
                DestOrgName = destOrgName,
                ReceiverName = dbEnt.Receiver,
                ReceiverMobilePhone = dbEnt.ReceiverTelephone,
                ReceiverAddress = dbEnt.ReceiverDetailAddress,
                SenderDistrict = dbEnt.SenderDetailAddress,
                SourceOrgCode = sourceOrgCode,
                SourceOrgName = sourceOrgName,
                InputWeight = dbEnt.InputWeight,
                BillNo = ""
            };
            // Each report is given a one-row list, so every call prints exactly one slip.
            var printData = new List<View_ChangeAddressBillInfo>()
            {
                printMode
            };

            XtraReport stdDocument = new ChangeAddressBillReport
            {
                DataSource = printData
            };
            // SelectedIndex 0 is the first radio item (single-part slip); any other index picks
            // the two-part report.
            if (printType != 0)
            {
                stdDocument = new ChangeAddressBillMultiReport
                {
                    DataSource = printData,
                };
            }
            try
            {
                // CreateDocument must run before Print so the report has pages. Print goes
                // straight to the printer, and failures are reported but not rethrown.
                stdDocument.CreateDocument();
                stdDocument.Print();
            }
            catch (Exception e)
            {
                Sounder.Failed();
                CommonUI.ShowErrorMessageBox($"打印发生异常:{e}");
            }
        }

        /// <summary>
        /// Builds the slip from the entity that SaveData has just stored. Print mode prints and
        /// then clears the form; Preview only opens the preview window.
        /// </summary>
        private void Print(OpRecordChangeAddressBillDO dbEnt, PrintOPTypeEnum opType)
        {
            // Uses the raw AmountType string, unlike AdditionalPrint, which looks up a name.
            // Entities from GenerateEntity4Save carry an empty AmountType, so their title is
            // empty.
            var title = "";
            if (!string.IsNullOrWhiteSpace(dbEnt.AmountType))
            {
                title = $"{dbEnt.AmountType}货款";
            }
            // Joins province, city, district and street. When the street text already begins with
            // the district name, the district is left out to avoid printing it twice: district
            // "X区" with street "X区Y路1号" gives province + city + "X区Y路1号".
            var receiverAddress = $"{dbEnt.Province}{dbEnt.City}{dbEnt.Region}{dbEnt.ReceiverDetailAddress}";
            if ((dbEnt.ReceiverDetailAddress ?? "").StartsWith(dbEnt.Region))
            {
                receiverAddress = $"{dbEnt.Province}{dbEnt.City}{dbEnt.ReceiverDetailAddress}";
            }
            var printData = new View_ChangeAddressBillInfo
            {
                Title = title,
                Tag = "更址",
                SenderName = dbEnt.Sender,
                RMBAmount = dbEnt.Amount,
                PrintTime = CoreTime.GetSystemTime,
                BarCode = dbEnt.WaybillNo,
                ThreeSegmentCode = dbEnt.ThreeCode,
                DestOrgCode = dbEnt.DestOrgCode,
                DestOrgName = dbEnt.DestOrgName,
                ReceiverName = dbEnt.Receiver,
                ReceiverMobilePhone = dbEnt.ReceiverTelephone,
                ReceiverAddress = receiverAddress,
                SenderDistrict = dbEnt.SenderDetailAddress,
                SourceOrgCode = dbEnt.OrgCode,
                SourceOrgName = dbEnt.OrgName,
                InputWeight = (dbEnt.InputWeight > dbEnt.WeighWeight ? dbEnt.InputWeight : dbEnt.WeighWeight).ToString("f2"),
                BillNo = ""
            };

            var printType = rgPrintType.SelectedIndex;
            var printModel = new List<View_ChangeAddressBillInfo>()
            {
                printData
            };

            XtraReport stdDocument = new ChangeAddressBillReport
            {
                DataSource = printModel
            };
            // Only index 1, the second radio item, selects the two-part report here.
            if (printType == 1)
            {
                stdDocument = new ChangeAddressBillMultiReport
                {
                    DataSource = printModel,
                };
            }
            try
            {
                stdDocument.CreateDocument();
                if (opType == PrintOPTypeEnum.Print)
                {
                    stdDocument.Print();
                    // Clearing happens only after a successful direct print, so a failed print
                    // leaves the data in place for another try.
                    CleanFormData();
                }
                else
                {
                    stdDocument.ShowPreview();
                }
            }
            catch (Exception e)
            {
                Sounder.Failed();
                CommonUI.ShowErrorMessageBox($"打印发生异常:{e}");
            }
        }

        /// <summary>
        /// Handles Enter in txtWaybillNo. It looks the number up and fills blank fields. When the
        /// lookup fails the form is left unchanged, but the cursor still moves to the input weight
        /// when there is no scale reading.
        /// </summary>
        private void FillFormData(string waybillNo)
        {
            waybillNo = waybillNo?.ToUpper();
            var result = GenerateEntity(waybillNo);
            if (!result.IsOK)
            {
                if (string.IsNullOrWhiteSpace(txtWeight.Text))
                {
                    ControlUtil.SimulationClick(this, txtInputWeight);
                }
                return;
            }

            OpRecordChangeAddressBillDO dbEnt = result.ReturnObject;
            AutoSetTxtData(dbEnt);
            if (string.IsNullOrWhiteSpace(txtWeight.Text))
            {
                ControlUtil.SimulationClick(this, txtInputWeight);
            }
        }

        /// <summary>
        /// Resets the entry fields after a print. txtWeight is not touched because the scale writes
        /// it, and clearing txtInputWeight also unchecks and disables the weight lock through its
        /// change handler.
        /// </summary>
        private void CleanFormData()
        {
            txtWaybillNo.Text = "";
            txtDesOrgCode.Text = "";
            // Tag must be cleared as well as Text, because CheckToSave and AutoSetTxtData test the
            // Tag.
            txtDesOrgCode.Tag = "";
            txt3SegCode.Text = "";
            txtReceiver.Text = "";
            txtReceiverPhone.Text = "";
            txtDetailAddress.Text = "";
            txtInputWeight.Text = "";
            txtNewDetailAddress.Text = "";

            ucProvince.Text = "";
            ucCity.Text = "";
            ucDistrict.Text = "";

            // The picker handlers narrow the city and district sources to one branch, so the full
            // tables are reloaded for the next parcel.
            ucProvince.DataSource = AreaHelper.GetDtProvince();
            ucCity.DataSource = AreaHelper.GetDtCity();
            ucDistrict.DataSource = AreaHelper.GetDtDistrict();
        }

        /// <summary>
        /// 根据需求，自动设置表单的值
        /// </summary>
        /// <param name="ent"></param>
        private void AutoSetTxtData(OpRecordChangeAddressBillDO ent)
        {
            // The waybill number is always overwritten. The other fields are filled only when
            // blank, so values parsed from the new address or typed earlier take precedence over
            // the server record.
            txtWaybillNo.Text = (ent.WaybillNo ?? "").ToUpper();
            // The destination is tested through its Tag, the stored code; a scanned organisation
            // code keeps priority over the record's destination.
            if (string.IsNullOrWhiteSpace(txtDesOrgCode.Tag?.ToString()))
            {
                var station = OrgDataService.FindStationByCode(ent.DestOrgCode);//是否要用目的站点
                txtDesOrgCode.Tag = ent.DestOrgCode;
                txtDesOrgCode.Text = station?.Name;
            }

            if (string.IsNullOrWhiteSpace(txt3SegCode.Text))
            {
                txt3SegCode.Text = ent.ThreeCode;
            }

            if (!string.IsNullOrWhiteSpace(ent.StrInputWeight))
            {
                txtInputWeight.Text = ent.StrWeighWeight;
            }
            if (string.IsNullOrWhiteSpace(txtReceiver.Text))
            {
                txtReceiver.Text = ent.Receiver;
            }
            if (string.IsNullOrWhiteSpace(txtReceiverPhone.Text))
            {
                txtReceiverPhone.Text = ent.ReceiverTelephone;
            }
            if (string.IsNullOrWhiteSpace(txtDetailAddress.Text))
            {
                // Spaces are removed from the stored street address before it is shown.
                txtDetailAddress.Text = (ent.ReceiverDetailAddress ?? "").Replace(" ", "");
            }
            if (string.IsNullOrWhiteSpace(txtNewDetailAddress.Text) || txtNewDetailAddress.Text == PlaceHolderStr)
            {
                MouseLeaveNewAddress();
            }
            // Region pickers are set only when the record has at least one of district, city or
            // province.
            if (!string.IsNullOrWhiteSpace(ent.Region) || !string.IsNullOrWhiteSpace(ent.City) || !string.IsNullOrWhiteSpace(ent.Province))
            {
                SpecialSetArea(ent.Region, ent.City, ent.Province);
            }
        }

        /// <summary>
        /// 通过条码查询面单信息
        /// </summary>
        private ExecuteResult<OpRecordChangeAddressBillDO> GenerateEntity(string waybillNo)
        {
            // Treats null as empty and upper-cases the number before the lookup.
            waybillNo = (waybillNo ?? "").ToUpper();
            OpRecordChangeAddressBillDO entity = null;
            var result = ExecuteResult<OpRecordChangeAddressBillDO>.CreateSuccessResult(null);
            var employee = AuthManager.AuthUserInfo;

            // Request failure and an empty reply are reported with the same message, so callers
            // cannot tell them apart.
            var invoke = OpRecordChangeAddressService.GetExpWantedBill(new GetExpWantedBillRequest() { WaybillNo = waybillNo, });
            var responseData = invoke.Data;
            if (!invoke.IsRequestOK || responseData == null)
            {
                result.SetFail("没有查询到通缉件信息");
                return result;
            }

            // The destination name stays blank when the record has no code or the station is
            // unknown locally.
            var destOrgName = "";
            if (!string.IsNullOrWhiteSpace(responseData.DestOrgCode))
            {
                var station = OrgDataService.FindStationByCode(responseData.DestOrgCode);
                if (station != null && !string.IsNullOrWhiteSpace(station.Name))
                {
                    destOrgName = station.Name;
                }
            }

            var now = CoreTime.GetSystemTime;
            // Builds a fresh entity with a new Guid and the logged-in user's station. It is only
            // used to fill the form; saving always builds a new one through GenerateEntity4Save.
            entity = new OpRecordChangeAddressBillDO
            {
                Id = Guid.NewGuid().ToString(),
                WaybillNo = waybillNo,
                DestOrgCode = responseData.DestOrgCode,
                DestOrgName = destOrgName,
                OrgCode = employee.StationId,
                OrgName = employee.StationName,
                OrgType = employee.StationType,
                Province = responseData.Province,
                City = responseData.City,
                Region = responseData.Region,
                ReceiverDetailAddress = responseData.ReceiverDetailAddress,
                Receiver = responseData.Receiver,
                ReceiverTelephone = responseData.ReceiverTelephone,
                DeviceType = AppConst.DeviceType,
                UploadResult = "",
                UploadStatus = ((int)UploadStatus.Waitting).ToString(),
                UploadTime = "",
                CreateTime = now,
                CreateUserCode = employee.UserCode,
                CreateUserName = employee.UserName,
                Status = AppConst.Enabled.ToString(),
                ModifyTime = now,
                Memo = "自动构造更址件插入实体",
                ExtendInfo = ""
            };
            // The display name shown in the grid's status column comes from the UploadStatus enum
            // description.
            entity.UploadStatusName = EnumHelper.GetDescriptionByEnumKey<UploadStatus>(entity.UploadStatus);
            result.ReturnObject = entity;
            return result;
        }

        /// <summary>
        /// Builds the entity that SaveData stores and uploads, entirely from the current form
        /// state; the server record from the scan lookup is not used here.
        /// </summary>
        private ExecuteResult<OpRecordChangeAddressBillDO> GenerateEntity4Save(string waybillNo)
        {
            waybillNo = (waybillNo ?? "").ToUpper();
            OpRecordChangeAddressBillDO entity = null;
            var result = ExecuteResult<OpRecordChangeAddressBillDO>.CreateSuccessResult(null);
            var employee = AuthManager.AuthUserInfo;
            var now = CoreTime.GetSystemTime;
            decimal inputWeight = 0M;
            decimal weighWeight = 0M;
            // Unparseable or empty text leaves the weight at 0. Because CheckToSave only requires
            // one of the two fields, the other is saved as 0.
            decimal.TryParse(txtInputWeight.Text, out inputWeight);
            decimal.TryParse(txtWeight.Text, out weighWeight);

            // Amount and amount type are always 0 and empty in saved records.
            decimal amount = 0M;//RMB
            string amountType = "";//价格类型

            // The destination code comes from the Tag; if Tag is null the code is null and the
            // station lookup gets null.
            string destOrgCode = txtDesOrgCode.Tag?.ToString().Trim();
            var destOrgName = "";
            var stationDest = OrgDataService.FindStationByCode(destOrgCode);
            if (stationDest != null && !string.IsNullOrWhiteSpace(stationDest.Name))
            {
                destOrgName = stationDest.Name;
            }
            entity = new OpRecordChangeAddressBillDO
            {
                Id = Guid.NewGuid().ToString(),
                OrgCode = employee.StationId,
                OrgName = employee.StationName,
                OrgType = employee.StationType,
                WaybillNo = waybillNo,
                ThreeCode = txt3SegCode.Text.Trim(),
                DestOrgCode = destOrgCode,
                DestOrgName = destOrgName,
                Province = ucProvince.Text,
                City = ucCity.Text,
                Region = ucDistrict.Text,
                ReceiverDetailAddress = txtDetailAddress.Text.Trim(),
                Receiver = txtReceiver.Text.Trim(),
                ReceiverTelephone = txtReceiverPhone.Text.Trim(),
                InputWeight = inputWeight,
                WeighWeight = weighWeight,
                AmountType = amountType,
                Amount = amount,
                DeviceType = AppConst.DeviceType,
                UploadResult = "",
                UploadStatus = ((int)UploadStatus.Waitting).ToString(),
                UploadTime = "",
                CreateTime = now,
                CreateUserCode = employee.UserCode,
                CreateUserName = employee.UserName,
                Status = AppConst.Enabled.ToString(),
                ModifyTime = now,
                Memo = "【保存按钮】自动构造更址件插入实体",
                ExtendInfo = ""
            };
            entity.UploadStatusName = EnumHelper.GetDescriptionByEnumKey<UploadStatus>(entity.UploadStatus);
            result.ReturnObject = entity;
            return result;
        }

        /// <summary>
        /// 获取电子秤的重量
        /// </summary>
        private void GetWeighWeight()
        {
            // Connects the scale helper to txtWeight. If the scale cannot receive, it shows a
            // message and returns without binding. If it is not initialised and staff agree, it
            // resets and opens the settings dialog with this method as the callback, then returns.
            // If they decline, binding is still attempted.
            try
            {
                var electrictWeightHelper = ElectrictWeightHelper.Instance;
                if (!electrictWeightHelper.CanReceive)
                {
                    CommonUI.ShowErrorMessageBox("电子秤获取数据失败，请确认已连接并打开电子秤.");
                    return;
                }
                if (!electrictWeightHelper.IsInited)
                {
                    if (CommonUI.ShowQuestionMessageBox("电子秤连接失败，是否现在配置电子秤?") == DialogResult.Yes)
                    {
                        electrictWeightHelper.Reset();
                        // Passing GetWeighWeight lets the settings form retry the connection once
                        // configuration is saved.
                        var frmConfig = new FrmBaseSetting(1, GetWeighWeight);
                        frmConfig.StartPosition = FormStartPosition.CenterParent;
                        frmConfig.ShowDialog();
                        return;
                    }
                }

                // From here on, scale readings are written into txtWeight; the field is disabled
                // for typing.
                electrictWeightHelper.BindElectWeight(txtWeight);
            }
            catch (Exception ex)
            {
                // Scale errors are only logged, so the screen stays usable with typed weights.
                Logger.Write(ex);
            }
        }

        private void MouseHoverNewAddress()
        {
        }

        private void MouseLeaveNewAddress()
        {
        }

        /// <summary>
        /// 对区，市，省 进行处理
        /// </summary>
        /// <param name="regionName"></param>
        /// <param name="cityName"></param>
        /// <param name="provinceName"></param>
        /// <returns></returns>
        private List<AreaInfo> ProcessArea(string regionName, string cityName, string provinceName)
        {
            List<AreaInfo> listRtn = new List<AreaInfo>();
            List<AreaInfo> listRegion = AreaHelper.GetDistrictList().FindAll(x => (x.AreaName ?? "").Contains(regionName ?? ""));
            List<AreaInfo> listCity = AreaHelper.GetCityList().FindAll(x => (x.AreaName ?? "").Contains(cityName ?? ""));
            List<AreaInfo> listPromince = AreaHelper.GetProvinceList().FindAll(x => (x.AreaName ?? "").Contains(provinceName ?? ""));

            AreaInfo province = null, city = null, region = null;

            //区解析
            if (!Utils.IsNullOrEmpty(regionName))
            {
                // Example: a district name found under two provinces has two matches. If the
                // province name matches one of those provinces, only the district under its cities
                // is kept.
                if (listRegion.Count == 1)
                {
                    region = listRegion.First();
                }
                else if (listRegion.Count > 1)
                {
                    if (!Utils.IsNullOrEmpty(provinceName))
                    {
                        if (listPromince.Any())
                        {
                            // The province is recorded here even when no district survives the
                            // narrowing, which then stops the province-only step below from
                            // running again.
                            province = listPromince.First();
                            var listCityThisProvince = AreaHelper.GetCityListByProvinceId(listPromince.First().Id);
                            var listRegionThisCity = AreaHelper.GetDistrictListByCityIds(listCityThisProvince.Select(x => x.Id).ToList());
                            region = listRegion.FirstOrDefault(x => listRegionThisCity.Select(m => m.Id).Contains(x.Id));
                        }
                    }
                    else if (!Utils.IsNullOrEmpty(cityName))
                    {
                        var listRegionThisCity = AreaHelper.GetDistrictListByCityIds(listCity.Select(x => x.Id).ToList());
                        region = listRegion.FirstOrDefault(x => listRegionThisCity.Select(m => m.Id).Contains(x.Id));
                    }
                }

                // A found district overrides any earlier province with its own parent chain, so
                // the three pickers stay consistent.
                if (region != null)
                {
                    var parentAreaInfos = AreaHelper.GetParentAreaList(region.Id);
                    province = parentAreaInfos.FirstOrDefault(x => x.Level == 1);
                    city = parentAreaInfos.FirstOrDefault(x => x.Level == 2);
                }
            }

            //市解析
            if (region == null && city == null && !Utils.IsNullOrEmpty(cityName))
            {
                if (listCity.Count == 1)
                {
                    city = listCity.First();
                }
                else if (listCity.Count > 1 && !Utils.IsNullOrEmpty(provinceName) && listPromince.Any())
                {
                    province = listPromince.First();
                    var listCityThisProvince = AreaHelper.GetCityListByProvinceId(listPromince.First().Id);
                    city = listCity.FirstOrDefault(x => listCityThisProvince.Select(m => m.Id).Contains(x.Id));
                }
            }

            //省解析
            if (region == null && province == null && !Utils.IsNullOrEmpty(provinceName) && listPromince.Any())
            {
                province = listPromince.First();
            }

            if (region != null)
            {
                listRtn.Add(region);
            }
            if (city != null)
            {
                listRtn.Add(city);
            }
            if (province != null)
            {
                listRtn.Add(province);
            }

            return listRtn;
        }

        #endregion


        #region 通过接口ADDRESS获得省区市以及名字

        /// <summary>
        /// Thin wrapper so StartScan can classify codes through BarcodeHelper.
        /// </summary>
        public BarCodeType GetBarCodeType(string billNo)
        {
            return BarcodeHelper.GetBarCodeType(billNo);
        }

        /// <summary>
        /// 设置区 市 省
        /// </summary>
        private void SpecialSetArea(string regionName, string cityName, string provinceName)
        {
            // Sets only the deepest level ProcessArea found and lets that picker's handler fill in
            // the levels above, after reloading full tables so the chosen Id exists in the data
            // source. The cursor then moves to the input weight. If nothing matched, the pickers
            // are left as they were.
            var areaList = ProcessArea(regionName, cityName, provinceName);
            var province = areaList.FirstOrDefault(x => x.Level == 1);
            var city = areaList.FirstOrDefault(x => x.Level == 2);
            var region = areaList.FirstOrDefault(x => x.Level == 3);

            if (region != null)
            {
                ucCity.DataSource = AreaHelper.GetDtCity();
                ucDistrict.DataSource = AreaHelper.GetDtDistrict();
                ucDistrict.Text = region.AreaName;
                ucDistrict.EditValue = region.Id;
                // The handler is called directly, so the parent pickers are updated even if
                // setting EditValue did not raise the event.
                ucDistrict_EditValueChanged(ucDistrict, EventArgs.Empty);
                ControlUtil.SimulationClick(this, txtInputWeight);
            }
            else if (city != null)
            {
                ucCity.DataSource = AreaHelper.GetDtCity();
                ucCity.Text = city.AreaName;
                ucCity.EditValue = city.Id;
                ucCity_EditValueChanged(ucCity, EventArgs.Empty);
                ControlUtil.SimulationClick(this, txtInputWeight);
            }
            else if (province != null)
            {
                ucProvince.Text = province.AreaName;
                ucProvince.EditValue = province.Id;
                ucProvince_EditValueChanged(ucProvince, EventArgs.Empty);
                ControlUtil.SimulationClick(this, txtInputWeight);
            }
        }

        private void ucProvince_EditValueChanged(object sender, EventArgs e)
        {
            // Choosing a province clears city and district and loads only that province's children
            // as cities. A blank value empties both lists. EditValue holds the area Id, which is
            // why it is converted to long.
            var provinceValue = ucProvince.EditValue?.ToString();
            ucCity.Text = "";
            ucCity.EditValue = "";
            ucDistrict.Text = "";
            ucDistrict.EditValue = "";
            if (string.IsNullOrWhiteSpace(provinceValue))
            {
                ucCity.DataSource = new DataTable();
                ucDistrict.DataSource = new DataTable();
                return;
            }

            var cities = Utils.ToDataTable(AreaHelper.GetAreaList(Convert.ToInt64(provinceValue)));
            ucCity.DataSource = cities;
            ucDistrict.DataSource = new DataTable();
        }

        private void ucCity_EditValueChanged(object sender, EventArgs e)
        {
            // Choosing a city clears the district, loads that city's districts, and sets the
            // province picker from the city's level-1 parent.
            var cityValue = ucCity.EditValue?.ToString();
            ucDistrict.Text = "";
            ucDistrict.EditValue = "";
            if (string.IsNullOrWhiteSpace(cityValue))
            {
                ucDistrict.DataSource = new DataTable();
                return;
            }

            var districts = Utils.ToDataTable(AreaHelper.GetAreaList(Convert.ToInt64(cityValue)));
            ucDistrict.DataSource = districts;

            //下级区县更改时，上级市省也要跟随更改
            var parentArea = AreaHelper.GetParentAreaList(Convert.ToInt64(cityValue)).FirstOrDefault(c => c.Level == 1);
            if (parentArea != null)
            {
                ucProvince.Text = parentArea.AreaName;
                ucProvince.EditValue = parentArea.Id;
            }
        }

        private void ucDistrict_EditValueChanged(object sender, EventArgs e)
        {
            // Choosing a district fills the city and province pickers from its parent chain
            // (levels 2 and 1). The district list itself is not reloaded.
            var districtValue = ucDistrict.EditValue?.ToString();
            if (Utils.IsNullOrEmpty(districtValue))
            {
                return;
            }

            //下级区县更改时，上级市省也要跟随更改
            var parentAreas = AreaHelper.GetParentAreaList(Convert.ToInt64(districtValue));
            var parentProvince = parentAreas.FirstOrDefault(c => c.Level == 1);
            var parentCity = parentAreas.FirstOrDefault(c => c.Level == 2);
            if (parentCity != null)
            {
                ucCity.Text = parentCity.AreaName;
                ucCity.EditValue = parentCity.Id;
            }
            if (parentProvince != null)
            {
                ucProvince.Text = parentProvince.AreaName;
                ucProvince.EditValue = parentProvince.Id;
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer component container before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. KeyPreview lets Frm_KeyUp see shortcuts, and rgPrintType starts on the
        /// item with value "1" (index 0, the single-part slip). txtWeight, txt3SegCode and
        /// txtDesOrgCode are disabled, so only code fills them. The grid columns bind to the
        /// entity's WaybillNo, ThreeCode, DestOrgName, weight strings, OrgName, UploadStatusName,
        /// UploadResult and CreateTime.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            lueUploadStatus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            getFocusChangeColorProvider1 = new GetFocusChangeColorProvider(components);
            txtWaybillNo = new DevExpress.XtraEditors.TextEdit();
            txtInputWeight = new DevExpress.XtraEditors.TextEdit();
            txt3SegCode = new AutoCompleteTextBox();
            txtWeight = new AutoCompleteTextBox();
            txtScan = new DevExpress.XtraEditors.TextEdit();
            chkWeightLocker = new DevExpress.XtraEditors.CheckEdit();
            txtPrintWayBillNo = new DevExpress.XtraEditors.TextEdit();
            rgPrintType = new DevExpress.XtraEditors.RadioGroup();
            txtReceiver = new AutoCompleteTextBox();
            txtReceiverPhone = new AutoCompleteTextBox();
            txtDetailAddress = new AutoCompleteTextBox();
            txtNewDetailAddress = new DevExpress.XtraEditors.TextEdit();
            txtDesOrgCode = new AutoCompleteTextBox();
            plcTop = new DevExpress.XtraEditors.PanelControl();
            panelControl2 = new DevExpress.XtraEditors.PanelControl();
            groupControl2 = new DevExpress.XtraEditors.GroupControl();
            btnPrint = new DevExpress.XtraEditors.SimpleButton();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            lblStartTime = new DevExpress.XtraEditors.LabelControl();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            lblActionSiteName = new DevExpress.XtraEditors.LabelControl();
            panelControl8 = new DevExpress.XtraEditors.PanelControl();
            lblShowRepeatMsg = new DevExpress.XtraEditors.LabelControl();
            lblShowErrorMsg = new DevExpress.XtraEditors.LabelControl();
            grpCarSignInfo = new DevExpress.XtraEditors.GroupControl();
            labelControl12 = new DevExpress.XtraEditors.LabelControl();
            ucDistrict = new CustomCheckedListBoxControlExt();
            ucCity = new CustomCheckedListBoxControlExt();
            labelControl11 = new DevExpress.XtraEditors.LabelControl();
            labelControl10 = new DevExpress.XtraEditors.LabelControl();
            ucProvince = new CustomCheckedListBoxControlExt();
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            btnResolveAddress = new DevExpress.XtraEditors.SimpleButton();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            btnSave2Preview = new DevExpress.XtraEditors.SimpleButton();
            btnSave2Print = new DevExpress.XtraEditors.SimpleButton();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            lblTransportOrderCode = new DevExpress.XtraEditors.LabelControl();
            lblBackOrderCode = new DevExpress.XtraEditors.LabelControl();
            lblSign1 = new DevExpress.XtraEditors.LabelControl();
            lblCustomer = new DevExpress.XtraEditors.LabelControl();
            lblEmp = new DevExpress.XtraEditors.LabelControl();
            lblSign4 = new DevExpress.XtraEditors.LabelControl();
            lblScan = new DevExpress.XtraEditors.LabelControl();
            panelControl6 = new DevExpress.XtraEditors.PanelControl();
            panelControl5 = new DevExpress.XtraEditors.PanelControl();
            lblScannedNo = new DevExpress.XtraEditors.LabelControl();
            lblScanMsg1 = new DevExpress.XtraEditors.LabelControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            panelControl4 = new DevExpress.XtraEditors.PanelControl();
            gcData = new DevExpress.XtraGrid.GridControl();
            grvDataList = new DevExpress.XtraGrid.Views.Grid.GridView();
            colWaybillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            colBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            colDestOrgName = new DevExpress.XtraGrid.Columns.GridColumn();
            colWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            colInputWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            colOrgName = new DevExpress.XtraGrid.Columns.GridColumn();
            colUploadStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            colUploadResult = new DevExpress.XtraGrid.Columns.GridColumn();
            colCreateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            panelControl3 = new DevExpress.XtraEditors.PanelControl();
            ucPager = new UcPager();
            ((System.ComponentModel.ISupportInitialize)(lueUploadStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtWaybillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtInputWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txt3SegCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtScan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkWeightLocker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtPrintWayBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rgPrintType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtReceiver.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtReceiverPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtDetailAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtNewDetailAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtDesOrgCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(plcTop)).BeginInit();
            plcTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).BeginInit();
            panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControl2)).BeginInit();
            groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl8)).BeginInit();
            panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grpCarSignInfo)).BeginInit();
            grpCarSignInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl6)).BeginInit();
            panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl5)).BeginInit();
            panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl4)).BeginInit();
            panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grvDataList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl3)).BeginInit();
            panelControl3.SuspendLayout();
            SuspendLayout();
            // 
            // lueUploadStatus
            // 
            lueUploadStatus.AutoHeight = false;
            lueUploadStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            lueUploadStatus.Name = "lueUploadStatus";
            // 
            // txtWaybillNo
            // 
            getFocusChangeColorProvider1.SetIsChangeColor(txtWaybillNo, GetFocusChangeColorProvider.IsChange.Yes);
            txtWaybillNo.Location = new System.Drawing.Point(102, 48);
            txtWaybillNo.Name = "txtWaybillNo";
            txtWaybillNo.Size = new System.Drawing.Size(210, 20);
            txtWaybillNo.TabIndex = 16;
            txtWaybillNo.EditValueChanged += new System.EventHandler(txtWaybillNo_EditValueChanged);
            txtWaybillNo.KeyDown += new System.Windows.Forms.KeyEventHandler(txtWaybillNo_KeyDown);
            // 
            // txtInputWeight
            // 
            getFocusChangeColorProvider1.SetIsChangeColor(txtInputWeight, GetFocusChangeColorProvider.IsChange.Yes);
            txtInputWeight.Location = new System.Drawing.Point(387, 73);
            txtInputWeight.Name = "txtInputWeight";
            txtInputWeight.Properties.EditFormat.FormatString = "0.00";
            txtInputWeight.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtInputWeight.Properties.Mask.EditMask = "\\d+(\\.\\d{0,2})?";
            txtInputWeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtInputWeight.Size = new System.Drawing.Size(210, 20);
            txtInputWeight.TabIndex = 15;
            txtInputWeight.EditValueChanged += new System.EventHandler(txtInputWeight_EditValueChanged);
            // 
            // txt3SegCode
            // 
            txt3SegCode.Enabled = false;
            getFocusChangeColorProvider1.SetIsChangeColor(txt3SegCode, GetFocusChangeColorProvider.IsChange.Yes);
            txt3SegCode.ItemCount = 0;
            txt3SegCode.Location = new System.Drawing.Point(387, 209);
            txt3SegCode.Name = "txt3SegCode";
            txt3SegCode.PopupOffset = new System.Drawing.Point(12, 0);
            txt3SegCode.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            txt3SegCode.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            txt3SegCode.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            txt3SegCode.Properties.Appearance.Options.UseBackColor = true;
            txt3SegCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)8, "", -1, true, false, false, (DevExpress.XtraEditors.ImageLocation)2, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            txt3SegCode.SelectAll = false;
            txt3SegCode.SelectItem = null;
            txt3SegCode.SelectValue = null;
            txt3SegCode.Size = new System.Drawing.Size(210, 20);
            txt3SegCode.TabIndex = 2;
            txt3SegCode.TriggersEnabled = true;
            // 
            // txtWeight
            // 
            txtWeight.Enabled = false;
            getFocusChangeColorProvider1.SetIsChangeColor(txtWeight, GetFocusChangeColorProvider.IsChange.Yes);
            txtWeight.ItemCount = 0;
            txtWeight.Location = new System.Drawing.Point(102, 74);
            txtWeight.Name = "txtWeight";
            txtWeight.PopupOffset = new System.Drawing.Point(12, 0);
            txtWeight.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            txtWeight.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            txtWeight.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            txtWeight.Properties.Appearance.Options.UseBackColor = true;
            txtWeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)8, "", -1, true, false, false, (DevExpress.XtraEditors.ImageLocation)2, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            txtWeight.Properties.Mask.EditMask = "\\d+(\\.\\d{0,2})?";
            txtWeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtWeight.SelectAll = false;
            txtWeight.SelectItem = null;
            txtWeight.SelectValue = null;
            txtWeight.Size = new System.Drawing.Size(210, 20);
            txtWeight.TabIndex = 1;
            txtWeight.TriggersEnabled = true;
            txtWeight.EditValueChanged += new System.EventHandler(txtWeight_EditValueChanged);
            // 
            // txtScan
            // 
            txtScan.EditValue = "";
            getFocusChangeColorProvider1.SetIsChangeColor(txtScan, GetFocusChangeColorProvider.IsChange.Yes);
            txtScan.Location = new System.Drawing.Point(107, 291);
            txtScan.Name = "txtScan";
            txtScan.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtScan.Properties.Appearance.Options.UseFont = true;
            txtScan.Properties.AutoHeight = false;
            txtScan.Size = new System.Drawing.Size(430, 40);
            txtScan.TabIndex = 51;
            txtScan.KeyDown += new System.Windows.Forms.KeyEventHandler(txtScan_KeyDown);
            // 
            // chkWeightLocker
            // 
            getFocusChangeColorProvider1.SetIsChangeColor(chkWeightLocker, GetFocusChangeColorProvider.IsChange.Yes);
            chkWeightLocker.Location = new System.Drawing.Point(603, 73);
            chkWeightLocker.Name = "chkWeightLocker";
            chkWeightLocker.Properties.Caption = "锁定";
            chkWeightLocker.Size = new System.Drawing.Size(43, 19);
            chkWeightLocker.TabIndex = 80;
            chkWeightLocker.CheckedChanged += new System.EventHandler(chkWeightLocker_CheckedChanged);
            // 
            // txtPrintWayBillNo
            // 
            getFocusChangeColorProvider1.SetIsChangeColor(txtPrintWayBillNo, GetFocusChangeColorProvider.IsChange.Yes);
            txtPrintWayBillNo.Location = new System.Drawing.Point(60, 54);
            txtPrintWayBillNo.Name = "txtPrintWayBillNo";
            txtPrintWayBillNo.Size = new System.Drawing.Size(163, 20);
            txtPrintWayBillNo.TabIndex = 87;
            txtPrintWayBillNo.KeyDown += new System.Windows.Forms.KeyEventHandler(txtPrintWayBillNo_KeyDown);
            // 
            // rgPrintType
            // 
            rgPrintType.EditValue = "1";
            getFocusChangeColorProvider1.SetIsChangeColor(rgPrintType, GetFocusChangeColorProvider.IsChange.Yes);
            rgPrintType.Location = new System.Drawing.Point(387, 46);
            rgPrintType.Name = "rgPrintType";
            rgPrintType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            rgPrintType.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rgPrintType.Properties.Appearance.Options.UseBackColor = true;
            rgPrintType.Properties.Appearance.Options.UseFont = true;
            rgPrintType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            rgPrintType.Properties.Columns = 2;
            rgPrintType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("1", "一联单(76*130)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("2", "两联单(100*180)")});
            rgPrintType.Size = new System.Drawing.Size(256, 23);
            rgPrintType.TabIndex = 86;
            // 
            // txtReceiver
            // 
            getFocusChangeColorProvider1.SetIsChangeColor(txtReceiver, GetFocusChangeColorProvider.IsChange.Yes);
            txtReceiver.ItemCount = 0;
            txtReceiver.Location = new System.Drawing.Point(102, 100);
            txtReceiver.Name = "txtReceiver";
            txtReceiver.PopupOffset = new System.Drawing.Point(12, 0);
            txtReceiver.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            txtReceiver.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            txtReceiver.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)8, "", -1, true, false, false, (DevExpress.XtraEditors.ImageLocation)2, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", null, null, true)});
            txtReceiver.SelectAll = false;
            txtReceiver.SelectItem = null;
            txtReceiver.SelectValue = null;
            txtReceiver.Size = new System.Drawing.Size(210, 20);
            txtReceiver.TabIndex = 88;
            txtReceiver.TriggersEnabled = true;
            // 
            // txtReceiverPhone
            // 
            getFocusChangeColorProvider1.SetIsChangeColor(txtReceiverPhone, GetFocusChangeColorProvider.IsChange.Yes);
            txtReceiverPhone.ItemCount = 0;
            txtReceiverPhone.Location = new System.Drawing.Point(387, 100);
            txtReceiverPhone.Name = "txtReceiverPhone";
            txtReceiverPhone.PopupOffset = new System.Drawing.Point(12, 0);
            txtReceiverPhone.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            txtReceiverPhone.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            txtReceiverPhone.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)8, "", -1, true, false, false, (DevExpress.XtraEditors.ImageLocation)2, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "", null, null, true)});
            txtReceiverPhone.SelectAll = false;
            txtReceiverPhone.SelectItem = null;
            txtReceiverPhone.SelectValue = null;
            txtReceiverPhone.Size = new System.Drawing.Size(210, 20);
            txtReceiverPhone.TabIndex = 90;
            txtReceiverPhone.TriggersEnabled = true;
            // 
            // txtDetailAddress
            // 
            getFocusChangeColorProvider1.SetIsChangeColor(txtDetailAddress, GetFocusChangeColorProvider.IsChange.Yes);
            txtDetailAddress.ItemCount = 0;
            txtDetailAddress.Location = new System.Drawing.Point(102, 180);
            txtDetailAddress.Name = "txtDetailAddress";
            txtDetailAddress.PopupOffset = new System.Drawing.Point(12, 0);
            txtDetailAddress.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            txtDetailAddress.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            txtDetailAddress.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)8, "", -1, true, false, false, (DevExpress.XtraEditors.ImageLocation)2, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, "", null, null, true)});
            txtDetailAddress.SelectAll = false;
            txtDetailAddress.SelectItem = null;
            txtDetailAddress.SelectValue = null;
            txtDetailAddress.Size = new System.Drawing.Size(455, 20);
            txtDetailAddress.TabIndex = 96;
            txtDetailAddress.TriggersEnabled = true;
            // 
            // txtNewDetailAddress
            // 
            getFocusChangeColorProvider1.SetIsChangeColor(txtNewDetailAddress, GetFocusChangeColorProvider.IsChange.Yes);
            txtNewDetailAddress.Location = new System.Drawing.Point(102, 127);
            txtNewDetailAddress.Name = "txtNewDetailAddress";
            txtNewDetailAddress.Size = new System.Drawing.Size(455, 20);
            txtNewDetailAddress.TabIndex = 104;
            txtNewDetailAddress.EditValueChanged += new System.EventHandler(txtNewDetailAddress_EditValueChanged);
            txtNewDetailAddress.MouseDown += new System.Windows.Forms.MouseEventHandler(txtNewDetailAddress_MouseDown);
            txtNewDetailAddress.MouseLeave += new System.EventHandler(txtNewDetailAddress_MouseLeave);
            // 
            // txtDesOrgCode
            // 
            txtDesOrgCode.Enabled = false;
            getFocusChangeColorProvider1.SetIsChangeColor(txtDesOrgCode, GetFocusChangeColorProvider.IsChange.Yes);
            txtDesOrgCode.ItemCount = 0;
            txtDesOrgCode.Location = new System.Drawing.Point(102, 209);
            txtDesOrgCode.Name = "txtDesOrgCode";
            txtDesOrgCode.PopupOffset = new System.Drawing.Point(12, 0);
            txtDesOrgCode.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            txtDesOrgCode.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            txtDesOrgCode.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            txtDesOrgCode.Properties.Appearance.Options.UseBackColor = true;
            txtDesOrgCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)8, "", -1, true, false, false, (DevExpress.XtraEditors.ImageLocation)2, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject6, "", null, null, true)});
            txtDesOrgCode.SelectAll = false;
            txtDesOrgCode.SelectItem = null;
            txtDesOrgCode.SelectValue = null;
            txtDesOrgCode.Size = new System.Drawing.Size(210, 20);
            txtDesOrgCode.TabIndex = 106;
            txtDesOrgCode.TriggersEnabled = true;
            // 
            // plcTop
            // 
            plcTop.Controls.Add(panelControl2);
            plcTop.Dock = System.Windows.Forms.DockStyle.Top;
            plcTop.Location = new System.Drawing.Point(0, 0);
            plcTop.Name = "plcTop";
            plcTop.Size = new System.Drawing.Size(1244, 360);
            plcTop.TabIndex = 7;
            // 
            // panelControl2
            // 
            panelControl2.Controls.Add(groupControl2);
            panelControl2.Controls.Add(panelControl8);
            panelControl2.Controls.Add(grpCarSignInfo);
            panelControl2.Controls.Add(lblScan);
            panelControl2.Controls.Add(txtScan);
            panelControl2.Controls.Add(panelControl6);
            panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl2.Location = new System.Drawing.Point(2, 2);
            panelControl2.Name = "panelControl2";
            panelControl2.Size = new System.Drawing.Size(1240, 356);
            panelControl2.TabIndex = 53;
            // 
            // groupControl2
            // 
            groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            groupControl2.AppearanceCaption.ForeColor = System.Drawing.Color.DarkOrchid;
            groupControl2.AppearanceCaption.Options.UseFont = true;
            groupControl2.AppearanceCaption.Options.UseForeColor = true;
            groupControl2.Controls.Add(btnPrint);
            groupControl2.Controls.Add(labelControl7);
            groupControl2.Controls.Add(txtPrintWayBillNo);
            groupControl2.Controls.Add(lblStartTime);
            groupControl2.Controls.Add(labelControl5);
            groupControl2.Controls.Add(lblActionSiteName);
            groupControl2.Location = new System.Drawing.Point(1007, 5);
            groupControl2.Name = "groupControl2";
            groupControl2.Size = new System.Drawing.Size(230, 275);
            groupControl2.TabIndex = 58;
            groupControl2.Text = "补充打印";
            // 
            // btnPrint
            // 
            btnPrint.Location = new System.Drawing.Point(88, 241);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new System.Drawing.Size(75, 23);
            btnPrint.TabIndex = 1;
            btnPrint.Text = "补打印";
            btnPrint.Click += new System.EventHandler(btnPrint_Click);
            // 
            // labelControl7
            // 
            labelControl7.Appearance.ForeColor = System.Drawing.Color.Red;
            labelControl7.Location = new System.Drawing.Point(5, 57);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(7, 14);
            labelControl7.TabIndex = 88;
            labelControl7.Text = "*";
            // 
            // lblStartTime
            // 
            lblStartTime.Location = new System.Drawing.Point(97, 39);
            lblStartTime.Name = "lblStartTime";
            lblStartTime.Size = new System.Drawing.Size(0, 14);
            lblStartTime.TabIndex = 2;
            // 
            // labelControl5
            // 
            labelControl5.Location = new System.Drawing.Point(19, 55);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(36, 14);
            labelControl5.TabIndex = 1;
            labelControl5.Text = "运单号";
            // 
            // lblActionSiteName
            // 
            lblActionSiteName.Location = new System.Drawing.Point(131, 2);
            lblActionSiteName.Name = "lblActionSiteName";
            lblActionSiteName.Size = new System.Drawing.Size(0, 14);
            lblActionSiteName.TabIndex = 0;
            // 
            // panelControl8
            // 
            panelControl8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            panelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl8.Controls.Add(lblShowRepeatMsg);
            panelControl8.Controls.Add(lblShowErrorMsg);
            panelControl8.Location = new System.Drawing.Point(546, 289);
            panelControl8.Name = "panelControl8";
            panelControl8.Size = new System.Drawing.Size(691, 65);
            panelControl8.TabIndex = 0;
            // 
            // lblShowRepeatMsg
            // 
            lblShowRepeatMsg.Appearance.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblShowRepeatMsg.Appearance.ForeColor = System.Drawing.Color.Red;
            lblShowRepeatMsg.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            lblShowRepeatMsg.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblShowRepeatMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            lblShowRepeatMsg.Location = new System.Drawing.Point(0, 0);
            lblShowRepeatMsg.Name = "lblShowRepeatMsg";
            lblShowRepeatMsg.Size = new System.Drawing.Size(691, 0);
            lblShowRepeatMsg.TabIndex = 54;
            // 
            // lblShowErrorMsg
            // 
            lblShowErrorMsg.Appearance.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblShowErrorMsg.Appearance.ForeColor = System.Drawing.Color.Red;
            lblShowErrorMsg.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            lblShowErrorMsg.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblShowErrorMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            lblShowErrorMsg.Location = new System.Drawing.Point(0, 0);
            lblShowErrorMsg.Name = "lblShowErrorMsg";
            lblShowErrorMsg.Size = new System.Drawing.Size(691, 0);
            lblShowErrorMsg.TabIndex = 53;
            // 
            // grpCarSignInfo
            // 
            grpCarSignInfo.Controls.Add(txtDesOrgCode);
            grpCarSignInfo.Controls.Add(labelControl12);
            grpCarSignInfo.Controls.Add(txtNewDetailAddress);
            grpCarSignInfo.Controls.Add(ucDistrict);
            grpCarSignInfo.Controls.Add(ucCity);
            grpCarSignInfo.Controls.Add(labelControl11);
            grpCarSignInfo.Controls.Add(labelControl10);
            grpCarSignInfo.Controls.Add(ucProvince);
            grpCarSignInfo.Controls.Add(labelControl9);
            grpCarSignInfo.Controls.Add(labelControl8);
            grpCarSignInfo.Controls.Add(txtDetailAddress);
            grpCarSignInfo.Controls.Add(labelControl4);
            grpCarSignInfo.Controls.Add(btnResolveAddress);
            grpCarSignInfo.Controls.Add(labelControl3);
            grpCarSignInfo.Controls.Add(labelControl2);
            grpCarSignInfo.Controls.Add(txtReceiverPhone);
            grpCarSignInfo.Controls.Add(labelControl1);
            grpCarSignInfo.Controls.Add(txtReceiver);
            grpCarSignInfo.Controls.Add(btnSave2Preview);
            grpCarSignInfo.Controls.Add(btnSave2Print);
            grpCarSignInfo.Controls.Add(rgPrintType);
            grpCarSignInfo.Controls.Add(labelControl6);
            grpCarSignInfo.Controls.Add(chkWeightLocker);
            grpCarSignInfo.Controls.Add(lblTransportOrderCode);
            grpCarSignInfo.Controls.Add(txtWeight);
            grpCarSignInfo.Controls.Add(lblBackOrderCode);
            grpCarSignInfo.Controls.Add(lblSign1);
            grpCarSignInfo.Controls.Add(txtWaybillNo);
            grpCarSignInfo.Controls.Add(lblCustomer);
            grpCarSignInfo.Controls.Add(lblEmp);
            grpCarSignInfo.Controls.Add(txt3SegCode);
            grpCarSignInfo.Controls.Add(txtInputWeight);
            grpCarSignInfo.Controls.Add(lblSign4);
            grpCarSignInfo.Location = new System.Drawing.Point(5, 5);
            grpCarSignInfo.Name = "grpCarSignInfo";
            grpCarSignInfo.Size = new System.Drawing.Size(670, 275);
            grpCarSignInfo.TabIndex = 49;
            grpCarSignInfo.Text = "运单信息";
            // 
            // labelControl12
            // 
            labelControl12.Appearance.ForeColor = System.Drawing.Color.Black;
            labelControl12.Location = new System.Drawing.Point(43, 210);
            labelControl12.Name = "labelControl12";
            labelControl12.Size = new System.Drawing.Size(48, 14);
            labelControl12.TabIndex = 105;
            labelControl12.Text = "目的网点";
            // 
            // ucDistrict
            // 
            ucDistrict.DataSource = null;
            ucDistrict.DisplayDataSource = true;
            ucDistrict.DisplayMember = "AreaName";
            ucDistrict.EditValue = null;
            ucDistrict.FilterMember = "AreaName";
            ucDistrict.IsCheckedBox = false;
            ucDistrict.Location = new System.Drawing.Point(510, 153);
            ucDistrict.Name = "ucDistrict";
            ucDistrict.ShowRecord = false;
            ucDistrict.Size = new System.Drawing.Size(155, 20);
            ucDistrict.TabIndex = 103;
            ucDistrict.ValueMember = "Id";
            ucDistrict.EditValueChanged += new System.EventHandler(ucDistrict_EditValueChanged);
            // 
            // ucCity
            // 
            ucCity.DataSource = null;
            ucCity.DisplayDataSource = true;
            ucCity.DisplayMember = "AreaName";
            ucCity.EditValue = null;
            ucCity.FilterMember = "AreaName";
            ucCity.IsCheckedBox = false;
            ucCity.Location = new System.Drawing.Point(308, 153);
            ucCity.Name = "ucCity";
            ucCity.ShowRecord = false;
            ucCity.Size = new System.Drawing.Size(155, 20);
            ucCity.TabIndex = 102;
            ucCity.ValueMember = "Id";
            ucCity.EditValueChanged += new System.EventHandler(ucCity_EditValueChanged);
            // 
            // labelControl11
            // 
            labelControl11.Appearance.ForeColor = System.Drawing.Color.Black;
            labelControl11.Location = new System.Drawing.Point(482, 153);
            labelControl11.Name = "labelControl11";
            labelControl11.Size = new System.Drawing.Size(12, 14);
            labelControl11.TabIndex = 101;
            labelControl11.Text = "区";
            // 
            // labelControl10
            // 
            labelControl10.Appearance.ForeColor = System.Drawing.Color.Black;
            labelControl10.Location = new System.Drawing.Point(278, 153);
            labelControl10.Name = "labelControl10";
            labelControl10.Size = new System.Drawing.Size(12, 14);
            labelControl10.TabIndex = 100;
            labelControl10.Text = "市";
            // 
            // ucProvince
            // 
            ucProvince.DataSource = null;
            ucProvince.DisplayDataSource = true;
            ucProvince.DisplayMember = "AreaName";
            ucProvince.EditValue = null;
            ucProvince.FilterMember = "AreaName";
            ucProvince.IsCheckedBox = false;
            ucProvince.Location = new System.Drawing.Point(102, 153);
            ucProvince.Name = "ucProvince";
            ucProvince.ShowRecord = false;
            ucProvince.Size = new System.Drawing.Size(155, 20);
            ucProvince.TabIndex = 99;
            ucProvince.ValueMember = "Id";
            ucProvince.EditValueChanged += new System.EventHandler(ucProvince_EditValueChanged);
            // 
            // labelControl9
            // 
            labelControl9.Appearance.ForeColor = System.Drawing.Color.Black;
            labelControl9.Location = new System.Drawing.Point(79, 153);
            labelControl9.Name = "labelControl9";
            labelControl9.Size = new System.Drawing.Size(12, 14);
            labelControl9.TabIndex = 98;
            labelControl9.Text = "省";
            // 
            // labelControl8
            // 
            labelControl8.Appearance.ForeColor = System.Drawing.Color.Black;
            labelControl8.Location = new System.Drawing.Point(563, 183);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new System.Drawing.Size(102, 14);
            labelControl8.TabIndex = 97;
            labelControl8.Text = "例**路**小区**号";
            // 
            // labelControl4
            // 
            labelControl4.Appearance.ForeColor = System.Drawing.Color.Black;
            labelControl4.Location = new System.Drawing.Point(43, 183);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(48, 14);
            labelControl4.TabIndex = 95;
            labelControl4.Text = "详细地址";
            // 
            // btnResolveAddress
            // 
            btnResolveAddress.Location = new System.Drawing.Point(590, 127);
            btnResolveAddress.Name = "btnResolveAddress";
            btnResolveAddress.Size = new System.Drawing.Size(75, 20);
            btnResolveAddress.TabIndex = 94;
            btnResolveAddress.Text = "地址解析";
            btnResolveAddress.Click += new System.EventHandler(btnResolveAddress_Click);
            // 
            // labelControl3
            // 
            labelControl3.Appearance.ForeColor = System.Drawing.Color.Black;
            labelControl3.Location = new System.Drawing.Point(31, 129);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(60, 14);
            labelControl3.TabIndex = 92;
            labelControl3.Text = "新收件地址";
            // 
            // labelControl2
            // 
            labelControl2.Appearance.ForeColor = System.Drawing.Color.Black;
            labelControl2.Location = new System.Drawing.Point(325, 103);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(48, 14);
            labelControl2.TabIndex = 91;
            labelControl2.Text = "联系方式";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.ForeColor = System.Drawing.Color.Black;
            labelControl1.Location = new System.Drawing.Point(55, 103);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(36, 14);
            labelControl1.TabIndex = 89;
            labelControl1.Text = "联系人";
            // 
            // btnSave2Preview
            // 
            btnSave2Preview.Location = new System.Drawing.Point(143, 241);
            btnSave2Preview.Name = "btnSave2Preview";
            btnSave2Preview.Size = new System.Drawing.Size(75, 23);
            btnSave2Preview.TabIndex = 0;
            btnSave2Preview.Text = "预览";
            btnSave2Preview.Click += new System.EventHandler(btnSave2Preview_Click);
            // 
            // btnSave2Print
            // 
            btnSave2Print.Location = new System.Drawing.Point(428, 241);
            btnSave2Print.Name = "btnSave2Print";
            btnSave2Print.Size = new System.Drawing.Size(75, 24);
            btnSave2Print.TabIndex = 0;
            btnSave2Print.Text = "打印";
            btnSave2Print.Click += new System.EventHandler(btnSave2Print_Click);
            // 
            // labelControl6
            // 
            labelControl6.Location = new System.Drawing.Point(325, 51);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(48, 14);
            labelControl6.TabIndex = 85;
            labelControl6.Text = "打印类型";
            // 
            // lblTransportOrderCode
            // 
            lblTransportOrderCode.Location = new System.Drawing.Point(55, 50);
            lblTransportOrderCode.Name = "lblTransportOrderCode";
            lblTransportOrderCode.Size = new System.Drawing.Size(36, 14);
            lblTransportOrderCode.TabIndex = 47;
            lblTransportOrderCode.Text = "运单号";
            // 
            // lblBackOrderCode
            // 
            lblBackOrderCode.Location = new System.Drawing.Point(325, 76);
            lblBackOrderCode.Name = "lblBackOrderCode";
            lblBackOrderCode.Size = new System.Drawing.Size(36, 14);
            lblBackOrderCode.TabIndex = 29;
            lblBackOrderCode.Text = "输入重";
            // 
            // lblSign1
            // 
            lblSign1.Appearance.ForeColor = System.Drawing.Color.Red;
            lblSign1.Location = new System.Drawing.Point(41, 79);
            lblSign1.Name = "lblSign1";
            lblSign1.Size = new System.Drawing.Size(7, 14);
            lblSign1.TabIndex = 1;
            lblSign1.Text = "*";
            // 
            // lblCustomer
            // 
            lblCustomer.Location = new System.Drawing.Point(325, 212);
            lblCustomer.Name = "lblCustomer";
            lblCustomer.Size = new System.Drawing.Size(48, 14);
            lblCustomer.TabIndex = 10;
            lblCustomer.Text = "新三段码";
            // 
            // lblEmp
            // 
            lblEmp.Appearance.ForeColor = System.Drawing.Color.Black;
            lblEmp.Location = new System.Drawing.Point(55, 76);
            lblEmp.Name = "lblEmp";
            lblEmp.Size = new System.Drawing.Size(36, 14);
            lblEmp.TabIndex = 0;
            lblEmp.Text = "称入重";
            // 
            // lblSign4
            // 
            lblSign4.Appearance.ForeColor = System.Drawing.Color.Red;
            lblSign4.Location = new System.Drawing.Point(41, 51);
            lblSign4.Name = "lblSign4";
            lblSign4.Size = new System.Drawing.Size(7, 14);
            lblSign4.TabIndex = 29;
            lblSign4.Text = "*";
            // 
            // lblScan
            // 
            lblScan.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblScan.Location = new System.Drawing.Point(21, 292);
            lblScan.Name = "lblScan";
            lblScan.Size = new System.Drawing.Size(75, 29);
            lblScan.TabIndex = 37;
            lblScan.Text = "扫描区";
            // 
            // panelControl6
            // 
            panelControl6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            panelControl6.Controls.Add(panelControl5);
            panelControl6.Location = new System.Drawing.Point(678, 5);
            panelControl6.Margin = new System.Windows.Forms.Padding(0);
            panelControl6.Name = "panelControl6";
            panelControl6.Size = new System.Drawing.Size(326, 275);
            panelControl6.TabIndex = 8;
            // 
            // panelControl5
            // 
            panelControl5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            panelControl5.Controls.Add(lblScannedNo);
            panelControl5.Controls.Add(lblScanMsg1);
            panelControl5.Location = new System.Drawing.Point(4, 5);
            panelControl5.Name = "panelControl5";
            panelControl5.Size = new System.Drawing.Size(318, 268);
            panelControl5.TabIndex = 31;
            // 
            // lblScannedNo
            // 
            lblScannedNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblScannedNo.Appearance.ForeColor = System.Drawing.Color.Black;
            lblScannedNo.Location = new System.Drawing.Point(20, 98);
            lblScannedNo.Name = "lblScannedNo";
            lblScannedNo.Size = new System.Drawing.Size(18, 39);
            lblScannedNo.TabIndex = 22;
            lblScannedNo.Text = "0";
            // 
            // lblScanMsg1
            // 
            lblScanMsg1.Appearance.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblScanMsg1.Location = new System.Drawing.Point(20, 53);
            lblScanMsg1.Name = "lblScanMsg1";
            lblScanMsg1.Size = new System.Drawing.Size(96, 31);
            lblScanMsg1.TabIndex = 21;
            lblScanMsg1.Text = "已扫描数";
            // 
            // gridView1
            // 
            gridView1.Name = "gridView1";
            // 
            // gridView2
            // 
            gridView2.Name = "gridView2";
            // 
            // gridView3
            // 
            gridView3.Name = "gridView3";
            // 
            // gridView4
            // 
            gridView4.Name = "gridView4";
            // 
            // panelControl1
            // 
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(panelControl4);
            panelControl1.Controls.Add(panelControl3);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl1.Location = new System.Drawing.Point(0, 360);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(1244, 351);
            panelControl1.TabIndex = 51;
            // 
            // panelControl4
            // 
            panelControl4.Controls.Add(gcData);
            panelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl4.Location = new System.Drawing.Point(0, 0);
            panelControl4.Name = "panelControl4";
            panelControl4.Size = new System.Drawing.Size(1244, 319);
            panelControl4.TabIndex = 54;
            // 
            // gcData
            // 
            gcData.Dock = System.Windows.Forms.DockStyle.Fill;
            gcData.Location = new System.Drawing.Point(2, 2);
            gcData.MainView = grvDataList;
            gcData.Name = "gcData";
            gcData.Size = new System.Drawing.Size(1240, 315);
            gcData.TabIndex = 58;
            gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            grvDataList});
            // 
            // grvDataList
            // 
            grvDataList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            colWaybillNo,
            colBarCode,
            colDestOrgName,
            colWeight,
            colInputWeight,
            colOrgName,
            colUploadStatus,
            colUploadResult,
            colCreateTime});
            grvDataList.GridControl = gcData;
            grvDataList.IndicatorWidth = 40;
            grvDataList.Name = "grvDataList";
            grvDataList.OptionsEditForm.EditFormColumnCount = 1;
            grvDataList.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            grvDataList.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            grvDataList.OptionsSelection.UseIndicatorForSelection = false;
            grvDataList.OptionsView.ColumnAutoWidth = false;
            grvDataList.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.False;
            grvDataList.OptionsView.ShowDetailButtons = false;
            grvDataList.OptionsView.ShowGroupExpandCollapseButtons = false;
            grvDataList.OptionsView.ShowGroupPanel = false;
            grvDataList.OptionsView.ShowIndicator = false;
            // 
            // colWaybillNo
            // 
            colWaybillNo.Caption = "运单号";
            colWaybillNo.FieldName = "WaybillNo";
            colWaybillNo.Name = "colWaybillNo";
            colWaybillNo.Visible = true;
            colWaybillNo.VisibleIndex = 0;
            colWaybillNo.Width = 148;
            // 
            // colBarCode
            // 
            colBarCode.Caption = "新三段码";
            colBarCode.FieldName = "ThreeCode";
            colBarCode.Name = "colBarCode";
            colBarCode.Visible = true;
            colBarCode.VisibleIndex = 1;
            colBarCode.Width = 128;
            // 
            // colDestOrgName
            // 
            colDestOrgName.Caption = "更址目的网点";
            colDestOrgName.FieldName = "DestOrgName";
            colDestOrgName.Name = "colDestOrgName";
            colDestOrgName.Visible = true;
            colDestOrgName.VisibleIndex = 2;
            colDestOrgName.Width = 148;
            // 
            // colWeight
            // 
            colWeight.Caption = "秤入量";
            colWeight.FieldName = "StrWeighWeight";
            colWeight.Name = "colWeight";
            colWeight.Visible = true;
            colWeight.VisibleIndex = 3;
            // 
            // colInputWeight
            // 
            colInputWeight.Caption = "输入重";
            colInputWeight.FieldName = "StrInputWeight";
            colInputWeight.Name = "colInputWeight";
            colInputWeight.Visible = true;
            colInputWeight.VisibleIndex = 4;
            // 
            // colOrgName
            // 
            colOrgName.Caption = "操作网点";
            colOrgName.FieldName = "OrgName";
            colOrgName.Name = "colOrgName";
            colOrgName.Visible = true;
            colOrgName.VisibleIndex = 5;
            colOrgName.Width = 148;
            // 
            // colUploadStatus
            // 
            colUploadStatus.Caption = "状态";
            colUploadStatus.FieldName = "UploadStatusName";
            colUploadStatus.Name = "colUploadStatus";
            colUploadStatus.Visible = true;
            colUploadStatus.VisibleIndex = 6;
            colUploadStatus.Width = 60;
            // 
            // colUploadResult
            // 
            colUploadResult.Caption = "提示/警告信息";
            colUploadResult.FieldName = "UploadResult";
            colUploadResult.Name = "colUploadResult";
            colUploadResult.Visible = true;
            colUploadResult.VisibleIndex = 7;
            colUploadResult.Width = 260;
            // 
            // colCreateTime
            // 
            colCreateTime.Caption = "操作时间";
            colCreateTime.FieldName = "CreateTime";
            colCreateTime.Name = "colCreateTime";
            colCreateTime.Visible = true;
            colCreateTime.VisibleIndex = 8;
            colCreateTime.Width = 128;
            // 
            // panelControl3
            // 
            panelControl3.Controls.Add(ucPager);
            panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelControl3.Location = new System.Drawing.Point(0, 319);
            panelControl3.Name = "panelControl3";
            panelControl3.Size = new System.Drawing.Size(1244, 32);
            panelControl3.TabIndex = 53;
            // 
            // ucPager
            // 
            ucPager.Location = new System.Drawing.Point(300, 5);
            ucPager.Name = "ucPager";
            ucPager.Size = new System.Drawing.Size(780, 25);
            ucPager.TabIndex = 0;
            // 
            // ChangeAddressBillPrinter
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1244, 711);
            Controls.Add(panelControl1);
            Controls.Add(plcTop);
            KeyPreview = true;
            MinimumSize = new System.Drawing.Size(1260, 700);
            Name = "ChangeAddressBillPrinter";
            Text = "更址件打印";
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(Frm_FormClosed);
            Load += new System.EventHandler(Frm_Load);
            KeyUp += new System.Windows.Forms.KeyEventHandler(Frm_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(lueUploadStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtWaybillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtInputWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txt3SegCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtScan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkWeightLocker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtPrintWayBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rgPrintType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtReceiver.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtReceiverPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtDetailAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtNewDetailAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtDesOrgCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(plcTop)).EndInit();
            plcTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).EndInit();
            panelControl2.ResumeLayout(false);
            panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControl2)).EndInit();
            groupControl2.ResumeLayout(false);
            groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl8)).EndInit();
            panelControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(grpCarSignInfo)).EndInit();
            grpCarSignInfo.ResumeLayout(false);
            grpCarSignInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl6)).EndInit();
            panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelControl5)).EndInit();
            panelControl5.ResumeLayout(false);
            panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelControl4)).EndInit();
            panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(grvDataList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl3)).EndInit();
            panelControl3.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
