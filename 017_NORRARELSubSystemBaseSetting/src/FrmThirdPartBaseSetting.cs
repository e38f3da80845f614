/*
 * Drives a settings form for a third-party scanning station, from building its pick lists through
 * to saving a local camera configuration and sending a device application. The constructor fills
 * the retention and supplier lists, loads the stored configuration into the controls and lists the
 * serial ports. Camera search fills the shared device list, and ticking cameras mirrors their
 * names into a second list. Both saving and applying read those two lists. The picture gallery
 * keeps a path-keyed dictionary whose files are Base64-encoded for the application. A lazily
 * created serial port tests the scale asynchronously and is released on close.
 */
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Model;

namespace NORRAREL.SubSystem.BaseSetting
{
    /// <summary>
    /// 第三方设备申请界面
    /// </summary>
    [View("/Sys/FrmThirdPartBaseSetting", Title = "第三方设备过渡接口申请")]
    public partial class FrmThirdPartBaseSetting : FrmBase
    {
        private BaseSystemSettings _setting;

        /// <summary>
        /// 扫描设置信息
        /// </summary>
        private ScanDeviceSettings ScanDeviceSetting { get; set; }

        private ScanDeviceSettings _scanSetting;
        /// <summary>
        /// Loader and saver for the camera configuration file; the constructor initialises the file
        /// through it, and saving writes through it.
        /// </summary>
        private LoadCameraSetting setting;
        /// <summary>
        /// Created on the first scale test and shared with the DataReceived handler and FormClosed,
        /// which both close it.
        /// </summary>
        private SerialPort comDevice;
        public FrmThirdPartBaseSetting()
        {
            // The pick lists are bound before the stored configuration is applied, so the supplier
            // and retention values loaded from the file land on lists that already hold their
            // codes.
            InitializeComponent();
            InitSaveDays(lue_Thirdpart_SaveDays, true);
            InitDeviceSupplier(txt_Thirdpart_Company, true);
            setting = new LoadCameraSetting();
            InitCameraConfigFile();
        }
        void InitCameraConfigFile()
        {
            // Any exception from initialising the file, reading it into the controls or listing
            // ports ends up here and shows one message, while the form stays open with whatever
            // was filled so far.
            try
            {
                // 初始化相机配置文件
                setting.InitCameraConfigFile();

                InitFromConfig();

                LoadPortData();
            }
            catch (Exception ex)
            {
                CommonUI.ShowMessageBox("相机配置文件被非法修改：请删除安装目录里面的Config文件SettingDoc.xml，并重新配置");
                return;
            }
        }

        public void InitFromConfig()
        {
            // 读取配置文件信息给界面页面赋值
            ScanDeviceSettings scanDeviceSetting = new ScanDeviceSettings();
            // A null result leaves every control at its designer or list default.
            scanDeviceSetting = new LoadCameraSetting().LoadCameraConfigFile();
            if (scanDeviceSetting == null)
                return;

            if (scanDeviceSetting.DeviceSupplier != null)
                txt_Thirdpart_Company.EditValue = scanDeviceSetting.DeviceSupplier.value;

            if (scanDeviceSetting.CodeScanSystem != null)
            {
                string codeScanSystem = scanDeviceSetting.CodeScanSystem.value;
                if (!string.IsNullOrWhiteSpace(codeScanSystem))
                {
                    string outType = string.Empty;
                    // Radio value 1 reads the fast-hand output flags and 3 the craze-scan flags;
                    // any other stored value selects nothing and leaves the checks untouched.
                    if (codeScanSystem == "1")
                    {
                        // Setting the radio fires its EditValueChanged handler, which sets default
                        // checks; the flag string below is applied afterwards, so the stored flags
                        // win.
                        Rad_thirdpart_device_type.EditValue = 1;
                        outType = scanDeviceSetting.FastHandOutputType.value;
                    }
                    else if (codeScanSystem == "3")
                    {
                        Rad_thirdpart_device_type.EditValue = 3;
                        outType = scanDeviceSetting.CrazeScanOutputType.value;
                    }
                    if (!string.IsNullOrWhiteSpace(outType))
                    {
                        // The flag string is read by position: 0 barcode, 1 weight, 2 panorama.
                        // For example "101" checks barcode and panorama and leaves weight clear.
                        Thirdpart_Device_Scan.Checked = Thirdpart_Device_Weight.Checked = checkbox_Panorama.Checked = false;
                        char[] outTypeChars = outType.ToArray();
                        if (outTypeChars[0] == '1')
                        {
                            Thirdpart_Device_Scan.Checked = true;
                        }

                        if (outTypeChars[1] == '1')
                        {
                            Thirdpart_Device_Weight.Checked = true;
                        }

                        if (outTypeChars[2] == '1')
                        {
                            checkbox_Panorama.Checked = true;
                        }
                    }
                }
            }

            if (scanDeviceSetting.ImageParam != null)
            {
                // An empty stored path falls back to the Api\Server2\Image folder under the
                // startup directory.
                this.txt_Thirdpart_ImageUrl.Text = string.IsNullOrWhiteSpace(scanDeviceSetting.ImageParam.BaseImageSavePath.value) ? Path.Combine(Application.StartupPath, "Api\\Server2\\Image")
                                : scanDeviceSetting.ImageParam.BaseImageSavePath.value;
                // An empty stored value shows 30 days; a non-numeric value makes Convert.ToInt32
                // throw, which the caller's catch reports.
                this.lue_Thirdpart_SaveDays.EditValue = string.IsNullOrWhiteSpace(scanDeviceSetting.ImageParam.SaveImgDay.value) ? "30" : Convert.ToInt32(scanDeviceSetting.ImageParam.SaveImgDay.value).ToString();
                // 是否上传图片到服务器
                if (scanDeviceSetting.ImageParam.IsUploadImg.value != null && scanDeviceSetting.ImageParam.IsUploadImg.value == "YES")
                {
                    ChkIsUploadToServer.Checked = true;
                }
                else
                {
                    ChkIsUploadToServer.Checked = false;
                }
            }

            if (scanDeviceSetting.WeightParam != null)
            {
                this.comboBox_PortName.EditValue = string.IsNullOrWhiteSpace(scanDeviceSetting.WeightParam.ComIndex.value) ? "" : "COM" + scanDeviceSetting.WeightParam.ComIndex.value;
                this.comboBox_BaudRate.EditValue = string.IsNullOrWhiteSpace(scanDeviceSetting.WeightParam.Baudrate.value) ? "" : scanDeviceSetting.WeightParam.Baudrate.value;
            }

            if (scanDeviceSetting.MacAddr != null)
            {
                // Only non-blank display names are restored into the selected-camera list; the
                // found-camera list stays empty until a search is run.
                scanDeviceSetting.MacAddr.MacAddrInfos.ForEach((MacAddrInfo m) =>
                {
                    if (!string.IsNullOrWhiteSpace(m.DisplayName))
                    {
                        chkCheckedCanmeraList.Items.Add(m.DisplayName);
                    }
                });
            }
            // 如果称重被选中则对应控件可用
            if (Thirdpart_Device_Weight.Checked)
            {
                this.comboBox_PortName.Enabled = true;
                this.comboBox_BaudRate.Enabled = true;
                this.btnTestWeight.Enabled = true;
            }//否则则对应控件不可用
            else
            {
                this.comboBox_PortName.Enabled = false;
                this.comboBox_BaudRate.Enabled = false;
                this.btnTestWeight.Enabled = false;
            }
        }


        /// <summary>
        /// 初始化图片存储天数
        /// </summary>
        /// <param name="lookUpEdit"></param>
        /// <param name="isAddAll"></param>
        public void InitSaveDays(LookUpEdit lookUpEdit, bool isAddAll = true)
        {
            // Any exception leaves the lookup with no data source and goes to the shared exception
            // handler.
            try
            {
                //绑定列
                lookUpEdit.Properties.NullText = string.Empty;
                lookUpEdit.Properties.Columns.Clear();

                //绑定数据源
                IList<SaveDays> list = new List<SaveDays>();
                // With isAddAll false the list stays empty, so the lookup shows its empty
                // NullText.
                if (isAddAll)
                {
                    list.Add(new SaveDays
                    {
                        Code = "5",
                        Name = "5天"
                    });
                    list.Add(new SaveDays
                    {
                        Code = "10",
                        Name = "10天"
                    });
                    list.Add(new SaveDays
                    {
                        Code = "15",
                        Name = "15天"
                    });
                    list.Add(new SaveDays
                    {
                        Code = "30",
                        Name = "30天"
                    });
                    list.Add(new SaveDays
                    {
                        Code = "45",
                        Name = "45天"
                    });
                    list.Add(new SaveDays
                    {
                        Code = "60",
                        Name = "60天"
                    });
                    list.Add(new SaveDays
                    {
                        Code = "90",
                        Name = "90天"
                    });
                    list.Add(new SaveDays
                    {
                        Code = "180",
                        Name = "180天"
                    });
                }

                // Only the Name column is shown; the selected EditValue is the Code string, such
                // as "30", which the save step stores as the retention days.
                lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Name", "保存时长"));
                lookUpEdit.Properties.ValueMember = "Code";
                lookUpEdit.Properties.DisplayMember = "Name";
                lookUpEdit.Properties.DataSource = list;
                // Selecting index 0 makes the first entry, 5 days, the default until a stored
                // value replaces it.
                lookUpEdit.ItemIndex = 0;
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// 初始化设备供应商
        /// </summary>
        /// <param name="lookUpEdit"></param>
        /// <param name="isAddAll"></param>
        public void InitDeviceSupplier(LookUpEdit lookUpEdit, bool isAddAll = true)
        {
            try
            {
                //绑定列
                lookUpEdit.Properties.NullText = string.Empty;
                lookUpEdit.Properties.Columns.Clear();

                //绑定数据源
                IList<DeviceSupplier> list = new List<DeviceSupplier>();
                // With isAddAll false the supplier list stays empty, and both search and save then
                // stop on the missing-supplier check.
                if (isAddAll)
                {
                    list.Add(new DeviceSupplier
                    {
                        Code = "001",
                        Name = "海康威视",
                    });
                    list.Add(new DeviceSupplier
                    {
                        Code = "002",
                        Name = "大华科技"
                    });
                    list.Add(new DeviceSupplier
                    {
                        Code = "003",
                        Name = "超光图像"
                    });
                }

                // EditValue carries the three-digit code that search and save switch on, while
                // Text holds the displayed name that the application sends as DeviceSupplier.
                lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Name", "设备厂商"));
                lookUpEdit.Properties.ValueMember = "Code";
                lookUpEdit.Properties.DisplayMember = "Name";
                lookUpEdit.Properties.DataSource = list;
                lookUpEdit.ItemIndex = 0;
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex);
            }

        }

        #region
        public event Action<string> ShowMessage;
        #endregion
        /// <summary>
        /// Holds the result of the latest camera search. Saving looks up MAC data here by display
        /// name, and applying joins its serial numbers.
        /// </summary>
        List<HKDeviceInfo> thirdPart_dEVICE_INFOs = new List<HKDeviceInfo>();
        /// <summary>
        /// 查找相机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Thirdpart_SearchCamera_Click(object sender, EventArgs e)
        {
            // Searching requires the barcode output and a supplier, because the found cameras are
            // what both the save and the application need.
            if (!Thirdpart_Device_Scan.Checked)
            {
                CommonUI.ShowMessageBox("条码必须选择才能查找设备");
                return;
            }

            if (string.IsNullOrEmpty(txt_Thirdpart_Company.Text.Trim()))
            {
                CommonUI.ShowMessageBox("请选择供应商");
                return;
            }
            // Clearing all three lists first means a new search starts from an empty selection.
            thirdPart_dEVICE_INFOs.Clear();
            chkCanmeraList.Items.Clear();
            chkCheckedCanmeraList.Items.Clear();
            // Codes 001 and 003 both enumerate through HKMvCameraControl, and 002 through
            // GetDeviceNumForDh; an unknown code leaves the cleared list empty, so the "no device
            // found" branch runs.
            switch (txt_Thirdpart_Company.EditValue.ToString())
            {
                case "001":
                    thirdPart_dEVICE_INFOs = HKMvCameraControl.EnumDevice();
                    break;
                case "002":
                    thirdPart_dEVICE_INFOs = GetDeviceNumForDh.GetDhDeviceNumList();
                    break;
                case "003":
                    thirdPart_dEVICE_INFOs = HKMvCameraControl.EnumDevice();
                    break;
                default:
                    break;
            }
            // 取出放置SerialNumber 序列号
            if (thirdPart_dEVICE_INFOs != null && thirdPart_dEVICE_INFOs.Count > 0)
            {
                // Names are listed sorted by DisplayName; the stored device list keeps its
                // enumeration order.
                foreach (var item in thirdPart_dEVICE_INFOs.OrderBy(m => m.DisplayName))
                {
                    // A device whose SerialNumber is "error" stops the listing with an upgrade
                    // message; names already added before it stay in the list.
                    if (item.SerialNumber == "error")
                    {
                        CommonUI.ShowMessageBox("请将大华MVViewer升级到2.1.2版本");
                        return;
                    }
                    else
                    {
                        this.chkCanmeraList.Items.Add(item.DisplayName);
                    }

                }

            }
            else
            {
                CommonUI.ShowMessageBox("没有查找到设备");
                return;
            }

            if (chkCheckedCanmeraList.Items.Count > 0)
            {
                foreach (var item in chkCheckedCanmeraList.Items)
                {

                    if (!SetCheckedByItem(chkCanmeraList, item, CheckState.Checked))
                    {
                        chkCheckedCanmeraList.Items.Remove(item);
                    }
                }

            }
        }

        /// <summary>
        ///  设置CheckedListBox一项状态
        /// </summary>
        /// <param name="checkedListBox">控件</param>
        /// <param name="item">item</param>
        /// <param name="checkState">状态</param>
        /// <returns>是否设置成功</returns>
        bool SetCheckedByItem(CheckedListBox checkedListBox, object item, CheckState checkState)
        {
            // Contains matches by Equals, but the loop below matches by reference, so a value that
            // is equal but a different instance passes the first check and still returns false.
            if (!checkedListBox.Items.Contains(item)) return false;

            for (int j = 0; j < checkedListBox.Items.Count; j++)
            {
                if (checkedListBox.Items[j] == item)
                {

                    checkedListBox.SetItemCheckState(j, checkState);
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// 设置-分拣装置申请
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Thirdpart_SetUp_Click(object sender, EventArgs e)
        {

            // Supplier, contact and phone must all be non-blank before any device checks run.
            if (string.IsNullOrEmpty(txt_Thirdpart_Company.Text.Trim())
                || string.IsNullOrEmpty(txt_Thirdpart_Contact.Text.Trim())
                || string.IsNullOrEmpty(txt_Thirdpart_Phone.Text.Trim()))
            {
                CommonUI.ShowMessageBox("请将第三方设备申请信息填写完整！");
                return;
            }
            // Every found camera must be ticked, judged only by comparing the counts of the two
            // lists.
            if (chkCheckedCanmeraList.Items.Count < chkCanmeraList.Items.Count)
            {
                CommonUI.ShowMessageBox("相机必须全部选择!");
                return;
            }
            if (thirdPart_dEVICE_INFOs.Count <= 0)
            {
                CommonUI.ShowMessageBox("请先查找相机，勾选全部相机，在进行申请!");
                return;
            }

            // 把所有SerialNumber 序列号组装在一起
            StringBuilder reserializeNumber = new StringBuilder();
            foreach (var item in thirdPart_dEVICE_INFOs)
            {
                reserializeNumber.Append(item.SerialNumber + ",");
            }
            #region 拼接第三方申请参数
            // Station and user identity come from the signed-in user in AuthManager rather than
            // from the form.
            var SortingInfo = new ApplySortingInfo
            {
                // 联系人
                ContactPerson = this.txt_Thirdpart_Contact.Text.Trim(),
                //联系手机
                ContactMobile = this.txt_Thirdpart_Phone.Text.Trim(),
                // 设备厂商
                DeviceSupplier = this.txt_Thirdpart_Company.Text.Trim(),
                // 提供商ID
                SupplierStationCode = AuthManager.AuthUserInfo.StationId,
                //提供商名称
                SupplierStationName = AuthManager.AuthUserInfo.StationName,
                //提供商用户ID
                SupplierUserCode = AuthManager.AuthUserInfo.UserCode,
                //提供商用户名
                SupplierUserName = AuthManager.AuthUserInfo.UserName,
                //设备编号
                DeviceNo = reserializeNumber.ToString().Substring(0, reserializeNumber.ToString().Length - 1),
                //设备图片
                DeviceImage = this.DeviceImages(),
                // 设备类目
                DeviceCategory = "1",
                // 设备类型
                DeviceType = Rad_thirdpart_device_type.EditValue.ToString() == "1" ? "自动揽收台" : "全景上下车/批量件揽取"
            };
            // 判断图片是否全部添加
            if (SortingInfo.DeviceImage.Length == 0)
            {
                CommonUI.ShowMessageBox("请添加图片！");
                return;
            }
            #endregion
            try
            {
                var resContent = CameraSetUpServices.SortingSetUpInfo(SortingInfo);
                // Both branches show the server's message, so success and rejection differ only in
                // the text returned.
                if (resContent.code != null && resContent.code == "200")
                {
                    CommonUI.ShowMessageBox(resContent.message);
                }
                else
                {
                    CommonUI.ShowMessageBox(resContent.message);
                }

            }
            catch (Exception ex)
            {
                // Network or service exceptions show a generic retry message and are logged;
                // validation failures never reach here.
                CommonUI.ShowMessageBox("第三方设备申请异常，请稍后再试！！");

                Logger.Write(ex);
            }



        }


        /// <summary>
        /// 保存配置信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Thirdpart_SaveConfig_Click(object sender, EventArgs e)
        {

            // Any exception while building or saving is logged and shown as a save failure,
            // including failures from Directory.CreateDirectory or from writing the file.
            try
            {
                BuildScanDeviceSetting();
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                CommonUI.ShowMessageBox("保存相机配置失败：" + ex.Message);
                return;
            }

        }

        /// <summary>
        /// 创建相机配置对象
        /// </summary>
        /// <returns></returns>
        private void BuildScanDeviceSetting()
        {
            // Each save starts from a new settings object, so only values set below reach the
            // file; every validation return before the final write leaves the file unchanged.
            ScanDeviceSetting = new ScanDeviceSettings();
            if (chkCheckedCanmeraList.Items.Count == 0)
            {
                CommonUI.ShowMessageBox("请查找相机并勾选相机！");
                return;
            }

            if (!Thirdpart_Device_Scan.Checked)
            {
                CommonUI.ShowMessageBox("条码必须选择！");
                return;
            }

            if (string.IsNullOrEmpty(txt_Thirdpart_Company.Text.Trim()))
            {
                CommonUI.ShowMessageBox("供应商信息必须选择！");
                return;
            }
          
            // With weight off, port and baud rate are written as empty strings, though the help
            // texts are still filled in.
            if (!Thirdpart_Device_Weight.Checked)
            {
                ScanDeviceSetting.WeightParam.ComIndex.value = "";
                ScanDeviceSetting.WeightParam.ComIndex.help = "COM1对应1,COM2对应2，以此类推";

                ScanDeviceSetting.WeightParam.Baudrate.value = "";
                ScanDeviceSetting.WeightParam.Baudrate.help = "波特率";
            }
            else
            {
                // EditValue.ToString() runs here, so a null EditValue throws and is reported
                // through the caller's catch.
                if (string.IsNullOrEmpty(this.comboBox_PortName.EditValue.ToString()))
                {
                    CommonUI.ShowMessageBox("电子称串口不能为空！");
                    return;
                }
                if (string.IsNullOrEmpty(this.comboBox_BaudRate.EditValue.ToString()))
                {
                    CommonUI.ShowMessageBox("波特率不能为空！");
                    return;
                }

                // Substring(3) drops the "COM" prefix to match the help text, so "COM3" is stored
                // as "3".
                ScanDeviceSetting.WeightParam.ComIndex.value = this.comboBox_PortName.EditValue.ToString().Substring(3);
                ScanDeviceSetting.WeightParam.ComIndex.help = "COM1对应1,COM2对应2，以此类推";

                ScanDeviceSetting.WeightParam.Baudrate.value = this.comboBox_BaudRate.EditValue.ToString();
                ScanDeviceSetting.WeightParam.Baudrate.help = "波特率";
            }
            // 系统
            var nScanSystem = Rad_thirdpart_device_type.EditValue.ToString();
            switch (nScanSystem)
            {
                case "1":
                    ScanDeviceSetting.CodeScanSystem.value = "1";
                    ScanDeviceSetting.FastHandOutputType.value = RetOutputType();
                    break;
                case "3":
                    ScanDeviceSetting.CodeScanSystem.value = "3";
                    ScanDeviceSetting.CrazeScanOutputType.value = RetOutputType();
                    break;
                default:
                    break;
            }

            // The display mode is always written as "2", here and again further down.
            ScanDeviceSetting.ImageParam.DisplayType.value = "2";
            ScanDeviceSetting.ImageParam.DisplayType.help = "画面显示模式 1-全景模式，2-实时读码模式";

            SetBarcodeConnectIPAndPort();

            // DeviceNum counts the ticked names, even when a name has no match in the device list
            // and gets no MacAddrInfo.
            ScanDeviceSetting.MacAddr.DeviceNum.value = chkCheckedCanmeraList.Items.Count.ToString();
            foreach (var item in chkCheckedCanmeraList.Items)
            {
                // SingleOrDefault throws if two found devices share one display name, and returns
                // null for a name that the latest search did not produce.
                var tmpInfo = thirdPart_dEVICE_INFOs.SingleOrDefault(m => m.DisplayName == item.ToString());
                if (tmpInfo != null)
                {
                    // Both MAC halves are written as "0x" plus uppercase hex: an nMacAddrLow of
                    // 6699 (0x1A2B) gives "0x1A2B".
                    var tmpMacAddrHigh = "0x" + GetString16(tmpInfo.nMacAddrHigh);
                    var tmpMacAddrLow = "0x" + GetString16(tmpInfo.nMacAddrLow);
                    // nScanSystem is reused here to hold the supplier code, not the scan system.
                    nScanSystem = txt_Thirdpart_Company.EditValue.ToString();
                    switch (nScanSystem)
                    {
                        case "001":
                            var hkmacAddrInfo = new MacAddrInfo
                            {
                                MacAddrHigh = { value = tmpMacAddrHigh },
                                MacAddrLow = { value = tmpMacAddrLow },
                                CameraType = tmpInfo.CameraType.ToString(),
                                DisplayName = item.ToString()
                            };
                            ScanDeviceSetting.MacAddr.MacAddrInfos.Add(hkmacAddrInfo);
                            break;
                        case "002":
                            // Supplier 002 entries carry only the display name, with no MAC halves
                            // or camera type.
                            var dhmacAddrInfo = new MacAddrInfo
                            {
                                DisplayName = item.ToString()
                            };
                            ScanDeviceSetting.MacAddr.MacAddrInfos.Add(dhmacAddrInfo);
                            break;
                        case "003":
                            var chmacAddrInfo = new MacAddrInfo
                            {
                                MacAddrHigh = { value = tmpMacAddrHigh },
                                MacAddrLow = { value = tmpMacAddrLow },
                                CameraType = tmpInfo.CameraType.ToString(),
                                DisplayName = item.ToString()

                            };
                            ScanDeviceSetting.MacAddr.MacAddrInfos.Add(chmacAddrInfo);
                            break;
                        default:
                            break;
                    }

                }
            }
            // A blank path falls back to Api\Server2 under the startup directory, which is not the
            // Api\Server2\Image default shown on load.
            if (!string.IsNullOrWhiteSpace(this.txt_Thirdpart_ImageUrl.Text.Trim()))
            {
                ScanDeviceSetting.ImageParam.BaseImageSavePath.value = this.txt_Thirdpart_ImageUrl.Text.Trim() ?? "";
            }
            else
            {
                ScanDeviceSetting.ImageParam.BaseImageSavePath.value = Application.StartupPath + "\\Api\\Server2";
            }
            // The image folder is created if missing, so a path chosen in the dialog or typed into
            // the file exists once saved.
            if (!Directory.Exists(ScanDeviceSetting.ImageParam.BaseImageSavePath.value))
            {
                Directory.CreateDirectory(ScanDeviceSetting.ImageParam.BaseImageSavePath.value);
            }

            // A null retention value is saved as "15" days.
            ScanDeviceSetting.ImageParam.SaveImgDay.value = this.lue_Thirdpart_SaveDays.EditValue != null ? this.lue_Thirdpart_SaveDays.EditValue.ToString() : "15";
            ScanDeviceSetting.ImageParam.IsUploadImg.value = ChkIsUploadToServer.Checked ? "YES" : "NO";
            ScanDeviceSetting.ImageParam.DisplayType.value = "2";
            ScanDeviceSetting.DeviceSupplier.value = this.txt_Thirdpart_Company.EditValue != null ? this.txt_Thirdpart_Company.EditValue.ToString() : "15";
            // The file is written only after every validation above has passed; the success sound
            // and message follow the write.
            setting.SaveCarmerConfigToFile(ScanDeviceSetting);
            Sounder.Success();
            CommonUI.ShowMessageBox("保存成功");
        }

        /// <summary>
        /// 获得16进制数据
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private static string GetString16(object obj)
        {
            // {0:X} gives uppercase hex for integer values. A null argument formats as an empty
            // string, which becomes "00", so the MAC text reads "0x00".
            string tmp = string.Format("{0:X}", obj);
            if (string.IsNullOrEmpty(tmp))
            {
                tmp = "00";
            }
            return tmp;
        }

        /// <summary>
        /// 获取相机输出类型
        /// </summary>
        /// <returns></returns>
        private string RetOutputType()
        {
            // Builds the flag string that InitFromConfig reads back by position: barcode, weight,
            // panorama. For example, barcode and weight ticked with panorama clear gives "110".
            var char3 = new char[3];
            if (Thirdpart_Device_Scan.Checked)
            {
                char3[0] = '1';
            }
            else
            {
                char3[0] = '0';
            }

            if (Thirdpart_Device_Weight.Checked)
            {
                char3[1] = '1';
            }
            else
            {
                char3[1] = '0';
            }

            if (checkbox_Panorama.Checked)
            {
                char3[2] = '1';
            }
            else
            {
                char3[2] = '0';
            }

            return new string(char3);
        }

        /// <summary>
        /// 设置发送者IP 及Port
        /// </summary>
        private void SetBarcodeConnectIPAndPort()
        {
            // The barcode receiver endpoint is always the fixed loopback address and port, marked
            // shown and read-write, whatever the form holds.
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

        private Dictionary<string, ImageCollectionInfo> m_WaybillImage = new Dictionary<string, ImageCollectionInfo>();
        private void galleryControl2_Click(object sender, EventArgs e)
        {
            // A click on the gallery itself passes no clicked item, so the viewer opens at the
            // first image, allows up to 6 images, and reports changes through PictureBackHandler.
            this.PictureShowEdit(galleryControl2, this.m_WaybillImage, 6, false, null, new SaveImageCallBack(this.PictureBackHandler));
        }
        public void PictureShowEdit(object sender, Dictionary<string, ImageCollectionInfo> imageDict, int limitNum, bool isReadOnly, GalleryItemClickEventArgs e, SaveImageCallBack handle)
        {
            try
            {
                GalleryControl galleryControl = sender as GalleryControl;
                if (galleryControl != null)
                {
                    int index = 0;
                    var collList = imageDict.Values.ToList();
                    // For an item click, the viewer starts on the image whose FilePath equals the
                    // item's Tag; no match keeps index 0.
                    if (e != null && e.Item.Tag != null)
                    {
                        int indexRes = collList.FindIndex((ImageCollectionInfo a) => { return a.FilePath == (e.Item.Tag.ToString()); });
                        if (indexRes > -1)
                        {
                            index = indexRes;
                        }
                    }
                    // Read-only mode drops the callback, so changes cannot flow back and deleting
                    // is disabled.
                    if (isReadOnly)
                    {
                        handle = null;
                    }
                    // Deleting is allowed only when changes can be saved back and more than one
                    // image is permitted.
                    bool isAllowDelete = handle != null && limitNum > 1;
                    FrmImageCollectionViewer pViewer = new FrmImageCollectionViewer(collList, handle, index, limitNum, isAllowDelete, galleryControl);
                    pViewer.Show();
                }
            }
            catch (Exception)
            {
                CommonUI.ShowMessageBox("打开图片失败，请稍候再试！");
            }
        }
        private void PictureBackHandler(bool result, object sender, Control control)
        {
            // Changes are applied only when the viewer hands back a control, which is then treated
            // as a GalleryControl.
            bool flag = control == null;
            if (!flag)
            {
                this.SaveCallBackHandle(result, sender, control as GalleryControl, this.m_WaybillImage);
            }
        }

        public void SaveCallBackHandle(bool result, object sender, GalleryControl galleryControl, Dictionary<string, ImageCollectionInfo> imageDict)
        {
            // A false result or a missing gallery leaves the gallery and dictionary unchanged; on
            // success both are rebuilt from the returned list, and an empty list leaves both
            // empty.
            if (galleryControl != null && result)
            {
                List<ImageCollectionInfo> list = sender as List<ImageCollectionInfo>;
                foreach (GalleryItem oldItem in galleryControl.Gallery.Groups[0].Items)
                {
                    if (oldItem.Image != null)
                        oldItem.Image.Dispose();
                }
                galleryControl.Gallery.Groups[0].Items.Clear();
                imageDict.Clear();
                if (list != null && list.Count > 0)
                {
                    foreach (var info in list)
                    {
                        // The Tag holds the file path, which PictureShowEdit matches to find the
                        // start image and DeviceImages later reads from disk.
                        GalleryItem item = new GalleryItem
                        {
                            Tag = info.FilePath,
                            Image = this.CreateThumbnail(info.Image, 208)
                        };
                        // The dictionary entry is produced through the shared ImageCollectionInfo
                        // instance. Each FilePath becomes a key, so two returned images with the
                        // same path make Add throw.
                        ImageCollectionInfo.CreateInstance.SetValue(info.FileName, info.FilePath, info.Image);
                        galleryControl.Gallery.Groups[0].Items.Add(item);
                        imageDict.Add(info.FilePath, ImageCollectionInfo.Instance.GetCollectionInfo);
                    }
                    if (galleryControl.Gallery.Groups[0].Items.Count > 0)
                    {
                        // The first thumbnail is checked, which matches the gallery's single-radio
                        // check mode.
                        galleryControl.Gallery.Groups[0].Items[0].Checked = true;
                    }
                }
            }
        }
        public Image CreateThumbnail(Image image, int length)
        {
            // The image is fitted into a length-by-length square with its aspect kept: a 416×208
            // image with length 208 gives a 208×104 bitmap.
            Rectangle bounds = ImageLayoutHelper.GetImageBounds(new Rectangle(0, 0, length, length), image.Size, ImageLayoutMode.ZoomInside);
            Bitmap bitmap = new Bitmap(bounds.Width, bounds.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                // The fitted bounds may be offset to centre inside the square; zeroing X and Y
                // draws from the bitmap's corner, because the bitmap is only as large as the
                // fitted image.
                bounds.X = 0;
                bounds.Y = 0;
                graphics.DrawImage(image, bounds);
            }
            return bitmap;
        }
        public string[] DeviceImages()
        {
            List<string> list = new List<string>();
            string[] images;
            // The dictionary keys are file paths. Each file is read from disk at call time and
            // replaced in the array by its Base64 text, so a missing file throws into the caller.
            if (this.m_WaybillImage.Count > 0)
            {
                foreach (string key in this.m_WaybillImage.Keys)
                {
                    list.Add(key);
                }
                images = list.ToArray();
                for (int i = 0; i < images.Length; i++)
                {
                    images[i] = Convert.ToBase64String(this.ImageToByteArray(images[i]));
                }
            }
            else
            {
                images = new string[0];
            }
            return images;
        }
        private byte[] ImageToByteArray(string filePath)
        {
            byte[] buffer;
            using (MemoryStream stream = new MemoryStream())
            {
                // The loaded image is copied to a new Bitmap and saved in the source's RawFormat;
                // the using blocks release the file handle before the bytes are returned.
                using (Image image = Image.FromFile(filePath))
                {
                    using (Bitmap bitmap = new Bitmap(image))
                    {
                        bitmap.Save(stream, image.RawFormat);
                    }
                }
                buffer = stream.ToArray();
            }
            return buffer;
        }

        /// <summary>
        /// 设备类型切换事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Rad_thirdpart_device_type_EditValueChanged(object sender, EventArgs e)
        {
            // SelectedIndex 0 is radio value 1 and index 1 is value 3. Changing the weight check
            // here also raises its own handler, which sets the same enabled state.
            if (Rad_thirdpart_device_type.SelectedIndex == 0)
            {
                //选自动揽收台，则条码和重量默认选中
                Thirdpart_Device_Scan.Checked = true;
                Thirdpart_Device_Weight.Checked = true;
                this.comboBox_PortName.Enabled = true;
                this.comboBox_BaudRate.Enabled = true;
                this.btnTestWeight.Enabled = true;
            }
            else if (Rad_thirdpart_device_type.SelectedIndex == 1)
            {
                //选全局批量/上下车检，则条码默认选中,重量不选中
                Thirdpart_Device_Scan.Checked = true;
                Thirdpart_Device_Weight.Checked = false;
                this.comboBox_PortName.Enabled = false;
                this.comboBox_BaudRate.Enabled = false;
                this.btnTestWeight.Enabled = false;
            }
        }
        /// <summary>
        /// 是否启用重量checkbox点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Thirdpart_Device_Weight_EditValueChanged(object sender, EventArgs e)
        {
            //如果称重被选中则对应控件可用
            if (Thirdpart_Device_Weight.Checked)
            {
                this.comboBox_PortName.Enabled = true;
                this.comboBox_BaudRate.Enabled = true;
                this.btnTestWeight.Enabled = true;
            }//否则则对应控件不可用
            else
            {
                this.comboBox_PortName.Enabled = false;
                this.comboBox_BaudRate.Enabled = false;
                this.btnTestWeight.Enabled = false;
            }
        }

        /// <summary>
        /// 加载端口数据
        /// </summary>
        private void LoadPortData()
        {
            // Only existing port names are offered, and the first is selected when no stored port
            // was loaded; with no ports the combo is made read-only.
            string[] ports = SerialPort.GetPortNames();
            if (ports.Any())
            {
                this.comboBox_PortName.Properties.Items.AddRange(ports);
                if (string.IsNullOrWhiteSpace(Convert.ToString(this.comboBox_PortName.EditValue)))
                    this.comboBox_PortName.SelectedIndex = 0;
            }
            else
            {
                comboBox_PortName.Properties.ReadOnly = true;
            }
        }
        /// <summary>
        /// 测试称重功能是否正常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTestWeight_Click(object sender, EventArgs e)
        {
            // Both a port and a baud rate must be chosen before the port is opened.
            if (string.IsNullOrWhiteSpace(Convert.ToString(comboBox_PortName.SelectedItem)))
            {
                Sounder.Warning();
                CommonUI.ShowErrorMessageBox("请先选择串口名称！");
                comboBox_PortName.Focus();
                return;
            }
            if (string.IsNullOrWhiteSpace(Convert.ToString(comboBox_BaudRate.SelectedItem)))
            {
                Sounder.Warning();
                CommonUI.ShowErrorMessageBox("请选择波特率！");
                comboBox_BaudRate.Focus();
                return;
            }

            //清空
            this.comboBox_Weight.Text = "";
            this.memoEditMsg.Text = "";
            this.btnTestWeight.Enabled = false;
            //检测电子秤接入
            if (this.comDevice == null)
            {
                // The port object and its DataReceived subscription are created once and reused
                // for later tests.
                this.comDevice = new SerialPort();
                this.comDevice.DataReceived += ComDevice_DataReceived;
                this.btnTestWeight.Enabled = false;
            }
            // An open port is closed first, because PortName and BaudRate cannot be changed while
            // it is open.
            if (this.comDevice.IsOpen)
            {
                this.comDevice.Close();
            }
            this.comDevice.PortName = this.comboBox_PortName.SelectedItem.ToString();
            this.comDevice.BaudRate = Convert.ToInt32(this.comboBox_BaudRate.SelectedItem);
            // The scale is opened as 8 data bits, no parity and one stop bit, at the chosen baud
            // rate.
            this.comDevice.DataBits = 8;
            this.comDevice.Parity = Parity.None;
            this.comDevice.StopBits = StopBits.One;
            try
            {
                // Opening only starts the test; the reading arrives later on the serial thread in
                // ComDevice_DataReceived.
                this.comDevice.Open();
                this.UpdateMsg("打开串口连接.");
                MonoSerialPort.RaiseDataReceived(this.comDevice, ComDevice_DataReceived);
            }
            catch (Exception ex)
            {
                // Access denied is reported as the port being used by another screen, and any
                // other failure as a hint to check the scale or try another port.
                this.UpdateMsg(ex is UnauthorizedAccessException ? "当前测试端口被占用\r\n请先关闭其他正在称重的界面再做尝试." : "尝试连接电子秤出错可能原因：\r\n1.请确认电子秤已开启\r\n2.请选择其他串口名称再做尝试");
            }
            finally
            {
                // The test button is re-enabled whether or not the port opened.
                this.btnTestWeight.Enabled = true;
            }
        }
        private void UpdateMsg(string msg)
        {
            if (memoEditMsg != null)
            {
                // Invoke marshals the update to the UI thread, because the serial handler calls
                // this from a worker thread. New lines go on top, so the latest message reads
                // first.
                memoEditMsg.Invoke(new MethodInvoker(() =>
                {
                    memoEditMsg.Text = string.Format("{0}{1}", msg, Environment.NewLine) + memoEditMsg.Text;
                }));
            }
        }
        /// <summary>
        /// Runs on a serial-port worker thread, so every control update goes through Invoke.
        /// </summary>
        private void ComDevice_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            this.UpdateMsg("接收数据.");
            // With a small trigger threshold the event may fire on the first bytes; the 100 ms
            // pause lets the rest of the frame arrive before ReadExisting.
            if (MonoSerialPort.ReceivedBytesThreshold(this.comDevice) < 32)
            {
                Thread.Sleep(100);
            }
            var receiveData = this.comDevice.ReadExisting();
            // Leftover input is discarded so that the next read starts with a fresh frame.
            this.comDevice.DiscardInBuffer();  //清空SerialPort控件的Buffer
            this.UpdateMsg(receiveData);
            double weight = this.GetWeight(receiveData);
            this.comboBox_Weight.Invoke(new MethodInvoker(() =>
            {
                this.comboBox_Weight.Text = weight.ToString();
            }));
            // Each test reads one frame and then closes and disposes the port.
            this.comDevice.Close();
            this.comDevice.Dispose();
            this.UpdateMsg("关闭串口连接.");
        }


        /// <summary>
        /// 获取重量
        /// </summary>
        /// <returns></returns>
        private double GetWeight(string receiveData)
        {
            // When the text holds two or more '=', it is cut to the part after the first '=' up to
            // and including the last one. The last '='-separated field is then read reversed. For
            // example "=01.5000=01.5000" becomes "01.5000=", then "01.5000", then "0005.10",
            // giving 5.1.
            var producer = receiveData.IndexOf('=');
            var last = receiveData.LastIndexOf('=');
            double weight = 0d;
            // With one '=' or none, the whole string is split, so "=01.5000" also gives 5.1.
            if (producer >= 0 && last != producer)
            {
                receiveData = receiveData.Substring(producer + 1, last - producer);
            }

            string str = new string((receiveData.Split("=".ToArray(), StringSplitOptions.RemoveEmptyEntries))?.Last().ToArray().Reverse().ToArray());
            // TryParse leaves weight at 0 when the reversed text is not a number.
            double.TryParse(str, out weight);
            return weight;

        }

        /// <summary>
        /// 选择相机之后触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkCanmeraList_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            // ItemCheck fires before the check state changes, so NewValue gives the coming state.
            // CheckOnClick makes the clicked item the selected one, so SelectedItem names the
            // camera being toggled.
            var checkedResualt = e.NewValue == CheckState.Checked;
            if (checkedResualt)
            {
                this.chkCheckedCanmeraList.Items.Add((sender as CheckedListBox).SelectedItem.ToString());
                return;
            }

            // Remove deletes the first equal name, so unticking one of two cameras that share a
            // name removes only one entry.
            this.chkCheckedCanmeraList.Items.Remove((sender as CheckedListBox).SelectedItem.ToString());
        }

        private void txt_Thirdpart_ImageUrl_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (FolderBrowserDialog folderBrowser = new FolderBrowserDialog())
            {
                // The image path changes only after OK with a non-blank folder; the box is
                // read-only, so this dialog is how it changes.
                if (folderBrowser.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(folderBrowser.SelectedPath))
                {
                    txt_Thirdpart_ImageUrl.Text = folderBrowser.SelectedPath;
                }
            }
        }
        private void FrmThirdPartBaseSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the scale port when the form closes while a test still has it open.
            if (this.comDevice != null && this.comDevice.IsOpen)
            {
                this.comDevice.Close();
                this.comDevice.Dispose();
            }
        }
    }
}
