/*
 * Provides the handlers behind a workstation settings panel: it test-reads a weight from a serial
 * scale, edits sound-file choices, the monitoring camera, scanner camera selection and output
 * flags, image storage and conveyor values, and raises one save event per group. A scale test
 * opens a SerialPort on the UI thread. The port's DataReceived callback then reads one frame,
 * parses a weight and closes the port, sending every text update back through Invoke. Scanner
 * settings are loaded into the controls by InitFromConfig, edited by the user, then written into
 * ScanDeviceSetting by BuildScanDeviceSetting before SaveScanDeviceSetting is raised. State shared
 * across handlers includes comDevice, inTest, receiveSuccess, dEVICE_INFOs and the setting objects
 * that the save events carry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Newtonsoft.Json;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core.Model;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Model;
using NORRAREL.SubSystem.OsdMonitor;
using Application = System.Windows.Forms.Application;

namespace NORRAREL.SubSystem.BaseSetting
{
    public partial class UcBaseSettings : UserControl
    {
        /// <summary>
        /// 测试连接按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_TestConnect_Click(object sender, EventArgs e)
        {
            // inTest blocks a second test while one is starting. It is cleared one second later by
            // a background task, not when the reading arrives.
            if (inTest)
            {
                return;
            }
            inTest = true;
            // Without a port name nothing is opened, and inTest is cleared at once so the user can
            // retry immediately.
            if (string.IsNullOrWhiteSpace(comboBox_PortName.SelectedItem?.ToString()))
            {
                Sounder.Warning();
                CommonUI.ShowErrorMessageBox("请先选择串口名称！");
                comboBox_PortName.Focus();
                inTest = false;
                return;
            }
            // Clears the previous weight, log and success flag so that a stale reading cannot show
            // if the new frame fails to parse.
            comboBox_Weight.Text = "";
            memoEditMsg.Text = "";
            receiveSuccess = false;
            try
            {
                // The port is created lazily because ComDevice_DataReceived disposes it and sets
                // comDevice to null after each reading. Adding it to components lets the control's
                // container dispose it as well.
                if (comDevice == null)
                {
                    comDevice = new SerialPort();
                    comDevice.DataReceived += ComDevice_DataReceived;
                    components.Add(comDevice);
                }
                // PortName cannot be changed on an open SerialPort, so an open port is closed
                // before the new settings are applied.
                if (comDevice.IsOpen)
                {
                    comDevice.Close();
                }
                comDevice.PortName = comboBox_PortName.SelectedItem.ToString();
                comDevice.BaudRate = Convert.ToInt32(comboBox_BaudRate.SelectedItem);
                comDevice.DataBits = Convert.ToInt32(comboBox_DataBits.SelectedItem);
                // Both casts depend on combo order. The Parity index maps straight onto the enum
                // (0 None, 1 Odd, ...), while StopBits index 0 becomes StopBits.One because enum
                // value 0 is None.
                comDevice.Parity = (Parity)comboBox_Parity.SelectedIndex;
                comDevice.StopBits = (StopBits)(comboBox_StopBits.SelectedIndex + 1);
                if (!comDevice.IsOpen)
                {
                    comDevice.Open();
                    UpdateMsg("打开串口连接.");
                    MonoSerialPort.RaiseDataReceived(comDevice, ComDevice_DataReceived);
                }
            }
            catch (Exception ex)
            {
                // An UnauthorizedAccessException from Open means the port is held by something
                // else; any other error is reported as a general connection failure. Both are
                // caught, so the panel stays usable.
                if (ex is UnauthorizedAccessException)
                {
                    UpdateMsg("当前测试端口被占用\r\n请先关闭其他正在称重的界面再做尝试.");
                }
                else
                {
                    UpdateMsg("尝试连接电子秤出错可能原因：\r\n1.请确认电子秤已开启\r\n2.请选择其他串口名称再做尝试");
                }
            }
            if (inTest)
            {
                // Always reached, since inTest was set above; the one-second delay debounces
                // repeated clicks whether or not the port opened.
                Task.Factory.StartNew(() =>
                {
                    System.Threading.Thread.Sleep(1000);
                    inTest = false;
                });
            }

        }

        /// <summary>
        /// 保存电子秤配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_DB_Save_Click(object sender, EventArgs e)
        {
            // Builds the scale settings with the same combo mapping as the test button and hands
            // them to OnSaveElecBalanceSetting. Every combo needs a selection here, because
            // SelectedItem.ToString() is called without a check. StableNo and Precision store list
            // indexes, not display text.
            ElecBalanceSetting = new ElecBalanceSettings
            {
                DigitBalanceType = (DigitBalanceType)radioGroup_Type.EditValue,
                PortName = comboBox_PortName.SelectedItem.ToString(),
                BaudRate = comboBox_BaudRate.SelectedItem.ToString(),
                DataBits = comboBox_DataBits.SelectedItem.ToString(),
                Parity = (Parity)comboBox_Parity.SelectedIndex,
                StopBits = (StopBits)comboBox_StopBits.SelectedIndex + 1,
                StableNo = cboxStableNo.SelectedIndex,
                Precision = cboxPrecision.SelectedIndex
            };
            OnSaveElecBalanceSetting();
        }

        /// <summary>
        /// 接收数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComDevice_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Runs on a SerialPort worker thread, so every control update goes through Invoke.
            UpdateMsg("接收数据.");
            // With a threshold below 32, the event can fire after only the first few bytes.
            // Sleeping 100 ms lets the rest of the frame arrive before ReadExisting takes
            // everything buffered.
            if (MonoSerialPort.ReceivedBytesThreshold(comDevice) < 32)
            {
                Thread.Sleep(100);
            }
            if (comDevice?.IsOpen == true)
            {
                try
                {
                    // DiscardInBuffer drops anything that arrived after the read, so each test
                    // parses only one frame.
                    var receiveData = comDevice.ReadExisting();
                    comDevice.DiscardInBuffer();
                    UpdateMsg(receiveData);
                    var weight = GetWeight(receiveData);
                    // GetWeight returns 0 when parsing fails, so the weight box is filled only
                    // when the success flag was set.
                    if (receiveSuccess)
                    {
                        comboBox_Weight.Invoke(new MethodInvoker(() =>
                        {
                            comboBox_Weight.Text = weight.ToString();
                        }));
                    }
                    UpdateMsg("关闭串口连接.");
                }
                catch
                {

                }
                finally
                {
                    // The port is single-use: it is unhooked, closed, disposed and nulled whether
                    // parsing succeeded or threw, for example on a frame holding nothing but '='
                    // signs. The next test click builds a new port.
                    comDevice.DataReceived -= new SerialDataReceivedEventHandler(ComDevice_DataReceived);
                    comDevice.Close();
                    comDevice.Dispose();
                    comDevice = null;
                }
            }
        }

        /// <summary>
        /// 抽取重量值
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        private double GetWeight(string receiveData)
        {
            // Takes the text between the first and last '=' when there are at least two, splits it
            // on '=', reverses the characters of the last piece and parses the result. Example:
            // "=00.5100=" gives left 0 and right 8, substring "00.5100=", piece "00.5100",
            // reversed "0015.00", weight 15.
            var left = receiveData.IndexOf('=');
            var right = receiveData.LastIndexOf('=');
            double newWeight = 0;
            if (left >= 0 && right != left)
            {
                receiveData = receiveData.Substring(left + 1, right - left);//截取第一和第二个"="之间的数据
            }
            // Input with no content besides '=' yields an empty array, so Last() throws
            // InvalidOperationException, which the catch in ComDevice_DataReceived absorbs.
            string[] strArray = receiveData.Split("=".ToArray(), StringSplitOptions.RemoveEmptyEntries);
            // receiveSuccess is only ever set here and only reset by the test button, so a failed
            // parse leaves it false with a return value of 0.
            if (double.TryParse(new string(strArray?.Last().Reverse().ToArray()), out newWeight))
            {
                receiveSuccess = true;
            }
            return newWeight;
        }

        /// <summary>
        /// 输出消息
        /// </summary>
        /// <param name="msg"></param>
        private void UpdateMsg(string msg)
        {
            // The newest message goes on top of the log. Nothing is logged when memoEditMsg is
            // null.
            memoEditMsg?.Invoke(new MethodInvoker(() =>
            {
                memoEditMsg.Text = $"{msg}{Environment.NewLine}" + memoEditMsg.Text;
            }));
        }

        /// <summary>
        /// Raised with the current SplitWaveSetting object so that subscribers can persist it.
        /// </summary>
        public event EventHandler<SplitWaveSettingArgs> SaveSplitWaveSetting;
        private void OnSaveSplitWaveSetting()
        {
            SaveSplitWaveSetting?.Invoke(this, new SplitWaveSettingArgs() { SplitWaveSetting = SplitWaveSetting });
        }
        /// <summary>
        /// 分拣配置
        /// </summary>
        private SplitWaveSettings SplitWaveSetting { get; set; }

        /// <summary>
        /// 保存分拣配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cf_Save_Click(object sender, EventArgs e)
        {
            // A new SplitWaveSettings is built holding only the selected sound-type index; its
            // other properties keep their constructor defaults.
            SplitWaveSetting = new SplitWaveSettings()
            {
                SelectedIndex = rgpSoundType.SelectedIndex,
            };
            OnSaveSplitWaveSetting();
        }

        private void rgpSoundType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SplitWaveSetting must already be assigned, or this handler throws. After the index
            // is updated, the nine file boxes are refilled from its Settings.
            SplitWaveSetting.SelectedIndex = rgpSoundType.SelectedIndex;
            BindSplitWave();
        }

        /// <summary>
        /// 恢复默认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cf_Default_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 绑定分拣配置
        /// </summary>
        private void BindSplitWave()
        {
            // Box N always mirrors Settings.FloorN, from Floor1 to Floor9.
            be_Cf_1.Text = SplitWaveSetting.Settings.Floor1;
            be_Cf_2.Text = SplitWaveSetting.Settings.Floor2;
            be_Cf_3.Text = SplitWaveSetting.Settings.Floor3;
            be_Cf_4.Text = SplitWaveSetting.Settings.Floor4;
            be_Cf_5.Text = SplitWaveSetting.Settings.Floor5;
            be_Cf_6.Text = SplitWaveSetting.Settings.Floor6;
            be_Cf_7.Text = SplitWaveSetting.Settings.Floor7;
            be_Cf_8.Text = SplitWaveSetting.Settings.Floor8;
            be_Cf_9.Text = SplitWaveSetting.Settings.Floor9;
        }

        /// <summary>
        /// All nine floor buttons follow one pattern: a blank box is refilled from the stored
        /// FloorN value, then the trimmed path is passed to Tentative. They differ only in the
        /// index.
        /// </summary>
        private void btn_Cf_1_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(be_Cf_1.Text.Trim()))
            {
                be_Cf_1.Text = SplitWaveSetting.Settings.Floor1;
            }
            Tentative(be_Cf_1.Text.Trim());
        }

        private void btn_Cf_2_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(be_Cf_2.Text.Trim()))
            {
                be_Cf_2.Text = SplitWaveSetting.Settings.Floor2;
            }
            Tentative(be_Cf_2.Text.Trim());
        }

        private void btn_Cf_3_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(be_Cf_3.Text.Trim()))
            {
                be_Cf_3.Text = SplitWaveSetting.Settings.Floor3;
            }
            Tentative(be_Cf_3.Text.Trim());
        }

        private void btn_Cf_4_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(be_Cf_4.Text.Trim()))
            {
                be_Cf_4.Text = SplitWaveSetting.Settings.Floor4;
            }
            Tentative(be_Cf_4.Text.Trim());
        }

        private void btn_Cf_5_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(be_Cf_5.Text.Trim()))
            {
                be_Cf_5.Text = SplitWaveSetting.Settings.Floor5;
            }
            Tentative(be_Cf_5.Text.Trim());
        }

        private void btn_Cf_6_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(be_Cf_6.Text.Trim()))
            {
                be_Cf_6.Text = SplitWaveSetting.Settings.Floor6;
            }
            Tentative(be_Cf_6.Text.Trim());
        }

        private void btn_Cf_7_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(be_Cf_7.Text.Trim()))
            {
                be_Cf_7.Text = SplitWaveSetting.Settings.Floor7;
            }
            Tentative(be_Cf_7.Text.Trim());
        }

        private void btn_Cf_8_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(be_Cf_8.Text.Trim()))
            {
                be_Cf_8.Text = SplitWaveSetting.Settings.Floor8;
            }
            Tentative(be_Cf_8.Text.Trim());
        }

        private void btn_Cf_9_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(be_Cf_9.Text.Trim()))
            {
                be_Cf_9.Text = SplitWaveSetting.Settings.Floor9;
            }
            Tentative(be_Cf_9.Text.Trim());
        }

        /// <summary>
        /// Holds the last monitoring camera settings built by btnOsdConfig_Click, which
        /// OnSaveMonitorCameraSetting passes to subscribers.
        /// </summary>
        private MonitorCameraSettings MonitorCameraSetting { get; set; }
        public event EventHandler<MonitorCameraSettingArgs> SaveMonitorCameraSetting;

        /// <summary>
        /// 保存视频监控配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOsdConfig_Click(object sender, EventArgs e)
        {
            // Two checks guard the save. A camera type must be picked and monitorCameraInfo must
            // carry an IP, otherwise a message is shown and nothing is stored.
            if (radCamaraType.EditValue == null)
            {
                CommonUI.ShowMessageBox("相机必须选择");
                return;
            }
            if (monitorCameraInfo?.Ip != null)
            {
                MonitorCameraSetting = new MonitorCameraSettings
                {
                    Ip = monitorCameraInfo.Ip,
                    Port = monitorCameraInfo.Port,
                    User = monitorCameraInfo.UserName,
                    Pwd = monitorCameraInfo.Password,
                    CameraCode = monitorCameraInfo.CameraCode,
                    Xpoint = monitorCameraInfo.X,
                    Ypoint = monitorCameraInfo.Y,
                    TunnelOrder = monitorCameraInfo.TunnelOrder,
                    IsOpenCamera = chkOpenCamera.Checked ? "YES" : "NO",
                    IsSendDataToServer = chkSendDataToServer.Checked ? "YES" : "NO",
                    CameraType = radCamaraType.EditValue.ToString()
                };
                // IsLogoutCamera is called before the new settings are raised and cached under
                // "MonitorCamera". Its result text is not read.
                string result = string.Empty;
                MonitorCameraExp.IsLogoutCamera(ref result);
                OnSaveMonitorCameraSetting();
                DataCache.SetData("MonitorCamera", MonitorCameraSetting);
            }
            else
            {
                CommonUI.ShowMessageBox("您没选择相机！");
            }
        }

        private void OnSaveMonitorCameraSetting()
        {
            SaveMonitorCameraSetting?.Invoke(this, new MonitorCameraSettingArgs() { MonitorCameraSetting = MonitorCameraSetting });
        }


        /// <summary>
        /// Carries text messages for the host to display; raised only through OnMessage.
        /// </summary>
        public event Action<string> ShowMessage;
        public event EventHandler<ScanDeviceArgs> SaveScanDeviceSetting;
        /// <summary>
        /// 查找相机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtnLoadCarmer_Click(object sender, EventArgs e)
        {
            // Device search is refused unless the barcode output flag is ticked. The notice goes
            // out through ShowMessage, not through a dialog.
            if (!checkBox_code.Checked)
            {
                OnMessage("条码必须选择才能查找设备");
                return;
            }
            // Both lists are emptied first, so the candidate list shows only devices found by this
            // search, sorted by DisplayName. The chosen list is emptied too, so cameras restored
            // by InitFromConfig must be chosen again after a search. dEVICE_INFOs is replaced by
            // the result and later used by BuildScanDeviceSetting to look up MAC addresses by
            // name.
            dEVICE_INFOs.Clear();
            ckbl_Camera.Items.Clear();
            ckbl_Camera_Choose.Items.Clear();
            dEVICE_INFOs = HKMvCameraControl.EnumDevice();
            if (dEVICE_INFOs != null && dEVICE_INFOs.Count > 0)
            {
                foreach (var item in dEVICE_INFOs.OrderBy(m => m.DisplayName))
                {
                    ckbl_Camera.Items.Add(item.DisplayName);
                }
            }
            else
            {
                OnMessage("没有查找到设备");
                return;
            }
            if (ckbl_Camera_Choose.Items.Count > 0)
            {
                foreach (var item in ckbl_Camera_Choose.Items)
                {
                    if (!SetCheckedByItem(ckbl_Camera, item, CheckState.Checked))
                    {
                        ckbl_Camera_Choose.Items.Remove(item);
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when the item is absent. Otherwise it sets the state at the first index
        /// holding the same object reference (== on object) and returns true.
        /// </summary>
        private bool SetCheckedByItem(CheckedListBox checkedListBox, object item, CheckState checkState)
        {
            if (!checkedListBox.Items.Contains(item))
            {
                return false;
            }
            for (var i = 0; i < checkedListBox.Items.Count; i++)
            {
                if (checkedListBox.Items[i] == item)
                {
                    checkedListBox.SetItemCheckState(i, checkState);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 初始化配置
        /// </summary>
        public void InitFromConfig()
        {
            // Returns without touching any control when the config file yields no data.
            var xmlData = new LoadCameraSetting().LoadCameraConfigFile();
            if (xmlData == null)
            {
                return;
            }

            if (xmlData.CodeScanSystem != null)
            {
                // Only types "1" and "3" are recognised. Each selects its device radio and reads
                // its own output-type string; any other type leaves outputType empty and the flags
                // untouched.
                var type = xmlData.CodeScanSystem.value;
                if (!string.IsNullOrWhiteSpace(type))
                {
                    var outputType = string.Empty;
                    if (type == "1")
                    {
                        // Setting EditValue can raise radioGroup_Device_Type_EditValueChanged,
                        // whose preset ticks are then replaced by the stored flags below.
                        this.radioGroup_Device_Type.EditValue = 1;
                        outputType = xmlData.FastHandOutputType.value;
                    }
                    else if (type == "3")
                    {
                        this.radioGroup_Device_Type.EditValue = 3;
                        outputType = xmlData.CrazeScanOutputType.value;
                    }
                    // The flag string needs at least three characters. Positions 0, 1 and 2 are
                    // the barcode, weight and panorama flags written by RetOutputType; for example
                    // "101" ticks barcode and panorama only. Any character other than '1' leaves
                    // its box unticked.
                    if (!string.IsNullOrWhiteSpace(outputType))
                    {
                        checkBox_code.Checked = checkBox_weight.Checked = checkbox_Panorama.Checked = false;
                        //二进制00 二维码      01 称重    10 全景图
                        char[] charOutputType = outputType.ToArray();
                        if (charOutputType[0] == '1')
                        {
                            checkBox_code.Checked = true;
                        }
                        if (charOutputType[1] == '1')
                        {
                            checkBox_weight.Checked = true;
                        }
                        if (charOutputType[2] == '1')
                        {
                            checkbox_Panorama.Checked = true;
                        }
                    }
                }
            }
            if (xmlData.ImageParam != null)
            {
                // Blank values fall back to defaults: the image path becomes
                // StartupPath\Api\Server2\Image and retention becomes 30 days. A non-numeric
                // SaveImgDay makes Convert.ToInt32 throw.
                bteImagePath.Text = string.IsNullOrWhiteSpace(xmlData.ImageParam.BaseImageSavePath.value) ? Path.Combine(System.Windows.Forms.Application.StartupPath, @"Api\Server2\Image") : xmlData.ImageParam.BaseImageSavePath.value;
                lueSaveDays.EditValue = string.IsNullOrWhiteSpace(xmlData.ImageParam.SaveImgDay.value) ? 30 : Convert.ToInt32(xmlData.ImageParam.SaveImgDay.value);
                // Only the exact string "YES" enables upload; null or any other text clears the
                // box.
                if (xmlData.ImageParam.IsUploadImg.value != null && xmlData.ImageParam.IsUploadImg.value == "YES")
                {
                    chkIsUploadImg.Checked = true;
                }
                else
                {
                    chkIsUploadImg.Checked = false;
                }
                // Display type "1" selects 1 and every other value selects 2. The value must not
                // be null, because ToString() is called on it.
                radioGroup_Read_Code.EditValue = xmlData.ImageParam.DisplayType.value.ToString() == "1" ? 1 : 2;
            }
            if (xmlData.AutoSetting != null)
            {
                // Device type "2" selects 2 and anything else selects 1; a blank drum type
                // defaults to 1. The remaining conveyor values are copied as raw text.
                radioGroup_Four_Device_Type.EditValue = xmlData.AutoSetting.DeviceType.value.ToString() == "2" ? 2 : 1;
                lue_Roller_Type.EditValue = string.IsNullOrWhiteSpace(xmlData.AutoSetting.DrumType.value) ? 1 : Convert.ToInt32(xmlData.AutoSetting.DrumType.value);
                lue_Car_Com.EditValue = xmlData.AutoSetting.CarComIndex.value;
                txtTimeSpace.Text = xmlData.AutoSetting.TimeSpace.value;
                txtRunningTime.Text = xmlData.AutoSetting.RunningTime.value;
                txtSpeadValue.Text = xmlData.AutoSetting.RunningSpeed.value;
                txtChannelOne.Text = xmlData.AutoSetting.ChannelOne.value;
                txtChannelTwo.Text = xmlData.AutoSetting.ChannelTwo.value;
                txtChannelThree.Text = xmlData.AutoSetting.ChannelThree.value;
                txtChannelFour.Text = xmlData.AutoSetting.ChannelFour.value;
            }
            // Restores the previously chosen cameras by display name and skips blank names. They
            // remain until the next device search clears the list.
            xmlData.MacAddr?.MacAddrInfos.ForEach(m =>
            {
                if (!string.IsNullOrWhiteSpace(m.DisplayName))
                {
                    ckbl_Camera_Choose.Items.Add(m.DisplayName);
                }
            });
        }

        /// <summary>
        /// Encodes the three output checkboxes as a three-character string of '0' and '1' in the
        /// order barcode, weight, panorama, which is the order InitFromConfig decodes. Example:
        /// barcode and weight ticked gives "110".
        /// </summary>
        private string RetOutputType()
        {
            char[] list = new char[3];
            if (checkBox_code.Checked)
            {
                list[0] = '1';
            }
            else
            {
                list[0] = '0';
            }
            if (checkBox_weight.Checked)
            {
                list[1] = '1';
            }
            else
            {
                list[1] = '0';
            }
            if (checkbox_Panorama.Checked)
            {
                list[2] = '1';
            }
            else
            {
                list[2] = '0';
            }
            return new string(list);
        }
        /// <summary>
        /// 配置存储路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bteImagePath_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // A cancelled dialog or an empty selection leaves the current path unchanged.
            using (FolderBrowserDialog folder = new FolderBrowserDialog())
            {
                if (folder.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(folder.SelectedPath))
                {
                    bteImagePath.Text = folder.SelectedPath;
                }
            }
        }


        /// <summary>
        /// 保存相机设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveCarmer_Click(object sender, EventArgs e)
        {
            try
            {
                // A COM port is required when weight output is ticked, and at least one chosen
                // camera is required before anything is built.
                if (this.checkBox_weight.Checked && string.IsNullOrEmpty(cbxCarmerPort.Text))
                {
                    CommonUI.ShowMessageBox("重量勾选时，COM不能为空！");
                    return;
                }
                if (ckbl_Camera_Choose.Items.Count == 0)
                {
                    CommonUI.ShowMessageBox("请查找相机并勾选相机！");
                    return;
                }
                BuildScanDeviceSetting(1);
            }
            catch (Exception)
            {
                // Any exception while building the settings is reported as a tampered config file.
                // That includes a failed directory creation and two found devices sharing a name.
                CommonUI.ShowMessageBox("相机配置文件被非法修改：请删除安装目录里面的Config文件SettingDoc.xml，并重新配置");
            }
        }

        private void BuildScanDeviceSetting(int type)
        {
            // Type 1 fills the camera, display, barcode-connection, MAC and image fields, and type
            // 2 fills the conveyor fields. Both end by raising SaveScanDeviceSetting; any other
            // type raises it with an empty ScanDeviceSetting. Each save starts from a new settings
            // object, so the cameras of an earlier save are not written again.
            ScanDeviceSetting = new ScanDeviceSettings();
            switch (type)
            {
                case 1:
                    // Only device types "1" and "3" update output flags. Each writes into its own
                    // output-type field, so the stored flags of the other type are kept.
                    if (radioGroup_Device_Type.EditValue.ToString() == "1")
                    {
                        ScanDeviceSetting.CodeScanSystem.value = "1";
                        ScanDeviceSetting.FastHandOutputType.value = RetOutputType();
                    }
                    else if (radioGroup_Device_Type.EditValue.ToString() == "3")
                    {
                        ScanDeviceSetting.CodeScanSystem.value = "3";
                        ScanDeviceSetting.CrazeScanOutputType.value = RetOutputType();
                    }
                    if (radioGroup_Read_Code.EditValue.ToString() == "1")
                    {
                        ScanDeviceSetting.ImageParam.DisplayType.value = "1";
                        ScanDeviceSetting.ImageParam.DisplayType.help = "画面显示模式 1-全景模式，2-实时读码模式";
                    }
                    else if (radioGroup_Read_Code.EditValue.ToString() == "2")
                    {
                        ScanDeviceSetting.ImageParam.DisplayType.value = "2";
                        ScanDeviceSetting.ImageParam.DisplayType.help = "画面显示模式 1-全景模式，2-实时读码模式";
                    }
                    SetBarcodeConnectIPAndPort();
                    // DeviceNum counts every chosen name, but a MAC entry is added only for names
                    // found in dEVICE_INFOs. The two differ when a chosen camera was not in the
                    // last search.
                    ScanDeviceSetting.MacAddr.DeviceNum.value = ckbl_Camera_Choose.Items.Count.ToString();
                    foreach (var item in ckbl_Camera_Choose.Items)
                    {
                        // SingleOrDefault throws if two found devices share a display name.
                        var camera = dEVICE_INFOs.SingleOrDefault(m => m.DisplayName == item.ToString());
                        if (camera != null)
                        {
                            // Each MAC half is written as "0x" plus uppercase hex without padding;
                            // for example, 6699 becomes "0x1A2B".
                            var macAddrHigh = "0x" + GetString16(camera.nMacAddrHigh);
                            var macAddrLow = "0x" + GetString16(camera.nMacAddrLow);
                            MacAddrInfo mac = new MacAddrInfo
                            {
                                MacAddrHigh = { value = macAddrHigh },
                                MacAddrLow = { value = macAddrLow },
                                CameraType = camera.CameraType.ToString(),
                                DisplayName = item.ToString()
                            };
                            ScanDeviceSetting.MacAddr.MacAddrInfos.Add(mac);
                        }
                    }
                    // A blank path falls back to StartupPath\Api\Server2, and whichever path is
                    // chosen is created when it does not exist.
                    if (!string.IsNullOrWhiteSpace(bteImagePath.Text.Trim()))
                    {
                        ScanDeviceSetting.ImageParam.BaseImageSavePath.value = bteImagePath.Text.Trim() ?? "";
                    }
                    else
                    {
                        ScanDeviceSetting.ImageParam.BaseImageSavePath.value = System.Windows.Forms.Application.StartupPath + @"\Api\Server2";
                    }
                    if (!Directory.Exists(ScanDeviceSetting.ImageParam.BaseImageSavePath.value))
                    {
                        Directory.CreateDirectory(ScanDeviceSetting.ImageParam.BaseImageSavePath.value);
                    }
                    // An empty retention lookup stores "30". Upload is stored as "YES" or "NO".
                    ScanDeviceSetting.ImageParam.SaveImgDay.value = lueSaveDays.EditValue != null ? lueSaveDays.EditValue.ToString() : "30";
                    ScanDeviceSetting.ImageParam.IsUploadImg.value = chkIsUploadImg.Checked ? "YES" : "NO";
                    break;

                case 2:
                    // Conveyor values are stored as text without validation. The two lookups and
                    // the radio group must have values, because ToString() is called on their
                    // EditValue.
                    ScanDeviceSetting.AutoSetting.ChannelOne.value = txtChannelOne.Text.Trim();
                    ScanDeviceSetting.AutoSetting.ChannelTwo.value = txtChannelTwo.Text.Trim();
                    ScanDeviceSetting.AutoSetting.ChannelThree.value = txtChannelThree.Text.Trim();
                    ScanDeviceSetting.AutoSetting.ChannelFour.value = txtChannelFour.Text.Trim();
                    ScanDeviceSetting.AutoSetting.DeviceType.value = radioGroup_Four_Device_Type.EditValue.ToString();
                    ScanDeviceSetting.AutoSetting.DrumType.value = lue_Roller_Type.EditValue.ToString();
                    ScanDeviceSetting.AutoSetting.CarComIndex.value = lue_Car_Com.EditValue.ToString();
                    ScanDeviceSetting.AutoSetting.TimeSpace.value = txtTimeSpace.Text.ToString();
                    ScanDeviceSetting.AutoSetting.RunningTime.value = txtRunningTime.Text.ToString();
                    ScanDeviceSetting.AutoSetting.RunningSpeed.value = txtSpeadValue.Text.ToString();
                    break;
            }
            this.OnSaveScanDeviceSetting();
        }

        private void SetBarcodeConnectIPAndPort()
        {
            // Both barcode-connection entries are overwritten with fixed values on every camera
            // save, so any value they held before is replaced.
            ScanDeviceSetting.BarcodeconnectIP.Name = "BarcodeconnectIP";
            ScanDeviceSetting.BarcodeconnectIP.value = "127.0.0.1";
            ScanDeviceSetting.BarcodeconnectIP.EName = "BarcodeconnectIP";
            ScanDeviceSetting.BarcodeconnectIP.StructName = "BarcodeconnectIP";
            ScanDeviceSetting.BarcodeconnectIP.valueType = "string";
            ScanDeviceSetting.BarcodeconnectIP.IsForce = false;
            ScanDeviceSetting.BarcodeconnectIP.IsShow = true;
            ScanDeviceSetting.BarcodeconnectIP.AccessMode = "RW";

            ScanDeviceSetting.BarcodeconnectPort.Name = "BarcodeconnectPort";
            ScanDeviceSetting.BarcodeconnectPort.value = "50011";
            ScanDeviceSetting.BarcodeconnectPort.EName = "BarcodeconnectPort";
            ScanDeviceSetting.BarcodeconnectPort.StructName = "BarcodeconnectPort";
            ScanDeviceSetting.BarcodeconnectPort.valueType = "string";
            ScanDeviceSetting.BarcodeconnectPort.IsForce = false;
            ScanDeviceSetting.BarcodeconnectPort.IsShow = true;
            ScanDeviceSetting.BarcodeconnectPort.AccessMode = "RW";
        }
        private static string GetString16(object obj)
        {
            // "{0:X}" formats an integer value as hex; a null argument formats as an empty string,
            // which is replaced by "00".
            var code = string.Format("{0:X}", obj);
            if (string.IsNullOrEmpty(code))
            {
                code = "00";
            }
            return code;
        }

        private void OnSaveScanDeviceSetting()
        {
            // Passes the same ScanDeviceSetting instance that BuildScanDeviceSetting has just
            // modified.
            SaveScanDeviceSetting?.Invoke(this, new ScanDeviceArgs() { ScanDeviceSetting = ScanDeviceSetting });
        }

        private void radioGroup_Device_Type_EditValueChanged(object sender, EventArgs e)
        {
            // Switching device type resets the output flags to a preset: index 0 ticks barcode and
            // weight, index 1 ticks barcode and panorama. Other indexes, such as -1 when nothing
            // is selected, leave the boxes as they are.
            if (radioGroup_Device_Type.SelectedIndex == 0)
            {
                checkBox_code.Checked = true;
                checkBox_weight.Checked = true;
                checkbox_Panorama.Checked = false;
            }
            else if (radioGroup_Device_Type.SelectedIndex == 1)
            {
                checkBox_code.Checked = true;
                checkBox_weight.Checked = false;
                checkbox_Panorama.Checked = true;
            }
        }

        private void OnMessage(string msg)
        {
            // Does nothing when no handler subscribes to ShowMessage.
            ShowMessage?.Invoke(msg);
        }
        /// <summary>
        /// Fills a lookup with fixed retention choices whose value member is the Code string, so
        /// EditValue becomes text such as "30" while the Name is displayed. With isAddAll false the
        /// list is empty. ItemIndex 0 selects the first entry, 5 days.
        /// </summary>
        public void InitSaveDays(DevExpress.XtraEditors.LookUpEdit lookUpEdit, bool isAddAll = true)
        {
            try
            {
                lookUpEdit.Properties.NullText = string.Empty;
                lookUpEdit.Properties.Columns.Clear();
                IList<SaveDays> dataSource = new List<SaveDays>();
                if (isAddAll)
                {
                    dataSource.Add(new SaveDays() { Code = "5", Name = "5天" });
                    dataSource.Add(new SaveDays() { Code = "10", Name = "10天" });
                    dataSource.Add(new SaveDays() { Code = "15", Name = "15天" });
                    dataSource.Add(new SaveDays() { Code = "30", Name = "30天" });
                    dataSource.Add(new SaveDays() { Code = "45", Name = "45天" });
                    dataSource.Add(new SaveDays() { Code = "60", Name = "60天" });
                    dataSource.Add(new SaveDays() { Code = "90", Name = "90天" });
                    dataSource.Add(new SaveDays() { Code = "180", Name = "180天" });
                }
                lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Name", "保存时长"));
                lookUpEdit.Properties.ValueMember = "Code";
                lookUpEdit.Properties.DisplayMember = "Name";
                lookUpEdit.Properties.DataSource = dataSource;
                lookUpEdit.ItemIndex = 0;
            }
            catch (Exception ex)
            {
                // On failure the lookup is left without data, and the exception goes to
                // ExceptionHelper under the UIDisplay policy.
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.UIDisplay);
            }
        }
    }
}
