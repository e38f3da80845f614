/*
 * Answers weight-limit questions for an organization from the weight rows the DAO returns.
 * FindOrgWeightByOrgCode calls the DAO on every use and takes the first row with the given
 * OrgCode. The two string getters cache their answer in DataCache under per-organization keys. The
 * over-weight checks compare a weight against a limit that is read fresh each time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Mdm.Contract;
namespace NORRAREL.SubSystem.Mdm.Client
{
    public class OrgWeightService
    {
        private static IOrgWeightDao orgWeightDao;

        static OrgWeightService()
        {
            orgWeightDao = new OrgWeightDao();
        }
        /// <summary>
        /// 根据组织代码查询组织重量信息
        /// </summary>
        /// <param name="orgcode">组织代码</param>
        /// <returns></returns>
        public static OrgWeightInfo FindOrgWeightByOrgCode(string orgcode)
        {
            // Nothing is cached here: each call fetches all rows and scans them, so every
            // over-weight check reaches the DAO.
            IList<OrgWeightInfo> list = orgWeightDao.FindAllOrgWeight();
            if (list != null && list.Count > 0)
            {
                return list.FirstOrDefault(p => p.OrgCode == orgcode);
            }
            return null;
        }
        /// <summary>
        /// 获取最大揽件限重
        /// </summary>
        /// <param name="orgcode"></param>
        /// <returns></returns>
        public static string FindInputMaxWeight(string orgcode)
        {
            // A missing or empty cache value counts as a miss. On a miss the limit is formatted
            // with ToString, and that string is both stored and returned, so later hits return the
            // same text. With no matching organization, null is returned and nothing is cached.
            string inputWeight = DataCache.GetData<string>("getMaxTacking" + orgcode);
            if (string.IsNullOrEmpty(inputWeight))
            {
                OrgWeightInfo model = FindOrgWeightByOrgCode(orgcode);
                if (model != null)
                {
                    DataCache.SetData("getMaxTacking" + orgcode, model.InputMaxWeight.ToString());
                    return model.InputMaxWeight.ToString();
                }
                return null;
            }
            return inputWeight;
        }
        /// <summary>
        /// 打包重量
        /// </summary>
        /// <param name="orgcode"></param>
        /// <returns></returns>
        public static string FindPackageWeight(string orgcode)
        {
            // Same flow as FindInputMaxWeight, applied to PackageWeight under its own key.
            string packageWeight = DataCache.GetData<string>("getPackageWeight" + orgcode);
            if (string.IsNullOrEmpty(packageWeight))
            {
                OrgWeightInfo model = FindOrgWeightByOrgCode(orgcode);
                if (model != null)
                {
                    DataCache.SetData("getPackageWeight" + orgcode, model.PackageWeight.ToString());
                    return model.PackageWeight.ToString();
                }
                return null;
            }
            return packageWeight;
        }
        /// <summary>
        /// 是否超出揽件限重
        /// </summary>
        /// <param name="orgcode"></param>
        /// <param name="inputWeight"></param>
        /// <returns></returns>
        public static bool IsOverWeightTaking(string orgcode, double inputWeight)
        {
            // The null-conditional yields null when no row matches, and the method then answers
            // false. The comparison is strict: a weight of 30 against a limit of 30 is not over,
            // while 30.5 is.
            double? getweight = FindOrgWeightByOrgCode(orgcode)?.InputMaxWeight;
            if (getweight != null)
            {
                if (inputWeight > getweight)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// 是否超出打包限重
        /// </summary>
        /// <param name="orgcode"></param>
        /// <param name="inputWeight"></param>
        /// <returns></returns>
        public static bool IsOverWeightPackage(string orgcode, double inputWeight)
        {
            // Same strict comparison as IsOverWeightTaking, against PackageWeight; false when the
            // organization has no row.
            double? getweight = FindOrgWeightByOrgCode(orgcode)?.PackageWeight;
            if (getweight != null)
            {
                if (inputWeight > getweight)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public static bool IsOverWeight(string orgcode, double inputWeight,string getweight)
        {
            if (getweight != null)
            {
                if (inputWeight > Convert.ToDouble(getweight))
                {
                    return true;
                }
                return false;
            }
            return false;
        }
    }
}
