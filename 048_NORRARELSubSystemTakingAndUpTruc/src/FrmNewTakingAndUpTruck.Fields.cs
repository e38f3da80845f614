/*
 * Drives the field handling of a combined collect-and-load scanning form. Line, next stop,
 * destination, courier and customer fields are filled from autocomplete lists or modal pickers,
 * checked when they lose focus, and locked through check boxes that call BuildSwitch. Picking a
 * line fills the line frequency list and sets a default next stop from the line's sections through
 * InitNextOrg. Before a parcel is accepted, CheckActivedMaterial asks the server about the bill
 * number, maps each reply code to a sound and a message, and on success runs the material check
 * and copies server data into the record. Weight comes from the scale helper and the typed-in
 * field, and the cancel button resets the line fields, flags and locks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Model;
using NORRAREL.SubSystem.Mdm.Service;
using NORRAREL.SubSystem.Service.Contract.Model;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using System.Diagnostics;
using NORRAREL.SubSystem.BaseSetting;


namespace NORRAREL.SubSystem.TakingAndUpTruck
{
    public partial class FrmNewTakingAndUpTruck : FrmBase
    {
        #region private method

       /// <summary>
       /// 选择线路
       /// </summary>
       /// <param name="obj"></param>
        private void txtLine_ItemSelected(object obj)
        {
            // Anything that is not a LineInfo is ignored. The code box and its Tag both get
            // LineNo, TriggersEnabled is off while the text and name are written, and then the
            // frequency list and the default next stop are rebuilt from lineNo.
            LineInfo lineInfo = obj as LineInfo;
            if (lineInfo != null)
            {
                txtLine.TriggersEnabled = false;
                txtLine.Tag = lineInfo.LineNo;
                txtLine.Text = lineInfo.LineNo;
                txtLineName.Text = lineInfo.LineName;
                txtLine.TriggersEnabled = true;
                MdmLookUpEditHelper.InitLineFrequency(txtLineFreq, lineInfo.lineNo, true);
                InitNextOrg(lineInfo.lineNo);
            }
        }

        /// <summary>
        /// 线路编号变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtLine_EditValueChanged(object sender, EventArgs e)
        {
            // A code that is empty after trimming clears the Tag and the name. Any other text
            // reruns InitNextOrg with the upper-cased code, even for text still being typed, which
            // overwrites the next stop whenever that text names a line with sections.
            if (string.IsNullOrEmpty(txtLine.Text.ToUpper().Trim()))
            {
                txtLine.Tag = null;
                txtLineName.Text = string.Empty;
            }
            else
                InitNextOrg(txtLine.Text.ToUpper().Trim());
        }

        /// <summary>
        /// 目的地网点编号变更时，同时设置目的地网点名称为空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNexOrg_EditValueChanged(object sender, EventArgs e)
        {
            // Only the empty case is handled here: the Tag and name are cleared. A changed
            // non-empty code keeps the old name until txtNexOrg_Leave compares them.
            if (string.IsNullOrEmpty(txtNexOrg.Text.ToUpper().Trim()))
            {
                txtNexOrg.Tag = null;
                txtNexOrgName.Text = string.Empty;
            }

        }
        

        /// <summary>
        /// 目的地网点发生变动
        /// </summary>
        /// <param name="obj"></param>
        private void txtNexOrg_ItemSelected(object obj)
        {
            // Follows the same pattern as the line picker: Code goes to both Text and Tag and Name
            // goes to the name box, with TriggersEnabled off during the writes.
            StationInfo sectionInfo = obj as StationInfo;
            if (sectionInfo != null)
            {
                txtNexOrg.TriggersEnabled = false;
                txtNexOrg.Tag = sectionInfo.Code;
                txtNexOrg.Text = sectionInfo.Code;
                txtNexOrgName.Text = sectionInfo.Name;
                txtNexOrg.TriggersEnabled = true;
            }
        }

        /// <summary>
        /// 是否可发件
        /// </summary>
        /// <param name="stationCode"></param>
        /// <returns></returns>
        private bool IsCannotSend(string stationCode)
        {
            // Returns true only when the station's IsStopSend is exactly "Y". Any other value,
            // including lower-case "y" or null, counts as able to send.
            StationInfo stationInfo = OrgDataService.FindOrgByCode(stationCode);
            if (stationInfo != null && stationInfo.IsStopSend == "Y")
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 车签号回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCarTag_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key is checked. An empty tag and a tag whose barcode type is not
            // 集包条码 give the same warning, but only the wrong-type case moves focus back to the
            // field. A valid tag does nothing here.
            if (e.KeyCode == Keys.Return)
            {
                if (string.IsNullOrEmpty(txtCarTag.Text))
                {
                    Sounder.Warning();
                    lblShowErrorMsg.Text = "车签号不正确";
                    return;
                }
                if (GetBarCodeType(txtCarTag.Text) != BarCodeType.集包条码)
                {
                    Sounder.Warning();
                    lblShowErrorMsg.Text = "车签号不正确";
                    txtCarTag.Focus();
                }
            }
        }

       

        /// <summary>
        /// 取消按钮按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clears the car tag, bar code, line and next-stop fields, including the Tags that the
            // pickers set. The frequency list is re-initialised with an empty line number, and
            // focus goes back to the scan box.
            txtCarTag.Text = null;
            txtBarCode.Text = null;
            txtLine.Text = null;
            txtLine.Tag = null;
            txtLineName.Text = null;
            txtNexOrg.Text = null;
            txtNexOrg.Tag = null;
            txtNexOrgName.Text = null;
            MdmLookUpEditHelper.InitLineFrequency(txtLineFreq, string.Empty, true);
            txtScan.Text = null;
            txtScan.Focus();
            // Re-enables the tag, line, frequency, next-stop and extra-car controls and both
            // picker buttons so that a new truck can be set up. isHavingService goes back to
            // false, and extraFlag goes back to "0" to match the unchecked extra-car box.
            txtCarTag.Enabled = txtLine.Enabled = btnSelectLine.Enabled = btnSelectStation.Enabled = txtLineFreq.Enabled = txtNexOrg.Enabled =chkExtraCar.Enabled= true;
            lblShowErrorMsg.Text = null;
            isHavingService = false;
            chkExtraCar.Checked=false;
            chkExtraCar.Enabled = true;
            extraFlag = "0";
        }

        /// <summary>
        /// 目的地网点失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNexOrg_Leave(object sender, EventArgs e)
        {
            // An empty code is left alone. A known code whose name differs from the name box only
            // warns and keeps both values, while an unknown code clears both boxes without any
            // message.
            if (string.IsNullOrEmpty(txtNexOrg.Text))
                return;
            StationInfo sectionInfo = OrgDataService.FindOrgByCode(txtNexOrg.Text);
            if (sectionInfo != null)
            {
                if (sectionInfo.Name != txtNexOrgName.Text)
                {
                    Sounder.Warning();
                    lblShowErrorMsg.Text = "网点编号与网点名称不匹配，请确认";
                }
            }
            else
            {
                txtNexOrg.Text = null;
                txtNexOrgName.Text = null;
            }
           
        }

        /// <summary>
        /// 线路失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtLine_Leave(object sender, EventArgs e)
        {
            // Unlike the next-stop check, a name mismatch here warns and clears both the code and
            // the name, so the operator has to enter the line again.
            if (string.IsNullOrEmpty(txtLine.Text))
                return;
            if (LineDataService.FindLineNameByCode(txtLine.Text) != txtLineName.Text)
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = "线路编号与线路名称不匹配，请确认";
                txtLine.Text = null;
                txtLineName.Text = null;
            }
          
        }

        /// <summary>
        /// 选择目的网点按关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectStation_Click(object sender, EventArgs e)
        {
            // The station list is opened with the line number, so a line is required first.
            // InitNextOrg runs before the dialog to refresh the default next stop and its
            // autocomplete. A station picked in the dialog then overrides that default, and a null
            // result leaves the default in place.
            if (string.IsNullOrEmpty(txtLine.Text))
            {
                lblShowErrorMsg.Text = "请先选择线路";
                return;
            }
            InitNextOrg(txtLine.Text.ToUpper().Trim());
            StationInfo station = FrmStationList.ShowStationByLineNo(txtNexOrg, txtLine.Text.ToUpper().Trim());
            if (station != null)
            {
                this.txtNexOrg.Text = station.Code;
                this.txtNexOrg.Tag = station.Code;
                this.txtNexOrgName.Text = station.Name;
            }
              
            
          
        }

        private void gridView1_RowClick(object sender, RowClickEventArgs e)
        {
            // Each row click unselects every row that is selected at that moment in grvDataList.
            foreach (int i in this.grvDataList.GetSelectedRows())
            {
                this.grvDataList.UnselectRow(i);
            }
        }

        /// <summary>
        /// 选择线路按钮按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectLine_Click(object sender, EventArgs e)
        {
            // A null result from ShowLine leaves every field as it was. Otherwise the same steps
            // as txtLine_ItemSelected run: name, code, Tag, frequency list and default next stop.
            LineInfo lineInfo = FrmLineList.ShowLine(txtLine);
            if (lineInfo != null)
            {
                this.txtLineName.Text = lineInfo.LineName;
                this.txtLine.Text = lineInfo.LineNo;
                this.txtLine.Tag = lineInfo.LineNo;
                MdmLookUpEditHelper.InitLineFrequency(txtLineFreq, lineInfo.lineNo, true);
                InitNextOrg(lineInfo.lineNo);
            }
        }

        /// <summary>
        /// 若只有一个目的地网点，默认为目的地网点
        /// </summary>
        /// <param name="lineNo"></param>
        private void InitNextOrg(string lineNo)
        {
            // The code does not check that there is only one section: whenever the line has at
            // least one, the first section's endOrgCode becomes the next stop. For example, a line
            // with sections ending at A and then B gets A. The Tag is not set here, and the name
            // is filled only when the org is found. A null line number, or a null or empty section
            // list, leaves all fields unchanged.
            if (lineNo != null)
            {
                IList<LineSectionInfo> list = LineDataService.FindSectionListByLineNo(lineNo);
                if (list != null && list.Count > 0)
                {
                    this.txtNexOrg.Text = list[0].endOrgCode;
                    var nextOrg = OrgDataService.FindOrgByCode(list[0].endOrgCode);
                    if (nextOrg != null)
                    {
                        this.txtNexOrgName.Text = nextOrg.Name;
                    }
                    // Re-initialises the next-stop autocomplete for this line number, and only
                    // runs when the line has sections.
                    MdmAutoCompleteHelper.InitSectionByLineNOAutoComplete(txtNexOrg, lineNo);                    
                }
            }
        }

        /// <summary>
        /// ESC事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmNewUpTruck_KeyUp(object sender, KeyEventArgs e)
        {
            // When this handler receives Escape, focus returns to the scan box. All other keys are
            // ignored.
            switch (e.KeyCode)    //监听按键值
            {
                case Keys.Escape:
                    txtScan.Focus();
                    break;
                default:
                    break;

            }
        }

        /// <summary>
        /// 自动填充初始化
        /// </summary>
        private void Init()
        {
            //设置 目的地自动填充数据格式
            MdmAutoCompleteHelper.InitStationAutoComplete(this.txtDesOrgCode);

            //设置 揽件员自动填充数据格式
            MdmAutoCompleteHelper.InitStationUserAutoComplete(this.txtEmpCode);

            //设置 客户自动填充数据格式
            MdmAutoCompleteHelper.InitSendCustomerAutoComplete(this.txtCustomer);
        }

        /// <summary>
        /// 选择目的地网点触发
        /// </summary>
        /// <param name="obj"></param>
        private void txtDesOrgCode_ItemSelected(object obj)
        {
            try
            {
                // Picking a destination fills the code and the name, then moves focus to the scan
                // box so scanning can continue without a click. Any exception plays the failure
                // sound and goes to the shared UI handler instead of escaping the event.
                StationInfo stationInfo = obj as StationInfo;
                if (stationInfo != null)
                {
                    this.txtDesOrgCode.TriggersEnabled = false;
                    this.txtDesOrgCode.Text = stationInfo.Code;
                    this.txtDesOrgName.Text = stationInfo.Name;
                    this.txtDesOrgCode.TriggersEnabled = true;
                    this.txtScan.Focus();
                }
            }
            catch (System.Exception ex)
            {
                Sounder.Failed();
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 选择揽件员自动填充下拉条目回传方法
        /// </summary>
        /// <param name="obj"></param>
        private void txtEmpCode_ItemSelected(object obj)
        {
            try
            {
                // Uses the same flow for the courier: code and name come from the EmployeeInfo,
                // triggers are off during the writes, and focus goes back to the scan box.
                EmployeeInfo empInfo = obj as EmployeeInfo;
                if (empInfo != null)
                {
                    this.txtEmpCode.TriggersEnabled = false;
                    this.txtEmpCode.Text = empInfo.Code;
                    this.txtEmpName.Text = empInfo.Name;

                    this.txtEmpCode.TriggersEnabled = true;
                    this.txtScan.Focus();
                }
            }
            catch (System.Exception ex)
            {
                Sounder.Failed();
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 选择客户自动填充下拉条目回传方法
        /// </summary>
        /// <param name="obj"></param>
        private void txtCustomer_ItemSelected(object obj)
        {
            try
            {
                // Uses the same flow for the customer, taking code and name from the CustomerInfo.
                CustomerInfo customerInfo = obj as CustomerInfo;
                if (customerInfo != null)
                {
                    this.txtCustomer.TriggersEnabled = false;
                    this.txtCustomer.Text = customerInfo.Code;
                    this.txtCustomerName.Text = customerInfo.Name;

                    this.txtCustomer.TriggersEnabled = true;
                    this.txtScan.Focus();
                }
            }
            catch (System.Exception ex)
            {
                Sounder.Failed();
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 选择目的地网点弹出窗口事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectDesOrg_Click(object sender, EventArgs e)
        {
            // The picker is modal and is disposed by the using block. Only an OK result copies
            // StationCode and StationName, and any other result leaves the destination untouched.
            using (FrmStationList frmStation = new FrmStationList())
            {
                frmStation.StartPosition = FormStartPosition.CenterScreen;
                frmStation.ShowDialog();
                if (frmStation.DialogResult == DialogResult.OK)
                {
                    this.txtDesOrgCode.Text = frmStation.StationCode;
                    this.txtDesOrgName.Text = frmStation.StationName;
                    this.txtScan.Focus();
                }
            }
        }

        /// <summary>
        /// 选择揽件员下拉条目方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectEmp_Click(object sender, EventArgs e)
        {
            // Only an OK result copies the picked code and name into the courier fields.
            using (FrmUserList frmUserInfo = new FrmUserList())
            {
                frmUserInfo.StartPosition = FormStartPosition.CenterScreen;
                frmUserInfo.ShowDialog();
                if (frmUserInfo.DialogResult == DialogResult.OK)
                {
                    this.txtEmpCode.Text = frmUserInfo.AutoCompleteCode;
                    this.txtEmpName.Text = frmUserInfo.AutoCompleteName;
                    this.txtScan.Focus();
                }
            }
        }

        /// <summary>
        /// 选择客户下拉条目方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectCustomer_Click(object sender, EventArgs e)
        {
            // Only an OK result copies CustomerCode and CustomerName into the customer fields.
            using (FrmCustomerList frmCustomer = new FrmCustomerList())
            {
                frmCustomer.StartPosition = FormStartPosition.CenterScreen;
                frmCustomer.ShowDialog();
                if (frmCustomer.DialogResult == DialogResult.OK)
                {
                    this.txtCustomer.Text = frmCustomer.CustomerCode;
                    this.txtCustomerName.Text = frmCustomer.CustomerName;
                    this.txtScan.Focus();
                }
            }
        }

        /// <summary>
        /// 目的地网点锁定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkLockDesOrg_CheckedChanged(object sender, EventArgs e)
        {
            // Locking the destination needs a code and a Yes to the warning; without a code, or
            // after a No, the box is set back to unchecked. That assignment raises CheckedChanged
            // again, and the unchecked pass goes straight to BuildSwitch, so one click can run
            // BuildSwitch twice.
            if (this.chkLockDesOrg.Checked == true)
            {
                if (!string.IsNullOrEmpty(this.txtDesOrgCode.Text))
                {
                    DialogResult drIsLock = CommonUI.ShowMessageBox("目的地为同一个代码，锁定需谨慎！", "提示", MessageBoxStyle.YesNo);
                    this.chkLockDesOrg.Checked = drIsLock == DialogResult.Yes;
                }
                else
                    this.chkLockDesOrg.Checked = false;
            }
            BuildSwitch();
        }

        /// <summary>
        /// 揽件员锁定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkLockEmp_CheckedChanged(object sender, EventArgs e)
        {
            // The courier lock depends on the name box, not the code box. A typed code with no
            // name filled in cannot be locked.
            if (this.chkLockEmp.Checked == true)
            {
                if (string.IsNullOrEmpty(this.txtEmpName.Text))
                {
                    this.chkLockEmp.Checked = false;
                }
            }
            BuildSwitch();
        }

        /// <summary>
        /// 客户锁定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkLockCustomer_CheckedChanged(object sender, EventArgs e)
        {
            // The customer lock follows the same rule and is also keyed on the name box.
            if (this.chkLockCustomer.Checked == true)
            {
                if (string.IsNullOrEmpty(this.txtCustomerName.Text))
                {
                    this.chkLockCustomer.Checked = false;
                }
            }
        }

        /// <summary>
        /// 重量锁定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkLockPkg_CheckedChanged(object sender, EventArgs e)
        {
            // The weight lock needs a typed weight. An empty field plays a warning, shows a
            // message, takes focus and unchecks the box before BuildSwitch runs.
            if (this.chkLockPkg.Checked == true)
            {
                if (string.IsNullOrEmpty(this.txtInputWeigh.Text))
                {
                    Sounder.Warning();
                    this.lblShowErrorMsg.Text = "输入重不能为空";
                    this.txtInputWeigh.Focus();
                    this.chkLockPkg.Checked = false;
                }
            }
            BuildSwitch();
        }

        /// <summary>
        /// 检查输入量方与重量
        /// </summary>
        private void CheckNumber()
        {
            // Each call creates a new ControlInput and binds numeric input rules to txtInputWeigh,
            // using the properties from BaseCommon.GetSizeBindProperties.
            this.controlInput = new ControlInput();
            this.controlInput.BindNumeric(txtInputWeigh, BaseCommon.GetSizeBindProperties());
        }

        /// <summary>
        /// 判断当前网点是否允许揽件
        /// </summary>
        private void CheckAllowTaking()
        {
            // When TakingOrgIsAbnormal reports the current site, scanning and import are disabled
            // and the arrears message is shown. Nothing in this method turns them back on.
            if (IsCanNotTaking.TakingOrgIsAbnormal())
            {
                Sounder.Warning();
                this.txtScan.Enabled = false;
                this.btnImportTaking.Enabled = false;
                this.lblShowErrorMsg.Text = "当前网点欠费禁揽，请及时充值";
            }
        }

        /// <summary>
        /// 根据表格单元格着色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grvDataList_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Only the upload status column is coloured. Null and DBNull cells are skipped, and
            // other values are parsed with Int16.Parse and compared with TakingUploadStatus:
            // UploadError is red, Waiting is blue and UploadSuccess is green. Any other number
            // keeps the default colour.
            if (!string.IsNullOrEmpty(e.Column.Name))
            {
                //上传列
                if (e.Column.Name == "colUploadStatus")
                {
                    if (this.grvDataList.GetRowCellValue(e.RowHandle, e.Column) != null && this.grvDataList.GetRowCellValue(e.RowHandle, e.Column) != DBNull.Value)
                    {
                        object status = this.grvDataList.GetRowCellValue(e.RowHandle, e.Column);
                        if (status != null)
                        {
                            switch (Int16.Parse(status.ToString()))
                            {
                                case (int)TakingUploadStatus.UploadError:
                                    e.Appearance.ForeColor = Color.Red;
                                    break;
                                case (int)TakingUploadStatus.Waiting:
                                    e.Appearance.ForeColor = Color.Blue;
                                    break;
                                case (int)TakingUploadStatus.UploadSuccess:
                                    e.Appearance.ForeColor = Color.Green;
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取电子秤实际重量
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, double> GetWeight()
        {
            Dictionary<string, double> weightList = new Dictionary<string, double>();
            var weight = ElectrictWeightHelper.Instance.GetStableWeight();
            Logger.Write("李明：" + weight, txtInputWeigh.Text.Trim());
            weightList.Add("W", weight);
            weightList.Add("I",
                Convert.ToDouble(txtInputWeigh.Text.Trim() == string.Empty ? "0" : txtInputWeigh.Text.Trim()));
            return weightList;
        }

        /// <summary>
        /// 称重模块——读取电子秤重量
        /// </summary>
        private void GetWeighWeight()
        {
            try
            {
                // If the scale cannot receive data, an error box is shown and nothing is bound. If
                // the scale is not initialised and the operator agrees to configure it, the helper
                // is reset, the settings form opens with this method passed to it, and the method
                // returns. Answering No falls through to binding the scale reading to
                // txtWeighWeight.
                var weigtIns = ElectrictWeightHelper.Instance;
                if (!weigtIns.CanReceive)
                {
                    CommonUI.ShowErrorMessageBox("电子秤获取数据失败，请确认已连接并打开电子秤.");
                    return;
                }

                if (!weigtIns.IsInited
                     && DialogResult.Yes == CommonUI.ShowQuestionMessageBox("电子秤连接失败，是否现在配置电子秤?"))
                {
                    weigtIns.Reset();
                    var money = new FrmBaseSetting(1, GetWeighWeight);
                    money.StartPosition = FormStartPosition.CenterParent;
                    money.ShowDialog();

                    return;
                }

                weigtIns.BindElectWeight(this.txtWeighWeight);
            }
            catch (System.Exception ex)
            {
                Sounder.Failed();
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 取最大值
        /// </summary>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <returns></returns>
        private double GetMaxWeight(double value1, double value2)
        {
            // Ties return value2. For example, (3.0, 1.5) gives 3.0 and (2.0, 2.0) gives the
            // second 2.0.
            if (value1 > value2)
                return value1;
            return value2;
        }


        /// <summary>
        /// 检查物料包
        /// </summary>
        /// <param name="takingInfo">揽件记录</param>
        private bool CheckActivedMaterial(OpRecordTakingAndUpTruckInfo takingInfo, string billNo)
        {

            // The stopwatch times the server query and is stopped and logged only when a reply
            // with a code came back. A null reply or a null code returns false with no sound or
            // message, so not every false result is explained in lblShowErrorMsg.
            Stopwatch t1 = new Stopwatch();
            t1.Start();
            var returnData = takingAndUpTruckBiz.SearchOpRecordTaking(billNo, true);
            if (returnData?.code != null)
            {
                t1.Stop();
                Logger.Write("单号为：" + billNo + "调用揽收查询接口耗时：" + t1.ElapsedMilliseconds + "毫秒，接口返回值:"+ returnData.code + "-------"+ returnData.message
                    +"------"+ Newtonsoft.Json.JsonConvert.SerializeObject(returnData));
                // Every code except 200 returns false and says why. Codes 500 and 400 put the bill
                // number in the label; 604, 641 and unknown codes show the server's message; 621
                // reports collection at another site; and 629 shows the message in a modal box.
                // Each case plays its own sound: failure, TongJi or warning.
                switch (returnData.code)
                {
                    case "500":
                        {
                            //调用接口异常
                            Sounder.Failed();
                            lblShowErrorMsg.Text = string.Format("{0}\r\n服务器错误，请稍后再试!", billNo);
                            return false;
                        }
                    case "400":
                        {
                            Sounder.Failed();
                            lblShowErrorMsg.Text = string.Format("{0}\r\n接口参数异常!", billNo);
                            return false;
                        }
                    case "604":
                        {

                            Sounder.TongJi();
                            lblShowErrorMsg.Text = returnData.message;
                            return false;
                        }
                    case "621":
                        {
                            //已揽收
                            Sounder.Warning();
                            lblShowErrorMsg.Text = string.Format("{0}\r\n此件已在其他网点揽收!", billNo);
                            return false;
                        }
                    case "641":
                        {
                            Sounder.Warning();
                            lblShowErrorMsg.Text = returnData.message;
                            return false;
                        }
                    case "629":
                        {
                            Sounder.Warning();
                            CommonUI.ShowMessageBox(returnData.message);
                            return false;
                        }
                    case "200":
                        {
                            // On 200 the material check runs first. GetServerData copies the reply
                            // into takingInfo only when that check passes, so a false result
                            // leaves the record unchanged by this method.
                            if (!CheckMeterCode(returnData.Data, billNo))
                            {
                                return false;
                            }
                            //获取服务端返回信息
                            GetServerData(returnData, takingInfo);
                            return true;
                        }
                    default:
                        {
                            Sounder.Warning();
                            lblShowErrorMsg.Text = returnData.message;
                            return false;
                        }

                }
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 检查物料包所属网点是否可揽件
        /// </summary>
        /// <param name="data"></param>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        private bool CheckMeterCode(object data,string waybillNo)
        {
            try
            {
                //对象动态解析
                var meterCode = (data as TakingCheckResult)?.MeterialCode;
                // The material code is read from the reply's Data (a TakingCheckResult) and
                // passed to CheckMaterialCanTaking. When it is refused, the operator is warned and
                // the refusal is reported for the bill with code "655" before the method returns
                // false.
                bool isCanTaking = IsCanNotTaking.CheckMaterialCanTaking(meterCode);
                if (isCanTaking == false)
                {
                    Sounder.Warning();
                    lblShowErrorMsg.Text = string.Format("当前单号物料所属网点:{0}因欠费已禁揽", meterCode);
                    TakingAndUpTruckService.UploadErrorInfo(waybillNo, string.Format("物料所属网点:{0}因欠费已禁揽", meterCode), "655");
                    return false;
                }
            }
            catch
            {
                //ignore
            }
            return true;
        }

    }
    #endregion
}
