/*
 * Picks the scan rule that best fits a barcode and returns that rule's codes. CheckCode filters
 * the rules by exact length, then by regular expression, prefix, suffix, separator and segment
 * count. It files each surviving rule under a level key by how many of prefix, suffix, separator
 * and expression it sets. getScanResult takes the most specific non-empty level. Within that
 * level, DealWithManyScanRule and dealWithPostfix settle ties by longest prefix and then longest
 * suffix, and the winning rule is copied into a ScanResultInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Mdm.Client;
using System.Text.RegularExpressions;

namespace NORRAREL.SubSystem.Mdm.Service
{
    /// <summary>
    /// Its only fields are the five fixed level-key strings, so one instance can serve repeated
    /// calls without carrying results between them.
    /// </summary>
    public class ScanCodeService
    {
        /// <summary>
        /// Returns null when the input is empty, when no rule fits, or when the tie-breaking below
        /// picks nothing; otherwise it returns the codes of a single rule.
        /// </summary>
        public ScanResultInfo CheckCode(string barCode, IList<ThirdScanRuleInfo> scanlist)
        {
            if (string.IsNullOrEmpty(barCode)||scanlist==null||scanlist.Count<1)
            {
                return null;
            }
            int strlenth = barCode.Length;
            // Maps a level key to the fitting rules of that level, in the order they appear in
            // scanlist; that order decides some ties later.
            Dictionary<string, List<ThirdScanRuleInfo>> map = new Dictionary<string, List<ThirdScanRuleInfo>>();
            foreach (var third in scanlist)
            {
                // The length must match exactly, so a rule with ScanLength 12 is never tried on an
                // 11-character barcode.
                if (strlenth == third.ScanLength)
                {
                    // The expression is tested first so a non-matching rule is skipped before the
                    // other checks run.
                    bool checkExpression = CheckExpression(barCode, third.RegularExpression);
                    if (!checkExpression)
                    {
                        continue;
                    }
                    bool checkPrefix = CheckPrefix(barCode, third.Prefix);
                    bool checkPostfix = CheckPostfix(barCode, third.Postfix);
                    bool checkSeparativeSign = CheckSeparativeSign(barCode, third.SeparativeSign);
                    // The separator is passed along because segments are counted by splitting on
                    // it.
                    bool checkParagraphNum = CheckParagraphNum(barCode, third.ParagraphNum, third.SeparativeSign);
                    if (checkPrefix && checkPostfix && checkSeparativeSign && checkParagraphNum)
                    {
                        CheckSimilarLevel(third, map);
                    }
                    
                }
            }
            ScanResultInfo noseScanResult = getScanResult(barCode, map);
            return noseScanResult;
        }
        
        /// <summary>
        /// Specificity counts the set fields among prefix, suffix, separator and expression, giving
        /// 0 to 4; length and segment count are not counted. For example, a rule with a prefix and
        /// an expression scores 2 and goes under the third level key.
        /// </summary>
        private void CheckSimilarLevel(ThirdScanRuleInfo third, Dictionary<string, List<ThirdScanRuleInfo>> map)
        {
            bool hasPrefix = !string.IsNullOrEmpty(third.Prefix);
            bool hasPostfix = !string.IsNullOrEmpty(third.Postfix);
            bool hasSeparativeSign = !string.IsNullOrEmpty(third.SeparativeSign);
            bool hasRegular = !string.IsNullOrEmpty(third.RegularExpression);
            // Prefix is the first field checked, so setting 1 there has the same effect as
            // incrementing from 0.
            int checkCode = 0;
            if (hasPrefix)
            {
                checkCode = 1;
            }
            if (hasPostfix)
            {
                checkCode++;
            }
            if (hasSeparativeSign)
            {
                checkCode++;
            }
            if (hasRegular)
            {
                checkCode++;
            }
            if (checkCode==4)
            {
                List<ThirdScanRuleInfo> firstThirdInfoList = new List<ThirdScanRuleInfo>();
                // Get-or-add: an existing list is reused so every rule of the same level ends up
                // in one list; the newly created list is otherwise added to the map.
                if (map.ContainsKey(first_level_key))
                {
                    firstThirdInfoList = map[first_level_key];
                }
                else
                {
                    map.Add(first_level_key, firstThirdInfoList);
                }
                firstThirdInfoList.Add(third);

            }
            else if (checkCode == 3)
            {
                List<ThirdScanRuleInfo> secondThirdInfoList = new List<ThirdScanRuleInfo>();
                if (map.ContainsKey(second_level_key))
                {
                    secondThirdInfoList = map[second_level_key];
                }
                else
                {
                    map.Add(second_level_key, secondThirdInfoList);
                }
                secondThirdInfoList.Add(third);
            }
            else if (checkCode == 2)
            {
                List<ThirdScanRuleInfo> thirdInfoList = new List<ThirdScanRuleInfo>();
                if (map.ContainsKey(third_level_key))
                {
                    thirdInfoList = map[third_level_key];
                }
                else
                {
                    map.Add(third_level_key, thirdInfoList);
                }
                thirdInfoList.Add(third);
            }
            else if (checkCode == 1)
            {
                List<ThirdScanRuleInfo> foursThirdInfoList = new List<ThirdScanRuleInfo>();
                if (map.ContainsKey(fourth_level_key))
                {
                    foursThirdInfoList = map[fourth_level_key];
                }
                else
                {
                    map.Add(fourth_level_key, foursThirdInfoList);
                }
                foursThirdInfoList.Add(third);

            }
            else
            {
                List<ThirdScanRuleInfo> fifthThirdInfoList = new List<ThirdScanRuleInfo>();
                if (map.ContainsKey(fifth_level_key))
                {
                    fifthThirdInfoList = map[fifth_level_key];
                }
                else
                {
                    map.Add(fifth_level_key, fifthThirdInfoList);
                }
                fifthThirdInfoList.Add(third);
            }

        }
        /// <summary>
        /// Only the single most specific level present is used. If both the first and third keys
        /// hold rules, the third-level rules are ignored entirely.
        /// </summary>
        private ScanResultInfo getScanResult(string barCode, Dictionary<string, List<ThirdScanRuleInfo>> map)
        {
            if (map==null)
            {
                return null;
            }
            
            List<ThirdScanRuleInfo> list = null;
            if (map.ContainsKey(first_level_key))
            {
                list = map[first_level_key];
            }
            else if (map.ContainsKey(second_level_key))
            {
                list = map[second_level_key];
            }
            else if(map.ContainsKey(third_level_key))
            {
                list = map[third_level_key];
            }
            else if (map.ContainsKey(fourth_level_key))
            {
                list = map[fourth_level_key];
            }
            else if (map.ContainsKey(fifth_level_key))
            {
                list = map[fifth_level_key];
            }
            if (list==null||list.Count<1)
            {
                return null;
            }
            else
            {
                // One rule at the chosen level needs no tie-breaking.
                if (list.Count==1)
                {
                    ScanResultInfo res = getScanResult(list[0]);
                    return res;
                }
                else
                {
                    //进行前缀、后缀相匹配
                    ScanResultInfo res = DealWithManyScanRule(barCode, list);
                    return res;
                }
            }
        }

        /// <summary>
        /// Among rules with a prefix, the longest prefix wins outright. If several share the
        /// longest length, only those are passed on to suffix tie-breaking. If no rule has a
        /// prefix, the whole list goes to suffix tie-breaking.
        /// </summary>
        private ScanResultInfo DealWithManyScanRule(string barCode,List<ThirdScanRuleInfo> list)
        {
            int prefixLength = 0;
            ThirdScanRuleInfo thirdScanRule = null;
            Dictionary<string, string> map=new Dictionary<string,string>();
            foreach (var third in list)
            {
                if (!string.IsNullOrEmpty(third.Prefix))
                {
                    int preLen = third.Prefix.Length;
                    // The comparison is strict, so the first rule with the longest prefix is the
                    // one remembered.
                    if (preLen>prefixLength)
                    {
                        prefixLength = preLen;
                        thirdScanRule = third;

                    }
                    else if (preLen==prefixLength)
                    {
                        // Marks that a length was seen at least twice. Only the mark for the final
                        // maximum length is consulted below. For example, prefix lengths 2, 2, 3
                        // mark "2" but end with length 3, which is unique, so the length-3 rule
                        // wins.
                        map[preLen.ToString()] = "";
                    }
                }
            }
            if (thirdScanRule!=null)
            {
                if (map.ContainsKey(prefixLength.ToString()))
                {
                    List<ThirdScanRuleInfo> sameLengthData = new List<ThirdScanRuleInfo>();
                    foreach (var third in list)
                    {
                        // Gathers every rule whose prefix has the winning length, including the
                        // first one remembered above.
                        if (!string.IsNullOrEmpty(third.Prefix)&&prefixLength==third.Prefix.Length)
                        {
                            sameLengthData.Add(third);
                        }
                    }
                    ScanResultInfo postScan = dealWithPostfix(barCode, sameLengthData);
                    return postScan;
                }
                else
                {
                    ScanResultInfo scanInfo = getScanResult(thirdScanRule);
                    return scanInfo;
                }
            }
            else
            {
                ScanResultInfo res = dealWithPostfix(barCode, list);
                return res;
            }

        }

        /// <summary>
        /// Picks the rule with the longest suffix; when several share it, the earliest in the list
        /// is kept. Rules without a suffix are never picked, so a list where no rule has a suffix
        /// yields null.
        /// </summary>
        private ScanResultInfo dealWithPostfix(string barCode, List<ThirdScanRuleInfo> list)
        {
            int postfixLength = 0;
            ThirdScanRuleInfo thirdScanRule = null;
            Dictionary<string, string> map = new Dictionary<string, string>();
            foreach (var third in list)
            {
                if (!string.IsNullOrEmpty(third.Postfix))
                {
                    int preLen = third.Postfix.Length;
                    if (preLen > postfixLength)
                    {
                        postfixLength = preLen;
                        thirdScanRule = third;

                    }
                    else if (preLen == postfixLength)
                    {
                        map[preLen.ToString()] = "";
                    }
                }
            }
            if (thirdScanRule==null)
            {
                return null;
            }
            ScanResultInfo info = getScanResult(thirdScanRule);
            return info;
        }
        /// <summary>
        /// Copies the rule's identifiers into a new result; nothing from the barcode itself is
        /// included.
        /// </summary>
        private ScanResultInfo getScanResult(ThirdScanRuleInfo third)
        {
            ScanResultInfo result = new ScanResultInfo
            {
                FirstRuleCode = third.FirstRuleId,
                SecondRuleCode = third.SecondRuleId,
                EncryptId = third.EncryptId,
                Syscode = third.SysCode,
                ThirdRuleId = third.ThirdRuleId
            };
            return result;
        }

        /// <summary>
        /// An empty suffix acts as a wildcard, and the same holds for prefix, separator and
        /// expression below.
        /// </summary>
        private bool CheckPostfix(string barCode, string postfix)
        {
            if (string.IsNullOrEmpty(postfix))
            {
                return true;
            }
            return barCode.EndsWith(postfix);
        }

        private bool CheckPrefix(string barCode, string prefix)
        {
            if (string.IsNullOrEmpty(prefix))
            {
                return true;
            }
            return barCode.StartsWith(prefix);
        }

        private bool CheckSeparativeSign(string barCode, string separativeSign)
        {
            if (string.IsNullOrEmpty(separativeSign))
            {
                return true;
            }

            // Index 0 is rejected as well as not-found, so the separator must appear after at
            // least one character. "-123" fails with "-", while "1-23" passes.
            int index = barCode.IndexOf(separativeSign);
            if (index<1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A segment count of 1 always passes without looking at the separator.
        /// </summary>
        private bool CheckParagraphNum(string barCode, int paragraphNum, string separativeSign)
        {
            if (paragraphNum == 1)
            {
                return true;
            }
            // The separator is split on as a whole string, and with no separator the barcode is
            // one segment. For example, "12-34-56" with "-" gives
            // three segments, so it fits only when paragraphNum is 3.
            string[] temp = string.IsNullOrEmpty(separativeSign) ? new[] { barCode } : barCode.Split(new[] { separativeSign }, StringSplitOptions.None);
            if (temp.Length == paragraphNum )
            {
                return true;
            }
            return false;
        }

        private bool CheckExpression(string barCode, string expression)
        {
            if (string.IsNullOrEmpty(expression))
            {
                return true;
            }
            // The pattern matches anywhere in the barcode unless it is anchored with ^ and $.
            return Regex.IsMatch(barCode, expression);
        }

        /// <summary>
        /// The letters are only map keys. Priority comes from the fixed if-chain in getScanResult,
        /// which treats the first key as the most specific level.
        /// </summary>
        string first_level_key = "a";
        string second_level_key = "b";
        string third_level_key = "c";
        string fourth_level_key = "d";
        string fifth_level_key = "e";
    }
}
