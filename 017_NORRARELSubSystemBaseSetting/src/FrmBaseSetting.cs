/*
 * Loads the workstation's device settings from Config\Setting.xml under the application folder
 * when the form opens, and binds them to the embedded settings control. Each save event from that
 * control replaces one section of the in-memory settings, rewrites the whole file and reloads the
 * component that uses that section. Scanner settings are the exception: they go through the camera
 * settings loader, not into this file. Before a work site is accepted, the control asks this form
 * to check it with the remote service, which is given a signature built from the wired network
 * card's MAC address.
 */
using System;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Model;
using NORRAREL.SubSystem.Model.Common;

namespace NORRAREL.SubSystem.BaseSetting
{
    [View("/Sys/FrmBaseSetting",
        Title = "基础设置")]
    public partial class FrmBaseSetting : FrmBase
    {
        private readonly string _filePath;
        /// <summary>
        /// Null until Load runs; every save handler except the scanner one writes into it, so they
        /// rely on Load having happened first.
        /// </summary>
        private BaseSystemSettings _setting;
        private ScanDeviceSettings _scanSetting;
        private Action _freshAction;
        /// <summary>
        /// Used only to save scanner settings; the camera config check at load builds its own
        /// instance instead.
        /// </summary>
        private LoadCameraSetting setting;
        /// <summary>
        /// Opens on the first navigation tab and has no close callback.
        /// </summary>
        public FrmBaseSetting()
        {
            InitializeComponent();
            setting = new LoadCameraSetting();
            ucBaseSettings1.SetSelectNavigatIndex(0);
            _filePath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"Config\Setting.xml");
            ucBaseSettings1.ShowMessage += new System.Action<string>(UcBaseSettings1_ShowMessage);
            indexURL = ServiceConfigs.GetServiceElement("indexURL")?.ServiceAddress;
        }

        private void UcBaseSettings1_ShowMessage(string obj)
        {
            CommonUI.ShowMessageBox(obj);
        }

        private void InitValidateActionSettings()
        {
            ucBaseSettings1.ValidActionSiteSetting += UcBaseSettings1_ValidActionSiteSetting;
        }

        /// <summary>
        /// Builds the signature as the Base64 MD5 of the MAC address followed by a fixed salt, then
        /// posts the site details, the version and the station and user data to indexURL plus the
        /// save path. The result fails unless a response comes back with success equal to "1". A
        /// missing or blank message is replaced by a generic failure text, and a thrown exception
        /// becomes a failure whose message is the exception text.
        /// </summary>
        private ValidOperSiteResult UcBaseSettings1_ValidActionSiteSetting(ActionSiteSettingArgs args)
        {
            var result = new ValidOperSiteResult
            {
                Message = "",
                Success = false
            };

            try
            {
                string macAddress = ComputerHelper.GetWireNetCardMac();
                string pwd = "<computer-sign-salt>";
                string computerSign = Md5Helper.Base64Md5(macAddress + pwd);
                var data = NetHelper.SendJsonDataForSearch<BodyResponse<OperationSiteResponse>>(
                    indexURL + "/appManager/pc/opPlatform/save", new
                    {
                        //作业平台信息
                        data = new
                        {
                            opPlatformName = args.ActionSiteSetting.ActionSiteName,
                            macAddress = macAddress,
                            platformDesc = args.ActionSiteSetting.ActionSiteDesc,
                            orgCode = AuthManager.AuthUserInfo.StationCode,
                            orgName = AuthManager.AuthUserInfo.StationName,
                            userName = AuthManager.AuthUserInfo.UserName,
                            userCode = AuthManager.AuthUserInfo.UserCode
                        },
                        verionCode = VersionHelper.GetVersionNo(),
                        verionName = VersionHelper.GetVersionNo(),
                        //电脑特征值
                        sign = computerSign,
                        //操作场地所属网点Id
                        orgCode = AuthManager.AuthUserInfo.StationCode,
                        orgName = AuthManager.AuthUserInfo.StationName,
                        //作业场地物理码
                        deviceNo = macAddress,
                        //登录账号
                        userCode = AuthManager.AuthUserInfo.UserCode,
                        userName = AuthManager.AuthUserInfo.UserName
                    }, 10);
                result.Success = data?.success == "1";
                result.Message = !string.IsNullOrWhiteSpace(data?.message) ? data?.message : "调用远程校验接口失败";
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message = ex.Message;
            }

            return result;
        }
        /// <summary>
        /// Opens on the given navigation tab and keeps fresh so the caller can be notified when the
        /// form closes.
        /// </summary>
        public FrmBaseSetting(int index,Action fresh)
        {
            InitializeComponent();
            setting = new LoadCameraSetting();
            ucBaseSettings1.SetSelectNavigatIndex(index);
            _freshAction = fresh;
            _filePath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"Config\Setting.xml");
            ucBaseSettings1.ShowMessage += new System.Action<string>(UcBaseSettings1_ShowMessage);
            indexURL = ServiceConfigs.GetServiceElement("indexURL")?.ServiceAddress;

        }

        private void ucBaseSettings1_SaveElecBalanceSetting(object sender, ElecBalanceSettingArgs e)
        {
            _setting.ElecBalanceSetting = e.ElecBalanceSetting;
            SaveSettingToFile();
            ElectrictWeightHelper.Instance.Reset();
        }

        private void ucBaseSettings1_SaveSplitWaveSetting(object sender, SplitWaveSettingArgs e)
        {
            _setting.SplitWaveSetting = e.SplitWaveSetting;
            SaveSettingToFile();
            Sounder.ReLoadConfig();
        }

        private void ucBaseSettings1_SaveWaveSetting(object sender, WaveSettingArgs e)
        {
            _setting.WaveSetting = e.WaveSetting;
            SaveSettingToFile();
            Sounder.ReLoadConfig();
        }

        /// <summary>
        /// A missing file and a file that fails to deserialize both fall back to default settings,
        /// so a broken file never stops the form from opening.
        /// </summary>
        private void FrmBaseSetting_Load(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(_filePath))
            {
                try
                {
                    _setting = XmlSerialization.Load<BaseSystemSettings>(_filePath);
                }
                catch
                {
                    _setting = new BaseSystemSettings();
                }
            }
            else
            {
                _setting = new BaseSystemSettings();
            }

            // A site with a blank name, or one recorded for a different station than the logged-in
            // user's, is replaced by the helper's current site and written back at once. This
            // means switching stations overwrites the stored site.
            var actionSiteSetting = _setting.ActionSiteSetting;
            if (string.IsNullOrWhiteSpace(actionSiteSetting?.ActionSiteName) ||
                actionSiteSetting?.OrgCode != AuthManager.AuthUserInfo.StationCode)
            {
                _setting.ActionSiteSetting = OperationSiteHelper.Instance.OperationSiteSetting;
                XmlSerialization.Save(_setting, _filePath);
            }

            // Validation is hooked up only here, after binding, so there is no validation handler
            // until the form has loaded.
            ucBaseSettings1.BindDataSources(_setting);
            InitCameraConfigFile();
            InitValidateActionSettings();
        }

        private void ucBaseSettings1_SaveMonitorCameraSetting(object sender, MonitorCameraSettingArgs e)
        {
            _setting.MonitorCameraSetting = e.MonitorCameraSetting;
            SaveSettingToFile();
        }
        /// <summary>
        /// Writes the whole settings object, not just the changed section, then plays the success
        /// sound and shows the saved message.
        /// </summary>
        private void SaveSettingToFile()
        {
            XmlSerialization.Save<BaseSystemSettings>(_setting, _filePath);
            Sounder.Success();
            CommonUI.ShowMessageBox("保存成功");
        }

        /// <summary>
        /// Any failure while loading the camera config or applying it to the control is reported as
        /// a tampered SettingDoc.xml, whatever the real cause was.
        /// </summary>
        private void InitCameraConfigFile()
        {
            try
            {
                new LoadCameraSetting().InitCameraConfigFile();
                ucBaseSettings1.InitFromConfig();
            }
            catch (Exception)
            {
                CommonUI.ShowMessageBox("相机配置文件被非法修改：请删除安装目录里面的Config文件SettingDoc.xml，并重新配置");
            }
        }
        private readonly string indexURL;
        /// <summary>
        /// Runs on every close, including a cancelled one; it does nothing when the parameterless
        /// constructor was used.
        /// </summary>
        private void FrmBaseSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            _freshAction?.Invoke();
        }

        private void ucBaseSettings1_SaveScanDeviceSetting(object sender, ScanDeviceArgs e)
        {
            _scanSetting = e.ScanDeviceSetting;
            setting.SaveCarmerConfigToFile(_scanSetting);
            Sounder.Success();
            CommonUI.ShowMessageBox("保存成功");
        }

        /// <summary>
        /// Stamps the current station code and MAC address onto the site before storing it, so the
        /// saved site matches the checks made at load. The helper reloads only after the file has
        /// been written.
        /// </summary>
        private void UcBaseSettings1_SaveActionSiteSetting(object sender, ActionSiteSettingArgs e)
        {
            e.ActionSiteSetting.OrgCode = AuthManager.AuthUserInfo.StationCode;
            e.ActionSiteSetting.MacAddress = NORRAREL.Framework.Client.CoreManager.ComputerHelper.GetWireNetCardMac();
            _setting.ActionSiteSetting = e.ActionSiteSetting;
            SaveSettingToFile();
            OperationSiteHelper.Instance.LoadSetting();
        }
    }
}
