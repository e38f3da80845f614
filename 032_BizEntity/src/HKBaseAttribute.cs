/*
 * Supplies the attribute set shared by the HK setting elements: every property is written as an
 * XML attribute of its element, and all values, flags included, are kept as text.
 */
using System;
using System.Xml.Serialization;

namespace BizEntity
{
    /// <summary>
    /// A new instance starts with AccessMode RW, IsShow true, IsForce false and StructName string;
    /// on reading, an attribute present in the XML overwrites its default, an absent one keeps it,
    /// and ValueType, Value, EName and Name stay null.
    /// </summary>
    public class HKBaseAttribute
    {
        #region 同达华
        /// <summary>
        /// 权限
        /// </summary>
        [XmlAttribute(AttributeName = "AccessMode")]
        public string AccessMode { get; set; } = "RW";

        /// <summary>
        /// ishown
        /// </summary>
        [XmlAttribute(AttributeName = "IsShow")]
        public string IsShow { get; set; } = "true";

        /// <summary>
        /// IsForce
        /// </summary>
        [XmlAttribute(AttributeName = "IsForce")]
        public string IsForce { get; set; } = "false";
        /// <summary>
        /// ValueType
        /// </summary>
        [XmlAttribute(AttributeName = "ValueType")]
        public string ValueType { get; set; }

        /// <summary>
        ///Value
        /// </summary>
        [XmlAttribute(AttributeName = "Value")]
        public string Value { get; set; }

        /// <summary>
        /// StructName
        /// </summary>
        [XmlAttribute(AttributeName = "StructName")]
        public string StructName { get; set; } = "string";

        /// <summary>
        /// EName
        /// </summary>
        [XmlAttribute(AttributeName = "EName")]
        public string EName { get; set; }
        /// <summary>
        /// Name
        /// </summary>
        [XmlAttribute(AttributeName = "Name")]
        public string Name { get; set; }
        #endregion 同达华
    }
}
