/*
 * Reads hardware and network identifiers through WMI queries, the registry and an HTTP lookup, and
 * caches most results in static fields for the life of the process. GetHardWareNumber joins the
 * motherboard serial with the CPU id or disk serial into one machine id, and uses the MAC address
 * when the board serial is unusable or a lookup throws. GetNetCardIP prefers the address WMI
 * reports for an adapter and, when that is not a dotted IPv4, asks the network-interface API
 * instead. Each cache treats null and empty alike, so a lookup that yields an empty string is
 * repeated on the next call. The static caches are read and written without locking.
 */
using System;
using System.Linq;
using System.Text;
using System.Security;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;
using Microsoft.Win32;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Management;

namespace NORRAREL.SecurityCenter.Component.RestClientProvider
{
    /// <summary>
    /// 计算机静态信息
    /// </summary>
    public class ComputerHelper
    {
        /// <summary>
        /// Cached ProcessorId of the first processor, filled by GetOnlyCpuID.
        /// </summary>
        private static string  strCpuId = null;

        private static string strHardDiskID = null;

        private static string stringMAC = null;

        private static string _stringIP = null;

        private static string _strMotherboardNumber = null;
        /// <summary>
        /// Cached machine id built by GetHardWareNumber; once non-empty it is returned unchanged
        /// for the rest of the process.
        /// </summary>
        private static string _computerOnlyId = null;

        /// <summary>
        /// 主板号
        /// </summary>
		public static string GetMotherboardNumber()
		{
            // Only the first Win32_BaseBoard row is read. The cache is set to empty before the
            // query, so a query with no rows yields an empty string. There is no catch here, so a
            // null SerialNumber or a WMI failure throws to the caller.
            if (string.IsNullOrEmpty(_strMotherboardNumber))
            {
                _strMotherboardNumber = "";
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_baseboard"))
                using (ManagementObjectCollection results = searcher.Get())
                foreach (ManagementObject mo in results)
                {
                    _strMotherboardNumber = mo["SerialNumber"].ToString();
                    break;
                }

                return _strMotherboardNumber;
            }
            else
            {
                return _strMotherboardNumber;
            }
		}

		/// <summary>
		/// 获取BIOS编码的方法
		/// </summary>
		/// <returns></returns>
		public static String GetBiosSerialNumber()
		{
			// Not cached, so each call queries WMI again. With several BIOS rows the trimmed
			// serial of the last row wins; any failure, including a null SerialNumber, yields an
			// empty string.
			try
			{
				String strBiosSerial = "";

				using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_BIOS"))
				using (ManagementObjectCollection results = searcher.Get())
				foreach (ManagementObject mo in results)
				{
					strBiosSerial = mo["SerialNumber"].ToString().Trim();
				}
                return strBiosSerial;
			}
			catch
			{
				return string.Empty;
			}
		}

        /// <summary>
        ///  hdid = 主板序列号/CPU号/磁盘号  用于硬件
        /// </summary>
        /// <returns></returns>
        public static string GetHardWareNumber()
        {
            try
            {
                // Returning the cached id means every caller in the process sees the same value.
                if (!string.IsNullOrEmpty(_computerOnlyId))
                {
                    return _computerOnlyId;
                }
                _computerOnlyId = GetMotherboardNumber();
                // A board serial that is empty or reads INVALID in any letter case is unusable, so
                // the MAC address alone becomes the id.
                if (string.IsNullOrEmpty(_computerOnlyId) || _computerOnlyId.ToUpper() == "INVALID")
                {
                    _computerOnlyId = GetNetCardMac();
                }
                else
                {
                    String strCpuID = GetOnlyCpuID();
                    // With a usable board serial the CPU id is appended after "/C"; only when the
                    // CPU id is empty is the disk serial appended after "/H" instead. Example:
                    // board "B1" and CPU "P9" give "B1/CP9"; board "B1", no CPU id and disk "D7"
                    // give "B1/HD7".
                    if (string.IsNullOrEmpty(strCpuID))
                    {
                        _computerOnlyId = _computerOnlyId + "/H" + GetHardDiskID();
                    }
                    else
                    {
                        _computerOnlyId = _computerOnlyId + "/C" + strCpuID;
                    }
                }

                // Ids longer than 50 characters are cut to their first 49 characters; an id of
                // exactly 50 characters is kept.
                if (_computerOnlyId.Length > 50)
                {
                    _computerOnlyId = _computerOnlyId.Substring(0, 49);
                }
                return _computerOnlyId;
            }
            catch
            {
                // Any exception, including one thrown by GetMotherboardNumber, makes the MAC
                // address the cached id.
                _computerOnlyId = GetNetCardMac();
                return _computerOnlyId;
            }
        }

		/// <summary>
		/// cpu编号
		/// </summary>
		/// <returns></returns>
        public static String GetOnlyCpuID()
        {
            try
            {
                // Only the first Win32_Processor instance is read. A null ProcessorId throws
                // inside the try and yields an empty string, which leaves the cache empty so the
                // query runs again on the next call.
                if (string.IsNullOrEmpty(strCpuId))
                {
                    //获取CPU序列号代码
                    using (ManagementClass mc = new ManagementClass("Win32_Processor"))
                    using (ManagementObjectCollection moc = mc.GetInstances())
                    foreach (ManagementObject mo in moc)
                    {
                        strCpuId = mo.Properties["ProcessorId"].Value.ToString();
                        break;
                    }
                }

                return strCpuId;
            }
            catch
            {
                return "";
            }

        }

        /// <summary>
        /// 获取硬盘ID 
        /// </summary>
        /// <returns></returns>
        public static String GetHardDiskID()
        {
            try
            {
                // Takes the trimmed SerialNumber of the first Win32_PhysicalMedia row. No rows
                // leaves the result null, and a failure returns an empty string without caching
                // anything.
                if (string.IsNullOrEmpty(strHardDiskID))
                {
                    using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia"))
                    using (ManagementObjectCollection results = searcher.Get())
                    foreach (var o in results)
                    {
                        strHardDiskID = ((ManagementObject)o)["SerialNumber"].ToString().Trim();
                        break;
                    }
                }
                return strHardDiskID;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 获取第一台硬盘的ID
        /// </summary>
        /// <returns>返回编码值</returns>
        public static string GetFirstHardDisks()
        {
            try
            {
                // Not cached. Builds "drive/serial" from the first logical disk only, with the
                // colon removed from DeviceID, so drive "C:" with volume serial "1A2B" gives
                // "C/1A2B".
                StringBuilder sb = new StringBuilder();
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"root\CIMV2",
                   "SELECT * FROM Win32_LogicalDisk"))
                using (ManagementObjectCollection results = searcher.Get())
                foreach (var mObject in results)
                {
                    try
                    {
                        sb.AppendFormat("{0}/{1}", ((ManagementObject)mObject)
                            .GetPropertyValue("DeviceID").ToString().Replace(":", ""),
                            ((ManagementObject)mObject).GetPropertyValue("VolumeSerialNumber"));
                        break;
                    }
                    catch
                    {
                        // If formatting the first disk throws, whatever text was appended so far,
                        // normally none, is returned.
                        return sb.ToString();
                    }
                }
                return sb.ToString();
            }
            catch (Exception)
            {
                // When the query itself fails, the CPU id is returned in place of a disk id.
                return GetOnlyCpuID();
            }
        }

        /// <summary>
        /// 获取网卡MAC地址
        /// </summary>
        /// <returns></returns>
        public static String GetNetCardMac()
        {
            try
            {
                // All adapters are scanned without stopping, so the MAC of the last IP-enabled
                // adapter wins; with no such adapter the result stays null.
                if (string.IsNullOrEmpty(stringMAC))
                {
                    using (ManagementClass ManagementObject = new ManagementClass("Win32_NetworkAdapterConfiguration"))
                    using (ManagementObjectCollection moc = ManagementObject.GetInstances())
                    foreach (ManagementObject mo in moc)
                    {
                        if ((bool)mo["IPEnabled"] == true)
                        {
                            stringMAC = mo["MACAddress"].ToString();
                        }

                    }
                }
                return stringMAC;
            }

            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 获取IP
        /// </summary>
        /// <returns></returns>
        public static String GetNetCardIP()
        {
            // A cached address skips the WMI query.
            if (!string.IsNullOrEmpty(_stringIP))
            {
                return _stringIP;
            }
            try
            {
                using (ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration"))
                using (ManagementObjectCollection moc = mc.GetInstances())
                foreach (ManagementObject mo in moc)
                {
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        // IPAddress can hold several entries; the first one that passes CheckIsIp
                        // is taken, which skips IPv6 entries. The break only leaves the inner
                        // loop, so a later IP-enabled adapter overrides an earlier one.
                        String[] ip = (String[])mo["IPAddress"];
                        if (ip != null)
                        {
                            foreach (String str in ip)
                            {
                                if (CheckIsIp(str))
                                {
                                    _stringIP = str;
                                    break;
                                }
                            }
                        }
                    }
                }
                //如果得到的ip不正确则重新获取
                if (!CheckIsIp(_stringIP))
                {
                    // When WMI gave nothing valid, including when no adapter is IP-enabled, the
                    // network-interface API is asked instead, and its result is cached even if
                    // empty.
                    _stringIP = InnerGetIpV4();
                }
            }
            catch
            {
                // A WMI failure returns an empty string without trying the network-interface
                // lookup.
                return "";
            }
            return _stringIP;
        }

		
		
        #region 获得可用端口号==NULL
        /// <summary>
        /// 可用端口
        /// </summary>
        public static string[] GetPortNames()
        {
            // Returns the data strings of every value under the SERIALCOMM hardware key, in the
            // order GetValueNames gives them.
            RegistryKey 根 = null;
            RegistryKey 注册 = null;
            string[] 值 = null;
            // Read permission is asserted before the try and reverted in finally, so the assert
            // does not outlive this call.
            new RegistryPermission(RegistryPermissionAccess.Read, @"HKEY_LOCAL_MACHINE\HARDWARE\DEVICEMAP\SERIALCOMM").Assert();
            try
            {
                根 = Registry.LocalMachine;
                注册 = 根.OpenSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM", false);
                if (注册 != null)
                {
                    String[] 名 = 注册.GetValueNames();
                    值 = new string[名.Length];
                    for (int 循 = 0; 循 < 名.Length; 循++)
                    {
                        值[循] = (string)注册.GetValue(名[循]);
                    }
                }
            }
            finally
            {
                if (根 != null)
                {
                    根.Close();
                }
                if (注册 != null)
                {
                    注册.Close();
                }
                CodeAccessPermission.RevertAssert();
            }
            // A missing key yields an empty array rather than null; an exception while reading the
            // registry propagates after the finally block runs.
            return 值 != null ? 值 : new string[0];
        }
        #endregion

        #region 获取计算机IP
        /// <summary>
        /// 获取官方IP
        /// </summary>
        /// <returns></returns>
        public static string GetIP()
        {
            // Fetches an external page, reads it in the system default encoding and cuts the
            // address out of its text; any exception returns an empty string.
            String tempIp = "";
            try
            {
                System.Net.WebRequest wr = System.Net.WebRequest.Create("http://1212.ip138.com/ic.asp");
                using (System.Net.WebResponse resp = wr.GetResponse())
                using (System.IO.Stream s = resp.GetResponseStream())
                using (System.IO.StreamReader sr = new System.IO.StreamReader(s, System.Text.Encoding.Default))
                {
                    String all = sr.ReadToEnd(); //读取网站的数据

                    // Adding 7, the length of the marker text, moves start just past its "["; the
                    // address runs up to the next "]".
                    int start = all.IndexOf("您的IP是：[", StringComparison.Ordinal) + 7;
                    int end = all.IndexOf("]", start, StringComparison.Ordinal);
                    tempIp = all.Substring(start, end - start);
                }
            }
            catch
            {
                //ignored
            }
            return tempIp;
        }

        /// <summary>
        /// 获取IP地址(IE8.0以上窗口使用)
        /// </summary>
        /// <returns></returns>
        private static string InnerGetIpV4()
        {
            // Only Ethernet-type interfaces are considered. Within each one the first IPv4 unicast
            // address is taken, and a later Ethernet interface overrides an earlier one. Errors
            // are written to the console and the address found so far, possibly empty, is
            // returned.
            string tempIp = "";
            try
            {
                NetworkInterface[] nets = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface adapter in nets)
                {
                    if (adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet)//ethernet
                    {
                        var phyInfo = adapter.GetPhysicalAddress();
                        var properties = adapter.GetIPProperties();
                        foreach (var add in properties.UnicastAddresses)
                        {
                            if (add.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                            {
                                tempIp = add.Address.ToString();
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                Console.WriteLine(ee);
            }
            return tempIp;
        }

        /// <summary>
        /// 检查IP
        /// </summary>
        /// <param name="ip">待检查的IP地址</param>
        /// <returns>是否是IP地址</returns>
        private static bool CheckIsIp(string ip)
        {
            // Null or empty input is rejected before the regex runs.
            if(string.IsNullOrEmpty(ip))
            {
                return false;
            }
            const string regStr = @"^(([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])\.){3}([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])$";
            //检查的正则表达式  
            var reg=new Regex(regStr);
            return reg.IsMatch(ip);
        }

        #endregion

    }
}
