/*
 * Panel that, on load, shows the ExpDataService address stored in BaseRegularSettings. Its save
 * handler writes the text back and rewrites a fixed set of ExpSettings paths and batch values. As
 * laid out in the designer, the text box is disabled and the save button hidden, so the panel
 * itself only displays the address.
 */
using C5.Common.Client;
using System;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.Config
{
    public partial class UcExpSetting : UserControl
    {
        public UcExpSetting()
        {
            InitializeComponent();
        }

        private void UcExpSetting_Load(object sender, EventArgs e)
        {
            // DesignMode is true inside the forms designer; skipping the lookup there keeps the
            // designer from creating BaseRegularSettings.
            if (!DesignMode)
            {
                txtServiceAddress.Text = BaseRegularSettings.Instance().GetString("ExpDataService");
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The address is trimmed before it is stored, so leading or trailing spaces in the box
            // are not saved.
            BaseRegularSettings.Instance().SetValue("ExpDataService", this.txtServiceAddress.Text.Trim());
            // Prefix for the four waybill paths: DownWaybillNo becomes
            // /exp/crm_waybill_input/loadExpWaybill!queryWaybillInputForJSON.action, whereas
            // ExpSettingDefaults uses an /exp_2/ prefix for the same keys.
            string downUploadWaybillUrl = "/exp/crm_waybill_input/";
            ExpSettings.Instance().SetValue(ExpSettingKeys.DownWaybillNo, downUploadWaybillUrl + "loadExpWaybill!queryWaybillInputForJSON.action");
            ExpSettings.Instance().SetValue(ExpSettingKeys.UploadWaybillNo, downUploadWaybillUrl + "saveExpWaybill!saveWaybillInputForJSON.action");
            ExpSettings.Instance().SetValue(ExpSettingKeys.UpdateWaybillNo, downUploadWaybillUrl + "updateExpWaybill!updateWaybillInputForJSON.action");
            ExpSettings.Instance().SetValue(ExpSettingKeys.DeleteWaybillNo, downUploadWaybillUrl + "deleteExpWaybill!deleteWaybillInputForJSON.action");
            // ExpMaxCount is set to 10 here, while ExpSettingDefaults and SetDefaultsValue use 50.
            ExpSettings.Instance().SetValue(ExpSettingKeys.ExpMaxCount, "10");
            ExpSettings.Instance().SetValue(ExpSettingKeys.ExpMaxWait, "3000");
            ExpSettings.Instance().SetValue(ExpSettingKeys.ExpWaitNextTime,"10");
            ExpSettings.Instance().SetValue(ExpSettingKeys.ExpInsertUrl,"/exp/c5transfer/saveC5ExpOpRecord.action");
            ExpSettings.Instance().SetValue(ExpSettingKeys.ExpDeleteUrl,"/exp/c5transfer/deleteC5ExpOpRecord.action");
            ExpSettings.Instance().SetValue(ExpSettingKeys.ExpUpdateUrl,"/exp/c5transfer/updateC5ExpOpRecord.action");
            ExpSettings.Instance().SetValue(ExpSettingKeys.ExpMixUrl,"/exp/c5transfer/persistC5ExpOpRecords.action");
            ExpSettings.Instance().SetValue(ExpSettingKeys.ExpSelectUrl,"/exp/c5transfer/loadExpC5OpRecord.action");
            ExpSettings.Instance().SetValue(ExpSettingKeys.ExpUpLoadUrl,"/exp/c5transfer/suspenseC5ExpOpRecords.action");
            ExpSettings.Instance().SetValue(ExpSettingKeys.ExpSelectContainerUrl, "/exp/c5transfer/loadContainer.action");
            ExpSettings.Instance().SetValue(ExpSettingKeys.ExpPdaLogin, "/exp/loginmgmt/pdalogin.action");
            ExpSettings.Instance().SetValue(ExpSettingKeys.ExpSignSearchAddress, "/exp/c5expsignin/c5QueryPdaNoNameSignature.action");
            ExpSettings.Instance().SetValue(ExpSettingKeys.ExpUrl, "http://10.1.195.51");
            CommonUI.ShowMessageBox("保存成功");
        }
    }
}
