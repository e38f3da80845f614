using System.Xml.Serialization;

namespace BizEntity
{
    /// <summary>
    /// 服务业务类
    /// </summary>
    public enum GetonOrGetoff
    {
        /// <summary>
        /// 上车
        /// </summary>
        GetOn = 0,
        /// <summary>
        /// 下车
        /// </summary>
        GetOff = 1
    }

    /// <summary>
    /// 语言类型
    /// </summary>
    public enum NoticeVoiceType
    {
        /// <summary>
        /// 操作成功语音
        /// </summary>
        OperSuccessVoice = 0,
        /// <summary>
        /// 操作失败语音
        /// </summary>
        OperFailVoice = 1,
        /// <summary>
        /// 路由失败语音
        /// </summary>
        RouteFailVoice = 2,
        /// <summary>
        /// 警告语音
        /// </summary>
        WarnVoice = 3,
        /// <summary>
        /// 包裹补录语音
        /// </summary>
        PackFillVoice = 4,
        /// <summary>
        /// 查询包裹语音
        /// </summary>
        WantedPackVoice = 5,
        /// <summary>
        /// 暂停语音
        /// </summary>
        PauseVoice = 6,
        /// <summary>
        /// 重新开始语音
        /// </summary>
        StartByDVoice = 7
    }

    /// <summary>
    /// 层号语言类型
    /// </summary>
    public enum TipVoiceLayerType
    {
        /// <summary>
        /// 语音文件1
        /// </summary>
        TipVoiceLayer1 = 1,
        /// <summary>
        /// 语音文件2
        /// </summary>
        TipVoiceLayer2 = 2,
        /// <summary>
        /// 语音文件3
        /// </summary>
        TipVoiceLayer3 = 3,
        /// <summary>
        /// 语音文件4
        /// </summary>
        TipVoiceLayer4 = 4,
        /// <summary>
        /// 语音文件5
        /// </summary>
        TipVoiceLayer5 = 5,
        /// <summary>
        /// 语音文件6
        /// </summary>
        TipVoiceLayer6 = 6,
        /// <summary>
        /// 语音文件7
        /// </summary>
        TipVoiceLayer7 = 7
    }

    /// <summary>
    /// 工作模式
    /// </summary>
    public enum ModeType
    {
        /// <summary>
        /// 快速手输
        /// </summary>
        FastHandOutputType = 1,

        /// <summary>
        /// dws称重测量
        /// </summary>
        DWSOutputType = 2,

        /// <summary>
        /// 抓拍录入
        /// </summary>
        CrazeScanOutputType = 3,

        /// <summary>
        /// 手工扫描
        /// </summary>
        ManualScanOutputType = 4
    }

    /// <summary>
    /// 扫描类型控制
    /// </summary>
    public enum ModeAddType
    {
        /// <summary>
        /// 无控制
        /// </summary>
        None = 0,

        /// <summary>
        /// 序列方控制
        /// </summary>
        Cross = 1,

        /// <summary>
        /// 单量方控制
        /// </summary>
        Swing = 2,

        /// <summary>
        /// 重量控制
        /// </summary>
        ControlWeight = 3,
    }

    /// <summary>
    /// 相机设备类型，预先定义三种相机类型
    /// </summary>
    public enum CameraDeviceType
    {
        /// <summary>
        /// 工业相机
        /// </summary>
        IndustrialCamera = 0,
        /// <summary>
        /// 智能相机
        /// </summary>
        SmartCamera = 1,
        /// <summary>
        /// 全景体积相机
        /// </summary>
        VolumeCamera = 2
    }
}
