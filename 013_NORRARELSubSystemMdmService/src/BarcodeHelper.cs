/*
 * Loads the scan rules once through CommonDataService.FindScanRole and caches them in a shared
 * static list. Rules with a prefix are sorted longest prefix first, and rules without a prefix
 * follow them. Validation checks a scanned code against the rule codes tied to the requested
 * BarCodeType. Classification takes the first rule in list order that the code satisfies and maps
 * its Code, and for CODE0001 also its Prefix, to a BarCodeType. Every rule test goes through
 * IsMeetRules, which checks exact length, the prefix and the character class of the part after the
 * prefix. Reset clears the cache so that the next read of BarcodeList loads the rules again.
 */
using System;
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Mdm.Client;
using System.Text.RegularExpressions;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Client.CoreManager;
namespace NORRAREL.SubSystem.Mdm.Service
{
    public static class BarcodeHelper
    {
        /// <summary>
        /// Shared cache behind BarcodeList. It is public and static, so any caller can replace or
        /// clear it. It stays null until the first load succeeds, and again after Reset.
        /// </summary>
        public static IList<ScanRuleInfo> barcodeList;

        /// <summary>
        /// 扫描规则表 所有有前缀的都排在前面，这样就能够优先匹配
        /// </summary>
        public static IList<ScanRuleInfo> BarcodeList
        {
            get
            {
                // The list is rebuilt when it has never been loaded or when it holds exactly one
                // rule. Any other count, including zero, is returned as cached without reloading.
                if (barcodeList==null|| barcodeList.Count==1)
                {
                    List<ScanRuleInfo> listYes = new List<ScanRuleInfo>();
                    List<ScanRuleInfo> listNo = new List<ScanRuleInfo>();
                    try
                    {

                        // The loop splits the loaded rules by whether Prefix is empty, so that
                        // only the prefixed ones are sorted and they end up ahead of the rest.
                        IList<ScanRuleInfo> list = CommonDataService.FindScanRole();
                        foreach (var item in list)
                        {
                            if (!string.IsNullOrEmpty(item.Prefix))
                            {
                                listYes.Add(item);
                            }
                            else
                            {
                                listNo.Add(item);
                            }
                        }
                        // Sort reorders listYes in place and returns the same instance, and the
                        // prefix-less rules are appended after it in load order before it becomes
                        // the cache. The order matters because GetParentsCode returns
                        // the first rule that matches: with prefixes D and DD, a code starting
                        // with DD meets the DD rule first.
                        IList<ScanRuleInfo> sorted = Sort(listYes);
                        foreach (var item in listNo)
                        {
                            sorted.Add(item);
                        }
                        barcodeList = sorted;
                          
                    }
                    catch (Exception ex)
                    { 
                        // On failure the exception goes to the UI exception policy, and whatever
                        // the cache holds at that point is returned. This may still be null, which
                        // is why every reader checks BarcodeList for null before use.
                        ExceptionHelper.HandleException(ex, PolicyEmnu.UIPolicy);
                        return barcodeList;
                    }
                }
                return barcodeList;
            }
        }

        /// <summary>
        /// 前缀排序 大的放到前面
        /// </summary>
        /// <param name="barcodeRoleInfoList"></param>
        /// <returns></returns>
        public static IList<ScanRuleInfo> Sort(IList<ScanRuleInfo> barcodeRoleInfoList)
        {
            // Bubble sort by prefix length, longest first, done in place on the given list. A swap
            // happens only when the earlier prefix is strictly shorter, so equal lengths keep
            // their load order, and a null Prefix makes the lifted comparison false and never
            // triggers a swap. Example with prefixes D, YTD, DD: the first pass swaps D and YTD,
            // giving YTD, D, DD, and the second pass swaps D and DD, giving YTD, DD, D.
            if (barcodeRoleInfoList.Count>1)
            {
                for (int i = 0; i <= barcodeRoleInfoList.Count-1; i++)
                {
                    for (int j = barcodeRoleInfoList.Count - 1; j > i; j--)
                    {
                        if (barcodeRoleInfoList[j - 1].Prefix?.Length < barcodeRoleInfoList[j].Prefix?.Length)
                        {
                            ScanRuleInfo tempinfo = barcodeRoleInfoList[j - 1];
                            barcodeRoleInfoList[j - 1] = barcodeRoleInfoList[j];
                            barcodeRoleInfoList[j] = tempinfo;
                        }
                    }
                }
            }
            return barcodeRoleInfoList; 
        }

        /// <summary>
        /// 条码验证
        /// </summary>
        /// <param name="barcode">条码</param>
        /// <param name="barCodeType">输入格式限制</param>
        /// <param name="error">输出错误</param>
        /// <returns>是否验证通过</returns>
        public static bool Vaildate(string barcode, BarCodeType barCodeType, ref string error)
        {
            // Empty input gets its own message instead of the generic format error. It has to be
            // caught here because the two-argument overload runs a regex on the value, and
            // Regex.IsMatch does not accept null.
            if (string.IsNullOrEmpty(barcode))
            {
                error = "请输入运单号";
                return false;
            }

            // This exact literal passes without any rule check.
            if (barcode == "**********")
            {
                return true;
            }
                
            // Every other code goes through the rule-based check, and only a failure there sets
            // the format error message.
            if (!Vaildate(barcode, barCodeType))
            {
                error = "运单号格式错误";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 条码验证(重载)
        /// </summary>
        /// <param name="barcode">条码</param>
        /// <param name="barCodeType">输入格式限制</param>
        /// <returns>是否验证通过</returns>
        public static bool Vaildate(string barcode, BarCodeType barCodeType)
        {
            // A first gate that rejects anything other than ASCII letters and digits, including
            // spaces and separators, before any rule is consulted. A null barcode reaching this
            // line makes IsMatch throw.
            string expression = "^[A-Za-z0-9]+$";

            Regex regex = new Regex(expression);
            if (!regex.IsMatch(barcode))
            {
                return false;
            }

            // Uppercasing lets lowercase scans meet rules whose prefixes or character classes are
            // uppercase only, such as CharType 2 or 3.
            if (!string.IsNullOrEmpty(barcode))
                barcode = barcode.ToUpper();

            string code;
            switch (barCodeType)
            {
                // This type accepts a code that meets any rule whose Code is CODE0019, CODE0001 or
                // CODE0027, trying them in BarcodeList order. It returns directly instead of
                // falling through to the single-code lookup below.
                case BarCodeType.运单号:
                    if (BarcodeList != null && BarcodeList.Count > 0)
                    {
                        foreach (var item in BarcodeList)
                        {
                            if (item.Code == "CODE0019" || item.Code == "CODE0001" || item.Code == "CODE0027")
                            {
                                if (IsMeetRules(item, barcode))
                                {
                                    return true;
                                }
                             }
                        }
                    }
                    return false;
                case BarCodeType.快件号: 
                    code = "CODE0001";
                    break;
                case BarCodeType.票据号: 
                    code = "CODE0002";
                    break;
                case BarCodeType.袋号: 
                    code = "CODE0003";
                    break;
                case BarCodeType.集包地标识: 
                    code = "CODE0004";
                    break;
                case BarCodeType.通用码: 
                    code = "CODE0020";
                    break;
                case BarCodeType.合包码: 
                    code = "CODE0010";
                    break;
                case BarCodeType.加ШBUS码: 
                    code = "CODE0012";
                    break;
                case BarCodeType.加ШBAG码: 
                    code = "CODE0011";
                    break;
                case BarCodeType.行包号: 
                    code = "CODE0021";
                    break;
                case BarCodeType.交接单号: 
                    code = "CODE0025";
                    break;
                case BarCodeType.煤炭件号: 
                    code = "CODE0019";
                    break;
                // This type skips the rule table and accepts any code that passed the alphanumeric
                // gate.
                case BarCodeType.输入条码:
                    return true;
                // Types without a case are checked against CODE0001 rules.
                default:
                    code = "CODE0001";
                    break;
            }
            // Several rules may share one Code, for example with different prefixes or lengths,
            // and the code passes if any one of them accepts it.
            if (BarcodeList != null && BarcodeList.Count > 0)
            {
                foreach (var item in BarcodeList)
                {
                    if (item.Code == code)
                    {
                        if (IsMeetRules(item, barcode))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Tests one rule. The length must equal ScanLength exactly. A rule without a prefix
        /// accepts digits only, whatever its CharType. A rule with a prefix needs the code to start
        /// with that prefix and the rest to fit the CharType class. Example: for Prefix D,
        /// ScanLength 13 and CharType 1, D123456789012 passes, while D12345678901A fails the digit
        /// class after the prefix.
        /// </summary>
        public static bool IsMeetRules(ScanRuleInfo barcodeRoleInfo, string barcode)
        {
            if (barcode == null)
            {
                return false;
            }
            if (barcode.Length == barcodeRoleInfo.ScanLength)
            {
                if (string.IsNullOrEmpty(barcodeRoleInfo.Prefix))
                {
                    if (!new Regex("^[0-9]+$").IsMatch(barcode.Substring(0)))
                    {
                        return false;
                    }
                    return true;
                }
                // FilterBarcode cuts off as many characters as the prefix is long without
                // comparing them. The StartsWith test that follows is what ties those leading
                // characters to the prefix itself.
                if (FilterBarcode(barcodeRoleInfo,barcode))
                {
                    if (barcode.StartsWith(barcodeRoleInfo.Prefix ?? ""))
                    {
                        return true;
                    }
                }
                return false; 
            }
            return false;
        }

        public static bool FilterBarcode(ScanRuleInfo barcodeRoleInfo, string barcode)
        {
            // The prefix length comes from the rule, not from the code. IsMeetRules calls this
            // method only after the code length has matched ScanLength.
            if(!string.IsNullOrEmpty(barcodeRoleInfo.Prefix))
            barcode = barcode.Remove(0, barcodeRoleInfo.Prefix.Length);
            // CharType is turned into text and mapped to an anchored pattern, so the whole
            // remainder must fit the class.
            Regex re = new Regex(ScanRuleCharTypeExpression(barcodeRoleInfo.CharType.ToString()));
            if (re.IsMatch(barcode))
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Maps a CharType code to a whole-string pattern: 0 and 1 give digits, 2 gives uppercase
        /// letters, and 3 gives uppercase letters and digits. Empty or any other value gives
        /// letters of either case and digits. The check for 0 stands apart from the else chain that
        /// follows, but 0 fails every later test, so its pattern stays digits only.
        /// </summary>
        public static string ScanRuleCharTypeExpression(string charType)
        {
            string expression = "^[A-Za-z0-9]+$";
            if (!string.IsNullOrEmpty(charType))
            {
                if (charType.Equals("0"))
                {
                    expression = "^[0-9]+$";
                }
                if (charType.Equals("1"))
                {
                    expression = "^[0-9]+$";
                }
                else if (charType.Equals("2"))
                {
                    expression = "^[A-Z]+$";
                }
                else if (charType.Equals("3"))
                {
                    expression = "^[A-Z0-9]+$";
                }
            } 
            return expression;
        }

        /// <summary>
        /// Returns the first rule in BarcodeList order that the code meets, so a longer prefix wins
        /// over a shorter one and prefix-less rules are tried last. Returns null when nothing
        /// matches or no rules are loaded. No case conversion happens here, so callers uppercase
        /// first.
        /// </summary>
        public static ScanRuleInfo GetParentsCode(string barcode)
        {
            if (BarcodeList != null && BarcodeList.Count > 0)
            {
                foreach (var item in BarcodeList)
                {
                    if (IsMeetRules(item, barcode))
                    {
                        return item;
                    }
                }
            }
            return null;
        }
        
        /// <summary>
        /// 获取条码类型-小件
        /// </summary>
        /// <param name="barcode">条码</param>
        /// <returns>条码类型</returns>
        public static BarCodeType GetBarCodeTypeSmall(string barcode)
        {
            // Empty input is classed as 输入条码, the same result as a code that no rule matches.
            if (string.IsNullOrEmpty(barcode))
                return BarCodeType.输入条码;

            // The R02 test is case-sensitive and runs before uppercasing. Substring(4) drops the
            // three characters of R02 and the one after them, then Trim removes surrounding
            // whitespace, so R02 D12345 becomes D12345.
            if (barcode.StartsWith("R02"))
            {
                //去除R02前缀  R02开头的为条形码快件称
                if (barcode.Length < 4)
                    return BarCodeType.输入条码;
                barcode = barcode.Substring(4).Trim();
            }
            ScanRuleInfo scaninfo = GetParentsCode(barcode.ToUpper());
            if (scaninfo == null)
                return BarCodeType.输入条码; 

            switch (scaninfo.Code)
            {
                case "CODE0001":
                    // CODE0001 rules are split by prefix: D, DD and any prefix starting with YTD
                    // give 快件号, and CAE gives 收件员码. Every other prefix, including none, gives 运单号.
                    switch (scaninfo.Prefix)
                    {
                        case "D":
                            return BarCodeType.快件号;
                        case "DD":
                            return BarCodeType.快件号;
                        case "CAE":
                            return BarCodeType.收件员码;
                        default:
                            if (!string.IsNullOrWhiteSpace(scaninfo.Prefix) && scaninfo.Prefix.StartsWith("YTD"))
                            {
                                return BarCodeType.快件号;//自定义查询日清
                            }
                            else
                            {
                                return BarCodeType.运单号;
                            }
                    }
                case "CODE0002":
                    return BarCodeType.票据号;
                case "CODE0003":
                    return BarCodeType.袋号;
                case "CODE0004":
                    return BarCodeType.集包地标识;
                case "CODE0005":
                    return BarCodeType.扫描规则0005;
                case "CODE0006":
                    return BarCodeType.扫描规则0006;
                case "CODE0007":
                    return BarCodeType.扫描规则0007;
                case "CODE0009":
                    return BarCodeType.扫描规则0009;
                case "CODE0010":
                    return BarCodeType.合包码;
                case "CODE0011":
                    return BarCodeType.加ШBAG码;
                case "CODE0012":
                    return BarCodeType.加ШBUS码;
                case "CODE0013":
                    return BarCodeType.扫描规则0013;
                case "CODE0014":
                    return BarCodeType.扫描规则0014;
                case "CODE0015":
                    return BarCodeType.扫描规则0015;
                case "CODE0017":
                    return BarCodeType.扫描规则0017;
                case "CODE0018":
                    return BarCodeType.扫描规则0018;
                case "CODE0019":
                    return BarCodeType.煤炭件号;
                case "CODE0020":
                    return BarCodeType.通用码;
                case "CODE0021":
                    return BarCodeType.行包号;
                case "CODE0022":
                    return BarCodeType.扫描规则0022;
                case "CODE0024":
                    return BarCodeType.扫描规则0024;
                case "CODE0025":
                    return BarCodeType.交接单号;
                case "CODE0026":
                    return BarCodeType.航空单;
                case "CODE0027":
                    return BarCodeType.非规则运单;
                case "CODE0028":
                    return BarCodeType.扫描规则0028;
                case "CODE0029":
                    return BarCodeType.扫描规则0029;
                // Rule codes without a case here, such as CODE0008, CODE0016 or CODE0023, are
                // treated like an unrecognised code.
                default:
                    return BarCodeType.输入条码;
            }
        }
        /// <summary>
        /// 获取条码类型
        /// </summary>
        /// <param name="barcode">条码</param>
        /// <returns>条码类型</returns>
        public static BarCodeType GetBarCodeType(string barcode)
        {
            // Unlike GetBarCodeTypeSmall, this keeps any R02 prefix and uppercases the whole
            // input. A null code still reaches GetParentsCode, where IsMeetRules rejects it, so it
            // ends as 输入条码.
            if (!string.IsNullOrEmpty(barcode))
                barcode = barcode.ToUpper();
            ScanRuleInfo scaninfo = GetParentsCode(barcode);
            if (scaninfo == null)
                return BarCodeType.输入条码;

            switch (scaninfo.Code)
            {
                // There is no CAE branch here, so a CAE-prefixed CODE0001 rule gives 运单号 rather
                // than 收件员码.
                case "CODE0001":
                    switch (scaninfo.Prefix)
                    {
                        case "D":
                            return BarCodeType.快件号;
                        case "DD":
                            return BarCodeType.快件号;
                        default:
                            if (!string.IsNullOrWhiteSpace(scaninfo.Prefix) && scaninfo.Prefix.StartsWith("YTD"))
                            {
                                return BarCodeType.快件号;//自定义查询日清
                            }
                            else
                            {
                                return BarCodeType.运单号;
                            }
                    }
                case "CODE0002":
                    return BarCodeType.票据号;
                case "CODE0003":
                    return BarCodeType.袋号;
                case "CODE0004":
                    return BarCodeType.集包地标识;
                case "CODE0010":
                    return BarCodeType.合包码;
                case "CODE0011":
                    return BarCodeType.加ШBAG码;
                case "CODE0012":
                    return BarCodeType.加ШBUS码;
                case "CODE0018":
                    return BarCodeType.扫描规则0018;
                // Here CODE0019 gives 运单号, whereas GetBarCodeTypeSmall maps it to 煤炭件号. A caller
                // gets different types for the same code depending on which method it uses.
                case "CODE0019":
                    return BarCodeType.运单号;
                case "CODE0020":
                    return BarCodeType.通用码;
                case "CODE0021":
                    return BarCodeType.行包号;
                case "CODE0025":
                    return BarCodeType.交接单号;
                case "CODE0027":
                    return BarCodeType.非规则运单;
                // This method maps fewer rule codes than GetBarCodeTypeSmall, so CODE0005 to
                // CODE0009, CODE0013 to CODE0017 and any other code without a case return 输入条码.
                default:
                    return BarCodeType.输入条码;
            }
        }


        /// <summary>
        /// Clears the cached rules, so the next read of BarcodeList calls
        /// CommonDataService.FindScanRole again and re-sorts the result.
        /// </summary>
        public static void Reset()
        {
            barcodeList = null;
        }
    }
}
