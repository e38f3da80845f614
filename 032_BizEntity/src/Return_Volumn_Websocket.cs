/*
 * Wraps one volume measurement for sending over a websocket: an envelope with a client mac and a
 * device type, and a body holding waybill, operation code, weight, the three dimensions and volume
 * weight as doubles.
 */
using System.Security;
using System.Security.Permissions;

namespace BizEntity
{
    /// <summary>
    /// 体积数据websocket主体
    /// </summary>
    public class Return_Volumn_Websocket
    {
        public string mac { get; set; }

        public string type { get; set; }

        /// <summary>
        /// Null until assigned; since the measures in WebSocketVolumnInfo are doubles, a new body
        /// reports 0 for every measure that was not set.
        /// </summary>
        public WebSocketVolumnInfo data { get; set; }
    }

    /// <summary>
    /// 体积数据通过webSocket进行主体
    /// </summary>
    public class WebSocketVolumnInfo
    {
        /// <summary>
        /// 运单号
        /// </summary>
        public string wayBillNo { get; set; }

        /// <summary>
        /// 操作码号
        /// </summary>
        public string opCode { get; set; }

        /// <summary>
        /// 重量
        /// </summary>
        public double weight { get; set; }

        /// <summary>
        /// 长度
        /// </summary>
        public double length { get; set; }

        /// <summary>
        /// 测量宽度
        /// </summary>
        public double width { get; set; }

        /// <summary>
        /// 体积重量
        /// </summary>
        public double volumnWeight { get; set; }

        /// <summary>
        /// 高度
        /// </summary>
        public double height { get; set; }
    }
}
