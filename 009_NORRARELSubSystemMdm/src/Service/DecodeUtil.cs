/*
 * Digit arithmetic for two waybill schemes, with no shared state between calls. EncryptNORRAREL
 * derives a single check digit from a SHA-1 hash of a numeric waybill. DecodeEighteen turns an
 * 18-character code and a text key into six digits in four steps: getKeyNumber makes a six-digit
 * key, getSubValue subtracts it digit by digit from the last six characters, transformInerger
 * swaps leading letters for digits, and coreDecode runs the 18 digits through chained add and
 * subtract steps. checkYtWaybill recomputes the two check digits of a YT waybill from its body and
 * a key, and compares them with the waybill's own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace NORRAREL.SubSystem.Mdm.Service
{
    public class DecodeUtil
    {
        /// <summary>
        /// 通过运单号校验加密计算
        /// </summary>
        /// <param name="barCode"></param>
        /// <returns></returns>
        public static int EncryptNORRAREL(long barCode)
        {
            const string x = "NORRAREL";
            System.Security.Cryptography.SHA1CryptoServiceProvider crypto = new System.Security.Cryptography.SHA1CryptoServiceProvider();
            // The hashed text is the decimal form of barCode followed by the fixed text x in
            // braces, encoded as UTF-8.
            var bytes = Encoding.UTF8.GetBytes(barCode + "{" + x + "}");
            var cNum = crypto.ComputeHash(bytes);
            crypto.Dispose();

            StringBuilder newCheckCode = new StringBuilder();

            // Each of the first three hash bytes becomes exactly two hex digits. Adding 256 forces
            // a three-digit hex string whose leading 1 is then dropped; for example, byte 0x0A
            // gives 266, hex 10a, kept as 0a.
            for (int i = 0; i < 3; i++)
            {
                newCheckCode.Append(Convert.ToString((Convert.ToInt32((cNum[i] & 0xff) + 256)), 16).Substring(1));
            }
            // Six hex digits always fit in an int, and the value modulo 10 is the check digit, 0
            // to 9.
            return Convert.ToInt32(newCheckCode.ToString(), 16) % 10;
        }

        /// <summary>
        /// DecodeEighteen
        /// </summary>
        /// <param name="barCode"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string DecodeEighteen(string barCode, string key)
        {

            // barCode needs at least 18 characters, and characters 12 to 17 must be digits. The
            // key is reduced to exactly six digits, one for each tail character.
            string tempKey = getKeyNumber(key);
            char[] tempBarCode = barCode.Substring(12, 6).ToCharArray();
            char[] tempSpstr = tempKey.ToCharArray();
            string newStr = "";
            // Each tail digit has its key digit subtracted modulo 10; for example, 3 and 7 give 6.
            for (int i = 0; i < tempBarCode.Length; i++)
            {
                int num1 = int.Parse(tempBarCode[i] + "");
                int num2 = int.Parse(tempSpstr[i] + "");
                newStr = newStr + getSubValue(num1, num2);
            }
            string code = barCode.Substring(0, 12);
            // Index of the first digit in the whole code; a value of 0 means the first 12
            // characters are kept as they are.
            int tmepSize = findNumberIndex(barCode);
            if (tmepSize != 0)
            {
                // Each leading letter is replaced by exactly one digit, so the head stays 12
                // characters long and coreDecode receives 18 digits.
                code = transformInerger(barCode.Substring(0, tmepSize)) + barCode.Substring(tmepSize, 12 - tmepSize);
            }
            return coreDecode(code + newStr);

        }
        /// <summary>
        /// checkYtWaybill
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool checkYtWaybill(string waybillNo, string key)
        {

            if (string.IsNullOrEmpty(key))
            {
                return false;
            }

            if (!isYtWaybill(waybillNo))
            {
                return false;
            }

            // The layout read here is YT, then 11 body characters at positions 2 to 12, then two
            // check digits at positions 13 and 14.
            string new_waybillNo = waybillNo.Substring(2, 11);

            int temp = 0;
            char[] spstr1 = new_waybillNo.ToCharArray();
            char[] spstr2 = key.ToCharArray();
            char[] temp_spstr2 = new char[12];
            // temp is the sum of the squares of the key's character codes, made odd if it is even.
            // Example: key AB gives 65² + 66² = 8581, which is kept; key AA gives 8450, which
            // becomes 8451.
            for (int i = 0; i < spstr2.Length; i++)
            {
                temp += spstr2[i] * spstr2[i];
            }
            if (temp % 2 == 0)
            {
                temp = temp + 1;
            }
            // Slot i holds temp times the sum of all body character codes except the one at
            // position i. Slot 11 has no body character, so it gets the full sum, and only slots 0
            // to 10 are read afterwards. The cast to char keeps only the low 16 bits of each
            // value.
            for (int i = 0; i < temp_spstr2.Length; i++)
            {
                int tmepInt = 0;
                for (int j = 0; j < spstr1.Length; j++)
                {
                    if (i != j)
                    {
                        tmepInt += spstr1[j] * temp;
                    }

                }
                temp_spstr2[i] = (char)tmepInt;
            }
            // Four fixed six-slot sums are combined crosswise, and each check digit is the halved
            // product sum modulo 10. The two digits joined as text must equal waybill characters
            // 13 and 14.
            long int1 = temp_spstr2[6] + temp_spstr2[8] + temp_spstr2[2] + temp_spstr2[0] + temp_spstr2[5] + temp_spstr2[1];
            long int2 = temp_spstr2[10] + temp_spstr2[7] + temp_spstr2[4] + temp_spstr2[5] + temp_spstr2[9] + temp_spstr2[3];
            long int3 = temp_spstr2[7] + temp_spstr2[4] + temp_spstr2[8] + temp_spstr2[0] + temp_spstr2[1] + temp_spstr2[10];
            long int4 = temp_spstr2[5] + temp_spstr2[3] + temp_spstr2[2] + temp_spstr2[8] + temp_spstr2[9] + temp_spstr2[6];
            int j1 = (int)((int1 * int3 + int2 * int4) / 2 % 10);
            int j2 = (int)((int1 * int4 + int2 * int3) / 2 % 10);
            if ((j1.ToString() + j2).Equals(waybillNo.Substring(13, 2)))
            {
                return true;
            }

            return false;

        }
        /// <summary>
        /// findNumberIndex
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static int findNumberIndex(string code)
        {
            // Returns the position of the first digit, for example 2 for YT0123, or int.MaxValue
            // when there is no digit.
            List<Match> statusFlag = System.Text.RegularExpressions.Regex.Matches(code, "[0-9]{1}").Cast<Match>().ToList();
            if (statusFlag.Count > 0)
            {
                return statusFlag[0].Groups[0].Index;
            }
            return int.MaxValue;
        }
        /// <summary>
        /// transformInerger
        /// </summary>
        /// <param name="strNum"></param>
        /// <returns></returns>
        public static string transformInerger(string strNum)
        {
            // Each character becomes the absolute difference between the first two decimal digits
            // of its character code. For example, A is 65 and gives 1, T is 84 and gives 4, Y is
            // 89 and gives 1. Codes of 100 or more use only their first two digits.
            string return_strNum = "";
            foreach (char c in strNum.ToCharArray())
            {
                int num = c;
                string strNumber = num.ToString();
                int int1 = int.Parse(strNumber.Substring(0, 1));
                int int2 = int.Parse(strNumber.Substring(1, 1));
                int changeNum = Math.Abs(int1 - int2);
                return_strNum = return_strNum + changeNum;

            }
            return return_strNum;
        }
        /// <summary>
        /// coreDecode
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string coreDecode(string code)
        {
            // Expects 18 digit characters. The first stage builds running digits for positions 0
            // to 11 and adds them up in beforeCt.
            char[] newStr = code.ToCharArray();
            int[] numStr = new int[18];
            int beforeCt = 0;
            for (int i = 0; i < 12; i++)
            {
                int num = 0;
                int tempNum = int.Parse(newStr[i] + "");
                // Position 0 adds the last head digit (index 11) to the first input digit.
                // Position 2 ignores its own input digit and adds the two previous results. Every
                // other position adds its input digit to the previous result; all sums are taken
                // modulo 10.
                if (i == 0)
                {
                    num = int.Parse(newStr[11] + "");
                }
                else if (i == 2)
                {
                    int tempSt = getAddValue(numStr[0], numStr[1]);
                    numStr[i] = tempSt;
                    beforeCt = beforeCt + tempSt;
                    continue;
                }
                else
                {
                    num = numStr[i - 1];
                }
                int number = getAddValue(num, tempNum);
                numStr[i] = number;
                beforeCt = beforeCt + number;
            }
            // The total is stretched to six digits, and each one is subtracted modulo 10 from the
            // matching tail input digit.
            int[] array = getBeforeCtTo6(beforeCt);
            for (int i = 0; i < 6; i++)
            {
                int qrcodeChar = int.Parse(newStr[i + 12] + "");

                int number = getSubValue(qrcodeChar, array[i]);
                numStr[i + 12] = number;
            }
            int[] numStrSorted = new int[6];
            // Output digits 5 down to 1 are each a tail result minus the result before it. Output
            // digit 0 is tail result 12 minus (head result 11 plus output digit 5), which is why
            // digit 5 must be filled first, at i = 0.
            for (int i = 0; i < 6; i++)
            {
                int qrcodeChar = 0;
                if (i == 5)
                {
                    qrcodeChar = getAddValue(numStr[11], numStrSorted[5]);
                }
                else
                {
                    qrcodeChar = numStr[16 - i];
                }
                int number = getSubValue(numStr[17 - i], qrcodeChar);
                numStrSorted[5 - i] = number;
            }
            return numStrSorted[0] + "" + numStrSorted[1] + numStrSorted[2] + numStrSorted[3] + numStrSorted[4] + numStrSorted[5];
        }

        /// <summary>
        /// getKeyNumber
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public static string getKeyNumber(string strKey)
        {
            int number = 0;
            int[] spstr = new int[strKey.Length];
            char[] sptemp = strKey.ToCharArray();
            for (int i = 0; i < sptemp.Length; i++)
            {
                spstr[i] = sptemp[i];
            }
            // Each element becomes its own code plus the already updated previous element; the
            // first element uses the last one, which has not been updated yet. The total is
            // repeated as text until it has at least six characters, then cut to six. Example: AB
            // gives 131 and 197, a total of 328, so the key is 328328.
            for (int i = 0; i < spstr.Length; i++)
            {
                int qrcodeChar = spstr[i];
                int temp = 0;
                if (i == 0)
                {
                    temp = spstr[spstr.Length - 1];
                }
                else
                {
                    temp = spstr[i - 1];
                }
                int num = qrcodeChar + temp;
                spstr[i] = num;
                number += num;
            }
            string  strNumber = number + "";
            while (strNumber.Length < 6)
            {
                strNumber = strNumber + number;
            }
            strNumber = strNumber.Substring(0, 6);

            return strNumber;
        }
        /// <summary>
        /// getSubValue
        /// </summary>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        /// <returns></returns>
        public static int getSubValue(int num1, int num2)
        {
            int number = 0;
            // For inputs of 0 to 9 this is (num1 − num2) modulo 10; for example, 2 and 5 give 7.
            // The last-digit step only matters for inputs of more than one digit.
            if (num1 >= num2)
            {
                number = num1 - num2;
            }
            else
            {
                number = num1 + 10 - num2;
            }
            if (number >= 10)
            {
                string strNumber = number + "";
                return int.Parse(strNumber.Substring(strNumber.Length - 1));
            }
            return number;

        }
        /// <summary>
        /// getAddValue
        /// </summary>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        /// <returns></returns>
        public static int getAddValue(int num1, int num2)
        {
            // Last decimal digit of the sum, which is the sum modulo 10 for non-negative inputs;
            // for example, 7 and 8 give 5.
            int number = num1 + num2;
            if (number >= 10)
            {
                string strNumber = number + "";
                return int.Parse(strNumber.Substring(strNumber.Length - 1));
            }
            return number;


        }
        /// <summary>
        /// getBeforeCtTo6
        /// </summary>
        /// <param name="beforeCt"></param>
        /// <returns></returns>
        public static int[] getBeforeCtTo6(int beforeCt)
        {
            string strBeforeCt = beforeCt + "";
            // Unlike getKeyNumber, the text doubles itself on each pass; for example, 47 becomes
            // 4747, then 47474747, which is cut to 474747.
            while (strBeforeCt.Length < 6)
            {
                strBeforeCt = strBeforeCt + strBeforeCt;
            }
            strBeforeCt = strBeforeCt.Substring(0, 6);
            int[] newArray = new int[6];
            char[] array = strBeforeCt.ToCharArray();
            for (int i = 0; i < array.Length; i++)
            {
                newArray[i] = int.Parse(array[i] + "");
            }
            return newArray;
        }
        /// <summary>
        /// isYtWaybill
        /// </summary>
        /// <param name="strNum"></param>
        /// <returns></returns>
        private static bool isYtWaybill(string strNum)
        {
            // The pattern is anchored, so it holds only when the whole text is YT followed by 13
            // capitals or digits.
            Regex r = new Regex("^YT[A-Z0-9]{13}\\z");
            return r.IsMatch(strNum);
        }
        /// <summary>
        /// isDigit
        /// </summary>
        /// <param name="strNum"></param>
        /// <returns></returns>
        private static bool isDigit(string strNum)
        {
            // True only for one or more ASCII digits and nothing else.
            Regex r = new Regex("^[0-9]{1,}$");
            return r.IsMatch(strNum);


        }
    }
}
