/*
 * Extends the configuration request with the details of one download worker: its thread number out
 * of a thread count, a total download count, the machine's host name and network card address, a
 * per-instance Uuid, a local string and a waybill number. The defaults are thread 1 of 10 and a
 * count of 100, and the station code still falls back to the logged-in station.
 */
using System;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    public class RutDownloadRequestInfo: RutConfigRequestInfo
    {
        private string macAddress;
        private string hostName;
        private string threadNo = "1";
        /// <summary>
        /// 当前线程执行编号
        /// </summary>
        public string ThreadNo
        {
            get
            {
                return threadNo;
            }
            set
            {
                threadNo = value;
            }
        }

        /// <summary>
        /// 多线程总线程数，设置为10一个线程大约需要十几秒，所以轮询时间相应减少
        /// </summary>
        private int threadCount = 10;
        private int downCount = 100;

        public int ThreadCount
        {
            get
            {
                return threadCount;
            }
            set
            {
                threadCount = value;
            }
        }
        /// <summary>
        /// 总数量
        /// </summary>
        public int DownCount
        {
            get
            {
                return downCount;
            }
            set
            {
                downCount = value;
            }
        }

        /// <summary>
        /// Host name and card address are looked up on first read and then kept in their fields,
        /// and having no setter they cannot be replaced by callers.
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

        public string MacAddress
        {
            get
            {
                if (string.IsNullOrEmpty(macAddress))
                {
                    // Any colons in the card address become hyphens before the value is stored.
                    macAddress = ComputerHelper.GetNetCardMac().Replace(":", "-");
                }
                return macAddress;
            }
        }
        /// <summary>
        /// Each instance gets a fresh GUID at construction, so two request objects differ unless
        /// Uuid is set.
        /// </summary>
        private string uuid = System.Guid.NewGuid().ToString();
        public string Uuid
        {
            get
            {
                return uuid;
            }
            set
            {
                uuid = value;
            }
        }

        public string LocalString { get; set; }
        public string WaybillNum { get; set; }
        
    }
}
