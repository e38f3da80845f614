using System.Security;
using System.Security.Permissions;

namespace BizEntity
{
    /// <summary>
    /// 等级相关
    /// </summary>
    public class Return_Rank_Websocket
    {
        /// <summary>
        /// 客户端mac
        /// </summary>
        public string mac { get; set; }

        /// <summary>
        /// 设备类型
        /// </summary>
        public string type { get; set; }

        /// <summary>
        /// 发送信息
        /// </summary>
        public RankInfo data { get; set; }
    }

    /// <summary>
    /// 等级数据
    /// </summary>
    public class RankInfo
    {
        /// <summary>
        /// 客户名称
        /// </summary>
        public string clientName { get; set; }

        /// <summary>
        /// 累计称重
        /// </summary>
        public int sumTotal { get; set; }

        /// <summary>
        /// 等级
        /// </summary>
        public int rank { get; set; }
    }
}
