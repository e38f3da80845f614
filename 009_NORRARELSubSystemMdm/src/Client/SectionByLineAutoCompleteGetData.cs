/*
 * Autocomplete over the stations a line reaches: it reads the line's sections from LineDataService
 * and turns each section's end organisation code into a StationInfo through OrgDataService. The
 * keyword overload builds this list once and then filters it, while the parameterless overload
 * rebuilds it each time, which also refreshes later keyword lookups.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public class SectionByLineAutoCompleteGetData : IAutoCompleteGetData
    {
        /// <summary>
        /// The sections read last are kept here alongside the stations derived from them.
        /// </summary>
        private IList<NORRAREL.SubSystem.Mdm.Contract.LineSectionInfo> dataSourceline;
        private IList<NORRAREL.SubSystem.Mdm.Contract.StationInfo> dataSource;
        /// <summary>
        /// 线路号
        /// </summary>
        private string lineNo;
        public SectionByLineAutoCompleteGetData(string lineNo)
        {
            this.lineNo = lineNo;
        }

        /// <summary>
        /// 获取数据源根据关键字
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public object GetDataSource(string keyValue)
        {
            // Same symbol check as the station sources: any ASCII punctuation, such as a hyphen,
            // makes the lookup return null.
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
                dataSource = new List<StationInfo>();
                dataSourceline = LineDataService.FindSectionListByLineNo(lineNo);
                foreach (var item in dataSourceline)
                {

                    // One entry is added per section, so two sections ending at the same
                    // organisation give a duplicate station.
                    dataSource.Add(OrgDataService.FindOrgByCode(item.endOrgCode));
                }
            }
            return dataSource.Where(p => (p.Code != null && p.Code.Contains(keyValue)) || (p.Name != null && p.Name.Contains(keyValue))).ToList();

        }
        /// <summary>
        /// 获取数据源
        /// </summary>
        /// <returns></returns>
        public object GetDataSource()
        {
            dataSource = new List<StationInfo>();
            dataSourceline = LineDataService.FindSectionListByLineNo(lineNo);
            foreach (var item in dataSourceline)
            {
                dataSource.Add(OrgDataService.FindOrgByCode(item.endOrgCode));
            }
            return dataSource;
        }


    }
}
