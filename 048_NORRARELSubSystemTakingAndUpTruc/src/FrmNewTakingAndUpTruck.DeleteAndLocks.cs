/*
 * Handles three jobs on the combined pickup and truck-loading screen: deleting scan records,
 * checking the pickup-truck import inputs, and the lock checkboxes on the entry fields.
 * GetServerData copies the server's check result into a scan record, but only into fields whose
 * lock box is cleared. Deleting takes one of three paths: a selected grid row, a waybill number
 * found in the local store, or a delete sent straight to the server. Local deletes also remove
 * matching entries from TakingAndUpTruckInfoList and lower scannedNumTotal while holding syncObj.
 * The lock handlers clear a lock when its field is emptied, clear codes that master data does not
 * know, and BuildSwitch packs the lock states into SwitchFlag.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Service.Contract.Model;
using System.Collections.Generic;
using NORRAREL.SecurityCenter.Core.Security;
using NORRAREL.SubSystem.Service.Contract;

namespace NORRAREL.SubSystem.TakingAndUpTruck
{
    public partial class FrmNewTakingAndUpTruck : FrmBase
    {
        /// <summary>
        /// 从服务器获取客户编码、目的网点、业务员编码
        /// </summary>
        private void GetServerData(BodyResponse<TakingCheckResult> result, OpRecordTakingAndUpTruckInfo takingInfo)
        {

            // Because of the null-conditional, a null Data skips all three blocks, and a blank or
            // whitespace value also leaves the record unchanged, so a locked or unanswered field
            // keeps whatever the record already held.
            if (!string.IsNullOrWhiteSpace(result.Data?.CustomerId) && !chkLockCustomer.Checked)
            {
                takingInfo.CustomerCode = result.Data.CustomerId;
                // The name is looked up from the code just assigned, so the record's code and name
                // always come from the same server value.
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
            // This is assigned on every call regardless of the lock boxes, so a null Data or a
            // missing yard code overwrites any earlier value with null.
            this.serverFirstYardCode = result.Data?.FirstYardCode;
        }

        #region 按键处理

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Escape moves focus back to the scan box, and F5 runs the same code as the cancel
            // button. The method still returns the base result rather than true, so these keys are
            // not marked as handled here.
            switch (keyData)
            {
                // 相当于换单
                case Keys.Escape:
                    this.txtScan.Focus();
                    break;
                // 相当于重置
                case Keys.F5:
                    btnCancel_Click(this.btnCancel, EventArgs.Empty);
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region 删除
        private void btnDelete_Click(object sender, EventArgs e)
        {

            // 验证系统时间与服务器的时间误差是否在允许范围内
            if (!Utils.TimeCheck(DateTime.Now, Framework.Client.CoreManager.CoreTime.SystemTime))
            {
                // When the local clock is too far from the server time, the method ends here
                // without setting any message itself.
                return;
            }
            try
            {
                // Either a typed waybill number or at least one selected grid row is required
                // before anything can be deleted.
                if (string.IsNullOrEmpty(this.txtScan.Text.ToUpper().Trim()) && this.grvDataList.GetSelectedRows().Length == 0)
                {
                    Sounder.Warning();
                    lblShowErrorMsg.Text = "请选择需要删除的数据!";
                    return;
                }
                // Only one row can be deleted per click, so a multi-row selection is rejected
                // before the confirmation prompt appears.
                if (this.grvDataList.GetSelectedRows().Length > 1)
                {
                    Sounder.Warning();
                    lblShowErrorMsg.Text = "每次只能删除一条数据!";
                    return;
                }
                if (Framework.Client.CoreManager.CommonUI.ShowQuestionMessageBox("你确定要删除该条记录吗？") != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }
                string responseMessage = "";

                OpRecordTakingAndUpTruckInfo takingAndUpTruckInfo = new OpRecordTakingAndUpTruckInfo();
                // A selected row takes priority over the typed text. In this branch the typed
                // number, if any, only serves as a cross-check against the row.
                if (this.grvDataList.GetSelectedRows().Length != 0) // 在曾经扫描过的列表里，选择删除
                {
                    int[] selectedRows = grvDataList.GetSelectedRows();
                    takingAndUpTruckInfo = this.grvDataList.GetRow(selectedRows[0]) as OpRecordTakingAndUpTruckInfo;

                    // GetRow returns object, so the as-cast gives null when the row is not a scan
                    // record, and the click then does nothing.
                    if (takingAndUpTruckInfo == null) return;
                    // Both sides are compared after uppercasing and trimming the input. For
                    // example, a typed "ab12 " is compared as "AB12".
                    if (!string.IsNullOrEmpty(this.txtScan.Text.ToUpper().Trim()) && this.txtScan.Text.ToUpper().Trim() != takingAndUpTruckInfo.WaybillNo)
                    {
                        Sounder.Failed();
                        lblShowErrorMsg.Text = "选择的数据与输入的数据不一致，不能删除!";
                        return;
                    }
                    // 查询本地库是否有删单数据
                    if (!takingAndUpTruckBiz.ExistWaybillNo(takingAndUpTruckInfo.WaybillNo))
                    {
                        Sounder.Failed();
                        lblShowErrorMsg.Text = "本地库数据不存在，不能删除！";
                        return;
                    }
                    // 删除标志
                    takingAndUpTruckInfo.AuxOpCode = "DELETE";
                    // 删除揽衣扫描本地库
                    if (!takingAndUpTruckBiz.DeleteOpRecordTakingAndUpTruck(takingAndUpTruckInfo, true, ref responseMessage))
                    {
                        Sounder.Failed();
                        lblShowErrorMsg.Text = responseMessage;
                        return;
                    }

                    Sounder.Success();
                    lblShowErrorMsg.Text = takingAndUpTruckInfo.WaybillNo + " 删除成功";

                    // The matches are copied with ToList so the loop below can remove them from
                    // the list without changing a sequence it is still reading. Every entry with
                    // the same waybill is removed and the counter drops once per entry, so two
                    // duplicates lower it by 2.
                    var dList = TakingAndUpTruckInfoList.Where(p => p.WaybillNo == takingAndUpTruckInfo.WaybillNo).ToList();
                    if (dList.Count > 0)
                    {
                        lock (syncObj)
                        {
                            foreach (var item in dList)
                            {
                                TakingAndUpTruckInfoList.Remove(item);
                                scannedNumTotal--;
                            }
                        }

                        // The binding source is reset first so the grid refresh and the counter
                        // label show the shortened list.
                        this.opTakingAndUpbindSource.ResetBindings(false);
                        grvTakingAndUpCarControl.RefreshDataSource();
                        this.lblScannedNo.Text = scannedNumTotal.ToString();
                        this.grvDataList.UnselectRow(0);
                    }
                }
                else // 输入单号后，点击删除
                {
                    // 先判断曾经有没有扫描过
                    var dataList = takingAndUpTruckBiz.OpRecordTakingAndUpTruckInfoList(this.txtScan.Text.ToUpper().Trim());
                    if (dataList != null && dataList.Count > 0)
                    {
                        takingAndUpTruckInfo = dataList[0];
                        takingAndUpTruckInfo.AuxOpCode = "DELETE";
                        if (!takingAndUpTruckBiz.DeleteOpRecordTakingAndUpTruck(takingAndUpTruckInfo, true, ref responseMessage))
                        {
                            Sounder.Failed();
                            lblShowErrorMsg.Text = responseMessage;
                            return;
                        }

                        Sounder.Success();
                        lblShowErrorMsg.Text = string.Format("{0} 删除成功", takingAndUpTruckInfo.WaybillNo);

                        var dList = TakingAndUpTruckInfoList.Where(p => p.WaybillNo == takingAndUpTruckInfo.WaybillNo).ToList();
                        if (dList.Count > 0)
                        {
                            lock (syncObj)
                            {
                                foreach (var item in dList)
                                {
                                    TakingAndUpTruckInfoList.Remove(item);
                                    scannedNumTotal--;
                                }
                            }

                            this.opTakingAndUpbindSource.ResetBindings(false);
                            this.lblScannedNo.Text = scannedNumTotal.ToString();
                            this.grvDataList.UnselectRow(0);
                        }
                    }
                    else // 扫描的数据,本地库没有缓存
                    {
                        // LDCode is the only barcode type refused here. Echo, Code128, WaybillNo
                        // and ContainerBaggingCode break out of the switch, and any type not named
                        // in the switch also falls through to the online delete.
                        BarCodeType barType = GetBarCodeType(this.txtScan.Text.ToUpper().Trim());
                        string errorMsg = string.Empty;
                        switch (barType)
                        {
                            case BarCodeType.Echo:
                            case BarCodeType.Code128:
                            case BarCodeType.WaybillNo:
                            case BarCodeType.ContainerBaggingCode:
                                break;
                            case BarCodeType.LDCode:
                                lblShowErrorMsg.Text = "不符合条码规则,不能删除！";
                                this.txtScan.SelectAll();
                                return;
                        }
                        // 本地库没有缓存,则直接提交服务器
                        string errorStr = string.Empty;
                        // This path only calls the server: the in-memory list, the grid and
                        // scannedNumTotal are left unchanged.
                        if (takingAndUpTruckBiz.DeleteTakingAndUpTruckOnline(this.txtScan.Text.ToUpper().Trim(), true, ref errorStr))
                        {
                            Sounder.Success();
                            lblShowErrorMsg.Text = this.txtScan.Text.ToUpper().Trim() + "删除成功";
                            // Selecting the whole text lets the next scan replace it without
                            // clearing the box first.
                            this.txtScan.SelectAll();
                        }
                        else
                        {
                            Sounder.Failed();
                            lblShowErrorMsg.Text = this.txtScan.Text.ToUpper().Trim() + "删除失败" + errorStr;
                            // 清除掉选中关键字
                            this.txtScan.SelectAll();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the steps above ends with a warning sound and is passed to
                // the shared UI exception handler instead of escaping the click handler.
                Sounder.Warning();
                CommonUI.HandleUIException(ex);
            }
        }
        #endregion

        #region 导入揽件车
        private void btnImportTaking_Click(object sender, EventArgs e)
        {
            // The checks run in a fixed order, and the first one that fails sets the message and
            // stops. The import dialog opens only if the tag, line, next branch and frequency all
            // pass.
            if (string.IsNullOrWhiteSpace(txtCarTag.Text))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = "车签号不能为空";
                return;
            }
            // The tag must parse as a CarSignNo barcode. Any other type, even a valid waybill
            // number, is refused.
            if (GetBarCodeType(txtCarTag.Text) != BarCodeType.CarSignNo)
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = "车签不合法，请换单";
                return;
            }
            if (string.IsNullOrWhiteSpace(txtLine.Text) || string.IsNullOrWhiteSpace(txtLineName.Text))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = "请选择线路";
                return;
            }

            // The typed line code must map, through master data, to exactly the name shown. This
            // catches a code that was edited after a name had been picked.
            if (LineDataService.FindLineNameByCode(txtLine.Text) != txtLineName.Text)
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = "线路编号与线路名称不匹配，请确认";
                return;
            }


            if (string.IsNullOrWhiteSpace(txtNexOrg.Text) || string.IsNullOrWhiteSpace(txtNexOrgName.Text))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = "请选择下一网点";
                return;
            }

            if (OrgDataService.FindOrgByCode(txtNexOrg.Text).Name != txtNexOrgName.Text)
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = "网点编号和网点名称不匹配";
                return;
            }

            // The placeholder prompt text counts as no frequency being chosen, just like an empty
            // box.
            if (txtLineFreq.Text == "请选择" || string.IsNullOrEmpty(txtLineFreq.Text))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = "请选择线路频次";
                return;
            }

            // The line code and truck tag are uppercased and trimmed. The frequency is taken from
            // EditValue, not the shown text. BuildMainRecord is the opposite of isHavingService.
            FrmTakingAndUpTruckImportArgs args = new FrmTakingAndUpTruckImportArgs
            {
                CarTagNo = this.txtCarTag.Text.Trim().ToUpper(),
                IsExtrack = chkExtraCar.Checked,
                LineFreqNo = this.txtLineFreq.EditValue?.ToString(),
                LineNo = this.txtLine.Text.Trim().ToUpper(),
                LineName = this.txtLineName.Text.Trim(),
                NextOrgCode = this.txtNexOrg.Text.Trim(),
                NextOrgName = this.txtNexOrgName.Text.Trim(),
                BuildMainRecord = !isHavingService
            };
            // Locked destination and clerk values are copied into the arguments. When a box is
            // unlocked, those argument fields are left unset.
            if (chkLockDesOrg.Checked)
            {
                args.DesOrgCode = this.txtDesOrgCode.Text.Trim();
                args.DesOrgName = this.txtDesOrgName.Text;
            }
            if (chkLockEmp.Checked)
            {
                args.EmpCode = this.txtEmpCode.Text.Trim();
                args.EmpName = this.txtEmpName.Text;
            }

            this.lblShowErrorMsg.Text = string.Empty;
            // 打开导入模态框
            using (FrmTakingAndUpTruckImport truck = new FrmTakingAndUpTruckImport(args))
            {
                this.lblShowErrorMsg.Text = string.Empty;
                truck.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                // ShowDialog blocks until the import dialog closes, and the using block then
                // disposes it.
                truck.ShowDialog();
            }
        }


        #endregion

        #region 锁定
        /// <summary>
        /// 目的网点txbox失去焦点事件
        /// </summary>
        private void txtDesOrgCode_Leave(object sender, EventArgs e)
        {
            // 输入目的网点编号后，检查是否与主数据匹配
            if (!string.IsNullOrEmpty(txtDesOrgCode.Text.Trim()) && string.IsNullOrEmpty(OrgDataService.FindOrgName(txtDesOrgCode.Text)))
            {
                // A code that master data cannot name is cleared together with its name field. The
                // emptied code then lets txtDesOrgCode_EditValueChanged uncheck the lock.
                txtDesOrgCode.Text = null;
                txtDesOrgName.Text = null;
            }
        }

        /// <summary>
        /// 目的网点txtbox值变化事件
        /// </summary>
        private void txtDesOrgCode_EditValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtDesOrgCode.Text))
            {
                // A lock cannot stay on an empty field. This keeps GetServerData free to fill the
                // destination again on the next scan.
                chkLockDesOrg.Checked = false;
            }
        }

        /// <summary>
        /// 业务员txtbox值变化事件
        /// </summary>
        private void txtEmpCode_EditValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtEmpCode.Text))
            {
                // Same rule for the clerk: emptying the code releases the clerk lock, so server
                // values can fill it again.
                chkLockEmp.Checked = false;
            }
        }

        /// <summary>
        /// 客户编号txbox值变化事件
        /// </summary>
        private void txtCustomer_EditValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtCustomer.Text))
            {
                // Emptying the customer code releases the customer lock, which GetServerData reads
                // before overwriting the customer fields.
                chkLockCustomer.Checked = false;
            }
        }

        /// <summary>
        ///  目的包装箱txbox值变化事件
        /// </summary>
        private void txtInputWeigh_EditValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtInputWeigh.Text))
            {
                // The package lock is tied to txtInputWeigh: blanking that box unchecks
                // chkLockPkg.
                chkLockPkg.Checked = false;
            }
        }


        /// <summary>
        /// 业务员txtbox失去焦点事件
        /// </summary>
        private void txtEmpCode_Leave(object sender, EventArgs e)
        {
            // 输入业务员编号后，检查是否与主数据匹配
            if (!string.IsNullOrEmpty(txtEmpCode.Text.Trim()) && string.IsNullOrEmpty(UserDataService.FindUserNameByCode(txtEmpCode.Text)))
            {
                // An unknown clerk code is wiped together with its name, so no unmatched code
                // stays in the box when focus leaves.
                txtEmpCode.Text = null;
                txtEmpName.Text = null;
            }
        }

        /// <summary>
        /// 客户txtbox失去焦点事件
        /// </summary>
        private void txtCustomer_Leave(object sender, EventArgs e)
        {
            // 输入客户编号后，检查是否与主数据匹配
            if (!string.IsNullOrEmpty(txtCustomer.Text.Trim()) && string.IsNullOrEmpty(CustomerService.FindSendCustomerNameByCode(txtCustomer.Text)))
            {
                // An unknown customer code is wiped together with its name, so the field goes back
                // to empty instead of holding an unmatched code.
                txtCustomer.Text = null;
                txtCustomerName.Text = null;
            }
        }

        /// <summary>
        /// 构造锁定状态
        /// </summary>
        private void BuildSwitch()
        {
            // The flag is four characters: package lock, destination lock, clerk lock, then a
            // fixed 0. For example, package and clerk locked with destination unlocked gives
            // "1010".
            string s1 = chkLockPkg.Checked ? "1" : "0";
            string s2 = chkLockDesOrg.Checked ? "1" : "0";
            string s3 = chkLockEmp.Checked ? "1" : "0";

            SwitchFlag = $"{s1}{s2}{s3}0";
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only when disposing is true, and the
            // base class always gets the call afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
