/*
 * The scanner-camera settings that LoadCameraSetting reads from and writes to Config\SettingDoc.xml:
 * the scan system and its output types, the camera MAC slots, the scale's serial port, the image
 * folder and the sorter (auto) settings. Every section starts filled, so callers can set values
 * straight away.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Model.Common;

namespace NORRAREL.SubSystem.Model
{
    /// <summary>
    /// 一台相机的MAC地址
    /// </summary>
    public class MacAddrInfo
    {
        /// <summary>
        /// CameraType and DisplayName start null; only the two MAC halves start filled.
        /// </summary>
        public string CameraType { get; set; }
        public string DisplayName { get; set; }
        /// <summary>
        /// A camera's MAC address is held in two halves, high and low, each starting with empty
        /// value and help.
        /// </summary>
        public ValueAndHelp MacAddrHigh { get; set; } = new ValueAndHelp();
        public ValueAndHelp MacAddrLow { get; set; } = new ValueAndHelp();
    }

    public class MacAddrSettings
    {
        /// <summary>
        /// DeviceNum starts with only its help text set. MacAddrInfos starts empty, and one entry
        /// is added per camera slot.
        /// </summary>
        public ValueAndHelp DeviceNum { get; set; } = new ValueAndHelp { help = "设备数量" };
        public List<MacAddrInfo> MacAddrInfos { get; set; } = new List<MacAddrInfo>();
    }

    public class WeightParamSettings
    {
        /// <summary>
        /// The scale's serial port index and baud rate are held as text values, both starting
        /// empty.
        /// </summary>
        public ValueAndHelp ComIndex { get; set; } = new ValueAndHelp();
        public ValueAndHelp Baudrate { get; set; } = new ValueAndHelp();
    }

    public class ImageParamSettings
    {
        /// <summary>
        /// The image folder settings start as empty text values, like every ValueAndHelp.
        /// </summary>
        public ValueAndHelp BaseImageSavePath { get; set; } = new ValueAndHelp();
        public ValueAndHelp SaveImgDay { get; set; } = new ValueAndHelp();
        public ValueAndHelp IsUploadImg { get; set; } = new ValueAndHelp();
        public ValueAndHelp DisplayType { get; set; } = new ValueAndHelp();
    }

    /// <summary>
    /// 自动分拣设备配置
    /// </summary>

    public class AutoSettings
    {
        /// <summary>
        /// The sorter settings, all empty text values at first.
        /// </summary>
        public ValueAndHelp DeviceType { get; set; } = new ValueAndHelp();
        public ValueAndHelp DrumType { get; set; } = new ValueAndHelp();
        public ValueAndHelp CarComIndex { get; set; } = new ValueAndHelp();
        public ValueAndHelp TimeSpace { get; set; } = new ValueAndHelp();
        public ValueAndHelp RunningTime { get; set; } = new ValueAndHelp();
        public ValueAndHelp RunningSpeed { get; set; } = new ValueAndHelp();
        public ValueAndHelp ChannelOne { get; set; } = new ValueAndHelp();
        public ValueAndHelp ChannelTwo { get; set; } = new ValueAndHelp();
        public ValueAndHelp ChannelThree { get; set; } = new ValueAndHelp();
        public ValueAndHelp ChannelFour { get; set; } = new ValueAndHelp();
    }

    /// <summary>
    /// 扫描设备配置
    /// </summary>

    public class ScanDeviceSettings
    {
        /// <summary>
        /// Only the supplier entry starts with help text; its value is empty.
        /// </summary>
        public ValueAndHelp DeviceSupplier { get; set; } = new ValueAndHelp { help = "设备厂商" };
        /// <summary>
        /// The ScanDeviceInfo constructor sets Name and EName, copies EName into StructName, and
        /// leaves valueType "string", IsShow true and AccessMode "RW".
        /// </summary>
        public ScanDeviceInfo CodeScanSystem { get; set; } = new ScanDeviceInfo("读码系统", "CodeScanSystem");
        public ScanDeviceInfo FastHandOutputType { get; set; } = new ScanDeviceInfo("快手输出类型", "FastHandOutputType");
        public ScanDeviceInfo CrazeScanOutputType { get; set; } = new ScanDeviceInfo("狂扫输出类型", "CrazeScanOutputType");
        /// <summary>
        /// Both connection descriptors use the same text for Name and EName.
        /// </summary>
        public ScanDeviceInfo BarcodeconnectIP { get; set; } = new ScanDeviceInfo("BarcodeconnectIP", "BarcodeconnectIP");
        public ScanDeviceInfo BarcodeconnectPort { get; set; } = new ScanDeviceInfo("BarcodeconnectPort", "BarcodeconnectPort");
        /// <summary>
        /// Each nested section is created here, so it is non-null until a setter replaces it.
        /// </summary>
        public MacAddrSettings MacAddr { get; set; } = new MacAddrSettings();
        public WeightParamSettings WeightParam { get; set; } = new WeightParamSettings();
        public ImageParamSettings ImageParam { get; set; } = new ImageParamSettings();
        public AutoSettings AutoSetting { get; set; } = new AutoSettings();
    }
}
