/*
 * Confirms and carries out moving every pending delivery from one courier to another. The caller
 * passes the current courier to the constructor, and that courier's name fills the warning label.
 * The user picks the new courier from a modal selection list, which fills two read-only boxes.
 * Confirm looks the chosen code up again, builds the new courier's record with its organisation,
 * and passes it to SendingBillBiz along with the old courier's code. Success closes the dialog
 * with OK.
 */
using System;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Sending
{
    public partial class FrmWaitSend : FrmBase
    {
        /// <summary>
        /// The courier whose deliveries are being moved: the label shows its EmpName, and only its
        /// EmpCode is sent with the update.
        /// </summary>
        private readonly OneKeyBillSendingInfo billSendingInfo;
        private SendingBillBiz billBiz;

        public FrmWaitSend(OneKeyBillSendingInfo sendingInfo)
        {
            billBiz = new SendingBillBiz();
            InitializeComponent();
            this.billSendingInfo = sendingInfo;
            // Replaces the designer's placeholder text with the current courier's name, so the
            // user sees whose parcels will be reassigned.
            lblEmpName.Text = "是否确认，使用代派功能将第四段码为:“ " + sendingInfo.EmpName + "” 的代派运单的派件员进行统一修改";
        }

         private void btnComfirm_Click(object sender, EventArgs e)
        {
            // The code box is disabled, so its text only ever comes from the selection list. It is
            // still looked up again so the new record gets the user's current organisation.
            var code = UserDataService.FindUserByCode(this.txtSenderCode.Text.Trim());
            // A missing user or one without a name stops here, and nothing is updated.
            if (string.IsNullOrEmpty(code?.Name))
            {
                CommonUI.ShowMessageBox("派件员不存在，请重新选择！");
                return;
            }
            var newSendingInfo = new OneKeyBillSendingInfo
                          {
                              EmpCode = code.Code,
                              EmpName = code.Name,
                              OrgCode = code.BelongOrg,
                              OrgName = OrgDataService.FindOrgName(code.BelongOrg)
                          };
            try
            {
                // New courier first, old courier's code second; the old code selects which pending
                // deliveries change.
                this.billBiz.UpdateSendingByEmpCode(newSendingInfo, this.billSendingInfo.EmpCode);
                CommonUI.ShowMessageBox("派件员修改成功！");
                // Setting DialogResult on a modal form closes it, and the caller receives OK. On
                // failure the form stays open so the user can retry or cancel.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception innerException)
            {
                CommonUI.ShowMessageBox("修改数据派件员失败！");
                Logger.Write(innerException);
            }
        }

        private void btnCanCel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSelectSender_Click(object sender, EventArgs e)
        {
            try
            {
                // The list form is disposed after use, and its chosen code and name are copied
                // only when it returns OK.
                using (FrmUserListDelivery frmUserListDelivery = new FrmUserListDelivery())
                {
                    frmUserListDelivery.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    frmUserListDelivery.ShowDialog();
                    if (frmUserListDelivery.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        this.txtSenderCode.Text = frmUserListDelivery.AutoCompleteCode;
                        this.txtSenderName.Text = frmUserListDelivery.AutoCompleteName;
                    }
                }
            }
 catch (Exception error)
            {
                Sounder.Failed();
                CommonUI.HandleUIException(error);
            }
        }
        }
}
