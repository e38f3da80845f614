/*
 * Maps a payment-type code to a fixed display label. "ds" and "df" match case-insensitively, so
 * "DS" gives the same label as "ds", and any other code, null included, returns an empty string.
 */
using System.Media;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;

using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SubSystem.Common;

namespace NORRAREL.SubSystem.ReturnBillPrinter
{
    class BillPrintServiceUtil
    {
        /// <summary>
        /// 获取付款单位（条付方式）
        /// </summary>
        public static string GetAmountTypeName(string amtType)
        {
            string payTypeName = "";

            if (string.Compare(amtType, "ds", true) == 0)
            {
                payTypeName = "代收";
            }
            else if (string.Compare(amtType, "df", true) == 0)
            {
                payTypeName = "到付";
            }
            return payTypeName;
        }
    }
}
