/*
 * Produces Base64-encoded MD5 digests of text, and checks a payload against a digest made from the
 * payload with a key appended.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace NORRAREL.SecurityCenter.Component.RestClientProvider
{
    public class SecurityHelper
    {
        /// <summary>
        /// 对字符串进行MD5加密处理
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string EncryptMd5Utf8(string input)
        {
            // The 16-byte digest becomes a 24-character Base64 string ending in "==".
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // 注意二进制数组转化为Base64编码的字符串
            return System.Convert.ToBase64String(md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(input)));
        }

        /// <summary>
        /// 对字符串进行MD5加密处理
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string EncryptMd5Default(string input)
        {
            // Gives the same digest as the UTF-8 variant for ASCII text, but the digests can
            // differ for other characters when the system code page is not UTF-8.
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // 注意二进制数组转化为Base64编码的字符串
            return System.Convert.ToBase64String(md5.ComputeHash(Encoding.Default.GetBytes(input)));
        }

        /// <summary>
        /// 验证请求数据
        /// </summary>
        /// <param name="logisticsInterface">物流数据</param>
        /// <param name="dataDisgest">物流数据摘要</param>
        /// <param name="key">校验码</param>
        /// <returns></returns>
        public static bool ValidateRequest(string logisticsInterface, string dataDisgest, string key)
        {
            // The digest is recomputed over payload plus key and compared by exact, case-sensitive
            // string equality; a null payload and null key concatenate to an empty string.
            return EncryptMd5Utf8(logisticsInterface + key) == dataDisgest;
        }

    }
}
