/*
 * Autocomplete over all employees, reloaded from UserDataService on every keyword lookup and
 * capped at ten results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    /// <summary>
    /// 所有员工自动完成数据源数据
    /// </summary>
    public class AllUserAutoCompleteGetData:IAutoCompleteGetData
    {
        private IList<NORRAREL.SubSystem.Mdm.Contract.EmployeeInfo> list;

        public object GetDataSource(string keyValue)
        {
            list =  UserDataService.FindAllUser();
            if (string.IsNullOrEmpty(keyValue == null ? null : keyValue.Trim()))
            {
                //默认读取数据库的前十条数据
                return list.Take(10).ToList();
            }
            // The filter uses the trimmed keyword, as the blank check does.
            keyValue = keyValue.Trim();
            return list.Where(p => (p.Code != null && p.Code.Contains(keyValue)) || (p.Name != null && p.Name.Contains(keyValue))).Take(10).ToList();
        }

        public object GetDataSource()
        {
            return list = UserDataService.FindAllUser();
        }
    }
}
