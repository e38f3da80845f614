/*
 * Lets an operator change or remove the chip number bound to a bag label, after checking the input
 * locally and checking the label against the server. The constructor keeps the original label and
 * chip numbers, and the Load handler copies them into the text boxes. Each button validates and
 * then raises its event. The form sends no change to the server itself; a subscriber to
 * EditedCallBack or DeleteCallBack receives the trimmed values and must carry out the change.
 */
using System;
using System.Text.RegularExpressions;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Mdm.Service;
using NORRAREL.SubSystem.OsdMonitor;

namespace NORRAREL.SubSystem.BuildGreenPackage
{
    /// <summary>
    /// 芯片号修改
    /// </summary>
    public partial class FrmEditCardNo : FrmBase
    {
        /// <summary>
        /// 修改事件
        /// </summary>
        public event EventHandler<EditElectEventArgs> EditedCallBack;

        /// <summary>
        /// 删除事件
        /// </summary>
        public event EventHandler<DeleteElectEventArgs> DeleteCallBack;

        /// <summary>
        /// 修改前的包签号
        /// </summary>
        private string packageContainNo;

        /// <summary>
        /// 修改前的芯片号
        /// </summary>
        private string elecCardNo;

        /// <summary>
        /// Keeps the values shown on opening, so that Load can display them and the edit button can
        /// tell whether anything changed.
        /// </summary>
        public FrmEditCardNo(string containNo, string eCardNo)
        {
            InitializeComponent();
            this.packageContainNo = containNo;
            this.elecCardNo = eCardNo;
        }

        /// <summary>
        /// 删除芯片号
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件参数</param>
        private void btnDelCardNo_Click(object sender, EventArgs e)
        {
            this.lblMsg.Text = string.Empty; //提示信息清空
            var packageNo = this.txtContainerNo.Text.Trim();

            //1.校验包签号码是否合法
            if (this.ValidPackageNo(packageNo) == false)
            {
                return;
            }

            // Delete checks only the label number, not the chip box, so it proceeds even when the
            // chip box is empty or malformed; with no subscriber the click does nothing visible.
            if (this.DeleteCallBack != null)
            {
                this.DeleteCallBack(this, new DeleteElectEventArgs() { PackageNo = packageNo });
            }
        }

        /// <summary>
        /// 修改芯片号
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件参数</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.lblMsg.Text = string.Empty; //提示信息清空
            var packageNo = this.txtContainerNo.Text.Trim();
            var eCardNo = this.txtCardNo.Text.Trim();

            // The label box is read-only, so in practice only a changed chip number gets past this
            // check. The comparison is exact, so a change in letter case alone counts as a change.
            if (this.packageContainNo == packageNo && this.elecCardNo == eCardNo)
            {
                this.lblMsg.Text = "请先做修改再点击";
                return;
            }

            //1.校验包签号码是否合法
            if (this.ValidPackageNo(packageNo) == false)
            {
                return;
            }

            //2.芯片校验
            if (this.ValidElecCardNo(eCardNo) == false)
            {
                return;
            }

            if (this.EditedCallBack != null)
            {
                this.EditedCallBack(this, new EditElectEventArgs() { PackageNo = packageNo, ElecCardNo = eCardNo });
            }
        }

        /// <summary>
        /// 校验包签号
        /// </summary>
        /// <param name="packageNo">包签号</param>
        /// <returns>返回校验结果(true:合法,false:非法)</returns>
        private bool ValidPackageNo(string packageNo)
        {
            // Checks in rising cost: blank input, then the local barcode type, then the server
            // lookup. Each failure writes its own message to lblMsg and stops; only the format and
            // server failures sound the warning.
            if (string.IsNullOrWhiteSpace(packageNo))
            {
                this.lblMsg.Text = "包签号码不能为空";
                this.txtContainerNo.Focus();
                return false;
            }

            //判断是否是系统接受的号码
            if (BarcodeHelper.GetBarCodeTypeSmall(packageNo) != BarCodeType.BoxOrContainerCode)
            {
                Sounder.Warning();
                this.lblMsg.Text = "包签号码格式错误";
                this.txtContainerNo.SelectAll();
                return false;
            }

            //校验分拨在库
            var packageResponse = OpBuildGreenPackageService.CheckPackage(new PackageValidateInput { ContainerNo = packageNo });
            // The service returns null when the request throws, so a null reply or an empty code
            // is shown as a failed call rather than as a rejection.
            if (string.IsNullOrWhiteSpace(packageResponse?.code))
            {
                Sounder.Warning();
                this.lblMsg.Text = "调用包签校验接口失败,请稍后重试.";
                return false;
            }

            // RECORD_EXISTED is accepted alongside success; any other code shows the server's own
            // message.
            if (packageResponse.code != PdaHttpStatus.SERVER_SUCCESS && packageResponse.code != PdaHttpStatus.RECORD_EXISTED)
            {
                //不成功不存在时提示
                Sounder.Warning();
                this.lblMsg.Text = packageResponse.message;
                return false;
            }

            //主记录存在时,需要判断总件数大于0或总重量大于0,否则主记录不存在
            packageNo = packageNo.Trim().ToUpper();
            // Rejects only when both totals are zero or less: a bag with 0 items and weight 1.5,
            // or 3 items and weight 0, still counts as built.
            if (packageResponse.Data.TotalNum <= 0 &&
                (packageResponse.Data.TotalWeight <= 0))
            {
                this.lblMsg.Text = "该包签未做建包,不能作此操作";
                return false;
            }

            return true;
        }

        /// <summary>
        /// 芯片校验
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
            //校验格式:96/97/98开头,共16位大写十六进制字符
            string pattern = @"^96[0-9A-F]{14,14}$|^97[0-9A-F]{14,14}$|^98[0-9A-F]{14,14}$";
            // The pattern is anchored and case-sensitive, and the input is only trimmed. 96
            // followed by 14 uppercase hex digits (16 characters) matches; lowercase hex, a 95
            // prefix, or 15 or 17 characters fail.
            if (Regex.IsMatch(cardNo, pattern))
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
        /// Fills the boxes from the values the constructor stored.
        /// </summary>
        private void FrmEditCardNo_Load(object sender, EventArgs e)
        {
            this.txtContainerNo.Text = this.packageContainNo;
            this.txtCardNo.Text = this.elecCardNo;
        }
    }

    /// <summary>
    /// 编辑事件参数
    /// </summary>
    public class EditElectEventArgs : EventArgs
    {
        /// <summary>
        /// 包签号码
        /// </summary>
        public string PackageNo { get; set; }

        /// <summary>
        /// 芯片号码
        /// </summary>
        public string ElecCardNo { get; set; }
    }

    /// <summary>
    /// 删除事件参数
    /// </summary>
    public class DeleteElectEventArgs : EventArgs
    {
        /// <summary>
        /// 包签号码
        /// </summary>
        public string PackageNo { get; set; }
    }
}
