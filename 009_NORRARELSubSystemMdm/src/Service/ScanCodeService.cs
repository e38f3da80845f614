/*
 * Matches one scanned barcode against a list of stored scan rules and returns the ids of the
 * chosen rule. CheckCode keeps only the rules whose exact length, regular expression, prefix,
 * postfix, separator and segment count all fit the barcode. CheckSimilarLevel then files each
 * surviving rule under a key from "a" to "e", according to how many of prefix, postfix, separator
 * and expression the rule sets. getScanResult takes the first filled key in that order, so a rule
 * that sets more criteria always outranks one that sets fewer. The bucket dictionary lives only
 * for one CheckCode call, and the class keeps no other state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.SubSystem.Mdm.Contract;
using System.Text.RegularExpressions;

namespace NORRAREL.SubSystem.Mdm.Service
{
    /// <summary>
    /// 预处理好的单号规则
    /// </summary>
    public class ScanCodeService
    {
        /// <summary>
        /// 验证条码
        /// </summary>
        /// <param name="barCode"></param>
        /// <param name="scanlist"></param>
        /// <returns></returns>
        public ScanResultInfo CheckCode(string barCode, IList<ThirdScanRuleInfo> scanlist)
        {
            // A null or empty barcode, or an empty rule list, yields default(ScanResultInfo),
            // which the callers in WaybillCheck test with != null.
            if (string.IsNullOrEmpty(barCode) || scanlist == null || scanlist.Count < 1)
            {
                return default(ScanResultInfo);
            }

            int barLength = barCode.Length;

            Dictionary<string, List<ThirdScanRuleInfo>> map = new Dictionary<string, List<ThirdScanRuleInfo>>();
            foreach (var third in scanlist)
            {
                // Length is compared for equality before the expression runs, so a 12-character
                // barcode never reaches the regular expression of a rule whose ScanLength is 18;
                // an empty expression passes.
                if (barLength == third.ScanLength && CheckExpression(barCode, third.RegularExpression))
                {
                    bool prefixs = CheckPrefix(barCode, third.Prefix);
                    bool posts = CheckPostfix(barCode, third.Postfix);
                    bool seps = CheckSeparativeSign(barCode, third.SeparativeSign);
                    // The segment check splits the barcode on the same SeparativeSign that
                    // CheckSeparativeSign has just tested.
                    bool pars = CheckParagraphNum(barCode, third.ParagraphNum, third.SeparativeSign);

                    if (prefixs && posts && seps && pars)
                    {
                        // Only rules that passed every check reach the bucket step, where each
                        // bucket keeps every rule of its level.
                        CheckSimilarLevel(third, map);
                    }
                }
            }

            return getScanResult(barCode, map);

        }

        /// <summary>
        /// 识别前缀、后缀、分隔符，规则的相似度
        /// </summary>
        /// <param name="third"></param>
        /// <param name="map"></param>
        private void CheckSimilarLevel(ThirdScanRuleInfo third, Dictionary<string, List<ThirdScanRuleInfo>> map)
        {
            //首先根据前缀，后缀，分隔符，是否为空来进行优先级判断

            bool isHaveP = !string.IsNullOrEmpty(third.Prefix);
            // A criterion counts as set only when its string is non-empty, so null and "" are
            // treated alike.
            bool isHavePo = !string.IsNullOrEmpty(third.Postfix);
            bool isHaveSep = !string.IsNullOrEmpty(third.SeparativeSign);
            bool isHaveRex = !string.IsNullOrEmpty(third.RegularExpression);

            //统计有效值个数
            int totle = 0;
            // totle starts at zero, so assigning 1 here is the same as incrementing. A rule with a
            // prefix and an expression but no postfix or separator ends at 2 and goes to bucket
            // "c".
            if (isHaveP) { totle = 1; }
            if (isHavePo) { totle++; }
            if (isHaveSep) { totle++; }
            if (isHaveRex) { totle++; }

            if (totle == 4)
            {
                List<ThirdScanRuleInfo> pbsThirdScaninfoList = new List<ThirdScanRuleInfo>();

                // Bucket "a" holds rules that set all four criteria. The first rule that lands here
                // creates the list and later ones join it, so every rule of the level is kept.
                if (map.ContainsKey("a"))
                {
                    pbsThirdScaninfoList = map["a"];
                    pbsThirdScaninfoList.Add(third);
                }
                if (pbsThirdScaninfoList.Count == 0)
                {
                    pbsThirdScaninfoList = new List<ThirdScanRuleInfo> { third };
                    map.Add("a", pbsThirdScaninfoList);
                }

            }
            else if (totle == 3)
            {
                // Bucket "b" is for rules with three of the four criteria set, filled the same way
                // as "a".
                List<ThirdScanRuleInfo> pbThirdScaninfoList = new List<ThirdScanRuleInfo>();

                if (map.ContainsKey("b"))
                {
                    pbThirdScaninfoList = map["b"];
                    pbThirdScaninfoList.Add(third);
                }
                if (pbThirdScaninfoList.Count == 0)
                {
                    pbThirdScaninfoList = new List<ThirdScanRuleInfo> { third };
                    map.Add("b", pbThirdScaninfoList);
                }

            }
            else if (totle == 2)
            {
                // Bucket "c" takes rules with exactly two criteria set.
                List<ThirdScanRuleInfo> psThirdScaninfoList = new List<ThirdScanRuleInfo>();

                if (map.ContainsKey("c"))
                {
                    psThirdScaninfoList = map["c"];
                    psThirdScaninfoList.Add(third);
                }
                if (psThirdScaninfoList.Count == 0)
                {
                    psThirdScaninfoList = new List<ThirdScanRuleInfo> { third };
                    map.Add("c", psThirdScaninfoList);
                }
            }
            else if (totle == 1)
            {
                // Bucket "d" takes rules with exactly one criterion set; Count < 1 is the same
                // empty test as Count == 0 in the other branches.
                List<ThirdScanRuleInfo> pThirdScaninfoList = new List<ThirdScanRuleInfo>();

                if (map.ContainsKey("d"))
                {
                    pThirdScaninfoList = map["d"];
                    pThirdScaninfoList.Add(third);
                }
                if (pThirdScaninfoList.Count < 1)
                {
                    pThirdScaninfoList = new List<ThirdScanRuleInfo> { third };
                    map.Add("d", pThirdScaninfoList);
                }

            }
            else
            {
                // Bucket "e" takes rules that set none of prefix, postfix, separator or
                // expression.
                List<ThirdScanRuleInfo> others = new List<ThirdScanRuleInfo>();

                if (map.ContainsKey("e"))
                {
                    others = map["e"];
                    others.Add(third);
                }

                if (others.Count == 0)
                {
                    others = new List<ThirdScanRuleInfo> { third };
                    map.Add("e", others);
                }
            }
        }

        /// <summary>
        /// 获得扫描后的扫描结果
        /// </summary>
        /// <param name="barCode"></param>
        /// <param name="map"></param>
        /// <returns></returns>
        private ScanResultInfo getScanResult(string barCode, Dictionary<string, List<ThirdScanRuleInfo>> map)
        {
            if (map != null)
            {
                List<ThirdScanRuleInfo> thirdsList = null;

                // Keys are tried from "a" to "e" and the first present one wins, so a matching
                // rule with all four criteria is returned even if a looser rule appeared earlier
                // in scanlist.
                if (map.ContainsKey("a"))
                {
                    thirdsList = map["a"];
                }
                else if (map.ContainsKey("b"))
                {
                    thirdsList = map["b"];
                }
                else if (map.ContainsKey("c"))
                {
                    thirdsList = map["c"];
                }
                else if (map.ContainsKey("d"))
                {
                    thirdsList = map["d"];
                }
                else if (map.ContainsKey("e"))
                {
                    thirdsList = map["e"];
                }

                if (thirdsList == null || thirdsList.Count < 1)
                {
                    return default(ScanResultInfo);
                }

                // A single rule in the chosen bucket is converted directly; otherwise the
                // candidates are narrowed by prefix length and then by postfix length.
                if (thirdsList.Count == 1)
                {
                    return getScanResult(thirdsList[0]);
                }
                else
                {
                    return DealWithManyScanRule(barCode, thirdsList);
                }

            }
            else
            {
                return default(ScanResultInfo);
            }

        }

        /// <summary>
        /// Picks, among several candidates, the one with the longest non-empty prefix. When no
        /// candidate has a prefix at all, the choice falls to dealWithPostfix over the whole list.
        /// </summary>
        private ScanResultInfo DealWithManyScanRule(string barCode, List<ThirdScanRuleInfo> list)
        {

            int maxLen = 0;

            ThirdScanRuleInfo maxPreScanInfo = null;

            Dictionary<string, string> dic = new Dictionary<string, string>();

            //处理前缀
            foreach (var thirdinfo in list)
            {

                if (!string.IsNullOrEmpty(thirdinfo.Prefix))
                {
                    //处理前缀相同的操作
                    int tmp = thirdinfo.Prefix.Length;
                    // Only a strictly longer prefix replaces the current best, so with prefixes
                    // "YT" and "YTX" the "YTX" rule is kept; equal lengths are recorded in dic
                    // instead.
                    if (tmp > maxLen)
                    {
                        maxLen = tmp;
                        maxPreScanInfo = thirdinfo;
                    }
                    else if (tmp == maxLen)
                    {
                        dic[tmp.ToString()] = "";
                    }
                }
            }

            if (maxPreScanInfo != null)
            {
                if (dic.ContainsKey(maxLen.ToString()))
                {

                    List<ThirdScanRuleInfo> equalsLenPreInfo = new List<ThirdScanRuleInfo>();

                    foreach (var third in list)
                    {
                        if (!string.IsNullOrEmpty(third.Prefix) && maxLen == third.Prefix.Length)
                        {
                            equalsLenPreInfo.Add(third);
                        }
                    }
                    return dealWithPostfix(barCode, equalsLenPreInfo);

                }
                else
                {
                    // A unique longest prefix decides the result without looking at postfixes.
                    return getScanResult(maxPreScanInfo);
                }
            }
            else
            {
                return dealWithPostfix(barCode, list);
            }
        }

        /// <summary>
        /// Chooses the candidate with the longest non-empty postfix, keeping the earliest one among
        /// equally long postfixes, and converts it with getScanResult(ThirdScanRuleInfo); with no
        /// postfix among them there is no result.
        /// </summary>
        private ScanResultInfo dealWithPostfix(string barCode, List<ThirdScanRuleInfo> list)
        {
            int maxLen = 0;

            ThirdScanRuleInfo maxPostScanInfo = null;

            Dictionary<string, string> dic = new Dictionary<string, string>();
            foreach (var third in list)
            {
                if (!string.IsNullOrEmpty(third.Postfix))
                {
                    //处理后缀相同的操作
                    int tmp = third.Postfix.Length;
                    if (tmp > maxLen)
                    {
                        maxLen = tmp;
                        maxPostScanInfo = third;
                    }
                    else if (tmp == maxLen)
                    {
                        dic[tmp.ToString()] = "";
                    }
                }

            }

            if (maxPostScanInfo == null)
            {
                return default(ScanResultInfo);
            }

            return getScanResult(maxPostScanInfo);

        }

        /// <summary>
        /// 得到扫描的结果
        /// </summary>
        /// <param name="third"></param>
        /// <returns></returns>
        private ScanResultInfo getScanResult(ThirdScanRuleInfo third)
        {
            // Copies the rule's ids into the result: Id becomes ThirdRuleId, and EncryptId is what
            // WaybillCheck later uses to pick the encryption key.
            return new ScanResultInfo
            {
                FirstRuleCode = third.FirstRuleId,
                SecondRuleCode = third.SecondRuleId,
                EncryptId = third.EncryptId,
                Syscode = third.SysCode,
                ThirdRuleId = third.Id
            };
        }

        /// <summary>
        /// 检查后缀
        /// </summary>
        /// <param name="barCode"></param>
        /// <param name="postfix"></param>
        /// <returns></returns>
        private bool CheckPostfix(string barCode, string postfix)
        {
            // An empty postfix means the rule sets none, so the check passes; otherwise
            // EndsWith(string) decides, comparing with the current culture.
            if (string.IsNullOrEmpty(postfix))
            {
                return true;
            }

            return barCode.EndsWith(postfix);
        }
        /// <summary>
        /// 检查前缀
        /// </summary>
        /// <param name="barCode"></param>
        /// <param name="prefix"></param>
        /// <returns></returns>
        private bool CheckPrefix(string barCode, string prefix)
        {
            // Works like the postfix check: no prefix passes, otherwise StartsWith(string) decides
            // case-sensitively, so "YT" does not match "yt...".
            if (string.IsNullOrEmpty(prefix))
            {
                return true;
            }

            return barCode.StartsWith(prefix);
        }
        /// <summary>
        /// 检查分隔符
        /// </summary>
        /// <param name="barCode"></param>
        /// <param name="separativeSign"></param>
        /// <returns></returns>
        private bool CheckSeparativeSign(string barCode, string separativeSign)
        {
            if (string.IsNullOrEmpty(separativeSign))
            {
                return true;
            }
            // IndexOf gives -1 when the separator is absent and 0 when its first occurrence starts
            // the barcode. Both fail, so "12-3" passes while "123" and "-12-3" do not.
            if (barCode.IndexOf(separativeSign) < 1)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 检查分段数
        /// </summary>
        /// <param name="barCode"></param>
        /// <param name="paragraphNum"></param>
        /// <param name="separativeSign"></param>
        /// <returns></returns>
        private bool CheckParagraphNum(string barCode, int paragraphNum, string separativeSign)
        {
            // A segment count of one passes without splitting, which also lets rules without a
            // separator through.
            if (paragraphNum == 1)
            {
                return true;
            }

            if (string.IsNullOrEmpty(separativeSign))
            {
                return false;
            }

            // The separator is split on as a whole string, as CheckSeparativeSign looks for it.
            // "AB-12-34" split on "-" gives 3 parts and passes a ParagraphNum of 3.
            var barstrs = barCode.Split(new[] { separativeSign }, StringSplitOptions.None);

            if (barstrs.Length == paragraphNum)
            {
                return true;
            }

            return false;

        }
        /// <summary>
        /// 检查扫描的条码符合正则表达式
        /// </summary>
        /// <param name="barCode">条码</param>
        /// <param name="expression">正则表达式</param>
        /// <returns></returns>
        private bool CheckExpression(string barCode, string expression)
        {
            if (string.IsNullOrEmpty(expression))
            {
                return true;
            }
            // Regex.IsMatch looks for a match anywhere in the barcode, so an expression without ^
            // and $ anchors also accepts barcodes that merely contain the pattern.
            return Regex.IsMatch(barCode, expression);
        }

    }
}
