/*
 * Serves route and route-section lookups. Routes are read from the shared cache under the key
 * "Line". On a miss they are loaded once from the line DAO, keeping only entries whose Status is
 * "VALID". Every route lookup calls FindAllLine first and then filters that list in memory. Route
 * sections are not cached: both section methods create a new LineSectionDao and read all sections
 * on every call before filtering by route number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    /// <summary>
    /// 线路数据服务
    /// </summary>
    public class LineDataService
    {
        /// <summary>
        /// 线路信息DAO类
        /// </summary>
        private static ILineDao lineDao;

        /// <summary>
        /// 静态构造方法
        /// </summary>
        static LineDataService()
        {
            // The DAO is created once per process by the static constructor and shared by all
            // callers.
            lineDao = new LineDao();
        }

        /// <summary>
        /// 获取全部线路
        /// </summary>
        /// <returns>返回线路列表</returns>
        public static IList<LineInfo> FindAllLine()
        {
            var allLines = DataCache.GetData<IList<LineInfo>>("Line");
            // An empty cached list counts as a miss, so if the DAO returns no valid routes it is
            // queried again on every call.
            if (allLines != null && allLines.Count > 0)
            {
                return allLines;
            }
            // Only routes with Status "VALID" reach the cache, so every lookup below sees valid
            // routes only.
            allLines = lineDao.FindLine().Where(p => p.Status == "VALID").ToList();
            DataCache.SetData("Line", allLines);
            return allLines;
        }

        /// <summary>
        /// 获取当前 部门 下全部线路
        /// </summary>
        /// <returns>返回线路列表</returns>
        public static IList<LineInfo> FindLineByOrgCode(string orgCode)
        {
            var allLines = FindAllLine();
            if (allLines != null && allLines.Count > 0)
            {
                // Builds a new list on each call; an unmatched orgCode gives an empty list, not
                // null.
                return allLines.Where(p => p.OrgCode == orgCode).ToList();
            }
            return new List<LineInfo>();
        }

        /// <summary>
        /// 根据线路Id获取线路信息
        /// </summary>
        /// <param name="lineId"></param>
        /// <returns></returns>
        public static LineInfo FindLineById(string lineId)
        {
            var allLines = FindAllLine();
            if (allLines != null && allLines.Count > 0)
            {
                // If routes exist but none has this id, FirstOrDefault gives null; the blank
                // LineInfo below is returned only when no routes were loaded at all.
                return allLines.FirstOrDefault(p => p.id == lineId);
            }
            return new LineInfo();
        }

        /// <summary>
        /// 根据线路编号获取线路信息
        /// </summary>
        /// <param name="lineNo"></param>
        /// <returns></returns>
        public static LineInfo FindLineByCode(string lineNo)
        {
            var allLines = FindAllLine();
            if (allLines != null && allLines.Count > 0)
            {
                // Same split as FindLineById: null for an unknown number, a blank LineInfo only
                // when the route list is empty.
                return allLines.FirstOrDefault(p => p.LineNo == lineNo);
            }
            return new LineInfo();
        }

        /// <summary>
        /// 根据线路编号找线路名称
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string FindLineNameByCode(string code)
        {
            var allLines = FindAllLine();
            if (allLines != null && allLines.Count > 0)
            {
                var result = allLines.FirstOrDefault(p => p.LineNo == code);
                return result == null ? null : result.LineName;
            }
            return null;
        }
        /// <summary>
        /// 根据线路编号获取车辆;分段计划信息
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static IList<LineSectionInfo> FindSectionListByLineNo(string code)
        {
            // Queries the DAO directly on each call, with no caching.
            var allLineSection = new LineSectionDao().FindLineSection();
            if (allLineSection != null && allLineSection.Count > 0)
            {
                return allLineSection.Where(p => p.lineNo == code).ToList();
            }
            return new List<LineSectionInfo>();
        }
        /// <summary>
        /// 根据目的网点编码获取车辆;分段计划信息
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static IList<LineSectionInfo> FindSectionListByEndOrgCode(string code)
        {
            var allLineSection = new LineSectionDao().FindLineSection();
            if (allLineSection != null && allLineSection.Count > 0)
            {
                // Matches by the end of the route number: a code such as "755" selects every
                // section whose lineNo ends with "TO755".
                return allLineSection.Where(p => p.lineNo.EndsWith( "TO" + code)).ToList();
            }
            return new List<LineSectionInfo>();
        }
    }
}
