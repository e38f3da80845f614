/*
 * Digit arithmetic for waybill codes: a single check digit taken from a SHA-1 digest, a two-digit
 * check of YT waybills against a key, and the decoding of eighteen-character codes into six
 * digits. Decoding runs through DecodeEighteen, which turns the key into six digits with
 * getKeyNumber and subtracts them from the last six characters. It then converts any leading
 * letters with findNumberIndex and transformInerger and hands the eighteen digits to coreDecode.
 * Every digit step goes through getAddValue or getSubValue, which add or subtract and keep the
 * last digit. The class keeps no state, and every method is static.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace NORRAREL.SubSystem.Mdm.Service
{
    public class DecodeUtil
    {
        /// <summary>
        /// 由条码的SHA1摘要计算一位校验数字
        /// </summary>
        /// <param name="barCode"></param>
        /// <returns></returns>
        public static int EncryptNORRAREL(long barCode)
        {
            // The hashed text is barCode in decimal followed by the key in braces, so changing the
            // key changes the digest and thus the digit.
            String key = "NORRAREL";
            //加密
            System.Security.Cryptography.SHA1 sha = new SHA1CryptoServiceProvider();
            byte[] md5data = sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(barCode + "{" + key + "}"));
            sha.Dispose();
            StringBuilder sb = new StringBuilder();
            // Only the first three digest bytes are used, and their six hex digits are read as one
            // number reduced mod 10. For example, bytes 0A FF 01 give 0aff01, which is 720641, so
            // the digit is 1.
            for (int i = 0; i < 3; i++)
            {
                // Adding 0x100 and dropping the leading 1 writes each byte as exactly two hex
                // digits and keeps leading zeros, e.g. 0x0A becomes 10a and then 0a.
                sb.Append(Convert.ToString((md5data[i] & 0xff) + 0x100, 16).Substring(1));
            }
            //转十进制
            return (Convert.ToInt32(sb.ToString(), 16) % 10);
        }

        /// <summary>
        /// 18位解码
        /// </summary>
        /// <param name="barCode"></param>
        /// <returns></returns>
        public static string DecodeEighteen(string barCode, string key)
        {
            // barCode needs at least eighteen characters, and positions 12 to 17 must be digits
            // for int.Parse. Each of those digits has the matching key digit subtracted mod 10,
            // e.g. code digit 3 and key digit 7 give 6.
            string keyNumber = getKeyNumber(key);
            char[] ctCode = barCode.Substring(12, 6).ToCharArray();
            char[] keyChar = keyNumber.ToCharArray();
            string strKeyCal = "";
            for (int i = 0; i < ctCode.Length; i++)
            {
                int num1 = int.Parse(ctCode[i].ToString() ?? "");
                int num2 = int.Parse(keyChar[i].ToString() ?? "");
                strKeyCal += getSubValue(num1, num2);
            }

            String beforeCt = barCode.Substring(0, 12);
            // The first twelve characters may start with letters. When the first digit is not at
            // position 0, every character before it is replaced by one digit from
            // transformInerger, so the part keeps twelve characters; e.g. YT followed by ten
            // digits becomes 14 followed by the same ten digits.
            int ctIndex = findNumberIndex(barCode);
            if (ctIndex != 0)
            {
                beforeCt = transformInerger(barCode.Substring(0, ctIndex)) + barCode.Substring(ctIndex, 12 - ctIndex);
            }
            // coreDecode takes the twelve converted characters plus the six key-adjusted digits
            // and returns six digits.
            return coreDecode(beforeCt + strKeyCal);
        }

        /// <summary>
        /// YT11位校验
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        public static bool checkYtWaybill(string waybillNo, string key)
        {
            // An empty key, or a value that fails isYtWaybill, is rejected before any arithmetic.
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }

            if (!isYtWaybill(waybillNo))
            {
                return false;
            }
            // The eleven characters after YT form the body, and the two at positions 13 and 14 are
            // the check digits being verified. Body characters enter the sums by their character
            // codes, not their digit values.
            string strNum = waybillNo.Substring(2, 11);
            int ct = 0;
            char[] numarr1 = strNum.ToCharArray();
            char[] keyarr = key.ToCharArray();
            char[] middlearr = new char[12];
            // ct is the sum of the squared character codes of the key, made odd by adding one when
            // it is even. For key AB it is 65*65 + 66*66 = 8581, which is already odd.
            for (int i = 0; i < keyarr.Length; i++)
            {
                ct += keyarr[i] * keyarr[i];
            }

            if ((ct % 2) == 0)
            {
                ct = ct + 1;
            }
            // Entry i is ct times the sum of the body codes with position i left out, cut to 16
            // bits by the char cast. The twelfth entry leaves nothing out, because the body has
            // only eleven characters, and the sums below never read it.
            for (int i = 0; i < middlearr.Length; i++)
            {
                int num1 = 0;
                for (int j = 0; j < numarr1.Length; j++)
                {
                    if (i == j)
                    {
                        continue;
                    }
                    num1 += numarr1[j] * ct;
                }
                middlearr[i] = (char)num1;
            }
            // Four fixed groups of six entries are summed as long. Each check digit is the last
            // digit of half of one of two cross products, using integer division.
            long num5 = middlearr[6] + middlearr[8] + middlearr[2] + middlearr[0] + middlearr[5] + middlearr[1];
            long num6 = middlearr[10] + middlearr[7] + middlearr[4] + middlearr[5] + middlearr[9] + middlearr[3];
            long num7 = middlearr[7] + middlearr[4] + middlearr[8] + middlearr[0] + middlearr[1] + middlearr[10];
            long num8 = middlearr[5] + middlearr[3] + middlearr[2] + middlearr[8] + middlearr[9] + middlearr[6];
            int num9 = (int)((num5 * num7 + num6 * num8) / 2 % 10);
            int num10 = (int)((num5 * num8 + num6 * num7) / 2 % 10);
            // The two computed digits are joined as text and compared with the characters at
            // positions 13 and 14.
            if ((num9.ToString() + num10).Equals(waybillNo.Substring(13, 2)))
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// 获取字符串转数字的位置
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static int findNumberIndex(string code)
        {
            // Returns the position of the first digit. This is 0 when the code starts with a
            // digit, and int.MaxValue when it has no digit at all.
            MatchCollection mcs = Regex.Matches(code, @"[0-9]{1}");
            List<Match> mcl = mcs.Cast<Match>().ToList<Match>();
            if (mcl.Count > 0)
            {
                return mcl[0].Groups[0].Index;
            }
            else
            {
                return int.MaxValue;
            }
        }

        public static string transformInerger(string strNum)
        {
            string retCt = "";
            // Each character becomes one digit: the absolute difference of the first two decimal
            // digits of its character code. For example, Y is 89, giving 1, and T is 84, giving 4.
            // Codes of 100 and above use only their first two digits, so d (100) gives 1.
            foreach (char ch in strNum.ToCharArray())
            {
                string chstr = (int)ch + "";
                int num1 = int.Parse(chstr.Substring(0, 1));
                int num2 = int.Parse(chstr.Substring(1, 1));
                int num3 = System.Math.Abs(num1 - num2);
                retCt += num3;
            }
            return retCt;
        }

        /// <summary>
        /// 核心解码运算
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string coreDecode(string code)
        {
            char[] thirteenIdx = code.ToCharArray();
            int[] arrInt = new int[18];
            // Step one chains the first twelve digits mod 10. Entry 0 is digit 0 plus digit 11,
            // entry 2 is entry 0 plus entry 1 and does not read digit 2, and every other entry is
            // the previous entry plus its own digit. sumct adds up all twelve entries. Example
            // with digits 3 and 4 first and 9 as digit 11: entry 0 is 2, entry 1 is 6, entry 2 is
            // 8.
            int sumct = 0;
            //第一步
            for (int i = 0; i < 12; i++)
            {
                int accNum = 0;
                int currentValue = int.Parse(thirteenIdx[i].ToString() ?? "");
                if (i == 0)
                {
                    accNum = int.Parse(thirteenIdx[11].ToString() ?? "");
                }
                else if (i == 2)
                {
                    int value = getAddValue(arrInt[0], arrInt[1]);
                    arrInt[i] = value;
                    sumct += value;
                    continue;
                }
                else
                {
                    accNum = arrInt[i - 1];
                }
                int value1 = getAddValue(accNum, currentValue);
                arrInt[i] = value1;
                sumct += value1;
            }

            // sumct is spread to six digits by getBeforeCtTo6. Step two subtracts those six
            // digits, digit by digit, from the last six input digits and stores the results in
            // entries 12 to 17.
            int[] newArray = getBeforeCtTo6(sumct);
            for (int i = 0; i < 6; i++)
            {
                //xi - yi
                int value = getSubValue(int.Parse(thirteenIdx[i + 12].ToString() ?? ""), newArray[i]);
                arrInt[i + 12] = value;
            }
            // Step three fills the result from the back. For i up to 4, result[5-i] is entry 17-i
            // minus entry 16-i. result[0] is entry 12 minus the sum of entry 11 and result[5], so
            // it depends on the first pass having already set result[5].
            int[] oriArray = new int[6];
            for (int i = 0; i < 6; i++)
            {
                int value = 0;
                if (i == 5)
                {
                    value = getAddValue(arrInt[11], oriArray[5]);
                }
                else
                {
                    value = arrInt[16 - i];

                }
                int value1 = getSubValue(arrInt[17 - i], value);
                oriArray[5 - i] = value1;
            }
            // The six digits are joined as text, so leading zeros are kept.
            return oriArray[0] + "" + oriArray[1] + "" + oriArray[2] + "" + oriArray[3] + "" + oriArray[4] + "" + oriArray[5];

        }

        //由密钥计算6位数字
        public static string getKeyNumber(string strKey)
        {
            // Works on the key's character codes. Each element becomes itself plus the previous,
            // already updated element, and element 0 uses the last element while it is still
            // original. total sums the new values and is repeated as text, then cut to six digits.
            // Example for key AB: 65 + 66 = 131, then 66 + 131 = 197, total 328, result 328328.
            int total = 0;
            int[] arr = new int[strKey.Length];
            char[] carr = strKey.ToCharArray();
            for (int i = 0; i < carr.Length; i++)
            {
                arr[i] = carr[i];
            }
            for (int i = 0; i < arr.Length; i++)
            {
                int currentValue = arr[i];
                int accVAlue = 0;
                if (i == 0)
                {
                    accVAlue = arr[arr.Length - 1];
                }
                else
                {
                    accVAlue = arr[i - 1];
                }
                int value = currentValue + accVAlue;
                arr[i] = value;
                total = total + value;
            }
            string returnStr = total + "";
            while (returnStr.Length < 6)
            {
                returnStr = returnStr + "" + total;
            }
            returnStr = returnStr.Substring(0, 6);
            return returnStr;
        }

        /// <summary>
        /// 获取相减的值
        /// </summary>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        /// <returns></returns>
        public static int getSubValue(int num1, int num2)
        {
            // For single digits this is subtraction mod 10, e.g. 3 minus 7 gives 6. A larger
            // result keeps only its last decimal digit.
            int returnValue = 0;
            if (num1 >= num2)
            {
                returnValue = num1 - num2;
            }
            else
            {
                returnValue = num1 + 10 - num2;
            }

            if (returnValue >= 10)
            {
                string strNum = returnValue + "";
                return int.Parse(strNum.Substring(strNum.Length - 1));

            }
            else
            {
                return returnValue;
            }
        }

        /// <summary>
        /// 获取相加的值
        /// </summary>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        /// <returns></returns>
        public static int getAddValue(int num1, int num2)
        {

            // Adds and keeps the last decimal digit, which for non-negative inputs is the sum mod
            // 10, e.g. 7 plus 5 gives 2.
            int returnValue = num1 + num2;
            if (returnValue >= 10)
            {
                string strNum = returnValue + "";
                return int.Parse(strNum.Substring(strNum.Length - 1));
            }
            else
            {
                return returnValue;
            }
        }

        /// <summary>
        /// 转化为符合标准的
        /// </summary>
        /// <param name="beforeCt"></param>
        /// <returns></returns>
        public static int[] getBeforeCtTo6(int beforeCt)
        {
            // The text doubles itself until it has at least six characters and is then cut to six,
            // e.g. 45 becomes 4545, then 45454545, then 454545. A value with six or more digits
            // keeps its first six.
            string strNum = beforeCt + "";
            while (strNum.Length < 6)
            {
                strNum = strNum + "" + strNum;
            }
            strNum = strNum.Substring(0, 6);
            int[] returnInt = new int[6];
            char[] carr = strNum.ToCharArray();
            for (int i = 0; i < carr.Length; i++)
            {
                returnInt[i] = int.Parse(carr[i].ToString() ?? "");
            }
            return returnInt;
        }

        /// <summary>
        /// 验证是否为YT运单
        /// </summary>
        /// <param name="strNum"></param>
        /// <returns></returns>
        private static bool isYtWaybill(string strNum)
        {
            // The pattern is anchored, so the whole input must be YT followed by thirteen
            // uppercase letters or digits.
            Regex re = new Regex(@"^YT[A-Z0-9]{13}$");
            return re.IsMatch(strNum);
        }

        private static bool isDigit(string strNum)
        {
            // Whole-string match of one or more digits.
            Regex re = new Regex(@"^[0-9]{1,}$");
            return re.IsMatch(strNum);
        }
    }
}
