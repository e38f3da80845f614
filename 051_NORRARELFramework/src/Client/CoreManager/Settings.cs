/*
 * Keeps string settings in memory, seeded from the rows of m_defaultValues and then overridden by
 * the add elements of an XML file in the Config folder under the application base directory. Each
 * subclass is a lazily built singleton whose private constructor sets ConfigName, then m_filePath,
 * then calls Read. That order matters because GetFilePath uses ConfigName and Read uses
 * m_filePath. Every read and write locks the same dictionary, and SetValue rewrites the whole file
 * from it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 键值配置：程序目录 Config\ConfigName 中的 &lt;settings&gt;&lt;add key="" value=""/&gt;&lt;/settings&gt;，
    /// 缺少的键取 m_defaultValues；SetValue 即写回文件
    /// </summary>
    public abstract class Settings
    {
        /// <summary>
        /// Merged values; the dictionary is also the lock object for every access.
        /// </summary>
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        protected string ConfigName { get; set; }

        /// <summary>
        /// Each row is one pair: column 0 holds the key and column 1 its default value.
        /// </summary>
        protected string[,] m_defaultValues;

        protected string m_filePath;

        protected string GetFilePath()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", ConfigName);
        }

        /// <summary>
        /// Rebuilds the map from scratch: defaults first, then file entries overwrite them. A key
        /// present in both takes the file's value, a missing file leaves only the defaults, and a
        /// key repeated in the file keeps its last occurrence.
        /// </summary>
        protected void Read()
        {
            lock (_values)
            {
                _values.Clear();
                // The null test in the loop condition lets a subclass leave the defaults unset.
                for (int i = 0; m_defaultValues != null && i < m_defaultValues.GetLength(0); i++)
                {
                    _values[m_defaultValues[i, 0]] = m_defaultValues[i, 1];
                }
                if (File.Exists(m_filePath))
                {
                    foreach (var add in XDocument.Load(m_filePath).Root.Elements("add"))
                    {
                        _values[(string)add.Attribute("key")] = (string)add.Attribute("value");
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for a key that neither the defaults nor the file supplied.
        /// </summary>
        public string GetString(string key)
        {
            lock (_values)
            {
                return _values.TryGetValue(key, out var value) ? value : null;
            }
        }

        public void SetValue(string key, string value)
        {
            lock (_values)
            {
                _values[key] = value;
                // Creates the Config folder on the first save; it does nothing when the folder
                // already exists.
                Directory.CreateDirectory(Path.GetDirectoryName(m_filePath));
                // Writes every pair, not just the changed key, so default values also land in the
                // file. A null value is written as an empty string, so a later Read returns ""
                // rather than null.
                new XDocument(new XElement("settings", _values.Select(v => new XElement("add", new XAttribute("key", v.Key), new XAttribute("value", v.Value ?? ""))))).Save(m_filePath);
            }
        }
    }

    /// <summary>
    /// 常规配置
    /// </summary>
    public class BaseRegularSettings : Settings
    {
        /// <summary>
        /// Built on the first Instance() call; the default Lazy mode lets only one thread run the
        /// constructor.
        /// </summary>
        private static readonly Lazy<BaseRegularSettings> _instance = new Lazy<BaseRegularSettings>(() => new BaseRegularSettings());

        private BaseRegularSettings()
        {
            ConfigName = "BaseRegularSettings.config";
            m_filePath = GetFilePath();
            Read();
        }

        public static BaseRegularSettings Instance()
        {
            return _instance.Value;
        }
    }

    /// <summary>
    /// 公共控制配置
    /// </summary>
    public class SystemControlSettings : Settings
    {
        private static readonly Lazy<SystemControlSettings> _instance = new Lazy<SystemControlSettings>(() => new SystemControlSettings());

        private SystemControlSettings()
        {
            ConfigName = "SystemControlSettings.config";
            m_filePath = GetFilePath();
            Read();
        }

        public static SystemControlSettings Instance()
        {
            return _instance.Value;
        }
    }
}
