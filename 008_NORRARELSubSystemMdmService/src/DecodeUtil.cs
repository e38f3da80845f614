/*
 * Digit-level routines for courier barcodes, all built from decimal digits and character codes.
 * EncryptNORRAREL derives one check digit from a SHA-1 hash of a number and a fixed key.
 * DecodeEighteen turns an 18-character code into six digits. It subtracts a six-digit figure
 * derived from the key by getKeyNumber from the last six digits, and replaces leading letters with
 * digits through findNumberIndex and transformInerger. coreDecode then chains mod-10 additions and
 * subtractions over the result through getAddValue and getSubValue. checkYtWaybill separately
 * recomputes two check digits of a YT waybill from its middle eleven characters and a key.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace NORRAREL.SubSystem.Mdm.Service
{
    public class DecodeUtil
    {
        /// <summary>
        /// Hashes the decimal text of barCode, followed by the key in braces, with SHA-1. It reads
        /// the first three hash bytes as a six-hex-digit number from 0 to 16777215 and returns its
        /// last decimal digit, so the result is always 0 to 9.
        /// </summary>
        public static int EncryptNORRAREL(long barCode)
        {
            String key = "NORRAREL";
            // SHA1算法加密
            SHA1 sha1 = new SHA1CryptoServiceProvider();
            byte[] bytes = Encoding.UTF8.GetBytes(barCode + "{" + key + "}");
            byte[] hash = sha1.ComputeHash(bytes);
            sha1.Dispose(); // Release resources held by sha1 if possible  
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 3; i++)
            {
                // Adding 0x100 before the hex conversion gives three characters, and dropping the
                // first leaves two. A byte such as 0x0A becomes 0a rather than a, so every byte
                // contributes exactly two hex digits.
                sb.Append(Convert.ToString((hash[i] & 0xff) + 0x100, 16).Substring(1));
            }
            int encryptValue = Convert.ToInt32(sb.ToString(), 16);
            return encryptValue % 10;
        }

        /// <summary>
        /// 解码18位条码
        /// </summary>
        /// <param name="barCode"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static String DecodeEighteen(string barCode, String key)
        {
            //获取前缀数组
            String allNumber = getKeyNumber(key);

            //将18位后六位条码取出，转为十进制
            //先取特征码
            char[] barArr = barCode.Substring(12, 6).ToCharArray();
            //获取所有共有数字
            char[] preNumberArr = allNumber.ToCharArray();
            //开始处理前缀数字
            string preNumber = "";
            // barCode needs at least 18 characters, and its last six must be digits. Each of those
            // digits is reduced by the matching key digit modulo 10; for example, code digit 3 and
            // key digit 7 give 3 + 10 - 7 = 6. getKeyNumber always returns six characters, so
            // preNumberArr has an entry for every position.
            for (int i = 0; i < barArr.Length; i++)
            {
                var temB = int.Parse(barArr[i].ToString());
                var temP = int.Parse(preNumberArr[i].ToString());
                preNumber = preNumber + getSubValue(temB, temP);
            }
            // Only the first twelve characters go on to coreDecode; the six reduced digits take
            // the place of the original tail.
            string beforCode = barCode.Substring(0, 12);

            //找到第一个数字出现的位置
            int postion = findNumberIndex(barCode);
            // When the code starts with letters, each leading character becomes one digit, so the
            // rebuilt head stays twelve characters long. Example: for YT followed by ten digits, Y
            // (code 89) gives |8-9| = 1 and T (code 84) gives |8-4| = 4. The head becomes 14 plus
            // the next ten characters.
            if (postion != 0)
            {
                //转换数字
                String before = barCode.Substring(0, postion);
                String afterNumber = transformInerger(before);
                beforCode = afterNumber + barCode.Substring(postion, 12 - postion);
            }

            // coreDecode receives eighteen characters: the twelve-character head followed by the
            // six reduced tail digits.
            return coreDecode(beforCode + preNumber);
        }

        /// <summary>
        /// 校验运单验算位
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool checkYtWaybill(string waybillNo, String key)
        {
            // An empty key fails at once, and so does a waybill without YT followed by thirteen
            // upper-case letters or digits. The positions used below count from the start of
            // waybillNo: characters 2 to 12 are weighted, and characters 13 and 14 hold the
            // expected check digits.
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }
            //先判断运单格式
            if (!isYtWaybill(waybillNo))
            {
                return false;
            }
            //取中间11位
            string code = waybillNo.Substring(2, 11);
            //加权计算****************************
            int jiaQuan = 0;
            //先取出各位数的平方和
            char[] keyArr = key.ToCharArray();
            // The weight is the sum of the squares of the key's character codes, raised by one
            // when even. Example: key AB gives 65*65 + 66*66 = 8581, which is already odd.
            for (int i = 0; i < keyArr.Length; i++)
            {
                jiaQuan += keyArr[i] * keyArr[i];
            }
            if (jiaQuan % 2 == 0)
            {
                jiaQuan++;
            }

            //加权计算
            char[] codeArr = code.ToCharArray();
            char[] codeArrJiaqua = new char[12];
            // Twelve weighted sums are built from eleven characters. Entry i adds the codes of
            // every character except the one at index i, times the weight, so entry 11 skips
            // nothing and is never read afterwards. The cast to char keeps only the low 16 bits of
            // each sum.
            for (int i = 0; i < codeArrJiaqua.Length; i++)
            {
                int curVal = 0;
                for (int j = 0; j < codeArr.Length; j++)
                {
                    if (i == j)//不与自己相乘
                    {
                        continue;
                    }
                    curVal += codeArr[j] * jiaQuan;
                }
                codeArrJiaqua[i] = (char)curVal;
            }

            //子母数计算生成验证码
            long ZCount1 = codeArrJiaqua[6] + codeArrJiaqua[8] + codeArrJiaqua[2] + codeArrJiaqua[0] + codeArrJiaqua[5] + codeArrJiaqua[1];

            long ZCount2 = codeArrJiaqua[10] + codeArrJiaqua[7] + codeArrJiaqua[4] + codeArrJiaqua[5] + codeArrJiaqua[9] + codeArrJiaqua[3];

            long ZCount3 = codeArrJiaqua[7] + codeArrJiaqua[4] + codeArrJiaqua[8] + codeArrJiaqua[0] + codeArrJiaqua[1] + codeArrJiaqua[10];

            long ZCount4 = codeArrJiaqua[5] + codeArrJiaqua[3] + codeArrJiaqua[2] + codeArrJiaqua[8] + codeArrJiaqua[9] + codeArrJiaqua[6];

            // Each check digit is the last decimal digit of half a cross product of the four
            // six-entry sums. The two digits differ only in how ZCount3 and ZCount4 are paired
            // with ZCount1 and ZCount2.
            int check1 = (int)((ZCount1 * ZCount3 + ZCount2 * ZCount4) / 2 % 10);  //验证码状态原
            int check2 = (int)((ZCount1 * ZCount4 + ZCount2 * ZCount3) / 2 % 10);  //验证码状态转换
            //验证
            string check = "";
            check = check1.ToString() + check2.ToString(); //验证码状态原  + 验证码状态转换
            // The two digits are joined as text and compared with characters 13 and 14 of the
            // waybill; both must match.
            if (check.Equals(waybillNo.Substring(13, 2))) //验证位校验
            {
                return true;
            }

            return false;
        }


        #region build doce


        /// <summary>
        /// 找到第一个数字出现的位置
        /// 默认为最大值
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static int findNumberIndex(string code)
        {
            // Returns the index of the first ASCII digit, or int.MaxValue when there is none.
            // DecodeEighteen treats any result other than 0 as a run of leading characters to
            // convert.
            var numberIndexs = Regex.Matches(code, @"[0-9]{1}").Cast<Match>().ToList();
            if (numberIndexs.Count > 0)
            {
                return numberIndexs[0].Groups[0].Index;
            }
            return int.MaxValue;
        }

        /// <summary>
        /// 转换数字
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string transformInerger(string strNum)
        {
            String bef = "";
            var beforeArr = strNum.ToCharArray();
            // Each character becomes one digit: the absolute difference of the first two decimal
            // digits of its character code. Example: A is 65, giving |6-5| = 1. A character whose
            // code has only one decimal digit makes Substring(1, 1) throw.
            for (int i = 0; i < beforeArr.Length; i++)
            {
                int before = beforeArr[i];
                var beforTemp = before.ToString();
                var number = Math.Abs(int.Parse(beforTemp.Substring(0, 1)) - int.Parse(beforTemp.Substring(1, 1)));
                bef = bef + number;
            }
            return bef;
        }

        /// <summary>
        /// 核心解码实现
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string coreDecode(string code)
        {
            char[] codeArr = code.ToCharArray();

            int[] drawArr = new int[18];

            int count = 0;
            // code needs at least eighteen characters, and the first twelve must be digits. Those
            // twelve are chained: position 0 adds the twelfth digit to the first, position 2
            // ignores its own digit and adds the results at 0 and 1, and every other position adds
            // its digit to the result before it, each modulo 10. Example: digits 1, 2, 3 with a
            // twelfth digit of 4 give 5, 7 and then 2. count is the sum of the twelve results, 0
            // to 108.
            for (int i = 0; i < 12; i++)
            {
                int pre = 0;
                int now = int.Parse(codeArr[i].ToString());
                if (i == 0)
                {
                    pre = int.Parse(codeArr[11].ToString());
                }
                else if (i == 2)
                {
                    int addValue2 = getAddValue(drawArr[0], drawArr[1]);
                    drawArr[i] = addValue2;
                    count += addValue2;
                    continue;
                }
                else
                {
                    pre = drawArr[i - 1];
                }
                int addValue = getAddValue(pre, now);
                drawArr[i] = addValue;
                count += addValue;
            }

            //取前6位转换为char
            int[] beforeCt = getBeforeCtTo6(count);

            //拼接
            for (int i = 0; i < 6; i++)
            {
                // The last six input digits are each reduced modulo 10 by the matching digit of
                // count, which getBeforeCtTo6 repeats out to six places.
                int subValue = getSubValue(int.Parse(codeArr[i + 12].ToString()), beforeCt[i]);
                drawArr[i + 12] = subValue;
            }

            //转换
            int[] beforeDraw = new int[6];
            // The output is filled backwards. For i below 5, output digit 5-i is the mod-10
            // difference of drawArr[17-i] and drawArr[16-i]. For i = 5, the first output digit
            // subtracts drawArr[11] plus the last output digit, which was set at i = 0.
            for (int i = 0; i < 6; i++)
            {
                int pre = 0;
                if (i == 5)
                {
                    pre = getAddValue(drawArr[11], beforeDraw[5]);
                }
                else
                {
                    pre = drawArr[16 - i];
                }
                int subValue = getSubValue(drawArr[17 - i], pre);
                beforeDraw[5 - i] = subValue;
            }
            // Six single digits are joined as text, so the result always has six characters and
            // keeps leading zeros.
            var lastcode = beforeDraw[0] + "" + beforeDraw[1] + "" + beforeDraw[2] + "" + beforeDraw[3] + "" + beforeDraw[4] + "" + beforeDraw[5];
            return lastcode;
        }


        /// <summary>
        /// 根据单号及key获取所有数字
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public static string getKeyNumber(string strKey)
        {
            // Works on character codes. Each value is replaced in place by itself plus the
            // previous value, which is already updated, while the first adds the last value in its
            // original form. Example: key AB gives 65 + 66 = 131, then 66 + 131 = 197, so count is
            // 328 and the text becomes 328328.
            int count = 0;
            int[] ints = new int[strKey.Length];
            var keyArr = strKey.ToCharArray();
            for (int i = 0; i < keyArr.Length; i++)
            {
                ints[i] = keyArr[i];
            }

            for (int i = 0; i < ints.Length; i++)
            {
                int now = ints[i];
                int pre = 0;
                if (i == 0)
                {
                    pre = ints[ints.Length - 1];
                }
                else
                {
                    pre = ints[i - 1];
                }
                int addValue = now + pre;
                ints[i] = addValue;
                count += addValue;
            }
            string code = count + "";
            //当长度小于6的时候
            while (code.Length < 6)
            {
                code = code + count;
            }

            // Repeating the total and cutting it to six means the result always has exactly six
            // digit characters, which DecodeEighteen indexes by position.
            code = code.Substring(0, 6);
            return code;
        }

        /// <summary>
        /// 减值
        /// </summary>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        /// <returns></returns>
        public static int getSubValue(int num1, int num2)
        {
            // For single digits this is num1 minus num2 modulo 10; for example, 2 and 5 give 7.
            // When the difference reaches 10, which needs num1 above 9, only its last decimal
            // digit is kept.
            int subValue = 0;
            if (num1 >= num2)
            {
                subValue = num1 - num2;
            }
            else
            {
                subValue = num1 + 10 - num2;
            }

            if (subValue >= 10)
            {
                var temp = subValue + "";
                temp = temp.Substring(temp.Length - 1);
                return int.Parse(temp);
            }

            return subValue;
        }

        /// <summary>
        /// 加值
        /// </summary>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        /// <returns></returns>
        public static int getAddValue(int num1, int num2)
        {
            // Keeps the last decimal digit of the sum; for example, 7 + 8 gives 5. For
            // non-negative inputs this is the sum modulo 10.
            int addValue = num1 + num2;
            if (addValue >= 10)
            {
                var temp = addValue + "";
                temp = temp.Substring(temp.Length - 1);
                return int.Parse(temp);
            }

            return addValue;
        }


        /// <summary>
        /// 获取转换前6位
        /// </summary>
        /// <param name="beforeCt"></param>
        /// <returns></returns>
        public static int[] getBeforeCtTo6(int beforeCt)
        {
            // The number's text is doubled until it has at least six characters and is then cut to
            // six. For example, 47 becomes 4747, then 47474747, and finally 474747.
            string str = beforeCt + "";
            while (str.Length < 6)
            {
                str = str + str;
            }
            str = str.Substring(0, 6);
            int[] cur = new int[6];
            char[] curStr = str.ToCharArray();
            for (int i = 0; i < curStr.Length; i++)
            {
                cur[i] = int.Parse(curStr[i] + "");
            }
            return cur;
        }
        #endregion
        /**************************private*************************************/

        /// <summary>
        /// 判断运单格式
        /// </summary>
        /// <param name="strNum"></param>
        /// <returns></returns>
        private static bool isYtWaybill(string strNum)
        {
            // True when the whole text is YT followed by thirteen upper-case letters or digits.
            System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex("^YT[A-Z0-9]{13}\\z");
            return rx.IsMatch(strNum);
        }

        /// <summary>
        /// 判断字符串是否含有纯数字
        /// </summary>
        /// <param name="strNum"></param>
        /// <returns></returns>
        private static bool isDigit(string strNum)
        {
            // True only when the whole string is one or more ASCII digits.
            System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex("^[0-9]{1,}$");
            return rx.IsMatch(strNum);
        }


    }

}
