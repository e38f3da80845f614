/*
 * Answers three pickup questions from master data: whether a destination station has stopped
 * sending, whether the EXP_TAKING_FORBIDDEN_FLG business rule forbids pickup, and whether a given
 * material may be picked up. The first two return true when pickup is blocked, while
 * CheckMaterialCanTaking returns true when it is allowed.
 */
using System;
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Service
{
    /// <summary>
    /// 判断揽件时,目的网点,出发网点业务流程限制
    /// </summary>
    public class IsCanNotTaking
    {
        /// <summary>
        /// 机构异常
        /// true:异常,false：可以发
        /// </summary>
        /// <returns></returns>
        public static bool DesOrgIsAbnormal(string stationCode)
        {
            StationInfo orgInfo = OrgDataService.FindOrgByCode(stationCode);
            // True only when IsStopSend is exactly the text Y.
            return orgInfo.IsStopSend == "Y";
        }
        /// <summary>
        /// 揽件机构是否异常
        /// true:异常 false:正常
        /// </summary>
        /// <returns></returns>
        public static bool TakingOrgIsAbnormal()
        {
            Dictionary<string, OrgBusinessRuleInfo> Rules = CommonDataService.FindOrgBusinessRuleByKeys(new string[]{
             "EXP_TAKING_FORBIDDEN_FLG"});
            // A missing rule counts as normal. A present rule blocks pickup only when its value is
            // exactly true, compared case-sensitively.
            if (!Rules.ContainsKey("EXP_TAKING_FORBIDDEN_FLG"))
            {
                return false;
            }
            return Rules["EXP_TAKING_FORBIDDEN_FLG"].Value == "true";

        }
        /// <summary>
        /// 验证是否可以揽件
        /// </summary>
        /// <param name="materialCode"></param>
        /// <returns></returns>
        public static bool CheckMaterialCanTaking(string materialCode)
        {
            OrgBusinessRuleInfo info = CommonDataService.FindOrgBusinessRuleByKeyAndMeterialCode("EXP_TAKING_FORBIDDEN_FLG", materialCode);
            // No rule for the material means pickup is allowed. Otherwise the value is compared
            // ignoring case, and only true forbids pickup.
            if (info == null)
                return true;
            return info.Value.ToLower() != "true";

        }
    }
}
