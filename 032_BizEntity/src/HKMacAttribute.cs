using System.Xml.Serialization;

namespace BizEntity
{
    /// <summary>
    /// 海康设备相关实体
    /// 模仿达华，仅设置属性
    /// </summary>
    public class HKMacAttribute
    {
        /// <summary>
        /// 说明
        /// </summary>
        [XmlAttribute(AttributeName = "help")]
        public string help { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        [XmlAttribute(AttributeName = "value")]
        public string value { get; set; }
    }
}
