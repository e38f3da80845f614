/*
 * Loads scan rules once through CommonDataService.FindScanRole into a shared static list. Rules
 * with a prefix come first, longest prefix first, and rules without a prefix come last. The
 * Vaildate overloads map a BarCodeType to one rule code, or to a set of three for ALL, and accept
 * a barcode when any rule with that code passes IsMeetRules. IsMeetRules checks the total length,
 * then either requires digits only or checks the prefix plus FilterBarcode's character-type test.
 * GetParentsCode returns the first rule, in list order, that a barcode meets, and the two
 * GetBarCodeType methods map that rule's code to an enum value. Reset clears the cache so that the
 * next BarcodeList read loads the rules again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Service
{
    public static class BarcodeHelper
    {
        /// <summary>
        /// 扫描规则集合
        /// </summary>
        public static IList<ScanRuleInfo> barcodeList;

        /// <summary>
        /// 扫描规则集合（有前置字符先匹配，无前置字符最后匹配）
        /// </summary>
        public static IList<ScanRuleInfo> BarcodeList
        {
            get
            {
                // Rules are fetched again whenever the cache is null or holds exactly one rule;
                // any other count is served from the cache without a call.
                if (barcodeList == null || barcodeList.Count == 1)
                {
                    IList<ScanRuleInfo> barcodeListPrefix = new List<ScanRuleInfo>();//有前缀的
                    IList<ScanRuleInfo> barcodeListNo = new List<ScanRuleInfo>();//无前缀的
                    try
                    {
                        var findScanRole = CommonDataService.FindScanRole();
                        // Rules are split on whether Prefix is empty, so prefixed rules are tried
                        // before the digit-only rules that have no prefix.
                        foreach (var item in findScanRole)
                        {
                            if (!string.IsNullOrEmpty(item.Prefix))
                            {
                                barcodeListPrefix.Add(item);
                            }
                            else
                            {
                                barcodeListNo.Add(item);
                            }
                        }

                        // Sort reorders the prefixed list in place and returns that same list,
                        // which becomes the cache once the unprefixed rules are appended in the
                        // order FindScanRole returned them.
                        var sorted = Sort(barcodeListPrefix);

                        foreach (var item in barcodeListNo)
                        {
                            sorted.Add(item);
                        }

                        barcodeList = sorted;
                    }
                    catch (Exception ex)
                    {
                        // On failure the exception goes to ExceptionHelper and the getter returns
                        // whatever barcodeList holds at that moment. That can be null or the earlier
                        // cache.
                        ExceptionHelper.HandleException(ex);
                        return barcodeList;
                    }                 
                }

                return barcodeList;
            }
        }

        #region 排序 

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="barcodeRoleInfoList"></param>
        /// <returns></returns>
        public static IList<ScanRuleInfo> Sort(IList<ScanRuleInfo> barcodeRoleInfoList)//冒泡排序算法
        {
            // Bubble sort by descending Prefix length. Each inner pass walks from the end toward i
            // and swaps neighbours when the left prefix is strictly shorter, so the longest
            // remaining prefix moves to position i. Equal lengths are never swapped, so they keep
            // their order. Example: lengths [1, 3, 2] become [3, 1, 2] after the first pass and
            // [3, 2, 1] after the second. Every item needs a non-null Prefix; the BarcodeList
            // getter passes only rules with a non-empty one.
            if (barcodeRoleInfoList.Count > 1)
            {
                for (var i = 0; i <= barcodeRoleInfoList.Count - 1; i++)
                {
                    for (var j = barcodeRoleInfoList.Count - 1; j > i; j--)
                    {
                        if (barcodeRoleInfoList[j - 1].Prefix.Length < barcodeRoleInfoList[j].Prefix.Length)
                        {
                            var temp = barcodeRoleInfoList[j - 1];
                            barcodeRoleInfoList[j - 1] = barcodeRoleInfoList[j];
                            barcodeRoleInfoList[j] = temp;
                        }
                    }
                }
            }

            return barcodeRoleInfoList;
        }
        #endregion

        #region 校验条码
        /// <summary>
        /// 校验条码
        /// </summary> 
        /// <param name="barcode"></param>
        /// <param name="barCodeType"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static bool Vaildate(string barcode, BarCodeType barCodeType, ref string error)
        {
            // An empty input sets the message and fails before any rule is looked up.
            if (string.IsNullOrEmpty(barcode))
            {
                error = "请输入运单号";
                return false;
            }

            // An exact match with this literal is accepted without checking any rule and leaves
            // error unchanged.
            if (string.Equals(barcode, "**********"))
            {
                return true;
            }

            // Every other rejection gets the same format message, whichever rule check failed.
            if (!Vaildate(barcode, barCodeType))
            {
                error = "运单号格式错误";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 校验条码
        /// </summary>
        /// <param name="barcode"></param>
        /// <param name="barCodeType"></param>
        /// <returns></returns>
        public static bool Vaildate(string barcode, BarCodeType barCodeType)
        {
            // Anything other than ASCII letters and digits is rejected before any rule is
            // consulted. Letters of either case pass here and are then upper-cased, so StartsWith
            // and the upper-case patterns from ScanRuleCharTypeExpression see upper-case text.
            var regCode = new Regex("^[A-Za-z0-9]+$");
            if (!regCode.IsMatch(barcode))
            {
                return false;
            }

            if (!string.IsNullOrEmpty(barcode))
            {
                barcode = barcode.ToUpper();
            }

            string barcodeCode;

            switch (barCodeType)
            {
                // ALL accepts a barcode that meets any rule with one of the three listed codes,
                // and it returns straight from the switch without using barcodeCode.
                case BarCodeType.ALL://总部购件费用-下单运单\重量体积补录			
                    if (BarcodeList != null && BarcodeList.Count > 0)
                    {
                        if (
                            BarcodeList.Any(
                                barcodeRoleInfo =>
                                    (barcodeRoleInfo.Code == "CODE0019" || barcodeRoleInfo.Code == "CODE0001" ||
                                     barcodeRoleInfo.Code == "CODE0027") && IsMeetRules(barcodeRoleInfo, barcode)))
                        {
                            return true;
                        }
                    }

                    return false;
                case BarCodeType.Order:
                    // Every other supported type maps to exactly one rule code; ReturnBillCode
                    // shares CODE0019 with the ALL set.
                    barcodeCode = "CODE0001";
                    break;
                case BarCodeType.Movement:
                    barcodeCode = "CODE0002";
                    break;
                case BarCodeType.PackageCode:
                    barcodeCode = "CODE0003";
                    break;
                case BarCodeType.ScanBarCode:
                    barcodeCode = "CODE0004";
                    break;
                case BarCodeType.PackageScale:
                    barcodeCode = "CODE0020";
                    break;
                case BarCodeType.LogisticsBilling://20141231 TOBI-1601 t电子面单
                    barcodeCode = "CODE0010";
                    break;
                case BarCodeType.ShippingBillNo://20141231 TOBI-1601 t订单号
                    barcodeCode = "CODE0012";
                    break;
                case BarCodeType.PackageBill://20141231 TOBI-1601 t子运单
                    barcodeCode = "CODE0011";
                    break;
                case BarCodeType.PackageCarryBill://20150202 背负件子运单号
                    barcodeCode = "CODE0021";
                    break;
                case BarCodeType.inSortScan://立体库分拣扫描前置校验
                    barcodeCode = "CODE0025";
                    break;
                case BarCodeType.ReturnBillCode:
                    barcodeCode = "CODE0019";//退件运单号继承运单号规则
                    break;
                default:
                    // Types not listed here, such as Carry or NO, throw instead of returning
                    // false.
                    throw new ArgumentOutOfRangeException("barCodeType");
            }

            // Several rules may carry the same code, for example with different prefixes or
            // lengths; meeting any one of them is enough.
            if (BarcodeList != null && BarcodeList.Count > 0)
            {
                if (BarcodeList.Any(barcodeRoleInfo => barcodeRoleInfo.Code == barcodeCode && IsMeetRules(barcodeRoleInfo, barcode)))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 根据具体的billtype校验条码
        /// </summary>
        /// <param name="barcode"></param>
        /// <param name="barCodeType"></param>
        /// <returns></returns>
        public static bool VaildateReturnBillCode(string barcode, BarCodeType barCodeType)
        {
            // Only the ReturnBillCode type is checked, and any other type returns false. Unlike
            // Vaildate, this method neither upper-cases the barcode nor screens out
            // non-alphanumeric characters, so letter case must already match the rule's prefix.
            if (barCodeType == BarCodeType.ReturnBillCode)
            {
                if (BarcodeList != null && BarcodeList.Count > 0)
                {
                    if (
                        BarcodeList.Any(
                            barcodeRoleInfo => barcodeRoleInfo.Code == "CODE0019" && IsMeetRules(barcodeRoleInfo, barcode)))
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        #endregion

        #region 是否按条码规则匹配
        /// <summary>
        /// 是否按条码规则匹配
        /// </summary>
        /// <param name="barcodeRoleInfo"></param>
        /// <param name="barcode"></param>
        /// <returns></returns>
        public static bool IsMeetRules(ScanRuleInfo barcodeRoleInfo, string barcode)
        {
            // ScanLength counts the whole barcode, prefix included. Example: a rule with Prefix
            // DD, ScanLength 12 and CharType 1 accepts DD1234567890. The length is 12,
            // FilterBarcode strips two characters and finds 1234567890 all digits, and the text
            // starts with DD.
            if (barcode == null)
                return false;
            if (barcode.Length == barcodeRoleInfo.ScanLength)
            {
                // A rule without a prefix accepts digits only, whatever its CharType says.
                if (string.IsNullOrEmpty(barcodeRoleInfo.Prefix))
                {
                    var regCode = new Regex("^[0-9]+$");
                    if (!regCode.IsMatch(barcode.Substring(0)))
                    {
                        return false;
                    }
                }
                else
                {
                    //过滤前缀校验后缀
                    if (!FilterBarcode(barcodeRoleInfo, barcode))
                    {
                        return false;
                    }

                    // FilterBarcode cuts as many leading characters as the prefix has without
                    // comparing them, so this StartsWith test is what ties the barcode to the
                    // actual prefix text.
                    if (!barcode.StartsWith(barcodeRoleInfo.Prefix))
                    {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }
        #endregion

        #region 过滤前缀校验后缀
        /// <summary>
        /// 过滤前缀校验后缀
        /// </summary>
        /// <param name="barcodeRoleInfo"></param>
        /// <param name="barcode"></param>
        /// <returns></returns>
        public static bool FilterBarcode(ScanRuleInfo barcodeRoleInfo, string barcode)
        {
            // The prefix length is removed from the front whatever those characters are, and only
            // the remainder is tested against the rule's CharType pattern. The barcode must be at
            // least as long as the prefix, because String.Remove throws otherwise.
            if (!string.IsNullOrEmpty(barcodeRoleInfo.Prefix))
            {
                barcode = barcode.Remove(0, barcodeRoleInfo.Prefix.Length);
            }

            // CharType is turned into text and mapped to an anchored pattern, so the whole
            // remainder must match and an empty remainder fails.
            string charTypeExpression = ScanRuleCharTypeExpression(barcodeRoleInfo.CharType.ToString());

            var ptype = new Regex(charTypeExpression);
            if (ptype.IsMatch(barcode))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 正则表达式
        /// </summary>
        /// <param name="charType"></param>
        /// <returns></returns>
        public static string ScanRuleCharTypeExpression(string charType)
        {
            // Default for a null or empty charType and for any value other than 1, 2 or 3: letters
            // of either case and digits.
            string charTypeExpression = "^[A-Za-z0-9]+$";

            // 1 allows digits only, 2 allows upper-case letters only, and 3 allows upper-case
            // letters and digits. Every pattern needs at least one character.
            if (!string.IsNullOrEmpty(charType))
            {
                if (charType.Equals("1"))
                {
                    charTypeExpression = "^[0-9]+$";
                }
                else if (charType.Equals("2"))
                {
                    charTypeExpression = "^[A-Z]+$";
                }
                else if (charType.Equals("3"))
                {
                    charTypeExpression = "^[A-Z0-9]+$";
                }
            }

            return charTypeExpression;
        }
        #endregion

        #region 获取父类条码类型
        /// <summary>
        /// 获取父类条码类型
        /// </summary>
        /// <returns></returns>
        public static ScanRuleInfo GetParentsCode(string barcode)
        {
            // Returns the first rule, in BarcodeList order, that the barcode meets, so longer
            // prefixes are tried before shorter ones and unprefixed digit rules come last.
            // Example: with rules for DD and D, both with ScanLength 5 and the default CharType,
            // DD123 would also pass the D rule, but the DD rule is reached first. Returns null
            // when the list is null or empty, or when no rule matches.
            if (BarcodeList != null && BarcodeList.Count > 0)
            {
                foreach (var item2 in BarcodeList)
                {
                    if (IsMeetRules(item2, barcode))
                    {
                        return item2;
                    }
                }
            }

            return null;
        }

        #region 获取货物枚举
        /// <summary>
        /// 获取条码枚举
        /// </summary>
        /// <param name="barcode"></param>
        /// <returns></returns>
        public static BarCodeType GetBarCodeTypeSmall(string barcode)
        {
            // Upper-cases the barcode and classifies it by the rule GetParentsCode picks. A
            // barcode that no rule accepts, or a rule code not listed below, gives NO.
            if (!string.IsNullOrEmpty(barcode))
            {
                barcode = barcode.ToUpper();
            }

            var scanRuleInfo = GetParentsCode(barcode);
            if (scanRuleInfo == null)
            {
                return BarCodeType.NO;
            }

            switch (scanRuleInfo.Code)
            {
                case "CODE0001":
                    // For CODE0001 the prefix decides: D and DD give Order, CAE gives Carry, and
                    // any other prefix, including none, gives ALL.
                    switch (scanRuleInfo.Prefix)
                    {
                        case "D":
                            return BarCodeType.Order;
                        case "DD":
                            return BarCodeType.Order;
                        case "CAE":
                            return BarCodeType.Carry;
                        default:
                            return BarCodeType.ALL;
                    }
                case "CODE0002":
                    return BarCodeType.Movement;
                case "CODE0003":
                    return BarCodeType.PackageCode;
                case "CODE0004":
                    return BarCodeType.ScanBarCode;
                case "CODE0005":
                    return BarCodeType.Cigarette;
                case "CODE0006":
                    return BarCodeType.RouteCode;
                case "CODE0007":
                    return BarCodeType.OutPackage;
                case "CODE0009":
                    return BarCodeType.MoneyCode;
                case "CODE0010":
                    return BarCodeType.LogisticsBilling;
                case "CODE0011":
                    return BarCodeType.PackageBill;
                case "CODE0012":
                    return BarCodeType.ShippingBillNo;
                case "CODE0013":
                    return BarCodeType.OtherBar;
                case "CODE0014":
                    return BarCodeType.WorkAndStop;
                case "CODE0015":
                    return BarCodeType.StopCode;
                case "CODE0017":
                    return BarCodeType.AreaCode;
                case "CODE0018":
                    return BarCodeType.BarScan;
                case "CODE0019":
                    return BarCodeType.ReturnBill;
                case "CODE0020":
                    return BarCodeType.PackageScale;
                case "CODE0021"://20150202 背负件运单号
                    return BarCodeType.PackageCarryBill;
                case "CODE0022"://20150202 小车编号
                    return BarCodeType.VehicleCode;
                case "CODE0024":
                    return BarCodeType.ScatteredPackage;
                case "CODE0025":
                    return BarCodeType.inSortScan;
                case "CODE0026":
                    return BarCodeType.ScatteredPOP;
                case "CODE0027":
                    return BarCodeType.WlTransferNo;
                case "CODE0028":
                    return BarCodeType.PackageMaterialCode;
                case "CODE0029":
                    return BarCodeType.BubbleBagCode;
                default:
                    return BarCodeType.NO;
            }
        }
        #endregion

        #region 获取小类枚举
        /// <summary>
        /// 获取小类枚举
        /// </summary>
        /// <param name="barcode"></param>
        /// <returns></returns>
        public static BarCodeType GetBarCodeType(string barcode)
        {
            // Same lookup as GetBarCodeTypeSmall but with a shorter mapping. CODE0019 becomes ALL
            // and CODE0027 becomes Carry. A CAE prefix under CODE0001 falls through to ALL, and
            // codes such as CODE0005 or CODE0022 give NO.
            if (!string.IsNullOrEmpty(barcode))
            {
                barcode = barcode.ToUpper();
            }

            var scanRuleInfo = GetParentsCode(barcode);
            if (scanRuleInfo == null)
            {
                return BarCodeType.NO;
            }

            switch (scanRuleInfo.Code)
            {
                case "CODE0001":
                    switch (scanRuleInfo.Prefix)
                    {
                        case "D":
                            return BarCodeType.Order;
                        case "DD":
                            return BarCodeType.Order;
                        default:
                            return BarCodeType.ALL;
                    }
                case "CODE0019":
                    return BarCodeType.ALL;
                case "CODE0002":
                    return BarCodeType.Movement;
                case "CODE0003":
                    return BarCodeType.PackageCode;
                case "CODE0004":
                    return BarCodeType.ScanBarCode;
                case "CODE0020":
                    return BarCodeType.PackageScale;
                case "CODE0010":
                    return BarCodeType.LogisticsBilling;
                case "CODE0011":
                    return BarCodeType.PackageBill;
                case "CODE0012":
                    return BarCodeType.ShippingBillNo;
                case "CODE0021":
                    return BarCodeType.PackageCarryBill; //背负件运单号
                case "CODE0025":
                    return BarCodeType.inSortScan;//立体库分拣扫描
                case "CODE0027":
                    return BarCodeType.Carry;
                default:
                    return BarCodeType.NO;
            }


        }
        #endregion
        #endregion

        /// <summary>
        /// 清空规则
        /// </summary>
        public static void Reset()
        {
            // Only drops the cache; the rules are fetched again on the next BarcodeList read, not
            // here.
            barcodeList = null;
        }
    }
}
