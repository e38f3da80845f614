/*
 * Reports the client version: the version attribute of the first UpdateInfo element in update.xml
 * beside the application, or the executing assembly's version when that file is absent.
 */
using System;
using System.IO;
using System.Xml;
using System.Reflection;

namespace NORRAREL.SecurityCenter.Component.RestClientProvider
{
    public class GetVersionHelper
    {
        /// <summary>
        /// 体验客户端获取版本号方法
        /// </summary>
        /// <returns></returns>
        public static string GetVersionNo()
        {
            string strVersion = "1.0.0.0";
            var updateXmlpath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update.xml");
            if (File.Exists(updateXmlpath))
            {
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(updateXmlpath);
                    XmlNode xmlNode = xmlDoc.SelectSingleNode("//UpdateInfo");
                    if (xmlNode?.Attributes != null) strVersion = xmlNode.Attributes["version"].Value;
                }
                catch (Exception ex)
                {
                    // Any load or parse failure is rethrown as a plain Exception that carries only
                    // the original message.
                    throw new Exception("获取版本号失败：" + ex.Message);
                }
            }
            else
            {
                strVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            return strVersion;
        }
    }
}
