/*
 * Decides whether a scanned waybill number may be used at the current station and, on rejection,
 * writes the reason into refMessage. IsNorrarelWaybillNo skips all checks when isCheck is false,
 * rejects one blocked prefix and sends numbers starting with YT to StartWithYt. A number with no
 * matching special-bill entry is accepted only when BigNumBarCode finds it. Remaining numbers are
 * matched to a scan rule through GetScanResultInfo, whose EncryptId selects the key that decodes
 * 18-character numbers to a station code. Some 12-character numbers are instead verified by their
 * check character, and all lookups go through CommonDataService and OrgDataService, with no state
 * kept between calls.
 */
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Utility;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Mdm.Client;

namespace NORRAREL.SubSystem.Mdm.Service
{
    /// <summary>
    /// 单号验证旧
    /// </summary>
    public class WaybillCheck 
    {
        /// <summary>
        /// Each read builds a new instance; the class has no fields, so instances are
        /// interchangeable.
        /// </summary>
        public static WaybillCheck Instance
        {
            get
            {
                return new WaybillCheck();
            }
        }

        /// <summary>
        /// YT前缀单号判断
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <param name="refMessage"></param>
        /// <returns></returns>
        private bool StartWithYt(string waybillNo, ref string refMessage)
        {
            // A rule that matched but has no ThirdRuleId rejects the number at once; when no rule
            // matches, the key stays empty and the check goes on.
            var scanResult = GetScanResultInfo(waybillNo);//获取条码信息
            if (scanResult != null)
            {
                if (string.IsNullOrEmpty(scanResult.ThirdRuleId))
                {
                    refMessage = "加密因子不完整，请检查本地库数据！";
                    return false;
                }
            }

            var encryRuleList = CommonDataService.FindEncryptRule();
            string encryKey = string.Empty;
            if (encryRuleList != null && encryRuleList.Count > 0)
            {
                // The loop does not stop at the first hit, so if several encryption rules share
                // the Id, the last one's key is used.
                foreach (var encryRule in encryRuleList)
                {
                    if (scanResult != null && encryRule.Id == scanResult.EncryptId)
                    {
                        encryKey = encryRule.EncryptKey;
                    }
                }
            }

            // The number and the selected key go to DecodeUtil.checkYtWaybill, and only a false
            // result sets the rejection text.
            var result = DecodeUtil.checkYtWaybill(waybillNo, encryKey);
            if (!result)
            {
                refMessage = "非示例快递有效面单，请重新登陆尊者！";
            }
            return result;
        }

        /// <summary>
        /// 超大型条码验证
        /// </summary>
        /// <param name="waybillNo">单号</param>
        /// <param name="isCheck">是否验证单号</param>
        ///<param name="checkMateriel">只验证本网点物料</param>
        /// <param name="stationCode">本站编码</param>
        /// <param name="refMessage">单号不存在提示信息</param>
        /// <returns></returns>
        public bool IsNorrarelWaybillNo(string waybillNo, bool isCheck, bool checkMateriel, string stationCode, ref string refMessage)
        {
            // Any exception from the lookups or parsing below ends in the catch, which reports it
            // and returns false.
            try
            {
                if (!isCheck)
                {
                    return true;
                }

                // Both prefix tests upper-case the number first, so "yt1332..." is blocked too.
                // The YT1332 test must stay before the YT test, or those numbers would go to
                // StartWithYt instead.
                if (waybillNo.ToUpper().StartsWith("YT1332"))
                {
                    refMessage = "非法面单，禁止扫描!";
                    return false;
                }

                if (waybillNo.ToUpper().StartsWith("YT"))
                {
                    return StartWithYt(waybillNo, ref refMessage);
                }

                // A number that matches no special-bill entry is accepted only if BigNumBarCode
                // finds it; a number that does match an entry skips this and goes through the
                // rule-based checks below.
                if (!SpecialBillNotCheck(waybillNo))
                {
                    var big = BigNumBarCode(waybillNo);
                    if (!big)
                    {
                        refMessage = "非示例快递有效面单，请重新登陆尊者！";
                    }
                    return big;
                }

                // Same rule lookup as in StartWithYt: a matched rule without a ThirdRuleId is
                // rejected.
                var scanResult = GetScanResultInfo(waybillNo);//获取条码信息
                if (scanResult != null)
                {
                    if (string.IsNullOrEmpty(scanResult.ThirdRuleId))
                    {
                        refMessage = "加密因子不完整，请检查本地库数据！";
                        return false;
                    }
                }

                #region 加密因子查询
                var thirdRuleInfoList = CommonDataService.FindEncryptRule();//查询第三方加密因子

                string encryKey = string.Empty;

                if (thirdRuleInfoList != null && thirdRuleInfoList.Count > 0)
                {
                    foreach (var encryRule in thirdRuleInfoList)
                    {
                        if (scanResult != null && encryRule.Id == scanResult.EncryptId)
                        {
                            encryKey = encryRule.EncryptKey;
                        }
                    }
                }

                #endregion

                #region 18位单号判断

                // Eighteen-character numbers need an encryption key. The decoded station code is
                // accepted when it equals stationCode; otherwise IsNorrarelStationByCode decides.
                if (waybillNo.Length == 18)
                {
                    if (string.IsNullOrEmpty(encryKey))
                    {
                        refMessage = "加密因子不存在！请联系000-00000000！";
                        return false;
                    }

                    var decryptStationCode = DecodeUtil.DecodeEighteen(waybillNo, encryKey);

                    if (decryptStationCode == stationCode)
                    {
                        return true;
                    }

                    if (IsNorrarelStationByCode(stationCode, decryptStationCode, checkMateriel,ref refMessage))
                    {
                        return true;
                    }
                    else
                    {
                        // This message replaces any text IsNorrarelStationByCode wrote and names
                        // the decoded station.
                        refMessage = "该单号属于{" + decryptStationCode + "}网点，非本网点物料，请换单！强行发出将按面单串用制度处罚！";
                        return false;
                    }
                }
                #endregion

                #region 12位单号
                // For 12 characters starting with "8", the body is every character but the last.
                // For "DD", it is the characters after "DD" up to the last one, so "DD1234567895"
                // yields body "123456789" and check character "5".
                if (waybillNo.Length == 12)
                {
                    if (waybillNo.StartsWith("8") || waybillNo.StartsWith("DD"))
                    {
                        var strBillNo = string.Empty;
                        if (waybillNo.StartsWith("8"))
                        {
                            strBillNo = waybillNo.Substring(0, waybillNo.Length - 1);
                        }
                        if (waybillNo.StartsWith("DD"))
                        {
                            strBillNo = waybillNo.Substring(2, waybillNo.Length - 3);
                        }

                        // long.Parse throws on a non-digit body, which the catch turns into a
                        // false result. The number passes only when the encrypted body, as text,
                        // equals its last character.
                        var oldBill = DecodeUtil.EncryptNORRAREL(long.Parse(strBillNo));
                        if (oldBill.ToString() == waybillNo.Substring(waybillNo.Length - 1, 1))
                        {
                            return true;
                        }
                        refMessage = "非示例快递有效面单，请重新登陆尊者！";
                        return false;
                    }
                }

                #endregion

                // Lengths other than 18 and 12, and 12-character numbers starting with neither "8"
                // nor "DD", are accepted here.
                return true;
            }
            catch (System.Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return false;
            }
        }

        /// <summary>
        /// 判断单号是否属于网点
        /// </summary>
        /// <param name="stationCode"></param>
        /// <param name="decryptStationCode"></param>
        /// <param name="checkMateriel"></param>
        /// <param name="refMessage"></param>
        /// <returns></returns>
        public bool IsNorrarelStationByCode(string stationCode, string decryptStationCode, bool checkMateriel, ref string refMessage)
        {
            // With checkMateriel set, stationCode must have an organisation name, and its first
            // site binding must list decryptStationCode among the '|'-separated codes in
            // ReWholeOrgCode; "A01|B02" accepts "B02".
            if (checkMateriel)
            {
                //是否为网点code
                var name = OrgDataService.FindOrgName(stationCode);//通过Code查询网点名称
                if (string.IsNullOrEmpty(name))
                {
                    return false;
                }

                var webSiteRelationBindings = CommonDataService.FindWebSiteRelationBindingInfoList(stationCode);

                if (webSiteRelationBindings != null && webSiteRelationBindings.Count > 0)
                {
                    // Only the first binding record is consulted; the rest of the list is ignored.
                    var wholeCodes = webSiteRelationBindings[0].ReWholeOrgCode.Split('|');

                    if (wholeCodes.Any(arg => arg == decryptStationCode))
                    {
                        return true;
                    }
                    refMessage = "绑定关系不存在，请重新联系000-00000000";
                    return false;
                }

                refMessage = "非本网点有效面单，请检查！";

                return false;
            }
            else
            {
                // Without checkMateriel, only stationCode is checked for a known organisation
                // name, and decryptStationCode plays no part.
                var name = OrgDataService.FindOrgName(stationCode);//通过Code查询网点名称
                if (!string.IsNullOrEmpty(name))
                {
                    return true;
                }
                else
                {
                    refMessage = "非示例快递有效面单，请重新登陆尊者！";
                    return false;
                }
            }

        }

        /// <summary>
        /// 判断是否为特殊不做验证面单
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        public bool SpecialBillNotCheck(string waybillNo)
        {
            // Returns true when some special-bill record has the same length as the number and a
            // prefix it starts with; an empty or missing list gives false.
            var noNeedCheckBills = CommonDataService.FindSpecialBill();
            if (noNeedCheckBills == null || noNeedCheckBills.Count == 0)
            {
                return false;
            }

            foreach (var noNeedCheckBill in noNeedCheckBills)
            {
                if (waybillNo.Length == noNeedCheckBill.WaybillLength && waybillNo.StartsWith(noNeedCheckBill.Prefix))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 判断特殊大面单
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        public bool BigNumBarCode(string waybillNo)
        {
            // Any record returned for the number counts as a hit; which records match is decided
            // inside CommonDataService.FindBigMaterial.
            var bigMaterials = CommonDataService.FindBigMaterial(waybillNo);

            if (bigMaterials != null && bigMaterials.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 返回扫描码的结果
        /// </summary>
        /// <param name="barCode"></param>
        /// <returns></returns>
        public ScanResultInfo GetScanResultInfo(string barCode)
        {
            // Reloads every third-party scan rule on each call and hands them to a fresh
            // ScanCodeService.
            ScanCodeService scanService = new ScanCodeService();
            var thirds = CommonDataService.FindThirdScanRule();
            return scanService.CheckCode(barCode, thirds);

        }

    }
}
