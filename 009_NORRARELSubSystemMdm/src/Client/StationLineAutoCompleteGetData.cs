/*
 * Autocomplete over the lines of one organisation, reloaded from LineDataService on every call. A
 * blank keyword returns the whole list; otherwise it returns the lines whose LineNo or LineName
 * contains the keyword, case-sensitively and untrimmed.
 */
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public class StationLineAutoCompleteGetData : IAutoCompleteGetData
    {
        private string orgCode;
        private IList<LineInfo> list;
        public StationLineAutoCompleteGetData(string orgCode)
        {
            // orgCode is fixed at construction and used for every load.
            this.orgCode = orgCode;
        }
        public object GetDataSource(string keyValue)
        {
            list = LineDataService.FindLineByOrgCode(orgCode);
            if (string.IsNullOrEmpty(keyValue == null ? null : keyValue.Trim()))
            {
                return list;
            }
            return list.Where(p => p.LineNo.Contains(keyValue) || p.LineName.Contains(keyValue)).ToList();
        }

        public object GetDataSource()
        {

            return list = LineDataService.FindLineByOrgCode(orgCode);
        }
    }
}
