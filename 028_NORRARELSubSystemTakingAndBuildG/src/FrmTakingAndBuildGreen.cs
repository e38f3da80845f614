/*
 * The green-bag pickup-and-bagging view, driven from one scan box as 020's 揽建合一 view drives its biz:
 * a bag label (checked as a green bag through 028's service, its chip number shown), the unpacking
 * place (the first station scanned, which must be set up for green bags) and the destination (the
 * next one), the employee, then waybills with a typed weight. Each waybill is checked, stored through
 * TakingAndBuildPackageGreenBiz in SubSystemOP.db and put in SourceList, which the upload thread sends
 * and whose rows show their status. FrmEditCardNo edits or removes the chip number of a built bag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Utility;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Mdm.Service;
using NORRAREL.SubSystem.Service.Contract.Model;
using PackageValidateInput = NORRAREL.SubSystem.BuildGreenPackage.PackageValidateInput;

namespace NORRAREL.SubSystem.TakingAndBuildGreenPackage
{
    /// <summary>
    /// The form keeps its state in its boxes. The bag, unpacking place, destination and employee
    /// boxes persist across scans, so a run of waybills goes into the same bag. Only the weight box
    /// is cleared after each saved waybill.
    /// </summary>
    [View("/Package/TakingAndBuildGreenPackage", Title = "环保袋揽建合一")]
    public class FrmTakingAndBuildGreen : FrmBase
    {
        /// <summary>
        /// 待上传的环保袋揽建合一记录
        /// </summary>
        public static List<OpRecordTakingAndBuildPackage> SourceList;

        /// <summary>
        /// Answers the station and duplicate checks and stores each accepted record locally; a
        /// separate instance does the uploading.
        /// </summary>
        private readonly TakingAndBuildPackageGreenBiz packageBiz = new TakingAndBuildPackageGreenBiz();
        /// <summary>
        /// Sits between SourceList and the grid. A plain List raises no change events, so
        /// ResetBindings must be called after every change to SourceList.
        /// </summary>
        private readonly BindingSource bdsPackageInfo = new BindingSource();

        private TextBox txtScan = new TextBox { Left = 90, Top = 12, Width = 160 };
        private TextBox txtInputWeigh = new TextBox { Left = 350, Top = 12, Width = 80 };
        /// <summary>
        /// The read-only boxes are filled only by scans or by the bag check, never by typing.
        /// </summary>
        private TextBox txtContainerNo = new TextBox { Left = 90, Top = 44, Width = 160, ReadOnly = true };
        /// <summary>
        /// The chip box can be typed in. Its trimmed, upper-cased text is copied into each waybill
        /// record saved afterwards.
        /// </summary>
        private TextBox txtCardNo = new TextBox { Left = 350, Top = 44, Width = 160 };
        private Button btnEditCardNo = new Button { Text = "修改芯片", Left = 520, Top = 42, Width = 75 };
        private TextBox txtTagPlaceCode = new TextBox { Left = 90, Top = 76, Width = 80, ReadOnly = true };
        private Label lblTagPlaceName = new Label { Left = 175, Top = 79, Width = 90 };
        private TextBox txtDesOrgCode = new TextBox { Left = 350, Top = 76, Width = 80, ReadOnly = true };
        private Label lblDesOrgName = new Label { Left = 435, Top = 79, Width = 90 };
        private TextBox txtEmpCode = new TextBox { Left = 90, Top = 108, Width = 80, ReadOnly = true };
        private Label lblEmpName = new Label { Left = 175, Top = 111, Width = 90 };
        private Label lblMsg = new Label { Left = 12, Top = 140, Width = 580, Height = 20 };
        /// <summary>
        /// AutoGenerateColumns is off, so only the columns added by hand in the constructor are
        /// shown.
        /// </summary>
        private DataGridView grdPackageInfo = new DataGridView { Left = 12, Top = 165, Width = 580, Height = 250, ReadOnly = true, AutoGenerateColumns = false, AllowUserToAddRows = false, RowHeadersVisible = false };

        public FrmTakingAndBuildGreen()
        {
            Text = "环保袋揽建合一";
            ClientSize = new System.Drawing.Size(605, 425);
            Controls.AddRange(new Control[]
            {
                new Label { Text = "扫描", Left = 12, Top = 15, Width = 75 }, txtScan,
                new Label { Text = "重量(KG)", Left = 270, Top = 15, Width = 75 }, txtInputWeigh,
                new Label { Text = "包签号", Left = 12, Top = 47, Width = 75 }, txtContainerNo,
                new Label { Text = "芯片号", Left = 270, Top = 47, Width = 75 }, txtCardNo, btnEditCardNo,
                new Label { Text = "拆包地", Left = 12, Top = 79, Width = 75 }, txtTagPlaceCode, lblTagPlaceName,
                new Label { Text = "目的网点", Left = 270, Top = 79, Width = 75 }, txtDesOrgCode, lblDesOrgName,
                new Label { Text = "收派员", Left = 12, Top = 111, Width = 75 }, txtEmpCode, lblEmpName,
                lblMsg, grdPackageInfo
            });
            // Each entry is a header and a bound property separated by a colon. For example,
            // "运单号:WaybillNo" gives header 运单号 bound to WaybillNo.
            foreach (var column in new[] { "包签号:ContainerNo", "运单号:WaybillNo", "重量:Weight", "芯片号:GreenPkgCardNo", "上传状态:UploadStatus", "上传结果:UploadResult" })
            {
                grdPackageInfo.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = column.Split(':')[0], DataPropertyName = column.Split(':')[1], Width = 95 });
            }
            // UploadStatus is held as an int and shown here as the enum's description text. Other
            // columns, and values that are not ints, pass through unchanged.
            grdPackageInfo.CellFormatting += (s, e) =>
            {
                if (grdPackageInfo.Columns[e.ColumnIndex].DataPropertyName == "UploadStatus" && e.Value is int status)
                {
                    e.Value = EnumDescription.GetFieldText((UploadStatus)status);
                }
            };
            txtScan.KeyDown += txtScan_KeyDown;
            btnEditCardNo.Click += btnEditCardNo_Click;
            // SourceList is static and a new list is made for each form constructed, so rows
            // listed by an earlier instance are not in it.
            SourceList = new List<OpRecordTakingAndBuildPackage>();
            bdsPackageInfo.DataSource = SourceList;
            grdPackageInfo.DataSource = bdsPackageInfo;
            // The upload thread is set up, hooked to DoRefresh and started when the form loads,
            // and stopped when the form closes.
            Load += (s, e) =>
            {
                ThreadHelper.CreateInstance().Init<UploadTakingAndBuildGreenThread>(1);
                ThreadHelper.CreateInstance().Event<UploadTakingAndBuildGreenThread>(DoRefresh);
                ThreadHelper.CreateInstance().Start<UploadTakingAndBuildGreenThread>();
            };
            FormClosed += (s, e) => ThreadHelper.CreateInstance().Stop<UploadTakingAndBuildGreenThread>();
        }

        /// <summary>
        /// Only Enter starts processing. Every scan then goes through the same cleanup before its
        /// barcode type picks a handler.
        /// </summary>
        private void txtScan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            lblMsg.Text = string.Empty;
            string code = txtScan.Text.Trim().ToUpper();
            // Everything from the first '*' on is dropped. For example, " ab123*5 " becomes
            // "AB123123"-free input "AB123" after the trim, upper-casing and cut.
            if (code.Contains("*"))
            {
                code = code.Substring(0, code.IndexOf("*", StringComparison.Ordinal));
            }
            // A scan that was blank, or that started with '*' (for example "*12", which becomes
            // ""), is refused here.
            if (string.IsNullOrWhiteSpace(code))
            {
                Refuse("条码错误！");
                return;
            }
            // Five waybill kinds share one save path; any type not listed is refused as unknown.
            BarCodeType type = BarcodeHelper.GetBarCodeTypeSmall(code);
            bool accepted;
            switch (type)
            {
                case BarCodeType.WaybillCode:
                case BarCodeType.StandardWaybillCode:
                case BarCodeType.OfflineWaybillCode:
                case BarCodeType.TrunkWaybillCode:
                case BarCodeType.ThirdPartyWaybillCode:
                    accepted = SaveWaybill(code);
                    break;
                case BarCodeType.PackageNo:
                    accepted = ValidScanBagCode(code);
                    break;
                case BarCodeType.BagPullCode:
                    // A station scan goes to SetStation, which decides from the current state
                    // whether it is the unpacking place or the destination.
                    accepted = SetStation(code);
                    break;
                case BarCodeType.Employee:
                    // An employee scan fills its box directly and needs no bag first.
                    accepted = SetValue(txtEmpCode, lblEmpName, type, code);
                    break;
                default:
                    accepted = Refuse("未知条形码");
                    break;
            }
            // Only an accepted scan clears the box. A refused one stays selected, so the next scan
            // overwrites it.
            if (accepted)
            {
                txtScan.Text = string.Empty;
            }
            txtScan.Focus();
            txtScan.SelectAll();
        }

        /// <summary>
        /// The bag is checked as a green bag; its unpacking place and chip number come from the check
        /// when it has them. A change of bag clears the former bag's weight, unpacking place and chip.
        /// </summary>
        private bool ValidScanBagCode(string packageNo)
        {
            // A null reply and a reply with an empty code are both treated as a failed call.
            var apiResult = TakingAndBuildGreenPackageService.CheckPackage(new PackageValidateInput { ContainerNo = packageNo });
            if (string.IsNullOrWhiteSpace(apiResult?.code))
            {
                return Refuse("调用包签校验接口失败,请稍后重试.");
            }
            // Both the success code and the record-exists code are usable replies, so a bag the
            // server already knows is accepted. Any other code, or a reply without data, is
            // refused with the server's message.
            if (apiResult.code != PdaHttpStatus.SERVER_SUCCESS && apiResult.code != PdaHttpStatus.RECORD_EXISTED || apiResult.Data == null)
            {
                return Refuse(apiResult.message);
            }
            // An unpacking place supplied by the server must allow green bags, as a scanned one
            // must in SetStation.
            if (!string.IsNullOrWhiteSpace(apiResult.Data.DestOrgCode) && !packageBiz.CanStationBuildGreenPackage(apiResult.Data.DestOrgCode))
            {
                return Refuse($"拆包地{apiResult.Data.DestOrgCode}不能建环保袋");
            }
            // The destination and employee boxes are kept when the bag changes.
            if (packageNo != txtContainerNo.Text)
            {
                txtInputWeigh.Text = txtTagPlaceCode.Text = lblTagPlaceName.Text = txtCardNo.Text = string.Empty;
            }
            txtContainerNo.Text = packageNo;
            // A blank chip number from the server leaves the box as it is, so a chip number typed
            // for the same bag survives a rescan.
            if (!string.IsNullOrWhiteSpace(apiResult.Data.GreenPkgCardNo))
            {
                txtCardNo.Text = apiResult.Data.GreenPkgCardNo;
            }
            if (!string.IsNullOrWhiteSpace(apiResult.Data.DestOrgCode))
            {
                txtTagPlaceCode.Text = apiResult.Data.DestOrgCode;
                lblTagPlaceName.Text = apiResult.Data.DestOrgName;
            }
            Sounder.BaoQian();
            // Shows the bag's totals as the server reports them. For example, 3 pieces and 4.5
            // give "包签B1:已建3件,4.5KG".
            lblMsg.Text = $"包签{packageNo}:已建{apiResult.Data.TotalNum}件,{apiResult.Data.TotalWeight}KG";
            return true;
        }

        /// <summary>
        /// The first station scanned for a bag is its unpacking place, the next ones the destination.
        /// </summary>
        private bool SetStation(string stationCode)
        {
            if (string.IsNullOrWhiteSpace(txtContainerNo.Text))
            {
                return Refuse("请先录入包签信息!");
            }
            if (string.IsNullOrWhiteSpace(txtTagPlaceCode.Text))
            {
                // Only the unpacking place must allow green bags; the destination is not checked.
                if (!packageBiz.CanStationBuildGreenPackage(stationCode))
                {
                    return Refuse($"拆包地{stationCode}不能建环保袋");
                }
                return SetValue(txtTagPlaceCode, lblTagPlaceName, BarCodeType.BagPullCode, stationCode);
            }
            // Once an unpacking place is set, every further station scan overwrites the
            // destination. The unpacking place changes only through a bag scan.
            return SetValue(txtDesOrgCode, lblDesOrgName, BarCodeType.BagPullCode, stationCode);
        }

        /// <summary>
        /// The code is kept even when no name matches it; only the success sound depends on a
        /// match, so this always returns true.
        /// </summary>
        private bool SetValue(TextBox box, Label name, BarCodeType type, string code)
        {
            box.Text = code;
            name.Text = BaseCommon.GetValueByCode(type, code, out bool isMatchCode);
            if (isMatchCode)
            {
                Sounder.Success();
            }
            return true;
        }

        /// <summary>
        /// A waybill needs the bag, its unpacking place, the destination, the employee and a weight; it
        /// is refused when the rules of waybill numbers refuse it or when it is already in this or an
        /// earlier list. It is then stored, listed first and left to the upload thread.
        /// </summary>
        private bool SaveWaybill(string waybillNo)
        {
            if (string.IsNullOrWhiteSpace(txtContainerNo.Text))
            {
                return Refuse("请先录入包签信息!");
            }
            if (string.IsNullOrWhiteSpace(txtTagPlaceCode.Text))
            {
                return Refuse("请先请选择拆包地!");
            }
            string result = string.Empty;
            // The number rules are checked against the logged-in user's station, and a refusal's
            // reason comes back through result.
            if (!new WaybillCheck().IsNorrarelWaybillNo(waybillNo, true, false, AuthManager.AuthUserInfo.StationId, ref result))
            {
                return Refuse(result);
            }
            // The duplicate check comes before the destination, employee and weight checks, so a
            // duplicate is reported even while those are blank.
            if (SourceList.Any(p => p.WaybillNo == waybillNo) || packageBiz.SearchDetailByCode(waybillNo) != null)
            {
                return Refuse($"{waybillNo}此件已建包");
            }
            if (string.IsNullOrWhiteSpace(txtDesOrgCode.Text))
            {
                return Refuse("目的网点不能为空");
            }
            if (string.IsNullOrWhiteSpace(txtEmpCode.Text))
            {
                return Refuse("收派员不能为空");
            }
            // A blank or unparsable weight leaves 0 and is refused, as are zero and negatives. For
            // example, "abc" gives 0 and is refused, while "1.5" is accepted.
            double.TryParse(txtInputWeigh.Text, out double weight);
            if (weight <= 0)
            {
                return Refuse("称入重，输入重两个中必须有一个值");
            }
            // DestOrgCode holds the unpacking place and DesSrcOrg the destination, while
            // NextOrgCode stays empty. The new GUID Id is what the upload matches per-record
            // results by.
            var detail = new OpRecordTakingAndBuildPackage
            {
                Id = Guid.NewGuid().ToString(),
                AuxOpCode = DoubleScanType.NEW.ToString(),
                CreateOrgCode = AuthManager.AuthUserInfo.StationCode.ToUpper(),
                CreateTime = CoreTime.GetSystemTime,
                CreateUserCode = AuthManager.AuthUserInfo.UserCode.ToUpper(),
                CreateUserName = AuthManager.AuthUserInfo.UserName,
                DestOrgCode = txtTagPlaceCode.Text,
                DestOrgName = lblTagPlaceName.Text,
                DesSrcOrg = txtDesOrgCode.Text,
                EmpCode = txtEmpCode.Text,
                EmpName = lblEmpName.Text,
                NextOrgCode = "",
                GreenPkgCardNo = txtCardNo.Text.Trim().ToUpper(),
                OpCode = ((int)OperateType.GreenPackage).ToString(),
                OpOrgType = "BRANCH",
                ContainerNo = txtContainerNo.Text,
                WaybillNo = waybillNo,
                Weight = weight,
                UploadStatus = (int)UploadStatus.NotUpload,
                CardNoChangeFlag = false
            };
            // Only a record that was stored locally is listed. When the save fails, the grid is
            // unchanged and the weight stays for a retry.
            if (!packageBiz.AddPackageDetailInfo(detail))
            {
                Sounder.Failed();
                return Refuse($"{waybillNo}\r\n保存数据失败!");
            }
            // Newest records come first, and ResetBindings makes the grid show the insert.
            SourceList.Insert(0, detail);
            bdsPackageInfo.ResetBindings(false);
            // The weight belongs to one waybill, so it is cleared. The bag, stations and employee
            // stay for the next waybill.
            txtInputWeigh.Text = string.Empty;
            Sounder.Success();
            lblMsg.Text = $"{waybillNo}已建入包签{detail.ContainerNo}";
            return true;
        }

        /// <summary>
        /// This is the shared refusal path: a warning sound, the message shown, and false so the
        /// caller keeps the scan text.
        /// </summary>
        private bool Refuse(string message)
        {
            Sounder.Warning();
            lblMsg.Text = message;
            return false;
        }

        /// <summary>
        /// The upload thread writes the outcome onto the listed rows themselves; the grid is redrawn.
        /// </summary>
        private void DoRefresh(object item)
        {
            // The callback may run off the UI thread, so BeginInvoke moves the rebind onto it.
            // Before the handle exists, there is nothing to redraw.
            if (IsHandleCreated)
            {
                BeginInvoke(new Action(() => bdsPackageInfo.ResetBindings(false)));
            }
        }

        /// <summary>
        /// Opens the chip editor for the current bag modally. Its callbacks update only this form's
        /// chip box and message, not records already in SourceList.
        /// </summary>
        private void btnEditCardNo_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmEditCardNo(txtContainerNo.Text.Trim().ToUpper(), txtCardNo.Text.Trim()))
            {
                frm.EditedCallBack += (s, args) =>
                {
                    txtCardNo.Text = args.ElecCardNo;
                    lblMsg.Text = $"包签{args.PackageNo}芯片号已改为{args.ElecCardNo}";
                };
                frm.DeleteCallBack += (s, args) =>
                {
                    txtCardNo.Text = string.Empty;
                    lblMsg.Text = $"包签{args.PackageNo}芯片号已删除";
                };
                frm.ShowDialog(this);
            }
        }
    }

    /// <summary>
    /// 上传环保袋揽建合一记录的线程
    /// </summary>
    public class UploadTakingAndBuildGreenThread : StepThread
    {
        /// <summary>
        /// Passes UploadTakingAndBuild as the thread's work, on a TakingAndBuildPackageGreenBiz
        /// instance separate from the form's, with a fixed exception-log prefix.
        /// </summary>
        public UploadTakingAndBuildGreenThread() : base(new TakingAndBuildPackageGreenBiz().UploadTakingAndBuild, "上传环保袋揽建合一数据线程异常:")
        {
        }
    }
}
