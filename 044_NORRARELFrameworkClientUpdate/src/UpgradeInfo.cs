using System.Collections.Generic;
using System.Xml.Serialization;

namespace NORRAREL.Framework.Client.Update
{
    /// <summary>
    /// 更新配置文件中更新文件配置的具体节点信息
    /// </summary>
    public class UpdateFileInfo
    {
        /// <summary>
        /// 文件更新版本
        /// </summary>
        [XmlAttribute("ver")]
        public string Version { get; set; }

        /// <summary>
        /// 文件路径
        /// </summary>
        [XmlAttribute("path")]
        public string Path { get; set; }

        /// <summary>
        /// 文件哈希值
        /// </summary>
        [XmlAttribute("hashcode")]
        public string Hashcode { get; set; }

        /// <summary>
        /// 文件大小
        /// </summary>
        [XmlAttribute("size")]
        public long Size { get; set; }
    }

    /// <summary>
    /// 更新配置文件的自定义类型映射
    /// </summary>
    [System.Serializable]
    public class UpdateInfo
    {
        /// <summary>
        /// 最新版本的版本号
        /// </summary>
        [XmlAttribute("version")]
        public string Version
        {
            get;
            set;
        }
        /// <summary>
        /// 最新版本文件列表
        /// </summary>
        [XmlArray("files")]
        [XmlArrayItem("file")]
        public List<UpdateFileInfo> Files
        {
            get;
            set;
        }
    }
}
