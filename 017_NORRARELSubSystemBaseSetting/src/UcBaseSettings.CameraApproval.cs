/*
 * Handles the panel's events for camera approval, input length warnings, monitoring camera
 * selection and scale option visibility. The approval click builds one request record per entry in
 * dEVICE_INFOs and joins their serial numbers into a comma-separated string. It checks existing
 * approval status for that string first. It then either shows the returned status, resubmits after
 * a rejection if the user agrees, or submits a fresh request when the check does not return code
 * "200". The camera picker dialog writes its address, port, channel and selected row into this
 * panel's fields, where monitorCameraInfo keeps the row for later use.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Model;
using NORRAREL.ThirdParty.IndustrialControl;
using NORRAREL.SecurityCenter.Core;


#endregion

namespace NORRAREL.SubSystem.BaseSetting
{
    public partial class UcBaseSettings : UserControl
    {
        /// <summary>
        /// 设置摄像头   
        /// </summary>
        private void btnSetUp_Click(object sender, EventArgs e)
        {
            // Clear the status first so a stale result never stays visible when validation stops
            // the click early.
            lblSetUpStatus.Text = string.Empty;
            // Submission goes ahead only when ckbl_Camera_Choose holds at least as many items as
            // ckbl_Camera.
            if (ckbl_Camera_Choose.Items.Count < ckbl_Camera.Items.Count)
            {
                OnMessage("相机必须全部选择!");
                return;
            }

            if (lueDeviceFactory.EditValue == null)
            {
                OnMessage("申请厂商不能为空!");
                return;
            }

            string deviceNo = null;
            IList<CameraApplyInfo> cameraApplyInfoList = new List<CameraApplyInfo>();
            foreach (HKDeviceInfo deviceInfo in dEVICE_INFOs)
            {
                // Every record carries the logged-in user's code, name and station, plus the
                // chosen supplier, so all devices are applied for under the same identity.
                CameraApplyInfo cameraApplyInfo = new CameraApplyInfo
                {
                    DeviceNo = deviceInfo.SerialNumber,
                    CreateUserCode = AuthManager.AuthUserInfo.UserCode,
                    CreateUserName = AuthManager.AuthUserInfo.UserName,
                    OrgCode = AuthManager.AuthUserInfo.StationId,
                    OrgName = AuthManager.AuthUserInfo.StationName,
                    DeviceType = radioGroup_Device_Type.EditValue.ToString() == "1" ? "自动揽收台" : "全景上下车/批量件揽取",
                    SupplierName = lueDeviceFactory.EditValue.ToString()

                };
                // Builds a list with a trailing comma, e.g. serials A1 and B2 give "A1,B2,", which
                // the Substring call trims to "A1,B2".
                deviceNo += deviceInfo.SerialNumber + ",";
                cameraApplyInfoList.Add(cameraApplyInfo);
            }

            #region CameraSetUpInfo

            // deviceNo stays null only when dEVICE_INFOs is empty, and in that case no request is
            // sent at all.
            if (deviceNo != null)
            {
                var checkResult = CameraSetUpServices.CheckCameraSetUp(deviceNo.Substring(0, deviceNo.Length - 1));
                // Any null result, null code or code other than "200" is treated as "never
                // applied" and falls through to the fresh submission below.
                if (checkResult?.code != null && checkResult.code == "200")
                {

                    if (checkResult.Data != null)
                    {

                        IList<CameraApplyInfo> lstChhekData =
                            JsonConvert.DeserializeObject<IList<CameraApplyInfo>>(checkResult.Data.ToString());
                        bool rejectHandled = false;
                        // Each returned record overwrites the label, so it ends up showing the
                        // status of the last record in the response.
                        foreach (CameraApplyInfo cameraListItem in lstChhekData)
                        {
                            switch (cameraListItem.Status)
                            {
                                case "0":
                                    lblSetUpStatus.Text = "审核中";
                                    break;
                                case "1":
                                    lblSetUpStatus.Text = "审核通过";
                                    break;
                                case "2":
                                    if (rejectHandled)
                                    {
                                        break;
                                    }
                                    rejectHandled = true;
                                    lblSetUpStatus.Text = "申请被驳回";
                                    // The prompt is raised only for the first rejected record, and
                                    // "Yes" resubmits the whole cameraApplyInfoList.
                                    if (CommonUI.ShowMessageBox("申请被驳回，是否继续申请？", "提示",
                                            MessageBoxStyle.YesNo) ==
                                        DialogResult.Yes)
                                    {
                                        BodyResponse<IList<string>> cameraInfo =
                                            CameraSetUpServices.CameraSetUpInfo(cameraApplyInfoList);
                                        if (cameraInfo.code != null && cameraInfo.code == "200")
                                        {
                                            lblSetUpStatus.Text = "申请成功，待审核！";
                                        }
                                        else
                                        {
                                            lblSetUpStatus.Text = cameraInfo.message;
                                        }
                                    }

                                    break;

                                default:
                                    lblSetUpStatus.Text = "";
                                    break;
                            }

                        }
                    }

                }
                //设备号没有申请过
                else
                {
                    // A new application sends every device record built above in one call.
                    BodyResponse<IList<string>> equipmentInfo =
                        CameraSetUpServices.CameraSetUpInfo(cameraApplyInfoList);
                    if (equipmentInfo.code != null && equipmentInfo.code == "200")
                    {
                        lblSetUpStatus.Text = "申请成功，待审核！";
                    }
                    else
                    {
                        lblSetUpStatus.Text = equipmentInfo.message;
                    }
                }
            }

            #endregion
        }
        /// <summary>
        /// 操作台名称输入验证
        /// </summary>
        private void bteActionSiteName_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            lblSiteMsg.Text = string.Empty;
            // PreviewKeyDown fires before the key is applied, so the length is the text before
            // this keystroke. At 9 characters the warning is cleared, and at 10 or more it is
            // shown.
            if (bteActionSiteName.Text.Length < 10)
            {
                lblSiteName.Text = string.Empty;
            }
            if (bteActionSiteName.Text.Length >= 10)
            {
                lblSiteName.Text = "操作台名称长度不能超过10个字符";
            }
        }

        /// <summary>
        /// 操作台描述输入验证
        /// </summary>
        private void meditSiteDesc_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Clears the name warning so only the description's message is shown while typing
            // here. The name handler clears this label in the same way.
            lblSiteName.Text = string.Empty;
            // Same pre-keystroke rule as the name, with a limit of 50. For example, 49 characters
            // clears the message and 50 shows it.
            if (meditSiteDesc.Text.Length < 50)
            {
                lblSiteMsg.Text = string.Empty;
            }
            if (meditSiteDesc.Text.Length >= 50)
            {
                lblSiteMsg.Text = "操作台描述长度不能超过50个字符";
            }
        }

        /// <summary>
        /// 选择ip和端口
        /// </summary>
        private void btnSelectPortAndIp_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once its values have been read.
            using (FrmMonitorCameraList frmCameraListForm = new FrmMonitorCameraList())
            {
                frmCameraListForm.StartPosition = FormStartPosition.CenterScreen;
                frmCameraListForm.ShowDialog();
                // Fields are only overwritten on OK, so cancelling keeps the previous address,
                // channel and monitorCameraInfo.
                if (frmCameraListForm.DialogResult == DialogResult.OK)
                {
                    txtIpAndPort.Text = frmCameraListForm.AutoCompleteIp + ":" +
                                        frmCameraListForm.AutoCompletePort;
                    txtChannel.Text = frmCameraListForm.AutoCompleteTunnelOrder;
                    monitorCameraInfo = frmCameraListForm.AutoCompleteMonitorRow;
                }
            }
        }

        /// <summary>
        /// 根据选择条件隐藏精确度选择项
        /// </summary>
        private void radioGroup_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the third option, at index 2, shows the two labels and the stability and
            // precision combo boxes. Every other selection hides all four.
            if (radioGroup_Type.SelectedIndex == 2)
            {
                labelControl27.Show();
                labelControl28.Show();
                cboxStableNo.Show();
                cboxPrecision.Show();
            }
            else
            {
                labelControl27.Hide();
                labelControl28.Hide();
                cboxStableNo.Hide();
                cboxPrecision.Hide();
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit dispose call, and the base call always
            // runs afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
