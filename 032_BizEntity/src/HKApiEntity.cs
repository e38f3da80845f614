/*
 * Maps an XML document whose root element is Root to four named child elements, each read into an
 * HKBaseAttribute subclass so every element carries the AccessMode, IsShow, Value and other
 * attributes of that base class.
 */
using System.Xml;
using System.Xml.Serialization;

namespace BizEntity
{
    /// <summary>
    /// 海康生成的文本:根据写入进文本的数据而定
    /// 在描述上，参照达华描述文本，直接写入描述文本，不通过数据库
    /// </summary>
    [XmlRoot("Root")]
    public class HKApiEntity
    {
        /// <summary>
        /// XmlSerializer leaves a null property out of the written document, and an absent element
        /// reads back as null, so callers should check each one before use.
        /// </summary>
        [XmlElement("FastHandOutputType")]
        public FastHandOutputType FastHandOutputType { get; set; }

        [XmlElement("CrazeScanOutputType")]
        public CrazeScanOutputType CrazeScanOutputType { get; set; }

        [XmlElement("BarcodeconnectIP")]
        public BarcodeconnectIP BarcodeconnectIP { get; set; }

        [XmlElement("BarcodeconnectPort")]
        public BarcodeconnectPort BarcodeconnectPort { get; set; }
    }



    /// <summary>
    /// 输出数据类型判断-是否快速手输
    /// </summary>
    public class FastHandOutputType : HKBaseAttribute
    {
    }

    /// <summary>
    /// 输出数据类型判断-是否自动录入
    /// </summary>
    public class CrazeScanOutputType : HKBaseAttribute
    {
    }

    /// <summary>
    /// 条码ip地址
    /// </summary>
    public class BarcodeconnectIP : HKBaseAttribute
    {
    }

    /// <summary>
    /// 条码端口
    /// </summary>
    public class BarcodeconnectPort : HKBaseAttribute
    {
    }
}
