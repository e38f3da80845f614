/*
 * Static helpers for the client machine. They find the first active network card and its MAC or
 * IPv4 address, check for printers, hash text and read the program's version. They also read and
 * write objects as XML files and delete old or oversized logs in the program's Log folder. All
 * three network methods go through FirstCard, so they choose from the same filtered interfaces, in
 * the order the system lists them.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 本机信息：网卡地址与打印机
    /// </summary>
    public static class ComputerHelper
    {
        /// <summary>
        /// 已启用网卡的 MAC（AA:BB:CC:DD:EE:FF）
        /// </summary>
        public static string GetNetCardMac()
        {
            // Returns an empty string when no card passes the filter.
            return FormatMac(FirstCard(false));
        }

        /// <summary>
        /// 有线网卡的 MAC，无有线网卡时取已启用网卡的
        /// </summary>
        public static string GetWireNetCardMac()
        {
            // Falls back to any qualifying card, such as Wi-Fi, when no Ethernet card is up.
            return FormatMac(FirstCard(true) ?? FirstCard(false));
        }

        /// <summary>
        /// 已启用网卡的 IPv4 地址
        /// </summary>
        public static string GetNetCardIP()
        {
            // Takes the card's first IPv4 unicast address; no card, or a card with only IPv6
            // addresses, gives "".
            return FirstCard(false)?.GetIPProperties().UnicastAddresses
                .FirstOrDefault(a => a.Address.AddressFamily == AddressFamily.InterNetwork)?.Address.ToString() ?? "";
        }

        /// <summary>
        /// 是否装有打印机
        /// </summary>
        public static bool IsPrinterConnect()
        {
            return PrinterSettings.InstalledPrinters.Count > 0;
        }

        private static NetworkInterface FirstCard(bool wiredOnly)
        {
            // A card qualifies when it is up, is not loopback and has a 6-byte physical address,
            // which drops adapters whose address is empty or longer.
            return NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n =>
                n.OperationalStatus == OperationalStatus.Up
                && n.NetworkInterfaceType != NetworkInterfaceType.Loopback
                && n.GetPhysicalAddress().GetAddressBytes().Length == 6
                && (!wiredOnly || n.NetworkInterfaceType == NetworkInterfaceType.Ethernet));
        }

        private static string FormatMac(NetworkInterface card)
        {
            // Each byte becomes two uppercase hex digits joined by colons; for example, bytes 0A
            // 1B 2C 3D 4E 5F give 0A:1B:2C:3D:4E:5F.
            return card == null ? "" : string.Join(":", card.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
        }
    }

    public static class Md5Helper
    {
        /// <summary>
        /// UTF-8 文本的 MD5，Base64 表示
        /// </summary>
        public static string Base64Md5(string text)
        {
            using (var md5 = MD5.Create())
            {
                // Null text hashes the same as the empty string; the 16-byte digest gives 24
                // Base64 characters.
                return Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")));
            }
        }
    }

    public static class VersionHelper
    {
        /// <summary>
        /// 客户端程序的版本号
        /// </summary>
        public static string GetVersionNo()
        {
            // Uses the entry assembly's version, or this library's version when there is no entry
            // assembly.
            return (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version.ToString();
        }
    }

    /// <summary>
    /// 对象与 XML 文件
    /// </summary>
    public static class XmlHelper
    {
        /// <summary>
        /// 读取；文件不存在时为 null
        /// </summary>
        public static T Load<T>(string path) where T : class
        {
            // A missing file gives null rather than an exception; a file that exists but is
            // invalid still throws from Deserialize.
            if (!File.Exists(path))
            {
                return null;
            }
            using (var stream = File.OpenRead(path))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        public static void Save<T>(T obj, string path)
        {
            // GetFullPath comes first so a bare file name still yields a directory to create;
            // File.Create then overwrites any existing file.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            using (var stream = File.Create(path))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, obj);
            }
        }
    }

    /// <summary>
    /// 对象与 XML 文件（同 XmlHelper）
    /// </summary>
    public static class XmlSerialization
    {
        public static T Load<T>(string path) where T : class
        {
            // Delegates to XmlHelper, so both classes read and write the same format.
            return XmlHelper.Load<T>(path);
        }

        public static void Save<T>(T obj, string path)
        {
            XmlHelper.Save(obj, path);
        }
    }

    /// <summary>
    /// 本地日志清理：程序目录 Log 下的日志
    /// </summary>
    public class LocalLogManager
    {
        /// <summary>
        /// 日志保留天数
        /// </summary>
        private const int KeepDays = 30;

        /// <summary>
        /// 单个日志的上限（字节）
        /// </summary>
        private const long MaxLogSize = 100L * 1024 * 1024;

        public void DeleteOldLog()
        {
            // Age is measured by last write time, so a file not written for more than 30 days is
            // deleted.
            foreach (var file in LogFiles().Where(f => f.LastWriteTime < DateTime.Now.AddDays(-KeepDays)))
            {
                file.Delete();
            }
        }

        public void DeleteLargeLog()
        {
            // MaxLogSize is 100 MiB (104,857,600 bytes); a larger file is deleted whole, not
            // trimmed.
            foreach (var file in LogFiles().Where(f => f.Length > MaxLogSize))
            {
                file.Delete();
            }
        }

        private static FileInfo[] LogFiles()
        {
            var folder = new DirectoryInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"));
            // Only *.log files directly in Log are considered; a missing folder yields no files,
            // so both cleanups do nothing.
            return folder.Exists ? folder.GetFiles("*.log") : new FileInfo[0];
        }
    }
}
