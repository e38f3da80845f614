/*
 * Two employee autocompletes for one station: senders from UserDataService.FindSenderUser, and
 * staff belonging to the station from FindUserByBelongOrg. Both reload on every keyword lookup; a
 * blank keyword returns the first ten, while a non-blank one returns every match on Code or Name
 * with no cap, unlike the all-employee source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    /// <summary>
    /// 寄件员自动完成数据源数据
    /// </summary>
    public class SendUserAutoCompleteGetData : IAutoCompleteGetData
    {
        private string stationCode;
        private IList<NORRAREL.SubSystem.Mdm.Contract.EmployeeInfo> list;
        /// <summary>
        /// 网点
        /// </summary>
        /// <param name="stationCode"></param>
        public SendUserAutoCompleteGetData(string stationCode)
        {
            this.stationCode = stationCode;
        }

        public object GetDataSource(string keyValue)
        {
            // ToList makes a fresh list on each call, so the stored list reflects the service at
            // the time of the latest lookup.
            list = UserDataService.FindSenderUser(stationCode).ToList();
            if (string.IsNullOrEmpty(keyValue == null ? null : keyValue.Trim()))
            {
                //默认读取数据库的前十条数据
                return list.Take(10).ToList();
            }
            // Matching uses the trimmed keyword and is case-sensitive.
            keyValue = keyValue.Trim();
            return list.Where(p => (p.Code != null && p.Code.Contains(keyValue)) || (p.Name != null && p.Name.Contains(keyValue))).ToList();
        }

        public object GetDataSource()
        {
            // Here the service result is stored and returned as is, without the copy the keyword
            // overload makes.
            return list = UserDataService.FindSenderUser(stationCode);
        }
    }


    /// <summary>
    /// 网点员工员工自动完成数据源数据
    /// </summary>
    public class UserAutoCompleteGetData : IAutoCompleteGetData
    {
        private string stationCode;
        private IList<NORRAREL.SubSystem.Mdm.Contract.EmployeeInfo> list;
        /// <summary>
        /// 网点
        /// </summary>
        /// <param name="stationCode"></param>
        public UserAutoCompleteGetData(string stationCode)
        {
            this.stationCode = stationCode;
        }

        public object GetDataSource(string keyValue)
        {
            // Same flow as the sender source, except that the list comes from the station's own
            // staff.
            list = UserDataService.FindUserByBelongOrg(stationCode).ToList();
            if (string.IsNullOrEmpty(keyValue == null ? null : keyValue.Trim()))
            {
                //默认读取数据库的前十条数据
                return list.Take(10).ToList();
            }
            keyValue = keyValue.Trim();
            return list.Where(p => (p.Code != null && p.Code.Contains(keyValue)) || (p.Name != null && p.Name.Contains(keyValue))).ToList();
        }

        public object GetDataSource()
        {
            return list = UserDataService.FindUserByBelongOrg(stationCode);
        }
    }
}
