/*
 * Dialog for changing or removing the chip number tied to one built bag label. The constructor
 * stores the starting label and chip numbers; Load puts them into the text boxes, and both buttons
 * compare against them and fall back to them. Each button first runs ValidPackageNo, whose server
 * check fills CurrentPackageInfo, and UpdateCardNoToServer then reads that state to build and
 * upload a single record, so the check must come first. After a successful upload the stored
 * numbers take the new values, and EditedCallBack or DeleteCallBack tells the owner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Mdm.Service;
using NORRAREL.SubSystem.Service.Contract.Model;
using PackageValidateInput = NORRAREL.SubSystem.BuildGreenPackage.PackageValidateInput;
using PackageValidateResult = NORRAREL.SubSystem.BuildGreenPackage.PackageValidResult;

namespace NORRAREL.SubSystem.TakingAndBuildGreenPackage
{
    public partial class FrmEditCardNo : FrmBase
    {
        /// <summary>
        /// These are the baseline values. They are compared in btnEdit_Click to detect an unchanged
        /// edit, written back to the text boxes when an upload fails, and replaced by the uploaded
        /// uppercase values after success.
        /// </summary>
        private string packageContainNo;//包签号码
        private string elecCardNo;//芯片号码
        /// <summary>
        /// Holds the server's check result for the last accepted label. It is cleared at the start
        /// of each check and set only when the bag proves built.
        /// </summary>
        private PackageValidateResult CurrentPackageInfo { get; set; }

        /// <summary>
        /// 编辑芯片结果反馈
        /// </summary>
        public event EventHandler<EditElectEventArgs> EditedCallBack;

        /// <summary>
        /// 删除芯片结果反馈
        /// </summary>
        public event EventHandler<DeleteElectEventArgs> DeleteCallBack;

        public FrmEditCardNo(string containNo, string eCardNo)
        {
            InitializeComponent();
            packageContainNo = containNo;
            elecCardNo = eCardNo;
        }

        /// <summary>
        /// 删除芯片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelCardNo_Click(object sender, EventArgs e)
        {
            this.lblMsg.Text = string.Empty;
            string containNo = this.txtContainerNo.Text.Trim();
            if (!ValidPackageNo(containNo))//校验包签
            {
                return;
            }
            // Clearing the chip box makes the uploaded record carry an empty chip number. If the
            // upload fails, the box gets the stored chip number back.
            this.txtCardNo.Text = string.Empty;
            if (UpdateCardNoToServer())
            {
                //反馈删除芯片成功
                DeleteCallBack?.Invoke(this, new DeleteElectEventArgs() { PackageNo = containNo });
            }
        }

        /// <summary>
        /// 编辑包签号码/芯片号码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.lblMsg.Text = string.Empty;
            #region 内容校验
            string containNo = this.txtContainerNo.Text.Trim();
            string cardNo = this.txtCardNo.Text.Trim();
            if (string.IsNullOrWhiteSpace(containNo))
            {
                Sounder.Warning();
                this.lblMsg.Text = "包签号码不能为空";
                this.txtContainerNo.Focus();
                return;
            }
            // Exact, case-sensitive comparison of the trimmed text with the stored values, so only
            // a real change goes on to the server check.
            if (packageContainNo == containNo && elecCardNo == cardNo)
            {
                Sounder.Warning();
                this.lblMsg.Text = "未做任何修改";
                return;
            }
            if (!ValidPackageNo(containNo))//校验包签
            {
                Sounder.Warning();
                return;
            }
            if (!ValidElecCardNo(cardNo))//校验芯片
            {
                Sounder.Warning();
                return;
            }
            #endregion
            // The event arguments carry the trimmed text as typed, while the uploaded record
            // carries its uppercase form.
            if (UpdateCardNoToServer())
            {
                //反馈编辑芯片成功
                EditedCallBack?.Invoke(this, new EditElectEventArgs() { PackageNo = containNo, ElecCardNo = cardNo });
            }
        }

        /// <summary>
        /// 校验包签码
        /// </summary>
        /// <param name="packageNo"></param>
        /// <returns></returns>
        private bool ValidPackageNo(string packageNo)
        {
            if (string.IsNullOrWhiteSpace(packageNo))
            {
                this.lblMsg.Text = "包签号码不能为空";
                this.txtContainerNo.Focus();
                return false;
            }
            // Rejects text that BarcodeHelper does not classify as a container code, before any
            // server call is made.
            if (BarcodeHelper.GetBarCodeTypeSmall(packageNo) != BarCodeType.ContainerCode)
            {
                this.lblMsg.Text = "包签号码格式错误";
                this.txtContainerNo.SelectAll();
                return false;
            }
            CurrentPackageInfo = null;
            var checkResult = TakingAndBuildGreenPackageService.CheckPackage(new PackageValidateInput { ContainerNo = packageNo });
            // A null result or an empty code is treated as a failed call, with no server message
            // to show.
            if (string.IsNullOrWhiteSpace(checkResult?.code))
            {
                this.lblMsg.Text = "调用包签校验接口失败,请稍后重试.";
                return false;
            }
            // Both SERVER_SUCCESS and RECORD_EXISTED let the check continue; any other code shows
            // the server's own message.
            if (checkResult.code != PdaHttpStatus.SERVER_SUCCESS && checkResult.code != PdaHttpStatus.RECORD_EXISTED)
            {
                this.lblMsg.Text = checkResult.message;
                return false;
            }
            packageNo = packageNo.Trim().ToUpper();
            // The bag counts as built when it has a positive piece count or weight. For example,
            // TotalNum 0 with TotalWeight 0 is rejected, while TotalNum 3 with weight 0 is
            // accepted.
            if (checkResult.Data.TotalNum > 0 || checkResult.Data.TotalWeight > 0)
            {
                CurrentPackageInfo = checkResult.Data;
                return true;
            }
            else
            {
                this.lblMsg.Text = "该包签未做建包,不能作此操作";
                return false;
            }
        }

        /// <summary>
        /// 校验芯片码
        /// </summary>
        /// <param name="cardNo"></param>
        /// <returns></returns>
        private bool ValidElecCardNo(string cardNo)
        {
            if (string.IsNullOrWhiteSpace(cardNo))
            {
                this.lblMsg.Text = "芯片号码不能为空";
                this.txtCardNo.Focus();
                return false;
            }
            // Accepts 16 characters: 96, 97 or 98 followed by exactly 14 of 0-9 and A-F, for
            // example 970123456789ABCD. The match is case-sensitive and the input is only trimmed,
            // so lowercase hex letters fail.
            if (Regex.IsMatch(cardNo, "^96[0-9A-F]{14,14}$|^97[0-9A-F]{14,14}$|^98[0-9A-F]{14,14}$"))
            {
                return true;
            }
            else
            {
                this.lblMsg.Text = "芯片号码格式错误";
                return false;
            }
        }

        /// <summary>
        /// Load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmEditCardNo_Load(object sender, EventArgs e)
        {
            this.txtContainerNo.Text = packageContainNo;
            this.txtCardNo.Text = elecCardNo;
        }

        /// <summary>
        /// 更新芯片到服务器
        /// </summary>
        /// <returns></returns>
        private bool UpdateCardNoToServer()
        {
            //更新包签网点名称
            try
            {
                // A failed name lookup is ignored, which leaves the name that came with the check
                // result.
                CurrentPackageInfo.DestOrgName = OrgDataService.FindOrgName(CurrentPackageInfo.DestOrgCode);
            }
            catch { }

            // Builds one record from the uppercased text boxes, the signed-in user's station and
            // identity, the checked bag's destination and a new Guid id, with CardNoChangeFlag and
            // OnlyPkgFlag set to true.
            var uploadlst = new List<OpRecordTakingAndBuildPackage>() {new OpRecordTakingAndBuildPackage()
                        {
                            AuxOpCode = DoubleScanType.NEW.ToString(),//双扫新增类型
                            CardNoChangeFlag = true,
                            ContainerNo = this.txtContainerNo.Text.Trim().ToUpper(),
                            CreateOrgCode = AuthManager.AuthUserInfo.StationCode,
                            CreateTime = CoreTime.GetSystemTime,
                            CreateUserCode = AuthManager.AuthUserInfo.UserCode,
                            CreateUserName = AuthManager.AuthUserInfo.UserName,
                            DestOrgCode = CurrentPackageInfo.DestOrgCode,//网点编码
                            DestOrgName = CurrentPackageInfo.DestOrgName,//网点名称
                            GreenPkgCardNo = this.txtCardNo.Text.Trim().ToUpper(),//绿色等级包签的芯片号
                            Id = Guid.NewGuid().ToString(),
                            OpCode = ((int)OperateType.GreenPackage).ToString(),//操作类型
                            OpOrgType = "BRANCH".ToUpper(), //网点类型
                            OnlyPkgFlag = true//单独包签
                        }
            };
            bool bol = TakingAndBuildGreenPackageService.UploadPackageDetail(uploadlst);
            if (!bol)
            {
                // On failure the record's UploadResult is shown and both boxes return to the
                // stored values, so a retry starts from the last accepted state.
                Sounder.Warning();
                this.lblMsg.Text = uploadlst.First()?.UploadResult;
                this.txtContainerNo.Text = packageContainNo;
                this.txtCardNo.Text = elecCardNo;
            }
            else
            {
                // The new values become the baseline, so pressing edit again without typing
                // anything reports no change.
                packageContainNo = this.txtContainerNo.Text.Trim().ToUpper();
                elecCardNo = this.txtCardNo.Text.Trim().ToUpper();
                this.lblMsg.Text = "操作成功";
            }
            return bol;
        }
    }

    /// <summary>
    /// 编辑芯片反馈结果
    /// </summary>
    public class EditElectEventArgs : EventArgs
    {
        public string PackageNo { get; set; }

        public string ElecCardNo { get; set; }
    }

    /// <summary>
    /// 删除芯片反馈结果
    /// </summary>
    public class DeleteElectEventArgs : EventArgs
    {
        public string PackageNo { get; set; }
    }
}
