/*
 * Looks up host details: adapter MAC and IPv4 through WMI Win32_NetworkAdapterConfiguration, with
 * NetworkInterface as an IPv4 fallback, plus the Windows user and machine name. MAC and IP are
 * cached in static fields and returned unchanged once non-empty; an empty or null result is looked
 * up again on the next call. Exceptions are caught, and the failing method returns an empty
 * string.
 */
using System;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace NORRAREL.Framework.Client.Update.Upgrade
{
    /// <summary>
    /// 计算机工具类
    /// </summary>
    public class ComputerUtil
    {
        private static string _stringMAC;
        //定义IP地址属性   
        private static string _stringIP;

        /// <summary>
        /// 获得mac值
        /// </summary>
        /// <returns></returns>
        public static string GetNetCardMac()
        {
            // Whitespace counts as not cached, so an empty value from a failed lookup triggers a
            // fresh query next time.
            if (!string.IsNullOrWhiteSpace(_stringMAC))
            {
                return _stringMAC;
            }
            try
            {
                using (var mc = new ManagementClass("Win32_NetworkAdapterConfiguration"))
                using (ManagementObjectCollection moc2 = mc.GetInstances())
                foreach (ManagementObject mo in moc2)
                {
                    // There is no break, so with several IP-enabled adapters the last one
                    // enumerated wins; with none, the field stays null and null is returned.
                    if ((bool)mo["IPEnabled"] == true)
                        _stringMAC = mo["MACAddress"].ToString();
                }
            }
            catch (Exception)
            {
                _stringMAC = "";
            }
            return _stringMAC;
        }

        /// <summary>
        /// 获得ips值
        /// </summary>
        /// <returns></returns>
        public static string GetNetCardIP()
        {
            if (!string.IsNullOrEmpty(_stringIP))
            {
                return _stringIP;
            }
            try
            {
                using (var mc = new ManagementClass("Win32_NetworkAdapterConfiguration"))
                using (ManagementObjectCollection moc2 = mc.GetInstances())
                foreach (ManagementObject mo in moc2)
                {
                    // The inner break only leaves this adapter's address list, so a later
                    // IP-enabled adapter with a valid IPv4 overwrites an earlier one.
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        string[] arrIPAddress = (string[])mo["IPAddress"];
                        if (arrIPAddress != null)
                        {
                            foreach (string ip in arrIPAddress)
                            {
                                // IPAddress also lists IPv6 entries; CheckIsIp keeps only dotted
                                // IPv4.
                                if (CheckIsIp(ip))
                                {
                                    _stringIP = ip;
                                    break;
                                }
                            }
                        }
                    }
                }
                // Falls back to NetworkInterface when WMI gave no valid IPv4; a "" from the
                // fallback is not treated as cached.
                if (!CheckIsIp(_stringIP))
                {
                    _stringIP = InnerGetIpV4();
                }
            }
            catch
            {
                // Returns "" without touching the cached field, so the next call queries again.
                return "";
            }
            return _stringIP;
        }

        public static string GetMachineUserName()
        {
            string machineUserName = "";
            try
            {
                machineUserName = Environment.UserName;
            }
            catch (Exception ex)
            {
                Logger.WriteLog(ex.ToString());
                machineUserName = "";
            }
            return machineUserName;
        }

        public static string GetMachineName()
        {
            string machineName = "";
            try
            {
                machineName = Environment.MachineName;
            }
            catch (Exception ex)
            {
                Logger.WriteLog(ex.ToString());
                machineName = "";
            }
            return machineName;
        }

        /// <summary>
        /// Considers only Ethernet interfaces and takes the first IPv4 of each, so the last such
        /// interface wins; errors go to the console and leave "" or the last address found.
        /// </summary>
        private static string InnerGetIpV4()
        {
            string _strIPAddress = "";
            try
            {
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    //获取以太网卡网络接口信息  
                    if (ni.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                    {
                        foreach (UnicastIPAddressInformation ip in ni.GetIPProperties().UnicastAddresses)
                        {
                            //获取本机IPv4地址  
                            if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                _strIPAddress = ip.Address.ToString();
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            return _strIPAddress;

        }


        private static bool CheckIsIp(string ip)
        {
            if (string.IsNullOrEmpty(ip))
            {
                return false;
            }
            string regex = "^(([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])\\.){3}([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])$";
            var re = new Regex(regex);
            return re.IsMatch(ip);
        }
    }
}
