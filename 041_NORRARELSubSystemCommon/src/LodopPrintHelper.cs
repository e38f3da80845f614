/*
 * Static helpers that turn an order into label content for LodopPrintContent. They produce a
 * product-type label and collected-amount text, masked and shortened phone numbers, the sorting QR
 * JSON, the split of the three-segment routing code, and a watermark rendered to a base64 JPEG.
 * The remaining helpers convert template values such as 12px, center or 700 into the numbers Lodop
 * and GDI+ expect. Most methods catch every exception and return a neutral value such as an empty
 * string, 0, 9 or null, so one bad field affects one label element rather than the whole print.
 */
using System;
using System.Text;
using NORRAREL.SubSystem.Model;
using Newtonsoft.Json;

namespace NORRAREL.SubSystem.Common
{
    /// <summary>
    /// Lodop打印助手类
    /// </summary>
    public class LodopPrintHelper
    {
        #region Lodop处理类

        /// <summary>
        /// 获取部分参数字段进行组合处理
        /// </summary>
        /// <param name="orderInfo"></param>
        /// <returns></returns>
        public static string getProductType(EC_OrderEntity orderInfo)
        {
            string productTypeStr = "";
            try
            {
                // Order_type 5 takes precedence over every money combination. Otherwise each
                // branch matches one zero-or-positive combination of Postage_money, Cod_money and
                // Insurance_money, e.g. postage 10, COD 0, insurance 5 → 到付<br/>保价. A negative
                // amount matches no branch and leaves the result empty.
                if (orderInfo.Order_type == 5)
                {
                    productTypeStr = "海<br/>外";
                }
                else if (orderInfo.Postage_money == 0 && orderInfo.Cod_money == 0 && orderInfo.Insurance_money == 0)
                {
                    productTypeStr = "标准<br/>快递";
                }
                else if (orderInfo.Postage_money == 0 && orderInfo.Cod_money == 0 && orderInfo.Insurance_money > 0)
                {
                    productTypeStr = "保<br/>价";
                }
                else if (orderInfo.Postage_money > 0 && orderInfo.Cod_money == 0 && orderInfo.Insurance_money == 0)
                {
                    productTypeStr = "货到<br/>付款";
                }
                else if (orderInfo.Postage_money == 0 && orderInfo.Cod_money > 0 && orderInfo.Insurance_money == 0)
                {
                    productTypeStr = "代收<br/>货款";
                }
                else if (orderInfo.Postage_money == 0 && orderInfo.Cod_money > 0 && orderInfo.Insurance_money > 0)
                {
                    productTypeStr = "代收<br/>保价";
                }
                else if (orderInfo.Postage_money > 0 && orderInfo.Cod_money == 0 && orderInfo.Insurance_money > 0)
                {
                    productTypeStr = "到付<br/>保价";
                }
                else if (orderInfo.Postage_money > 0 && orderInfo.Cod_money > 0 && orderInfo.Insurance_money == 0)
                {
                    productTypeStr = "到付<br/>代收";
                }
                else if (orderInfo.Postage_money > 0 && orderInfo.Cod_money > 0 && orderInfo.Insurance_money > 0)
                {
                    productTypeStr = "到付<br/>代收<br/>保价";
                }
            }
            catch
            {
                return "";
            }
            return productTypeStr;
        }

        /// <summary>
        /// Builds the text for ${Amount}. Postage and COD each appear only when positive and are
        /// joined by &lt;br/&gt; when both are, e.g. postage 12 and COD 30 →
        /// 到付金额:￥12&lt;br/&gt;代收金额:￥30. Both zero gives an empty string, and a negative amount
        /// matches no branch.
        /// </summary>
        public static string getAmountMoney(EC_OrderEntity orderInfo)
        {
            string amountMoney = "";
            try
            {
                if (orderInfo.Postage_money == 0 && orderInfo.Cod_money == 0)
                {
                    amountMoney = "";
                }
                else if (orderInfo.Postage_money == 0 && orderInfo.Cod_money > 0)
                {
                    amountMoney = "代收金额:￥" + orderInfo.Cod_money.ToString();
                }
                else if (orderInfo.Postage_money > 0 && orderInfo.Cod_money == 0)
                {
                    amountMoney = "到付金额:￥" + orderInfo.Postage_money.ToString();
                }
                else if (orderInfo.Postage_money > 0 && orderInfo.Cod_money > 0)
                {
                    amountMoney = "到付金额:￥" + orderInfo.Postage_money.ToString() + "<br/>代收金额:￥" + orderInfo.Cod_money.ToString();
                }
            }
            catch
            {
                return "";
            }
            return amountMoney;

        }

        /// <summary>
        /// Returns the last four characters of Recever_phone, e.g. 12345678901 → 8901. An empty
        /// phone gives an empty string. A phone shorter than four characters makes Substring throw,
        /// and the catch turns that into an empty string.
        /// </summary>
        public static string getBuyMobileLastFour(EC_OrderEntity orderInfo)
        {
            string buyMobileLastFour = "";
            try
            {
                if (!String.IsNullOrEmpty(orderInfo.Recever_phone))
                {
                    buyMobileLastFour = orderInfo.Recever_phone.Substring(orderInfo.Recever_phone.Length - 4, 4);
                    if (!String.IsNullOrEmpty(buyMobileLastFour))
                    {
                        return buyMobileLastFour;
                    }
                }
                else if (!String.IsNullOrEmpty(orderInfo.Recever_phone))
                {
                    buyMobileLastFour = orderInfo.Recever_phone.Substring(orderInfo.Recever_phone.Length - 4, 4);
                    if (!String.IsNullOrEmpty(buyMobileLastFour))
                    {
                        return buyMobileLastFour;
                    }
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "";
            }
            return buyMobileLastFour;

        }

        /// <summary>
        /// 二维码存储Json数据
        /// </summary>
        /// <param name="orderInfo"></param>
        /// <returns></returns>
        public static string getQRCodeJson(EC_OrderEntity orderInfo)
        {
            string qrCodeJsonString = "";
            try
            {
                AutomateSortingQRString qrCodeObj = new AutomateSortingQRString();
               
                //AutomateSortingQRString
                //{
                //      "mn": "mailNo",
                //      "rbc":"机构code",
                //      "sbc":"寄件方机构code",
                //      "pcn":"集包袋号",
                //      "dtb":"分拣段码",
                //      "ssc":"一二级段码"
                //      "tsc":"三段码",
                //}

                ShortAddressInfo shortAddressTmp = splitShortAddress(orderInfo);
                // mn, pcn, rbc and sbc are filled only when splitShortAddress returns an object.
                // For an empty Three_segment_code it returns null, and the QR then carries an
                // object with none of these set.
                if (shortAddressTmp != null)
                {
                    qrCodeObj.mn = orderInfo.Waybill_no;
                    // dtb takes BigPen, which is non-empty only for codes shorter than 11
                    // characters. ssc is the joined first and second segment, and tsc is the last
                    // segment.
                    qrCodeObj.dtb = shortAddressTmp.BigPen;
                    qrCodeObj.ssc = shortAddressTmp.FirstSecondCode;
                    qrCodeObj.tsc = shortAddressTmp.ThirdCode;
                    qrCodeObj.pcn = orderInfo.Package_centerCode;
                    qrCodeObj.rbc = orderInfo.Destination_branch_code;
                    qrCodeObj.sbc = orderInfo.OriginateOrgCode;
                }
                qrCodeJsonString = JsonConvert.SerializeObject(qrCodeObj);
                return qrCodeJsonString;
            }
            catch
            {
                qrCodeJsonString = "";
            }
            return qrCodeJsonString;
        }

        /// <summary>
        /// 只显示手机号码的前三位和最后的4位，中间的用*号代替
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        public static string GetSecuredPhone(string phone)
        {
            // Null or empty input gives null, so the ${ToMobileHide} and ${FromMobileHide} tokens
            // are removed from the HTML for a missing phone.
            if (string.IsNullOrEmpty(phone))
                return null;
            // Numbers under 8 characters after trimming come back unmasked and untrimmed.
            if (phone.Trim().Length < 8)
                return phone;
            phone = phone.Trim();
            StringBuilder securedPhone = null;
            securedPhone = new StringBuilder();
            securedPhone.Append(phone.Trim().Substring(0, 3));
            securedPhone.Append("****");
            // The characters at positions 3 to 6 become four asterisks and the rest from index 7
            // is kept, so the length is preserved, e.g. 12345678901 → 123****8901.
            securedPhone.Append(phone.Trim().Substring(7));
            if (securedPhone == null)
            {
                return null;
            }
            return securedPhone.ToString();
        }

        /// <summary>
        /// 短地址拆分
        /// </summary>
        /// <param name="orderInfo"></param>
        /// <returns></returns>
        public static ShortAddressInfo splitShortAddress(EC_OrderEntity orderInfo)
        {
            ShortAddressInfo shortAddressInfo = null;
            try
            {
                if (String.IsNullOrEmpty(orderInfo.Three_segment_code))
                {
                    return shortAddressInfo;
                }

                string shortAddress = orderInfo.Three_segment_code;
                shortAddressInfo = new ShortAddressInfo();
                // Splits on both hyphen and space, so ABC-DEF GHI counts as three parts. Doubled
                // separators add empty parts to the count.
                string[] shortAddressSplitArr = shortAddress.Split('-', ' ');

                // Under 11 characters the whole code goes to BigPen and every other part,
                // WaterCode included, is empty, so no watermark is drawn.
                if (shortAddress.Length < 11)
                {
                    shortAddressInfo.BigPen = shortAddress;
                    shortAddressInfo.FirstCode = "";
                    shortAddressInfo.SecondCode = "";
                    shortAddressInfo.FirstSecondCode = "";
                    shortAddressInfo.ThirdCode = "";
                    shortAddressInfo.WaterCode = "";
                    return shortAddressInfo;
                }
                else if (shortAddress.Length == 11)
                {
                    // Exactly 11 characters in three parts, e.g. ABC-DEF-GHI → FirstCode ABC,
                    // SecondCode DEF, FirstSecondCode ABC-DEF, ThirdCode GHI, WaterCode DEF.
                    if (shortAddressSplitArr != null && shortAddressSplitArr.Length == 3)
                    {
                        shortAddressInfo.BigPen = "";
                        shortAddressInfo.FirstCode = shortAddressSplitArr[0];
                        shortAddressInfo.SecondCode = shortAddressSplitArr[1];
                        shortAddressInfo.FirstSecondCode = shortAddressSplitArr[0] + "-" + shortAddressSplitArr[1];
                        shortAddressInfo.ThirdCode = shortAddressSplitArr[2];
                        shortAddressInfo.WaterCode = shortAddressSplitArr[1];
                        return shortAddressInfo;
                    }
                }
                else if (shortAddress.Length == 12)
                {
                    if (shortAddressSplitArr != null && shortAddressSplitArr.Length == 3)
                    {
                        // With 12 characters the second part is cut to its first three characters,
                        // e.g. ABC-DEFG-HIJ gives SecondCode and WaterCode DEF. A second part
                        // shorter than three characters makes Substring throw, and the method
                        // returns null.
                        shortAddressSplitArr[1] = shortAddressSplitArr[1].Substring(0, 3);
                        shortAddressInfo.BigPen = "";
                        shortAddressInfo.FirstCode = shortAddressSplitArr[0];
                        shortAddressInfo.SecondCode = shortAddressSplitArr[1];
                        shortAddressInfo.FirstSecondCode = shortAddressSplitArr[0] + "-" + shortAddressSplitArr[1];
                        shortAddressInfo.ThirdCode = shortAddressSplitArr[2];
                        shortAddressInfo.WaterCode = shortAddressSplitArr[1];
                        return shortAddressInfo;
                    }
                }
                else if (shortAddress.Length > 12)
                {
                    // Longer codes must have four parts. The third part is dropped and the fourth
                    // becomes ThirdCode, e.g. ABC-DEF-GH-IJK → SecondCode DEF, ThirdCode IJK.
                    if (shortAddressSplitArr != null && shortAddressSplitArr.Length == 4)
                    {
                        shortAddressInfo.BigPen = "";
                        shortAddressInfo.FirstCode = shortAddressSplitArr[0];
                        shortAddressInfo.SecondCode = shortAddressSplitArr[1];
                        shortAddressInfo.FirstSecondCode = shortAddressSplitArr[0] + "-" + shortAddressSplitArr[1];
                        shortAddressInfo.ThirdCode = shortAddressSplitArr[3];
                        shortAddressInfo.WaterCode = shortAddressSplitArr[1];
                        return shortAddressInfo;
                    }
                }
            }
            catch
            {
                shortAddressInfo = null;
            }

            // A part count that does not match its length branch falls through to here and returns
            // the object with its fields as newly constructed.
            return shortAddressInfo;

        }
        /// <summary>
        /// 生成水印文字
        /// </summary>
        /// <param name="text"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static string GetBase64FromImage(string text, int width, int height,System.Drawing.Font font)
        {
            string base64Str = "";
            try
            {
                // The bitmap is width × height with a white background. The text is drawn grey,
                // centred horizontally from the top of the full rectangle, and wraps inside it.
                using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width, height))
                {
                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
                    {
                        g.Clear(System.Drawing.Color.White);

                        System.Drawing.SizeF size = CalText(g, font, text);

                        using (System.Drawing.StringFormat sf = System.Drawing.StringFormat.GenericTypographic)
                        {
                            // Character trimming cuts text that overflows the rectangle at a character
                            // boundary rather than at a word.
                            sf.Trimming = System.Drawing.StringTrimming.Character;
                            sf.Alignment = System.Drawing.StringAlignment.Center;
                            //水印文字颜色
                            using (System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(128, 128, 128)))
                            {
                                g.DrawString(text, font, brush, new System.Drawing.RectangleF(0, 0, width, height), sf);
                            }
                        }
                    }

                    // The JPEG bytes are copied out of the memory stream for base64 encoding. A zero
                    // or negative size makes the Bitmap constructor throw, and the method then returns
                    // an empty string.
                    using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
                    {
                        bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                        byte[] arr = new byte[stream.Length];
                        stream.Position = 0;
                        stream.Read(arr, 0, (int)stream.Length);//显式转Int

                        base64Str = Convert.ToBase64String(arr);
                    }
                }
            }
            catch (Exception)
            { }
            return base64Str; 
         
        }
       

       

        /// <summary>
        /// Converts a px font size to points by ×0.75, e.g. 16px → 12 and 12px → 9. A blank value
        /// returns 9 unscaled. A value without px scales the default to 6.75, and an unparsable
        /// number returns 9.
        /// </summary>
        public static float fontSizeConvert(string sizeString)
        {
            try
            {
                float fontSize = 9;
                if (string.IsNullOrWhiteSpace(sizeString))
                {
                    return fontSize;
                }
                if (sizeString.ToLower().EndsWith("px"))
                {
                    fontSize = (float)Convert.ToDouble(sizeString.Substring(0, sizeString.Length - 2));
                }

                return (float)(fontSize * 0.75);
            }
            catch
            {
                return 9.0f;
            }
        }

        /// <summary>
        /// Maps left, center and right, in any letter case, to 1, 2 and 3. Blank or unknown values
        /// give 1.
        /// </summary>
        public static int textAlignConvert(string textAlign)
        {
            try
            {
                int textAlignInt = 1;
                if (string.IsNullOrWhiteSpace(textAlign))
                {
                    return textAlignInt;
                }

                textAlign = textAlign.ToLower();
                switch(textAlign)
                {
                    case "left":
                        return 1;
                    case "center":
                        return 2;
                    case "right":
                        return 3;
                    default:
                        return 1;
                }
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// Returns 1 for a numeric weight above 400, e.g. 700 → 1 and 400 → 0. Blank or non-numeric
        /// text such as bold returns 0.
        /// </summary>
        public static int fontBoldConvert(string fontWeight)
        {
            try
            {
                int fontBoldInt = 0;
                if (string.IsNullOrWhiteSpace(fontWeight))
                {
                    return fontBoldInt;
                }

                if (Convert.ToInt32(fontWeight) > 400)
                {
                    fontBoldInt = 1;
                }

                return fontBoldInt;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 长度相加
        /// </summary>
        /// <param name="sizeString1"></param>
        /// <param name="sizeString2"></param>
        /// <returns></returns>
        public static string sizeToAdd(string sizeString1, string sizeString2)
        {
            try
            {
                int width1 = pxToIntConvert(sizeString1);
                int width2 = pxToIntConvert(sizeString2);

                // Adds two px sizes, e.g. 100px + 15px → 115px. A value without px or with a
                // fraction counts as 0, so template offsets must be whole px.
                int widthTmp = width1 + width2;
                return widthTmp.ToString() + "px";
            }
            catch
            {
                return "0px";
            }
        }

        /// <summary>
        /// Reads a whole px value, e.g. 40px → 40. Blank, unit-less, other-unit or fractional
        /// values such as 40.5px all give 0.
        /// </summary>
        public static int pxToIntConvert(string sizeString)
        {
            try
            {
                int width = 0;
                if (string.IsNullOrWhiteSpace(sizeString))
                {
                    return 0;
                }

                if (sizeString.ToLower().EndsWith("px"))
                {
                    width = Convert.ToInt32(sizeString.Substring(0, sizeString.Length - 2));
                }

                return width;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Measures the text with the typographic format, counting trailing spaces in the width.
        /// </summary>
        private static System.Drawing.SizeF CalText(System.Drawing.Graphics g, System.Drawing.Font font, string text)
        {
            using (System.Drawing.StringFormat sf = System.Drawing.StringFormat.GenericTypographic)
            {
                sf.FormatFlags |= System.Drawing.StringFormatFlags.MeasureTrailingSpaces;
                return g.MeasureString(text, font, 0, sf);
            }
        }
        #endregion
    }
}
