/*
 * Checks and classifies scanned barcodes against scan rules from CommonDataService, which are
 * cached in a static list. BarcodeList loads the rules lazily and orders them: rules with a prefix
 * come first, longest prefix first, then the rules without one. Every lookup walks that list in
 * order, so the first matching rule wins. Vaildate maps a requested BarCodeType to one or more
 * rule codes and asks IsMeetRules whether any rule with that code accepts the barcode.
 * GetBarCodeType and GetBarCodeTypeSmall work the other way: GetParentsCode finds the first
 * matching rule and its code is mapped to a BarCodeType. Reset empties the cache so the next
 * access reloads it.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Service
{
    /// <summary>
    /// 扫描单号类
    /// </summary>
    public static class BarcodeHelper
    {

        /// <summary>
        /// 规则字段
        /// </summary>
        public static IList<ScanRuleInfo> barcodeList;
       
        /// <summary>
        /// 获取规则字段
        /// </summary>
        public static IList<ScanRuleInfo> BarcodeList
        {
            // Lazy loader for the rule cache; the backing field is public as well, so it can also
            // be set directly, and Reset nulls it to force a reload on the next read.
            get
            {
                // The list is reloaded when nothing is cached and also when it holds exactly one
                // rule; any other count, including zero, is returned as it stands.
                if (barcodeList == null || barcodeList.Count == 1)
                {
                    // Rules with a non-empty prefix go into this list for sorting; rules with a
                    // null or empty prefix go into the second list and are later appended
                    // unsorted, in service order, so they are always tried last.
                    List<ScanRuleInfo> scanRuleInfoList = new List<ScanRuleInfo>();
                    List<ScanRuleInfo> scanRuleInfoListTwo = new List<ScanRuleInfo>();
                    try
                    {
                        IList<ScanRuleInfo> infos = CommonDataService.FindScanRole();
                        foreach (ScanRuleInfo info in infos)
                        {
                            if (!string.IsNullOrEmpty(info.Prefix))
                            {
                                scanRuleInfoList.Add(info);
                            }
                            else
                            {
                                scanRuleInfoListTwo.Add(info);
                            }
                        }
                        // Sort reorders the prefix list in place and returns that same list; the
                        // prefix-less rules are added to its end before it becomes the cache.
                        IList<ScanRuleInfo> sorted = Sort(scanRuleInfoList);
                        foreach (ScanRuleInfo info in scanRuleInfoListTwo)
                        {
                            sorted.Add(info);
                        }
                        barcodeList = sorted;
                    }
                    catch (Exception ex)
                    {
                        // On a load failure the exception goes to ExceptionHelper and whatever was
                        // cached before is returned, which may be null; every caller in this class
                        // checks for null and for an empty list.
                        ExceptionHelper.HandleException(ex, PolicyEmnu.UserExperience);
                        return barcodeList;
                    }

                }
                return barcodeList;
            }
        }
        /// <summary>
        /// 根据前缀的长度排序
        /// </summary>
        /// <param name="barcodeRoleInfoList"></param>
        /// <returns></returns>
        public static IList<ScanRuleInfo> Sort(IList<ScanRuleInfo> barcodeRoleInfoList)
        {
            // Bubble sort, descending by prefix length: each inner pass carries the longest
            // remaining prefix from the end down to index i. Example: prefixes D, DD, CAE become
            // CAE, DD, D, so a scan starting with DD is tried against the DD rule before the D
            // rule. Lists of zero or one entry come back untouched.
            if (barcodeRoleInfoList.Count > 1)
            {
                for (int i = 0; i <= barcodeRoleInfoList.Count - 1; i++)
                {
                    for (int j = barcodeRoleInfoList.Count - 1; j > i; j--)
                    {
                        // A null prefix makes this lifted comparison false, so such an entry is
                        // never swapped. Equal lengths are not swapped either, so rules with
                        // prefixes of the same length keep their relative order.
                        if (barcodeRoleInfoList[j - 1].Prefix?.Length < barcodeRoleInfoList[j].Prefix?.Length)
                        {
                            ScanRuleInfo TempCC = default(ScanRuleInfo);
                            TempCC = barcodeRoleInfoList[j - 1];
                            barcodeRoleInfoList[j - 1] = barcodeRoleInfoList[j];
                            barcodeRoleInfoList[j] = TempCC;
                        }
                    }
                }
            }
            return barcodeRoleInfoList;
        }
        /// <summary>
        /// 验证输入的运单号是否符合规则
        /// </summary>
        /// <param name="barcode">输入的运单号</param>
        /// <param name="barCodeType">要验证的运单号类型</param>
        /// <returns></returns>
        public static bool Vaildate(string barcode, BarCodeType barCodeType, ref string error)
        {
            // error is set only on failure; on success it is left as the caller passed it.
            if (string.IsNullOrEmpty(barcode))
            {
                error = "请输入运单号";
                return false;
            }
            // This one fixed literal is accepted as valid without any rule being checked.
            if (string.Equals(barcode, "**********"))
            {
                return true;
            }
            // Any rule mismatch gets the same format error text, whatever type was asked for.
            if (!Vaildate(barcode, barCodeType))
            {
                error = "运单号格式错误";
                return false;
            }
            return true;
        }
        /// <summary>
        /// 验证输入的运单号是否符合规则
        /// </summary>
        /// <param name="barcode">输入的运单号</param>
        /// <param name="barCodeType">要验证的运单号类型</param>
        /// <returns></returns>
        public static bool Vaildate(string barcode, BarCodeType barCodeType)
        {
            // Anything containing characters other than ASCII letters and digits is rejected
            // before any rule is looked at. barcode must not be null here, because Regex.IsMatch
            // throws on null input.
            Regex CharsRegex = new Regex("^[A-Za-z0-9]+$");
            if (!CharsRegex.IsMatch(barcode))
                return false;
            // Upper-casing lets rules whose character type requires capitals accept scans typed in
            // lower case, and makes the prefix comparison ignore case on the scan's side.
            if (!string.IsNullOrEmpty(barcode))
            {
                //进行验证的时候将字母字符全部换成大写的。
                barcode = barcode.ToUpper();
            }
            string ruleCode = string.Empty;
            switch (barCodeType)
            {
                // BillCode accepts a match on any of three rule codes and returns directly. Every
                // other type maps to a single rule code and goes on to the shared loop below.
                case BarCodeType.BillCode:
                    //匹配正常运单号，包括同行转寄单、同城派送转单。
                    if (BarcodeList != null && BarcodeList.Count > 0)
                    {
                        foreach (ScanRuleInfo rule in BarcodeList)
                        {
                            if (rule.Code == "CODE0019" || //通用运单
                                rule.Code == "CODE0001" || //运单
                                rule.Code == "CODE0027") //同行/同城单
                            {
                                if (IsMeetRules(rule, barcode))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                    return false;
                case BarCodeType.DBillCode:
                    ruleCode = "CODE0001";//运单
                    break;
                case BarCodeType.Bag:
                    ruleCode = "CODE0002";//集包袋
                    break;
                case BarCodeType.Cage:
                    ruleCode = "CODE0003";//笼车
                    break;
                case BarCodeType.Car:
                    ruleCode = "CODE0004";//车辆
                    break;
                case BarCodeType.Seal:
                    ruleCode = "CODE0020";//封条
                    break;
                case BarCodeType.Station:
                    ruleCode = "CODE0010";//网点
                    break;
                case BarCodeType.Employee:
                    ruleCode = "CODE0012";//员工工号
                    break;
                case BarCodeType.Customer:
                    ruleCode = "CODE0011";//客户编号
                    break;
                case BarCodeType.LineNo:
                    ruleCode = "CODE0021";//路由条码
                    break;
                case BarCodeType.Driver:
                    ruleCode = "CODE0025";//司机条码
                    break;
                case BarCodeType.SignatureCode:
                    ruleCode = "CODE0019";//签名单
                    break;
                // UnKnow skips validation and returns true; any type not listed above is checked
                // as CODE0001.
                default:
                    if (BarCodeType.UnKnow == barCodeType)
                        return true;
                    else
                        ruleCode = "CODE0001";//运单
                    break;
            }
            // Several rules can share one code, with different prefixes or lengths; the barcode
            // passes if any of them accepts it. With no rules loaded the result is false.
            if (BarcodeList != null && BarcodeList.Count > 0)
            {
                foreach (ScanRuleInfo rule in BarcodeList)
                {
                    if (rule.Code == ruleCode)
                    {
                        if (IsMeetRules(rule, barcode))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 应扫描的是否符合规定
        /// </summary>
        /// <param name="barcodeRoleInfo"></param>
        /// <param name="barcode"></param>
        /// <returns></returns>
        public static bool IsMeetRules(ScanRuleInfo barcodeRoleInfo, string barcode)
        {
            // A null scan gives false, so GetBarCodeType passes null through to UnKnow instead of
            // failing.
            if (barcode == null) return false;
            // The length must equal the rule's ScanLength exactly, with the prefix counted in.
            if (barcode.Length == barcodeRoleInfo.ScanLength)
            {
                // Rules without a prefix require all digits, whatever their CharType says.
                if (string.IsNullOrEmpty(barcodeRoleInfo.Prefix))
                {
                    Regex CharsRegex = new Regex("^[0-9]+$");
                    if (!CharsRegex.IsMatch(barcode.Substring(0)))
                        return false;
                    return true;
                }
                else
                {
                    // FilterBarcode strips as many leading characters as the prefix is long
                    // without comparing them, so the case-sensitive StartsWith check below is what
                    // confirms the prefix. Example: prefix D, ScanLength 13, CharType 1.
                    // D123456789012 has 13 characters, its tail 123456789012 is all digits, and it
                    // starts with D, so it matches.
                    if (FilterBarcode(barcodeRoleInfo, barcode))
                    {
                        if (barcode.StartsWith(barcodeRoleInfo.Prefix ?? ""))
                            return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 是否符合正则规则
        /// </summary>
        /// <param name="barcodeRoleInfo"></param>
        /// <param name="barcode"></param>
        /// <returns></returns>
        public static bool FilterBarcode(ScanRuleInfo barcodeRoleInfo, string barcode)
        {
            // Only the part after the prefix is matched against the character class.
            if (!string.IsNullOrEmpty(barcodeRoleInfo.Prefix))
            {
                barcode = barcode.Remove(0, barcodeRoleInfo.Prefix.Length);
            }
            // CharType is converted to text and mapped to an anchored pattern, so every remaining
            // character must belong to the class and at least one must remain.
            Regex CharsRegex = new Regex(ScanRuleCharTypeExpression(barcodeRoleInfo.CharType.ToString()));
            if (CharsRegex.IsMatch(barcode))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 扫描规则验证类型所对应的正则表达式
        /// </summary>
        /// <param name="charType"></param>
        /// <returns></returns>
        public static string ScanRuleCharTypeExpression(string charType)
        {

            // Default for null, empty or unknown types: ASCII letters and digits of either case.
            string rule = "^[A-Za-z0-9]+$";
            if (!string.IsNullOrEmpty(charType))
            {
                // Types 0 and 1 both mean digits only. Type 0 is set by this separate if, and the
                // else-if chain below leaves its pattern unchanged. Type 2 allows capitals only,
                // and type 3 allows capitals and digits.
                if (charType.Equals("0"))//纯数字
                {
                    rule = "^[0-9]+$";
                }
                if (charType.Equals("1"))//纯数字
                {
                    rule = "^[0-9]+$";
                }
                else if (charType.Equals("2"))//大写
                {
                    rule = "^[A-Z]+$";
                }
                else if (charType.Equals("3"))//大写数字
                {
                    rule = "^[A-Z0-9]+$";
                }
            }
            return rule;
        }
        /// <summary>
        /// 获取上级单品号
        /// </summary>
        /// <param name="barcode"></param>
        /// <returns></returns>
        public static ScanRuleInfo GetParentsCode(string barcode)
        {
            // Returns the first rule in cache order that accepts the barcode, so longer prefixes
            // win over shorter ones and prefix-less rules come last. It returns null when nothing
            // matches or no rules are loaded. Any case folding is left to the caller.
            if (BarcodeList != null && BarcodeList.Count > 0)
            {
                foreach (ScanRuleInfo rule in BarcodeList)
                {
                    if (IsMeetRules(rule, barcode))
                    {
                        return rule;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 修改后的serch方法
        /// 按照当前运单号长度存储保存
        /// 及根据实际运单号查询规则
        /// </summary>
        /// <param name="barcode"></param>
        /// <returns></returns>
        public static BarCodeType GetBarCodeTypeSmall(string barcode)
        {
            if (string.IsNullOrEmpty(barcode))
            {
                return BarCodeType.UnKnow;
            }
            // The R02 test is case-sensitive and runs before upper-casing. A match drops the first
            // four characters (R02 and the one after it) and trims surrounding whitespace.
            if (barcode.StartsWith("R02"))
            {
                //去掉多余的前缀
                if (barcode.Length < 4)
                {
                    return BarCodeType.UnKnow;
                }
                barcode = barcode.Substring(4).Trim();
            }
            ScanRuleInfo ruleInfo = GetParentsCode(barcode.ToUpper());
            if (null == ruleInfo)
            {
                return BarCodeType.UnKnow;
            }
            string code = ruleInfo.Code;
            // This mapping differs from GetBarCodeType: here CODE0019 becomes SignatureCode,
            // CODE0027 becomes SameCategory, a CODE0001 rule with prefix CAE becomes MhBillCode,
            // and many more codes get their own types.
            switch (code)
            {
                case "CODE0001":
                    // The branch is chosen by the matched rule's prefix, not by the scan text. D,
                    // DD and any prefix starting with YTD give DBillCode; every other prefix, or
                    // none, gives BillCode.
                    switch (ruleInfo.Prefix)
                    {
                        case "D":
                            return BarCodeType.DBillCode;
                        case "DD":
                            return BarCodeType.DBillCode;
                        case "CAE":
                            return BarCodeType.MhBillCode;
                        default:
                            if (!string.IsNullOrWhiteSpace(ruleInfo.Prefix) && ruleInfo.Prefix.StartsWith("YTD"))
                            {
                                return BarCodeType.DBillCode;
                            }
                            return BarCodeType.BillCode;
                    }
                case "CODE0019"://签名单
                    return BarCodeType.SignatureCode;
                case "CODE0002"://集包袋
                    return BarCodeType.Bag;
                case "CODE0003"://笼车
                    return BarCodeType.Cage;
                case "CODE0004"://车辆
                    return BarCodeType.Car;
                case "CODE0005"://服务类型条码
                    return BarCodeType.ServiceBarcode;
                case "CODE0006"://报价类型条码
                    return BarCodeType.ExpressTypeBarcode;
                case "CODE0007"://配送时限类型条码
                    return BarCodeType.DeliverTimeBarcode;
                case "CODE0009"://业务类别类型条码
                    return BarCodeType.BusinessTypeBarcode;
                case "CODE0010"://网点
                    return BarCodeType.Station;
                case "CODE0011"://客户编号
                    return BarCodeType.Customer;
                case "CODE0012"://员工工号
                    return BarCodeType.Employee;
                case "CODE0013"://金额条码
                    return BarCodeType.MoneyBarcode;
                case "CODE0014"://状态条码
                    return BarCodeType.ExpressStatus;
                case "CODE0015"://费用结算方式条码
                    return BarCodeType.SettleBarcode;
                case "CODE0017"://运输方式条码
                    return BarCodeType.Transport;
                case "CODE0018"://车辆信息
                    return BarCodeType.CarInfoCode;
                case "CODE0020"://封条
                    return BarCodeType.Seal;
                case "CODE0021"://路由条码
                    return BarCodeType.LineNo;
                case "CODE0022"://始发部门班次号验证
                    return BarCodeType.FrequencyNo;
                case "CODE0024"://部门要车出车时段
                    return BarCodeType.SalesTimeType;
                case "CODE0025"://司机码
                    return BarCodeType.Driver;
                case "CODE0026"://线路编号
                    return BarCodeType.OpFrequencyNo;
                case "CODE0027"://同行/同城单
                    return BarCodeType.SameCategory;
                case "CODE0028"://货款（商品品类）
                    return BarCodeType.GoodsLoan;
                case "CODE0029"://承运商
                    return BarCodeType.Carrier;
                default:
                    return BarCodeType.UnKnow;
            }

        }

        #region 方法

        /// <summary>
        /// 二维码使用的 条码类型 就不一样了，增值后的同行单和同城单， 同城单在外面的会，给人的现象是运单被识别同城单了
        /// 实际不是的 
        /// </summary>
        /// <param name="barcode"></param>
        /// <returns></returns>
        public static BarCodeType GetBarCodeType(string barcode)
        {
            // Null or empty input is left as it is; null then fails every rule and gives UnKnow.
            if (!string.IsNullOrEmpty(barcode))
            {
                //进行验证的时候将字母字符全部换成大写的。
                barcode = barcode.ToUpper();
            }
            ScanRuleInfo ruleInfo = GetParentsCode(barcode);
            if (null == ruleInfo)
            {
                return BarCodeType.UnKnow;
            }
            string code = ruleInfo.Code;
            // In this mapping CODE0019 counts as a plain BillCode and CODE0027 as MhBillCode.
            // Codes not listed, such as CODE0005, give UnKnow.
            switch (code)
            {
                case "CODE0001"://通用单
                    // D, DD and prefixes starting with YTD give DBillCode; unlike
                    // GetBarCodeTypeSmall, a CAE prefix stays BillCode.
                    switch (ruleInfo.Prefix)
                    {
                        case "D":
                            return BarCodeType.DBillCode;
                        case "DD":
                            return BarCodeType.DBillCode;
                        default:
                            if (!string.IsNullOrWhiteSpace(ruleInfo.Prefix) && ruleInfo.Prefix.StartsWith("YTD"))
                            {
                                return BarCodeType.DBillCode;
                            }
                            return BarCodeType.BillCode;
                    }
                case "CODE0027"://特殊书单
                    return BarCodeType.MhBillCode;
                case "CODE0019":
                    return BarCodeType.BillCode;
                case "CODE0002"://集包袋
                    return BarCodeType.Bag;
                case "CODE0003"://笼车
                    return BarCodeType.Cage;
                case "CODE0004"://车辆
                    return BarCodeType.Car;
                case "CODE0020"://封条
                    return BarCodeType.Seal;
                case "CODE0010"://网点
                    return BarCodeType.Station;
                case "CODE0011"://客户编号
                    return BarCodeType.Customer;
                case "CODE0012"://员工工号
                    return BarCodeType.Employee;

                case "CODE0021"://路由条码
                    return BarCodeType.LineNo;
                case "CODE0025"://司机码
                    return BarCodeType.Driver;
                case "CODE0018"://车辆信息码
                    return BarCodeType.CarInfoCode;
                default:
                    return BarCodeType.UnKnow;
            }
        }

        /// <summary>
        /// 刷新清除Service层数据
        /// </summary>
        public static void Reset()
        {
            // The next read of BarcodeList fetches and sorts the rules again from the service.
            barcodeList = null;
        }
        #endregion
    }
}
