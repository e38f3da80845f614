/*
 * Turns a string into hash digest text from its UTF-8 bytes, using MD5, SHA-256 or SHA-512. Each
 * salted overload appends the salt to the input and calls the unsalted method of the same
 * algorithm, and each unsalted hex method writes the digest as lowercase hexadecimal. Base64Md5
 * alone returns Base64 instead, so the two MD5 methods give different text for the same input.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace NORRAREL.Framework.Client.Update.Upgrade
{
    /// <summary> 
    /// MD5加密工具类
    /// </summary> 
    public class Md5Util
    {
        /// <summary>
        /// MD5加密
        /// </summary>
        public static string Base64Md5(string input)
        {
            // 创建一个新的MD5CryptoServiceProvider对象并对对象赋值；ComputeHash:计算字节数组的哈希值
            using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
            {
                // The 16-byte digest becomes a 24-character Base64 string ending in "=="; this
                // method has no null check, so a null input makes Encoding.GetBytes throw
                // ArgumentNullException.
                return System.Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes(input)));
            }
        }

        /// <summary> 
        /// MD5加密,默认密钥 
        /// </summary> 
        /// <param name="input">原始字符串</param> 
        /// <returns>MD5密文</returns> 
        public static string ComputeHash(string input)
        {
            // Null is hashed as the empty string, so ComputeHash(null) and ComputeHash("") return
            // the same value.
            if (input == null) input = string.Empty;
            StringBuilder builder = new StringBuilder(256);
            using (MD5 provider = new MD5CryptoServiceProvider())
            {
                byte[] buffer = provider.ComputeHash(Encoding.UTF8.GetBytes(input));
                for (int i = 0; i < buffer.Length; i++)
                {
                    // ToString("x") drops the leading zero of bytes below 16, which PadLeft
                    // restores: byte 0x0A gives "a", padded to "0a", so every byte yields exactly
                    // two characters and the result is 32 characters long.
                    builder.Append(buffer[i].ToString("x").PadLeft(2, '0'));
                }
            }
            return builder.ToString();
        }
        /// <summary> 
        /// MD5加密 
        /// </summary> 
        /// <param name="input">原始字符串</param> 
        /// <param name="salt">密钥</param> 
        /// <returns>MD5密文</returns> 
        public static string ComputeHash(string input, string salt)
        {
            if (input == null) input = string.Empty;
            // The salt goes after the input with no separator, so ("ab","c") and ("a","bc") hash
            // alike, and a null salt formats as nothing, giving the unsalted hash.
            input = string.Format("{0}{1}", input, salt);
            return ComputeHash(input);
        }

        /// <summary> 
        /// SHA256函数（默认密钥） 
        /// </summary> 
        /// <param name="input">原始字符串</param> 
        /// <returns>SHA256结果</returns> 
        public static string ComputeSHA256Hash(string input)
        {
            if (input == null) input = string.Empty;
            StringBuilder builder = new StringBuilder(256);
            using (SHA256Managed provider = new SHA256Managed())
            {
                byte[] buffer = provider.ComputeHash(Encoding.UTF8.GetBytes(input));
                for (int i = 0; i < buffer.Length; i++)
                {
                    // Same two-character padding as in ComputeHash, giving 64 hex characters for
                    // the 32-byte digest.
                    builder.Append(buffer[i].ToString("x").PadLeft(2, '0'));
                }
            }
            return builder.ToString();
        }

        /// <summary> 
        /// SHA256函数 
        /// </summary> 
        /// <param name="input">原始字符串</param> 
        /// <param name="salt">密钥</param> 
        /// <returns>SHA256结果</returns> 
        public static string ComputeSHA256Hash(string input, string salt)
        {
            if (input == null) input = string.Empty;
            input = string.Format("{0}{1}", input, salt);
            return ComputeSHA256Hash(input);
        }

        /// <summary> 
        /// SHA512加密（默认密钥） 
        /// </summary> 
        /// <param name="input">原始字符串</param> 
        /// <returns>SHA512加密后结果</returns> 
        public static string ComputeSHA512Hash(string input)
        {
            if (input == null) input = string.Empty;
            StringBuilder builder = new StringBuilder(256);
            using (SHA512Managed provider = new SHA512Managed())
            {
                byte[] buffer = provider.ComputeHash(Encoding.UTF8.GetBytes(input));
                for (int i = 0; i < buffer.Length; i++)
                {
                    // The 64-byte digest yields 128 hex characters, still within the builder's
                    // initial capacity of 256.
                    builder.Append(buffer[i].ToString("x").PadLeft(2, '0'));
                }
            }
            return builder.ToString();
        }

        /// <summary> 
        /// SHA512加密 
        /// </summary> 
        /// <param name="input">原始字符串</param> 
        /// <param name="salt">密钥</param> 
        /// <returns>SHA512加密后结果</returns> 
        public static string ComputeSHA512Hash(string input, string salt)
        {
            if (input == null) input = string.Empty;
            input = string.Format("{0}{1}", input, salt);
            return ComputeSHA512Hash(input);
        }
    }
}
