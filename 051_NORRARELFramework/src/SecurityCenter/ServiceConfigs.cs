/*
 * Reads ServiceConfigs.xml from the application base directory on every call and looks up its
 * service entries by key; AuthProviderFactory reads the authProvider element through the same
 * Load.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using NORRAREL.SecurityCenter.Core.Model;

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 服务配置：程序目录下的 ServiceConfigs.xml，每次读取时加载
    /// &lt;serviceConfigs&gt;
    ///   &lt;authProvider type="类型, 程序集"&gt;&lt;property name="属性" type="类型, 程序集"/&gt;&lt;/authProvider&gt;
    ///   &lt;service key="loginURL" address="http://..."/&gt;
    /// &lt;/serviceConfigs&gt;
    /// </summary>
    public static class ServiceConfigs
    {
        public const string FileName = "ServiceConfigs.xml";

        /// <summary>
        /// 按键取服务配置，文件或键不存在时为 null
        /// </summary>
        public static ServiceElement GetServiceElement(string key)
        {
            // Keys compare ordinally and case-sensitively; with duplicate keys the first entry
            // wins, and an entry without an address attribute gives a null ServiceAddress.
            XElement element = Load()?.Elements("service").FirstOrDefault(e => (string)e.Attribute("key") == key);
            return element == null ? null : new ServiceElement { Key = key, ServiceAddress = (string)element.Attribute("address") };
        }

        internal static XElement Load()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName);
            // A missing file yields null rather than an error, but malformed XML makes
            // XDocument.Load throw.
            return File.Exists(path) ? XDocument.Load(path).Root : null;
        }
    }
}
