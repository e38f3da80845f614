/*
 * Extends the config request with download paging and client identity. It says which of
 * ThreadCount download threads this is and how many rows to take, and it carries the terminal's
 * host name and MAC address and a per-request Uuid.
 */
using System;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    public class RutDownloadRequestInfo : RutConfigRequestInfo
    {
        /// <summary>
        /// 下载线程编号
        /// </summary>
        private string threadNo = "1";
        /// <summary>
        /// With the defaults, a request is thread "1" of 10 and takes 100 rows, unless the caller
        /// sets other values.
        /// </summary>
        public string ThreadNo
        {
            get { return threadNo; }
            set { threadNo = value; }
        }

        /// <summary>
        /// 下载线程总数
        /// </summary>
        private int threadCount = 10;
        public int ThreadCount
        {
            get { return threadCount; }
            set { threadCount = value; }
        }


        private int downCount = 100;
        /// <summary>
        /// 下载数量
        /// </summary>
        public int DownCount
        {
            get { return downCount; }
            set { downCount = value; }
        }

        /// <summary>
        /// 终端编号
        /// </summary>
        private string hostName;
        /// <summary>
        /// Read-only; filled lazily from Dns.GetHostName() on the first read, then cached in the
        /// field.
        /// </summary>
        public string HostName
        {
            get
            {
                if (string.IsNullOrEmpty(hostName))
                {
                    hostName = System.Net.Dns.GetHostName();
                }
                return hostName;
            }
        }
        private string macAddress;
        public string MacAddress
        {
            get
            {
                if (string.IsNullOrEmpty(macAddress))
                {
                    // Colons become hyphens, so "00:1A:2B:3C:4D:5E" becomes "00-1A-2B-3C-4D-5E".
                    macAddress = ComputerHelper.GetNetCardMac().Replace(":", "-");
                }
                return macAddress;
            }
        }

        /// <summary>
        /// A new GUID per instance, so each request object gets its own id unless one is set.
        /// </summary>
        private string uuid = Guid.NewGuid().ToString();
        /// <summary>
        /// 操作编号
        /// </summary> 
        public string Uuid
        {
            get { return uuid; }
            set { uuid = value; }
        }

        public string LocalString { get; set; }


        public string WaybillNum { get; set; }
    }
}
