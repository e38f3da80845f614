/*
 * A request for station configuration since a given time or version, named by module, whose
 * station code falls back to the logged-in user's station.
 */
using System;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    public class RutConfigRequestInfo
    {
        private string stationCode;
        /// <summary>
        /// 站点编码
        /// </summary>
        public string StationCode
        {
            get
            {
                //校验参数，防止为空
                if (string.IsNullOrEmpty(stationCode))
                {
                    // The login's StationId is written back into the field, so later reads return
                    // it without asking AuthManager again; setting null or an empty string makes
                    // the next read fall back again.
                    stationCode = AuthManager.AuthUserInfo.StationId;
                }
                return stationCode;
            }
            set
            {
                stationCode = value;
            }
        }
        /// <summary>
        /// 最新时间
        /// </summary>
        public string LatestTime { get; set; }
        /// <summary>
        /// 版本号
        /// </summary>
        public long? Version { get; set; }
        /// <summary>
        /// 模块名称
        /// </summary>
        public string ModuleName { get; set; }
    }
}
