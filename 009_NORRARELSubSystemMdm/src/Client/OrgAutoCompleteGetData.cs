/*
 * Four autocomplete sources share one pattern: a keyword lookup rejects input containing an ASCII
 * symbol, loads its list on first use and keeps it in a field, then returns the entries whose Code
 * or Name contains the keyword. The parameterless overload always reloads from the service and
 * replaces the stored list, so calling it refreshes what later keyword lookups filter. Branches
 * come from OrgDataService.FindBranchOrg, stations from FindAllStation, and customers from
 * CustomerService.FinCustomer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    /// <summary>
    /// 营业部自动完成数据源数据
    /// </summary>
    public class BranchStationAutoCompleteGetData:IAutoCompleteGetData
    {
        /// <summary>
        /// Shared between the two overloads: filled lazily by a keyword lookup and replaced by
        /// every parameterless call.
        /// </summary>
        private IList<NORRAREL.SubSystem.Mdm.Contract.StationInfo> dataSource;
        /// <summary>
        /// 获取数据源根据关键字
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public object GetDataSource(string keyValue)
        {
            // The lookahead needs a printable ASCII character from ! to ~, and the class then
            // takes one that is not a letter or digit, so "SZ-01" matches at the hyphen while
            // "SZ01", "SZ 01" and Chinese text do not.
            Regex rex = new Regex(@"((?=[!-~]+)[^A-Za-z0-9])");
            if (rex.IsMatch(keyValue))
            {
                // Null, not an empty list, tells the caller the keyword was refused.
                return null;
            }
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim();
            }
            if (dataSource == null)
            {
                dataSource = OrgDataService.FindBranchOrg();


            }
            // Contains is case-sensitive, so "sz" does not find "SZ01"; branches that lack a code
            // or name are skipped by the null checks.
            return dataSource.Where(p => (p.Code != null && p.Code.Contains(keyValue)) || (p.Name != null && p.Name.Contains(keyValue))).ToList();

        }
        /// <summary>
        /// 获取数据源
        /// </summary>
        /// <returns></returns>
        public object GetDataSource()
        {
            return dataSource = OrgDataService.FindBranchOrg();
        }
    }
    /// <summary>
    /// 网点自动完成数据源数据
    /// </summary>
    public class StationAutoCompleteGetData : IAutoCompleteGetData
    {
        private IList<NORRAREL.SubSystem.Mdm.Contract.StationInfo> dataSource;
        /// <summary>
        /// 获取数据源根据关键字
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public object GetDataSource(string keyValue)
        {
            Regex rex = new Regex(@"((?=[!-~]+)[^A-Za-z0-9])");
            if (rex.IsMatch(keyValue))
            {
                return null;
            }
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim();
            }
            if (dataSource == null)
            {
                dataSource = OrgDataService.FindAllStation();


            }
            // The null checks skip stations that lack a code or name instead of letting them fail
            // the match.
            return dataSource.Where(p => (p.Code != null && p.Code.Contains(keyValue)) || (p.Name != null && p.Name.Contains(keyValue))).ToList();

        }
        /// <summary>
        /// 获取数据源
        /// </summary>
        /// <returns></returns>
        public object GetDataSource()
        {
            return dataSource = OrgDataService.FindAllStation();
        }
    }

    /// <summary>
    /// 下游网点自动完成数据源数据
    /// </summary>
    public class SubStationAutoCompleteGetData : IAutoCompleteGetData
    {
        private string orgCode;
        private IList<NORRAREL.SubSystem.Mdm.Contract.StationInfo> dataSource;
        /// <summary>
        /// orgCode selects the organisation whose downstream stations the parameterless overload
        /// lists.
        /// </summary>
        public SubStationAutoCompleteGetData(string orgCode)
        {
            this.orgCode = orgCode;
        }
        /// <summary>
        /// 获取数据源根据关键字
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public object GetDataSource(string keyValue)
        {
            Regex rex = new Regex(@"((?=[!-~]+)[^A-Za-z0-9])");
            if (rex.IsMatch(keyValue))
            {
                return null;
            }
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim();
            }
            if (dataSource == null)
            {
                // This fallback loads every station, so a keyword lookup made before any
                // parameterless call searches all stations; after one, it searches the downstream
                // list built below.
                dataSource = OrgDataService.FindAllStation();


            }
            return dataSource.Where(p => (p.Code != null && p.Code.Contains(keyValue)) || (p.Name != null && p.Name.Contains(keyValue))).ToList();

        }
        /// <summary>
        /// 获取数据源
        /// </summary>
        /// <returns></returns>
        public object GetDataSource()
        {
            // ToList makes a new list so the organisation's own record can be appended; the result
            // holds the downstream stations followed by that organisation when it is found.
            dataSource = OrgDataService.FindDownStation(orgCode).ToList();
            StationInfo info = OrgDataService.FindOrgByCode(orgCode);
            if (info != null)
            {
                dataSource.Add(info);
            }
            return dataSource;
        }
    }

    /// <summary>
    /// 客户自动完成数据源数据
    /// </summary>
    public class CustomerAutoCompleteGetData : IAutoCompleteGetData
    {
        private IList<NORRAREL.SubSystem.Mdm.Contract.CustomerInfo> dataSource;
        /// <summary>
        /// 获取数据源根据关键字
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public object GetDataSource(string keyValue)
        {
            Regex rex = new Regex(@"((?=[!-~]+)[^A-Za-z0-9])");
            if (rex.IsMatch(keyValue))
            {
                return null;
            }
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim();
            }
            if (dataSource == null)
            {
                dataSource = CustomerService.FinCustomer();


            }
            return dataSource.Where(p => (p.Code != null && p.Code.Contains(keyValue)) || (p.Name != null && p.Name.Contains(keyValue))).ToList();

        }
        /// <summary>
        /// 获取数据源
        /// </summary>
        /// <returns></returns>
        public object GetDataSource()
        {
            return dataSource = CustomerService.FinCustomer();
        }
    }

}
