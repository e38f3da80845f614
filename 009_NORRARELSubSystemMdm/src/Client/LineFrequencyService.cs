/*
 * Looks up route shifts by their shift number. FindAll loads every shift from the DAO once and
 * keeps the list in the shared cache under "LineFrequency". FindByNo then searches that cached
 * list in memory.
 */
using System.Collections.Generic;
using System.Linq;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    /// <summary>
    /// 线路班次数据服务
    /// </summary>
    public class LineFrequencyService
    {
        /// <summary>
        /// 线路班次DAO类
        /// </summary>
        private static IlineFrequencyDao lineFrequencyDao;

        /// <summary>
        /// 静态构造方法
        /// </summary>
        static LineFrequencyService()
        {
            lineFrequencyDao = new lineFrequencyDao();
        }

        /// <summary>
        /// 获取全部线路班次
        /// </summary>
        /// <returns>返回线路班次列表</returns>
        public static IList<LineFrequencyInfo> FindAll()
        {
            var allLineFrequency = DataCache.GetData<IList<LineFrequencyInfo>>("LineFrequency");
            // An empty list is never a cache hit, so the DAO is asked again until it returns at
            // least one shift.
            if (allLineFrequency != null && allLineFrequency.Count > 0)
            {
                return allLineFrequency;
            }
            allLineFrequency = lineFrequencyDao.FindlineFrequency();
            DataCache.SetData("LineFrequency", allLineFrequency);
            return allLineFrequency;
        }
        /// <summary>
        /// 根据线路班次号查询线路班次信息
        /// </summary>
        /// <returns>返回线路班次信息</returns>
        public static LineFrequencyInfo FindByNo(string lineFreqNo)
        {
            var allLineFrequency = FindAll();
            // No status filter is applied, unlike the route list. An unknown number yields null,
            // while an empty list yields a blank LineFrequencyInfo.
            if (allLineFrequency.Count > 0)
            {
                return allLineFrequency.FirstOrDefault(p => p.LineFrequencyNo == lineFreqNo);
            }
            return new LineFrequencyInfo();
        }
    }
}
