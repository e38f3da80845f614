/*
 * Holds the whole station configuration as one object tree: SystemConfig gathers server, control,
 * monitor, voice, mode, TCP, camera, image path, local address and stream overlay sections, each
 * its own class. Most classes are marked Serializable and expose plain read/write properties, so a
 * serializer can save and restore the tree; ports, addresses and many numbers are kept as text. A
 * few read-only properties derive values instead of storing them: image folders from
 * BaseImageSavePath and voice names from their enum. No section is created by default, so every
 * nested object is null until assigned or read in.
 */
using System;
using System.Collections.Generic;

namespace BizEntity
{
    /// <summary>
    /// 系统配置
    /// </summary>
    [Serializable]
    public class SystemConfig
    {
        /// <summary>
        /// 服务配置
        /// </summary>
        public ServerConfig ServerConfig { get; set; }

        /// <summary>
        /// 调度数据
        /// </summary>
        public WcsConfig WscConfig { get; set; }

        /// <summary>
        /// 采集状态上传  层数信息的服务
        /// </summary>
        public MonitorConfig MonitorConfig { get; set; }

        /// <summary>
        /// 语音配置
        /// </summary>
        public NoticeVoiceConifg NoticeVoiceConifg { get; set; }

        /// <summary>
        /// 层号语音文件
        /// </summary>
        public TipVoiceLayerConfig TipVoiceLayerConfig { get; set; }

        /// <summary>
        /// 业务id
        /// </summary>
        public string OperationName { get; set; }

        /// <summary>
        /// Starts false for every new instance; when the config is read back, a stored value
        /// replaces it and an absent one leaves it false.
        /// </summary>
        public bool IsOnline { get; set; } = false;

        /// <summary>
        /// 模式配置
        /// </summary>
        public ModeInfo ModeInfo { get; set; }

        /// <summary>
        /// 体积dws配置
        /// </summary>
        public DwsTcpConfig DwsTcpConfig { get; set; }

        /// <summary>
        /// 条码枪配置
        /// </summary>
        public BarcodeTcpConfig BarcodeTcpConfig { get; set; }

        /// <summary>
        /// 相机配置
        /// </summary>
        public MacAddress MacAddress { get; set; }

        /// <summary>
        /// 图片保存路径
        /// </summary>
        public ImageParam ImageParam { get; set; }

        /// <summary>
        /// 当前机器IP地址
        /// </summary>
        public LocalIP LocalIP { get; set; }

        /// <summary>
        /// 相机码流配置参数
        /// </summary>
        public OSDConfig OSDConfig { get; set; }
    }

    /// <summary>
    /// 相机码流配置参数
    /// </summary>
    public class OSDConfig
    {
        /// <summary>
        /// 码流IP
        /// </summary>
        public string IpAddress { get; set; }

        /// <summary>
        /// 码流端口
        /// </summary>
        public string Port { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string User { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Pwd { get; set; }

        /// <summary>
        /// Osd开始的横坐标
        /// </summary>
        public string xPos { get; set; }

        /// <summary>
        /// Osd开始的纵坐标
        /// </summary>
        public string yPos { get; set; }

        /// <summary>
        /// 道口号
        /// </summary>
        public string TunnelOrder { get; set; }

        /// <summary>
        /// 系统启动相机码流服务
        /// </summary>
        public bool Startup { get; set; }
    }

    /// <summary>
    /// 当前机器IP
    /// </summary>
    [Serializable]
    public class LocalIP
    {
        /// <summary>
        /// 本机IP
        /// </summary>
        public string Address { get; set; }
    }

    /// <summary>
    /// 图片路径
    /// </summary>
    [Serializable]
    public class ImageParam
    {
        /// <summary>
        /// 基础路径，如果图片存储路径为磁盘分区路径，则是基础路径，下面的路径均以磁盘分区路径为基础路径
        /// </summary>
        public string BaseImageSavePath { get; set; }
        /// <summary>
        /// 体积称重等单独的相机图片保存路径
        /// /SaveImage
        /// </summary>
        public string ImageSavePath
        {
            // Read-only, so XmlSerializer, which writes only read/write properties, never stores
            // it; a fresh string is built from BaseImageSavePath on every read, so changing the
            // base moves this folder at once.
            get
            {
                // Plain concatenation, not Path.Combine: D:\Images gives D:\Images\SaveImage, a
                // base ending in a backslash such as D:\ gives D:\\SaveImage, and a null base
                // gives \SaveImage.
                return this.BaseImageSavePath + "\\SaveImage";
            }
        }
        /// <summary>
        /// 全景体积相机抓拍后需要处理&同步到U盘的中间文件
        /// /FullViewImage
        /// </summary>
        public string FullViewCamSavImgPath
        {
            // Follows the same rule as ImageSavePath, so both folders always sit side by side
            // under the same base and move together when the base changes.
            get
            {
                // E.g. D:\Images gives D:\Images\FullViewImage; the folder is not created here, so
                // code that writes to it must make sure it exists.
                return this.BaseImageSavePath + "\\FullViewImage";
            }
        }
        /// <summary>
        /// DWS服务路径
        /// </summary>
        public string DWSServicePath { get; set; }

        /// <summary>
        /// 相机服务路径
        /// </summary>
        public string OtherServicePath { get; set; }

        /// <summary>
        /// 全景体积相机抓拍操作原始图片保存路径
        /// </summary>
        public string FullViewServicePath { get; set; }
    }

    /// <summary>
    /// DWS视图抓拍TCP链接
    /// </summary>
    [Serializable]
    public class DwsTcpConfig
    {
        /// <summary>
        /// TCP名称
        /// </summary>
        public string DWStcpName { get; set; }

        /// <summary>
        /// TCP IP地址
        /// </summary>
        public string DWStcpIP { get; set; }

        /// <summary>
        /// TCP 端口
        /// </summary>
        public string DWStcpPort { get; set; }
    }

    /// <summary>
    /// 条码枪TCP链接
    /// </summary>
    [Serializable]
    public class BarcodeTcpConfig
    {
        /// <summary>
        /// TCP名称
        /// </summary>
        public string BarcodeTcpName { get; set; }

        /// <summary>
        /// TCP IP地址
        /// </summary>
        public string BarcodeTcpIP { get; set; }

        /// <summary>
        /// TCP 端口
        /// </summary>
        public string BarcodeTcpPort { get; set; }
    }

    /// <summary>
    /// 服务配置
    /// </summary>
    [Serializable]
    public class ServerConfig
    {
        /// <summary>
        /// 服务配置当前启用ip状态  0：ServerIP 1：ServerBackIP
        /// </summary>
        public int ServerState { get; set; }

        /// <summary>
        /// 服务名称
        /// </summary>
        public string ServerName { get; set; }

        /// <summary>
        /// 服务ip
        /// </summary>
        public string ServerIP { get; set; }

        /// <summary>
        /// 端口
        /// </summary>
        public string ServerPort { get; set; }

        /// <summary>
        /// 备份服务名称
        /// </summary>
        public string ServerBackName { get; set; }

        /// <summary>
        /// 服务ip
        /// </summary>
        public string ServerBackIP { get; set; }

        /// <summary>
        /// 端口
        /// </summary>
        public string ServerBackPort { get; set; }
    }

    /// <summary>
    /// 调度配置
    /// </summary>
    [Serializable]
    public class WcsConfig
    {
        /// <summary>
        /// 服务名称
        /// </summary>
        public string WcsName { get; set; }

        /// <summary>
        /// 服务ip
        /// </summary>
        public string WcsIP { get; set; }

        /// <summary>
        /// 端口
        /// </summary>
        public string WcsPort { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool WcsUserd { get; set; }
    }

    /// <summary>
    /// 监控配置
    /// </summary>
    [Serializable]
    public class MonitorConfig
    {
        /// <summary>
        /// 服务名称
        /// </summary>
        public string MonitorName { get; set; }
        /// <summary>
        /// 服务ip
        /// </summary>
        public string MonitorIP { get; set; }
        /// <summary>
        /// 端口
        /// </summary>
        public string MonitorPort { get; set; }
        /// <summary>
        /// 是否启用
        /// </summary>
        public bool MonitorUserd { get; set; }
    }

    /// <summary>
    /// 通知语音配置
    /// </summary>
    [Serializable]
    public class NoticeVoiceConifg
    {
        /// <summary>
        /// 是否使用默认
        /// </summary>
        public bool IsUseDefalut { get; set; }

        /// <summary>
        /// 默认路径
        /// </summary>
        public string DefalutPath { get; set; }

        /// <summary>
        /// 默认语音文件名
        /// </summary>
        public string DefaultName { get; set; }

        /// <summary>
        /// 语音集合
        /// </summary>
        public List<NoticeVoice> NoticeVoices { get; set; }
    }

    /// <summary>
    /// 提示语言层文件配置
    /// </summary>
    [Serializable]
    public class TipVoiceLayerConfig
    {
        /// <summary>
        /// 是否使用默认
        /// </summary>
        public bool IsUseDefalut { get; set; }

        /// <summary>
        /// 默认路径
        /// </summary>
        public string DefalutPath { get; set; }

        /// <summary>
        /// 默认语音文件名
        /// </summary>
        public string DefaultName { get; set; }

        /// <summary>
        /// 语音集合
        /// </summary>
        public List<TipVoiceLayer> TipVoiceLayers { get; set; }
    }

    /// <summary>
    /// 通知语音
    /// </summary>
    [Serializable]
    public class NoticeVoice
    {
        /// <summary>
        /// 语音类型
        /// </summary>
        public NoticeVoiceType NoticeVoice_Type;

        /// <summary>
        /// 语音名称，主要显示用得到
        /// </summary>
        public string NoticeVoiceName
        {
            // Not stored with the config; the name is derived from NoticeVoice_Type each time, so
            // a list entry cannot carry a label that differs from its type.
            get
            {
                // Enum ToString gives the member name, e.g. OperFailVoice for value 1; a number
                // with no member, such as 9, comes back as the digits 9.
                return this.NoticeVoice_Type.ToString();
            }
        }

        /// <summary>
        /// 语音路径
        /// </summary>
        public string NoticeVoicePath { get; set; }
    }

    /// <summary>
    /// 提示语音
    /// </summary>
    [Serializable]
    public class TipVoiceLayer
    {
        /// <summary>
        /// 语音类型
        /// </summary>
        public TipVoiceLayerType TipVoiceLayer_Type;

        /// <summary>
        /// 语音名称，主要显示用得到
        /// </summary>
        public string TipVoiceLayerName
        {
            // Derived the same way as NoticeVoiceName, from TipVoiceLayer_Type, and likewise not
            // stored.
            get
            {
                // TipVoiceLayerType starts at 1, so a new TipVoiceLayer, whose type field defaults
                // to 0, reports the name 0 until its type is set.
                return this.TipVoiceLayer_Type.ToString();
            }
        }

        /// <summary>
        /// 语音路径
        /// </summary>
        public string TipVoiceLayerPath { get; set; }
    }

    /// <summary>
    /// 工作模式
    /// </summary>
    [Serializable]
    public class ModeConfig
    {
        /// <summary>
        /// 工作模式
        /// </summary>
        public ModeType ModeType { get; set; }
    }

    /// <summary>
    /// 相机序列号配置
    /// </summary>
    [Serializable]
    public class MacAddress
    {
        /// <summary>
        /// 设备信息
        /// </summary>
        public List<DeviceInfo> DeviceInfos { get; set; }
    }

    /// <summary>
    /// 相机序列号配置
    /// </summary>
    [Serializable]
    public class DeviceInfo
    {
        /// <summary>
        /// 相机名称
        /// </summary>
        public string CameraName;

        /// <summary>
        /// 相机序列号
        /// </summary>
        public string CamearSerial;

        /// <summary>
        /// 相机类型
        /// </summary>
        public string CameraType;

        /// <summary>
        /// mac地址 高位
        /// </summary>
        public string CamMacHigh;

        /// <summary>
        /// mac地址 低位
        /// </summary>
        public string CamMacLow;
    }

    /// <summary>
    /// 模式相关信息
    /// </summary>
    [Serializable]
    public class ModeInfo
    {
        /// <summary>
        /// 操作模式
        /// </summary>
        public ModeType Mode_Type { get; set; }

        /// <summary>
        /// 是否校验单号
        /// </summary>
        public bool CheckCode { get; set; }

        /// <summary>
        /// 是否校验重量
        /// </summary>
        public bool CheckWeight { get; set; }

        /// <summary>
        /// 称重信息
        /// </summary>
        public WeigthInfo WeigthInfo { get; set; }

        /// <summary>
        /// 是否体积测量和体积复核
        /// </summary>
        public bool CheckVol { get; set; }

        /// <summary>
        /// 是否启用序列单量方控制
        /// </summary>
        public ModeAddType ModeAdd_Type { get; set; }

        /// <summary>
        /// 是否全景
        /// </summary>
        public bool IsPanorama { get; set; }

        /// <summary>
        /// Writes every mode setting on one line for logging, enums by member name and bools as
        /// True or False; ModeAdd_Type comes last in the text although it is declared before
        /// IsPanorama.
        /// </summary>
        public override string ToString()
        {
            // Passes WeigthInfo to string.Format, so a null WeigthInfo prints as empty text;
            // e.g. Mode_Type 2 with all flags off prints
            // Mode_Type:DWSOutputType,CheckCode:False and so on, followed by the weighing text.
            return string.Format("Mode_Type:{0},CheckCode:{1},CheckWeight:{2},WeigthInfo:{3},CheckVol:{4},IsPanorama:{5},ModeAdd_Type:{6}", this.Mode_Type, this.CheckCode, this.CheckWeight, this.WeigthInfo, this.CheckVol, this.IsPanorama, this.ModeAdd_Type);
        }
    }

    /// <summary>
    /// 称重信息
    /// </summary>
    [Serializable]
    public class WeigthInfo
    {
        /// <summary>
        /// 称重串口
        /// </summary>
        public string WeightCom { get; set; }

        /// <summary>
        /// 称重比特率
        /// </summary>
        public string WeightBaudrate { get; set; } = "9600";

        /// <summary>
        /// 称重软件版本
        /// </summary>
        public string WeightVersion { get; set; }

        /// <summary>
        /// Supplies the weighing part of the ModeInfo log line; each null string field prints as
        /// empty text rather than failing.
        /// </summary>
        public override string ToString()
        {
            // WeightBaudrate reads 9600 for a new instance unless changed, e.g. WeightCom COM3 and
            // no version give WeightCom:COM3,WeightBaudrate:9600,WeightVersion:.
            return string.Format("WeightCom:{0},WeightBaudrate:{1},WeightVersion:{2}", this.WeightCom, this.WeightBaudrate, this.WeightVersion);
        }
    }
}
