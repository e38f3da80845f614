/*
 * Resolves organisation units (stations) by code, name, id, district, type or parent. The full
 * station list is read from the DAO once and kept in the shared cache under "Station". Nearly
 * every method calls FindAllStation and filters that list in memory, so they all see the same
 * snapshot until the cache entry is replaced. FindDownStation is the exception: it turns a code
 * into an Id through the cached list, then asks the DAO for that Id's children on each call.
 * GetStationType supplies the type codes with their display labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    /// <summary>
    /// 网点数据服务
    /// </summary>
    public class OrgDataService
    {
        /// <summary>
        /// 网点DAO类
        /// </summary>
        private static IStationDao stationDao;

        /// <summary>
        /// 静态构造方法
        /// </summary>
        static OrgDataService()
        {
            // A single DAO instance is shared by all static methods.
            stationDao = new StationDao();
        }

        /// <summary>
        /// 获取类型绑定
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static IDictionary<string, string> GetStationType()
        {
            // A new dictionary is built on every call, so one caller's changes never reach
            // another. The Synchronized attribute makes each call take a lock on the
            // OrgDataService type.
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            // "1" is the entry for all types. The other keys are the same Type codes the filters
            // below compare against, though "FOREIGN_AREA" and "DEPARTMENT" are not listed here.
            dictionary.Add("1", "所有");
            dictionary.Add("HEAD", "总部");
            dictionary.Add("MANAGE_AREA", "管理区");
            dictionary.Add("REGION_MANAGE", "省区");
            dictionary.Add("TRANSFER_CENTER", "转运中心");
            dictionary.Add("BRANCH", "分公司");
            dictionary.Add("SUB_DEPARTMENT", "分部");
            dictionary.Add("VIRTUAL_ORG", "虚拟网点");
            return dictionary;
        }
        /// <summary>
        /// 获取境外网点
        /// </summary>
        /// <returns></returns>
        public static IList<StationInfo> FindForeignArea()
        {
            var allStations = FindAllStation();
            if (allStations != null && allStations.Count > 0)
            {
                // Returns a new list; an empty station list gives an empty list rather than null.
                return allStations.Where(p => p.Type == "FOREIGN_AREA").ToList();
            }
            return new List<StationInfo>();
        }
        /// <summary>
        /// 获取全部网点
        /// </summary>
        /// <returns>返回网点列表</returns>
        public static IList<StationInfo> FindAllStation()
        {
            var allStations = DataCache.GetData<IList<StationInfo>>("Station");
            // An empty cached list is treated as a miss, so the DAO is queried again until it
            // returns stations.
            if (allStations != null && allStations.Count > 0)
            {
                return allStations;
            }
            allStations = stationDao.FindAllStation();
            DataCache.SetData("Station", allStations);
            return allStations;
        }

        /// <summary>
        /// 获取 省区,管理区 所有部门集合
        /// </summary>
        /// <returns></returns>
        public static IList<StationInfo> FindProvManage()
        {
            var allStations = FindAllStation();
            if (allStations != null && allStations.Count > 0)
            {
                // Keeps provincial regions and management areas together, ordered by Level.
                // OrderBy is stable, so stations with equal Level keep their cached order.
                return allStations.Where(p => p.Type == "REGION_MANAGE" || p.Type == "MANAGE_AREA").OrderBy(p => p.Level).ToList();
            }
            return new List<StationInfo>();
        }

        /// <summary>
        /// 获取 分公司、区域总 所有部门集合
        /// </summary>
        /// <returns></returns>
        public static IList<StationInfo> FindBranchOrg()
        {
            var allStations = FindAllStation();
            if (allStations != null && allStations.Count > 0)
            {
                // Keeps every type except the two department types, including head office,
                // transfer centres, virtual and foreign units, sorted by Level.
                return allStations.Where(p => p.Type != "SUB_DEPARTMENT" && p.Type !="DEPARTMENT").OrderBy(p => p.Level).ToList();
            }
            return new List<StationInfo>();
        }

        /// <summary>
        /// 根据网点编码查询网点信息
        /// </summary>
        /// <returns></returns>
        public static StationInfo FindStationByCode(string code)
        {
            var allStations = FindAllStation();    
            if (allStations != null && allStations.Count > 0)
            {
                // Returns null when the code is unknown and a blank StationInfo only when no
                // stations were loaded, so callers must handle both.
                return allStations.FirstOrDefault(p => p.Code == code);
            }
            return new StationInfo();        
        }
        /// <summary>
        /// 查询下级单位
        /// </summary>
        /// <returns></returns>
        public static IList<StationInfo> FindDownStation(string code)
        {
            // An unknown code gives a null parentId, which is passed to the DAO unchanged.
            string parentId = FindIdByCode(code);
            // Not cached: child units come straight from the DAO on each call.
            return stationDao.FindStationCodeByParentId(parentId);
        }
        /// <summary>
        /// 根据网点编码查询网点名称
        /// </summary>
        /// <returns></returns>
        public static string FindStationName(string code)
        {
            var allStations = FindAllStation();
            if (allStations != null && allStations.Count > 0)
            {
                var result = allStations.FirstOrDefault(p => p.Code == code);
                // Codes are compared with ==, so the match is exact and case-sensitive.
                return result == null ? null : result.Name;
            }            
            return null;
        }

        /// <summary>
        /// 根据网点编码查询网点Id
        /// </summary>
        /// <returns></returns>
        public static string FindIdByCode(string code)
        {
            var allStations = FindAllStation();
            if (allStations != null && allStations.Count > 0)
            {
                var result = allStations.FirstOrDefault(p => p.Code == code);
                // Returns the Id, which is the key FindDownStation uses for parent lookups.
                return result == null ? null : result.Id;
            }
            return null;
        }

        /// <summary>
        /// 根据区域ID查询网点信息
        /// </summary>
        /// <param name="districtId"></param>
        /// <returns></returns>
        public static StationInfo FindOrgByDistrictId(string districtId)
        {
            var allStations = FindAllStation();
            if (allStations != null && allStations.Count > 0)
            {
                // Takes the first station in cached order with this DistrictId; any others sharing
                // it are ignored.
                return allStations.FirstOrDefault(p => p.DistrictId == districtId);
            }
            return null;
        }

        /// <summary>
        /// 根据过滤查询网点数据
        /// </summary>
        /// <returns></returns>
        public static IList<StationInfo> FindStationByFilter(Func<StationInfo,bool> filter)
        {
            var allStations = FindAllStation();
            if (allStations != null && allStations.Count > 0)
            {
                // The caller's predicate runs once per station. The result is a new list, empty
                // when nothing matches.
                return allStations.Where(filter).ToList();
            }
            return new List<StationInfo>();
            
        }

        /// <summary>
        /// 根据编码查询网点信息
        /// </summary>
        /// <returns></returns>
        public static StationInfo FindOrgByCode(string code)
        {
            var allStations = FindAllStation();
            if (allStations != null && allStations.Count > 0)
            {
                // Same match as FindStationByCode, but returns null instead of a blank StationInfo
                // when the list is empty.
                return allStations.FirstOrDefault(p => p.Code == code);
            }
            return null;
        }

        /// <summary>
        /// 根据编码查名称
        /// </summary>
        /// <param name="valuePreviousOrgCode"></param>
        /// <returns></returns>
        public static string FindOrgName(string valuePreviousOrgCode)
        {
            var allStations = FindAllStation();
            if (allStations != null && allStations.Count > 0)
            {
                var result = allStations.FirstOrDefault(p => p.Code == valuePreviousOrgCode);
                return result == null ? null : result.Name;
            }
            return null;
        }

        /// <summary>
        /// 根据名称查编码
        /// </summary>
        /// <param name="orgName"></param>
        /// <returns></returns>
        public static string FindOrgCodeByName(string orgName)
        {
            var allStations = FindAllStation();
            if (allStations != null && allStations.Count > 0)
            {
                // Names are matched exactly; if two stations share a name, the first in cached
                // order wins.
                var result = allStations.FirstOrDefault(p => p.Name == orgName);
                return result == null ? null : result.Code;
            }
            return null;
        }
    }
}
