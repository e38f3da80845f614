using System.Security;
using System.Security.Permissions;

namespace BizEntity
{
    /// <summary>
    /// 层号语音
    /// </summary>
    public class Return_VoiceLayer_Websocket
    {
        /// <summary>
        /// 发送给指定客户端的mac
        /// </summary>
        public string mac { get; set; }

        /// <summary>
        /// 设备类型
        /// </summary>
        public string type { get; set; }

        /// <summary>
        /// 层号语音
        /// </summary>
        public VoiceLayerInfo data { get; set; }
    }

    /// <summary>
    /// 层号语音详情
    /// </summary>
    public class VoiceLayerInfo
    {
        /// <summary>
        /// 运单号
        /// </summary>
        public string wayBillNo { get; set; }

        /// <summary>
        /// 层号
        /// </summary>
        public string soundFloor { get; set; }
    }
}
