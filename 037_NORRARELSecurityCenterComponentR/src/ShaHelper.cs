/*
 * Builds the values for the signed request headers: a daily nonce, a millisecond timestamp, an MD5
 * hex body digest and a SHA-1 checksum over the app secret, nonce and timestamp. The app secret is
 * picked by the same IsDebug configuration rule that selects the DES key. Timestamps are measured
 * from the Unix epoch converted to local time, so callers pass local DateTime values such as
 * DateTime.Now.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text.RegularExpressions;

namespace NORRAREL.SecurityCenter.Component.RestClientProvider
{
    public class ShaHelper
    {
        /// <summary>
        /// Returns the production secret only when the IsDebug element exists with ServiceAddress
        /// exactly "produce"; otherwise it returns the debug secret.
        /// </summary>
        private static string GetAppSecret()
        {
            var isDebug = Core.ServiceConfigs.GetServiceElement("IsDebug");
            if (isDebug == null)
            {
                return "<DEBUG_APP_SECRET>";
            }
            else
            {
                if (Core.ServiceConfigs.GetServiceElement("IsDebug").ServiceAddress == "produce")
                {
                    return "<PRODUCE_APP_SECRET>";
                }
                else
                {
                    return "<DEBUG_APP_SECRET>";
                }
            }
        }

        /// <summary>
        /// 获取随机码nonce（16位）
        /// </summary>
        /// <returns></returns>
        public static string GetNonce()
        {
            // The date has day resolution, so every call on the same local date returns the same
            // 24-character Base64 MD5 digest.
            return EncryptMd5Utf8(DateTime.Now.ToString("yyyy-MM-dd") + "<NONCE_SALT>");
        }

        /// <summary>
        /// 获取消息体MD5加密后的16进制密文
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string GetRemark(string data)
        {
            // Returns 32 lowercase hex characters.
            return MD5_Hash(data).ToLower();
        }

        /// <summary>
        /// 获取时间戳 单位为毫秒
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static string GetTimeStamp(DateTime time)
        {
            return ConvertDateTimeToInt(time).ToString();
        }

        /// <summary>
        /// 时间戳转换为本地时间
        /// </summary>
        /// <param name="timeStamp">毫秒</param>
        /// <returns></returns>
        public static DateTime ConvertTimeStampToDateTime(string timeStamp)
        {
            // Appending "0000" multiplies the milliseconds by 10000 to give ticks: "1500" becomes
            // 15000000 ticks, which is 1.5 seconds after the local epoch. Non-numeric input throws
            // FormatException.
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            long lTime = long.Parse(timeStamp + "0000");
            TimeSpan toNow = new TimeSpan(lTime);
            return dtStart.Add(toNow);
        }

        /// <summary>
        /// 获取校验码
        /// </summary>
        /// <param name="ToUpper"></param>
        /// <param name="nowtime"></param>
        /// <param name="nonce"></param>
        /// <returns></returns>
        public static string GetcheckSum(bool ToUpper, DateTime nowtime, string nonce)
        {
            return SHA1_Hash(ToUpper, nowtime, nonce);
        }

        #region MD5加密
        /// <summary>
        /// 对字符串进行MD5加密处理(使用Encoding.Default编码)
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private static string EncryptMd5(string input)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // 注意二进制数组转化为Base64编码的字符串
            return System.Convert.ToBase64String(md5.ComputeHash(Encoding.Default.GetBytes(input)));
        }

        /// <summary>
        /// 对字符串进行MD5加密处理
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string EncryptMd5Utf8(string input)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // 注意二进制数组转化为Base64编码的字符串
            return System.Convert.ToBase64String(md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(input)));
        }
        #endregion

        #region 转换DateTime为时间戳格式
        /// <summary>
        /// 时间转换为毫秒
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static long ConvertDateTimeToInt(DateTime time)
        {
            // The epoch is treated as UTC and converted to local time, so subtracting it from a
            // local DateTime gives the time elapsed since the Unix epoch.
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(
                new DateTime(1970, 1, 1, 0, 0, 0, 0));
            // Ticks are 100 ns each, so dividing by 10000 gives milliseconds: a time one second
            // after the epoch is 10000000 ticks later and returns 1000.
            return (time.Ticks - dtStart.Ticks) / 10000;
        }
        #endregion

        #region Sha-1哈希算法
        /// <summary>
        /// MD5哈希算法
        /// </summary>
        /// <param name="str_md5_in"></param>
        /// <returns></returns>
        private static string MD5_Hash(string str_md5_in)
        {
            try
            {
                //实例化对象
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                //将str_md5_in转化为字节  
                byte[] equalStr_bety = Encoding.UTF8.GetBytes(str_md5_in);
                // BitConverter yields "AB-CD-..." text; removing the dashes leaves 32 uppercase
                // hex characters.
                return Regex.Replace(BitConverter.ToString(md5.ComputeHash(equalStr_bety)), "-", "");
            }
            catch (Exception ex)
            {
                // Failures are rethrown with only the message, which drops the original exception
                // type and stack trace.
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// SHA1哈希算法
        /// </summary>
        /// <param name="ToUpper"></param>
        /// <param name="nowtime"></param>
        /// <param name="nonce"></param>
        /// <returns></returns>
        private static string SHA1_Hash(bool ToUpper, DateTime nowtime, string nonce)
        {
            try
            {
                // The hashed text is secret, then nonce, then timestamp, with no separators;
                // changing this order changes every checksum.
                string appsecret = GetAppSecret() + nonce + GetTimeStamp(nowtime);

                //实例化对象
                SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();

                System.Byte[] equalStr_bety = Encoding.UTF8.GetBytes(appsecret);

                string strRes = BitConverter.ToString(sha1.ComputeHash(equalStr_bety)); // 加密后

                strRes = strRes.Replace("-", "");

                // The result is 40 hex characters, cased by the flag; RestHttpHelper passes false,
                // so it sends lowercase.
                return ToUpper ? strRes.ToUpper() : strRes.ToLower();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion
    }
}
