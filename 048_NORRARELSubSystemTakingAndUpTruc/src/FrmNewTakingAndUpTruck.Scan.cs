/*
 * Turns scanned codes into screen state and then into a pickup-and-load record. txtScan_KeyDown is
 * the entry point: on Enter it cleans the scan, classifies it with GetBarCodeType and dispatches
 * it. Waybills are checked and saved through SaveData. Vehicle tags reset the screen through
 * ClearChangeCar, then go to TakingAndUpTruckBiz.CheckInCar through FindMasterRecord, and
 * InitMasterRecord fills in the line, next stop and frequency and locks those controls. Org,
 * employee and customer codes are looked up and shown. GetAddTakingAndUpTruckInfo later reads
 * those controls, plus the form fields extraFlag and SwitchFlag, to build the record, and Clear
 * resets the screen between scans.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.OsdMonitor;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Mdm.Service;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.TakingAndUpTruck
{
    public partial class FrmNewTakingAndUpTruck : FrmBase
    {
        /// <summary>
        /// 新增揽发合一信息
        /// </summary>
        /// <returns></returns>
        private OpRecordTakingAndUpTruckInfo GetAddTakingAndUpTruckInfo(OpRecordTakingAndUpTruckInfo takingInfo)
        {
            // Builds a new record. The id, creating station, user and creation time come from the
            // logged-in user and the system clock. Weights and waybill number come from
            // takingInfo, and the employee, customer, destination, vehicle tag, line and next stop
            // come from the screen; later steps let values already held in takingInfo replace the
            // screen's.
            OpRecordTakingAndUpTruckInfo info = new OpRecordTakingAndUpTruckInfo();
            info.Id = BaseCommon.GetGuid<OpRecordTakingAndUpTruckInfo>();
            info.CreateOrgCode = AuthManager.AuthUserInfo.StationId;
            info.CreateUserCode = AuthManager.AuthUserInfo.UserCode;
            info.CreateUserName = AuthManager.AuthUserInfo.UserName;
            info.AuxOpCode = "NEW";
            info.WeighWeight = takingInfo.WeighWeight;
            info.InputWeight = takingInfo.InputWeight;
            info.CreateTime = CoreTime.GetSystemTime;
            // Codes read from text boxes are uppercased and trimmed so a code typed in either case
            // is stored the same way, while names are copied exactly as displayed.
            info.EmpCode = txtEmpCode.Text.ToUpper().Trim();
            info.EmpName = txtEmpName.Text;
            info.CustomerCode = txtCustomer.Text.ToUpper().Trim();
            info.CustomerName = txtCustomerName.Text;
            info.DesOrgCode = txtDesOrgCode.Text.ToUpper().Trim();
            info.DesOrgName = txtDesOrgName.Text;
            info.ContainerNo = txtCarTag.Text.ToUpper().ToUpper().Trim();
            info.WaybillNo = takingInfo.WaybillNo;
            // The next stop code is copied untrimmed because it is only ever filled from the
            // CheckInCar map or a station lookup, not typed freely into the record.
            info.NextOrgCode = txtNexOrg.Text;
            info.NextOrgName = txtNexOrgName.Text;
            info.LineNo = txtLine.Text.ToUpper().Trim();
            info.LineName = txtLineName.Text.ToUpper().Trim();
            // A frequency control with no selection gives a null FrequencyNo rather than an empty
            // string.
            info.FrequencyNo = txtLineFreq.EditValue == null ? null : txtLineFreq.EditValue.ToString();
            // Every record built here starts in the not-yet-uploaded state given by these two
            // fields.
            info.UploadStatus = 1;
            info.UploadResult = "未上传";
            info.SwitchFlag = SwitchFlag;
            // extraFlag is a form field: checking the box sets it to "1", and only ClearChangeCar
            // sets it back to "0". Once set, it stays "1" for every later record until a different
            // vehicle tag is scanned.
            if (chkExtraCar.Checked)
            {
                extraFlag = "1";
            }
            info.ExtraVehicleFlag = extraFlag;
            //如果界面已存在扫描数据
            if (!string.IsNullOrEmpty(takingInfo.EmpCode) && !string.IsNullOrEmpty(takingInfo.EmpName))
            {
                info.EmpCode = takingInfo.EmpCode;
                info.EmpName = takingInfo.EmpName;
            }
            if (!string.IsNullOrEmpty(takingInfo.CustomerCode))
            {
                info.CustomerCode = takingInfo.CustomerCode;
                info.CustomerName = string.IsNullOrEmpty(takingInfo.CustomerName) ? takingInfo.CustomerCode : takingInfo.CustomerName;
            }
            if (!string.IsNullOrEmpty(takingInfo.DesOrgCode))
            {
                info.DesOrgCode = takingInfo.DesOrgCode;
                info.DesOrgName = takingInfo.DesOrgName;
            }
            return info;
        }

      

        /// <summary>
        /// Leaving the tag box does nothing when it is empty. A value not classified as CarTagZZ
        /// warns and keeps focus in the box. A valid tag runs FindMasterRecord, whose result is not
        /// used here.
        /// </summary>
        private void txtCarTag_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCarTag.Text))
            {
                return;
            }
            if (GetBarCodeType(txtCarTag.Text) != BarCodeType.CarTagZZ)
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = "车签号不正确";
                txtCarTag.Focus();
                return;
            }
            FindMasterRecord();
        }

        /// <summary>
        /// Sends the trimmed, uppercased tag to CheckInCar and hands the returned key/value map to
        /// InitMasterRecord. The result is false only when the map carried a message.
        /// </summary>
        public bool FindMasterRecord()
        {
            IDictionary<string, string> dictionary= TakingAndUpTruckBiz.CheckInCar(txtCarTag.Text.ToUpper().Trim());
            return InitMasterRecord(dictionary);
        }

        /// <summary>
        /// Applies the CheckInCar map to the screen using the keys msg, status, containerNo,
        /// lineNo, lineName, nextOrgCode, frequencyNo and frequencyName. It returns false only for
        /// a non-empty msg; every other path returns true, including ones that show a warning. Each
        /// value taken from the map also disables its control, so staff cannot overwrite it.
        /// </summary>
        public bool InitMasterRecord(IDictionary<string, string> dictionary)
        {
            // isHavingService is reset on every call and is not set again anywhere in this method.
            isHavingService = false;
            // A null or empty map fills nothing and returns true, so txtScan_KeyDown treats it as
            // a successful tag scan.
            if (dictionary != null && dictionary.Count > 0)
            {
                // A message outranks any status. It is shown, the tag box is emptied so the tag
                // must be scanned again, and false is returned.
                if (dictionary.Keys.Contains("msg") && !string.IsNullOrEmpty(dictionary["msg"]))
                {
                    Sounder.Warning();
                    lblShowErrorMsg.Text = dictionary["msg"];
                    txtCarTag.Text = null;
                    return false;
                }
                else if (dictionary.Keys.Contains("status") && !string.IsNullOrEmpty(dictionary["status"]))
                {
                    // Only "1" and "2" are handled. Any other non-empty status fills nothing and
                    // still returns true.
                    string status = dictionary["status"];
                    if (status.Equals("1"))
                    {
                        //如果后台返回车签，则以后台返回为准
                        if (dictionary.Keys.Contains("containerNo") && !string.IsNullOrEmpty(dictionary["containerNo"]))
                        {
                            txtCarTag.Text = dictionary["containerNo"];
                        }
                        //线路
                        if (dictionary.Keys.Contains("lineNo") && !string.IsNullOrEmpty(dictionary["lineNo"]))
                        {
                            // Both Text and Tag get the line code. The name is looked up from
                            // LineDataService rather than read from the map.
                            txtLine.Text = dictionary["lineNo"];
                            txtLine.Tag = dictionary["lineNo"];
                            txtLineName.Text = LineDataService.FindLineNameByCode(dictionary["lineNo"].Trim());
                            txtLine.Enabled = false;
                            btnSelectLine.Enabled = false;
                        }
                        //下一网点
                        if (dictionary.Keys.Contains("nextOrgCode") && !string.IsNullOrEmpty(dictionary["nextOrgCode"]))
                        {
                            txtNexOrg.Text = dictionary["nextOrgCode"];
                            txtNexOrg.Tag = dictionary["nextOrgCode"];
                            // When the org lookup finds nothing, ?. leaves the name empty, but the
                            // box is still filled and locked.
                            txtNexOrgName.Text = OrgDataService.FindOrgByCode(dictionary["nextOrgCode"].Trim())?.Name;
                            txtNexOrg.Enabled = false;
                            btnSelectStation.Enabled = false;
                        }
                        //如果存在线路与频次则赋值
                        if (dictionary.Keys.Contains("frequencyNo") && !string.IsNullOrEmpty(dictionary["frequencyNo"]))
                        {
                            // The frequency list is loaded for the code before SelectedText is
                            // set, so the selection has an entry to match, and the control is then
                            // locked.
                            MdmLookUpEditHelper.InitLineFrequencyByCode(txtLineFreq, dictionary["frequencyNo"]); ;
                            txtLineFreq.SelectedText = dictionary["frequencyNo"];
                            txtLineFreq.Enabled = false;
                        }
                    }
                    else if (status.Equals("2"))
                    {
                        //包含AQ、BQ车签判断
                        string barCode = txtCarTag.Text.ToUpper().Trim();
                        if (barCode.StartsWith("AQ") || barCode.StartsWith("BQ"))
                        {
                            #region 根据车签做控制判断

                            // For AQ/BQ tags the line needs both lineNo and lineName, and the name
                            // is taken from the map. If either is missing, a warning is shown and
                            // the method returns at once, leaving next stop and frequency as they
                            // were.
                            if (dictionary.Keys.Contains("lineNo") && !string.IsNullOrEmpty(dictionary["lineNo"])
                                && dictionary.Keys.Contains("lineName") && !string.IsNullOrEmpty(dictionary["lineName"]))
                            {
                                txtLine.Text = dictionary["lineNo"];
                                txtLine.Tag = dictionary["lineNo"];
                                txtLineName.Text = dictionary["lineName"];
                                txtLine.Enabled = false;
                                btnSelectLine.Enabled = false;
                            }
                            else
                            {
                                Sounder.Warning();
                                lblShowErrorMsg.Text = "车签对应的线路编码缺失，请更换有效车签或手动选择!";
                                // Returning true despite the warning lets txtScan_KeyDown still
                                // clear the scan box and play the tag sound, while staff choose
                                // the line by hand.
                                return true;
                            }
                            //下一网点
                            if (dictionary.Keys.Contains("nextOrgCode") && !string.IsNullOrEmpty(dictionary["nextOrgCode"]))
                            {
                                txtNexOrg.Text = dictionary["nextOrgCode"];
                                txtNexOrg.Tag = dictionary["nextOrgCode"];
                                txtNexOrgName.Text = OrgDataService.FindOrgByCode(dictionary["nextOrgCode"].Trim())?.Name;
                                txtNexOrg.Enabled = false;
                                btnSelectStation.Enabled = false;
                            }
                            else
                            {
                                // Without a next stop in the map, the next stop is derived from
                                // the line already in the box.
                                if (string.IsNullOrEmpty(txtLine.Text))
                                {
                                    lblShowErrorMsg.Text = "请先选择线路";
                                    return true;
                                }
                                //带出下一网点
                                InitNextOrg(txtLine.Text.ToUpper().Trim());
                                // The station picked for the line fills the next-stop box but,
                                // unlike a map-supplied next stop, leaves it and its button
                                // enabled so staff can change it. A null station warns and returns
                                // true.
                                StationInfo station = FrmStationList.ShowStationByLineNo(txtNexOrg, txtLine.Text.ToUpper().Trim());
                                if (station == null)
                                {
                                    Sounder.Warning();
                                    lblShowErrorMsg.Text = "线路对应的下一网点缺失，请更换有效车签或手动选择";
                                    return true;
                                }
                                else
                                {
                                    txtNexOrg.Text = station.Code;
                                    txtNexOrg.Tag = station.Code;
                                    txtNexOrgName.Text = station.Name;
                                }
                            }


                            //如果存在线路与频次则赋值
                            if (dictionary.Keys.Contains("frequencyNo") && !string.IsNullOrEmpty(dictionary["frequencyNo"]) &&
                                dictionary.Keys.Contains("frequencyName") && !string.IsNullOrEmpty(dictionary["frequencyName"]))
                            {
                                MdmLookUpEditHelper.InitYMLineFrequency(txtLineFreq, dictionary["frequencyNo"], dictionary["frequencyName"]);
                                txtLineFreq.SelectedText = dictionary["frequencyNo"];
                                txtLineFreq.Enabled = false;

                            }
                            else
                            {
                                if (!dictionary.Keys.Contains("frequencyNo"))
                                {
                                    Sounder.Warning();
                                    lblShowErrorMsg.Text = "车签对应的线路频次缺失，请更换有效车签或手动选择!";
                                    return true;
                                }
                                MdmLookUpEditHelper.InitLineFrequencyByCode(txtLineFreq, dictionary["frequencyNo"]);
                                txtLineFreq.SelectedText = dictionary["frequencyNo"];
                                if (txtLineFreq.SelectedText == null)
                                {
                                    Sounder.Warning();
                                    lblShowErrorMsg.Text = "车签对应的线路频次缺失，请更换有效车签或手动选择!";
                                    return true;
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            //线路
                            if (dictionary.Keys.Contains("lineNo") && !string.IsNullOrEmpty(dictionary["lineNo"]))
                            {
                                txtLine.Text = dictionary["lineNo"];
                                txtLine.Tag = dictionary["lineNo"];
                                txtLineName.Text = LineDataService.FindLineNameByCode(dictionary["lineNo"].Trim());
                                txtLine.Enabled = false;
                                btnSelectLine.Enabled = false;
                            }
                            //下一网点
                            if (dictionary.Keys.Contains("nextOrgCode") && !string.IsNullOrEmpty(dictionary["nextOrgCode"]))
                            {
                                txtNexOrg.Text = dictionary["nextOrgCode"];
                                txtNexOrg.Tag = dictionary["nextOrgCode"];
                                txtNexOrgName.Text = OrgDataService.FindOrgByCode(dictionary["nextOrgCode"].Trim())?.Name;
                                txtNexOrg.Enabled = false;
                                btnSelectStation.Enabled = false;
                            }
                            //如果存在线路与频次则赋值
                            if (dictionary.Keys.Contains("frequencyNo") && !string.IsNullOrEmpty(dictionary["frequencyNo"]))
                            {
                                MdmLookUpEditHelper.InitLineFrequencyByCode(txtLineFreq, dictionary["frequencyNo"]); ;
                                txtLineFreq.SelectedText = dictionary["frequencyNo"];
                                txtLineFreq.Enabled = false;
                            }
                        }
                    }
                }
                else
                {
                    //如果后台返回车签，则以后台返回为准
                    if (dictionary.Keys.Contains("containerNo") && !string.IsNullOrEmpty(dictionary["containerNo"]))
                    {
                        txtCarTag.Text = dictionary["containerNo"];
                    }
                    //线路
                    if (dictionary.Keys.Contains("lineNo") && !string.IsNullOrEmpty(dictionary["lineNo"]))
                    {
                        txtLine.Text = dictionary["lineNo"];
                        txtLine.Tag = dictionary["lineNo"];
                        txtLineName.Text = LineDataService.FindLineNameByCode(dictionary["lineNo"].Trim());
                        txtLine.Enabled = false;
                        btnSelectLine.Enabled = false;
                    }
                    //下一网点
                    if (dictionary.Keys.Contains("nextOrgCode") && !string.IsNullOrEmpty(dictionary["nextOrgCode"]))
                    {
                        txtNexOrg.Text = dictionary["nextOrgCode"];
                        txtNexOrg.Tag = dictionary["nextOrgCode"];
                        txtNexOrgName.Text = OrgDataService.FindOrgByCode(dictionary["nextOrgCode"].Trim())?.Name;
                        txtNexOrg.Enabled = false;
                        btnSelectStation.Enabled = false;
                    }
                    //如果存在线路与频次则赋值
                    if (dictionary.Keys.Contains("frequencyNo") && !string.IsNullOrEmpty(dictionary["frequencyNo"]))
                    {
                        MdmLookUpEditHelper.InitLineFrequencyByCode(txtLineFreq, dictionary["frequencyNo"]); ;
                        txtLineFreq.SelectedText = dictionary["frequencyNo"];
                        txtLineFreq.Enabled = false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Acts only on Enter. sussFlag and playLayerSound are raised at the start of every scan,
        /// and the error label is cleared so only this scan's message shows.
        /// </summary>
        private void txtScan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                sussFlag = playLayerSound = true;
                lblShowErrorMsg.Text = string.Empty;
                if (string.IsNullOrEmpty(txtScan.Text.Trim().ToUpper()))
                {
                    Sounder.Warning();
                    lblShowErrorMsg.Text = "扫描区不能为空,不允许扫入";
                    return;
                }

                // When Utils.TimeCheck rejects the local clock against the system time, the scan
                // is dropped without a message from this method.
                if (!Utils.TimeCheck(DateTime.Now, CoreTime.SystemTime)) return;

                string barCode = txtScan.Text.Trim().ToUpper();
                // Everything from the first '*' is cut first, so "ABC*12" becomes "ABC". The comma
                // split runs afterwards, on what is left.
                if (barCode.Contains("*"))
                {
                    int length = barCode.IndexOf("*");
                    barCode = barCode.Substring(0, length);
                }

                // A comma splits code from weight: "W1,2.5" leaves barCode "W1" and puts "2.5" in
                // the weight box, and "W1," puts an empty weight there.
                if (barCode.Contains(","))
                {
                    string[] code = barCode.Split(',');
                    barCode = code[0];
                    txtInputWeigh.Text = code[1];
                }
                string reStr = string.Empty;
                BarCodeType type = GetBarCodeType(barCode);

                switch (type)
                {
                    // The camera is told about every waybill-type scan before any check, so
                    // rejected items are sent too. Items with the R02T or R02Z prefix are then
                    // refused, and the rest go through WaybillCheck for the user's station.
                    case BarCodeType.WayBill:
                    case BarCodeType.ReverseWayBill:
                    case BarCodeType.RedUndelivery:
                        cameraExp.SendInfoToCamera(barCode, "揽发合一", ref reStr);
                        if (barCode.StartsWith("R02T") || barCode.StartsWith("R02Z"))
                        {
                            Sounder.Warning();
                            lblShowErrorMsg.Text = "退回转寄件，不允许做揽发合一操作";
                            txtScan.SelectAll();
                            return;
                        }
                        string message = string.Empty;
                        WaybillCheck waybillcheck = new WaybillCheck();
                        bool isNorrarelRight = waybillcheck.IsNorrarelWaybillNo(barCode, true, false, AuthManager.AuthUserInfo.StationId, ref message);
                        if (!isNorrarelRight)
                        {
                            Sounder.Warning();
                            // When the check gives no reason, a fixed message is shown instead of
                            // an empty label.
                            if (string.IsNullOrEmpty(message))
                            {
                                message = "非示例快递有效面单，请换单";
                            }
                            lblShowErrorMsg.Text = message;
                            txtScan.SelectAll();
                            return;
                        }
                        // Only a waybill that passed both checks reaches txtBarCode and SaveData.
                        txtBarCode.Text = barCode;
                        SaveData();
                        break;
                    case BarCodeType.CarTagZZ:
                        cameraExp.SendInfoToCamera(barCode, "揽发合一", ref reStr);
                        // A tag different from the one in the box clears all line, next-stop,
                        // frequency and extra-vehicle settings first. Rescanning the same tag
                        // keeps them, but CheckInCar is still called.
                        if (barCode != txtCarTag.Text.ToUpper().Trim())
                        {
                            ClearChangeCar();
                        }
                        txtCarTag.Text = barCode;
                        // The scan box is cleared and the tag sound played only on success. On
                        // failure InitMasterRecord has emptied the tag box, and the scanned text
                        // stays for a retry.
                        if (FindMasterRecord())
                        {
                            txtScan.Text = string.Empty;
                            Sounder.CheQian();
                        }
                        break;
                    // A known org fills the destination code, with the code also stored as the
                    // name box's Tag. An unknown code empties the destination so no stale
                    // destination is kept.
                    case BarCodeType.OrgCode:
                        StationInfo org = OrgDataService.FindOrgByCode(barCode);
                        if (org != null)
                        {
                            txtDesOrgCode.Text = barCode;
                            txtDesOrgName.Tag = barCode;
                            txtDesOrgName.Text = org.Name;
                            txtScan.Text = string.Empty;
                            Sounder.MuDiPlace();
                            txtScan.Focus();
                        }
                        else
                        {
                            txtDesOrgCode.Text = string.Empty;
                            txtDesOrgName.Tag = null;
                            txtDesOrgName.Text = string.Empty;
                            Sounder.Warning();
                            lblShowErrorMsg.Text = "网点信息不存在";
                            txtScan.SelectAll();
                        }
                        break;
                    // An employee code counts as known only when the lookup gives a non-empty
                    // name. An unknown code empties both the employee code and the employee name.
                    case BarCodeType.EmpCode:
                        string userName = UserDataService.FindUserNameByCode(barCode);
                        if (!string.IsNullOrEmpty(userName))
                        {
                            txtEmpCode.Text = barCode;
                            txtEmpCode.Tag = barCode;
                            txtEmpName.Text = userName;
                            txtScan.Text = string.Empty;
                            txtScan.Focus();
                        }
                        else
                        {
                            txtEmpCode.Text = string.Empty;
                            txtEmpCode.Tag = null;
                            txtEmpName.Text = string.Empty;
                            Sounder.Warning();
                            lblShowErrorMsg.Text = "用户信息不存在";
                            txtScan.SelectAll();
                        }
                        break;
                    case BarCodeType.CustomerCode:
                        // A customer whose name lookup is empty is treated as not found, and the
                        // customer boxes are emptied.
                        string customerName = CustomerService.FindSendCustomerNameByCode(barCode);
                        if (!string.IsNullOrEmpty(customerName))
                        {
                            txtCustomer.Text = barCode;
                            txtCustomer.Tag = barCode;
                            txtCustomerName.Text = customerName;
                            txtScan.Text = string.Empty;
                            txtScan.Focus();
                        }
                        else
                        {
                            txtCustomer.Text = string.Empty;
                            txtCustomer.Tag = null;
                            txtCustomerName.Text = string.Empty;
                            Sounder.Warning();
                            lblShowErrorMsg.Text = "客户信息不存在";
                            txtScan.SelectAll();
                        }
                        break;
                    case BarCodeType.None:
                        // An unclassified scan is refused when no vehicle tag is set. With a tag
                        // set, it warns only while no waybill is in txtBarCode; otherwise it is
                        // ignored without a message.
                        if (string.IsNullOrEmpty(txtCarTag.Text))
                        {
                            Sounder.Warning();
                            lblShowErrorMsg.Text = "车签不合法，请换单！不允许扫入";
                            txtScan.SelectAll();
                            return;
                        }
                        if (string.IsNullOrEmpty(txtBarCode.Text))
                        {
                            Sounder.Warning();
                            lblShowErrorMsg.Text = "不符合条码规则";
                            txtScan.SelectAll();
                        }
                        break;
                    case BarCodeType.LineCode:
                        // A line scan fills the line, looks up its name and reloads the frequency
                        // list for that line. It leaves the next stop alone and does not lock the
                        // line box.
                        txtLine.Text = barCode;
                        txtLine.Tag = barCode;
                        txtLineName.Text = LineDataService.FindLineNameByCode(barCode);
                        MdmLookUpEditHelper.InitLineFrequency(txtLineFreq, txtLine.Text.ToUpper().Trim(), true);
                        txtScan.Text = string.Empty;
                        txtScan.Focus();
                        break;
                    case BarCodeType.Receipt:
                        // Receipts are refused with a message only; no warning sound is played.
                        lblShowErrorMsg.Text = "回单不能在做揽发合一操作，请到对应界面操作";
                        txtScan.SelectAll();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 扫描下一件或空过时调用
        /// </summary>
        /// <param name="clearAll"></param>
        private void Clear(bool clearAll)
        {
            // A full clear empties every entry box, sets the weight to "0" and unchecks all lock
            // boxes. A partial clear keeps the weight, destination or customer whose lock box is
            // checked, and never clears the employee.
            if (clearAll)
            {
                txtScan.Text = txtBarCode.Text = txtEmpCode.Text = txtEmpName.Text = txtCustomer.Text = txtCustomerName.Text = txtDesOrgCode.Text = txtDesOrgName.Text = string.Empty;
                txtInputWeigh.Text = "0";
                chkLockPkg.Checked = chkLockCustomer.Checked = chkLockEmp.Checked = chkLockDesOrg.Checked = false;
            }
            else if (!clearAll)
            {
                if (!chkLockPkg.Checked) txtInputWeigh.Text = "0";
                if (!chkLockDesOrg.Checked) txtDesOrgCode.Text = txtDesOrgName.Text = string.Empty;
                if (!chkLockCustomer.Checked) txtCustomer.Text = txtCustomerName.Text = string.Empty;
                txtWeighWeight.Text = txtBarCode.Text = txtScan.Text = string.Empty;
            }
            // The error label is cleared only when sussFlag is still set, so a failure message
            // from the last scan stays visible.
            if (sussFlag)
            {
                lblShowErrorMsg.Text = string.Empty;
            }
            txtWeighWeight.Text = string.Empty;
            txtScan.Focus();
        }

        /// <summary>
        /// 扫描车签后,清理掉交接清单信息
        /// </summary>
        private void ClearChangeCar()
        {
            // Emptying txtBarCode makes the next unclassified scan warn again, because that case
            // checks for an empty waybill box.
            txtBarCode.Text = null;
            txtBarCode.Enabled = true;
            // Clears and re-enables every control that InitMasterRecord may have filled and
            // locked, so the new tag's CheckInCar result can fill them again.
            txtLine.Text = null;
            txtLine.Tag = null;
            txtLineName.Text = null;
            txtLine.Enabled = true;
            txtNexOrg.Text = null;
            txtNexOrg.Tag = null;
            txtNexOrgName.Text = null;
            txtNexOrg.Enabled = true;
            btnSelectLine.Enabled = true;
            btnSelectStation.Enabled = true;
            // The frequency list is reloaded with an empty line code, dropping entries loaded for
            // the previous line.
            MdmLookUpEditHelper.InitLineFrequency(txtLineFreq, string.Empty, true);
            txtLineFreq.Enabled = true;
            chkExtraCar.Checked = false;
            chkExtraCar.Enabled = true;
            // Resetting extraFlag here is what returns later records to "0" after
            // GetAddTakingAndUpTruckInfo set it to "1".
            extraFlag = "0";
        }
    }
}
