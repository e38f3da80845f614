/*
 * Runs a vehicle-sealing scan screen. Each Enter in the scan box is classified by BarcodeHelper
 * and routed into the tag, plate, seal or next-site fields, and a car-tag scan triggers a server
 * check, validation and save. SaveData builds a StartCarInfo, inserts it at the top of the static
 * ScanedList under syncObj, rebinds the grid and hands the record to SealCarBiz.AsyncStore. Two
 * ThreadHelper workers, started once the form is shown, call back into DoRefresh, which copies
 * upload results onto matching rows by Id, and into DoClear, which trims the list once it passes
 * 2000 rows; both run on the UI thread through FrmMain. Closing the form stops both workers and
 * drops the shared list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using C5.Common.Client;
using DevExpress.XtraGrid.Views.Grid;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Mdm.Service;
using NORRAREL.SubSystem.Service.Contract.Model;


namespace NORRAREL.SubSystem.SealCar
{
    /// <summary>
    /// Registers the form with the framework under this view route and window title.
    /// </summary>
    [View("/SealCar/FrmSealCar", Title = "封车扫描")]
    public class FrmSealCar : FrmBase
    {
        /// <summary>
        /// Grid rows for this screen, newest first. The list is static, so every instance shares
        /// it: the constructor replaces it and FormClosed sets it to null. Inserts and removals
        /// take syncObj.
        /// </summary>
        public static IList<NORRAREL.SubSystem.Service.Contract.Model.StartCarInfo> ScanedList { get; private set; }
        /// <summary>
        /// Static lock object guarding structural changes to ScanedList made by SaveData,
        /// btnDelete_Click and DoClear.
        /// </summary>
        private static readonly object syncObj = new object();
        /// <summary>
        /// Number shown in lblScannedNo. SaveData adds one per save, and a delete subtracts one per
        /// removed list row; DoClear's trimming leaves it unchanged.
        /// </summary>
        private int scanTotal;
        /// <summary>
        /// Holds the local store, the upload queue, the server seal check and delete for seal
        /// records.
        /// </summary>
        private SealCarBiz sealBiz;

        private System.ComponentModel.IContainer components;
        private NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider getFocusChangeColorProvider1;
        private DevExpress.XtraEditors.PanelControl plcTop;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.LabelControl lblScan;
        private NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox txtNexOrg;
        private DevExpress.XtraEditors.TextEdit txtNexOrgName;
        private DevExpress.XtraEditors.SimpleButton btnSelectStation;
        private DevExpress.XtraEditors.LabelControl lblDesOrg;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.LabelControl lblScannedNo;
        private DevExpress.XtraEditors.GroupControl grpCarSignInfo;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueUploadStatus;
        private DevExpress.XtraEditors.TextEdit txtScan;
        private DevExpress.XtraEditors.LabelControl lblVioceLayed;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colCarTag;
        private DevExpress.XtraGrid.Columns.GridColumn colNextOrg;
        private DevExpress.XtraGrid.Columns.GridColumn colCarStart;
        private DevExpress.XtraGrid.Columns.GridColumn colUploadStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colUploadTime;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraEditors.TextEdit txtCarTag;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.CheckEdit chkLockOrg;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.LabelControl lblShowErrorMsg;
        private DevExpress.XtraEditors.TextEdit txtMidGate;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtBackGate;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtPlateNo;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LookUpEdit txtLineFreq;
        private DevExpress.XtraEditors.LabelControl labelControl6;

        /// <summary>
        /// Each new form starts with an empty shared list and its own SealCarBiz, so rows from an
        /// earlier instance never show.
        /// </summary>
        public FrmSealCar()
        {
            InitializeComponent();
            ScanedList = new List<StartCarInfo>();
            sealBiz = new SealCarBiz();
        }

        private void FrmSealCar_Load(object sender, EventArgs e)
        {
            // Workers are registered and started in Shown rather than Load, so their callbacks
            // only begin once the form is on screen. The scan box also gets focus here, after the
            // window is visible.
            Shown += (ar1, ar2) =>
            {
                // The upload worker is set up with argument 1 and reports to DoRefresh. The trim
                // worker below uses argument 1800 and reports to DoClear.
                ThreadHelper.CreateInstance().Init<UploadSealCar>(1);
                ThreadHelper.CreateInstance().Event<UploadSealCar>(DoRefresh);
                ThreadHelper.CreateInstance().Start<UploadSealCar>();
                ThreadHelper.CreateInstance().Init<ClearSealCar>(1800);
                ThreadHelper.CreateInstance().Event<ClearSealCar>(DoClear);
                ThreadHelper.CreateInstance().Start<ClearSealCar>();

                txtScan.Focus();
            };

            try
            {
                // Fills the next-site box's suggestion list; picks arrive through
                // txtNexOrg_ItemSelected.
                MdmAutoCompleteHelper.InitStationAutoComplete(txtNexOrg);

                // Binds the UploadStatus enum to the grid's status editor, so the numeric status
                // is displayed through that enum.
                EnumBindHelper.InitRepositoryItemLookUpEdit(lueUploadStatus, typeof(UploadStatus));
                // The lock box starts disabled and is only enabled by an autocomplete pick. While
                // checked, Clear keeps the next site between saves.
                chkLockOrg.Enabled = false;

                //显示状态颜色
                gridView1.RowCellStyle += this.gridView1_RowCellStyle;
                // Row numbers are drawn in the indicator column, widened to 60 pixels so larger
                // numbers fit.
                gridView1.CustomDrawRowIndicator += GridViewOnCustomDrawRowIndicator;
                gridView1.IndicatorWidth = 60;
                InputSettings.BuildDefaultConfigAndSave();
            }
            catch (Exception ex)
            {
                // Setup errors are only logged, so the form still opens even if autocomplete or
                // enum binding fails.
                NORRAREL.Framework.Core.Logger.Write("初始化窗体" + this.Name + "报错：" + ex);
            }
        }

        private void FrmSealCar_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Nulling the shared list and stopping both workers ends background callbacks that
            // would otherwise touch this form's grid.
            ScanedList = null;
            gridView1.RowCellStyle -= this.gridView1_RowCellStyle;
            NORRAREL.Framework.Client.CoreManager.ThreadHelper.CreateInstance().Stop<UploadSealCar>();
            NORRAREL.Framework.Client.CoreManager.ThreadHelper.CreateInstance().Stop<ClearSealCar>();
        }

        /// <summary>
        /// Reached from the button and from txtScan_KeyDown after a car-tag scan, which passes null
        /// arguments. Nothing is saved unless every ValidateData check passes.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

            if (ValidateData())
            {
                SaveData();
            }
            // Selects the scan text whether or not the save happened, so the next scan overwrites
            // it.
            txtScan.SelectAll();
        }

        #region 方法

        /// <summary>
        /// Resets the fields for the next vehicle after a save. The plate number is not cleared
        /// here, and the next site survives while chkLockOrg is checked.
        /// </summary>
        private void Clear()
        {

            txtCarTag.Text = null;
            txtBackGate.Text = null;
            txtMidGate.Text = null;
            if (!chkLockOrg.Checked)
            {
                txtNexOrg.Text = null;
                txtNexOrgName.Text = null;
                chkLockOrg.Enabled = false;
            }
            lblShowErrorMsg.Text = null;
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which sets the red message
        /// and plays a warning. Tag, plate and back-gate seal are required; the mid-gate seal is
        /// not. The next site must be an Org-type code whose master-data name equals txtNexOrgName.
        /// </summary>
        public bool ValidateData()
        {
            if (string.IsNullOrEmpty(txtCarTag.Text))
            {
                Sounder.Warning();
                this.lblShowErrorMsg.Text = "车签号不能为空";
                return false;
            }
            if (string.IsNullOrEmpty(txtPlateNo.Text))
            {
                Sounder.Warning();
                this.lblShowErrorMsg.Text = "车辆条码不能为空";
                return false;
            }
            if (string.IsNullOrEmpty(txtBackGate.Text))
            {
                Sounder.Warning();
                this.lblShowErrorMsg.Text = "后门铅封不能为空";
                return false;
            }
            if (GetBarCodeType(txtCarTag.Text) != BarCodeType.CarSign)
            {
                Sounder.Warning();
                this.lblShowErrorMsg.Text = "车签号不能为空";
                return false;
            }
            if (string.IsNullOrEmpty(this.txtNexOrg.Text))
            {
                Sounder.Warning();
                this.lblShowErrorMsg.Text = "请选择下一网点";
                return false;
            }
            if (GetBarCodeType(this.txtNexOrg.Text) != BarCodeType.Org)
            {
                Sounder.Warning();
                this.lblShowErrorMsg.Text = "不是正确的网点编号";
                return false;
            }
            // The name comparison catches a code typed over after a lookup, where txtNexOrgName
            // still shows the previous site's name, and a code missing from master data, whose
            // null name never equals the box's text.
            if (OrgDataService.FindOrgByCode(this.txtNexOrg.Text)?.Name != this.txtNexOrgName.Text)
            {
                Sounder.Warning();
                this.lblShowErrorMsg.Text = "网点编号和网点名称不匹配";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a StartCarInfo from the fields and the signed-in user, shows it at the top of the
        /// grid, then queues it. The new Guid Id is the key DoRefresh uses to match upload results
        /// back to this row.
        /// </summary>
        public void SaveData()
        {
            var info = new NORRAREL.SubSystem.Service.Contract.Model.StartCarInfo();
            info.Id = Guid.NewGuid().ToString();
            info.WaybillNo = txtCarTag.Text.ToUpper().Trim();
            info.NextOrgCode = txtNexOrg.Text.Trim();
            info.NextOrgName = txtNexOrgName.Text.Trim();

            // 后门 中门 对调
            info.BackGateSealNo = txtMidGate.Text.ToUpper().Trim();
            // Trace: the first lead seal scanned lands in txtBackGate (see the LeadSeal case) and
            // is stored here as MidGateSealNo. A second seal goes to txtMidGate and is stored as
            // BackGateSealNo.
            info.MidGateSealNo = txtBackGate.Text.ToUpper().Trim();

            info.VehiclePlateNo = txtPlateNo.Text.ToUpper().Trim();
            // Every record starts as NotUpload, which the grid colours blue until DoRefresh
            // reports a new status.
            info.UploadStatus = (int)NORRAREL.SubSystem.Common.UploadStatus.NotUpload;
            info.CreateTime = CoreTime.GetSystemTime;
            info.CreateOrgCode = AuthManager.AuthUserInfo.StationId;
            info.CreateUserCode = AuthManager.AuthUserInfo.LoginName;
            info.CreateUserName = AuthManager.AuthUserInfo.UserName;
            info.ModifyTime = CoreTime.GetSystemTime;
            info.ModifyTimeStr = CoreTime.GetSystemTime;
            info.ModifyOrgCode = AuthManager.AuthUserInfo.StationId;
            info.ModifyUserCode = AuthManager.AuthUserInfo.LoginName;
            info.ModifyUserName = AuthManager.AuthUserInfo.UserName;
            // Terminal identity is the IP string joined directly to the MAC string, with no
            // separator.
            info.ModifyTerminal = ComputerHelper.GetNetCardIP() + ComputerHelper.GetNetCardMac();
            info.OrgCode = AuthManager.AuthUserInfo.StationId;
            info.OpOrgType = AuthManager.AuthUserInfo.StationType;
            info.OpCode = "139"; //操作类型
            info.AuxOpCode = "NEW";
            info.ExpressContentCode = "PKG"; // 运单快件类型
            info.ExpType = "40"; //运单类型
            info.DeleteTag = 0;//删除标识
            // 为了防止局部并发异常
            lock (syncObj)
            {
                // Index 0 keeps the newest record first. The oldest records sit at the end, which
                // is where DoClear trims.
                ScanedList.Insert(0, info);
            }
            // Reassigning the data source and refreshing makes the grid pick up the changed list.
            bindingSource1.DataSource = ScanedList;
            gridControl1.RefreshDataSource();
            try
            {
                // If local storing throws, the row leaves the list again, which the upload worker
                // sends from, and the failure sound and message stay without a count.
                sealBiz.AsyncStore(info);
            }
            catch (Exception)
            {
                lock (syncObj)
                {
                    ScanedList.Remove(info);
                }
                gridControl1.RefreshDataSource();
                Sounder.Failed();
                this.lblShowErrorMsg.Text = "本地保存失败";
                this.txtScan.SelectAll();
                return;
            }
            scanTotal++;
            lblScannedNo.Text = scanTotal.ToString();
            Sounder.Success();
            // Clearing last leaves the error label empty.
            this.Clear();
        }
        #endregion

        #region delete

        /// <summary>
        /// Two paths. If a grid row is checked, that row is deleted after matching it against the
        /// scan text and the local store. Otherwise the tag typed in the scan box is looked up in
        /// the local store. Both paths call DeleteSealCarInfo, then remove every list row with that
        /// WaybillNo.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Returns silently when Utils.TimeCheck rejects the local clock against
            // CoreTime.SystemTime. txtScan_KeyDown applies the same gate before handling a scan.
            if (!Utils.TimeCheck(DateTime.Now, CoreTime.SystemTime))
            {
                return;
            }
            try
            {
                if (string.IsNullOrEmpty(txtScan.Text.ToUpper().Trim()) && gridView1.GetSelectedRows().Length == 0)
                {
                    Sounder.Warning();
                    this.lblShowErrorMsg.Text = "请选择需要删除的数据!";
                    return;
                }
                // gridView1_SelectionChanged already keeps the selection at one row; this check
                // also refuses a delete if more than one row is somehow selected.
                if (gridView1.GetSelectedRows().Length > 1) //避免非焦点性删除误操作
                {
                    Sounder.Warning();
                    lblShowErrorMsg.Text = "每次只能删除一条数据!";
                    return;
                }
                if (CommonUI.ShowQuestionMessageBox("你确定要删除该条记录吗？") != DialogResult.Yes)
                {
                    return;
                }
                else
                {
                    string errormsg = "";
                    NORRAREL.SubSystem.Service.Contract.Model.StartCarInfo sealInfo = new NORRAREL.SubSystem.Service.Contract.Model.StartCarInfo();
                    //如果列表有选中，删除选中行，否则调用后台接口删除数据
                    if (gridView1.GetSelectedRows().Length > 0)
                    {
                        // Only the first selected handle is used, and the cast yields null for a
                        // non-record row such as a group row. In that case the method quietly
                        // returns.
                        sealInfo = this.gridView1.GetRow(this.gridView1.GetSelectedRows()[0]) as NORRAREL.SubSystem.Service.Contract.Model.StartCarInfo;
                        if (sealInfo == null)
                        {
                            return;
                        }
                        // An empty scan box skips this comparison. Any text there must equal the
                        // row's WaybillNo exactly; the row's value is upper-case because SaveData
                        // stores it that way.
                        if (!string.IsNullOrEmpty(txtScan.Text.ToUpper().Trim()) && txtScan.Text.ToUpper().Trim() != sealInfo.WaybillNo)
                        { //选择的数据跟输入的数据不匹配，不允许删除
                            Sounder.Failed();
                            this.lblShowErrorMsg.Text = "选择的数据与输入的数据不一致，不能删除!";
                            return;
                        }
                        if (!sealBiz.ExistWaybillNo(sealInfo.WaybillNo))
                        { //本地库不存在，不允许删除
                            Sounder.Failed();
                            this.lblShowErrorMsg.Text = "本地库不存在数据，不能删除！";
                            return;
                        }
                        // The record goes to DeleteSealCarInfo marked with AuxOpCode DELETE. On
                        // failure, its errormsg is shown as is.
                        sealInfo.AuxOpCode = "DELETE";
                        if (!sealBiz.DeleteSealCarInfo(sealInfo, true, ref errormsg))
                        {
                            Sounder.Failed();
                            this.lblShowErrorMsg.Text = errormsg;
                            return;
                        }
                        Sounder.Success();
                        this.lblShowErrorMsg.Text = string.Format("{0} 删除成功", sealInfo.WaybillNo);
                        // Duplicates are possible because each save gets a new Id. Example: the
                        // same tag saved twice gives two matches, so both rows go and scanTotal
                        // drops by 2.
                        var newScanList = ScanedList.Where(p => p.WaybillNo == sealInfo.WaybillNo).ToList();
                        if (newScanList.Count > 0)
                        {
                            lock (syncObj)
                            {
                                foreach (var scan in newScanList)
                                {
                                    ScanedList.Remove(scan);
                                    scanTotal--;
                                }
                            }
                            this.bindingSource1.ResetBindings(false);
                            this.gridControl1.RefreshDataSource();
                            lblScannedNo.Text = scanTotal.ToString();
                            // Unselects row handle 0, the top row.
                            this.gridView1.UnselectRow(0);

                        }
                    }
                    else
                    {
                        // Looks the typed tag up in the local store and deletes only the first
                        // match. An empty result returns with no message.
                        var sealInfos = sealBiz.SealCarInfoList(txtScan.Text.ToUpper().Trim());
                        if (sealInfos == null || sealInfos.Count < 1) return;
                        sealInfo = sealInfos[0];
                        sealInfo.AuxOpCode = "DELETE";
                        if (!sealBiz.DeleteSealCarInfo(sealInfo, true, ref errormsg))
                        {
                            Sounder.Failed();
                            this.lblShowErrorMsg.Text = errormsg;
                            return;
                        }
                        Sounder.Success();
                        this.lblShowErrorMsg.Text = string.Format("{0} 删除成功", sealInfo.WaybillNo);
                        var newScanList = ScanedList.Where(p => p.WaybillNo == sealInfo.WaybillNo).ToList();
                        if (newScanList.Count > 0)
                        {
                            lock (syncObj)
                            {
                                foreach (var scan in newScanList)
                                {
                                    ScanedList.Remove(scan);
                                    scanTotal--;
                                }
                            }
                            this.bindingSource1.ResetBindings(false);
                            lblScannedNo.Text = scanTotal.ToString();
                            this.gridView1.UnselectRow(0);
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
        #endregion

        /// <summary>
        /// Unlike Clear, this also empties the plate, always clears the next site, and unchecks and
        /// disables the lock.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            txtCarTag.Text = string.Empty;
            txtMidGate.Text = string.Empty;
            txtBackGate.Text = string.Empty;
            txtPlateNo.Text = string.Empty;
            txtNexOrg.Text = txtNexOrgName.Text = string.Empty;
            txtNexOrg.Tag = null;

            txtScan.Text = null;
            txtScan.Focus();
            chkLockOrg.Checked = false;
            this.chkLockOrg.Enabled = false;
        }

        /// <summary>
        /// Thin wrapper so callers go through one place for barcode classification.
        /// </summary>
        public BarCodeType GetBarCodeType(string billNo)
        {
            return BarcodeHelper.GetBarCodeType(billNo);
        }

        /// <summary>
        /// Called with the server's nextOrgCode after a successful car-tag check. An unknown code
        /// sets the text but leaves the name empty. A null code empties both fields.
        /// </summary>
        public void InitNextOrgCode(string code)
        {
            if (code != null)
            {
                this.txtNexOrg.Text = code;
                this.txtNexOrg.Tag = code;
                this.txtNexOrgName.Text = OrgDataService.FindOrgByCode(code)?.Name;
            }
            else
            {
                this.txtNexOrg.Text = string.Empty;
                this.txtNexOrg.Tag = null;
                this.txtNexOrgName.Text = string.Empty;
            }
        }

        /// <summary>
        /// Trim callback from the ClearSealCar worker; item is cast to int as the number of entries
        /// to remove. It does nothing until the list holds more than 2000 rows, then removes
        /// entries from the tail, where SaveData's inserts put the oldest scans. The grid is
        /// rebound after each removal.
        /// </summary>
        public void DoClear(object item)
        {
            MethodInvoker invoker = () =>
            {
                var count = (int)item;
                if (ScanedList.Count > 2000)
                {
                    for (int i = 1; i <= count; i++)
                    {
                        lock (syncObj)
                        {
                            ScanedList.RemoveAt(ScanedList.Count - 1);
                        }
                        this.bindingSource1.DataSource = ScanedList;
                        this.gridControl1.RefreshDataSource();
                    }
                }
            };
            // Runs through FrmMain.Invoke so the list and grid are touched on the UI thread. If
            // FrmMain is null, the callback does nothing.
            this.FrmMain?.Invoke(invoker);
        }
        /// <summary>
        /// Draws the row number in each indicator cell.
        /// </summary>
        private void GridViewOnCustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            GridViewHelper.AddRowNumber(gridView1, e);
        }
        /// <summary>
        /// Upload callback from the UploadSealCar worker. item is expected to be a list of
        /// StartCarInfo; anything else is ignored, but the grid is still refreshed. Each incoming
        /// record is matched to list rows by Id, and only status, result text and upload time are
        /// copied.
        /// </summary>
        public void DoRefresh(object item)
        {
            MethodInvoker invoker = () =>
            {
                var collect = item as IList<NORRAREL.SubSystem.Service.Contract.Model.StartCarInfo>;
                if (collect != null)
                {
                    foreach (var newScan in collect)
                    {
                        foreach (var scan in ScanedList)
                        {
                            if (newScan.Id == scan.Id)
                            {
                                scan.UploadStatus = newScan.UploadStatus;
                                scan.UploadResult = newScan.UploadResult;
                                scan.UploadTime = newScan.UploadTime;
                            }
                        }
                    }
                }
                this.gridControl1.RefreshDataSource();
            };
            this.FrmMain?.Invoke(invoker);
        }
        #region 状态颜色
        /// <summary>
        /// Colours only the status column's text: blue for NotUpload, green for Uploaded, red for
        /// UploadFail. Any other value keeps the default colour. The check uses the column Name
        /// string, so renaming colUploadStatus in the designer turns colouring off.
        /// </summary>
        private void gridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (!String.IsNullOrEmpty(e.Column.Name) && e.Column.Name == "colUploadStatus")
            {
                if (gridView1.GetRowCellValue(e.RowHandle, e.Column) != null && gridView1.GetRowCellValue(e.RowHandle, e.Column) != DBNull.Value)
                {
                    var tmp = gridView1.GetRowCellValue(e.RowHandle, e.Column);
                    if (tmp != null)
                    {
                        // The cell value is parsed through its string form into a short, so the
                        // enum cases are compared as shorts.
                        switch (short.Parse(tmp.ToString()))
                        {
                            case (short)UploadStatus.NotUpload:
                                e.Appearance.ForeColor = System.Drawing.Color.Blue;
                                break;
                            case (short)UploadStatus.Uploaded:
                                e.Appearance.ForeColor = System.Drawing.Color.Green;
                                break;
                            case (short)UploadStatus.UploadFail:
                                e.Appearance.ForeColor = System.Drawing.Color.Red;
                                break;
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// The view allows checkbox multi-select, but this handler keeps one row checked. When an
        /// added selection makes the count exceed one, it clears everything and reselects only the
        /// row that was just added.
        /// </summary>
        private void gridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            int i = e.ControllerRow;
            if (e.Action == System.ComponentModel.CollectionChangeAction.Add && gridView1.SelectedRowsCount > 1)
            {
                gridView1.ClearSelection();
                gridView1.SelectRow(i);
            }
        }

        /// <summary>
        /// Handles the scanner's Enter. The code is classified and routed to a field, and a car-tag
        /// scan ends the sequence by saving. Plate, seals and next site therefore need to be
        /// scanned before the tag. The scan box is emptied only on successful routing; an error
        /// leaves the text selected or in place.
        /// </summary>
        private void txtScan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.lblShowErrorMsg.Text = string.Empty;
                if (string.IsNullOrEmpty(this.txtScan.Text))
                {
                    Sounder.Warning();
                    this.lblShowErrorMsg.Text = "扫描区不能为空,不允许扫入";
                    return;
                }
                if (!Utils.TimeCheck(System.DateTime.Now, CoreTime.SystemTime)) { return; }
                var type = this.GetBarCodeType(this.txtScan.Text);
                switch (type)
                {
                    case BarCodeType.CarSign: //车签号
                        this.txtCarTag.Text = this.txtScan.Text.ToUpper();
                        // The tag is checked with the server before saving. A success response
                        // supplies nextOrgCode, which overrides any site already entered. A
                        // non-success response stops the save and shows the server message. A null
                        // result skips both and goes straight to save.
                        var result = sealBiz.CheckSealCar(this.txtCarTag.Text,true);
                        if (result != null)
                        {
                            if (result.code == PdaHttpStatus.SERVER_SUCCESS)
                            {
                                this.InitNextOrgCode(((dynamic)result.Data)["nextOrgCode"].ToString());
                            }
                            else {
                                Sounder.Warning();
                                this.lblShowErrorMsg.Text = result.message;
                                return;
                            }
                        }
                        this.btnSave_Click(null, null);
                        this.txtScan.Text = string.Empty;
                        break;
                    case BarCodeType.CarNum://车牌号
                        this.txtPlateNo.Text = this.txtScan.Text.ToUpper();
                        this.txtScan.Text = string.Empty;
                        break;
                    case BarCodeType.LeadSeal://铅封号
                        // The first seal fills the back gate and the second fills the mid gate.
                        // Once both are filled, further seal scans are cleared without being
                        // stored.
                        if (string.IsNullOrEmpty(this.txtBackGate.Text)) //后门
                        {
                            this.txtBackGate.Text = this.txtScan.Text.ToUpper();
                        }
                        else if (string.IsNullOrEmpty(this.txtMidGate.Text)) //中门
                        {
                            this.txtMidGate.Text = this.txtScan.Text.ToUpper();
                        }
                        this.txtScan.Text = string.Empty;
                        break;
                    case BarCodeType.Org: //网点
                        {
                            // The Tag is set before the lookup and reset by either branch below.
                            this.txtNexOrg.Tag = this.txtScan.Text.ToUpper().Trim();
                            var org = OrgDataService.FindOrgByCode(this.txtScan.Text.ToUpper().Trim());
                            if (org != null)
                            {
                                this.txtNexOrg.Text = this.txtScan.Text.ToUpper().Trim();
                                this.txtNexOrg.Tag = this.txtScan.Text.ToUpper().Trim();
                                this.txtNexOrgName.Text = org.Name;
                            }
                            else
                            {
                                this.txtNexOrg.Text = string.Empty;
                                this.txtNexOrg.Tag = null;
                                this.txtNexOrgName.Text = string.Empty;
                                Sounder.Warning();
                                this.lblShowErrorMsg.Text = "下一网点不存在";
                                return;
                            }
                            this.txtScan.Text = string.Empty;
                            break;
                        }
                    case BarCodeType.Default: //无法识别
                        Sounder.Warning();
                        this.lblShowErrorMsg.Text = "条码错误";
                        this.txtScan.SelectAll();
                        break;
                    default:
                        Sounder.Warning();
                        this.lblShowErrorMsg.Text = "页面无此对应条码";
                        this.txtScan.SelectAll();
                        break;
                }
            }
        }

        /// <summary>
        /// Autocomplete pick. Code and name are taken from the StationInfo together, with triggers
        /// turned off around the assignments. This is the only place the lock checkbox is enabled.
        /// </summary>
        private void txtNexOrg_ItemSelected(object obj)
        {
            var item = obj as StationInfo;
            if (item != null)
            {
                this.txtNexOrg.TriggersEnabled = false;
                this.txtNexOrg.Tag = item.Code;
                this.txtNexOrg.Text = item.Code;
                this.txtNexOrgName.Text = item.Name;
                this.txtNexOrg.TriggersEnabled = true;
                this.chkLockOrg.Enabled = true;
            }
        }

        /// <summary>
        /// Emptying the next-site box drops the stored code and name and releases the lock, so
        /// Clear will reset the site again.
        /// </summary>
        private void txtNexOrg_EditValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtNexOrg.Text.Trim()))
            {
                this.txtNexOrg.Tag = null;
                this.txtNexOrgName.Text = string.Empty;
                this.chkLockOrg.Checked = false;
                this.chkLockOrg.Enabled = false;
            }
        }
        #region
        /// <summary>
        /// A station chosen in the dialog fills code and name and checks the lock box. It does not
        /// change the lock box's Enabled state.
        /// </summary>
        private void btnSelectStation_Click(object sender, EventArgs e)
        {
            using (NORRAREL.SubSystem.Mdm.Client.FrmStationList frm = new NORRAREL.SubSystem.Mdm.Client.FrmStationList())
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    this.txtNexOrg.Text = frm.StationCode;
                    this.txtNexOrgName.Text = frm.StationName;
                    this.chkLockOrg.Checked = true;
                }
            }
        }
        #endregion
        /// <summary>
        /// KeyPreview is on, so Enter or Escape released anywhere on the form sends focus back to
        /// the scan box, ready for the next scan.
        /// </summary>
        private void FrmSealCar_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    this.txtScan.Focus();
                    break;
                case Keys.Escape:
                    this.txtScan.Focus();
                    break;
            }
        }

        /// <summary>
        /// On leaving the box, a code that master data cannot name is wiped together with the name.
        /// Because of this, a typed site code must exist before validation can pass.
        /// </summary>
        private void txtNexOrg_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtNexOrg.Text.Trim()) && string.IsNullOrEmpty(OrgDataService.FindOrgName(this.txtNexOrg.Text)))
            {
                this.txtNexOrg.Text = null;
                this.txtNexOrgName.Text = null;
            }
        }

        /// <summary>
        /// Releases designer-created components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout: the vehicle group box, the scan box and message label, the counter
        /// panel, the button bar and the record grid. Grid columns bind by FieldName to
        /// StartCarInfo properties. The tag and site-name boxes are disabled, so they are filled
        /// only by scans and lookups. The line-frequency editor and its labels are hidden.
        /// KeyPreview and the Load, FormClosed and KeyUp handlers are wired here as well.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.lueUploadStatus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.getFocusChangeColorProvider1 = new NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider();
            this.txtNexOrg = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.txtNexOrgName = new DevExpress.XtraEditors.TextEdit();
            this.txtScan = new DevExpress.XtraEditors.TextEdit();
            this.txtCarTag = new DevExpress.XtraEditors.TextEdit();
            this.chkLockOrg = new DevExpress.XtraEditors.CheckEdit();
            this.txtPlateNo = new DevExpress.XtraEditors.TextEdit();
            this.txtBackGate = new DevExpress.XtraEditors.TextEdit();
            this.txtMidGate = new DevExpress.XtraEditors.TextEdit();
            this.txtLineFreq = new DevExpress.XtraEditors.LookUpEdit();
            this.plcTop = new DevExpress.XtraEditors.PanelControl();
            this.lblVioceLayed = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bindingSource1 = new System.Windows.Forms.BindingSource();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCarTag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNextOrg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCarStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUploadStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUploadTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.lblShowErrorMsg = new DevExpress.XtraEditors.LabelControl();
            this.grpCarSignInfo = new DevExpress.XtraEditors.GroupControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.label5 = new System.Windows.Forms.Label();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new System.Windows.Forms.Label();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new System.Windows.Forms.Label();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblDesOrg = new DevExpress.XtraEditors.LabelControl();
            this.btnSelectStation = new DevExpress.XtraEditors.SimpleButton();
            this.lblScan = new DevExpress.XtraEditors.LabelControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.lblScannedNo = new DevExpress.XtraEditors.LabelControl();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.lueUploadStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNexOrg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNexOrgName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockOrg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlateNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackGate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMidGate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineFreq.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plcTop)).BeginInit();
            this.plcTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpCarSignInfo)).BeginInit();
            this.grpCarSignInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // lueUploadStatus
            // 
            this.lueUploadStatus.AutoHeight = false;
            this.lueUploadStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueUploadStatus.Name = "lueUploadStatus";
            // 
            // txtNexOrg
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtNexOrg, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtNexOrg.ItemCount = 0;
            this.txtNexOrg.Location = new System.Drawing.Point(90, 134);
            this.txtNexOrg.Name = "txtNexOrg";
            this.txtNexOrg.PopupOffset = new System.Drawing.Point(12, 0);
            this.txtNexOrg.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.txtNexOrg.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtNexOrg.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Minus, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.txtNexOrg.SelectAll = false;
            this.txtNexOrg.SelectItem = null;
            this.txtNexOrg.SelectValue = null;
            this.txtNexOrg.Size = new System.Drawing.Size(235, 20);
            this.txtNexOrg.TabIndex = 3;
            this.txtNexOrg.TriggersEnabled = true;
            this.txtNexOrg.ItemSelected += new System.Action<object>(this.txtNexOrg_ItemSelected);
            this.txtNexOrg.EditValueChanged += new System.EventHandler(this.txtNexOrg_EditValueChanged);
            this.txtNexOrg.Leave += new System.EventHandler(this.txtNexOrg_Leave);
            // 
            // txtNexOrgName
            // 
            this.txtNexOrgName.Enabled = false;
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtNexOrgName, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtNexOrgName.Location = new System.Drawing.Point(376, 134);
            this.txtNexOrgName.Name = "txtNexOrgName";
            this.txtNexOrgName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.txtNexOrgName.Properties.Appearance.Options.UseBackColor = true;
            this.txtNexOrgName.Size = new System.Drawing.Size(235, 20);
            this.txtNexOrgName.TabIndex = 0;
            // 
            // txtScan
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtScan, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtScan.Location = new System.Drawing.Point(96, 266);
            this.txtScan.Name = "txtScan";
            this.txtScan.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtScan.Properties.Appearance.Options.UseFont = true;
            this.txtScan.Properties.AutoHeight = false;
            this.txtScan.Size = new System.Drawing.Size(430, 40);
            this.txtScan.TabIndex = 51;
            this.txtScan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtScan_KeyDown);
            // 
            // txtCarTag
            // 
            this.txtCarTag.Enabled = false;
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtCarTag, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtCarTag.Location = new System.Drawing.Point(90, 43);
            this.txtCarTag.Name = "txtCarTag";
            this.txtCarTag.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.txtCarTag.Properties.Appearance.Options.UseBackColor = true;
            this.txtCarTag.Size = new System.Drawing.Size(235, 20);
            this.txtCarTag.TabIndex = 72;
            // 
            // chkLockOrg
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.chkLockOrg, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.chkLockOrg.Location = new System.Drawing.Point(620, 134);
            this.chkLockOrg.Name = "chkLockOrg";
            this.chkLockOrg.Properties.Caption = "锁定";
            this.chkLockOrg.Size = new System.Drawing.Size(43, 19);
            this.chkLockOrg.TabIndex = 73;
            // 
            // txtPlateNo
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtPlateNo, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtPlateNo.Location = new System.Drawing.Point(397, 43);
            this.txtPlateNo.Name = "txtPlateNo";
            this.txtPlateNo.Size = new System.Drawing.Size(214, 20);
            this.txtPlateNo.TabIndex = 77;
            // 
            // txtBackGate
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtBackGate, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtBackGate.Location = new System.Drawing.Point(90, 88);
            this.txtBackGate.Name = "txtBackGate";
            this.txtBackGate.Size = new System.Drawing.Size(235, 20);
            this.txtBackGate.TabIndex = 80;
            // 
            // txtMidGate
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtMidGate, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtMidGate.Location = new System.Drawing.Point(397, 88);
            this.txtMidGate.Name = "txtMidGate";
            this.txtMidGate.Size = new System.Drawing.Size(214, 20);
            this.txtMidGate.TabIndex = 82;
            // 
            // txtLineFreq
            // 
            this.txtLineFreq.EditValue = "";
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtLineFreq, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtLineFreq.Location = new System.Drawing.Point(90, 178);
            this.txtLineFreq.Name = "txtLineFreq";
            this.txtLineFreq.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtLineFreq.Size = new System.Drawing.Size(235, 20);
            this.txtLineFreq.TabIndex = 85;
            this.txtLineFreq.Visible = false;
            // 
            // plcTop
            // 
            this.plcTop.Controls.Add(this.lblVioceLayed);
            this.plcTop.Controls.Add(this.panelControl1);
            this.plcTop.Controls.Add(this.panelControl2);
            this.plcTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plcTop.Location = new System.Drawing.Point(0, 0);
            this.plcTop.Name = "plcTop";
            this.plcTop.Size = new System.Drawing.Size(1125, 716);
            this.plcTop.TabIndex = 7;
            // 
            // lblVioceLayed
            // 
            this.lblVioceLayed.Appearance.Font = new System.Drawing.Font("Tahoma", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVioceLayed.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.lblVioceLayed.Location = new System.Drawing.Point(736, 268);
            this.lblVioceLayed.Name = "lblVioceLayed";
            this.lblVioceLayed.Size = new System.Drawing.Size(0, 42);
            this.lblVioceLayed.TabIndex = 52;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.panelControl3);
            this.panelControl1.Controls.Add(this.panelControl4);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(2, 333);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1121, 381);
            this.panelControl1.TabIndex = 50;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.gridControl1);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(2, 54);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1117, 325);
            this.panelControl3.TabIndex = 6;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bindingSource1;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lueUploadStatus});
            this.gridControl1.Size = new System.Drawing.Size(1117, 325);
            this.gridControl1.TabIndex = 16;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCarTag,
            this.colNextOrg,
            this.colCarStart,
            this.colUploadStatus,
            this.colRemark,
            this.colUploadTime});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridView1.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView1_SelectionChanged);
            // 
            // colCarTag
            // 
            this.colCarTag.Caption = "车签号";
            this.colCarTag.FieldName = "WaybillNo";
            this.colCarTag.Name = "colCarTag";
            this.colCarTag.Visible = true;
            this.colCarTag.VisibleIndex = 1;
            this.colCarTag.Width = 160;
            // 
            // colNextOrg
            // 
            this.colNextOrg.Caption = "下一网点";
            this.colNextOrg.FieldName = "NextOrgName";
            this.colNextOrg.Name = "colNextOrg";
            this.colNextOrg.Visible = true;
            this.colNextOrg.VisibleIndex = 3;
            this.colNextOrg.Width = 160;
            // 
            // colCarStart
            // 
            this.colCarStart.Caption = "封车时间";
            this.colCarStart.FieldName = "CreateTime";
            this.colCarStart.Name = "colCarStart";
            this.colCarStart.Visible = true;
            this.colCarStart.VisibleIndex = 2;
            this.colCarStart.Width = 140;
            // 
            // colUploadStatus
            // 
            this.colUploadStatus.Caption = "状态";
            this.colUploadStatus.ColumnEdit = this.lueUploadStatus;
            this.colUploadStatus.FieldName = "UploadStatus";
            this.colUploadStatus.Name = "colUploadStatus";
            this.colUploadStatus.Visible = true;
            this.colUploadStatus.VisibleIndex = 4;
            this.colUploadStatus.Width = 120;
            // 
            // colRemark
            // 
            this.colRemark.Caption = "提示/警告信息";
            this.colRemark.FieldName = "UploadResult";
            this.colRemark.Name = "colRemark";
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 6;
            this.colRemark.Width = 140;
            // 
            // colUploadTime
            // 
            this.colUploadTime.Caption = "上传时间";
            this.colUploadTime.FieldName = "UploadTime";
            this.colUploadTime.Name = "colUploadTime";
            this.colUploadTime.Visible = true;
            this.colUploadTime.VisibleIndex = 5;
            this.colUploadTime.Width = 140;
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.btnSave);
            this.panelControl4.Controls.Add(this.btnDelete);
            this.panelControl4.Controls.Add(this.btnCancel);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(2, 2);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(1117, 52);
            this.panelControl4.TabIndex = 7;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(226, 15);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "确认封车(F1)";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(30, 15);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "删除(F3)";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(125, 15);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消(F5)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.panelControl7);
            this.panelControl2.Controls.Add(this.grpCarSignInfo);
            this.panelControl2.Controls.Add(this.lblScan);
            this.panelControl2.Controls.Add(this.txtScan);
            this.panelControl2.Controls.Add(this.panelControl6);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(2, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1121, 331);
            this.panelControl2.TabIndex = 53;
            // 
            // panelControl7
            // 
            this.panelControl7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl7.Controls.Add(this.lblShowErrorMsg);
            this.panelControl7.Location = new System.Drawing.Point(546, 265);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(573, 65);
            this.panelControl7.TabIndex = 57;
            // 
            // lblShowErrorMsg
            // 
            this.lblShowErrorMsg.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShowErrorMsg.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblShowErrorMsg.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblShowErrorMsg.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblShowErrorMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShowErrorMsg.Location = new System.Drawing.Point(0, 0);
            this.lblShowErrorMsg.Name = "lblShowErrorMsg";
            this.lblShowErrorMsg.Size = new System.Drawing.Size(573, 0);
            this.lblShowErrorMsg.TabIndex = 53;
            // 
            // grpCarSignInfo
            // 
            this.grpCarSignInfo.Controls.Add(this.labelControl5);
            this.grpCarSignInfo.Controls.Add(this.txtLineFreq);
            this.grpCarSignInfo.Controls.Add(this.labelControl6);
            this.grpCarSignInfo.Controls.Add(this.label5);
            this.grpCarSignInfo.Controls.Add(this.txtMidGate);
            this.grpCarSignInfo.Controls.Add(this.labelControl4);
            this.grpCarSignInfo.Controls.Add(this.txtBackGate);
            this.grpCarSignInfo.Controls.Add(this.label4);
            this.grpCarSignInfo.Controls.Add(this.labelControl3);
            this.grpCarSignInfo.Controls.Add(this.txtPlateNo);
            this.grpCarSignInfo.Controls.Add(this.label2);
            this.grpCarSignInfo.Controls.Add(this.labelControl1);
            this.grpCarSignInfo.Controls.Add(this.label1);
            this.grpCarSignInfo.Controls.Add(this.chkLockOrg);
            this.grpCarSignInfo.Controls.Add(this.txtCarTag);
            this.grpCarSignInfo.Controls.Add(this.label3);
            this.grpCarSignInfo.Controls.Add(this.labelControl2);
            this.grpCarSignInfo.Controls.Add(this.txtNexOrgName);
            this.grpCarSignInfo.Controls.Add(this.lblDesOrg);
            this.grpCarSignInfo.Controls.Add(this.btnSelectStation);
            this.grpCarSignInfo.Controls.Add(this.txtNexOrg);
            this.grpCarSignInfo.Location = new System.Drawing.Point(5, 5);
            this.grpCarSignInfo.Name = "grpCarSignInfo";
            this.grpCarSignInfo.Size = new System.Drawing.Size(670, 240);
            this.grpCarSignInfo.TabIndex = 49;
            this.grpCarSignInfo.Text = "车辆信息";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl5.Location = new System.Drawing.Point(20, 184);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(7, 14);
            this.labelControl5.TabIndex = 86;
            this.labelControl5.Text = "*";
            this.labelControl5.Visible = false;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            this.labelControl6.Location = new System.Drawing.Point(34, 180);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(48, 14);
            this.labelControl6.TabIndex = 84;
            this.labelControl6.Text = "线路频次";
            this.labelControl6.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(17, 94);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 14);
            this.label5.TabIndex = 83;
            this.label5.Text = "*";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            this.labelControl4.Location = new System.Drawing.Point(339, 91);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(48, 14);
            this.labelControl4.TabIndex = 81;
            this.labelControl4.Text = "中门铅封";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(23, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 14);
            this.label4.TabIndex = 79;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            this.labelControl3.Location = new System.Drawing.Point(34, 91);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 78;
            this.labelControl3.Text = "后门铅封";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(327, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 14);
            this.label2.TabIndex = 76;
            this.label2.Text = "*";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            this.labelControl1.Location = new System.Drawing.Point(342, 46);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 75;
            this.labelControl1.Text = "车辆条码";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(17, 140);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 14);
            this.label1.TabIndex = 74;
            this.label1.Text = "*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(17, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 14);
            this.label3.TabIndex = 71;
            this.label3.Text = "*";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            this.labelControl2.Location = new System.Drawing.Point(34, 46);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 64;
            this.labelControl2.Text = "车签号码";
            // 
            // lblDesOrg
            // 
            this.lblDesOrg.Appearance.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            this.lblDesOrg.Location = new System.Drawing.Point(34, 137);
            this.lblDesOrg.Name = "lblDesOrg";
            this.lblDesOrg.Size = new System.Drawing.Size(48, 14);
            this.lblDesOrg.TabIndex = 12;
            this.lblDesOrg.Text = "下一网点";
            // 
            // btnSelectStation
            // 
            this.btnSelectStation.Location = new System.Drawing.Point(333, 134);
            this.btnSelectStation.Name = "btnSelectStation";
            this.btnSelectStation.Size = new System.Drawing.Size(34, 20);
            this.btnSelectStation.TabIndex = 0;
            this.btnSelectStation.Text = "选择";
            this.btnSelectStation.Click += new System.EventHandler(this.btnSelectStation_Click);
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
            this.panelControl6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl6.Controls.Add(this.labelControl9);
            this.panelControl6.Controls.Add(this.lblScannedNo);
            this.panelControl6.Location = new System.Drawing.Point(681, 5);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(435, 240);
            this.panelControl6.TabIndex = 8;
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl9.Location = new System.Drawing.Point(20, 40);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(144, 31);
            this.labelControl9.TabIndex = 65;
            this.labelControl9.Text = "已扫描（件）";
            // 
            // lblScannedNo
            // 
            this.lblScannedNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScannedNo.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblScannedNo.Location = new System.Drawing.Point(22, 82);
            this.lblScannedNo.Name = "lblScannedNo";
            this.lblScannedNo.Size = new System.Drawing.Size(18, 39);
            this.lblScannedNo.TabIndex = 22;
            this.lblScannedNo.Text = "0";
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            // 
            // FrmSealCar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1125, 716);
            this.Controls.Add(this.plcTop);
            this.KeyPreview = true;
            this.Name = "FrmSealCar";
            this.Text = "封车扫描";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSealCar_FormClosed);
            this.Load += new System.EventHandler(this.FrmSealCar_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmSealCar_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.lueUploadStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNexOrg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNexOrgName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockOrg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlateNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackGate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMidGate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineFreq.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plcTop)).EndInit();
            this.plcTop.ResumeLayout(false);
            this.plcTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpCarSignInfo)).EndInit();
            this.grpCarSignInfo.ResumeLayout(false);
            this.grpCarSignInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.panelControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
