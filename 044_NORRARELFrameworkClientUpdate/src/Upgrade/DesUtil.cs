using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace NORRAREL.Framework.Client.Update.Upgrade
{
    public class DesUtil
    {
        /// <summary>
        /// 3DES加密
        /// </summary>
        /// <param name="data">原文本字符串</param>
        /// <returns>加密后字符串</returns>
        public static string DesEncode(string data)
        {
            if (data == null) data = "";
            byte[] iv = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
            byte[] key = Convert.FromBase64String(GetDesKey());

            Encoding.Default.GetString(Des3EncodeCBC(key, iv, Encoding.UTF8.GetBytes(data)));
            Convert.ToBase64String(Des3EncodeCBC(key, iv, Encoding.UTF8.GetBytes(data)));
            return Convert.ToBase64String(Des3EncodeCBC(key, iv, Encoding.UTF8.GetBytes(data)));
        }

        /// <summary>
        /// 3DES解密
        /// </summary>
        /// <param name="data">加密后字符串</param>
        /// <returns>解密后字符串</returns>
        public static string DesDecode(string data)
        {
            byte[] iv = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
            byte[] key = Convert.FromBase64String(GetDesKey());
            return Encoding.UTF8.GetString(Des3DecodeCBC(key, iv, Convert.FromBase64String(data)));
        }

        private static string GetDesKey()
        {
#if produce
            return "YOUR_PRODUCTION_DES_KEY";//生产环境秘钥
#else
            return "YOUR_TEST_DES_KEY";
#endif
        }

        /// <summary>
        /// DES加密
        /// </summary>
        /// <param name="key"></param>
        /// <param name="iv"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private static byte[] Des3EncodeCBC(byte[] key, byte[] iv, byte[] data)
        {
            byte[] b = null;
            MemoryStream mStream = new MemoryStream();
            TripleDESCryptoServiceProvider tdsp = new TripleDESCryptoServiceProvider();
            tdsp.Mode = CipherMode.CBC;
            tdsp.Padding = PaddingMode.PKCS7;
            CryptoStream cStream = new CryptoStream(mStream, tdsp.CreateEncryptor(key, iv), CryptoStreamMode.Write);
            try
            {
                cStream.Write(data, 0, data.Length);
                cStream.FlushFinalBlock();
                b = mStream.ToArray();
            }
            finally
            {
                cStream.Close();
                mStream.Close();
            }
            return b;
        }

        /// <summary>
        /// DES解密
        /// </summary>
        /// <param name="key"></param>
        /// <param name="iv"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private static byte[] Des3DecodeCBC(byte[] key, byte[] iv, byte[] data)
        {
            byte[] b = null;
            MemoryStream mStream = new MemoryStream(data);
            TripleDESCryptoServiceProvider tdsp = new TripleDESCryptoServiceProvider();
            tdsp.Mode = CipherMode.CBC;
            tdsp.Padding = PaddingMode.PKCS7;
            CryptoStream cStream = new CryptoStream(mStream, tdsp.CreateDecryptor(key, iv), CryptoStreamMode.Read);
            try
            {
                b = new byte[data.Length];
                int total = 0;
                int read;
                while ((read = cStream.Read(b, total, b.Length - total)) > 0)
                {
                    total += read;
                }
                Array.Resize(ref b, total);
            }
            finally
            {
                mStream.Close();
                cStream.Close();
            }
            return b;
        }
    }
}
