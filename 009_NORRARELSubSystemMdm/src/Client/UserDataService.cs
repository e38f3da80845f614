/*
 * Provides employee lookups over the full employee list, which FindAllUser loads from the DAO once
 * and keeps in the shared cache under "Employee". FindSenderUser chooses the senders for a
 * transport document according to the station's type. It uses OrgDataService to find the station
 * and its child units, and stores its answer under a separate "SenderEmployee" key. The remaining
 * methods filter the cached employee list by owning unit or employee code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    /// <summary>
    /// 用户数据服务
    /// </summary>
    public class UserDataService
    {
        /// <summary>
        /// 用户DAO类
        /// </summary>
        private static IEmployeeDao employeeDao;
        /// <summary>
        /// 静态构造方法
        /// </summary>
        static UserDataService()
        {
            employeeDao = new EmployeeDao();
        }

        /// <summary>
        /// 获取全部用户
        /// </summary>
        /// <returns>返回用户列表</returns>
        public static IList<EmployeeInfo> FindAllUser()
        {
            var allUsers = DataCache.GetData<IList<EmployeeInfo>>("Employee");
            // An empty list is never a hit, so an empty DAO result triggers a new query on the
            // next call.
            if (allUsers != null && allUsers.Count > 0)
            {
                return allUsers;
            }
            allUsers = employeeDao.FindAllUser();            
            DataCache.SetData("Employee", allUsers);
            return allUsers;
        }

        /// <summary>
        /// 获取运输单发货人
        /// </summary>
        /// <returns>返回用户列表</returns>
        public static IList<EmployeeInfo> FindSenderUser(string stationCode)
        {
            // This key holds one list for all station codes; once it is set, it is returned
            // whatever stationCode is passed.
            var allUsers = DataCache.GetData<IList<EmployeeInfo>>("SenderEmployee");
            if (allUsers != null && allUsers.Count > 0)
            {
                return allUsers;
            }
            // This is the result for station types other than BRANCH and SUB_DEPARTMENT: every
            // employee, read from the DAO rather than the "Employee" cache.
            allUsers = employeeDao.FindAllUser();
            var currseentStation = OrgDataService.FindStationByCode(stationCode);
            if (currseentStation.Type == "BRANCH")
            {
                var subStations = OrgDataService.FindDownStation(currseentStation.Code);
                // The array has one slot more than the child count, for the branch itself: a
                // branch with two child units gives [branch, child1, child2].
                string[] stationCodes = new string[subStations.Count + 1];
                stationCodes[0] = currseentStation.Code;
                for(int i = 0; i < subStations.Count; i++)
                {
                    stationCodes[i + 1] = subStations[i].Code;
                }
                // The DAO selects the senders for the branch and all its direct child units in one
                // query.
                allUsers = employeeDao.FindSenderUser(stationCodes);
            }
            if (currseentStation.Type == "SUB_DEPARTMENT")
            {
                // For a sub-department only its own employees qualify; the result is null when the
                // employee list is empty.
                allUsers = FindUserByBelongOrg(currseentStation.Code);
            }
            DataCache.SetData("SenderEmployee", allUsers);
            return allUsers;
        }
        
        /// <summary>
        /// 获取当前 部门 下全部用户
        /// </summary>
        /// <returns>返回用户列表</returns>
        public static IList<EmployeeInfo> FindUserByBelongOrg(string orgCode)
        {
          var allUsers = FindAllUser();
            if (allUsers != null && allUsers.Count > 0)
            {
                // Exact match on BelongOrg. No match gives an empty list, but an empty employee
                // list gives null.
                return allUsers.Where(p => p.BelongOrg == orgCode).ToList();
            }

          return null;
        }

        /// <summary>
        /// 根据工号获取用户
        /// </summary>
        /// <returns>返回用户</returns>
        public static EmployeeInfo FindUserByCode(string userCode)
        {
            var allUsers = FindAllUser();
            if (allUsers != null && allUsers.Count > 0)
            {
                // Returns null both for an unknown code and for an empty employee list.
                return allUsers.FirstOrDefault(p => p.Code == userCode);
            }
            return null;
        }

        /// <summary>
        /// 根据工号获取用户名称
        /// </summary>
        /// <returns>返回用户名称</returns>
        public static string FindUserNameByCode(string userCode)
        {
            var allUsers = FindAllUser();
            if (allUsers != null && allUsers.Count > 0)
            {
                var result = allUsers.FirstOrDefault(p => p.Code == userCode);
                return result == null ? null : result.Name;
            }
            return null;
        }
    }
}
