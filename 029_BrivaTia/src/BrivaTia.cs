/*
 * Wraps NORRARELHttpTransport behind two static entry points whose string parameters are
 * marshalled as ANSI BSTRs. One refreshes files at two paths and returns a bool. The other returns
 * a dash-prefixed status string. Neither lets exceptions from the transport escape.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using NORRAREL.Automation.AcceptData;
namespace BrivaTia
{
    public class BrivaTia
    {
        /// <summary>
        /// 下载文件
        /// </summary>
        public static bool NORRARELBaiMingDanFresh([MarshalAs(UnmanagedType.AnsiBStr)]string strNumPath, [MarshalAs(UnmanagedType.AnsiBStr)]string strReguPath)
        {
            // Starts true, so only an exception from Fresh reports failure.
            bool bflag = true;
            try
            {
                NORRARELHttpTransport.Fresh(strNumPath, strReguPath);
            }
            catch (Exception)
            {
 
                bflag=false;
            }
            return bflag;
            
        }



        /// <summary>
        /// 运单验证
        /// </summary>
        public static string NORRARELBaiMingDanCheckCode([MarshalAs(UnmanagedType.AnsiBStr)]string strCodeArray)
        {
            string strFlag = "";
            Dictionary<string, string> DictheckCodes = new Dictionary<string, string>();

            
            // For example, "A1-B2" gives ["A1","B2"], and "A1--B2" keeps an empty entry between
            // the dashes.
            string[] arrCode = Regex.Split(strCodeArray, "-", RegexOptions.IgnoreCase);
            try
            {
                DictheckCodes = NORRARELHttpTransport.CheckCodes(arrCode);
                // The "200" key wins over "404". If neither key is present, the initial empty
                // string is returned.
                if (DictheckCodes.ContainsKey("200"))
                {
                    strFlag = "200-" + DictheckCodes["200"];
                }
                else if (DictheckCodes.ContainsKey("404"))
                {
                    strFlag = "404-" + DictheckCodes["404"];
                }

            }
            catch (Exception ex)
            {
                // Any exception becomes "error-" plus its message.
                strFlag = "error-" + ex.Message;
            }

            return strFlag;

        }


    }
}
