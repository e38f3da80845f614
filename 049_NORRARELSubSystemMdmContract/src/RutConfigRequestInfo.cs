/*
 * Request parameters for fetching configuration: station code, latest time, database version and
 * module name.
 */
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    public class RutConfigRequestInfo
    {
        private string stationCode;
        public string StationCode
        {
            get
            {
                // Falls back to the logged-in user's StationId only while no code is set, and
                // caches that value. Setting null or empty makes the next read fetch it again.
                if (string.IsNullOrEmpty(stationCode))
                {
                    stationCode = AuthManager.AuthUserInfo.StationId;
                }
                return stationCode;
            }
            set { stationCode = value; }
        }
        public string LatestTime { get; set; }
        /// <summary>
        /// 数据库版本
        /// </summary>
        public long? Version { get; set; }
        /// <summary>
        /// 模块名称
        /// </summary>
        public string ModuleName { get; set; }
    }
}
