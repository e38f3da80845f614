/*
 * The scan input settings file (Config\InputSettings.config) the scanning forms make sure of when
 * they open: BuildDefaultConfigAndSave writes it with the defaults when it is not there yet and
 * leaves a file already present as it is.
 */
using System.IO;
using System.Xml.Linq;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.Common
{
    /// <summary>
    /// 扫描输入设置
    /// </summary>
    public class InputSettings : Settings
    {
        private static readonly object locker = new object();

        private InputSettings()
        {
            this.ConfigName = "InputSettings.config";
            this.m_filePath = this.GetFilePath();
        }

        /// <summary>
        /// 生成默认配置并保存
        /// </summary>
        public static void BuildDefaultConfigAndSave()
        {
            lock (locker)
            {
                var settings = new InputSettings();
                if (!File.Exists(settings.m_filePath))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(settings.m_filePath));
                    new XDocument(new XElement("settings")).Save(settings.m_filePath);
                }
            }
        }
    }
}
