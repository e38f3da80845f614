/*
 * Encrypts and decrypts request and response text with Triple DES in CBC mode with PKCS7 padding,
 * and exchanges the result as Base64 strings. The key is chosen by configuration and
 * Base64-decoded on every call. Both directions use the same fixed eight-byte IV, so DesDecode can
 * only reverse output that DesEncode produced with the same key.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace NORRAREL.SecurityCenter.Component.RestClientProvider
{
    /// <summary>
    /// 加密相关
    /// </summary>
    public class DesHelper
    {
        /// <summary>
        /// Returns the production key only when the IsDebug service element exists and its
        /// ServiceAddress is exactly "produce"; a missing element or any other value selects the
        /// debug key.
        /// </summary>
        private static string GetDesKey()
        {
            var isDebug = Core.ServiceConfigs.GetServiceElement("IsDebug");
            if (isDebug == null)
            {
                return "<DEBUG_DES_KEY>";
            }
            else
            {
                if (Core.ServiceConfigs.GetServiceElement("IsDebug").ServiceAddress == "produce")
                {
                    return "<PRODUCE_DES_KEY>";
                }
                else
                {
                    return "<DEBUG_DES_KEY>";
                }
            }
        }

        /// <summary>
        /// 请求数据加密
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string DesEncode(string data)
        {
            byte[] iv = { 1, 2, 3, 4, 5, 6, 7, 8 };
            // The decoded key must have a valid Triple DES length (16 or 24 bytes), otherwise
            // creating the encryptor throws.
            byte[] key = System.Convert.FromBase64String(GetDesKey());
            // Text goes to UTF-8 bytes, then through the cipher, then to Base64. Example: a 5-byte
            // text pads to one 8-byte block and becomes 12 Base64 characters, while an 8-byte text
            // gains a full padding block and becomes 16 bytes, or 24 characters.
            return Convert.ToBase64String(Des3EncodeCBC(key, iv, Encoding.UTF8.GetBytes(data)));
        }

        /// <summary>
        /// 请求数据解密
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string DesDecode(string data)
        {
            byte[] iv = { 1, 2, 3, 4, 5, 6, 7, 8 };
            byte[] key = System.Convert.FromBase64String(GetDesKey());
            // Reverses DesEncode; input that is not valid Base64 throws FormatException before any
            // decryption happens.
            return Encoding.UTF8.GetString(Des3DecodeCBC(key, iv, System.Convert.FromBase64String(data)));
        }

        /// <summary>
        /// DES加密算法
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="iv">IV</param>
        /// <param name="data">原始数据</param>
        /// <returns></returns>
        private static byte[] Des3EncodeCBC(byte[] key, byte[] iv, byte[] data)
        {
            byte[] resultData = null;

            using (MemoryStream ms = new MemoryStream())
            {
                TripleDESCryptoServiceProvider DESProvider = new TripleDESCryptoServiceProvider();
                DESProvider.Mode = CipherMode.CBC;
                DESProvider.Padding = PaddingMode.PKCS7;
                using (CryptoStream cs =
                    new CryptoStream(ms, DESProvider.CreateEncryptor(key, iv), CryptoStreamMode.Write))
                {
                    cs.Write(data, 0, data.Length);
                    // FlushFinalBlock writes the padded last block into ms; reading ms before this
                    // call would lose that block.
                    cs.FlushFinalBlock();
                    resultData = ms.ToArray();
                }
            }

            return resultData;
        }

        /// <summary>
        /// DES解密算法
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="iv">IV</param>
        /// <param name="data">加密后的数据</param>
        /// <returns></returns>
        private static byte[] Des3DecodeCBC(byte[] key, byte[] iv, byte[] data)
        {
            byte[] resultData = null;

            using (MemoryStream ms = new MemoryStream(data))
            {
                TripleDESCryptoServiceProvider DESProvider = new TripleDESCryptoServiceProvider();
                DESProvider.Mode = CipherMode.CBC;
                DESProvider.Padding = PaddingMode.PKCS7;
                using (CryptoStream cs = new CryptoStream(ms, DESProvider.CreateDecryptor(key, iv), CryptoStreamMode.Read))
                {
                    // Plaintext is never longer than the ciphertext, so a buffer of data.Length
                    // bytes is enough. Read is looped because it may return fewer bytes than asked
                    // for, and the array is then trimmed to the bytes actually produced; for
                    // example, 16 cipher bytes from an 8-byte text leave total at 8.
                    resultData = new byte[data.Length];
                    int total = 0, n;
                    while ((n = cs.Read(resultData, total, resultData.Length - total)) > 0)
                        total += n;
                    Array.Resize(ref resultData, total);
                }
            }

            return resultData;
        }
    }
}
