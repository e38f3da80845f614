/*
 * Resolves a sorting-desk configuration for an operator and an organization from a cached list
 * that expires after a set offset. FindAll fills the cache from the DAO on a miss, and Fresh
 * clears the key first to force a reload. FindByUserCode picks a row from whichever list it
 * received, and FindSortDeskApiUrl turns that row into its ConfigParameter string.
 */
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public class SortDeskConfigService
    {
        private static ISortDeskConfigDao _currentDao = null;

        private static readonly string _cacheKey = "ZZ.MDM.SortDeskConfigInfo";

        static SortDeskConfigService()
        {
            _currentDao = new SortDeskConfigDao();
        }
        /// <summary>
        /// 刷新操作台列表
        /// </summary>
        public static IList<SortDeskConfigInfo> Fresh()
        {
            DataCache.ClearCurrentKey(_cacheKey);
            return FindAll();
        }
        /// <summary>
        /// 获取所有操作台列表
        /// </summary>
        /// <returns></returns>
        public static IList<SortDeskConfigInfo> FindAll()
        {
            IList<SortDeskConfigInfo> list = DataCache.GetData<IList<SortDeskConfigInfo>>(_cacheKey);

            if (list != null && list.Count > 0)
            {
                return list;
            }

            list = _currentDao.FindAll();

            // This entry is stored with an expiry time of now plus AppConst.CacheMinute minutes,
            // passed as a DateTimeOffset.
            DataCache.SetData(_cacheKey, list, System.DateTimeOffset.Now.AddMinutes(AppConst.CacheMinute));

            return list;
        }
        /// <summary>
        /// 根据操作员及组织，获取分拣操作台配置
        /// </summary>
        /// <param name="opUserCode">操作员代码</param>
        /// <param name="orgCode">组织代码</param>
        /// <returns></returns>
        public static SortDeskConfigInfo FindByUserCode(string opUserCode, string orgCode, bool isFresh = false)
        {
            SortDeskConfigInfo modelResult = null;

            IList<SortDeskConfigInfo> list = null;

            // When isFresh is true the cached list is cleared first, so the DAO is always queried;
            // when false the cache is reused.
            if (isFresh)
            {
                list = Fresh();
            }
            else
            {
                list = FindAll();
            }

            //取出列表不为空时,查询符合条件的项目
            if (list != null && list.Count > 0)
            {
                //优先返回用户与组织都匹配的配置,如果未找到，再返回与组织匹配的第一条配置，如果都没找到，则返回null;
                modelResult = list.Where(x => string.Compare(x.OperCode, opUserCode, true) == 0)
                      .Where(y => string.Compare(y.OrgCode, orgCode, true) == 0)
                      .OrderByDescending(m => m.VersionNo)
                      .FirstOrDefault();

                //如果上述未查找到记录，则返回与组织匹配的第一条记录，如果没有，则返回null
                if (modelResult == null)
                {
                    // Both passes compare case-insensitively and take the row with the highest
                    // VersionNo. Example: given rows (u1, ORG, v2) and (u2, ORG, v5), user "U1"
                    // with org "org" gets the v2 row, while an unlisted user u3 falls back to the
                    // v5 row.
                    modelResult = list.Where(x => string.Compare(x.OrgCode, orgCode, true) == 0)
                    .OrderByDescending(m => m.VersionNo)
                    .FirstOrDefault();
                }
            }

            return modelResult;
        }
        /// <summary>
        /// 根据合伙人代码及快递中心代码，获取对应合伙人URL配置信息
        /// </summary>
        /// <param name="userCode">快递揽件机构代码</param>
        /// <param name="orgCode">快递揽件组织代码</param>
        /// <returns></returns>
        public static string FindSortDeskApiUrl(string userCode, string orgCode, bool isFresh = false)
        {
            // Returns an empty string when no configuration matches; otherwise it returns
            // ConfigParameter exactly as stored, which may itself be null or empty.
            string result = "";
            SortDeskConfigInfo sortInfoModel = FindByUserCode(userCode, orgCode, isFresh);
            if (sortInfoModel != null)
            {
                result = sortInfoModel.ConfigParameter;
            }
            return result;
        }
    }
}
